/*
 * Groups a Propriete part and a Jouissance part into one serializable object and creates each part
 * on first read, so neither getter ever returns null. Dirty checks and cleaning are passed on to
 * both parts. Validation under the AvantContrat2010 rulesets reaches the parts through the object
 * validators on the two properties, because this class's own self-validation methods add no
 * results.
 */
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Linq.Expressions;
using System;
using ZalsaRen.Common.Validation.Validators;
namespace Ralbenex.WinNotaires.AvantContrat.Business
{
    [Serializable, XmlRoot("NatureType", IsNullable = false), XmlType(TypeName = "NatureType")]
    [HasSelfValidationAttribute]
    public class Nature : DirtyNotifyPropertyChangeBase
    {
        protected Propriete _propriete;
        protected Jouissance _jouissance;

        [XmlElement("propriete"),
        Libelle("Propriété"),
        Category("Informations générales"),
        ObjectValidatorAttribute("AvantContrat2010", Ruleset = "AvantContrat2010"),
        ObjectValidatorAttribute("AvantContrat2010Warning", Ruleset = "AvantContrat2010Warning")]
        public Propriete Propriete
        {
            get
            {
                // A null assigned through the setter is replaced by a new empty instance on the
                // next read, so callers and XML serialization always get an object.
                if (_propriete == null) _propriete = new Propriete();
                return _propriete;
            }
            set
            {
                // This is a reference comparison, so assigning the same instance again raises no
                // change notification.
                if (_propriete != value)
                {
                    _propriete = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Propriete));
                }
            }
        }

        [XmlElement("jouissance"),
        Libelle("Jouissance"),
        Category("Informations générales"),
        ObjectValidatorAttribute("AvantContrat2010", Ruleset = "AvantContrat2010"),
        ObjectValidatorAttribute("AvantContrat2010Warning", Ruleset = "AvantContrat2010Warning")]
        public Jouissance Jouissance
        {
            get
            {
                if (_jouissance == null) _jouissance = new Jouissance();
                return _jouissance;
            }
            set
            {
                // This follows the same rule as the Propriete setter: only a different instance is
                // stored and notified.
                if (_jouissance != value)
                {
                    _jouissance = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Jouissance));
                }
            }
        }

        /// <summary>
        /// Indique si l'instance a été modifiée
        /// </summary>
        public override bool IsDirty()
        {
            // Any dirty part makes the whole object dirty, even when its own flag is clear.
            // Reading through the getters creates any missing part before it is checked.
            if (Propriete.IsDirty()) return true;
            if (Jouissance.IsDirty()) return true;

            return base.IsDirty();
        }

        public override void MarkClean()
        {
            // Clears this object's own state first and then both parts. The getters create a
            // missing part so that it is cleaned too.
            base.MarkClean();
            Propriete.MarkClean();
            Jouissance.MarkClean();
        }
        #region Validation AvantContrat

        /// <summary>
        /// This method is empty: the checks for this ruleset come from the ObjectValidator
        /// attributes on the two properties.
        /// </summary>
        [SelfValidation(Ruleset = "AvantContrat2010")]
        void Validate2010(ValidationResults results)
        {
        }

        [SelfValidation(Ruleset = "AvantContrat2010Warning")]
        void Validate2010Warning(ValidationResults results)
        {
        }

        #endregion  //  Fin Validation AvantContrat
    }
}
