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
    }
}
