/*
 * Stores the annex type for an annex-kind property detail and raises a change notification only
 * when the value actually differs. Under the Perval2008 rule set, the validator rejects the unset
 * value `_`, so the type is required.
 */
using System;
using System.Xml.Serialization;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Interfaces;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Business.Perval
{
    public class DiversAnnexes :  DetailBienAbstract, IPerval4_1
    {
        #region Implementation du IPerval4_1
        protected EnumTypeAnnexe _typeAnnexe;

        [XmlElement("typ_annexe")]
        [Libelle("Type d'annexe")]
        [DomainValidator(new object[] { EnumTypeAnnexe._ }, Negated = true, Ruleset = "Perval2008", MessageTemplate = "Doit être renseigné")]
        public EnumTypeAnnexe TypeAnnexe 
        {
            get { return _typeAnnexe; }
            set
            {
                // Skipping equal values means an assignment that changes nothing raises no
                // notification.
                if (_typeAnnexe != value)
                {
                    _typeAnnexe = value;
                
                    NotifyPropertyChanged(this.GetPropertyName(d => d.TypeAnnexe));
                }
            }
        }

        public void Maj4_1()
        {
           
        }
        #endregion
      
       
    }
}
