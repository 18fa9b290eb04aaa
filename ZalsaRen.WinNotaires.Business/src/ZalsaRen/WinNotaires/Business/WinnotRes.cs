/*
 * Looks up a key in the winnotres resource under the data directory from ParametresIni, returning
 * either one string value or an XmlNodeList.
 */
using System.Xml;
using ZalsaRen.Common.IO;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    public static class WinnotRes
    {
        public static string GetWinnotRessource(string key)
        {
            return ResReader.ReadResourceValue(ParametresIni.RepertoireDesDonnees, "winnotres", key);
        }

        public static XmlNodeList GetWinnotRessources(string key)
        {
            // Both lookups share this folder and resource name, so moving the resource means
            // updating each call.
            return ResReader.ReadResourceValues(ParametresIni.RepertoireDesDonnees, "winnotres", key);
        }
    }
}
