using System;

namespace Ralbenex.GED.Metier
{
    /// <summary>
    /// Attribut personnalisé posé sur un membre d'énumération : sa valeur sous forme de chaîne (AttributsEnumeration).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class AttributPersonnalise : Attribute
    {
        private readonly string _value;

        public AttributPersonnalise(string value)
        {
            _value = value;
        }

        public string Value
        {
            get { return _value; }
        }
    }
}
