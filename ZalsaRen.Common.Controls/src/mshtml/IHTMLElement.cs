using System.Runtime.InteropServices;

namespace mshtml
{
    // The MSHTML interfaces the hand-made interop of HtmlDraw names (embedded type identities;
    // no member is called through them).

    [Guid("626FC520-A41E-11CF-A731-00A0C9082637")]
    [ComImport]
    [TypeIdentifier]
    public interface IHTMLDocument
    {
    }

    [Guid("3050F1FF-98B5-11CF-BB82-00AA00BDCE0B")]
    [ComImport]
    [TypeIdentifier]
    public interface IHTMLElement
    {
    }

    [Guid("3050F220-98B5-11CF-BB82-00AA00BDCE0B")]
    [ComImport]
    [TypeIdentifier]
    public interface IHTMLTxtRange
    {
    }
}
