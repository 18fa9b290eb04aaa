/*
 * Validates a flux against its XSD by reserialising it to XML, loading that into an XmlDocument
 * and running the ValidateWithSchema extension, then turns any messages into an AAE validation
 * failure with one line per message.
 */
using System.Linq;
using System.Text;
using System.Xml;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DOM.XSD;

namespace Ralbenex.GALRONEX.Flux.ValidationRules
{
    public class SchemaV4Validator : Validator
    {
        private readonly FluxBase _flux;

        public SchemaV4Validator(FluxBase flux)
        {
            _flux = flux;
        }

        public override bool ValidateRule()
        {
            var doc = new XmlDocument();

            // LoadXml throws XmlException if the serialised text is not well-formed, before any
            // result is set.
            doc.LoadXml(_flux.SerialiseToString());

            // A fresh result on each run, so errors from an earlier run are not carried over.
            ValidationResult = new ValidationResult();

            var validationErrors = doc.ValidateWithSchema(true);

            if (validationErrors != null && validationErrors.Any())
            {
                ValidationResult.CodeErreur = Erreurs.FLUX_ECHEC_VALIDATION_AAE;
                // Two messages give a remark of "Erreur :" followed by each message on its own
                // line.
                var errorMessage = new StringBuilder("Erreur : ").AppendLine();
                foreach (var validationError in validationErrors)
                {
                    errorMessage.AppendLine(validationError);
                }
                ValidationResult.Remark = errorMessage.ToString();
            }

            return ValidationResult.IsValid;
        }
    }
}
