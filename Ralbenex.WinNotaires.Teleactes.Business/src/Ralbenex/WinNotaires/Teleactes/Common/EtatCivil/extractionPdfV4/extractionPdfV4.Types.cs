// Written for this build: the classes of the ANTS reply-extraction schema (v4) that extractionPdfV4.cs names but
// the first commit lacks. No code reads their members; they carry the reply elements that the request writer and the
// reply reader (TraitementRetourEtatCivil) name: act type, date, holder, status. xmpReader and routagePlateforme
// have no element known to the code.
namespace Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.extractionPdfV4
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public partial class typeActe
    {
        public string code_type { get; set; }
        public string libelle_type { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public partial class dateNonObligatoire
    {
        public string jour { get; set; }
        public string mois { get; set; }
        public string annee { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public partial class titulaire
    {
        public string nom { get; set; }
        public titulaireSexe sexe { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public partial class statutReponse
    {
        public string code_retour { get; set; }
        public string libelle_retour { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public partial class xmpReader
    {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public partial class routagePlateforme
    {
    }
}
