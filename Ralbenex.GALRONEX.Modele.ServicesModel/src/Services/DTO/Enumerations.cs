namespace Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations
{
    // Valeurs échangées (par leur nom) avec les services REST du Minutier.

    /// <summary>État d'un acte, d'une note ou d'une mention au Minutier.</summary>
    public enum RapportEtat { Inconnu, Initialise, Conforme, Signe, Depose, Securise, Abandonne, ErreurSignature, ErreurDepot, Traite, InProgress }

    /// <summary>Statut d'une règle de conformité ou de prévalidation.</summary>
    public enum StatutRegle { OK, KO, SKIPPED, OutOfSync }

    public enum TypeRetourSouhaite { UrlPresignee, BytesDirect }

    public enum NatureActe { Authentique, SousSeingPrive, Notoriete, TableauLiquidation, Affirmation, ARemplirAvecPrets }

    /// <summary>Fonction soumise à un droit Micen.</summary>
    public enum Fonction { Clec, Crg, Crpcen, RecueilsignatureActe, RecupererMinute, SignatureNoteInformation }

    public enum Environnement { Recette, Production }

    public enum EtatSeance { EnPreparation, EnSignature, EnCoursSignature, Suspendue, ACloturer, Cloture, ClotureAutomatique, Annule }

    /// <summary>État du recueil des signatures d'un notaire participant.</summary>
    public enum EtatRecueil { Inexistant, Prepare, Actif, Complet }

    public enum LieuStockage { Local, Micen, Archive, Coffre }

    public enum DiagEtendue { Leger, Complet }

    /// <summary>Serveur REST visé.</summary>
    public enum ServeurType { Minutier, SAServeurLocal }
}
