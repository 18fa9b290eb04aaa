/*
 * Self-validation rules for RadiationHypothequaire, plus the code that settles its version and
 * ruleset. The validation framework calls the method whose SelfValidation ruleset matches the one
 * in use, and each adds a ValidationResult per broken rule. Ruleset2007 checks only property
 * addresses and Ruleset2008 adds the rights checks. The 2009 rulesets add refusal references,
 * party count and inscription references, and the simulation ruleset leaves out the SPF match.
 * UpdateCodeSages and UpdateRuleset set CodeSages, VersionCH and Ruleset, and the ruleset chosen
 * there is the one GetUnsignedFlux validates with.
 */
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Common.Radiations;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using static ZalsaRen.WinNotaires.Common.Constantes;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Business.Radiations
{
    public partial class RadiationHypothequaire
    {

        #region Validate2007
        [SelfValidation(Ruleset = "Ruleset2007")]
        void Validate2007(ValidationResults results)
        {
            // The error is attached to the property at the index RGValidateAdresseBien returns, so
            // the message points at the first invalid address only.
            int indiceErreur = RGValidateAdresseBien();
            if (indiceErreur != -1)
                results.AddResult(new ValidationResult("Les adresses des biens de la radiation doivent être valides", this.Formalite.ImmeubleGreveCollection[indiceErreur], "Adresse", null, null));
        }
        #endregion

        #region Validate2008
        [SelfValidation(Ruleset = "Ruleset2008")]
        void Validate2008(ValidationResults results)
        {
            int indiceErreur = RGValidateAdresseBien();
            if (indiceErreur != -1)
                results.AddResult(new ValidationResult("Les adresses des biens de la radiation doivent être valides", this.Formalite.ImmeubleGreveCollection[indiceErreur], "Adresse", null, null));

            if (!ContainsAuMoinsUnDroit2008())
                results.AddResult(new ValidationResult("La radiation doit contenir au moins un droit", this.Formalite, "Droits2008", null, null));

            if (!RGSagesFicheDroitsIdentiques())
                results.AddResult(new ValidationResult("Il y a discordance entre le SPF de la commune des droits et le SPF de la radiation", this.Formalite, "Droits2008", null, null));
        }
        #endregion

        #region Validate2009
        [SelfValidation(Ruleset = "Ruleset2009")]
        void Validate2009(ValidationResults results)
        {
            Validate2009(results, false);
        }

        [SelfValidation(Ruleset = "RulesetSimulation2009")]
        void Validate2009Simulation(ValidationResults results)
        {
            Validate2009(results, true);
        }

        /// <summary>
        /// Shared 2009 rules; simulation only drops the SPF consistency check, so a simulated
        /// radiation may list rights from another SPF.
        /// </summary>
        void Validate2009(ValidationResults results, bool simulation)
        {
            int indiceErreur = RGValidateAdresseBien();
            if (indiceErreur != -1)
                results.AddResult(new ValidationResult("Les adresses des biens de la radiation doivent être valides", this.Formalite.ImmeubleGreveCollection[indiceErreur], "Adresse", null, null));

            if (!ContainsAuMoinsUnDroit2008())
                results.AddResult(new ValidationResult("La radiation doit contenir au moins un droit", this.Formalite, "Droits2008", null, null));

            if (!simulation)
            {
                if (!RGSagesFicheDroitsIdentiques())
                    results.AddResult(new ValidationResult("Il y a discordance entre le SPF de la commune des droits et le SPF de la radiation", this.Formalite, "Droits2008", null, null));
            }

            if (!RGRefus())
                results.AddResult(new ValidationResult("Les références de refus préalable sont erronées", this.Depot, "IsRefusPrealable", null, null));

            if (!RGPLusieursParties())
                results.AddResult(new ValidationResult("Le nombre de partie est obligatoirement supérieur ou égal à deux ", this, "Parties-Inscription", null, null));

            if (!RGAuMoinsUnCodeCHReferenceFormalite())
                results.AddResult(new ValidationResult("la balise code-ch-depot des références des inscriptions doivent obligatoirement être saisies.", this, "code-ch-depot", null, null));
        }

        /// <summary>
        /// Fails when the initial inscription has no CodeSages or when any renouvellement or
        /// avenant lacks CodeCHDepot; empty collections pass, so an initial inscription with a code
        /// is enough on its own.
        /// </summary>
        private bool RGAuMoinsUnCodeCHReferenceFormalite()
        {
            string codeSages = Formalite?.InscriptionInitiale?.CodeSages;
            if (string.IsNullOrEmpty(codeSages))
                return false;

            foreach (RenouvellementInscription renouvellement in base.Formalite.RenouvellementInscriptionCollection)
            {
                if (string.IsNullOrEmpty(renouvellement.CodeCHDepot))
                    return false;
            }

            foreach (AvenantInscription avenant in base.Formalite.AvenantInscriptionCollection)
            {
                if (string.IsNullOrEmpty(avenant.CodeCHDepot))
                    return false;
            }

            return true;
        }
        #endregion

        #region règles globales

        /// <summary>
        /// Valeur de retour -1 si pas d'erreur, index de la faute sinon
        /// </summary>
        public int RGValidateAdresseBien()
        {
            int i = 0;

            foreach (ImmeubleType imm in Formalite.ImmeubleGreveCollection)
            {
                if (!ValidItem.IsValidObject(imm.Adresse, "Ruleset2008"))
                    return i;

                ++i;
            }

            return -1;
        }

        private bool ContainsAuMoinsUnDroit2008()
        {
            // A null list and an empty list both fail.
            return Formalite.Droits2008 != null && Formalite.Droits2008.Count > 0;
        }

        public bool RGSagesFicheDroitsIdentiques()
        {
            // A null rights list passes here and is left for ContainsAuMoinsUnDroit2008 to report;
            // otherwise every right must contain the radiation's CodeSages, and an empty list
            // passes.
            if (this.Formalite.Droits2008 == null)
                return true;
            foreach (Droits2008 droit in this.Formalite.Droits2008)
            {
                if (!droit.ContainsCodeSages(this.CodeSages))
                {
                    return false;
                }
            }
            return true;
        }
        
		private bool RGRefus()
        {
            // Refusal references are checked only when IsRefusPrealable is set: the year must be
            // exactly four characters, and code and number must be non-empty. A two-character year
            // fails, and so does an empty code.
            if (Depot.IsRefusPrealable && (
                string.IsNullOrEmpty(Depot.RefusAnnee)
                || Depot.RefusAnnee.Length != 4
                || string.IsNullOrEmpty(Depot.RefusCode)
                || string.IsNullOrEmpty(Depot.RefusNumero)))
                return false;

            return true;
        }

        private bool RGPLusieursParties()
        {
            // Créanciers and débiteurs are counted together and at least two are needed; if
            // Formalite or either list is null the count stays 0 and the rule fails. One créancier
            // with one débiteur passes, and so do two créanciers with no débiteur.
            int intCountPartie = 0;
            if (Formalite != null &&
                Formalite.Creanciers != null &&
                Formalite.Debiteurs != null)
            intCountPartie = this.Formalite.Creanciers.Count + this.Formalite.Debiteurs.Count;

            if (intCountPartie < 2)
                return false;

            return true;
        }


        /// <summary>
        /// Renvoie la version stockée en base dans la CH ou bien 
        /// recalcule la version à partir des sages stockés en base
        /// </summary>
        public VersionProjet GetVersion()
        {
            // Without a CodeSages the version is Indeterminee. Once Etat is past
            // EnCoursDePreparation by enum value, or a version is stored, the stored version is
            // returned. Only a radiation in preparation with no stored version derives it from the
            // code's version description.
            if (string.IsNullOrEmpty(CodeSages))
                return VersionProjet.Indeterminee;

            if (Etat > EtatRadiation.EnCoursDePreparation || VersionCH != VersionProjet.Indeterminee)
                return VersionCH;

            string versionStr = ZalsaRen.WinNotaires.Business.CodeSages.GetVersion(this.CodeSages);
            return (VersionProjet)EnumTools.GetEnumFromDescription(typeof(VersionProjet), versionStr);
        }

        /// <summary>
        /// Méthode de mise à jour du code sages à partir d'un xmlDatamap
        /// A n'utiliser qu'à la première création de la radiation
        /// </summary>
        /// <param name="xmlDataMap"></param>
        public void UpdateCodeSages(string xmlDataMap)
        {
            // CodeSages is overwritten only when the properties give a non-empty code, and it is
            // set before UpdateRuleset because GetVersion reads it.
            string codeSages = Formalite.ImmeubleGreveCollection.GetCodeSages();
            if (!string.IsNullOrEmpty(codeSages))
            {
                CodeSages = codeSages;
            }

            UpdateRuleset(xmlDataMap);
        }

        /// <summary>
        /// Met à jour la version du projet et la ruleset à partir des données du plan
        /// de données QboeCreated2 sinon on prend la version en base
        /// </summary>
        /// <param name="xmlDataMap">contient le plan de donnée Qboe</param>
        public void UpdateRuleset(string xmlDataMap)
        {
            // An empty data map, as LoadFromRadiat passes, uses GetVersion; otherwise the data
            // map's version is used, falling back to GetVersion when it is Indeterminee. Ruleset
            // is then recomputed from the resulting VersionCH in every case.
            if (string.IsNullOrEmpty(xmlDataMap))
                VersionCH = GetVersion();
            else
            {
                VersionCH = TeleactesCommon.GetVersionFromXmlDataMap(xmlDataMap);
                if (VersionCH == VersionProjet.Indeterminee)
                    VersionCH = GetVersion();
            }
            Ruleset = ZalsaRen.WinNotaires.Common.Constantes.Teleactes.GetRuleset(VersionCH);
        }
        #endregion
    }
}
