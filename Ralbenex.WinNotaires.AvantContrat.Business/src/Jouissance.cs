/*
 * Describes how the property is occupied: an occupation code that must be chosen, and a flag
 * labelled as the tenant and the owner being the same party. Each setter raises a change
 * notification only when the value really changes. The only rule comes from the validator
 * attribute on Occupation.
 */
using System;
using System.ComponentModel;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using System.Xml.Serialization;
using RegexValidatorAttribute=ZalsaRen.Common.Validation.Validators.RegexValidatorAttribute;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
namespace Ralbenex.WinNotaires.AvantContrat.Business
{
    
    /// <summary>
    /// <para>Précise les conditions d'occupation.</para>
    /// </summary>
    [Serializable()]
    [XmlRootAttribute(ElementName="jouissance", IsNullable=false)]
    [HasSelfValidation]
    public class Jouissance : DirtyNotifyPropertyChangeBase
    {
        #region Champs
        /// <summary>
        /// Starts at "_", which the DomainValidator turns down, so a new instance fails
        /// AvantContrat2010 until an occupation is chosen.
        /// </summary>
        protected  EnumOccupation _occupation = EnumOccupation._;

        /// <summary>
        /// <para type="crochet">
        /// <remarks id="REMARCS1">
        /// Non défini dans les règles de gestion pour le champ <see cref="Jouissance.OccupationAcquereur"/>
        /// </remarks>
        /// </para>
        /// </summary>
        protected  bool _occupationAcquereur = false;

        #endregion

        [XmlElementAttribute("occupation")]
        [Libelle("Code occupation")]
        [Category("Informations générales")]
        [DomainValidator(new object[] { EnumOccupation._ }, Negated=true, Ruleset="AvantContrat2010", MessageTemplate="Doit être renseigné")]
        public EnumOccupation Occupation
        {
            get { return _occupation; }
            set
            {
                if (_occupation != value)
                {
                    _occupation = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Occupation));
                }
            }
        }

        /// <summary>
        /// Has no validator, so true and false are both accepted; it starts as false.
        /// </summary>
        [XmlElementAttribute("occupationAcquereur")]
        [Libelle("Confusion qualité locataire et propriétaire")]
        [Category("Informations générales")]
        public bool OccupationAcquereur
        {
            get { return _occupationAcquereur; }
            set
            {
                if (_occupationAcquereur != value)
                {
                    _occupationAcquereur = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.OccupationAcquereur)); 
                }
            }
        }
         
        [SelfValidation(Ruleset= "AvantContrat2010")]
        private void Validate2010(ValidationResults results)
        {
        }

        [SelfValidation(Ruleset= "AvantContrat2010Warning")]
        private void Validate2010Warning(ValidationResults results)
        {
        }
    }
}
