using System;
using System.Collections.Generic;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Teleactes.Common.Depot
{
    /// <summary>
    /// The cost of a sale-deed filing: registration duties, registrar's fee (CSI), extensions of requisitions, and their
    /// total; the deed's accessory taxes (TAXEDROI rows) that the duties include.
    /// </summary>
    [Serializable]
    public class CoutDepot
    {
        private List<TaxeDroi> _taxesDroits;

        public double CoutDroits { get; set; }
        public double CoutSalaireConservateur { get; set; }
        public double CoutProrogation { get; set; }
        public double Cout { get; set; }

        /// <summary>The duty rows of the deed (WinNot entities, not part of the stored XML).</summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<TaxeDroi> TaxesDroits
        {
            get { return _taxesDroits ?? (_taxesDroits = new List<TaxeDroi>()); }
            set { _taxesDroits = value; }
        }

        /// <summary>The total, once each part is computed.</summary>
        public void Recalc()
        {
            Cout = CoutDroits + CoutSalaireConservateur + CoutProrogation;
        }
    }
}
