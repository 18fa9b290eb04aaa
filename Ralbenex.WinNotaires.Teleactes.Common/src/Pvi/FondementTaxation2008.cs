/*
 * Records which tax base applies to a taxation, either a form line or a named tax, together with
 * an ArticleCGI2008 reference, and turns that choice into amounts read from a Formulaire2048.
 * FillAssietteFromFormulaire2048 is the entry point: it first sets the line-63 allowance, which is
 * read from the form only for Ligne50, then picks the taxable amount by switching on the base.
 * Amounts taken from the form go through GetDecimalValue, so missing or unparseable strings throw
 * instead of defaulting to zero; zero is produced only for Indeterminee, for non-Ligne50
 * allowances, or when an optional company-sale section is absent. The BaseTaxation setter maps the
 * legacy TFCTC_OLD value to TFCTC.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    [Serializable, HasSelfValidation]
    public class FondementTaxation2008 : ComparableType<FondementTaxation2008>, INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as Indeterminee, for which FillAssiette yields an amount of 0.
        /// </summary>
        private FondementTaxationBase _baseTaxation = FondementTaxationBase.Indeterminee;
        private ArticleCGI2008 _articleCGI;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "BaseTaxation"), Libelle("Base de taxation")]
        public FondementTaxationBase BaseTaxation
        {
            get { return _baseTaxation; }
            set
            {
                // The comparison runs before the mapping, so assigning TFCTC_OLD while TFCTC is
                // stored still rewrites TFCTC and raises PropertyChanged. XML holding the old name
                // "TFCTC" therefore reads back as TFCTC when deserialized through this setter.
                if (_baseTaxation != value)
                {
                    _baseTaxation = value;
                    if (_baseTaxation == FondementTaxationBase.TFCTC_OLD)
                        _baseTaxation = FondementTaxationBase.TFCTC;
                    NotifyPropertyChanged("BaseTaxation");
                }
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "ArticleCGI"), Libelle("Article CGI"), NotNullValidator(Ruleset = "Ruleset2008"), ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008"),NotNullValidator(Ruleset = "Ruleset2009"), ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public ArticleCGI2008 ArticleCGI
        {
            get { return _articleCGI; }
            set
            {
                if (_articleCGI != value)
                {
                    _articleCGI = value;
                    NotifyPropertyChanged("ArticleCGI");
                }
            }
        }

        public FondementTaxation2008()
        {
        }

        public FondementTaxation2008(FondementTaxation2008 source)
        {
            CopyFrom(source);
        }

        /// <summary>
        /// Copies the base without the setter's mapping, so a TFCTC_OLD in the source stays
        /// TFCTC_OLD here. The article is copied into this instance's own object, reusing an
        /// existing one or creating it, and a null source article clears it. No PropertyChanged is
        /// raised.
        /// </summary>
        public void CopyFrom(FondementTaxation2008 source)
        {
            _baseTaxation = source._baseTaxation;
            if (source.ArticleCGI == null)
                _articleCGI = null;
            else
            {
                if (_articleCGI == null)
                    _articleCGI = new ArticleCGI2008();
                _articleCGI.CopyFrom(source._articleCGI);
            }
        }

        public object Clone()
        {
            return new FondementTaxation2008(this);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Mirrors the condition in FillAbattementLigne63: it is true only for Ligne50, the one
        /// base whose allowance is read from the form.
        /// </summary>
        [XmlIgnore]
        public bool ShouldUseAbattementLigne63
        {
            get { return _baseTaxation == FondementTaxationBase.Ligne50; }
        }

        /// <summary>
        /// The allowance is written before the amount, so if the amount step throws,
        /// abattementLigne63 already holds its new value. Every path through both steps either
        /// assigns the ref parameters or throws.
        /// </summary>
        public void FillAssietteFromFormulaire2048(Formulaire2048 form2048, ref decimal montant, ref decimal abattementLigne63)
        {
            if (form2048 == null)
                throw new ArgumentNullException("form2048");
            FillAbattementLigne63(form2048, ref abattementLigne63);
            FillAssiette(form2048, ref montant);
        }

        private void FillAssiette(Formulaire2048 form2048, ref decimal montant)
        {
            // TFCTC_OLD, which CopyFrom can leave in the field, and every value from Autres onward
            // have no case here, so they reach default and throw.
            switch (_baseTaxation)
            {
                case FondementTaxationBase.Indeterminee:
                    montant = 0m;
                    break;
                case FondementTaxationBase.Ligne50:
                    FillAssietteLigne50(form2048, ref montant);
                    break;
                case FondementTaxationBase.Ligne51:
                    FillAssietteLigne51(form2048, ref montant);
                    break;
                case FondementTaxationBase.Ligne52:
                    FillAssietteLigne52(form2048, ref montant);
                    break;
                case FondementTaxationBase.Ligne53:
                    FillAssietteLigne53(form2048, ref montant);
                    break;
                case FondementTaxationBase.Ligne54:
                    FillAssietteLigne54(form2048, ref montant);
                    break;
                case FondementTaxationBase.Ligne300:
                    FillAssietteLigne300(form2048, ref montant);
                    break;
                case FondementTaxationBase.TFCTC:
                    FillAssietteTFCTC(form2048, ref montant);
                    break;
                case FondementTaxationBase.TCTNRC:
                    FillAssietteTCTNRC(form2048, ref montant);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private static void FillAssietteLigne50(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null)
                throw new ArgumentNullException("form2048");
            if (form2048.PlusValueTotale == null)
                throw new NullReferenceException("Formulaire2048.PlusValueTotale");
            montant = GetDecimalValue(form2048.PlusValueTotale.PlusValueNetteImposable, "Formulaire2048.PlusValueTotale.PlusValueNetteImposable");
        }

        private static void FillAssietteLigne51(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null)
                throw new ArgumentNullException("form2048");
            if (form2048.CessionParSociete == null)
                montant = 0m;
            else
                montant = GetDecimalValue(form2048.CessionParSociete.PlusValueA, "Formulaire2048.CessionParSociete.PlusValueA");
        }

        private static void FillAssietteLigne52(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null)
                throw new ArgumentNullException("form2048");
            if (form2048.CessionParSociete == null)
                montant = 0m;
            else
                montant = GetDecimalValue(form2048.CessionParSociete.PlusValueB, "Formulaire2048.CessionParSociete.PlusValueB");
        }

        private static void FillAssietteLigne53(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null)
                throw new ArgumentNullException("form2048");
            if (form2048.CessionParSociete == null)
                montant = 0m;
            else
                montant = GetDecimalValue(form2048.CessionParSociete.PlusValueC, "Formulaire2048.CessionParSociete.PlusValueC");
        }

        private static void FillAssietteLigne54(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null)
                throw new ArgumentNullException("form2048");
            if (form2048.CessionParSociete == null)
                montant = 0m;
            else
                montant = GetDecimalValue(form2048.CessionParSociete.PlusValueCA, "Formulaire2048.CessionParSociete.PlusValueCA");
        }

        private static void FillAssietteLigne300(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null)
                throw new ArgumentNullException("form2048");
            if (form2048.ImpotSocieteNonResidente == null)
                throw new NullReferenceException("Formulaire2048.ImpotSocieteNonResidente");
            montant = GetDecimalValue(form2048.ImpotSocieteNonResidente.PlusValueImposable, "Formulaire2048.ImpotSocieteNonResidente.PlusValueImposable");
        }

        private static void FillAssietteTFCTC(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null)
                throw new ArgumentNullException("form2048");
            if (form2048.TFCTC == null)
                throw new NullReferenceException("Formulaire2048.TFCTC");
            if (form2048.TFCTC.Liquidation == null)
                throw new NullReferenceException("Formulaire2048.TFCTC.Liquidation");
            montant = GetDecimalValue(form2048.TFCTC.BaseTaxable.BaseImposable, "Formulaire2048.TFCTC.Liquidation.MontantTaxe");
        }

        private static void FillAssietteTCTNRC(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null)
                throw new ArgumentNullException("form2048");
            if (form2048.TCTNRC == null)
                throw new NullReferenceException("Formulaire2048.TCTNRC");
            if (form2048.TCTNRC.Liquidation == null)
                throw new NullReferenceException("Formulaire2048.TCTNRC.Liquidation");
            // The bases for the two rates are added together; for example "1000.50" and "200" give
            // 1200.50. Both values must be filled, because an empty one throws.
            montant = GetDecimalValue(form2048.TCTNRC.Liquidation.BaseImposableTauxA, "Formulaire2048.TCTNRC.Liquidation.BaseImposableTauxA");
            montant += GetDecimalValue(form2048.TCTNRC.Liquidation.BaseImposableTauxB, "Formulaire2048.TCTNRC.Liquidation.BaseImposableTauxB");
        }

        /// <summary>
        /// For any base other than Ligne50 the allowance is forced to 0 without reading the form.
        /// </summary>
        private void FillAbattementLigne63(Formulaire2048 form2048, ref decimal abattementLigne63)
        {
            if (_baseTaxation != FondementTaxationBase.Ligne50)
            {
                abattementLigne63 = 0;
                return;
            }
            if (form2048 == null)
                throw new ArgumentNullException("form2048");
            if (form2048.Liquidation == null)
                throw new NullReferenceException("Formulaire2048.Liquidation");
            abattementLigne63 = GetDecimalValue(form2048.Liquidation.Abattement,
                                                          "Formulaire2048.Liquidation.Abattement");
        }

        /// <summary>
        /// Null or empty input throws ArgumentNullException, with the given path as the parameter
        /// name. Whitespace-only text, or text that decimal.TryParse rejects, throws
        /// InvalidCastException. Parsing follows the current culture, so whether "12,5" or "12.5"
        /// reads as twelve and a half depends on it.
        /// </summary>
        private static decimal GetDecimalValue(string decimalValue, string exceptionMessage)
        {
            if (string.IsNullOrEmpty(decimalValue))
                throw new ArgumentNullException(exceptionMessage);
            decimalValue = decimalValue.Trim();
            if (string.IsNullOrEmpty(decimalValue))
                throw new InvalidCastException(exceptionMessage);
            decimal retValue;
            if (!decimal.TryParse(decimalValue, out retValue))
                throw new InvalidCastException(exceptionMessage);
            return retValue;
        }

        /// <summary>
        /// Only the base is hashed, so two instances that differ only in ArticleCGI get the same
        /// hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return BaseTaxation.GetHashCode();
        }

        /// <summary>
        /// Values are explicit and not in declaration order, for example Ligne54 = 7 comes after
        /// TFCTC = 6. The XmlEnum names are what appear in XML. TFCTC and TFCTC_OLD share the
        /// description "TFCTC" but have different XML names.
        /// </summary>
        public enum FondementTaxationBase
        {
            [Description("Indéterminée"), XmlEnum(Name = "Indeterminee")]
            Indeterminee = 0,
            [Description("Ligne 50"), XmlEnum(Name = "Ligne-50")]
            Ligne50 = 1,
            [Description("Ligne 51"), XmlEnum(Name = "Ligne-51")]
            Ligne51 = 2,
            [Description("Ligne 52"), XmlEnum(Name = "Ligne-52")]
            Ligne52 = 3,
            [Description("Ligne 53"), XmlEnum(Name = "Ligne-53")]
            Ligne53 = 4,
            [Description("Ligne 300"), XmlEnum(Name = "Ligne-300")]
            Ligne300 = 5,
            [Description("TFCTC"), XmlEnum(Name = "Ligne-02(TFCTC)")]
            TFCTC = 6,
            [Description("Ligne 54"), XmlEnum(Name = "Ligne-54")]
            Ligne54 = 7,
            [Description("TCTNRC"), XmlEnum(Name = "Ligne-040(TCTNRC)")]
            TCTNRC = 8,
            [Description("TFCTC"), XmlEnum(Name = "TFCTC")]
            TFCTC_OLD = 60,
        // added for 048 (members its files name)
        Autres,
        /// <summary>
        /// Implicit numbering continues from TFCTC_OLD = 60, so Autres is 61, this member is 62 and
        /// Terrain is 68.
        /// </summary>
        BaseTaxationFrancaiseChampVersionCoherente,
        BaseTaxationHorsChampVente,
        Cession,
        Exoneration,
        Local,
        Logement,
        Terrain
    }
    }
}
