using System;
using System.Linq;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Business.Fcd2i
{
    /// <summary>
    /// The FCD2i consultation page of a property: the address of the service (Winnot.ini key
    /// UrlFcd2i) with the property's town code and its first parcel.
    /// </summary>
    public static class Fcd2i
    {
        public const string CleUrl = "UrlFcd2i";

        /// <summary>The page's URL; null when no address is set or the property has no parcel.</summary>
        public static string GetFcd2iUrl(Bien bien)
        {
            string url = ParametresIni.ReadWinIniValue(CleUrl);
            if (string.IsNullOrEmpty(url) || bien == null)
                return null;
            Cadastre parcelle = bien.GetCadastres().FirstOrDefault();
            if (parcelle == null)
                return null;
            return url + (url.Contains("?") ? "&" : "?")
                + "insee=" + Uri.EscapeDataString(bien.CodeCommune ?? string.Empty)
                + "&prefixe=" + Uri.EscapeDataString((parcelle.Prefixe ?? string.Empty).Trim())
                + "&section=" + Uri.EscapeDataString((parcelle.Section ?? string.Empty).Trim())
                + "&numero=" + Uri.EscapeDataString((parcelle.Numero ?? string.Empty).Trim());
        }
    }
}
