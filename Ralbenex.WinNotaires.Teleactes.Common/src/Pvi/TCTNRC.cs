/*
 * Pairs a taxable base with a liquidation part, both created eagerly so they are never null after
 * construction, serialized as XML elements and validated as nested objects under Ruleset2008 and
 * Ruleset2009 only. HasDefaultValues and Reset delegate to the two parts, so the whole counts as
 * default only when both parts do. Setters raise PropertyChanged only when a different part
 * instance is assigned.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Validators = ZalsaRen.Common.Validation.Validators;


namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    [Serializable()]
    public class TCTNRC : ZalsaRen.Common.ComparableType<TCTNRC>, INotifyPropertyChanged
    {

        #region Propriétés

        private TCTNRCBaseTaxable _baseTaxable = new TCTNRCBaseTaxable();

        [XmlElement("base-taxable-TCTNRC")]
        [Validators.ObjectValidatorAttribute("Ruleset2008", Ruleset = "Ruleset2008")]
        [Validators.ObjectValidatorAttribute("Ruleset2009", Ruleset = "Ruleset2009")]
        public TCTNRCBaseTaxable BaseTaxable
        {
            get
            {
                return _baseTaxable;
            }
            set
            {
                if (_baseTaxable != value)
                {
                    _baseTaxable = value;
                    NotifyPropertyChanged("BaseTaxable");
                }
            }
        }

        private TCTNRCLiquidation _liquidation = new TCTNRCLiquidation();

        [XmlElement("liquidation-TCTNRC")]
        [Validators.ObjectValidatorAttribute("Ruleset2008", Ruleset = "Ruleset2008")]
        [Validators.ObjectValidatorAttribute("Ruleset2009", Ruleset = "Ruleset2009")]
        public TCTNRCLiquidation Liquidation
        {
            get
            {
                return _liquidation;
            }
            set
            {
                if (_liquidation != value)
                {
                    _liquidation = value;
                    NotifyPropertyChanged("Liquidation");
                }
            }
        }

        #endregion

        #region INotifyPropertyChanged Membres

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Methodes

        /// <summary>
        /// The &amp;&amp; stops after BaseTaxable when it is not default, so Liquidation is read
        /// only when needed; a part set to null throws NullReferenceException here.
        /// </summary>
        public bool HasDefaultValues { get { return BaseTaxable.HasDefaultValues && Liquidation.HasDefaultValues; } }

        /// <summary>
        /// Clears the existing part instances in place rather than replacing them, so this object
        /// raises no PropertyChanged for BaseTaxable or Liquidation.
        /// </summary>
        public void Reset()
        {
            BaseTaxable.Reset();
            Liquidation.Reset();
        }
        #endregion
    }
}
