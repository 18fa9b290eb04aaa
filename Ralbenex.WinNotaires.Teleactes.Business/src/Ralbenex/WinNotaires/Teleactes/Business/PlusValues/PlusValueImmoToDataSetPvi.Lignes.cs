// Written for this build: the named levels and edit modes that the 2014-10 IMM-SD and 2016-03 layouts pass to the
// row helpers of PlusValueImmoToDataSetPvi.cs, and the rate flag (is_a_des_infos) of the 2016-03 TAB-SD layout.
using System.Data;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    public partial class PlusValueImmoToDataSetPvi
    {
        /// <summary>MiseEnForme of a row (0 plain, 1 bold, 2 title).</summary>
        private enum NiveauType { Niveau0 = 0, Niveau1 = 1, Niveau2 = 2 }

        /// <summary>Colonne1Editable: the first column can be typed in or not.</summary>
        private enum SaisieType { Non = 0, Possible = 1 }

        /// <summary>Colonne2Editable: the second column only shows its value or can be typed in.</summary>
        private enum AffichageType { Affiche = 0, Saisissable = 1 }

        private void CreateOrUpdateLigneMere(int idMere, string texte, NiveauType miseEnForme, object colonne1, object colonne2, int sortIndex, DataTable tableMere, string dataTypeColonne1, string dataTypeColonne2, int isColonne1editable, int isColonne2editable)
        {
            CreateOrUpdateLigneMere(idMere, texte, (int)miseEnForme, colonne1, colonne2, sortIndex, tableMere, dataTypeColonne1, dataTypeColonne2, isColonne1editable, isColonne2editable);
        }

        private void CreateOrUpdateLigneFille(int idMere, int idFille, string texte, NiveauType miseEnForme, object colonne1, object colonne2, SaisieType colonne1Editable, AffichageType colonne2Editable, DataTable tableFille, string dataTypeColonne1, string dataTypeColonne2, bool isTaux)
        {
            CreateOrUpdateLigneFille(idMere, idFille, texte, (int)miseEnForme, colonne1, colonne2, (int)colonne1Editable, (int)colonne2Editable, tableFille, dataTypeColonne1, dataTypeColonne2, isTaux);
        }

        /// <summary>The 2016-03 layout's call: no second data type; a rate line (is_a_des_infos) keeps two decimals.</summary>
        private void CreateOrUpdateLigneFille(int idMere, int idFille, string texte, int miseEnForme, object colonne1, object colonne2, int colonne1Editable, int colonne2Editable, DataTable tableFille, string dataTypeColonne1, bool is_a_des_infos)
        {
            CreateOrUpdateLigneFille(idMere, idFille, texte, miseEnForme, colonne1, colonne2, colonne1Editable, colonne2Editable, tableFille, dataTypeColonne1, string.Empty, is_a_des_infos);
        }
    }
}
