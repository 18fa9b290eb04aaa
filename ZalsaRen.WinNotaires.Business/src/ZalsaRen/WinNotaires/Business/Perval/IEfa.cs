using ZalsaRen.WinNotaires.Common;
namespace ZalsaRen.WinNotaires.Business.Perval
{
    /// <summary>
    /// Members with the 4_1 suffix hold the 4.1 form of the same data, next to the older boolean
    /// fields.
    /// </summary>
    public interface IEfa
    {
        /// <summary>
        /// Annee de construction du bien
        /// </summary>
        string AnneeConstruction { get; set; }

        int AnneeConstructionInteger { get; }

        /// <summary>
        /// Immeuble ou logement en cours d'achèvement
        /// </summary>
        bool EtatFuturAchevement { get; set; }
        
        /// <summary>
        /// Type de l'immeuble (Revo 4.1)
        /// </summary>
        ZalsaRen.WinNotaires.Common.Perval.EnumTypeEtatFuturAchevement EtatFuturAchevement4_1 { get; set; }

        /// <summary>
        /// Immeuble de moins de 5 ans
        /// </summary>
        bool MoinsDe5Ans {get;set;}
        
        /// <summary>
        /// Immeuble similaire à 5 ans 
        /// </summary>
        ZalsaRen.WinNotaires.Common.EnumOni MoinsDe5Ans4_1 { get; set; }
        
        /// <summary>
        /// Date de construction de l'immeuble
        /// </summary>
        ZalsaRen.WinNotaires.Common.EnumEpoqueConstruction EpoqueConstruction { get; set; }
    }
}
