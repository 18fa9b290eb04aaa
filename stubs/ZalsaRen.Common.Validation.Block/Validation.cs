// A stand-in for the Enterprise-Library-style validation block that the parts build on (the engine base types,
// results, rulesets and the attribute factory). Written from its callers; it does the validation for real.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

// The library's own validators (ZalsaRen.Common.Validation) override the block's protected internal members.
[assembly: InternalsVisibleTo("ZalsaRen.Common.Validation")]

namespace ZalsaRen.Common.Validation
{
    /// <summary>
    /// Kind of a validation result. Error is the default: a result created without a category is an error.
    /// </summary>
    public enum ValidationCategory
    {
        Error = 0,
        Warning,
        Mandatory,
        Optionnal,
        Other,
        Perval,
        Property,
        Save,
        None,
        Unset,
        Unspecified,
        Perval_Erreur,
        Perval_Warning
    }

    /// <summary>
    /// One failed rule: its message, the object and member (key) it is about, and its category.
    /// </summary>
    public class ValidationResult
    {
        public ValidationResult(string message, object target, string key)
            : this(message, target, key, null, ValidationCategory.Error, null)
        {
        }

        public ValidationResult(string message, object target, string key, string tag, Validator validator)
            : this(message, target, key, tag, validator != null ? validator.Category : ValidationCategory.Error, validator)
        {
        }

        public ValidationResult(string message, object target, string key, string tag, ValidationCategory category)
            : this(message, target, key, tag, category, null)
        {
        }

        public ValidationResult(string message, object target, string key, string tag, ValidationCategory category, Validator validator)
        {
            Message = message;
            Target = target;
            Key = key;
            Tag = tag;
            Category = category;
            Validator = validator;
        }

