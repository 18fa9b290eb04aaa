/*
 * A list of child validable objects that validates, summarizes and traces each non-null member in
 * list order; null entries are skipped by all three members.
 */
using System.Collections.Generic;
using System.Text;

namespace Ralbenex.GALRONEX.Modele.Validation
{
    public class ValidableObjects : List<ValidableObject>
    {
        public string InvalidRulesSynthese
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (ValidableObject v in this)
                {
                    if (v != null)
                    {
                        // Each child's summary is followed by a line break, even when that summary
                        // is empty.
                        sb.AppendLine(v.InvalidRulesSynthese);
                    }
                }
                return sb.ToString();
            }
        }

        public bool ValidateObjects()
        {
            bool result = true;
            foreach (ValidableObject v in this)
            {
                if (v != null)
                {
                    // Validate has to run before RulesValidated is read, because Value on a null
                    // RulesValidated throws; every child is validated even after an earlier one
                    // fails.
                    v.Validate();
                    result &= v.RulesValidated.Value;
                }
            }
            return result;
        }

        public StringBuilder TraceAll(int indentLevel)
        {
            StringBuilder result = new StringBuilder();
            indentLevel++;
            foreach (ValidableObject v in this)
            {
                if (v != null)
                    result.AppendLine(v.ToTrace(indentLevel).ToString());
            }
            return result;
        }
    }
}
