// A stand-in for the Enterprise-Library-style validation block: its attribute validators (not null, string length,
// regular expression, range, domain, nested object and collection, self validation). Written from its callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace ZalsaRen.Common.Validation.Validators
{
    public enum RangeBoundaryType
    {
        Ignore,
        Inclusive,
        Exclusive
    }

    /// <summary>
    /// Validates an object against the rule attributes of its type for one ruleset: the rules of
    /// the class, of each property and field, and the self-validation methods.
    /// </summary>
    internal class TypeValidator : Validator
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        [ThreadStatic]
        private static HashSet<object> _inProgress;

        private readonly string _ruleset;
        private readonly List<Validator> _classValidators = new List<Validator>();
        private readonly List<KeyValuePair<MemberInfo, Validator>> _memberValidators = new List<KeyValuePair<MemberInfo, Validator>>();
        private readonly List<MethodInfo> _selfValidations = new List<MethodInfo>();

        internal TypeValidator(Type type, string ruleset)
            : base(null, null)
        {
            _ruleset = ruleset;
            foreach (ValidatorAttribute attribute in type.GetCustomAttributes(typeof(ValidatorAttribute), true))
                if (attribute.Ruleset == ruleset)
                    _classValidators.Add(attribute.CreateValidator(type));

            var seen = new HashSet<string>();
            bool hasSelfValidation = false;
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                hasSelfValidation |= t.GetCustomAttributes(typeof(HasSelfValidationAttribute), false).Length > 0;
                foreach (MemberInfo member in t.GetProperties(Members).Cast<MemberInfo>().Concat(t.GetFields(Members)))
                {
                    if (!seen.Add(member.Name) || IsDisabled(member))
                        continue;
                    Type memberType = member is PropertyInfo ? ((PropertyInfo)member).PropertyType : ((FieldInfo)member).FieldType;
                    foreach (ValidatorAttribute attribute in member.GetCustomAttributes(typeof(ValidatorAttribute), false))
                        if (attribute.Ruleset == ruleset)
                            _memberValidators.Add(new KeyValuePair<MemberInfo, Validator>(member, attribute.CreateValidator(memberType)));
                }
                foreach (MethodInfo method in t.GetMethods(Members))
                    foreach (SelfValidationAttribute attribute in method.GetCustomAttributes(typeof(SelfValidationAttribute), false))
                        if (attribute.Ruleset == ruleset && IsSelfValidationMethod(method))
                            _selfValidations.Add(method);
            }
            if (!hasSelfValidation)
                _selfValidations.Clear();
        }

        /// <summary>
        /// A member marked DisableHierarchicalValidation for this ruleset is left out of it.
        /// </summary>
        private bool IsDisabled(MemberInfo member)
        {
            foreach (object attribute in member.GetCustomAttributes(false))
            {
                if (attribute.GetType().Name != "DisableHierarchicalValidationAttribute")
                    continue;
                PropertyInfo ruleset = attribute.GetType().GetProperty("Ruleset");
                if (ruleset != null && Equals(ruleset.GetValue(attribute, null), _ruleset))
                    return true;
            }
            return false;
        }

        private static bool IsSelfValidationMethod(MethodInfo method)
        {
            ParameterInfo[] parameters = method.GetParameters();
            return method.ReturnType == typeof(void) && parameters.Length == 1 && parameters[0].ParameterType == typeof(ValidationResults);
        }

        protected override string DefaultMessageTemplate
        {
            get { return string.Empty; }
        }

        protected internal override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (objectToValidate == null)
                return;
            if (_inProgress == null)
                _inProgress = new HashSet<object>(ReferenceComparer.Instance);
            var visit = new KeyValuePair<object, string>(objectToValidate, _ruleset);
            // An object met again while it is being validated (a cycle) is not validated twice.
            if (!_inProgress.Add(visit))
                return;
            try
            {
                foreach (Validator validator in _classValidators)
                    validator.DoValidate(objectToValidate, objectToValidate, null, validationResults);
                foreach (var pair in _memberValidators)
                {
                    object value;
                    try
                    {
                        value = pair.Key is PropertyInfo ? ((PropertyInfo)pair.Key).GetValue(objectToValidate, null) : ((FieldInfo)pair.Key).GetValue(objectToValidate);
                    }
                    catch (TargetInvocationException e)
                    {
                        LogValidationResult(validationResults, e.InnerException.Message, objectToValidate, pair.Key.Name);
                        continue;
                    }
                    pair.Value.DoValidate(value, objectToValidate, pair.Key.Name, validationResults);
                }
                foreach (MethodInfo method in _selfValidations)
                {
                    try
                    {
                        method.Invoke(objectToValidate, new object[] { validationResults });
                    }
                    catch (TargetInvocationException e)
                    {
                        LogValidationResult(validationResults, e.InnerException.Message, objectToValidate, method.Name);
                    }
                }
            }
            finally
            {
                _inProgress.Remove(visit);
            }
        }

        private class ReferenceComparer : IEqualityComparer<object>
        {
            internal static readonly ReferenceComparer Instance = new ReferenceComparer();

            public new bool Equals(object x, object y)
            {
                var a = (KeyValuePair<object, string>)x;
                var b = (KeyValuePair<object, string>)y;
                return ReferenceEquals(a.Key, b.Key) && a.Value == b.Value;
            }

            public int GetHashCode(object obj)
            {
                var a = (KeyValuePair<object, string>)obj;
                return RuntimeHelpers.GetHashCode(a.Key) ^ a.Value.GetHashCode();
            }
        }
    }

    /// <summary>
    /// A rule on a value of any type that can be negated.
    /// </summary>
    public abstract class NegatableValidator : Validator
    {
        protected NegatableValidator(bool negated)
            : base(null, null)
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

        protected void Check(bool isValid, object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (isValid == Negated)
                LogValidationResult(validationResults, GetMessage(objectToValidate, key), currentTarget, key);
        }
    }

    /// <summary>The value must not be null.</summary>
    public class NotNullValidator : NegatableValidator
    {
        public NotNullValidator() : this(false) { }

        public NotNullValidator(bool negated) : base(negated) { }

        protected internal override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            Check(objectToValidate != null, objectToValidate, currentTarget, key, validationResults);
        }

        protected override string DefaultNonNegatedMessageTemplate { get { return "La valeur doit être renseignée."; } }

        protected override string DefaultNegatedMessageTemplate { get { return "La valeur ne doit pas être renseignée."; } }
    }

    public class NotNullValidatorAttribute : ValueValidatorAttribute
    {
        protected override Validator DoCreateValidator(Type targetType)
        {
            return new NotNullValidator(Negated);
        }
    }

    /// <summary>The length of the text must lie within the bounds; null has no length and fails.</summary>
    public class StringLengthValidator : ValueValidator<string>
    {
        private readonly int _lower, _upper;
        private readonly RangeBoundaryType _lowerType, _upperType;

        public StringLengthValidator(int upperBound)
            : this(0, RangeBoundaryType.Ignore, upperBound, RangeBoundaryType.Inclusive, false) { }

        public StringLengthValidator(int lowerBound, int upperBound)
            : this(lowerBound, RangeBoundaryType.Inclusive, upperBound, RangeBoundaryType.Inclusive, false) { }

        public StringLengthValidator(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType, bool negated)
            : base(null, null, negated)
        {
            _lower = lowerBound;
            _lowerType = lowerBoundType;
            _upper = upperBound;
            _upperType = upperBoundType;
        }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            bool valid = objectToValidate != null
                && RangeChecker.IsInRange(objectToValidate.Length, _lower, _lowerType, _upper, _upperType);
            Check(valid, objectToValidate, currentTarget, key, validationResults);
        }

        protected override string GetMessage(object objectToValidate, string key)
        {
            return Format(MessageTemplate, objectToValidate, key, Tag, _lower, _upper);
        }

        internal static string Format(string template, params object[] args)
        {
            try
            {
                return string.Format(CultureInfo.CurrentCulture, template ?? string.Empty, args);
            }
            catch (FormatException)
            {
                return template;
            }
        }

        protected override string DefaultNonNegatedMessageTemplate { get { return "La longueur doit être comprise entre {3} et {4} caractères."; } }

        protected override string DefaultNegatedMessageTemplate { get { return "La longueur ne doit pas être comprise entre {3} et {4} caractères."; } }
    }

    public class StringLengthValidatorAttribute : ValueValidatorAttribute
    {
        private readonly int _lower, _upper;
        private readonly RangeBoundaryType _lowerType, _upperType;

        public StringLengthValidatorAttribute(int upperBound)
            : this(0, RangeBoundaryType.Ignore, upperBound, RangeBoundaryType.Inclusive) { }

        public StringLengthValidatorAttribute(int lowerBound, int upperBound)
            : this(lowerBound, RangeBoundaryType.Inclusive, upperBound, RangeBoundaryType.Inclusive) { }

        public StringLengthValidatorAttribute(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType)
        {
            _lower = lowerBound;
            _lowerType = lowerBoundType;
            _upper = upperBound;
            _upperType = upperBoundType;
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            return new StringLengthValidator(_lower, _lowerType, _upper, _upperType, Negated);
        }
    }

    /// <summary>The text must match the pattern; null fails.</summary>
    public class RegexValidator : ValueValidator<string>
    {
        private readonly Regex _regex;

        public RegexValidator(string pattern) : this(pattern, RegexOptions.None, false) { }

        public RegexValidator(string pattern, RegexOptions options, bool negated)
            : base(null, null, negated)
        {
            Pattern = pattern;
            _regex = new Regex(pattern, options);
        }

        public string Pattern { get; private set; }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            Check(objectToValidate != null && _regex.IsMatch(objectToValidate), objectToValidate, currentTarget, key, validationResults);
        }

        protected override string DefaultNonNegatedMessageTemplate { get { return "La valeur ne respecte pas le format attendu."; } }

        protected override string DefaultNegatedMessageTemplate { get { return "La valeur ne doit pas respecter ce format."; } }
    }

    public class RegexValidatorAttribute : ValueValidatorAttribute
    {
        private readonly string _pattern;

        public RegexValidatorAttribute(string pattern)
        {
            _pattern = pattern;
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            // This stub always compiles the pattern with RegexOptions.None because its attribute
            // takes no options. The library's RegexValidatorAttribute has an Options property that
            // is passed on to the validator.
            return new RegexValidator(_pattern, RegexOptions.None, Negated);
        }
    }

    internal static class RangeChecker
    {
        internal static bool IsInRange(IComparable value, IComparable lower, RangeBoundaryType lowerType, IComparable upper, RangeBoundaryType upperType)
        {
            if (lowerType != RangeBoundaryType.Ignore)
            {
                int c = value.CompareTo(lower);
                if (c < 0 || (c == 0 && lowerType == RangeBoundaryType.Exclusive))
                    return false;
            }
            if (upperType != RangeBoundaryType.Ignore)
            {
                int c = value.CompareTo(upper);
                if (c > 0 || (c == 0 && upperType == RangeBoundaryType.Exclusive))
                    return false;
            }
            return true;
        }
    }

    /// <summary>The value must lie within the bounds; numbers of any type are compared as numbers.</summary>
    public class RangeValidator : NegatableValidator
    {
        private readonly IComparable _lower, _upper;
        private readonly RangeBoundaryType _lowerType, _upperType;

        public RangeValidator(IComparable lowerBound, RangeBoundaryType lowerBoundType, IComparable upperBound, RangeBoundaryType upperBoundType, bool negated)
            : base(negated)
        {
            _lower = lowerBound;
            _lowerType = lowerBoundType;
            _upper = upperBound;
            _upperType = upperBoundType;
        }

        protected internal override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            bool valid = false;
            if (objectToValidate is IComparable)
            {
                try
                {
                    valid = RangeChecker.IsInRange((IComparable)objectToValidate, As(_lower, objectToValidate), _lowerType, As(_upper, objectToValidate), _upperType);
                }
                catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException || e is ArgumentException)
                {
                    valid = false;
                }
            }
            Check(valid, objectToValidate, currentTarget, key, validationResults);
        }

        private static IComparable As(IComparable bound, object value)
        {
            return bound == null ? null : (IComparable)Convert.ChangeType(bound, value.GetType(), CultureInfo.InvariantCulture);
        }

        protected override string GetMessage(object objectToValidate, string key)
        {
            return StringLengthValidator.Format(MessageTemplate, objectToValidate, key, Tag, _lower, _upper);
        }

        protected override string DefaultNonNegatedMessageTemplate { get { return "La valeur doit être comprise entre {3} et {4}."; } }

        protected override string DefaultNegatedMessageTemplate { get { return "La valeur ne doit pas être comprise entre {3} et {4}."; } }
    }

    public class RangeValidatorAttribute : ValueValidatorAttribute
    {
        private readonly IComparable _lower, _upper;
        private readonly RangeBoundaryType _lowerType, _upperType;

        /// <summary>
        /// This stub's attribute takes only int bounds. The library's RangeValidatorAttribute also
        /// has constructors for bounds of other types, such as double.
        /// </summary>
        public RangeValidatorAttribute(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType)
        {
            _lower = lowerBound;
            _lowerType = lowerBoundType;
            _upper = upperBound;
            _upperType = upperBoundType;
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            return new RangeValidator(_lower, _lowerType, _upper, _upperType, Negated);
        }
    }

    /// <summary>The value must be one of the listed values.</summary>
    public class DomainValidator : NegatableValidator
    {
        private readonly object[] _domain;

        public DomainValidator(bool negated, params object[] domain)
            : base(negated)
        {
            _domain = domain ?? new object[0];
        }

        protected internal override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            Check(_domain.Any(d => Equals(d, objectToValidate)), objectToValidate, currentTarget, key, validationResults);
        }

        protected override string DefaultNonNegatedMessageTemplate { get { return "La valeur n'est pas dans la liste des valeurs permises."; } }

        protected override string DefaultNegatedMessageTemplate { get { return "Cette valeur n'est pas permise."; } }
    }

    public class DomainValidatorAttribute : ValueValidatorAttribute
    {
        private readonly object[] _domain;

        public DomainValidatorAttribute(params object[] domain)
        {
            _domain = domain;
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            return new DomainValidator(Negated, _domain);
        }
    }

    /// <summary>
    /// Validates the object held by a member with the rules of its own type, for the target ruleset.
    /// Its results are added as they are (their target is the nested object). Null is not checked here.
    /// </summary>
    public class ObjectValidator : Validator
    {
        private readonly string _targetRuleset;

        public ObjectValidator(string targetRuleset)
            : base(null, null)
        {
            _targetRuleset = targetRuleset ?? string.Empty;
        }

        protected override string DefaultMessageTemplate
        {
            get { return string.Empty; }
        }

        protected internal override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (objectToValidate == null)
                return;
            ValidationFactory.CreateValidatorFromAttributes(objectToValidate.GetType(), _targetRuleset)
                .DoValidate(objectToValidate, objectToValidate, null, validationResults);
        }
    }

    public class ObjectValidatorAttribute : ValidatorAttribute
    {
        private readonly string _targetRuleset;

        public ObjectValidatorAttribute() : this(string.Empty) { }

        public ObjectValidatorAttribute(string targetRuleset)
        {
            _targetRuleset = targetRuleset;
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            return new ObjectValidator(_targetRuleset);
        }
    }

    /// <summary>
    /// Validates each element of a collection with the rules of its type, for the target ruleset.
    /// An element that is not of the expected type fails.
    /// </summary>
    public class ObjectCollectionValidator : Validator
    {
        private readonly Type _elementType;
        private readonly string _targetRuleset;

        public ObjectCollectionValidator(Type elementType, string targetRuleset)
            : base(null, null)
        {
            _elementType = elementType;
            _targetRuleset = targetRuleset ?? string.Empty;
        }

        protected override string DefaultMessageTemplate
        {
            get { return "L'élément n'est pas du type {0}."; }
        }

        protected internal override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            var collection = objectToValidate as IEnumerable;
            if (collection == null)
                return;
            foreach (object element in collection)
            {
                if (element == null)
                    continue;
                if (_elementType != null && !_elementType.IsInstanceOfType(element))
                {
                    LogValidationResult(validationResults, StringLengthValidator.Format(MessageTemplate, _elementType.Name), currentTarget, key);
                    continue;
                }
                ValidationFactory.CreateValidatorFromAttributes(element.GetType(), _targetRuleset)
                    .DoValidate(element, element, null, validationResults);
            }
        }
    }

    public class ObjectCollectionValidatorAttribute : ValidatorAttribute
    {
        private readonly Type _elementType;
        private readonly string _targetRuleset;

        public ObjectCollectionValidatorAttribute(Type elementType) : this(elementType, string.Empty) { }

        public ObjectCollectionValidatorAttribute(Type elementType, string targetRuleset)
        {
            _elementType = elementType;
            _targetRuleset = targetRuleset;
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            return new ObjectCollectionValidator(_elementType, _targetRuleset);
        }
    }

    /// <summary>
    /// Marks a method void M(ValidationResults) that validates its object for a ruleset; it runs
    /// only when the class carries HasSelfValidation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class SelfValidationAttribute : Attribute
    {
        private string _ruleset = string.Empty;

        public string Ruleset
        {
            get { return _ruleset; }
            set { _ruleset = value ?? string.Empty; }
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class HasSelfValidationAttribute : Attribute
    {
    }
}
