/*
 * An ordered list of rules that runs all of them, reports whether all passed, and renders the
 * failed ones as text. Both text members read each rule's stored ValidationResult, so they need
 * ValidateRules to have run first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Ralbenex.GALRONEX.Modele.Validation
{
    /// <summary>
    /// Liste de règles de validation
    /// </summary>
    public class Validators : List<Validator>
    {
        public string InvalidRulesSynthese
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (Validator v in this)
                {
                    // Each failed rule adds its trace plus one more line break, because the trace
                    // already ends with one.
                    if (!v.ValidationResult.IsValid)
                        sb.AppendLine(v.InvalidRuleSynthese);
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Valide les règles de validation
        /// </summary>
        public bool ValidateRules()
        {
            // An empty list passes.
            bool result = true;

            foreach (var v in this)
            {
                result &= v.ValidateRule();             // Pas de && dans le Foreach; sinon il ne valide pas les rules suivantes qu'il aurait pu
            }
            return result;
        }

        public StringBuilder ToTracesKO(int indentLevel = 0)
        {
            string indent = new string(' ', indentLevel * 5);            
            StringBuilder sb = new StringBuilder();
            // The filter is lazy, so Any and the foreach each evaluate it again over the stored
            // results.
            var nonValides = this.Where(v=>!v.ValidationResult.IsValid);
            if (!nonValides.Any())
            {
                // When nothing failed, one indented line reports that no anomaly was found instead
                // of leaving the block empty.
                sb.AppendLine(indent + "Aucune anomalie détectée");
            }
            else
            {
                foreach (var v in nonValides)               
                {
                    sb.AppendLine(v.ToTrace(indentLevel).ToString());
                }
            }  
            return sb;
        }
    }
}
