using System;

namespace ZalsaRen.Common.Validation.Validators
{
    /// <summary>
    /// Valider que la taille d'une collection est compris entre deux bornes
    /// </summary>
    [AttributeUsage(AttributeTargets.Class
                  | AttributeTargets.Method
                  | AttributeTargets.Property
                  | AttributeTargets.Field
                  | AttributeTargets.Parameter,
                    AllowMultiple = true,
                    Inherited = false)]
    public sealed class CollectionSizeValidatorAttribute : ValidatorAttribute
    {
        /// <summary>
        /// Limites min et max de la taille de la collection
        /// </summary>
        public CollectionSizeValidatorAttribute(int minimumSize) : this(minimumSize, -1) { }
        private int _minimumSize = -1;
        private int _maximumSize = -1;
        /// <summary>
        /// Limites min et max de la taille de la collection
        /// </summary>
        public CollectionSizeValidatorAttribute(int minimumSize, int maximumSize)
        {
            this._minimumSize = minimumSize;
            this._maximumSize = maximumSize;
        }

        /// <summary>
        /// Settable so the bounds can also be given as named attribute arguments.
        /// </summary>
        public int MinimumSize
        {
            get { return this._minimumSize; }
            set { this._minimumSize = value; }
        }

        public int MaximumSize
        {
            get { return this._maximumSize; }
            set { this._maximumSize = value; }
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            // The bounds are copied when the validator is created; later property changes do not
            // affect it.
            return new CollectionSizeValidator(this._minimumSize, this._maximumSize);
        }
    }
}
