using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC
{
    /// <summary>
    /// The transfer to the CDC that pays the taxes of a filing: its number, date, amount, label
    /// and external reference.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Virement_CDC_Type")]
    public partial class VirementCDC : ComparableType<VirementCDC>
    {
        [XmlElement(ElementName = "numero", Form = XmlSchemaForm.Qualified)]
        [StringLengthValidator(1, 20, Ruleset = "Ruleset2007")]
        [StringLengthValidator(1, 20, Ruleset = "Ruleset2008")]
        public string Numero { get; set; } = string.Empty;

        [XmlElement(ElementName = "date", Form = XmlSchemaForm.Qualified, DataType = "date")]
        public DateTime Date { get; set; }

        [XmlElement(ElementName = "montant", Form = XmlSchemaForm.Qualified)]
        public string Montant { get; set; } = "0";

        [XmlElement(ElementName = "libelle", Form = XmlSchemaForm.Qualified)]
        public string Libelle { get; set; } = string.Empty;

        [XmlElement(ElementName = "reference-externe", Form = XmlSchemaForm.Qualified)]
        public string Reference_externe { get; set; } = string.Empty;

        /// <summary>The filing is exempt from the land-registry contribution (CSI).</summary>
        [XmlIgnore]
        public bool ExoCsi { get; set; }

        /// <summary>True while nothing of the transfer is filled in.</summary>
        [XmlIgnore]
        public bool HasDefaultValues
        {
            get
            {
                return string.IsNullOrEmpty(Numero) && Date == default(DateTime) && Montant.IsNullOrEmptyOrZero()
                    && string.IsNullOrEmpty(Libelle) && string.IsNullOrEmpty(Reference_externe);
            }
        }
    }
}
