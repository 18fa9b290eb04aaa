using System.Text;

namespace Ralbenex.GALRONEX.Modele.Validation
{
    /// <summary>
    /// ToTrace reads ValidationResult, so callers run ValidateRule first.
    /// </summary>
    public interface IValidator
    {
        /// <summary>
        /// Le résultat de la validation
        /// </summary>
        ValidationResult ValidationResult { set; get; }

        /// <summary>
        /// Valide une règle
        /// </summary>
        bool ValidateRule();
       
        StringBuilder ToTrace(int indentLevel = 0);
    }
}
