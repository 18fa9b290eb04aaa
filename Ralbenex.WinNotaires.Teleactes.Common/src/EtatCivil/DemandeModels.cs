/*
 * Defines the XML shape of a civil-status request and of the routing envelope sent beside it, for
 * XmlSerializer. EtatCivilBase gathers a header, a requester, a qualification, an event and a list
 * of holders. Message_Enveloppe_Demande reuses the same header and qualification types beside its
 * routing criteria. Most members start filled, with new parts or empty strings, so a caller can
 * set nested fields without null checks. The two Validate methods are empty hooks that a derived
 * request overrides for its format.
 */
using System;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum;

// Written for this build: the civil-status (COMEDEC) request model that 048's DemandeEtatCivil and its
// serialisers use: the header, requester, qualification, event and place of a message_demande, and the
// routing envelope (message_enveloppe_demande) sent beside it. Members are those the callers use; the
// element names are those the 048 serialiser writes.
namespace Ralbenex.WinNotaires.Teleactes.Common.EtatCivil
{
    /// <summary>Base of a civil-status request: its parts and its rule sets (V5, V4).</summary>
    [Serializable]
    public class EtatCivilBase
    {
        /// <summary>
        /// Starts as an empty list, so a fresh request writes no titulaire element.
        /// </summary>
        private TitulaireTypeV5Collection _titulaires = new TitulaireTypeV5Collection();

        /// <summary>
        /// Each request builds its own header, separate from the one an envelope builds, so the two
        /// agree only if the caller copies the values or shares one object.
        /// </summary>
        [XmlElement("entete_demande")]
        public EnteteDemande Entete { get; set; } = new EnteteDemande();

        [XmlElement("demandeur")]
        public DemandeurType Demandeur { get; set; } = new DemandeurType();

        [XmlElement("qualification_demande")]
        public QualificationDemandeType QualificationDemande { get; set; } = new QualificationDemandeType();

        [XmlElement("evenement")]
        public EvenementType Evenement { get; set; } = new EvenementType();

        /// <summary>The holders; set to null, it reads back as a new empty list.</summary>
        [XmlElement("titulaire")]
        public TitulaireTypeV5Collection TitulaireCollection
        {
            get { return _titulaires ?? (_titulaires = new TitulaireTypeV5Collection()); }
            set { _titulaires = value; }
        }

        /// <summary>The rules of the V5 format; a request adds its own after calling this one.</summary>
        public virtual void ValidateV5(ZalsaRen.Common.Validation.ValidationResults results) { }

        /// <summary>The rules of the V4 format; a request adds its own after calling this one.</summary>
        public virtual void ValidateV4(ZalsaRen.Common.Validation.ValidationResults results) { }
    }

    [Serializable]
    public class EnteteDemande
    {
        /// <summary>
        /// Has no initialiser, so unless it is set it stays DateTime.MinValue and is written with
        /// that value.
        /// </summary>
        [XmlElement("date_systeme")]
        public DateTime Horodatage { get; set; }
        [XmlElement("identifiant_systeme")]
        public string IdSysteme { get; set; } = "not"; // RGD400_01: always "not"
        [XmlElement("libelle_systeme")]
        public string LibSysteme { get; set; } = "SYS-NOTAIRE";
        /// <summary>
        /// Empty by default, so until an identifier is set the element is written empty rather than
        /// left out.
        /// </summary>
        [XmlElement("identifiant_demande")]
        public string IdDemande { get; set; } = string.Empty;
        [XmlElement("contexte_demande")]
        public string ContexteDemande { get; set; } = string.Empty;
        /// <summary>
        /// Has no initialiser, so it holds default(EnumVersionFormat) until set.
        /// </summary>
        [XmlElement("version_format")]
        public EnumVersionFormat VersionFormat { get; set; }
    }

    [Serializable]
    public class DemandeurType
    {
        [XmlElement("identifiant_demandeur")]
        public string Identifiant { get; set; } = string.Empty;
        [XmlElement("qualite")]
        public string Qualite { get; set; } = string.Empty;
        [XmlElement("nom")]
        public string Nom { get; set; } = string.Empty;
        /// <summary>
        /// Telephone, mail and address have no default. XmlSerializer leaves a null one out of the
        /// output, unlike the empty-string fields above.
        /// </summary>
        [XmlElement("telephone")]
        public string Telephone { get; set; }
        [XmlElement("mail")]
        public string Mail { get; set; }
        [XmlElement("adresse")]
        public DemandeurAdresse Adresse { get; set; }
    }

    [Serializable]
    public class DemandeurAdresse
    {
        /// <summary>
        /// These starting values make a new address read as eight empty strings, matching what the
        /// setters keep.
        /// </summary>
        private string _destinataire = string.Empty, _pointDeRemise = string.Empty, _batiment = string.Empty, _voie = string.Empty,
            _mention = string.Empty, _codePostal = string.Empty, _commune = string.Empty, _pays = string.Empty;

