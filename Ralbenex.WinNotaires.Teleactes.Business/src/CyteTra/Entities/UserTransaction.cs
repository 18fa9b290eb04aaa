using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CyteTra.Entities
{
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.2102.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [XmlRoot("label", Namespace = "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = false)]
    public class Label_Type : INotifyPropertyChanged
    {
        private Code_Systeme_Emetteur_Type codesystemeemetteurField;
        private Code_Type_Usager_Type codetypeusagerField;
        private string referenceexterneusagerField;
        private string codesagesField;
        private string referenceexternedossierField;
        private Code_Type_Dossier_Type codetypedossierField;
        private string referencedossiersystemeField;
        private string intituledossierField;
        private Label_TypeCodetypeflux codetypefluxField;
        private string referencedossierField;
        private Code_Type_Action_Type codetypeactionField;
        private bool codetypeactionFieldSpecified;
        private string numeroactionField;
        private string referenceactionField;
        private DateTime horodatageField;

        [XmlElement("code-systeme-emetteur")]
        public Code_Systeme_Emetteur_Type codesystemeemetteur
        {
            get { return codesystemeemetteurField; }
            set
            {
                codesystemeemetteurField = value;
                OnPropertyChanged("codesystemeemetteur");
            }
        }

        [XmlElement("code-type-usager")]
        public Code_Type_Usager_Type codetypeusager
        {
            get { return codetypeusagerField; }
            set
            {
                codetypeusagerField = value;
                OnPropertyChanged("codetypeusager");
            }
        }

        [XmlElement("reference-externe-usager")]
        public string referenceexterneusager
        {
            get { return referenceexterneusagerField; }
            set
            {
                referenceexterneusagerField = value;
                OnPropertyChanged("referenceexterneusager");
            }
        }

        [XmlElement("code-sages")]
        public string codesages
        {
            get { return codesagesField; }
            set
            {
                codesagesField = value;
                OnPropertyChanged("codesages");
            }
        }

        [XmlElement("reference-externe-dossier")]
        public string referenceexternedossier
        {
            get { return referenceexternedossierField; }
            set
            {
                referenceexternedossierField = value;
                OnPropertyChanged("referenceexternedossier");
            }
        }

        [XmlElement("code-type-dossier")]
        public Code_Type_Dossier_Type codetypedossier
        {
            get { return codetypedossierField; }
            set
            {
                codetypedossierField = value;
                OnPropertyChanged("codetypedossier");
            }
        }

        [XmlElement("reference-dossier-systeme")]
        public string referencedossiersysteme
        {
            get { return referencedossiersystemeField; }
            set
            {
                referencedossiersystemeField = value;
                OnPropertyChanged("referencedossiersysteme");
            }
        }

        [XmlElement("intitule-dossier")]
        public string intituledossier
        {
            get { return intituledossierField; }
            set
            {
                intituledossierField = value;
                OnPropertyChanged("intituledossier");
            }
        }

        [XmlElement("code-type-flux")]
        public Label_TypeCodetypeflux codetypeflux
        {
            get { return codetypefluxField; }
            set
            {
                codetypefluxField = value;
                OnPropertyChanged("codetypeflux");
            }
        }

        [XmlElement("reference-dossier", DataType = "nonNegativeInteger")]
        public string referencedossier
        {
            get { return referencedossierField; }
            set
            {
                referencedossierField = value;
                OnPropertyChanged("referencedossier");
            }
        }

        [XmlElement("code-type-action")]
        public Code_Type_Action_Type codetypeaction
        {
            get { return codetypeactionField; }
            set
            {
                codetypeactionField = value;
                OnPropertyChanged("codetypeaction");
            }
        }

        [XmlIgnore]
        public bool codetypeactionSpecified
        {
            get { return codetypeactionFieldSpecified; }
            set
            {
                codetypeactionFieldSpecified = value;
                OnPropertyChanged("codetypeactionSpecified");
            }
        }

        [XmlElement("numero-action", DataType = "nonNegativeInteger")]
        public string numeroaction
        {
            get { return numeroactionField; }
            set
            {
                numeroactionField = value;
                OnPropertyChanged("numeroaction");
            }
        }

        [XmlElement("reference-action")]
        public string referenceaction
        {
            get { return referenceactionField; }
            set
            {
                referenceactionField = value;
                OnPropertyChanged("referenceaction");
            }
        }

        public DateTime horodatage
        {
            get { return horodatageField; }
            set
            {
                horodatageField = value;
                OnPropertyChanged("horodatage");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(Property));
            }
        }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.7.2102.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://teleactes.real.not/v2009")]
    [XmlRoot("D-2048-IMM", Namespace = "http://teleactes.real.not/v2009", IsNullable = false)]
    public class D2048IMM : INotifyPropertyChanged
    {
        private Situation_Pvi_Type[] synthese2048IMMField;
        private Depot_2048_IMM_Type[] depot2048IMMField;

        [XmlArray("synthese-2048-IMM")]
        [XmlArrayItem("situation-PVI-TFCTC-TCTNRC", IsNullable = false)]
        public Situation_Pvi_Type[] synthese2048IMM
        {
            get { return synthese2048IMMField; }
            set
            {
                synthese2048IMMField = value;
                OnPropertyChanged("synthese2048IMM");
            }
        }

        [XmlElement("depot-2048-IMM")]
        public Depot_2048_IMM_Type[] depot2048IMM
        {
            get { return depot2048IMMField; }
            set
            {
                depot2048IMMField = value;
                OnPropertyChanged("depot2048IMM");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(Property));
            }
        }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.7.2102.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://teleactes.real.not/v2009")]
    [XmlRoot(Namespace = "http://teleactes.real.not/v2009", IsNullable = true)]
    public class Situation_Pvi_Type : INotifyPropertyChanged
    {
        private string identifiantpersonneField;
        private string identifiantimmeubleField;
        private string identifiantdeclarationField;
        private Situation_Pvi_TypeGroupePVI groupePVIField;
        private Situation_Pvi_TypeGroupeTFCTC groupeTFCTCField;
        private Situation_Pvi_TypeGroupeTCTNRC groupeTCTNRCField;

        [XmlElement("identifiant-personne")]
        public string identifiantpersonne
        {
            get { return identifiantpersonneField; }
            set
            {
                identifiantpersonneField = value;
                OnPropertyChanged("identifiantpersonne");
            }
        }

        [XmlElement("identifiant-immeuble")]
        public string identifiantimmeuble
        {
            get { return identifiantimmeubleField; }
            set
            {
                identifiantimmeubleField = value;
                OnPropertyChanged("identifiantimmeuble");
            }
        }

        [XmlElement("identifiant-declaration", DataType = "nonNegativeInteger")]
        public string identifiantdeclaration
        {
            get { return identifiantdeclarationField; }
            set
            {
                identifiantdeclarationField = value;
                OnPropertyChanged("identifiantdeclaration");
            }
        }

        [XmlElement("groupe-PVI")]
        public Situation_Pvi_TypeGroupePVI groupePVI
        {
            get { return groupePVIField; }
            set
            {
                groupePVIField = value;
                OnPropertyChanged("groupePVI");
            }
        }

        [XmlElement("groupe-TFCTC")]
        public Situation_Pvi_TypeGroupeTFCTC groupeTFCTC
        {
            get { return groupeTFCTCField; }
            set
            {
                groupeTFCTCField = value;
                OnPropertyChanged("groupeTFCTC");
            }
        }

        [XmlElement("groupe-TCTNRC")]
        public Situation_Pvi_TypeGroupeTCTNRC groupeTCTNRC
        {
            get { return groupeTCTNRCField; }
            set
            {
                groupeTCTNRCField = value;
                OnPropertyChanged("groupeTCTNRC");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(Property));
            }
        }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.7.2102.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://teleactes.real.not/v2009")]
    public class Situation_Pvi_TypeGroupePVI : INotifyPropertyChanged
    {
        private bool declarationPVIField;
        private string mentionlegalePVIField;

        [XmlElement("declaration-PVI")]
        public bool declarationPVI
        {
            get { return declarationPVIField; }
            set
            {
                declarationPVIField = value;
                OnPropertyChanged("declarationPVI");
            }
        }

        [XmlElement("mention-legale-PVI")]
        public string mentionlegalePVI
        {
            get { return mentionlegalePVIField; }
            set
            {
                mentionlegalePVIField = value;
                OnPropertyChanged("mentionlegalePVI");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(Property));
            }
        }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.7.2102.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://teleactes.real.not/v2009")]
    public class Situation_Pvi_TypeGroupeTFCTC : INotifyPropertyChanged
    {
        private bool declarationTFCTCField;
        private string mentionlegaleTFCTCField;

        [XmlElement("declaration-TFCTC")]
        public bool declarationTFCTC
        {
            get { return declarationTFCTCField; }
            set
            {
                declarationTFCTCField = value;
                OnPropertyChanged("declarationTFCTC");
            }
        }

        [XmlElement("mention-legale-TFCTC")]
        public string mentionlegaleTFCTC
        {
            get { return mentionlegaleTFCTCField; }
            set
            {
                mentionlegaleTFCTCField = value;
                OnPropertyChanged("mentionlegaleTFCTC");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(Property));
            }
        }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.7.2102.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://teleactes.real.not/v2009")]
    public class Situation_Pvi_TypeGroupeTCTNRC : INotifyPropertyChanged
    {
        private bool declarationTCTNRCField;
        private string mentionlegaleTCTNRCField;

        [XmlElement("declaration-TCTNRC")]
        public bool declarationTCTNRC
        {
            get { return declarationTCTNRCField; }
            set
            {
                declarationTCTNRCField = value;
                OnPropertyChanged("declarationTCTNRC");
            }
        }

        [XmlElement("mention-legale-TCTNRC")]
        public string mentionlegaleTCTNRC
        {
            get { return mentionlegaleTCTNRCField; }
            set
            {
                mentionlegaleTCTNRCField = value;
                OnPropertyChanged("mentionlegaleTCTNRC");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(Property));
            }
        }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.7.2102.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://teleactes.real.not/v2009")]
    [XmlRoot(Namespace = "http://teleactes.real.not/v2009", IsNullable = true)]
    public class Depot_2048_IMM_Type : INotifyPropertyChanged
    {
        private string identifiantdeclarationField;
        private Formulaire_2048_IMM_Type formulaire2048IMMField;
        private Complements_PVI_TFCTC_Type complementsPVITFCTCTCTNRCField;
        private byte[] documentjointField;
        private SignatureType signatureField;
        private string idField;

        [XmlElement("identifiant-declaration", DataType = "nonNegativeInteger")]
        public string identifiantdeclaration
        {
            get { return identifiantdeclarationField; }
            set
            {
                identifiantdeclarationField = value;
                OnPropertyChanged("identifiantdeclaration");
            }
        }

        [XmlElement("formulaire-2048-IMM")]
        public Formulaire_2048_IMM_Type formulaire2048IMM
        {
            get { return formulaire2048IMMField; }
            set
            {
                formulaire2048IMMField = value;
                OnPropertyChanged("formulaire2048IMM");
            }
        }

        [XmlElement("complements-PVI-TFCTC-TCTNRC")]
        public Complements_PVI_TFCTC_Type complementsPVITFCTCTCTNRC
        {
            get { return complementsPVITFCTCTCTNRCField; }
            set
            {
                complementsPVITFCTCTCTNRCField = value;
                OnPropertyChanged("complementsPVITFCTCTCTNRC");
            }
        }

        [XmlElement("document-joint", DataType = "base64Binary")]
        public byte[] documentjoint
        {
            get { return documentjointField; }
            set
            {
                documentjointField = value;
                OnPropertyChanged("documentjoint");
            }
        }

        [XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature
        {
            get { return signatureField; }
            set
            {
                signatureField = value;
                OnPropertyChanged("Signature");
            }
        }

        [XmlAttribute(DataType = "ID")]
        public string Id
        {
            get { return idField; }
            set
            {
                idField = value;
                OnPropertyChanged("Id");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(Property));
            }
        }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.7.2102.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://teleactes.real.not/v2009")]
    [XmlRoot(Namespace = "http://teleactes.real.not/v2009", IsNullable = true)]
    public class Formulaire_2048_IMM_Type : INotifyPropertyChanged
    {
        private Formulaire_2048_IMM_TypeElementscommuns elementscommunsField;

        [XmlElement("elements-communs")]
        public Formulaire_2048_IMM_TypeElementscommuns elementscommuns
        {
            get { return elementscommunsField; }
            set
            {
                elementscommunsField = value;
                OnPropertyChanged("elementscommuns");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(Property));
            }
        }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.7.2102.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://teleactes.real.not/v2009")]
    public class Formulaire_2048_IMM_TypeElementscommuns : INotifyPropertyChanged
    {
        private Millesime_Type millesimeField;
        private Enum_Type_Declaration_Type typedeclarationField;
        private Redacteur_Pvi_Type redacteuracteField;
        private Cedant_Type cedantField;
        private Representant_Accredite_Type representantaccrediteField;
        private Designation_Bien_Type biencedeField;
        private Rens_Cession_Type cessionField;
        private Origine_Propriete_Type origineproprieteField;
        private string attestationsignatureField;

        public Millesime_Type millesime
        {
            get { return millesimeField; }
            set
            {
                millesimeField = value;
                OnPropertyChanged("millesime");
            }
        }

        [XmlElement("type-declaration")]
        public Enum_Type_Declaration_Type typedeclaration
        {
            get { return typedeclarationField; }
            set
            {
                typedeclarationField = value;
                OnPropertyChanged("typedeclaration");
            }
        }

        [XmlElement("redacteur-acte")]
        public Redacteur_Pvi_Type redacteuracte
        {
            get { return redacteuracteField; }
            set
            {
                redacteuracteField = value;
                OnPropertyChanged("redacteuracte");
            }
        }

        public Cedant_Type cedant
        {
            get { return cedantField; }
            set
            {
                cedantField = value;
                OnPropertyChanged("cedant");
            }
        }

        [XmlElement("representant-accredite")]
        public Representant_Accredite_Type representantaccredite
        {
            get { return representantaccrediteField; }
            set
            {
                representantaccrediteField = value;
                OnPropertyChanged("representantaccredite");
            }
        }

        [XmlElement("bien-cede")]
        public Designation_Bien_Type biencede
        {
            get { return biencedeField; }
            set
            {
                biencedeField = value;
                OnPropertyChanged("biencede");
            }
        }

        public Rens_Cession_Type cession
        {
            get { return cessionField; }
            set
            {
                cessionField = value;
                OnPropertyChanged("cession");
            }
        }

        [XmlElement("origine-propriete")]
        public Origine_Propriete_Type originepropriete
        {
            get { return origineproprieteField; }
            set
            {
                origineproprieteField = value;
                OnPropertyChanged("originepropriete");
            }
        }

        [XmlElement("attestation-signature")]
        public string attestationsignature
        {
            get { return attestationsignatureField; }
            set
            {
                attestationsignatureField = value;
                OnPropertyChanged("attestationsignature");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(Property));
            }
        }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.7.2102.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://teleactes.real.not/v2009")]
    [XmlRoot("millesime", Namespace = "http://teleactes.real.not/v2009", IsNullable = false)]
    public class Millesime_Type : INotifyPropertyChanged
    {
        private string moisField;
        private string anneeField;

        [XmlElement(DataType = "nonNegativeInteger")]
        public string Mois
        {
            get { return moisField; }
            set
            {
                moisField = value;
                OnPropertyChanged("Mois");
            }
        }

        [XmlElement(DataType = "nonNegativeInteger")]
        public string Annee
        {
            get { return anneeField; }
            set
            {
                anneeField = value;
                OnPropertyChanged("Annee");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(Property));
            }
        }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.7.2102.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://teleactes.real.not/v2009")]
    [XmlRoot(Namespace = "http://teleactes.real.not/v2009", IsNullable = true)]
    public class Redacteur_Pvi_Type : INotifyPropertyChanged
    {
        private string nomField;
        private Adresse_Type1 adresseField;
        private string crpcenField;

        public string nom
        {
            get { return nomField; }
            set
            {
                nomField = value;
                OnPropertyChanged("nom");
            }
        }

        public Adresse_Type1 adresse
        {
            get { return adresseField; }
            set
            {
                adresseField = value;
                OnPropertyChanged("adresse");
            }
        }

        public string crpcen
        {
            get { return crpcenField; }
            set
            {
                crpcenField = value;
                OnPropertyChanged("crpcen");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(Property));
            }
        }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.7.2102.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://teleactes.real.not/v2009")]
    [XmlRoot(Namespace = "http://teleactes.real.not/v2009", IsNullable = true)]
    public class Cedant_Type : INotifyPropertyChanged
    {
        private Personne_Physique_Type1[] cedantpersonnephysiqueField;
        private Personne_Morale_Type1 cedantpersonnemoraleField;
        private Siren_Ape_Type sirenapeField;
        private Personne_Morale_Type1[] associepersonnemoraleField;
        private Personne_Physique_Type1[] associepersonnephysiqueField;

        [XmlElement("cedant-personne-physique")]
        public Personne_Physique_Type1[] cedantpersonnephysique
        {
            get { return cedantpersonnephysiqueField; }
            set
            {
                cedantpersonnephysiqueField = value;
                OnPropertyChanged("cedantpersonnephysique");
            }
        }

        [XmlElement("cedant-personne-morale")]
        public Personne_Morale_Type1 cedantpersonnemorale
        {
            get { return cedantpersonnemoraleField; }
            set
            {
                cedantpersonnemoraleField = value;
                OnPropertyChanged("cedantpersonnemorale");
            }
        }

        [XmlElement("siren-ape")]
        public Siren_Ape_Type sirenape
        {
            get { return sirenapeField; }
            set
            {
                sirenapeField = value;
                OnPropertyChanged("sirenape");
            }
        }

        [XmlElement("associe-personne-morale")]
        public Personne_Morale_Type1[] associepersonnemorale
        {
            get { return associepersonnemoraleField; }
            set
            {
                associepersonnemoraleField = value;
                OnPropertyChanged("associepersonnemorale");
            }
        }

        [XmlElement("associe-personne-physique")]
        public Personne_Physique_Type1[] associepersonnephysique
        {
            get { return associepersonnephysiqueField; }
            set
            {
                associepersonnephysiqueField = value;
                OnPropertyChanged("associepersonnephysique");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(Property));
            }
        }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.7.2102.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://teleactes.real.not/v2009")]
    [XmlRoot(Namespace = "http://teleactes.real.not/v2009", IsNullable = true)]
    public class Siren_Ape_Type : INotifyPropertyChanged
    {
        private string immatriculationField;
        private string apeField;

        [XmlElement(DataType = "nonNegativeInteger")]
        public string immatriculation
        {
            get { return immatriculationField; }
            set
            {
                immatriculationField = value;
                OnPropertyChanged("immatriculation");
            }
        }

        public string ape
        {
            get { return apeField; }
            set
            {
                apeField = value;
                OnPropertyChanged("ape");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(Property));
            }
        }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.7.2102.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://teleactes.real.not/v2009")]
    [XmlRoot(Namespace = "http://teleactes.real.not/v2009", IsNullable = true)]
    public class Representant_Accredite_Type : INotifyPropertyChanged
    {
        private Representant_Personne_Physique_Type representantField;
        private string qualiterepresentantField;
        private Representant_Personne_Morale_Type representantpersonnemoraleField;
        private string lieusignatureField;
        private DateTime datesignatureField;
        private bool datesignatureFieldSpecified;

        public Representant_Personne_Physique_Type representant
        {
            get { return representantField; }
            set
            {
                representantField = value;
                OnPropertyChanged("representant");
            }
        }

        [XmlElement("qualite-representant")]
        public string qualiterepresentant
        {
            get { return qualiterepresentantField; }
            set
            {
                qualiterepresentantField = value;
                OnPropertyChanged("qualiterepresentant");
            }
        }

        [XmlElement("representant-personne-morale")]
        public Representant_Personne_Morale_Type representantpersonnemorale
        {
            get { return representantpersonnemoraleField; }
            set
            {
                representantpersonnemoraleField = value;
                OnPropertyChanged("representantpersonnemorale");
            }
        }

        [XmlElement("lieu-signature")]
        public string lieusignature
        {
            get { return lieusignatureField; }
            set
            {
                lieusignatureField = value;
                OnPropertyChanged("lieusignature");
            }
        }

        [XmlElement("date-signature", DataType = "date")]
        public DateTime datesignature
        {
            get { return datesignatureField; }
            set
            {
                datesignatureField = value;
                OnPropertyChanged("datesignature");
            }
        }

        [XmlIgnore]
        public bool datesignatureSpecified
        {
            get { return datesignatureFieldSpecified; }
            set
            {
                datesignatureFieldSpecified = value;
                OnPropertyChanged("datesignatureSpecified");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(Property));
            }
        }
    }
}
