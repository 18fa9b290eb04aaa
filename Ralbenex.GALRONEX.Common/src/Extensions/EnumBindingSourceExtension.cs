using System;
using System.Windows.Markup;

namespace Ralbenex.GALRONEX.Common.Extensions
{
    /// <summary>
    /// Extension de Binding pour les Enums.<br />
    /// XAML : ItemsSource="{Binding Source={common:EnumBindingSource {x:Type EnumType:MonEnum}}}"
    /// </summary>
    public class EnumBindingSourceExtension : MarkupExtension
    {
        private Type _enumType;
        /// <summary>
        /// Accepts an enum type or Nullable of an enum type, and rejects anything else when it is
        /// set. Null is allowed here but fails in ProvideValue.
        /// </summary>
        public Type EnumType
        {
            get { return this._enumType; }
            set
            {
                if (value != this._enumType)
                {
                    if (null != value)
                    {
                        Type enumType = Nullable.GetUnderlyingType(value) ?? value;

                        if (!enumType.IsEnum)
                            throw new ArgumentException("Type must be for an Enum.");
                    }

                    this._enumType = value;
                }
            }
        }

        /// <summary>Constructeur Par défaut de l'EnumBindinSourceExtension.</summary>
        public EnumBindingSourceExtension() { }

        /// <summary>Constructeur avec le type de l'énumération en paramètre</summary>
        /// <param name="enumType">Type de l'énumération à lier</param>
        public EnumBindingSourceExtension(Type enumType)
        {
            this.EnumType = enumType;
        }

        /// <summary>Fournit la source du binding et retourne un tableau des valeurs de l'énumération.</summary>
        /// <returns>Un array de valeur de l'énumération <see cref="T:System.Array"/> </returns>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (null == this._enumType)
                throw new InvalidOperationException("The EnumType must be specified.");

            Type actualEnumType = Nullable.GetUnderlyingType(this._enumType) ?? this._enumType;
            Array enumValues = Enum.GetValues(actualEnumType);

            // For a nullable enum, the result gets one extra leading slot so a binding can offer
            // "no value". The default of an enum array is 0, not null.
            if (actualEnumType == this._enumType)
                return enumValues;

            Array tempArray = Array.CreateInstance(actualEnumType, enumValues.Length + 1);
            enumValues.CopyTo(tempArray, 1);
            return tempArray;
        }
    }
}
