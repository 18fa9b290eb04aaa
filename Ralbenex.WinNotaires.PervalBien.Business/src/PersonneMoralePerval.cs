/*
 * Legal-person party that adds a required Qualite to the PartieBase fields. Under Perval4_1 a
 * Qualite of _ is an error, and when CodePays is "99100" the inherited commune and department
 * checks also run. Its label joins the quality description with the locality when one is set.
 */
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
    public class PersonneMoralePerval : PartieBase, Ralbenex.Common.ILibelle
    {
        protected EnumQualitePartieMorale _qualite;


        [SelfValidation(Ruleset = "Perval4_1")]
        private void Validate4_1(ValidationResults results)
        {
            ValidateCodeCommuneEtDepartement(results);
        }

        private void ValidateCodeCommuneEtDepartement(ValidationResults results)
        {
            // Any other country code, null included, skips both checks.
            if (CodePays == "99100")
            {
                ValidateCodeCommune(results);
                ValidateCodeDepartement(results);
            }
        }

        #region Constructeurs

        public PersonneMoralePerval()
        {
        }


        #endregion

        #region Attributs

        /// <summary>
        /// Negated domain: only _ is rejected, and every other quality passes.
        /// </summary>
        [DomainValidator(new object[] { EnumQualitePartieMorale._ }
                   , Negated = true, Ruleset = "Perval4_1"
                   , MessageTemplate = "Doit être renseigné")]
        [Libelle("Qualité")]
        public EnumQualitePartieMorale Qualite
        {
            get { return _qualite; }
            set
            {
                if (_qualite != value)
                {
                    _qualite = value;
                    NotifyPropertyChanged(this.GetPropertyName(PM => PM.Qualite));
                }
            }
        }

        #endregion

        public override void CopyFrom(PartieBase source)
        {
            // The source must be a PersonneMoralePerval. For any other PartieBase the cast yields
            // null and reading Qualite throws, after the base fields have already been copied.
            base.CopyFrom(source);
            this.Qualite = (source as PersonneMoralePerval).Qualite;
        }

        #region ILibelle Membres

        public override string GetLibelle()
        {
            // With an empty or null Localite only the quality description is returned; otherwise
            // the result is the description, " à " and the locality.
            return Qualite.GetDescriptionOfEnum() + (!string.IsNullOrEmpty(Localite) ? " à " + Localite : "");
        }

        #endregion
    }
}
