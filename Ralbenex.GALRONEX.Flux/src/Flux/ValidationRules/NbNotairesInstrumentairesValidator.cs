/*
 * Checks a FluxMinuteV4 by storing the result of its CheckMinute and returning that result's
 * validity.
 */
using Ralbenex.GALRONEX.Flux.Core;
using Ralbenex.GALRONEX.Modele.Validation;

namespace Ralbenex.GALRONEX.Flux.ValidationRules
{
    public class NbNotairesInstrumentairesValidator : Validator
    {
        private readonly FluxMinuteV4 _flux;

        public NbNotairesInstrumentairesValidator(FluxMinuteV4 flux)
        {
            _flux = flux;
        }

        public override bool ValidateRule()
        {
            // The result stays in ValidationResult so callers can read its details after the
            // boolean.
            ValidationResult = _flux.CheckMinute();

            return ValidationResult.IsValid;
        }
    }
}
