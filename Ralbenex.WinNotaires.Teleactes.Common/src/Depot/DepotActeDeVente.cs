using System;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;

namespace Ralbenex.WinNotaires.Teleactes.Common.Depot
{
    /// <summary>
    /// The filing part of a sale-deed deposit: its formality and the land-registry extracts (model 1) it cites.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Depot_Acte_Vente_Type")]
    public class DepotActeDeVente
    {
        /// <summary>Takes every readable and writable property of another filing (a shallow copy).</summary>
        public void CopyFrom(DepotActeDeVente source)
        {
            if (source == null) return;
            foreach (var property in typeof(DepotActeDeVente).GetProperties())
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                    property.SetValue(this, property.GetValue(source));
        }

        private FormaliteActeDeVente _formalite = new FormaliteActeDeVente();
        private ExtraitM1Collection _extraitM1Collection = new ExtraitM1Collection();

        [XmlElement(ElementName = "formalite")]
        public FormaliteActeDeVente Formalite
        {
            get { return _formalite; }
            set { _formalite = value; }
        }

        [XmlElement(ElementName = "extrait-m1")]
        public ExtraitM1Collection ExtraitM1Collection
        {
            get { return _extraitM1Collection; }
            set { _extraitM1Collection = value; }
        }
    }

    /// <summary>The formality of a sale-deed deposit: the deed's date and the names of its parties.</summary>
    [Serializable]
    [XmlType(TypeName = "Formalite_Acte_Vente_Type")]
    public class FormaliteActeDeVente : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private bool _csiNeant;

        /// <summary>No CSI is due (the "Néant" box of the CSI amount).</summary>
        [XmlIgnore]
        public bool CsiNeant
        {
            get { return _csiNeant; }
            set { if (_csiNeant != value) { _csiNeant = value; PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs("CsiNeant")); } }
        }

        private DisposantBeneficiaireType _personnes = new DisposantBeneficiaireType();
        private ActionCHType _actionCH = new ActionCHType();

        /// <summary>The CH action of the filing (type, number, reference).</summary>
        [XmlElement(ElementName = "action-ch")]
        public ActionCHType ActionCH
        {
            get { return _actionCH; }
            set { _actionCH = value; }
        }

        [XmlElement(ElementName = "date-acte", DataType = "date")]
        public DateTime DateActe { get; set; }

        [XmlElement(ElementName = "personnes")]
        public DisposantBeneficiaireType Personnes
        {
            get { return _personnes; }
            set { _personnes = value; }
        }

        /// <summary>The nature of the formality (nature-formalite).</summary>
        [XmlElement(ElementName = "nature-formalite")]
        public ZalsaRen.WinNotaires.Common.Teleactes.NatureFormaliteDepotActe NatureFormalite { get; set; }

        /// <summary>The deed holds several dispositions (multidisposition).</summary>
        [XmlElement(ElementName = "multidisposition")]
        public bool Multidisposition { get; set; }

        /// <summary>The document type code (type-document), empty when not given.</summary>
        [XmlElement(ElementName = "type-document")]
        public string TypeDocument { get; set; }

        /// <summary>The chosen domicile (domicile-elu), empty when not given.</summary>
        [XmlElement(ElementName = "domicile-elu")]
        public string DomicileElu { get; set; }

        /// <summary>The sale carries charges (charges).</summary>
        [XmlElement(ElementName = "charges")]
        public bool Charges { get; set; }

        /// <summary>Partial transfer (cession-partielle).</summary>
        [XmlElement(ElementName = "cession-partielle")]
        public bool CessionPartielle { get; set; }
    }
}
