/*
 * Describes one granted right by its code, label and attribution type, together with the perimeter
 * attributions through which it is granted. The perimeter list is created on first read, so
 * callers can add to AttributionsDroitPerimetre without creating it first.
 */
namespace Ralbenex.Common.SecuNav
{
    public class AttributionDroit
    {
        private string _codeDroit;
        private string _libelleDroit;
        private string _typeAttribution = "Attribution par périmètre(s)";

        private RalbenexList<AttributionDroitPerimetre> _attributionsDroitPerimetre;

        public AttributionDroit(string codeDroit, string libelleDroit, string typeAttribution)
        {
            this.CodeDroit = codeDroit;
            this.LibelleDroit = libelleDroit;
            this.TypeAttribution = typeAttribution;
        }

        public string CodeDroit
        {
            get { return _codeDroit; }
            set { _codeDroit = value; }
        }

        public string LibelleDroit
        {
            get { return _libelleDroit; }
            set { _libelleDroit = value; }
        }

        public string TypeAttribution
        {
            get { return _typeAttribution; }
            set { _typeAttribution = value; }
        }

        public RalbenexList<AttributionDroitPerimetre> AttributionsDroitPerimetre
        {
            get
            {

                // Assigning null through the setter does not make the getter return null: the next
                // read creates a fresh empty list in its place.
                if (this._attributionsDroitPerimetre == null)
                {

                    this._attributionsDroitPerimetre = new RalbenexList<AttributionDroitPerimetre>();

                }

                return this._attributionsDroitPerimetre;
            }
            set { this._attributionsDroitPerimetre = value; }
        }


    }
}
