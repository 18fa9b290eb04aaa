/*
 * Applies the rule on authorised clerks to signing projects, and only to local act signing,
 * compromis signing and deposit in the minutes. In every other case, including when the
 * collections are null or contain no authorised clerk, the fresh result is returned untouched. For
 * local signing, the clerk's rights are fetched from DroitsMicen using the clerk identifier, the
 * software, the environment, the date of the last rights update and the current monitor. The
 * signing passes only if those rights cover the chosen storage place. For the remaining accepted
 * types, an authorised clerk is not allowed at all.
 */
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.PDF.RecueilsModel;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using System.Linq;

namespace Ralbenex.GALRONEX.Business.Rules
{
    public class DeclarationClercHabiliteSignataireValidator: Validator
    {
        Recueils _recueils;
        TypeProjetSignature _typeProjet;
        Modele.CommonModel.Logiciel _logiciel;
        Environnement _environnement;
        WCFDateTime _dateDerniereMAJDroitsMicen;
        LieuStockage _lieuStockage;

        private DeclarationClercHabiliteSignataireValidator() { }

        public DeclarationClercHabiliteSignataireValidator(Recueils recueils, TypeProjetSignature typeProjet, LieuStockage lieuStockage, Modele.CommonModel.Logiciel logiciel, Environnement environnement, WCFDateTime dateDerniereMAJDroitsMicen)
        {
            _recueils = recueils;
            _typeProjet = typeProjet;
            _logiciel = logiciel;
            _environnement = environnement;
            _dateDerniereMAJDroitsMicen = dateDerniereMAJDroitsMicen;
            _lieuStockage = lieuStockage;
        }

        public override bool ValidateRule()
        {
            ValidationResult = new ValidationResult();
            // Any project type outside these three leaves the result without an error code.
            if (_typeProjet != TypeProjetSignature.ActeASignerLocal && _typeProjet != TypeProjetSignature.CompromisASigner && _typeProjet != TypeProjetSignature.DepotEnMinutier)
                return ValidationResult.IsValid;
            if (_recueils == null)
                return ValidationResult.IsValid;

            if (!_recueils.ContainsClercHabilite())
                return ValidationResult.IsValid;

            // Séance à contacts rapprochés:
            if (_typeProjet.IsActeASignerLocal())
            {
                // In demo mode the rights lookup is skipped and the rule passes.
                if (Preferences.Preferences.Instance.ModeDemoActif())
                    return ValidationResult.IsValid;

                // Rights are looked up for the clerk of the first collection that has a clerk.
                var clerc = _recueils?.FirstOrDefault(x => x.ClercRecueilExist)?.ClercRecueil;
                var droits = Autorisation.DroitsMicen.Instance.GetAutorisations(clerc.Identifiant, _logiciel, _environnement, _dateDerniereMAJDroitsMicen, Preferences.Preferences.Instance.CurrentMonitor);
                if (droits != null)
                {
                    // Archives requires DroitRecueilSignaturesArchive and Coffre requires
                    // DroitRecueilSignaturesCoffre. Any other LieuStockage value, or a null rights
                    // object, falls through to ClercNonHabilite.
                    if ((_lieuStockage == LieuStockage.Archives && droits.DroitRecueilSignaturesArchive) || 
                        (_lieuStockage == LieuStockage.Coffre && droits.DroitRecueilSignaturesCoffre))
                    {
                        return ValidationResult.IsValid;
                    }
                }
                ValidationResult.CodeErreur = Erreurs.ClercNonHabilite;
                // Every storage place other than Archives gets the wording for the Coffre.
                if (_lieuStockage == LieuStockage.Archives)
                    ValidationResult.Remark = $"Le clerc {clerc.Identifiant} n'est pas habilité à faire signer un acte destiné aux archives.";
                else
                    ValidationResult.Remark = $"Le clerc {clerc.Identifiant} n'est pas habilité à faire signer un acte destiné au coffre.";
                return ValidationResult.IsValid;
            }
            else // Séance à distance
            {
                // Aucun clerc habilité ne doit intervenir
                if (_recueils.ContainsClercHabilite())
                {
                    ValidationResult.CodeErreur = Erreurs.ClercHabiliteADistance;
                    ValidationResult.Remark = "Un clerc habilité ne peut pas intervenir dans une séance de signature à distance.";
                }
                return ValidationResult.IsValid;
            }
        }


    }
}
