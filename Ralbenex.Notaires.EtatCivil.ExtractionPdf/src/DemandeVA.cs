namespace Ralbenex.Notaires.EtatCivil.ExtractionPdf
{
    /// <summary>
    /// Demande de vérification d'acte telle qu'elle est conservée : son flux XML (en base 64), son schéma et son type,
    /// et les personnes qu'elle désigne.
    /// </summary>
    public class DemandeVA
    {
        /// <summary>Le flux XML de la demande, encodé en base 64 (UTF-8)</summary>
        public string FluxXml { get; set; }

        /// <summary>Le schéma du flux : 1 pour le schéma 04, 2 pour le schéma 05</summary>
        public int IdSchema { get; set; }

        /// <summary>Le type de la demande (VA, VIP, VAM, VAD)</summary>
        public string TypeDemande { get; set; }

        /// <summary>Le titulaire de la demande</summary>
        public PersonneVA Titulaire1 { get; set; }

        /// <summary>Le conjoint (second titulaire d'une demande de mariage)</summary>
        public PersonneVA Titulaire2 { get; set; }
    }

    /// <summary>
    /// Une personne telle que la réponse de l'état civil la décrit.
    /// </summary>
    public class InformationsPersonneExtractionReponseVA
    {
        public string Sexe { get; set; }
        public string Nom { get; set; }
        public string Prenoms { get; set; }
        public string JourNaissance { get; set; }
        public string MoisNaissance { get; set; }
        public string AnneeNaissance { get; set; }
        public string CommuneNaissance { get; set; }
        public string DepartementNaissance { get; set; }
        public string PaysNaissance { get; set; }
    }

    /// <summary>
    /// Une mention portée en marge de l'acte, lue dans la réponse.
    /// </summary>
    public class MentionVA
    {
        public int Code { get; set; }
        public string Libelle { get; set; }
        public System.DateTime Date { get; set; }
        public string Texte { get; set; }
    }

    /// <summary>
    /// Le contrat de mariage indiqué par la réponse.
    /// </summary>
    public class InformationsContratMariageVA
    {
        public System.DateTime Date { get; set; }
        public string NomNotaire { get; set; }
        public string LibelleCommune { get; set; }
        public string Pays { get; set; }
        public string Loi { get; set; }
    }
}
