/*
 * Holds one taxation basis for a Formulaire2048: the chosen BaseTaxation, the amounts tied to it
 * and a required ArticleCGI. The XML element names are fixed for serialization, and setters raise
 * PropertyChanged for bound views. The public FillAssietteFromFormulaire2048 overloads first
 * derive the Ligne63 abattement, which is nonzero only for Ligne50 and Base_IRE. They then switch
 * on BaseTaxation to a private reader that takes one string field from the form and parses it
 * through GetDecimalValue. Results go back through ref parameters, and this path never writes the
 * class's own amount properties.
 */
#region

using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;

#endregion

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    /// <summary>
    /// HasSelfValidation works with the per-ruleset validator attributes on the members; in this
    /// class only ArticleCGI carries validators, for Ruleset2008 and Ruleset2009.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class FondementTaxation2009 : ComparableType<FondementTaxation2009>, INotifyPropertyChanged
    {
        /// <summary>
        /// Decides which Formulaire2048 field the Fill methods read and whether the Ligne63
        /// abattement applies. The setter raises PropertyChanged only when the value differs, so
        /// assigning the current value again sends no notification.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "BaseTaxation")]
        [Libelle("Base de taxation")]
        public FondementTaxationBase2009 BaseTaxation
        {
            get
            {
                return this._baseTaxation;
            }
            set
            {
                if (this._baseTaxation != value)
                {
                    this._baseTaxation = value;
                    this.NotifyPropertyChanged("BaseTaxation");
                }
            }
        }

        /// <summary>
        /// The three decimal amounts follow the same pattern: notify on real change only. The Fill
        /// methods return their results through ref arguments, so a caller that wants these
        /// properties updated must assign them itself.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "MontantBaseTaxation")]
        [Libelle("Montant Base de taxation")]
        public decimal MontantBaseTaxation
        {
            get
            {
                return this._montantBaseTaxation;
            }
            set
            {
                if (this._montantBaseTaxation != value)
                {
                    this._montantBaseTaxation = value;
                    this.NotifyPropertyChanged("MontantBaseTaxation");
                }
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "MontantAbattementArtCGI")]
        [Libelle("Montant Abattement Art CGI")]
        public decimal MontantAbattementArtCGI
        {
            get
            {
                return this._montantAbattementArtCGI;
            }
            set
            {
                if (this._montantAbattementArtCGI != value)
                {
                    this._montantAbattementArtCGI = value;
                    this.NotifyPropertyChanged("MontantAbattementArtCGI");
                }
            }
        }
		
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "MontantBaseTaxation2")]
        [Libelle("Montant Base de taxation 2")]
        public decimal MontantBaseTaxation2
        {
            get
            {
                return this._montantBaseTaxation2;
            }
            set
            {
                if (this._montantBaseTaxation2 != value)
                {
                    this._montantBaseTaxation2 = value;
                    this.NotifyPropertyChanged("MontantBaseTaxation2");
                }
            }
        }

        /// <summary>
        /// The value is required and is validated as an object under both Ruleset2008 and
        /// Ruleset2009, so a null ArticleCGI fails validation in either ruleset.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "ArticleCGI")]
        [Libelle("Article CGI")]
        [NotNullValidator(Ruleset = "Ruleset2008")]
		[NotNullValidator(Ruleset = "Ruleset2009")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
		[ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public ArticleCGI2008 ArticleCGI
        {
            get
            {
                return this._articleCGI;
            }
            set
            {
                if (this._articleCGI != value)
                {
                    this._articleCGI = value;
                    this.NotifyPropertyChanged("ArticleCGI");
                }
            }
        }
        /// <summary>
        /// A new instance starts as Indeterminee, which makes the Fill methods return a zero
        /// assiette and a zero abattement until a real basis is chosen.
        /// </summary>
        private FondementTaxationBase2009 _baseTaxation = FondementTaxationBase2009.Indeterminee;
        private decimal _montantBaseTaxation;
        private decimal _montantAbattementArtCGI;
        
		private decimal _montantBaseTaxation2;

        /// <summary>
        /// Stays null until set or copied in; CopyFrom reuses this instance when one exists rather
        /// than replacing it.
        /// </summary>
        private ArticleCGI2008 _articleCGI;

        /// <summary>
        /// XmlSerializer writes the XmlEnum names, and Description holds the display text. The
        /// numeric values are not in declaration order, so reordering or inserting members changes
        /// the integers of every implicit member after the change.
        /// </summary>
        public enum FondementTaxationBase2009
        {
            [Description("Indéterminée")]
            [XmlEnum(Name = "Indeterminee")]
            Indeterminee = 0,
            [Description("Ligne 50")]
            [XmlEnum(Name = "Ligne-50")]
            Ligne50,
            [Description("Ligne 51")]
            [XmlEnum(Name = "Ligne-51")]
            Ligne51,
            [Description("Ligne 52")]
            [XmlEnum(Name = "Ligne-52")]
            Ligne52,
            [Description("Ligne 53")]
            [XmlEnum(Name = "Ligne-53")]
            Ligne53,
            /// <summary>
            /// Explicit values: Ligne54 is 7, Ligne300 is 5, TFCTC is 6 and TCTNRC is 8. The first
            /// nine members therefore still hold distinct values 0 through 8, although not in
            /// listing order.
            /// </summary>
            [Description("Ligne 54")]
            [XmlEnum(Name = "Ligne-54")]
            Ligne54 = 7,
            [Description("Ligne 300")]
            [XmlEnum(Name = "Ligne-300")]
            Ligne300 = 5,
            [Description("TFCTC")]
            [XmlEnum(Name = "Ligne-02(TFCTC)")]
            TFCTC = 6,
            /// <summary>
            /// Counting resumes from 8, so Ligne100IMM is 9, Ligne101IMM is 10, and each member
            /// after it takes the previous value plus one.
            /// </summary>
            [Description("TCTNRC")] [XmlEnum(Name = "Ligne-040(TCTNRC)")] TCTNRC = 8,

            [Description("Ligne 100 IMM")]
            [XmlEnum(Name = "Ligne-100(IMM)")]
            Ligne100IMM,

            [Description("Ligne 101 IMM")]
            [XmlEnum(Name = "Ligne-101(IMM)")]
            Ligne101IMM,

            [Description("Ligne 102 IMM")]
            [XmlEnum(Name = "Ligne-102(IMM)")]
            Ligne102IMM,

            [Description("Ligne 103 IMM")]
            [XmlEnum(Name = "Ligne-103(IMM)")]
            Ligne103IMM,

            [Description("Ligne 104 IMM")]
            [XmlEnum(Name = "Ligne-104(IMM)")]
            Ligne104IMM,

            [Description("Ligne 300 TAB")]
            [XmlEnum(Name = "Ligne-300(TAB)")]
            Ligne300TAB,

            [Description("Ligne 400 IMM")]
            [XmlEnum(Name = "Ligne-400(IMM)")]
            Ligne400IMM,

            [Description("Ligne 50 1609 nonies G")]
            [XmlEnum(Name = "Ligne-50-Art1609NoniesG")]
            Ligne50_Art1609NoniesG,

            [Description("Ligne 51 1609 nonies G")]
            [XmlEnum(Name = "Ligne-51-Art1609NoniesG")]
            Ligne51_Art1609NoniesG,

            [Description("Ligne 52 1609 nonies G")]
            [XmlEnum(Name = "Ligne-52-Art1609NoniesG")]
            Ligne52_Art1609NoniesG,

            [Description("Ligne 53 1609 nonies G")]
            [XmlEnum(Name = "Ligne-53-Art1609NoniesG")]
            Ligne53_Art1609NoniesG,

            [Description("Ligne 54 1609 nonies G")]
            [XmlEnum(Name = "Ligne-54-Art1609NoniesG")]
            Ligne54_Art1609NoniesG,
			
			[Description("Base impôt sur le revenu")]
            [XmlEnum(Name = "base-ire")]
            Base_IRE,
			
			[Description("Base prélèvements sociaux")]
            [XmlEnum(Name = "base-ps")]
            Base_PS,
			
			[Description("IR Associés résidents en EEE")]
            [XmlEnum(Name = "associes-ste-partA-ir-eee")]
            Associes_Ste_PartA_IR_EEE,
			
			[Description("IR Associés non résidents en EEE")]
            [XmlEnum(Name = "associes-ste-partB-ir-autre")]
            Associes_Ste_PartB_IR_Autre,
			
			[Description("PS Associés résidents en EEE")]
            [XmlEnum(Name = "associes-ste-partA-ps-eee")]
            Associes_Ste_PartA_PS_EEE,
			
			[Description("PS Associés non résidents en EEE")]
            [XmlEnum(Name = "associes-ste-partB-ps-autre")]
            Associes_Ste_PartB_PS_Autre,
			
			[Description("Base 1609 Nonies G")]
            [XmlEnum(Name = "base-1609noniesG")]
            Base_1609NoniesG,

			[Description("Base 1609 Nonies G associés")]
            [XmlEnum(Name = "base-1609noniesG-associes")]
            Base_1609NoniesG_associes,

			[Description("Base société non résidente")]
            [XmlEnum(Name = "base-ste-nr")]
            Base_Ste_NR,
			
			[Description("Base 1 TFTCT")]
            [XmlEnum(Name = "base1-tftct")]
            Base1_TFTCT,
			
			[Description("Base 2 TFTCT")]
            [XmlEnum(Name = "base2-tftct")]
            Base2_TFTCT,
			
			[Description("Base 5 TCTNRC")]
            [XmlEnum(Name = "base5-tctnrc")]
            Base5_TCTNRC,
			
			[Description("Base 10 TCTNRC")]
            [XmlEnum(Name = "base10-tctnrc")]
            Base10_TCTNRC,
        // added for 048 (members its files name)
        ABase2007_150UTER33T,
        /// <summary>
        /// From ABase2007_150UTER33T onward, members have no XmlEnum or Description, so
        /// XmlSerializer writes the member name as is. Neither FillAssiette switch lists any of
        /// them, so filling with one of these bases throws ArgumentOutOfRangeException.
        /// </summary>
        ABase2007_150UTER8,
        ABase2007_150UTERdepreciation,
        ABase2007_150U_IR1_Par2ibSurvie,
        ABase2007_150U_IR1_Par2iiAutrePleinePropriete,
        ABase2007_150U_IR1_Par2iiiTitulaireDemembrement,
        ABase2007_150U_IR1_Par2itaNue,
        ABase2007_150U_IR1_Par3Autres,
        ABase2008_150U_IR1_Par5Autres,
        BaseTaxationFrancaiseChampVersionAutre2009,
        BaseTaxationFrancaiseChampVersionCoherente,
        BaseTaxationFrancaiseChampVersionDefinitive2009,
        LIGNE_01_BIS,
        LIGNE_100_BIS_IMM,
        LIGNE_11_BIS_IMM,
        LIGNE_13_BIS_IMM,
        LIGNE_13_IMM,
        LIGNE_14_BIS_IMM,
        LIGNE_14_IMM,
        LIGNE_21,
        LIGNE_22,
        LIGNE_23,
        LIGNE_24,
        LIGNE_25,
        LIGNE_50_BIS,
        LIGNE_51_BIS,
        LIGNE_52_BIS,
        LIGNE_53_BIS,
        LIGNE_54_BIS,
        LIGNE_TCTNRC_BASE_5_7,
        LIGNE_TFCTC_BASE_3,
        // Used by 048 (kinds of taxation base the 2009 writer maps property types onto person types with)
        TypeBienBienProf,
        TypeBienBienNetSocial,
        TypeBienAutre,
        TypeBienBienEntreprise,
        TypePersonneBienCommercial,
        TypePersonneBienAgricole,
        TypePersonneAutre,
        TypePersonneBienEnterprise,
        TypePersonneBienMobilier,
        TypePersonneBienGenerique
    }

        public FondementTaxation2009() { }

        /// <summary>
        /// Builds an independent copy through CopyFrom. A null source throws NullReferenceException
        /// on its first field access.
        /// </summary>
        public FondementTaxation2009(FondementTaxation2009 source)
        {
            CopyFrom(source);
        }

        /// <summary>
        /// Copies the basis and the amounts, and deep-copies ArticleCGI through
        /// ArticleCGI2008.CopyFrom, so later edits on one side do not show through the other's
        /// ArticleCGI.
        /// </summary>
        public void CopyFrom(FondementTaxation2009 source)
        {
            // Writes the field directly, so a changed basis raises no PropertyChanged, unlike the
            // amounts copied below.
            this._baseTaxation = source._baseTaxation;

            if (source.ArticleCGI == null) { this._articleCGI = null; }
            else
            {
                // Keeps an existing ArticleCGI instance and overwrites its contents, so anything
                // holding that reference sees the copied values.
                if (this._articleCGI == null) this._articleCGI = new ArticleCGI2008();
                this._articleCGI.CopyFrom(source._articleCGI);
            }

            // Goes through the setters, so listeners hear about each amount that actually differs
            // from the source.
            this.MontantBaseTaxation = source.MontantBaseTaxation;
            this.MontantBaseTaxation2 = source.MontantBaseTaxation2;
            this.MontantAbattementArtCGI = source.MontantAbattementArtCGI;
        }

        /// <summary>
        /// Returns a deep copy made by the copy constructor, typed as object.
        /// </summary>
        public object Clone()
        {
            return new FondementTaxation2009(this);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached; with no subscribers a
        /// change is silent.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        [XmlIgnore]
        public bool ShouldUseAbattementLigne63
        {
            // True only for Ligne50 and Base_IRE. Every other basis, including
            // Ligne50_Art1609NoniesG, gets a zero abattement.
            get { return (this._baseTaxation == FondementTaxationBase2009.Ligne50 || this._baseTaxation == FondementTaxationBase2009.Base_IRE) ; }
        }

        /// <summary>
        /// One-output form. TCTNRC amounts are summed into montant, and bases outside the
        /// one-output switch, such as Base_IRE or Base_PS, throw ArgumentOutOfRangeException after
        /// the abattement has been written.
        /// </summary>
        public void FillAssietteFromFormulaire2048(Formulaire2048 form2048, ref decimal montant, ref decimal abattementLigne63)
        {
            if (form2048 == null) throw new ArgumentNullException("form2048");

            // The abattement is computed first. Because ref writes reach the caller at once, an
            // exception in FillAssiette leaves abattementLigne63 already updated while montant
            // keeps its old value.
            FillAbattementLigne63(form2048, ref abattementLigne63);
            FillAssiette(form2048, ref montant);
        }
		
		/// <summary>
		/// Two-output form. It accepts the extra bases (Base_IRE, Base_PS, associes, TFTCT, TCTNRC
		/// splits), and baseTaxation2 is nonzero only for TCTNRC.
		/// </summary>
		public void FillAssietteFromFormulaire2048(Formulaire2048 form2048, ref decimal baseTaxation, ref decimal abattementLigne63, ref decimal baseTaxation2)
        {
            if (form2048 == null) throw new ArgumentNullException("form2048");

            FillAbattementLigne63(form2048, ref abattementLigne63);
			FillAssiette(form2048, ref baseTaxation, ref baseTaxation2);
        }

        /// <summary>
        /// Maps each basis to its reader. Each _Art1609NoniesG variant reads the same form field as
        /// its plain line.
        /// </summary>
        private void FillAssiette(Formulaire2048 form2048, ref decimal montant)
        {
            switch (this._baseTaxation)
            {
                // An undetermined basis yields 0 without touching the form, so no section of it
                // needs to be present.
                case FondementTaxationBase2009.Indeterminee:
                    montant = 0m;
                    break;
                case FondementTaxationBase2009.Ligne50:
                case FondementTaxationBase2009.Ligne50_Art1609NoniesG:
                    FillAssietteLigne50(form2048, ref montant);
                    break;
                case FondementTaxationBase2009.Ligne51:
                case FondementTaxationBase2009.Ligne51_Art1609NoniesG:
                    FillAssietteLigne51(form2048, ref montant);
                    break;
                case FondementTaxationBase2009.Ligne52:
                case FondementTaxationBase2009.Ligne52_Art1609NoniesG:
                    FillAssietteLigne52(form2048, ref montant);
                    break;
                case FondementTaxationBase2009.Ligne53:
                case FondementTaxationBase2009.Ligne53_Art1609NoniesG:
                    FillAssietteLigne53(form2048, ref montant);
                    break;
                case FondementTaxationBase2009.Ligne54:
                case FondementTaxationBase2009.Ligne54_Art1609NoniesG:
                    FillAssietteLigne54(form2048, ref montant);
                    break;

                case FondementTaxationBase2009.Ligne100IMM:
                    FillAssietteLigne100(form2048, ref montant);
                    break;
                case FondementTaxationBase2009.Ligne101IMM:
                    FillAssietteLigne101(form2048, ref montant);
                    break;
                case FondementTaxationBase2009.Ligne102IMM:
                    FillAssietteLigne102(form2048, ref montant);
                    break;
                case FondementTaxationBase2009.Ligne103IMM:
                    FillAssietteLigne103(form2048, ref montant);
                    break;
                case FondementTaxationBase2009.Ligne104IMM:
                    FillAssietteLigne104(form2048, ref montant);
                    break;

                // Ligne300, Ligne300TAB and Ligne400IMM all read
                // ImpotSocieteNonResidente.PlusValueImposable.
                case FondementTaxationBase2009.Ligne300:
                case FondementTaxationBase2009.Ligne300TAB:
                case FondementTaxationBase2009.Ligne400IMM:
                    FillAssietteLigne300(form2048, ref montant);
                    break;

                case FondementTaxationBase2009.TFCTC:
                    FillAssietteTFCTC(form2048, ref montant);
                    break;
                // The single-output TCTNRC reader adds rates A and B together; see the worked
                // example on that reader.
                case FondementTaxationBase2009.TCTNRC:
                    FillAssietteTCTNRC(form2048, ref montant);
                    break;
                // Reached by every basis not listed above, which includes all members from
                // Base_IRE onward.
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }
		
		/// <summary>
		/// Extends the one-output mapping with the IR and PS bases and with the TFTCT and TCTNRC
		/// variants that need a second amount or a specific rate.
		/// </summary>
		private void FillAssiette(Formulaire2048 form2048, ref decimal baseTaxation, ref decimal baseTaxation2)
        {
            // Cleared up front so that every branch except TCTNRC returns baseTaxation2 = 0,
            // whatever the caller passed in.
            baseTaxation2 = 0;
            switch (this._baseTaxation)
            {
                case FondementTaxationBase2009.Indeterminee:
                    baseTaxation = 0m;
                    break;
                case FondementTaxationBase2009.Ligne50:
                case FondementTaxationBase2009.Ligne50_Art1609NoniesG:
				// Base_IRE and Base_1609NoniesG share Ligne50's source,
				// PlusValueTotale.PlusValueNetteImposable.
				case FondementTaxationBase2009.Base_IRE:
				case FondementTaxationBase2009.Base_1609NoniesG:
					FillAssietteLigne50(form2048, ref baseTaxation);
                    break;
                case FondementTaxationBase2009.Ligne51:
                case FondementTaxationBase2009.Ligne51_Art1609NoniesG:
				case FondementTaxationBase2009.Associes_Ste_PartA_IR_EEE:
					FillAssietteLigne51(form2048, ref baseTaxation);
                    break;
                case FondementTaxationBase2009.Ligne52:
                case FondementTaxationBase2009.Ligne52_Art1609NoniesG:
				case FondementTaxationBase2009.Associes_Ste_PartB_IR_Autre:
					FillAssietteLigne52(form2048, ref baseTaxation);
                    break;
                case FondementTaxationBase2009.Ligne53:
                case FondementTaxationBase2009.Ligne53_Art1609NoniesG:
                    FillAssietteLigne53(form2048, ref baseTaxation);
                    break;
                case FondementTaxationBase2009.Ligne54:
                case FondementTaxationBase2009.Ligne54_Art1609NoniesG:
                    FillAssietteLigne54(form2048, ref baseTaxation);
                    break;

                case FondementTaxationBase2009.Ligne100IMM:
				// Base_PS reads the PS counterpart of Ligne50,
				// PlusValueTotale.PlusValueNetteImposablePS.
				case FondementTaxationBase2009.Base_PS:
                    FillAssietteLigne100(form2048, ref baseTaxation);
                    break;
                case FondementTaxationBase2009.Ligne101IMM:
				case FondementTaxationBase2009.Associes_Ste_PartA_PS_EEE:
					FillAssietteLigne101(form2048, ref baseTaxation);
                    break;
                case FondementTaxationBase2009.Ligne102IMM:
				case FondementTaxationBase2009.Associes_Ste_PartB_PS_Autre:
					FillAssietteLigne102(form2048, ref baseTaxation);
                    break;
                case FondementTaxationBase2009.Ligne103IMM:
                    FillAssietteLigne103(form2048, ref baseTaxation);
                    break;
                case FondementTaxationBase2009.Ligne104IMM:
                    FillAssietteLigne104(form2048, ref baseTaxation);
                    break;

                case FondementTaxationBase2009.Ligne300:
                case FondementTaxationBase2009.Ligne300TAB:
                case FondementTaxationBase2009.Ligne400IMM:
				case FondementTaxationBase2009.Base_Ste_NR:
					FillAssietteLigne300(form2048, ref baseTaxation);
                    break;

                case FondementTaxationBase2009.TFCTC:
                    FillAssietteTFCTC(form2048, ref baseTaxation);
                    break;
				
				case FondementTaxationBase2009.Base1_TFTCT:
                    FillAssietteBase1_TFCTC(form2048, ref baseTaxation);
                    break;
				
				case FondementTaxationBase2009.Base2_TFTCT:
                    FillAssietteBase2_TFCTC(form2048, ref baseTaxation);
                    break;
					
                // Plain TCTNRC returns rate A in baseTaxation and rate B in baseTaxation2,
                // separately. With A "100" and B "40" it yields 100 and 40.
                case FondementTaxationBase2009.TCTNRC:
                    FillAssietteTCTNRC(form2048, ref baseTaxation, ref baseTaxation2);
                    break;
				
				// Keeps only the rate A amount. With A "100" and B "40" it returns 100 and 0.
				case FondementTaxationBase2009.Base5_TCTNRC:
                    FillAssietteTCTNRC(form2048, ref baseTaxation, ref baseTaxation2);
					baseTaxation2 = 0;
                    break;
				
				// Moves the rate B amount into the first output. With A "100" and B "40" it
				// returns 40 and 0.
				case FondementTaxationBase2009.Base10_TCTNRC:
                    FillAssietteTCTNRC(form2048, ref baseTaxation, ref baseTaxation2);
					baseTaxation = baseTaxation2;
					baseTaxation2 = 0;
                    break;
				
				// Adds the PlusValueA and PlusValueB amounts together; see FillAssietteLigne55.
				case FondementTaxationBase2009.Base_1609NoniesG_associes:
                    FillAssietteLigne55(form2048, ref baseTaxation);
                    break;
				
				
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }
		
		/// <summary>
		/// Reuses the Ligne51 and Ligne52 readers and adds them. With PlusValueA "1200" and
		/// PlusValueB "300" it gives 1500, and with no CessionParSociete both parts are 0.
		/// </summary>
		private void FillAssietteLigne55(Formulaire2048 form2048, ref decimal montant)
        {
			decimal m0 = 0;
            FillAssietteLigne51(form2048, ref m0);
			decimal m1 = 0;
			FillAssietteLigne52(form2048, ref m1);
			montant = m0 + m1;
		}

        /// <summary>
        /// PlusValueTotale is required. Unlike the CessionParSociete readers, a missing section
        /// throws NullReferenceException naming it instead of giving 0.
        /// </summary>
        private static void FillAssietteLigne50(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null) throw new ArgumentNullException("form2048");
            if (form2048.PlusValueTotale == null) throw new NullReferenceException("Formulaire2048.PlusValueTotale");

            montant = GetDecimalValue(form2048.PlusValueTotale.PlusValueNetteImposable,
                                      "Formulaire2048.PlusValueTotale.PlusValueNetteImposable");
        }
		
		/// <summary>
		/// Same rules as Ligne50, but reads the PS amount of PlusValueTotale.
		/// </summary>
		private static void FillAssietteLigne100(Formulaire2048 form2048, ref decimal montant)
        {
			if (form2048 == null) throw new ArgumentNullException("form2048");
            if (form2048.PlusValueTotale == null) throw new NullReferenceException("Formulaire2048.PlusValueTotale");

            montant = GetDecimalValue(form2048.PlusValueTotale.PlusValueNetteImposablePS,
                                      "Formulaire2048.PlusValueTotale.PlusValueNetteImposablePS");
        }
		
		

        /// <summary>
        /// A missing CessionParSociete yields 0. If the section is present, its PlusValueA must
        /// hold a number, because an empty value throws ArgumentNullException from GetDecimalValue.
        /// </summary>
        private static void FillAssietteLigne51(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null) throw new ArgumentNullException("form2048");

            montant = form2048.CessionParSociete == null ? decimal.Zero : GetDecimalValue(form2048.CessionParSociete.PlusValueA,
                                      "Formulaire2048.CessionParSociete.PlusValueA");
        }
		
		/// <summary>
		/// PS twin of Ligne51, with the same rule: an absent section gives 0 and a present section
		/// needs a parsable PlusValueA_PS.
		/// </summary>
		private static void FillAssietteLigne101(Formulaire2048 form2048, ref decimal montant)
        {
			if (form2048 == null) throw new ArgumentNullException("form2048");

            montant = form2048.CessionParSociete == null ? decimal.Zero : GetDecimalValue(form2048.CessionParSociete.PlusValueA_PS,
                                      "Formulaire2048.CessionParSociete.PlusValueA_PS");
        }
		
		

        /// <summary>
        /// Reads PlusValueB, with the same absent-gives-zero and blank-throws rule as Ligne51.
        /// </summary>
        private static void FillAssietteLigne52(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null) throw new ArgumentNullException("form2048");

            montant = form2048.CessionParSociete == null ? decimal.Zero : GetDecimalValue(form2048.CessionParSociete.PlusValueB,
                                      "Formulaire2048.CessionParSociete.PlusValueB");
        }
		
		private static void FillAssietteLigne102(Formulaire2048 form2048, ref decimal montant)
        {
			if (form2048 == null) throw new ArgumentNullException("form2048");

            montant = form2048.CessionParSociete == null ? decimal.Zero : GetDecimalValue(form2048.CessionParSociete.PlusValueB_PS,
                                      "Formulaire2048.CessionParSociete.PlusValueB_PS");
        }
		
		

        /// <summary>
        /// Reads PlusValueC, with the same absent-gives-zero and blank-throws rule as Ligne51.
        /// </summary>
        private static void FillAssietteLigne53(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null) throw new ArgumentNullException("form2048");

            montant = form2048.CessionParSociete == null ? decimal.Zero : GetDecimalValue(form2048.CessionParSociete.PlusValueC,
                                      "Formulaire2048.CessionParSociete.PlusValueC");
        }

		private static void FillAssietteLigne103(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null) throw new ArgumentNullException("form2048");

            montant = form2048.CessionParSociete == null ? decimal.Zero : GetDecimalValue(form2048.CessionParSociete.PlusValueC_PS,
                                      "Formulaire2048.CessionParSociete.PlusValueC_PS");
        }


        /// <summary>
        /// Reads PlusValueCA, with the same absent-gives-zero and blank-throws rule as Ligne51.
        /// </summary>
        private static void FillAssietteLigne54(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null) throw new ArgumentNullException("form2048");

            montant = form2048.CessionParSociete == null ? decimal.Zero : GetDecimalValue(form2048.CessionParSociete.PlusValueCA,
                                      "Formulaire2048.CessionParSociete.PlusValueCA");
        }

        private static void FillAssietteLigne104(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null) throw new ArgumentNullException("form2048");

            montant = form2048.CessionParSociete == null ? decimal.Zero : GetDecimalValue(form2048.CessionParSociete.PlusValueCA_PS,
                                      "Formulaire2048.CessionParSociete.PlusValueCA_PS");
        }

        /// <summary>
        /// ImpotSocieteNonResidente is required and throws NullReferenceException naming it when
        /// missing.
        /// </summary>
        private static void FillAssietteLigne300(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null) throw new ArgumentNullException("form2048");
            if (form2048.ImpotSocieteNonResidente == null) throw new NullReferenceException("Formulaire2048.ImpotSocieteNonResidente");

            montant = GetDecimalValue(form2048.ImpotSocieteNonResidente.PlusValueImposable,
                                      "Formulaire2048.ImpotSocieteNonResidente.PlusValueImposable");
        }

        /// <summary>
        /// Requires TFCTC and its Liquidation to be present and takes the amount from
        /// TFCTC.BaseTaxable.BaseImposable.
        /// </summary>
        private static void FillAssietteTFCTC(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null) throw new ArgumentNullException("form2048");
            if (form2048.TFCTC == null) throw new NullReferenceException("Formulaire2048.TFCTC");
            if (form2048.TFCTC.Liquidation == null) throw new NullReferenceException("Formulaire2048.TFCTC.Liquidation");

            montant = GetDecimalValue(form2048.TFCTC.BaseTaxable.BaseImposable,
                                      "Formulaire2048.TFCTC.Liquidation.MontantTaxe");
        }
		
		/// <summary>
		/// Same presence checks as FillAssietteTFCTC, but takes
		/// BaseTaxable.BaseImposableSurPrixAcquisitionActualise.
		/// </summary>
		private void FillAssietteBase1_TFCTC(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null) throw new ArgumentNullException("form2048");
            if (form2048.TFCTC == null) throw new NullReferenceException("Formulaire2048.TFCTC");
            if (form2048.TFCTC.Liquidation == null) throw new NullReferenceException("Formulaire2048.TFCTC.Liquidation");

            montant = GetDecimalValue(form2048.TFCTC.BaseTaxable.BaseImposableSurPrixAcquisitionActualise,
                                      "Formulaire2048.TFCTC.Liquidation.MontantTaxe");
        }
		
		/// <summary>
		/// Same presence checks as FillAssietteTFCTC, but takes
		/// BaseTaxable.BaseImposableSurPrixAcquisition.
		/// </summary>
		private void FillAssietteBase2_TFCTC(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null) throw new ArgumentNullException("form2048");
            if (form2048.TFCTC == null) throw new NullReferenceException("Formulaire2048.TFCTC");
            if (form2048.TFCTC.Liquidation == null) throw new NullReferenceException("Formulaire2048.TFCTC.Liquidation");

            montant = GetDecimalValue(form2048.TFCTC.BaseTaxable.BaseImposableSurPrixAcquisition,
                                      "Formulaire2048.TFCTC.Liquidation.MontantTaxe");
        }

        /// <summary>
        /// Both rate fields must parse. With BaseImposableTauxA "100" and BaseImposableTauxB "40",
        /// montant becomes 140, and a blank rate B throws even when rate A is valid.
        /// </summary>
        private static void FillAssietteTCTNRC(Formulaire2048 form2048, ref decimal montant)
        {
            if (form2048 == null) throw new ArgumentNullException("form2048");
			if (form2048.TCTNRC == null) throw new NullReferenceException("Formulaire2048.TCTNRC");
            if (form2048.TCTNRC.Liquidation == null) throw new NullReferenceException("Formulaire2048.TCTNRC.Liquidation");

            montant = GetDecimalValue(form2048.TCTNRC.Liquidation.BaseImposableTauxA,
                                      "Formulaire2048.TCTNRC.Liquidation.BaseImposableTauxA");
			montant += GetDecimalValue(form2048.TCTNRC.Liquidation.BaseImposableTauxB,
                                      "Formulaire2048.TCTNRC.Liquidation.BaseImposableTauxB");
        }
		
		/// <summary>
		/// Same checks as the summing reader, but returns the two rates separately so the caller
		/// can keep one of them, as Base5 and Base10 do.
		/// </summary>
		private static void FillAssietteTCTNRC(Formulaire2048 form2048, ref decimal baseTaxation, ref decimal baseTaxation2)
        {
            if (form2048 == null) throw new ArgumentNullException("form2048");
			if (form2048.TCTNRC == null) throw new NullReferenceException("Formulaire2048.TCTNRC");
            if (form2048.TCTNRC.Liquidation == null) throw new NullReferenceException("Formulaire2048.TCTNRC.Liquidation");

            baseTaxation = GetDecimalValue(form2048.TCTNRC.Liquidation.BaseImposableTauxA,
                                      "Formulaire2048.TCTNRC.Liquidation.BaseImposableTauxA");
			baseTaxation2 = GetDecimalValue(form2048.TCTNRC.Liquidation.BaseImposableTauxB,
                                      "Formulaire2048.TCTNRC.Liquidation.BaseImposableTauxB");
        }

        /// <summary>
        /// For the bases of ShouldUseAbattementLigne63, Liquidation must be present, and Abattement
        /// is parsed with the same rules as the amounts. Any other basis yields 0.
        /// </summary>
        private void FillAbattementLigne63(Formulaire2048 form2048, ref decimal abattementLigne63)
        {
            // Overwrites the caller's variable with 0, so a stale abattement from an earlier basis
            // never survives.
            if (!this.ShouldUseAbattementLigne63) { abattementLigne63 = 0m; return; }

            if (form2048 == null) throw new ArgumentNullException("form2048");
            if (form2048.Liquidation == null) throw new NullReferenceException("Formulaire2048.Liquidation");

            abattementLigne63 = GetDecimalValue(form2048.Liquidation.Abattement,
                                                "Formulaire2048.Liquidation.Abattement");
        }

        /// <summary>
        /// Turns a form string into a decimal or throws. The exception message argument names the
        /// form field, so a failure points to the missing or bad entry.
        /// </summary>
        private static decimal GetDecimalValue(string decimalValue, string exceptionMessage)
        {
            // Null or "" throws ArgumentNullException, and the given text becomes its parameter
            // name.
            if (string.IsNullOrEmpty(decimalValue)) throw new ArgumentNullException(exceptionMessage);
            decimalValue = decimalValue.Trim();
            // Whitespace-only input, for example "   ", becomes empty after Trim and throws
            // InvalidCastException instead of ArgumentNullException.
            if (string.IsNullOrEmpty(decimalValue)) throw new InvalidCastException(exceptionMessage);

            decimal montant;
            // TryParse uses the current culture, so which decimal and group separators are
            // accepted depends on the running thread's culture; text that does not parse throws
            // InvalidCastException.
            if (!decimal.TryParse(decimalValue, out montant)) throw new InvalidCastException(exceptionMessage);

            return montant;
        }

        /// <summary>
        /// The hash follows BaseTaxation only, so instances that differ just in amounts share a
        /// hash. An instance must keep its BaseTaxation while it is stored in a hashed collection.
        /// </summary>
        public override int GetHashCode()
        {
            return this.BaseTaxation.GetHashCode();
        }
    }
}
