/*
 * Maps the root "flux" XML element to objects for System.Xml.Serialization.XmlSerializer, which
 * reads and writes each public property as a child element or attribute. It holds a label, a user
 * section, a transfer section, several kinds of act bodies, a list of annexes, an XML digital
 * signature and an identifier attribute. Every property simply passes through to a private field
 * with no checks, so the caller or the parsed document alone decides which sections are present.
 * XmlSerializer writes elements in the order the properties are declared, so reordering the
 * properties changes the element order in generated XML.
 */
namespace CyteTra.Entities{
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "flux", Namespace = "http://flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=false)]
    public class fluxRoot {
        
        /// <summary>
        /// No element name is given, so this is written under the property's own name, "label", in
        /// a namespace separate from the other sections.
        /// </summary>
        private CyteTra.Entities.Label_Type labelField;
        
        private CyteTra.Entities.Usager_Type usagerField;
        
        /// <summary>
        /// Most sections share one namespace. Element names such as "Acte-vente" or "D-2048-IMM"
        /// contain hyphens, which C# names cannot, so the attributes set them explicitly instead of
        /// taking them from the property names.
        /// </summary>
        private CyteTra.Entities.Virement virementField;
        
        private CyteTra.Entities.Acte_Vente_Type acte_VenteField;
        
        private CyteTra.Entities.D2048IMM d_2048_IMMField;
        
        /// <summary>
        /// Because XmlElementAttribute is on a list, each item is written as its own sibling
        /// PieceAnnexe element with no wrapping element around them, and an empty or null list
        /// writes none.
        /// </summary>
        private System.Collections.Generic.List<CyteTra.Entities.PieceAnnexe_Type> pieceAnnexeField;
        
        private CyteTra.Entities.Attestation_Apres_Deces_Type attestation_apres_decesField;
        
        private CyteTra.Entities.Servitude_Type servitudeField;
        
        private CyteTra.Entities.Radiation_Type radiationField;
        
        private CyteTra.Entities.Inscription_Type inscriptionField;
        
        /// <summary>
        /// Placed in the standard XML digital signature namespace, so it is read and written as a
        /// regular Signature element of that standard.
        /// </summary>
        private CyteTra.Entities.SignatureType signatureField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009")]
        public CyteTra.Entities.Label_Type label {
            get {
                // Returns null when the element was missing from parsed XML. A null section is
                // also left out when serializing, so callers must null-check every section before
                // use.
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Usager", Namespace = "http://teleactes.real.not/v2009")]
        public CyteTra.Entities.Usager_Type Usager {
            get {
                return this.usagerField;
            }
            set {
                this.usagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Virement", Namespace = "http://teleactes.real.not/v2009")]
        public CyteTra.Entities.Virement Virement {
            get {
                return this.virementField;
            }
            set {
                this.virementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Acte-vente", Namespace = "http://teleactes.real.not/v2009")]
        public CyteTra.Entities.Acte_Vente_Type ActeVente
        {
            get {
                return this.acte_VenteField;
            }
            set {
                this.acte_VenteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("D-2048-IMM", Namespace = "http://teleactes.real.not/v2009")]
        public CyteTra.Entities.D2048IMM D2048Imm
        {
            get {
                return this.d_2048_IMMField;
            }
            set {
                this.d_2048_IMMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PieceAnnexe", Namespace = "http://teleactes.real.not/v2009")]
        public System.Collections.Generic.List<CyteTra.Entities.PieceAnnexe_Type> PieceAnnexe {
            get {
                return this.pieceAnnexeField;
            }
            set {
                this.pieceAnnexeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Attestation-apres-deces", Namespace = "http://teleactes.real.not/v2009")]
        public CyteTra.Entities.Attestation_Apres_Deces_Type AttestationApresDeces {
            get {
                return this.attestation_apres_decesField;
            }
            set {
                this.attestation_apres_decesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Servitude", Namespace = "http://teleactes.real.not/v2009")]
        public CyteTra.Entities.Servitude_Type Servitude {
            get {
                return this.servitudeField;
            }
            set {
                this.servitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Radiation", Namespace = "http://teleactes.real.not/v2009")]
        public CyteTra.Entities.Radiation_Type Radiation {
            get {
                return this.radiationField;
            }
            set {
                this.radiationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Inscription", Namespace = "http://teleactes.real.not/v2009")]
        public CyteTra.Entities.Inscription_Type Inscription {
            get {
                return this.inscriptionField;
            }
            set {
                this.inscriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Signature", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public CyteTra.Entities.SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                // Only stores the object passed in; nothing here computes or verifies a signature
                // over the other sections.
                this.signatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string Id {
            // Written as an attribute typed xs:ID, so under XML Schema its value must be a valid
            // NCName (no leading digit, no spaces) and must be unique among ID values in the
            // document.
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
