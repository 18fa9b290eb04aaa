using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Teleactes.Business
{
    /// <summary>
    /// Names of the Télé@ctes documents kept in a file's archive: the prefix of the full XML of a requisition, copy
    /// request or transfer ("TAR" for a 2005 document, "D" otherwise, as the WinNot records name them), and the
    /// document's file name in the temporary folder from which WinnotDocumentHelper stores it.
    /// </summary>
    public static class NomFichier
    {
        public static string PrefixeXml(bool winnot2005)
        {
            return winnot2005 ? "TAR" : "D";
        }

        public static string FullXml(decimal numeroDocument)
        {
            return WinnotDocumentHelper.GetDocumentName(PrefixeXml(false), numeroDocument);
        }
    }
}
