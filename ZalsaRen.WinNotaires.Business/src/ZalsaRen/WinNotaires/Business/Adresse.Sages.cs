using System.Linq;

namespace ZalsaRen.WinNotaires.Business
{
    public partial class Adresse
    {
        /// <summary>
        /// Looks up the commune of a French address in the communes table (TOPAD) by postal code
        /// and town, and takes its commune code, registry office (SAGES) and official name. An
        /// address abroad, incomplete, or matching no single commune keeps its values. A department
        /// code, when given, picks the one commune of that department among those still unresolved.
        /// </summary>
        internal void UpdateCodeSages(string codeDepartement = null)
        {
            if (!IsFrance || string.IsNullOrEmpty(_code_postal) || string.IsNullOrEmpty(_libellecom))
                return;
            if (codeDepartement != null && (codeDepartement.Trim().Length == 0 || !string.IsNullOrEmpty(_code_com)))
                return;
            ToPadCollection communes = ToPadCollection.FromCPostToTopad(_code_postal, _libellecom);
            if (communes == null)
                return;
            var distinct = communes.Where(t => codeDepartement == null || (t.CodeDepartement ?? "").Trim() == codeDepartement.Trim())
                .GroupBy(t => t.CodeDepartement + t.CodeCommune + t.CodeSages).Select(g => g.First()).ToList();
            if (distinct.Count != 1)
                return;
            ToPad commune = distinct[0];
            CodeCommune = commune.CodeCommune;
            LibelleCommuneFromTopad = commune.Libelle;
            CodeSages = commune.CodeSages;
            LibelleSages = commune.LibelleSages;
        }
    }
}
