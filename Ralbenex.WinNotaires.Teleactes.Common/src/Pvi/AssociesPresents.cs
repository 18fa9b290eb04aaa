/*
 * Summarizes the associates present in a company deed: the list of associates plus per-category
 * share totals, tax rates, and a social-rights figure, all serialized as XML elements.
 * CalculerParts walks the associate list, sums each associate's rates per category into the Total
 * properties, and may default category A to 100. Property setters raise PropertyChanged only on
 * real changes, so a recalculation notifies bound views just for the totals that moved. Clone
 * delegates copying to CloneTools.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    [Serializable]
    [XmlType(TypeName = "Associes-Presents-Type")]
    public class AssociesPresents : ComparableType<AssociesPresents>, ZalsaRen.Common.ICloneable<AssociesPresents>, INotifyPropertyChanged
    {
        // ********************************************* BEGIN C# CLASS CODE ******************************************
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(IdentificationAssociesSociete), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(IdentificationAssociesSociete), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(IdentificationAssociesSociete), "Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("associes")]
        public IdentificationAssociesSocieteCollection Associes
        {
            // The getter lazily creates an empty collection, so callers, the foreach loops below
            // and validation never receive null, even after the setter has stored null.
            get
            {
                if (_associes == null)
                    _associes = new IdentificationAssociesSocieteCollection();
                return _associes;
            }
            set
            {
                if (_associes != value)
                {
                    _associes = value;
                    NotifyPropertyChanged("Associes");
                }
            }
        }
        private IdentificationAssociesSocieteCollection _associes;

        /// <summary>
        /// CalculerParts overwrites this total and the other TotalPart values. DefaultValue(0) lets
        /// XmlSerializer omit the element while the total is zero.
        /// </summary>
        [XmlElement("total-part-A")]
        [DefaultValue(0)]
        public decimal TotalPartA
        {
            get { return _totalPartA; }
            set
            {
                if (_totalPartA != value)
                {
                    _totalPartA = value;
                    NotifyPropertyChanged("TotalPartA");
                }
            }
        }
        private decimal _totalPartA;

        [XmlElement("total-part-B")]
        [DefaultValue(0)]
        public decimal TotalPartB
        {
            get { return _totalPartB; }
            set
            {
                if (_totalPartB != value)
                {
                    _totalPartB = value;
                    NotifyPropertyChanged("TotalPartB");
                }
            }
        }
        private decimal _totalPartB;

        [XmlElement("total-part-C")]
        [DefaultValue(0)]
        public decimal TotalPartC
        {
            get { return totalpartCField; }
            set
            {
                if (totalpartCField != value)
                {
                    totalpartCField = value;
                    this.NotifyPropertyChanged("TotalPartC");
                }
            }
        }
        private decimal totalpartCField;

        [XmlElement("total-part-CA")]
        [DefaultValue(0)]
        public decimal TotalPartCA
        {
            get { return totalpartCAField; }
            set
            {
                if (totalpartCAField != value)
                {
                    totalpartCAField = value;
                    this.NotifyPropertyChanged("TotalPartCA");
                }
            }
        }
        private decimal totalpartCAField;

        [XmlElement("total-part-D")]
        [DefaultValue(0)]
        public decimal TotalPartD
        {
            get { return totalpartDField; }
            set
            {
                if (totalpartDField != value)
                {
                    totalpartDField = value;
                    this.NotifyPropertyChanged("TotalPartD");
                }
            }
        }
        private decimal totalpartDField;

        /// <summary>
        /// CalculerParts does not compute this rate or its 2019 counterpart; they change only
        /// through their setters or deserialization.
        /// </summary>
        [XmlElement("taux-imposition-caseD")]
        [DefaultValue(0)]
        public decimal TauxImpositionCaseD
        {
            get { return tauxImpositionCaseD; }
            set
            {
                if (tauxImpositionCaseD != value)
                {
                    tauxImpositionCaseD = value;
                    this.NotifyPropertyChanged("TauxImpositionCaseD");
                }
            }
        }
        private decimal tauxImpositionCaseD;

        [XmlElement("taux-imposition-caseD-2019")]
        [DefaultValue(0)]
        public decimal TauxImpositionCaseD2019
        {
            get { return tauxImpositionCaseD2019; }
            set
            {
                if (tauxImpositionCaseD2019 != value)
                {
                    tauxImpositionCaseD2019 = value;
                    this.NotifyPropertyChanged("TauxImpositionCaseD2019");
                }
            }
        }
        private decimal tauxImpositionCaseD2019;

        [XmlElement("total-part-DA")]
        [DefaultValue(0)]
        public decimal TotalPartDA
        {
            get { return totalpartDAField; }
            set
            {
                if (totalpartDAField != value)
                {
                    totalpartDAField = value;
                    this.NotifyPropertyChanged("TotalPartDA");
                }
            }
        }
        private decimal totalpartDAField;

        [XmlElement("total-part-E")]
        [DefaultValue(0)]
        public decimal TotalPartE
        {
            get { return totalpartEField; }
            set
            {
                if (totalpartEField != value)
                {
                    totalpartEField = value;
                    this.NotifyPropertyChanged("TotalPartE");
                }
            }
        }
        private decimal totalpartEField;

        /// <summary>
        /// The text holds a whole number of up to ten digits. Ruleset2007 accepts digits only,
        /// while Ruleset2008 and Ruleset2009 also allow a leading + or - sign, so "-1500" passes
        /// those two rulesets but fails Ruleset2007. The IgnoreEmptyString validators skip the
        /// empty default.
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à dix chiffres")]
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("droits-sociaux")]
        [DefaultValue("")]
        public string DroitsSociaux
        {
            get { return _droitsSociaux; }
            set
            {
                if (_droitsSociaux != value)
                {
                    _droitsSociaux = value;
                    NotifyPropertyChanged("DroitsSociaux");
                }
            }
        }
        private string _droitsSociaux = string.Empty;
        

        /// <summary>
        /// Returns true at the first associate whose IsPersonnePhysique is false, and false for an
        /// empty list. Unlike the check in CalculerParts, it ignores the associate's country.
        /// </summary>
        public bool ContainsAssociePersonneMorale
        {
            get
            {
                foreach (IdentificationAssociesSociete personToCheck in this.Associes)
                    if (!personToCheck.IsPersonnePhysique)
                        return true;

                return false;
            }
        }
        /// <summary>
        /// CalculerParts neither reads nor sets this flag.
        /// </summary>
        public bool IsNotTeleactable
        {
            get{ return _isNotTeleactable; }
            set
            {
                if (_isNotTeleactable != value)
                {
                    _isNotTeleactable = value;
                    NotifyPropertyChanged("IsNotTeleactable");
                }
            }
        }
        public bool _isNotTeleactable = false;


        /// <summary>
        /// Calcul du récapitulatif des parts apportées par les associés présents
        /// </summary>
        public void CalculerParts(bool exoResidencePrincipaleActif, System.Collections.ObjectModel.ReadOnlyCollection<string> CECountryExtension2007)
        {
            // These local sums collect the rates first, so listeners see only the final totals
            // once the loop finishes and never see partial sums.
            decimal tauxPartA = 0;
            decimal tauxPartB = 0;
            decimal tauxPartC = 0;
            decimal tauxPartCA = 0;
            decimal tauxPartD = 0;
            decimal tauxPartDA = 0;
            decimal tauxPartE = 0;

            // With no associates the flag starts false. CalculerParts then skips the 100 default,
            // and every total becomes 0.
            bool noPersonneMorale = Associes.Count > 0; //Si zéro personne présente, rien à faire, on est
            // dans un contexte acte non signataire, donc liste non modifiée (elle l'est dans ce contexte)

            foreach (IdentificationAssociesSociete associe in Associes)
            {
                //on vérifie l'absence de personne morale
                if (!associe.IsPersonnePhysique)
                    noPersonneMorale = false;
                else if (associe.AssocieAdresse.Libelle_pays != "FRANCE"
                    && !Pays.IsInCEExtended(CECountryExtension2007, associe.AssocieAdresse.Libelle_pays))
                    noPersonneMorale = false;

                // This condition reduces to !exoResidencePrincipaleActif ||
                // !associe.ExonerationResidencePrincipale, so an associate's share A is skipped
                // only when the exemption is active and that associate claims it.
                if (!exoResidencePrincipaleActif || exoResidencePrincipaleActif && !associe.ExonerationResidencePrincipale)
                    tauxPartA += associe.TauxPartA;
                // The other categories are always summed, whatever the exemption flags say.
                tauxPartB += associe.TauxPartB;
                tauxPartC += associe.TauxPartC;
                tauxPartCA += associe.TauxPartCA;
                tauxPartD += associe.TauxPartD;
                tauxPartDA += associe.TauxPartDA;
                tauxPartE += associe.TauxPartE;
            }

            // Example: two natural persons whose country label is "FRANCE", both exempt with the
            // exemption active, give a summed A of 0 and a flag that is still true, so TotalPartA
            // becomes 100. If either associate were a legal entity, or lived in a country outside
            // the extended list, TotalPartA would stay 0. The comparison with "FRANCE" is
            // case-sensitive.
            if (noPersonneMorale && tauxPartA == 0) //dans ce cas on initialisera a 100%
                tauxPartA = 100;

            // Assigning through the properties raises PropertyChanged only for the totals whose
            // value changed.
            TotalPartA = tauxPartA;
            TotalPartB = tauxPartB;
            TotalPartC = tauxPartC;
            TotalPartCA = tauxPartCA;
            TotalPartD = tauxPartD;
            TotalPartDA = tauxPartDA;
            TotalPartE = tauxPartE;
        }

        public AssociesPresents Clone()
        {
            // CloneTools.CreateClone returns an object, so the cast back to AssociesPresents is
            // needed to satisfy ICloneable<AssociesPresents>.
            return (AssociesPresents)CloneTools.CreateClone(this);
        }

        // INotifyPropertyChanged pour le binding
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Unlike the address type, this method is public, so outside code can raise
        /// PropertyChanged for any name it passes.
        /// </summary>
        public void NotifyPropertyChanged(string propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        // ********************************************* END C# CLASS CODE ********************************************
    }
}
