/*
 * Keeps a building's construction year, its construction period and whether it is under five years
 * old, and ties the three together as they change. Setting Annee derives Epoque through
 * EnumTransform and then derives MoinsDe5Ans from the year. Choosing
 * EnumEpoqueConstruction._2011_2020 resets MoinsDe5Ans to Inconnu. Each setter raises a change
 * notification only when the value really changes. Each field can also be set on its own, so the
 * warning ruleset checks again afterwards that the year, the period and the under-five-years flag
 * agree.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using RegexValidatorAttribute=ZalsaRen.Common.Validation.Validators.RegexValidatorAttribute;

namespace Ralbenex.WinNotaires.AvantContrat.Business
{
    
    /// <summary>
    /// <para>Identifie l'immeuble</para>
    /// </summary>
    [Serializable()]
    [XmlRootAttribute(ElementName="ConstructionType", IsNullable=false)]
    [XmlTypeAttribute(TypeName="ConstructionType")]
    [HasSelfValidation]
    public class Construction : DirtyNotifyPropertyChangeBase
    {
        #region Champs

        /// <summary>
        /// <para type="crochet">
        /// <remarks id="REMARCS1">
        /// Non défaini dans les règles de gestion pour le champ <see cref="Construction.Annee"/>
        /// </remarks>
        /// </para>
        /// </summary>
        protected string _annee; 

        /// <summary>
        /// <para type="crochet">
        /// <remarks id="REMARCS1"/>
        /// </para>
        /// </summary>
        protected EnumEpoqueConstruction _epoque = EnumEpoqueConstruction._; 

        /// <summary>
        /// <para type="crochet">
        /// <remarks id="REMARCS1"/>
        /// </para>
        /// </summary>
        protected EnumOni _moinsDe5Ans;

        #endregion

        /// <summary>
        /// The validator asks for exactly four digits under the AvantContrat2010 ruleset, but the
        /// setter stores any text it is given, including null or letters.
        /// </summary>
        [XmlElementAttribute("annee")]
        [Libelle("Année construction")]
        [Category("Informations générales")]
        [RegExIgnoreEmptyStringValidator("^[0-9]{4}$", MessageTemplate = "Année: quatre caractères numériques exactement", Ruleset = "AvantContrat2010")]
        public string Annee
        {
            get { return _annee; }
            set
            {
                if (_annee != value)
                {
                    _annee = value;
                    NotifyPropertyChanged(this.GetPropertyName(o =>o.Annee));
                    // Epoque is updated only when the text parses as an integer, so empty or
                    // non-numeric text keeps the period that was there before.
                    int anneeInt;
                    if (int.TryParse(_annee, out anneeInt))
                        Epoque = EnumTransform.GetEnumCodeConstructionFromAnneConstruction(anneeInt);
                    // This runs after the Epoque update, so the value from the year wins over the
                    // Inconnu that _2011_2020 would set. If the current year is Y, the year Y-5
                    // gives Non and Y-4 gives Oui. Text that does not parse counts as year 0 and
                    // gives Non.
                    MoinsDe5Ans = AnneeInt <= DateTime.Now.Year - 5 ? EnumOni.Non : EnumOni.Oui;
                }
            }
        }

        [XmlIgnore]
        public int AnneeInt
        {
            get
            {
                int i;
                // int.TryParse leaves 0 when it fails, so a null, empty or non-numeric Annee reads
                // as 0 here; the property is kept out of the XML.
                int.TryParse(Annee, out i);
                return i;
            }
        }

     

        [XmlElementAttribute("epoque")]
        [Libelle("Epoque de construction")]
        [Category("Informations générales")]
        [DomainValidator(new object[] { EnumEpoqueConstruction._ }, Negated=true, Ruleset="AvantContrat2010", MessageTemplate="Doit être renseigné")]
        public EnumEpoqueConstruction Epoque
        {
            get { return _epoque; }
            set
            {
                if (_epoque != value)
                {
                    _epoque = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Epoque));
                    // Only this period changes MoinsDe5Ans; any other period leaves it as it was.
                    if (_epoque == EnumEpoqueConstruction._2011_2020)
                    {
                        MoinsDe5Ans = EnumOni.Inconnu;
                    }
                }
            }
        }

        [XmlElementAttribute("moinsDe5Ans")]
        [Libelle("Moins de 5 ans")]
        [Category("Informations générales")]
        [DomainValidator(new object[] { EnumOni._ }, Negated=true, Ruleset="AvantContrat2010", MessageTemplate="Doit être renseigné")]
        public EnumOni MoinsDe5Ans
        {
            get { return _moinsDe5Ans; }
            set
            {
                if (_moinsDe5Ans != value)
                {
                    _moinsDe5Ans = value;
                    NotifyPropertyChanged(this.GetPropertyName(o =>  o.MoinsDe5Ans));
                }
            }
        }


        [SelfValidation(Ruleset = "AvantContrat2010")]
        private void Validate2010(ValidationResults results)
        {
            
        }

        [SelfValidation(Ruleset = "AvantContrat2010Warning")]
        private void Validate2010Warning(ValidationResults results)
        {
            // Both checks add to the same results, so one call can report up to three warnings:
            // one about the year and two about the flag.
            ValidateAnneeConstructionWarning(results);
            ValidateMoinsDe5AnsWarning(results);
        }

        private void ValidateMoinsDe5AnsWarning(ValidationResults results)
        {
            // Works out again the value the Annee setter would give. For example, MoinsDe5Ans left
            // at Inconnu while a year is present never matches, so both MoinsDe5Ans and Annee are
            // flagged. A non-numeric year counts as 0 and expects Non.
            if (!string.IsNullOrEmpty(Annee) && MoinsDe5Ans != (AnneeInt <= DateTime.Now.Year - 5 ? EnumOni.Non : EnumOni.Oui))
            {
                results.AddResult(new ValidationResult("Incohérence entre l'année de construction et la date d'achèvement.", this, this.GetPropertyName(o => o.MoinsDe5Ans), null, null));
                results.AddResult(new ValidationResult("Incohérence entre l'année de construction et la date d'achèvement.", this, this.GetPropertyName(o => o.Annee), null, null));
            }
            else if (new[] {EnumEpoqueConstruction._0000_1849, EnumEpoqueConstruction._1850_1913, EnumEpoqueConstruction._1914_1947, EnumEpoqueConstruction._1948_1969, EnumEpoqueConstruction._1970_1980, EnumEpoqueConstruction._1981_1991, EnumEpoqueConstruction._1992_2000}.Contains(Epoque) &&
                     MoinsDe5Ans == EnumOni.Oui)
            {
                // Reached only when Annee is empty or agrees with the flag. Then any of the seven
                // listed periods up to _1992_2000 together with Oui flags both MoinsDe5Ans and
                // Epoque.
                results.AddResult(new ValidationResult("Incohérence entre l'époque de construction et la date d'achèvement.", this, this.GetPropertyName(o => o.MoinsDe5Ans), null, null));
                results.AddResult(new ValidationResult("Incohérence entre l'époque de construction et la date d'achèvement.", this, this.GetPropertyName(o => o.Epoque), null, null));
            }
        }

        private void ValidateAnneeConstructionWarning(ValidationResults results)
        {
            int value;
            // Text that is not a number is left to the format validator and gives no warning here.
            if (!int.TryParse(_annee, out value))
                return;
            // Zero is left out, so "0000" passes without a warning, while "1650" or "-5" give the
            // below-1700 warning.
            if (value != 0 && value < 1700)
            {
                results.AddResult(new ValidationResult("Attention, année inférieure à 1700", this, this.GetPropertyName(o => o.Annee), null, null));
            }
            else if (value > DateTime.Now.Year)
            {
                // Only a year after the current one warns; the current year itself passes.
                results.AddResult(new ValidationResult("Attention, année supérieure à l'année en cours", this, this.GetPropertyName(o => o.Annee), null, null));
            }
        }
    }
}
