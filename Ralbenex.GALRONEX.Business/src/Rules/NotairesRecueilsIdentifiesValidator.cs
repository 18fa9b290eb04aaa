/*
 * Checks that every signature collection identifies its notary. Each collection needs a CRPCEN, a
 * notary identifier, and an identifier that starts with that CRPCEN. Problems are gathered per
 * collection into one NotairesRecueilNonIdentifies remark, and an empty or null list gets its own
 * ListeRecueilsVide error.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.PDF.RecueilsModel;
using System.Linq;
using System.Text;

namespace Ralbenex.GALRONEX.Business.Rules
{
    public class NotairesRecueilsIdentifiesValidator : Validator
    {
        Recueils _recueils;
        public NotairesRecueilsIdentifiesValidator(Recueils recueils)
        {
            _recueils = recueils;
        }

        private NotairesRecueilsIdentifiesValidator() { }

        public override bool ValidateRule()
        {
            ValidationResult = new ValidationResult();
            StringBuilder errMsg = null;
            // With no collections there is nothing to check, so this case gets its own error
            // instead of passing silently.
            if (_recueils == null || !_recueils.Any())
            {
                ValidationResult.CodeErreur = Erreurs.ListeRecueilsVide;
                ValidationResult.Remark = "La liste des recueils est vide.";
                return ValidationResult.IsValid;
            }
            foreach (Recueil recueil in _recueils)
            {
                // Example: with both CRPCEN and identifier blank, s becomes " - Crpcen non
                // identifié, Référence du notaire (clé) non fournie"; the third test is skipped
                // because it needs both values.
                string s = "";
                if (string.IsNullOrWhiteSpace(recueil.CrpcenRecueil))
                    s = " - Crpcen non identifié";
                if (string.IsNullOrWhiteSpace(recueil.NotaireRecueil?.Identifiant))
                {
                    if (!string.IsNullOrWhiteSpace(s))
                        s += ", ";
                    s += "Référence du notaire (clé) non fournie";
                }

                // Example: CRPCEN "12345" with identifier "67890-01" fails StartsWith, while
                // "12345-01" passes.
                if (!string.IsNullOrWhiteSpace(recueil.CrpcenRecueil) && !string.IsNullOrWhiteSpace(recueil.NotaireRecueil?.Identifiant) && !recueil.NotaireRecueil.Identifiant.StartsWith(recueil.CrpcenRecueil))
                {
                    if (!string.IsNullOrWhiteSpace(s))
                        s += ", ";
                    s += "Référence du notaire '" + recueil.NotaireRecueil.Identifiant + "' incohérente avec le crpcen '" + recueil.CrpcenRecueil + "'";
                }


                if (!string.IsNullOrWhiteSpace(s))
                {
                    if (errMsg == null)
                        errMsg = new StringBuilder();
                    // One line per faulty collection, keyed by IdentifiantRecueil; collections
                    // without problems add nothing.
                    errMsg.AppendLine($"Recueil {recueil.IdentifiantRecueil} : {s}");
                }
            }
            if (errMsg != null)
            {
                ValidationResult.CodeErreur = Erreurs.NotairesRecueilNonIdentifies;
                ValidationResult.Remark = errMsg.ToString();
                return ValidationResult.IsValid;
            }
            return ValidationResult.IsValid;
        }



    }
}
