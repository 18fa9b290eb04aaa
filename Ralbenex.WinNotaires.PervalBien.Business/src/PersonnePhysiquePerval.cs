/*
 * Natural-person party that adds quality, marital status and regime, socio-professional category,
 * profession, civility, birth year and nationality to the PartieBase fields. Each setter raises a
 * change notification only when the value changes. Attribute validators and the Perval4_1
 * self-validation combine errors, such as a missing quality or nationality or a regime that does
 * not fit the marital status, with warnings, such as a missing profession or category for a
 * Particulier or a missing civility or birth year. Choosing UnionLibre as status clears the
 * regime. The birth year is kept as text and parsed on demand for the numeric year and the age.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common.Validation;
using Ralbenex.WinNotaires.PervalBien.Common;

namespace Ralbenex.WinNotaires.PervalBien.Business
{
    [HasSelfValidation]
    public class PersonnePhysiquePerval : PartieBase, Ralbenex.Common.ILibelle
    {
        protected EnumQualitePartiePhysique _qualite;
        protected EnumSituationMatrimoniale _statutMatrimonial;
        protected EnumRegimeMatrimonialPerval _regimeMatrimonial;
        protected EnumProfession4_1 _catSocioProfAquereurs4_1;
        protected string _profession;
        protected EnumCivilite _civilite;
        protected string _anneeNaissance;
        protected string _nationalite;


        [SelfValidation(Ruleset = "Perval4_1")]
        private void Validate4_1(ValidationResults results)
        {
            // All checks add to the same results and none stops early, so warnings and errors from
            // every rule are reported together.
            RGa_metierWarning(results);
            RGa_profWarning(results);

            ValidateLocalite(results);

            ValidateRegimeMatrimonialFromSituationMatrimoniale(results);
            ValidateCodeCommuneEtDepartement(results);
        }

        private void ValidateCodeCommuneEtDepartement(ValidationResults results)
        {
            // Same rule as for legal persons: the commune and department checks run only for
            // CodePays "99100".
            if (CodePays == "99100")
            {
                ValidateCodeCommune(results);
                ValidateCodeDepartement(results);
            }
        }

        private void ValidateRegimeMatrimonialFromSituationMatrimoniale(ValidationResults results)
        {
            // An error is raised when a community or partial-separation regime goes with a status
            // other than Marie or Pacse, or when ConjointSurvivant goes with any status but Veuf.
            // It is also raised when PartenaireSurvivant goes with none of Divorce, Marie, Pacse,
            // Veuf or UnionLibre, or when RegDeSeparationDeBiens falls outside Marie, Pacse and
            // UnionLibre. For example, COMMUNAUTE_COMMUNE with Veuf is flagged and with Pacse is
            // not, and regime _ is never flagged.
            if ( (new EnumRegimeMatrimonialPerval[] { EnumRegimeMatrimonialPerval.COMMUNAUTE_COMMUNE, 
                                                        EnumRegimeMatrimonialPerval.COMMUNAUTE_REDUITE, 
                                                        EnumRegimeMatrimonialPerval.CteUniverselle, 
                                                        EnumRegimeMatrimonialPerval.PartenaireCommune, 
                                                        EnumRegimeMatrimonialPerval.PartenaireReduite,
                                                        EnumRegimeMatrimonialPerval.SeparationDeBiensPartielle,
                                                        EnumRegimeMatrimonialPerval.SeparationDeBiensPartielleEnregistree,
                                                        EnumRegimeMatrimonialPerval.SeparationDeBiensPartielleNonEnregistree
                                                        }.Contains(RegimeMatrimonial) && 
                (!new EnumSituationMatrimoniale[] { EnumSituationMatrimoniale.Marie, EnumSituationMatrimoniale.Pacse }.Contains(StatutMatrimonial)))
                || (RegimeMatrimonial == EnumRegimeMatrimonialPerval.ConjointSurvivant
                && StatutMatrimonial != EnumSituationMatrimoniale.Veuf)
                || (RegimeMatrimonial == EnumRegimeMatrimonialPerval.PartenaireSurvivant
                && (!new EnumSituationMatrimoniale[] { EnumSituationMatrimoniale.Divorce, EnumSituationMatrimoniale.Marie, EnumSituationMatrimoniale.Pacse, EnumSituationMatrimoniale.Veuf, EnumSituationMatrimoniale.UnionLibre }.Contains(StatutMatrimonial)))
                || (RegimeMatrimonial == EnumRegimeMatrimonialPerval.RegDeSeparationDeBiens
                && (!new EnumSituationMatrimoniale[] { EnumSituationMatrimoniale.Marie, EnumSituationMatrimoniale.Pacse, EnumSituationMatrimoniale.UnionLibre }.Contains(StatutMatrimonial)))
                ) //		[SysE:CDL:RGC_RegMatMar_INV_J031]
            {
                // The same message is added once per property so that both the status field and
                // the regime field carry the error.
                results.AddResult(new ValidationResult("Incohérence entre le régime et la situation matrimoniale.", this, this.GetPropertyName(PPH => PPH.StatutMatrimonial), null, ValidationCategory.Error, null));
                results.AddResult(new ValidationResult("Incohérence entre le régime et la situation matrimoniale.", this, this.GetPropertyName(PPH => PPH.RegimeMatrimonial), null, ValidationCategory.Error, null));
            }
        }

        public void RGa_metierWarning(ValidationResults results)
        {
            // Only the Particulier quality is checked, and null and empty Profession both count as
            // missing. The result is a warning, not an error.
            if (Qualite == EnumQualitePartiePhysique.Particulier
                && string.IsNullOrEmpty(Profession)
                )
            {

                results.AddResult(new ValidationResult("Attention, n'est pas renseigné.", this
                    , this.GetPropertyName(NPH => NPH.Profession)
                    , null, ValidationCategory.Warning, null)
                    );
            }
        } // rga_metierWarning

        public void RGa_profWarning(ValidationResults results)
        {
            // _ is the unset category value here, so an unset category for a Particulier gives a
            // warning.
            if (Qualite == EnumQualitePartiePhysique.Particulier
                && CategorieSocioProfesionnelle4_1 == EnumProfession4_1._
                )
            {
                results.AddResult(new ValidationResult("Attention, n'est pas renseigné.", this
                    , this.GetPropertyName(PPH => PPH.CategorieSocioProfesionnelle4_1)
                    , null, ValidationCategory.Warning, null)
                    );
            }
        } // rga_profWarning
        public void ValidateLocalite(ValidationResults results)
        {
        }
        #region Constructeurs

        public PersonnePhysiquePerval()
        {
        }


        #endregion

        #region Attributs

        /// <summary>
        /// Negated domain: only _ is rejected, with an error message, and any other quality passes.
        /// </summary>
        [DomainValidator(new object[] { EnumQualitePartiePhysique._ }
                   , Negated = true, Ruleset = "Perval4_1"
                   , MessageTemplate = "Doit être renseigné")]
        [Libelle("Qualité")]
        public EnumQualitePartiePhysique Qualite
        {
            get { return _qualite; }
            set
            {
                if (_qualite != value)
                {
                    _qualite = value;
                    NotifyPropertyChanged(this.GetPropertyName(PPH => PPH.Qualite));
                }
            }
        }

        [Libelle("Statut matrimonial")]
        [System.ComponentModel.DefaultValue(EnumSituationMatrimoniale._)]
        public EnumSituationMatrimoniale StatutMatrimonial
        {
            get { return _statutMatrimonial; }
            set
            {
                if (_statutMatrimonial != value)
                {
                    _statutMatrimonial = value;
                    // The regime is cleared before this property's own notification, so listeners
                    // see "RegimeMatrimonial" change first, and with regime _ the coherence check
                    // cannot fire for UnionLibre.
                    if (_statutMatrimonial == EnumSituationMatrimoniale.UnionLibre)
                    {
                        RegimeMatrimonial = EnumRegimeMatrimonialPerval._;
                    }

                    NotifyPropertyChanged(this.GetPropertyName(PPH => PPH.StatutMatrimonial));
                }
            }
        }

        [Libelle("Régime matrimonial")]
        public EnumRegimeMatrimonialPerval RegimeMatrimonial
        {
            get { return _regimeMatrimonial; }
            set
            {
                if (_regimeMatrimonial != value)
                {
                    _regimeMatrimonial = value;
                    NotifyPropertyChanged(this.GetPropertyName(PPH => PPH.RegimeMatrimonial));
                }
            }
        }

        [Libelle("Catégorie socio-professionnelle")]
        public EnumProfession4_1 CategorieSocioProfesionnelle4_1
        {
            get { return _catSocioProfAquereurs4_1; }
            set
            {
                if (_catSocioProfAquereurs4_1 != value)
                {
                    _catSocioProfAquereurs4_1 = value;
                    NotifyPropertyChanged(this.GetPropertyName(v => v.CategorieSocioProfesionnelle4_1));
                }
            }
        }

        /// <summary>
        /// Under Perval4_1 the profession text is checked for a length of 1 to 50 characters.
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(1, 50, Ruleset = "Perval4_1")]
        [Libelle("Profession")]
        public string Profession
        {
            get { return _profession; }
            set
            {
                if (_profession != value)
                {
                    _profession = value;
                    NotifyPropertyChanged(this.GetPropertyName(PPH => PPH.Profession));
                }
            }
        }

        /// <summary>
        /// Category Warning: an unset civility is reported but is not counted as an error.
        /// </summary>
        [DomainValidator(new object[] { EnumCivilite._ }
                   , Negated = true, Ruleset = "Perval4_1"
                   , MessageTemplate = "Attention, devrait être renseigné.", Category = ValidationCategory.Warning)]
        [Libelle("Civilité")]
        public EnumCivilite Civilite
        {
            get { return _civilite; }
            set
            {
                if (_civilite != value)
                {
                    _civilite = value;
                    NotifyPropertyChanged(this.GetPropertyName(PPH => PPH.Civilite));
                }
            }
        }

        /// <summary>
        /// At most 4 characters under Perval4_1, and a null year gives only a warning.
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(1, 4, Ruleset = "Perval4_1")]
        [NotNullValidator(MessageTemplate = "Attention, devrait être renseigné.", Category = ValidationCategory.Warning, Ruleset = "Perval4_1")]
        [Libelle("Année de naissance")]
        public string AnneeNaissance
        {
            get { return _anneeNaissance; }
            set
            {
                if (_anneeNaissance != value)
                {
                    _anneeNaissance = value;
                    NotifyPropertyChanged(this.GetPropertyName(PPH => PPH.AnneeNaissance));
                }
            }
        }

        public int AnneeNaissanceInteger
        {
            get
            {
                // TryParse leaves i at 0 when the text is null, empty or not an integer, so 0
                // means unknown; for example, "1975" gives 1975 and "19a5" gives 0.
                int i;
                Int32.TryParse(_anneeNaissance, out i) ;
                return i;
            }
        }
        public int Age
        {
	        get 
	        { 
		        // An unknown year keeps 0 instead of giving the current year. Otherwise only years
		        // are subtracted, so a birth year 30 before the current one gives 30 whatever the
		        // month.
		        return AnneeNaissanceInteger != 0 ? DateTime.Now.Year - AnneeNaissanceInteger : AnneeNaissanceInteger ;
	        }
        }

        /// <summary>
        /// A null nationality is an error under Perval4_1.
        /// </summary>
        [NotNullValidator(MessageTemplate = "Doit être renseigné", Ruleset = "Perval4_1")]
        [Libelle("Nationalité")]
        public string Nationalite
        {
            get { return _nationalite; }
            set
            {
                if (_nationalite != value)
                {
                    _nationalite = value;
                    NotifyPropertyChanged(this.GetPropertyName(PPH => PPH.Nationalite));
                }
            }
        }

        #endregion
        public override void CopyFrom(PartieBase source)
        {
            // The source must be a PersonnePhysiquePerval, as for legal persons. StatutMatrimonial
            // is copied before RegimeMatrimonial, so when a UnionLibre status clears the regime,
            // the source's regime value is written after it and the copy matches the source.
            base.CopyFrom(source);
            this.Qualite = (source as PersonnePhysiquePerval).Qualite;
            this.StatutMatrimonial = (source as PersonnePhysiquePerval).StatutMatrimonial;
            this.RegimeMatrimonial = (source as PersonnePhysiquePerval).RegimeMatrimonial;
            this.CategorieSocioProfesionnelle4_1 = (source as PersonnePhysiquePerval).CategorieSocioProfesionnelle4_1;
            this.Profession = (source as PersonnePhysiquePerval).Profession;
            this.Civilite = (source as PersonnePhysiquePerval).Civilite;
            this.AnneeNaissance = (source as PersonnePhysiquePerval).AnneeNaissance;
            this.Nationalite = (source as PersonnePhysiquePerval).Nationalite;
        }
    
        #region ILibelle Membres

        public override string GetLibelle()
        {
            // A null Profession is joined as an empty string, so an unset profession gives the
            // quality description followed by " - ".
            return Qualite.GetDescriptionOfEnum() + " - " + Profession;
        }

        #endregion
    }
}
