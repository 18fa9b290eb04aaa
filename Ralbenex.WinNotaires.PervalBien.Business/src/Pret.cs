/*
 * Models one loan entry (type, amount, due date, interest rate and bank) with change
 * notifications, XML serialization hints and rule-set validation. Setters store and notify only
 * when the value actually differs. Those that feed Libelle (type, amount, bank name) also notify
 * Libelle, so a bound display refreshes. The Perval4_1 self-validation picks its checks from
 * TypePret. CopyFrom, the copy constructor and the IEditableObject methods move the same six
 * backing fields directly, bypassing the setters: BeginEdit snapshots them into _cachedCopy,
 * CancelEdit writes them back and EndEdit drops the snapshot.
 */
using System;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common.Perval;
using Ralbenex.Common;
using Ralbenex.WinNotaires.PervalBien.Common;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.PervalBien.Business
{
    /// <summary>
    /// Partie Prets
    /// </summary>
    [HasSelfValidation]
	public class Pret : StateBase, ICloneable, ILibelle, IEditableObject
	{
        /// <summary>
        /// Null means no amount was entered; the XML element is then left out (see
        /// ShouldSerializeMontantCredit) and MontantCreditDecimal reads it as zero.
        /// </summary>
        protected decimal? _montantCredit = null;
        protected string _codeBanque = string.Empty;

        /// <summary>
        /// Constructeur
        /// </summary>
        public Pret()
        {
        }

        #region Propriete Identifiant

        private string _identifiant;

		/// <summary>
		/// Unlike the other properties, this setter stores the value with no change check and no
		/// notification.
		/// </summary>
		public string Identifiant
		{
			get { return this._identifiant; }
			set { this._identifiant = value; }
		}

        #endregion Propriete Identifiant

        #region Propriete LR

        /// <summary>
        /// LR « Nature » « des prêts »
        /// Facsimile: Type.cbo
        /// </summary>
        private EnumTypePret _typePret;

        /// <summary>
        /// LR « Nature » « des prêts » *
        /// </summary>
        [DomainValidator(new object[] { EnumTypePret._ }, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné", Negated = true)]
        public EnumTypePret TypePret
        {
            get
            {
                return this._typePret;
            }
            set
            {
                // Libelle is notified too because its text starts with this type's description.
                if (this._typePret != value)
                {
                    this._typePret = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.TypePret));
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Libelle));
                }
            }
        }

        #endregion Propriete LR

        #region Propriete LR2

        /// <summary>
        /// Montant du crédit
        /// </summary>
        [LibelleAttribute("Montant du crédit")]
        [XmlElement(ElementName = "mnt_credit")]
        public decimal? MontantCredit
        {
            get { return this._montantCredit; }
            set
            {
                // The comparison is on nullable decimals, so switching between null and a value
                // counts as a change; Libelle shows the amount, hence the second notification.
                if (this._montantCredit != value)
                {
                    this._montantCredit = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.MontantCredit));
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Libelle));
                }
            }
        }
        /// <summary>
        /// XmlSerializer calls this method by naming convention; returning false when the amount is
        /// null drops the mnt_credit element from the output entirely.
        /// </summary>
        public bool ShouldSerializeMontantCredit()
        {
            return this.MontantCredit.HasValue;
        }
        #endregion Propriete LR2

        /// <summary>
        /// Non-null view of the amount: a null amount reads as 0, while 2500.50 reads as 2500.50.
        /// </summary>
        public decimal MontantCreditDecimal { get { return MontantCredit.HasValue ? MontantCredit.Value : decimal.Zero; } }

        #region Propriete LR3

        /// <summary>
        /// Date d'exigibilité
        /// </summary>
        private DateTime _dateExigibilite;

        /// <summary>
        /// LR « Date » « exigibilité »
        /// </summary>
        [LibelleAttribute("Date d'exigibilité")]
        public DateTime DateExigibilite
        {
            get
            {
                return this._dateExigibilite;
            }
            set
            {
                if (this._dateExigibilite != value)
                {
                    this._dateExigibilite = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.DateExigibilite));
                }
            }
        }

        #endregion Propriete LR3

        #region Propriete LR4

        /// <summary>
        /// Taux d'intérêt
        /// </summary>
        private decimal? _tauxInteret;

        /// <summary>
        /// Taux d'intérêt
        /// </summary>
        [LibelleAttribute("Taux d'intérêt")]
        public decimal? TauxInteret
        {
            get { return this._tauxInteret; }
            set
            {
                if (this._tauxInteret != value)
                {
                    this._tauxInteret = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.TauxInteret));
                }
            }
        }
        /// <summary>
        /// Same convention as ShouldSerializeMontantCredit: a null rate is omitted from the XML
        /// output.
        /// </summary>
        public bool ShouldSerializeTauxInteret()
        {
            return this.TauxInteret.HasValue;
        }
        #endregion Propriete TauxInteret

        /// <summary>
        /// A null rate reads as 0 here.
        /// </summary>
        public decimal TauxInteretDecimal { get { return TauxInteret.HasValue ? TauxInteret.Value : decimal.Zero; } }

        #region Propriete LR5

        /// <summary>
        /// Nom de la banque
        /// </summary>
        [StringLengthValidator(1, 60, Ruleset = "Perval2008")]
        [DisableHierarchicalValidation("Perval4_1")]
        [XmlElement(ElementName = "nom_banque")]
        [LibelleAttribute("Nom de la banque")]
        public string CodeBanque
        {
            get
            {
                return this._codeBanque;
            }
            // This value is serialized as nom_banque and length-checked (1 to 60) under
            // Perval2008, but it is distinct from LibelleBanque, which alone feeds Libelle and the
            // Perval4_1 rules.
            set
            {
                if (_codeBanque != value)
                {
                    this._codeBanque = value;
                    NotifyPropertyChanged(this.GetPropertyName(p => p.CodeBanque));
                }
            }
        }
        #endregion Propriete LR5

        private string _libelleBanque;

        /// <summary>
        /// Nom de la banque
        /// </summary>
        [LibelleAttribute("Nom de la banque")]
        [NotNullValidator(Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        [DomainValidator(new object[] {""}, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné",Negated = true)]
        public string LibelleBanque
        {
            get
            {
                return this._libelleBanque;
            }
            set
            {
                // Libelle ends with the bank name, so it is notified along with LibelleBanque.
                // Under Perval4_1, the NotNull validator and the negated domain validator above
                // together reject both null and an empty string.
                if (_libelleBanque != value)
                {
                    this._libelleBanque = value;
                    NotifyPropertyChanged(this.GetPropertyName(p => p.LibelleBanque));
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Libelle));
                }
            }
        }

        public string Libelle
        {
            get
            {
                // Builds "<type description> - <bank name>" and appends the amount when it differs
                // from zero; {0:C} uses the current culture's currency format, e.g. bank BANK and
                // amount 1500 under a French culture give "<description> - BANK (1 500,00 €)".
                string lib = string.Format("{0} - {1}", TypePret.GetDescription(), LibelleBanque);
                if (MontantCredit != decimal.Zero)
                    lib += string.Format(" ({0:C})", MontantCredit);
                return lib;
            }
        }

        #region Validation


        [SelfValidation(Ruleset = "Perval2008")]
        private void Validate2008(ValidationResults results)
        {
        }

        [SelfValidation(Ruleset = "Perval4_1")]
        private void Validate4_1(ValidationResults results)
        {
            // Dispatches on the loan type to a dedicated check for three types; any other type,
            // including the unset value, adds no result here, while the unset type is reported by
            // the domain validator on TypePret.
            switch (this.TypePret)
            {
                case EnumTypePret.hypothecaire:
                    ValidateHypothecaire(results);
                    break;
                case EnumTypePret.pretSousSeingPrive:
                    ValidatePretSousSeingPrive(results);
                    break;
                case EnumTypePret.PTZ:
                    ValidatePTZ(results);
                    break;
                default:
                    break;
            }
        }

        private void ValidatePTZ(ValidationResults results)
        {
        }

        private void ValidatePretSousSeingPrive(ValidationResults results)
        {
        }

        private void ValidateHypothecaire(ValidationResults results)
        {
            // The rate is compared as a percentage against this bound, so 99.99 passes and 100 is
            // rejected.
            const int MAX_TAUX = 100;
            // Each check adds its own result with no early return, so one call can report several
            // errors at once.
            if (MontantCredit == null || MontantCredit == 0)
                results.AddResult(new ValidationResult("Doit être renseigné et différent de zéro", this, "MontantCredit", null, ValidationCategory.Error, null));
            // An unset date equals DateTime.MinValue, which also fails the next check, so an empty
            // date yields two errors on DateExigibilite.
            if (DateExigibilite == default(DateTime))
                results.AddResult(new ValidationResult("Doit être renseigné", this, "DateExigibilite", null, ValidationCategory.Error, null));
            // DateTime.Today is today at midnight, so a due date of today passes and yesterday's
            // date fails.
            if (DateExigibilite < DateTime.Today)
                results.AddResult(new ValidationResult("Doit être postérieure ou égale à la date du jour.", this, "DateExigibilite", null, ValidationCategory.Error, null));
            if (TauxInteret == null || TauxInteret == 0)
                results.AddResult(new ValidationResult("Doit être renseigné et différent de zéro", this, "TauxInteret", null, ValidationCategory.Error, null));
            // A null rate is already reported above; the lifted comparison null >= 100 is false,
            // so it is not reported a second time.
            if (TauxInteret >= MAX_TAUX)
                results.AddResult(new ValidationResult("Doit être inférieur à 100.00.", this, "TauxInteret", null, ValidationCategory.Error, null));
        }

        #endregion

        /// <summary>
        /// Builds an instance which is a shallow copy of another instance.
        /// </summary>
        /// <param name="source">the source instance</param>
        public Pret(Pret src)
        {
            // Goes through CopyFrom, which writes the backing fields directly, so building the new
            // instance raises no notifications.
            this.CopyFrom(src);
        }

        /// <summary>
        /// Copies the six loan fields without using their setters, so no PropertyChanged is raised
        /// even when values differ; the target's edit-mode flag and edit snapshot are left as they
        /// are.
        /// </summary>
        public void CopyFrom(Pret src)
        {
            this._typePret = src._typePret;
            this._montantCredit = src._montantCredit;
            this._dateExigibilite = src._dateExigibilite;
            this._tauxInteret = src._tauxInteret;
            this._libelleBanque = src._libelleBanque;
            this._codeBanque = src._codeBanque;
        }

        /// <summary>
        /// Creates a copy of this instance
        /// </summary>
        /// <returns>a copy of this instance</returns>
        public object Clone()
        {
            // Shallow clone
            return new Pret(this);
        }

        #region IEditableObject members
        /// <summary>
        /// Snapshot taken by BeginEdit and consumed by CancelEdit; it is null outside an edit.
        /// </summary>
        public Pret _cachedCopy = null;
        public void BeginEdit()
        {
            // A second BeginEdit before EndEdit or CancelEdit replaces the snapshot with the
            // current, possibly already edited, values.
            this._cachedCopy = new Pret();
            this._cachedCopy._typePret = _typePret;
            this._cachedCopy._montantCredit = _montantCredit;
            this._cachedCopy._dateExigibilite = _dateExigibilite;
            this._cachedCopy._tauxInteret = _tauxInteret;
            this._cachedCopy._codeBanque = _codeBanque;
            this._cachedCopy._libelleBanque = _libelleBanque;
            this.IsInEditMode = true;
        }

        public void CancelEdit()
        {
            // Without a prior BeginEdit there is nothing to restore, and the call only leaves edit
            // mode.
            if (_cachedCopy != null)
            {

                // Values go straight back into the fields, so bound views are not told of the
                // restore through PropertyChanged here.
                _typePret = _cachedCopy._typePret;
                _montantCredit = _cachedCopy._montantCredit;
                _dateExigibilite = _cachedCopy._dateExigibilite;
                _tauxInteret = _cachedCopy._tauxInteret;
                _codeBanque = _cachedCopy._codeBanque;
                _libelleBanque = _cachedCopy._libelleBanque;
            }
            this._cachedCopy = null;

            this.IsInEditMode = false;
        }

        public void EndEdit()
        {
            // Keeps the edited values and discards the snapshot, so a later CancelEdit restores
            // nothing.
            this._cachedCopy = null;
            this.IsInEditMode = false;
        }

        private bool _isInEditMode = false;

        /// <summary>
        /// The edit state exists only at runtime and is not written to XML.
        /// </summary>
        [XmlIgnore]
        public bool IsInEditMode
        {
            get { return this._isInEditMode; }
            set
            {
                if (this._isInEditMode != value)
                {
                    this._isInEditMode = value;
                    NotifyPropertyChanged("IsInEditMode");
                }
            }
        }
        #endregion
    }
}
