/*
 * Holds one additional amount in euros, whether it is present, and whether it is included in the
 * price. The decimal is reachable through Montant and through a text view that formats and parses
 * with fixed en-US rules, and the regex check applies to that text view. The only business rule
 * applies when PresenceMontantAnnexe is true: the amount must be at least 1 and InclusDansPrix
 * must not be the empty marker.
 */
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common;
using System.Globalization;

namespace Ralbenex.WinNotaires.AvantContrat.Business
{
    /// <summary>
    /// HasSelfValidation goes with Validate2010 and Validate2010Warning below.
    /// </summary>
    [HasSelfValidation]
    public class MontantAnnexe : DirtyNotifyPropertyChangeBase
    {
        #region fields

        protected decimal _montant;
        /// <summary>
        /// Switch for RgMontantObligatoireSiPresenceMontantAnnexe: while false, neither the amount
        /// nor InclusDansPrix is checked.
        /// </summary>
        protected bool _presenceMontantAnnexe;
        protected EnumOuiNonVide _inclusDansPrix;

        #endregion

        #region Properties

        #region Montant
        
        [XmlElement("montant")]
        [Libelle("Valeur du montant annexe en €")]
        [System.ComponentModel.Category("Informations générales")]
        public decimal Montant
        {
            get { return _montant; }
            set
            {
                if (_montant != value)
                {
                    _montant = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Montant));  
                }
            }
        }

        /// <summary>
        /// Montant au format texte, indépendant de la culture (ex. 12345.67).
        /// </summary>
        [XmlIgnore]
        [RegexValidator(@"^[0-9]{1,10}\.[0-9]{2}$", Ruleset = "AvantContrat2010", MessageTemplate = "Numérique avec au plus 10 entiers, un point décimal et 2 décimales.")]
        public string MontantForSerializationOnly
        {
            // Format "F" with the en-US culture gives a dot and two decimals: 12345.678 becomes
            // "12345.68" and 5 becomes "5.00". The regex then rejects a leading minus sign and
            // more than 10 integer digits.
            get { return _montant.ToString("F",CultureInfo.GetCultureInfo("en-US"));}
            set
            {
                decimal montant;
                // Parsed with en-US rules whatever the machine culture, so "1,234.50" gives
                // 1234.50; text that does not parse is dropped and the amount keeps its previous
                // value.
                if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.GetCultureInfo("en-US"), out montant))
                {
                    if (_montant != montant)
                    {
                        this._montant = montant;
                        // Writes the same _montant field as Montant, so both views always agree;
                        // the notification carries this property's name.
                        NotifyPropertyChanged(this.GetPropertyName(o => o.MontantForSerializationOnly));  
                    }
                }
            }
        }

        #endregion

        public bool PresenceMontantAnnexe
        {
            get { return _presenceMontantAnnexe; }
            set
            {
                if (_presenceMontantAnnexe != value)
                {
                    _presenceMontantAnnexe = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.PresenceMontantAnnexe));  
                }
            }
        }

        [XmlElement("inclusDansPrix")]
        [Libelle("Montant inclus dans le prix HT")]
        [System.ComponentModel.Category("Informations générales")]
        public EnumOuiNonVide InclusDansPrix
        {
            get { return _inclusDansPrix; }
            set
            {
                if (_inclusDansPrix != value)
                {
                    _inclusDansPrix = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.InclusDansPrix));  
                }
            }
        }

        #endregion

        #region RegleGestion

        [SelfValidation(Ruleset = "AvantContrat2010")]
        private void Validate2010(ValidationResults results)
        {
            RgMontantObligatoireSiPresenceMontantAnnexe(results);
        }

        [SelfValidation(Ruleset = "AvantContrat2010Warning")]
        private void Validate2010Warning(ValidationResults results)
        {
            
        }

        /// <summary>
        /// RG_FsAvC_MontantAnnexes_Montants_Saisie_0003
        /// </summary>
        private void RgMontantObligatoireSiPresenceMontantAnnexe(ValidationResults results)
        {
            if (PresenceMontantAnnexe)
            {
                // The threshold is 1 euro: 0.99 adds an error, 1.00 passes.
                if (Montant < 1)
                    results.AddResult(new ValidationResult("Ne peut pas être inférieur à 1 euro.", this, this.GetPropertyName(o => o.Montant), null, null));
                // The empty marker EnumOuiNonVide._ counts as not filled in.
                if (InclusDansPrix == EnumOuiNonVide._)
                    results.AddResult(new ValidationResult("Ne peut pas être vide.", this, this.GetPropertyName(o => o.InclusDansPrix), null, null));
            }
        }
        #endregion
    }
}
