/*
 * Keeps the money terms of the operation: the price before tax, whether VAT is included, and two
 * extra amounts for furniture and agency commission. The price can be read as a decimal or as
 * fixed two-decimal text in en-US form, and both work on the same field. The two extra amounts are
 * created the first time they are read, so code that reads them never gets null. Dirty tracking
 * and cleaning pass through these amounts. The error ruleset turns down any contract where VAT is
 * included.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common.Validation.Validators.Montant;

using RegexValidatorAttribute=ZalsaRen.Common.Validation.Validators.RegexValidatorAttribute;

namespace Ralbenex.WinNotaires.AvantContrat.Business
{
    
    /// <summary>
    /// <para>Fixe les conditions financières de l'opération.</para>
    /// </summary>
    [Serializable()]
    [XmlRootAttribute(ElementName="FinanceType", IsNullable=false)]
    [XmlTypeAttribute(TypeName="FinanceType")]
    [HasSelfValidation]
    public class Finance : DirtyNotifyPropertyChangeBase
    {
        #region Champs

        /// <summary>
        /// <para type="crochet">
        /// <remarks id="REMARCS1">
        /// Comportement forçage de la valeur à 0 par machine similaire à l'écran ou validation UI.
        /// </remarks>
        /// </para>
        /// </summary>
        protected decimal _prix = 0; 

        /// <summary>
        /// <para type="crochet">
        /// <remarks id="REMARCS1"/>
        /// </para>
        /// </summary>
        protected bool _tVAIncluse;

        /// <summary>
        /// <para type="crochet">
        /// <remarks id="REMARCS1">
        /// Comportement nullité automatique/par le machine équivalent à l'écran hors peuplement initial écran (pas de raison fondamentale de le faire).
        /// </remarks>
        /// </para>
        /// </summary>
        protected MontantAnnexe _montantMeubles;

        /// <summary>
        /// <para type="crochet">
        /// <remarks id="REMARCS1">
        /// Comportement nullité automatique/par le machine equivalent à l'écran hors peuplement initial écran (pas de raison fondamental de le faire).
        /// </remarks>
        /// </para>
        /// </summary>
        protected MontantAnnexe _commissionAgence;

        #endregion

        /// <summary>
        /// Under AvantContrat2010 any price below 1, the default 0 included, fails validation.
        /// </summary>
        [XmlElementAttribute("prix")]
        [Libelle("Prix HT de la mutation en €")]
        [Category("Informations générales")]
        [RangeValidatorDecimal(1, Ruleset="AvantContrat2010", MessageTemplate="Au moins 1 euro")]
        public decimal Prix
        {
            get { return _prix; }
            set
            {
                if (_prix != value)
                {
                    _prix = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Prix));
                }
            }
        }

        /// <summary>
        /// The regex allows 1 to 10 digits before the point, so negative prices and prices of
        /// 10,000,000,000 or more fail the AvantContrat2010 ruleset.
        /// </summary>
        [XmlIgnore]
        [RegexValidator(@"^[0-9]{1,10}\.[0-9]{2}$", Ruleset = "AvantContrat2010", MessageTemplate = "Numérique avec au plus 10 entiers, un point décimal et 2 décimales.")]
        public string PrixForSerializationOnly
        {
            get
            {
                // The "F" format with en-US gives two decimals, a dot and no group separators, so
                // 1234.5 becomes "1234.50".
                return _prix.ToString("F", CultureInfo.GetCultureInfo("en-US").NumberFormat);
            }
            set
            {
                decimal val;
                // Text that does not parse leaves the price unchanged. Parsing uses en-US, as the
                // getter does, so the getter's text is taken back in any culture.
                if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.GetCultureInfo("en-US"), out val) && _prix != val)
                {
                    // The field is written directly, so only PrixForSerializationOnly is notified,
                    // not Prix. NumberStyles.Number also accepts group separators, so "1,234.50"
                    // stores 1234.50.
                    _prix = val;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.PrixForSerializationOnly));
                }
            }
        }

        [Libelle("Le prix de vente est stipulé TVA incluse")]
        [Category("Informations générales")]
        public bool TVAIncluse
        {
            get { return _tVAIncluse; }
            set
            {
                if (_tVAIncluse != value)
                {
                    _tVAIncluse = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.TVAIncluse));
                }
            }
        }

        [XmlElementAttribute("montantMeubles")]
        [Libelle("Indique la valeur éventuelle des meubles et si celle-ci est inclus dans le prix HT")]
        [Category("Informations générales")]
        [ObjectValidator("AvantContrat2010", Ruleset = "AvantContrat2010")]
        [ObjectValidator("AvantContrat2010Warning", Ruleset = "AvantContrat2010Warning")]
        public MontantAnnexe MontantMeubles
        {
            get
            {
                // Created on first read, so this getter never returns null, even after the setter
                // was given null.
                if (_montantMeubles == null)
                    _montantMeubles = new MontantAnnexe();
                return _montantMeubles;
            }
            set
            {
                if (_montantMeubles != value)
                {
                    _montantMeubles = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.MontantMeubles));
                }
            }
        }

        [XmlElementAttribute("commissionAgence")]
        [Libelle("Indique le montant éventuel de la commission d'agences et si celui-ci est inclus dans le prix HT")]
        [Category("Informations générales")]
        [ObjectValidator("AvantContrat2010", Ruleset="AvantContrat2010")]
        [ObjectValidator("AvantContrat2010Warning", Ruleset="AvantContrat2010Warning")]
        public MontantAnnexe CommissionAgence
        {
            get
            {
                // Same lazy creation as MontantMeubles: a null field is replaced with a new
                // MontantAnnexe on read.
                if (_commissionAgence == null)
                    _commissionAgence = new MontantAnnexe();
                return _commissionAgence;
            }
            set
            {
                if (_commissionAgence != value)
                {
                    _commissionAgence = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.CommissionAgence));
                }
            }
        }

        public override bool IsDirty()
        {
            // Goes through the getters, so a missing extra amount is created here before its dirty
            // state is read. Either one being dirty makes the whole Finance dirty.
            if (MontantMeubles.IsDirty()) return true;
            if (CommissionAgence.IsDirty()) return true;
            
            return base.IsDirty();
        }
        public override void MarkClean()
        {
            base.MarkClean();
            // These getters too create any missing amount before it is marked clean.
            MontantMeubles.MarkClean();
            CommissionAgence.MarkClean();
        }
        
        [SelfValidation(Ruleset= "AvantContrat2010")]
        private void Validate2010(ValidationResults results)
        {
            // This is the only place TVAIncluse is checked.
            ValidateTVAIncluse(results);
        }

        [SelfValidation(Ruleset="AvantContrat2010Warning")]
        private void Validate2010Warning(ValidationResults results)
        {
            
        }

        private void ValidateTVAIncluse(ValidationResults results)
        {
            // Any true value adds an error under AvantContrat2010, not just a warning, so a
            // VAT-included price always fails that ruleset.
            if (TVAIncluse)
            {
                results.AddResult(new ValidationResult("La transmission de ces avant-contrats n'est pas autorisée par les Bases Immobilières.", this, this.GetPropertyName(o => o.TVAIncluse), null, null));
            }
        }
    }
}
