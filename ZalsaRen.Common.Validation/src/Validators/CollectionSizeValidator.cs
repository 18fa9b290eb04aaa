/*
 * Checks that an enumerable value holds a number of elements between a lower bound and an optional
 * upper bound, and logs one result through LogValidationResult when it does not. DoValidate counts
 * the elements by enumerating them, then GetMessage picks a template and formats it with the
 * value, the key, Tag and both bounds.
 */
using System.Collections;
using System.Globalization;
using System.Collections.Generic;
using ZalsaRen.Common.Validation.Properties;

namespace ZalsaRen.Common.Validation.Validators
{
    /// <summary>
    /// Valider que la taille d'une collection est compris entre deux bornes
    /// </summary>
    public class CollectionSizeValidator : Validator
    {
        /// <summary>
        /// Limites min et max de la taille de la collection
        /// </summary>
        public CollectionSizeValidator(int minimumSize) : this(minimumSize, -1) { }
        /// <summary>
        /// A value of -1 means there is no bound: a negative maximum turns off the upper check, and
        /// a negative minimum can never be greater than a count.
        /// </summary>
        private int _minimumSize = -1;
        private int _maximumSize = -1;
        /// <summary>
        /// Limites min et max de la taille de la collection
        /// </summary>
        public CollectionSizeValidator(int minimumSize, int maximumSize)
            : base(null, null)
        {
            this._minimumSize = minimumSize;
            this._maximumSize = maximumSize;
        }

        /// <summary>
        /// A null value adds no result, so null passes this check.
        /// </summary>
        protected internal override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (objectToValidate != null)
            {
                //
                // get number of elements in the collection
                //
                IEnumerable vCollection = objectToValidate as IEnumerable;
                // A value that is not IEnumerable keeps the count at 0, so it fails only when the
                // minimum is above 0.
                int vcount = 0;
                if (vCollection != null)
                {
                    // The count comes from walking the whole sequence, so each validation
                    // enumerates it once in full.
                    foreach (object o in vCollection)
                        vcount++;
                }

                // Example: with bounds 1..3, a collection of 4 elements fails on the upper test.
                // With maximum -1, 4 elements pass and 0 elements fail.
                if ((vcount < this._minimumSize) || ((0 <= this._maximumSize) && (vcount > this._maximumSize)))
                {
                    this.LogValidationResult(validationResults,
                        GetMessage(objectToValidate, key),
                        currentTarget,
                        key);
                }
            }
        }

        protected override string GetMessage(object objectToValidate, string key)
        {
            string messageTemplate = this.MessageTemplate;

            // The specialised templates replace only the default range template, and a template
            // set by the caller is kept as it is. Equal bounds get the exact-length text, and a
            // negative maximum gets the minimum-only text.
            if (this._minimumSize == this._maximumSize && messageTemplate == DefaultMessageTemplate)
                messageTemplate = Resources.CollectionSizeValidatorExactLengthMessageTemplate;
            else if (this._maximumSize < 0 && messageTemplate == DefaultMessageTemplate)
                messageTemplate = Resources.CollectionSizeValidatorMinimumSizeMessageTemplate;


            // The placeholders are {0} the value, {1} the key, {2} Tag, {3} the minimum and {4}
            // the maximum.
            return string.Format(CultureInfo.CurrentUICulture, messageTemplate, objectToValidate, key, Tag, this._minimumSize, this._maximumSize);
        }

        protected override string DefaultMessageTemplate
        {
            get
            {
                return Resources.CollectionSizeValidatorRangeMessageTemplate;
            }
        }

    }
}
