using System.Linq;

namespace ZalsaRen.WinNotaires.Business
{
    public partial class Adresse
    {
        /// <summary>
        /// An address tied to no property (AdresseCollection.GetAdresseVirtuelleWithoutAddCollectionWithoutBien).
        /// </summary>
        internal static Adresse CreateWithoutBien()
        {
            return new Adresse();
        }

        /// <summary>
        /// When the postcode and town left the commune unresolved, keeps the one commune of the
        /// department among them, as UpdateCodeSages does.
        /// </summary>
        internal void UpdateCodeSages(string codeDepartement)
        {
            if (string.IsNullOrEmpty(codeDepartement) || !string.IsNullOrEmpty(_code_com) || !IsFrance
                || string.IsNullOrEmpty(_code_postal) || string.IsNullOrEmpty(_libellecom))
                return;
            ToPadCollection communes = ToPadCollection.FromCPostToTopad(_code_postal, _libellecom);
            if (communes == null)
                return;
            var distinct = communes.Where(t => (t.CodeDepartement ?? "").Trim() == codeDepartement.Trim())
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
