using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Reflection;


namespace Ralbenex.Common.WinUI.Design
{
    /// <summary>
    /// Modifications apportées aux propriétés des sous-controles
    /// </summary>
    public class RalbenexPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// Descripteur à modifier
        /// </summary>
        private PropertyDescriptor _descripteur;
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="descripteur">Valeurs des propriétés saisies</param>
        public RalbenexPropertyDescriptor(PropertyDescriptor descripteur)
            : base(descripteur)
        {
            // All reads, writes and flags go to this wrapped descriptor. Only reset and the
            // serialization check work by reflection on the component type instead.
            _descripteur = descripteur;
        }

        /// <summary>
        /// Dit si la propriété peut être resettée
        /// </summary>
        /// <param name="component">N/A</param>
        /// <returns>La réponse du descripteur modifié</returns>
        public override bool CanResetValue(object component)
        {
            // Whether a reset is offered comes from the wrapped descriptor. The reset itself calls
            // a public instance method named "Reset" plus the property name. If that method is
            // missing or not public, InvokeMember throws instead of resetting.
            return _descripteur.CanResetValue(component);
        }

        /// <summary>
        /// Objet dont la propriété est géré
        /// </summary>
        public override Type ComponentType
        {
            get 
            {
                // The type searched by reflection for the Reset and ShouldSerialize methods is
                // this component type, not the runtime type of the component.
                return _descripteur.ComponentType;
            }
        }

        /// <summary>
        /// Permet d'obtenir la valeur de la propriété
        /// </summary>
        /// <param name="component">N/A</param>
        /// <returns>N/A</returns>
        public override object GetValue(object component)
        {
            return _descripteur.GetValue(component);
        }

        /// <summary>
        /// Si la propriété peut être écrite
        /// </summary>
        public override bool IsReadOnly
        {
            get
            {
                return _descripteur.IsReadOnly;
            }
        }

        /// <summary>
        /// Dit le type de la propriété
        /// </summary>
        public override Type PropertyType
        {
            get
            {
                return _descripteur.PropertyType;
            }
        }

        /// <summary>
        /// Permet de resetter la propriété
        /// </summary>
        /// <param name="component">Le contrôle</param>
        public override void ResetValue(object component)
        {
            //Appel du reset de la propriété
            _descripteur.ComponentType.InvokeMember(
                "Reset" + _descripteur.Name,
                BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public,
                null,
                component,
                null);
            //Réinitialisation de la valeur
            SetValue(component, _descripteur.ComponentType.InvokeMember(
                _descripteur.Name,
                BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.Public,
                null,
                component,
                null));
        }
        /// <summary>
        /// Permet de modifier la valeur de la propriété
        /// </summary>
        /// <param name="component">N/A</param>
        /// <param name="value">Valeur de la propriété</param>
        public override void SetValue(object component, object value)
        {
            // ResetValue depends on this method. After calling Reset<Name>, it reads the property
            // back through a public getter and writes that value here, so the reset value also
            // goes through the wrapped descriptor.
            _descripteur.SetValue(component, value);
        }

        /// <summary>
        /// Permet de déterminer qu'il faut utiliser la valeur par défaut
        /// </summary>
        /// <param name="component">N/A</param>
        /// <returns>Valeur booléenne</returns>
        public override bool ShouldSerializeValue(object component)
        {
            // This calls a non-public instance method named "ShouldSerialize" plus the property
            // name; for BackColor that is ShouldSerializeBackColor. If no such method exists,
            // InvokeMember throws. If it returns anything other than a bool, the cast throws.
            return (bool)_descripteur.ComponentType.InvokeMember(
                "ShouldSerialize" + _descripteur.Name,
                BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.NonPublic,
                null,
                component,
                null);
        }
    }
}