        public string Message { get; private set; }
        public object Target { get; private set; }
        public string Key { get; private set; }
        public string Tag { get; private set; }
        public ValidationCategory Category { get; private set; }
        public Validator Validator { get; private set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Key) ? Message : Key + " : " + Message;
        }
    }

    /// <summary>
    /// The results of one validation run; valid when it holds none.
    /// </summary>
    public class ValidationResults : IEnumerable<ValidationResult>
    {
        private readonly List<ValidationResult> _results = new List<ValidationResult>();

        public void AddResult(ValidationResult result)
        {
            if (result != null)
                _results.Add(result);
        }

        public void AddAllResults(IEnumerable<ValidationResult> results)
        {
            if (results == null)
                return;
            foreach (ValidationResult result in results)
                AddResult(result);
        }

        public bool IsValid
        {
            get { return _results.Count == 0; }
        }

        public int Count
        {
            get { return _results.Count; }
        }

        public IEnumerator<ValidationResult> GetEnumerator()
        {
            return _results.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _results.GetEnumerator();
        }
    }

    /// <summary>
    /// A rule on a value. DoValidate adds a result for each failure; the message comes from the
    /// template set on the validator, else from its default template.
    /// </summary>
    public abstract class Validator
    {
        private string _messageTemplate;

        protected Validator(string messageTemplate, string tag)
        {
            _messageTemplate = messageTemplate;
            Tag = tag;
            Category = ValidationCategory.Error;
        }

        public string MessageTemplate
        {
            get { return string.IsNullOrEmpty(_messageTemplate) ? DefaultMessageTemplate : _messageTemplate; }
            set { _messageTemplate = value; }
        }

        public string Tag { get; set; }

        public ValidationCategory Category { get; set; }

        protected abstract string DefaultMessageTemplate { get; }

        protected internal abstract void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults);

        public ValidationResults Validate(object target)
        {
            var results = new ValidationResults();
            Validate(target, results);
            return results;
        }

        public void Validate(object target, ValidationResults validationResults)
        {
            if (validationResults == null)
                throw new ArgumentNullException("validationResults");
            DoValidate(target, target, null, validationResults);
        }

        /// <summary>
        /// The template filled with {0} the value, {1} the key and {2} the tag.
        /// </summary>
        protected virtual string GetMessage(object objectToValidate, string key)
        {
            string template = MessageTemplate ?? string.Empty;
            try
            {
                return string.Format(CultureInfo.CurrentCulture, template, objectToValidate, key, Tag);
            }
            catch (FormatException)
            {
                return template;
            }
        }

        protected void LogValidationResult(ValidationResults validationResults, string message, object target, string key)
        {
            validationResults.AddResult(new ValidationResult(message, target, key, Tag, Category, this));
        }
    }

    /// <summary>
    /// A rule on values of type T; a value of another type fails.
    /// </summary>
    public abstract class Validator<T> : Validator
    {
        protected Validator(string messageTemplate, string tag)
            : base(messageTemplate, tag)
        {
        }

        public ValidationResults Validate(T target)
        {
            return base.Validate(target);
        }

        protected internal sealed override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (objectToValidate == null)
            {
                if (default(T) == null)
                {
                    DoValidate(default(T), currentTarget, key, validationResults);
                    return;
                }
            }
            else if (objectToValidate is T)
            {
                DoValidate((T)objectToValidate, currentTarget, key, validationResults);
                return;
            }
            LogValidationResult(validationResults,
                string.Format(CultureInfo.CurrentCulture, "La valeur n'est pas du type {0}.", typeof(T).Name), currentTarget, key);
        }

        protected abstract void DoValidate(T objectToValidate, object currentTarget, string key, ValidationResults validationResults);
    }

    /// <summary>
    /// A rule on a value that can be negated (the value must then fail the rule).
    /// </summary>
    public abstract class ValueValidator<T> : Validator<T>
    {
        protected ValueValidator(string messageTemplate, string tag, bool negated)
            : base(messageTemplate, tag)
        {
            Negated = negated;
        }

        public bool Negated { get; private set; }

        protected override string DefaultMessageTemplate
        {
            get { return Negated ? DefaultNegatedMessageTemplate : DefaultNonNegatedMessageTemplate; }
        }

        protected abstract string DefaultNonNegatedMessageTemplate { get; }

        protected abstract string DefaultNegatedMessageTemplate { get; }

        /// <summary>
        /// Adds a result when the outcome of the rule (isValid) differs from what Negated asks.
        /// </summary>
        protected void Check(bool isValid, T objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (isValid == Negated)
                LogValidationResult(validationResults, GetMessage(objectToValidate, key), currentTarget, key);
        }
    }

    /// <summary>
    /// Declares a rule on a class, property, field or method result, for one ruleset ("" by default).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Parameter,
        AllowMultiple = true, Inherited = false)]
    public abstract class ValidatorAttribute : Attribute
    {
        private string _ruleset = string.Empty;
        private ValidationCategory? _category;

        public string Ruleset
        {
            get { return _ruleset; }
            set { _ruleset = value ?? string.Empty; }
        }

        public string MessageTemplate { get; set; }

        public string Tag { get; set; }

        public ValidationCategory Category
        {
            get { return _category ?? ValidationCategory.Error; }
            set { _category = value; }
        }

        protected abstract Validator DoCreateValidator(Type targetType);

        /// <summary>
        /// The validator with this attribute's message template, tag and category.
        /// </summary>
        public Validator CreateValidator(Type targetType)
        {
            Validator validator = DoCreateValidator(targetType);
            if (!string.IsNullOrEmpty(MessageTemplate))
                validator.MessageTemplate = MessageTemplate;
            if (Tag != null)
                validator.Tag = Tag;
            if (_category.HasValue)
                validator.Category = _category.Value;
            return validator;
        }
    }

    /// <summary>
    /// A rule attribute whose rule can be negated.
    /// </summary>
    public abstract class ValueValidatorAttribute : ValidatorAttribute
    {
        public bool Negated { get; set; }
    }

    /// <summary>
    /// Builds the validator of a type from the rule attributes of its members and its self-validation
    /// methods, for one ruleset.
    /// </summary>
    public static class ValidationFactory
    {
        private static readonly Dictionary<string, Validator> _cache = new Dictionary<string, Validator>();

        public static Validator CreateValidatorFromAttributes(Type targetType, string ruleset)
        {
            if (targetType == null)
                throw new ArgumentNullException("targetType");
            ruleset = ruleset ?? string.Empty;
            string cacheKey = targetType.AssemblyQualifiedName + "|" + ruleset;
            lock (_cache)
            {
                Validator validator;
                if (!_cache.TryGetValue(cacheKey, out validator))
                {
                    validator = new Validators.TypeValidator(targetType, ruleset);
                    _cache[cacheKey] = validator;
                }
                return validator;
            }
        }
    }
}

namespace ZalsaRen.Common.Validation
{
    /// <summary>Shortcuts of the block: is an object valid for a ruleset — by default the one its own Ruleset property names.</summary>
    public static class ValidatorUtils
    {
        public static bool IsValid(this object target)
        {
            PropertyInfo p = target.GetType().GetProperty("Ruleset", typeof(string));
            return IsValid(target, p == null ? string.Empty : (string)p.GetValue(target, null));
        }

        public static bool IsValid(this object target, string ruleset)
        {
            return ValidationFactory.CreateValidatorFromAttributes(target.GetType(), ruleset).Validate(target).IsValid;
        }
    }
}
