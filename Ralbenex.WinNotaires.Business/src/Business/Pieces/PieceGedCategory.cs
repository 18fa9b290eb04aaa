/*
 * Converts between the piece category shown in the archive screens and the document category enum.
 * Both directions are lossy: only Acte is kept, so for example Synthese becomes Acte_Notaire and
 * comes back as Divers.
 */
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Business.Pieces
{
    public enum PieceGedCategory
    {
        Acte,
        Acte_Notaire,
        Synthese,
        Etats,
        GED_Calcul,
        Divers,
        Pieces_d_origine,
        Documents_d_etude
    }

    public static class PieceGedCategoryExtension
    {
        /// <summary>
        /// Only Acte maps to Acte. Every other value, including Acte_Notaire and Documents_d_etude
        /// through the default case, gives Acte_Notaire.
        /// </summary>
        public static EnumWinnotDocCategory ToEnumWinnotDocCategory(this PieceGedCategory pieceGedCategory)
        {
            switch (pieceGedCategory)
            {
                case PieceGedCategory.Acte:
                    return EnumWinnotDocCategory.Acte;
                case PieceGedCategory.Synthese:
                    return EnumWinnotDocCategory.Acte_Notaire;
                case PieceGedCategory.Etats:
                    return EnumWinnotDocCategory.Acte_Notaire;
                case PieceGedCategory.GED_Calcul:
                    return EnumWinnotDocCategory.Acte_Notaire;
                case PieceGedCategory.Divers:
                    return EnumWinnotDocCategory.Acte_Notaire;
                case PieceGedCategory.Pieces_d_origine:
                    return EnumWinnotDocCategory.Acte_Notaire;
                default:
                    return EnumWinnotDocCategory.Acte_Notaire;
            }
        }

        /// <summary>
        /// Acte maps back to Acte, and all other categories become Divers.
        /// </summary>
        public static PieceGedCategory ToPieceGedCategory(this EnumWinnotDocCategory documentCategory)
        {
            switch (documentCategory)
            {
                case  EnumWinnotDocCategory.Acte:
                    return PieceGedCategory.Acte;
                case EnumWinnotDocCategory.Acte_Notaire:
                    return PieceGedCategory.Divers;
                default:
                    return PieceGedCategory.Divers;
            }
        }
    }
}
