/*
 * Validates a whole object, or one of its properties or fields, against the validator attributes
 * of a named ruleset, and folds each failure into newline-separated text. The object path builds a
 * validator from the type's attributes. The member path finds the member by reflection, runs each
 * matching attribute's validator on its value, and keys every result with the member name. Both
 * paths finish in Append, which only extends the caller's text. Overloads without a ref string
 * throw the text away.
 */
using System;
using System.Linq;
using System.Reflection;

namespace ZalsaRen.Common.Validation
{
    /// <summary>
    /// Validates an object, or one of its members, against the rules of a ruleset and gives the
    /// messages as text.
    /// </summary>
    public static class ValidItem
    {
        public static bool IsValidObject(object item, string ruleset)
        {
            string errors = string.Empty;
            return IsValidObject(item, ruleset, ref errors);
        }

        /// <summary>
        /// Appends one line "member : message" per failed rule to errorList.
        /// </summary>
        public static bool IsValidObject(object item, string ruleset, ref string errorList)
        {
            // A null item fails at once and leaves errorList untouched.
            if (item == null)
                return false;
            ValidationResults results = ValidationFactory.CreateValidatorFromAttributes(item.GetType(), ruleset).Validate(item);
            errorList = Append(errorList, results, true);
            return results.IsValid;
        }

        public static bool IsValidMember(object item, string memberName, string ruleset, bool withMemberName)
        {
            string errors = string.Empty;
            return IsValidMember(item, memberName, ruleset, ref errors, withMemberName);
        }

        public static bool IsValidMember(object item, string memberName, string ruleset, ref string errors)
        {
            return IsValidMember(item, memberName, ruleset, ref errors, false);
        }

        /// <summary>
        /// Runs the rules of the ruleset declared on one property or field of the item and appends
        /// their messages to errors (prefixed by the member name when withMemberName is set).
        /// </summary>
        public static bool IsValidMember(object item, string memberName, string ruleset, ref string errors, bool withMemberName)
        {
            if (item == null)
                return false;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // Public and non-public instance members are searched, and a property wins over a
            // field of the same name.
            MemberInfo member = (MemberInfo)item.GetType().GetProperty(memberName, flags) ?? item.GetType().GetField(memberName, flags);
            if (member == null)
                throw new ArgumentException("Membre inconnu : " + memberName, "memberName");
            object value = member is PropertyInfo ? ((PropertyInfo)member).GetValue(item, null) : ((FieldInfo)member).GetValue(item);
            Type valueType = member is PropertyInfo ? ((PropertyInfo)member).PropertyType : ((FieldInfo)member).FieldType;

            var results = new ValidationResults();
            // A null ruleset matches attributes whose Ruleset is the empty string, and inherited
            // attributes count too.
            foreach (ValidatorAttribute attribute in member.GetCustomAttributes(typeof(ValidatorAttribute), true).Cast<ValidatorAttribute>()
                         .Where(a => a.Ruleset == (ruleset ?? string.Empty)))
            {
                ValidationResults one = attribute.CreateValidator(valueType).Validate(value);
                // Each result is rebuilt with the item as target and member.Name as key, so Append
                // can prefix the member name.
                foreach (ValidationResult result in one)
                    results.AddResult(new ValidationResult(result.Message, item, member.Name, result.Tag, result.Category, result.Validator));
            }
            errors = Append(errors, results, withMemberName);
            return results.IsValid;
        }

        private static string Append(string text, ValidationResults results, bool withKey)
        {
            foreach (ValidationResult result in results)
            {
                // The prefix appears only when asked for and the key is non-empty, giving lines
                // such as "Montant : Le montant doit être supérieur ou égal à 0."
                string line = withKey && !string.IsNullOrEmpty(result.Key) ? result.Key + " : " + result.Message : result.Message;
                // The first line gets no leading newline, and each later line is separated by
                // Environment.NewLine.
                text = string.IsNullOrEmpty(text) ? line : text + Environment.NewLine + line;
            }
            // With no results, a null text comes back empty and any other text comes back
            // unchanged.
            return text ?? string.Empty;
        }
    }
}
