using System.Linq;

namespace ZalsaRen.WinNotaires.Business
{
    public partial class Adresse
    {
        /// <summary>
        /// Looks up the commune of a French address in the communes table (TOPAD) by postal code
        /// and town, and takes its commune code, registry office (SAGES) and official name. An
        /// address abroad, incomplete, or matching no single commune keeps its values.
        /// </summary>
        private void UpdateCodeSages()
        {
            if (!IsFrance || string.IsNullOrEmpty(_code_postal) || string.IsNullOrEmpty(_libellecom))
                return;
            ToPadCollection communes = ToPadCollection.FromCPostToTopad(_code_postal, _libellecom);
            if (communes == null)
                return;
            var distinct = communes.GroupBy(t => t.CodeDepartement + t.CodeCommune + t.CodeSages).Select(g => g.First()).ToList();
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