        // Null is kept as empty: the serialiser trims every field.
        [XmlElement("destinataire")]
        public string Destinataire { get { return _destinataire; } set { _destinataire = value ?? string.Empty; } }
        [XmlElement("point_de_remise")]
        public string Point_de_remise { get { return _pointDeRemise; } set { _pointDeRemise = value ?? string.Empty; } }
        [XmlElement("batiment")]
        public string Batiment { get { return _batiment; } set { _batiment = value ?? string.Empty; } }
        [XmlElement("voie")]
        public string Voie { get { return _voie; } set { _voie = value ?? string.Empty; } }
        [XmlElement("mention_distribution")]
        public string Mention_distribution { get { return _mention; } set { _mention = value ?? string.Empty; } }
        [XmlElement("code_postal")]
        public string Code_postal { get { return _codePostal; } set { _codePostal = value ?? string.Empty; } }
        [XmlElement("commune")]
        public string Commune { get { return _commune; } set { _commune = value ?? string.Empty; } }
        [XmlElement("pays")]
        public string Pays { get { return _pays; } set { _pays = value ?? string.Empty; } }
    }

    [Serializable]
    public class QualificationDemandeType
    {
        [XmlElement("reference_demande")]
        public string RefDemande { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.Now is taken when the object is built, not when it is sent, so an object kept
        /// for a while carries that earlier time unless it is reset.
        /// </summary>
        [XmlElement("date_demande")]
        public DateTime DateDemande { get; set; } = DateTime.Now;
        /// <summary>
        /// Has no default, so it holds the zero value of TypeActeEC until set.
        /// </summary>
        [XmlElement("type_acte")]
        public TypeActeEC TypeActe { get; set; }
        [XmlElement("code_motif")]
        public string CodeMotif { get; set; } = "NOT"; // RGD500_05
        [XmlElement("libelle_motif")]
        public string LibMotif { get; set; } = "Demande Notaire"; // RGD500_06
        /// <summary>
        /// Has no default, so the element is omitted while it is null.
        /// </summary>
        [XmlElement("complement")]
        public string Complement { get; set; }
    }

    [Serializable]
    public class EvenementType
    {
        /// <summary>
        /// The event date is split into string parts, so any of day, month, year, hours or minutes
        /// can stay empty. A new event starts with all five empty.
        /// </summary>
        [XmlElement("date")]
        public dateJourMoisHeureNonObligatoiresType DateEvenement { get; set; } = new dateJourMoisHeureNonObligatoiresType();
        /// <summary>
        /// The place likewise starts as six empty strings and is written under the adresse element
        /// name.
        /// </summary>
        [XmlElement("adresse")]
        public LieuObligatoireType Lieu { get; set; } = new LieuObligatoireType();
    }

    [Serializable]
    public class dateJourMoisHeureNonObligatoiresType
    {
        [XmlElement("jour")]
        public string Jour { get; set; } = string.Empty;
        [XmlElement("mois")]
        public string Mois { get; set; } = string.Empty;
        [XmlElement("annee")]
        public string Annee { get; set; } = string.Empty;
        [XmlElement("heures")]
        public string Heures { get; set; } = string.Empty;
        [XmlElement("minutes")]
        public string Minutes { get; set; } = string.Empty;
    }

    [Serializable]
    public class LieuObligatoireType
    {
        [XmlElement("numero_voie")]
        public string Numero_voie { get; set; } = string.Empty;
        [XmlElement("libelle_voie")]
        public string Libelle_voie { get; set; } = string.Empty;
        [XmlElement("libelle_pays")]
        public string Libelle_pays { get; set; } = string.Empty;
        [XmlElement("code_commune")]
        public string Code_commune { get; set; } = string.Empty;
        [XmlElement("libelle_commune")]
        public string Libelle_commune { get; set; } = string.Empty;
        [XmlElement("departement")]
        public string Departement { get; set; } = string.Empty;
    }

    /// <summary>The routing envelope sent with a signed request: its header, routing criteria and qualification.</summary>
    [Serializable]
    [XmlRoot("message_enveloppe_demande", Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public class Message_Enveloppe_Demande
    {
        /// <summary>
        /// These are fresh instances of the types a request uses. Their defaults, such as the
        /// system identifier and the motive code, match those of a new request.
        /// </summary>
        [XmlElement("entete_demande")]
        public EnteteDemande Entete { get; set; } = new EnteteDemande();
        /// <summary>
        /// Starts as a new object, so the envelope always writes this element.
        /// </summary>
        [XmlElement("criteres_routage_demande")]
        public CriteresRoutageDemande CriteresRoutageDemande { get; set; } = new CriteresRoutageDemande();
        [XmlElement("qualification_demande")]
        public QualificationDemandeType QualificationDemande { get; set; } = new QualificationDemandeType();
    }
}
