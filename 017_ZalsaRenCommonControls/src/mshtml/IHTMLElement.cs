using System.Runtime.InteropServices;
namespace mshtml
{
    public interface IHTMLElement {}
    public interface IHTMLDocument {}
    public interface IHTMLTxtRange {}
}
