/*
 * Groups French user-facing text constants: a title and message for a malformed client code, plus
 * messages for a missing site, address, postal code and city.
 */
namespace Ralbenex.Common.SecuNav.WinUI.Licences
{
    public struct Messages
    {
        public const string TitreFormatCodeClientInvalide = "Code client non conforme";
        /// <summary>
        /// The text describes the expected code as eight digits with one or more leading zeros; the
        /// constant itself checks nothing.
        /// </summary>
        public const string FormatCodeClientInvalide = "Le format du code renseigné ne correspond pas à votre code client RALBENEX Informatique. Votre code client RALBENEX Informatique comporte 8 chiffres et commence par un ou plusieurs 0. Vous le trouverez sur vos factures RALBENEX Informatique.";
        public const string AucunSiteSelectionne = "Vous devez sélectionner un site géographique";
        public const string AucuneAdresse1 = "Vous devez saisir une adresse";
        public const string AucunCodePostal = "Vous devez saisir un code postal";
        public const string AucuneVille = "Vous devez saisir une ville";
    }
}
