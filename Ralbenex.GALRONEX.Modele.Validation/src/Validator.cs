/*
 * Abstract base for one validation rule: a subclass overrides ValidateRule to fill
 * ValidationResult, and ToTrace formats that result as one line made from the error code's
 * description and the remark.
 */
using Ralbenex.GALRONEX.Common.Extensions;
using System;
using System.Linq;
using System.Text;

namespace Ralbenex.GALRONEX.Modele.Validation
{
    /// <summary>
    /// Gère la validation d'une règle
    /// </summary>
    public abstract class Validator : IValidator
    {
        /// <summary>
        /// Le résultat de la validation
        /// </summary>
        public ValidationResult ValidationResult { set; get; }

        /// <summary>
        /// La synthèse de la règle non valide
        /// </summary>
        public string InvalidRuleSynthese
        {
            get
            {
                // A rule that passed, or that has not been validated yet, gives an empty
                // synthesis; only a failed result is traced, at indent level zero.
                if(ValidationResult!=null && !ValidationResult.IsValid)
                    return ToTrace(0).ToString();
                return string.Empty;
            }
        }

        /// <summary>
        /// Valide une règle
        /// </summary>
        public virtual bool ValidateRule()
        {
            return true;
        }

        public StringBuilder ToTrace(int indentLevel = 0)
        {
            string indent = new string(' ', indentLevel * 5);
            // ValidationResult must already be set here, so ToTrace is called after ValidateRule
            // has run.
            string codeErreur = this.ValidationResult.CodeErreur.GetDescription();
            // One trailing period is removed so the line reads as the description, then " : ",
            // then the remark; the separator is written even when the remark is empty.
            if (codeErreur.EndsWith("."))
                codeErreur = codeErreur.Substring(0, codeErreur.Length - 1);

            StringBuilder sb = new StringBuilder(indent + codeErreur + " : ");
            if(!string.IsNullOrEmpty(this.ValidationResult.Remark))
                sb.Append(this.ValidationResult.Remark ?? "");            
            sb.AppendLine();

            return sb;
        }
    }
}
