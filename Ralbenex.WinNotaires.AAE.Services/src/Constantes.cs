/*
 * Two constant XML file names, one per proof kind, as compile-time strings.
 */
namespace Ralbenex.WinNotaires.AAE.Services
{
    public class Constantes
    {
        public const string DocPreuveDepot = "PreuveDepot.xml";
        public const string DocPreuveSignature = "PreuveSignature.xml";
    }
}
