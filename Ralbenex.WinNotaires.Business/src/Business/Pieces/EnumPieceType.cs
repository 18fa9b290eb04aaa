using System.ComponentModel;

namespace Ralbenex.WinNotaires.Business.Pieces
{
    /// <summary>
    /// Enumération des différents types de pièce
    /// </summary>
    public enum EnumPieceType
    {
        /// <summary>
        /// Acte
        /// </summary>
        [Description("Acte")]
        Acte = 0,

        /// <summary>
        /// Extrait acte de naissance
        /// </summary>
        [Description("Extrait d'acte de naissance")]
        ExtraitActeNaissance,

        /// <summary>
        /// Extrait acte de mariage
        /// </summary>
        [Description("Extrait d'acte de mariage")]
        ExtraitActeMariage,

        /// <summary>
        /// Extrait acte de décès
        /// </summary>
        [Description("Extrait d'acte de décès")]
        ExtraitActeDeces,

        /// <summary>
        /// Vérification acte de naissance 
        /// </summary>
        [Description("Vérification d'acte de naissance")]
        VerificationActeNaissance,

        /// <summary>
        /// Vérification acte de mariage 
        /// </summary>
        [Description("Vérification d'acte de mariage")]
        VerificationActeMariage,

        /// <summary>
        /// Vérification acte de décès 
        /// </summary>
        [Description("Vérification d'acte de décès")]
        VerificationActeDeces,

        /// <summary>
        /// CjNat 
        /// </summary>
        [Description("Casier judiciaire")]
        CasierJudiciaireNational,

        /// <summary>
        /// Modele 1
        /// </summary>
        [Description("Modèle 1")]
        Modele1,

        /// <summary>
        /// 2048
        /// </summary>
        [Description("Formulaire 2048")]
        Formulaire2048,

        /// <summary>
        /// Etat hors formalité
        /// </summary>
        [Description("Réquisition")]
        EtatHorsFormalite,

        /// <summary>
        /// Sous seing privé
        /// </summary>
        [Description("Sous seing privé")]
        SousSeingPrive,

        /// <summary>
        /// Courrier
        /// </summary>
        [Description("Courrier")]
        Courrier,

        /// <summary>
        /// Pièce GED
        /// </summary>
        [Description("Document Ged")]
        Ged,

        /// <summary>
        /// Copie de documents joints à l'acte
        /// </summary>
        [Description("Copie de documents")]
        CopieDocument,

        /// <summary>
        /// Formulaire
        /// </summary>
        [Description("Formulaire")]
        Formulaire,

        /// <summary>
        /// Type QTM dans la GED
        /// </summary>
        [Description("Autre")]
        Autre,

        /// <summary>
        /// Panier ALFI.
        /// </summary>
        [Description("Panier ALFI")]
        PanierAlfi,

        /// <summary>
        /// Erin.
        /// </summary>
        [Description("Dépôt ALFI (Erin)")]
        Erin,

        /// <summary>
        /// Import SRC.
        /// </summary>
        [Description("Import SRC")]
        ImportSrc,

        /// <summary>
        /// Dépôt ADSN-BIEN.
        /// </summary>
        [Description("Dépôt ADSN-BIEN")]
        DepotPerval,

        /// <summary>
        /// Dépôt TAC.
        /// </summary>
        [Description("Dépôt TAC")]
        TAC,

        /// <summary>
        /// Pièce jointe d'un mail
        /// </summary>
        [Description("Pièce jointe de mail")]
        MailPJ,

        /// <summary>
        /// Pièce Micen
        /// </summary>
        [Description("Document Micen")]
        DocumentMicen
    }
}
