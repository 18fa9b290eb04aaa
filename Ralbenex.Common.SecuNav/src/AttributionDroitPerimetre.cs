/*
 * Describes one perimeter through which a right is attributed, with its code, display label and
 * attribution type.
 */
namespace Ralbenex.Common.SecuNav
{
    public class AttributionDroitPerimetre
    {
        private string _codePerimetre;
        private string _libellePerimetre;
        private string _typeAttribution = "Attribution par périmètre(s)";

        public AttributionDroitPerimetre(string codePerimetre, string libellePerimetre, string typeAttribution)
        {
            this.CodePerimetre = codePerimetre;
            this.LibellePerimetre = libellePerimetre;

            this.TypeAttribution = typeAttribution;
        }

        public string CodePerimetre
        {
            get { return _codePerimetre; }
            set { _codePerimetre = value; }
        }

        public string LibellePerimetre
        {
            get
            {
                return _libellePerimetre;
            }
            set
            {
                // The label is stored with "Pour " in front, so the getter never returns the raw
                // value: setting "Lyon" reads back "Pour Lyon", and setting null reads back "Pour
                // ".
                _libellePerimetre = "Pour " + value;
            }
        }
        public string TypeAttribution
        {
            get { return _typeAttribution; }
            set { _typeAttribution = value; }
        }
    }
}
