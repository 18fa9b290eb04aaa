/*
 * Keeps an XmlWriter and two namespace URI strings for subclasses to share; the two properties let
 * callers replace either URI.
 */
using System.Xml;

namespace Ralbenex.WinNotaires.PervalBien.Business
{
    public abstract class SerialisationPervalBase2008
    {
        protected XmlWriter xw;
        protected string nsPerval = @"http://perval-bien.real.not/v2008";
        protected string nsTeleactes = "http://teleactes.real.not/v2008l";

        protected SerialisationPervalBase2008(XmlWriter writer)
        {
            xw = writer;
        }

        /// <summary>
        /// The setter overwrites the protected field itself, so subclasses reading nsPerval see the
        /// new value afterwards.
        /// </summary>
        public string NamespacePerval
        {
            get { return nsPerval; }
            set { nsPerval = value; }
        }

        public string NamespaceTeleactes
        {
            get { return nsTeleactes; }
            set { nsTeleactes = value; }
        }
    }
}
