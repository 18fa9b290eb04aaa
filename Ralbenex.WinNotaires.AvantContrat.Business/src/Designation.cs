/*
 * Records which kind of dwelling is designated and holds the matching Appartement or Maison detail
 * object. Choosing a type puts a new detail object of that kind in place. Dirty tracking and clean
 * marking reach down into whichever detail objects exist. Through their attributes, the detail
 * objects are also validated under the AvantContrat2010 and AvantContrat2010Warning rulesets.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common;
using RegexValidatorAttribute=ZalsaRen.Common.Validation.Validators.RegexValidatorAttribute;

namespace Ralbenex.WinNotaires.AvantContrat.Business
{
    
    /// <summary>
    /// <para>Désigne l'immeuble</para>
    /// </summary>
    [Serializable()]
    [XmlRootAttribute(ElementName="DesignationType", IsNullable=false)]
    [XmlTypeAttribute(TypeName="DesignationType")]
    [HasSelfValidation]
    public class Designation : DirtyNotifyPropertyChangeBase
    {
        #region Champs
        protected  EnumTypeLogement _typeBien = EnumTypeLogement._;

        protected  Appartement _appartement;

        protected  Maison _maison;
        #endregion

        [XmlElementAttribute("typeBien")]
        [Libelle("Type de bien")]
        [Category("Informations générales")]
        [DomainValidator(new object[] { EnumTypeLogement._ }, Negated=true, Ruleset="AvantContrat2010", MessageTemplate="Doit être renseigné")]
        public EnumTypeLogement TypeBien
        {
            get { return _typeBien; }
            set
            {
                if (_typeBien != value)
                {
                    _typeBien = value;
                    // AP and MA each put a new object in place of the matching one, dropping what
                    // it held. The other object is kept, so after switching from AP to MA both can
                    // be non-null. Any other type creates nothing.
                    switch (_typeBien)
                    {
                        case EnumTypeLogement.AP:
                            // Assigned straight to the field, so no Appartement notification is
                            // raised; listeners learn of the change only through TypeBien.
                            _appartement = new Appartement();
                            break;
                        case EnumTypeLogement.MA:
                            _maison = new Maison();
                            break;
                        default:
                            break;
                    }
                    // Raised after the detail object is created, so a listener that reads
                    // Appartement or Maison when notified already sees the new object.
                    NotifyPropertyChanged(this.GetPropertyName(o =>  o.TypeBien));
                }
            }
        }

        [XmlElementAttribute("appartement")]
        [Libelle("Désignation de l'appartement")]
        [Category("Informations générales")]
        [ObjectValidator("AvantContrat2010", Ruleset="AvantContrat2010")]
        [ObjectValidator("AvantContrat2010Warning", Ruleset="AvantContrat2010Warning")]
        public Appartement Appartement
        {
            get { return _appartement; }
            set
            {
                if (_appartement != value)
                {
                    _appartement = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Appartement));
                }
            }
        }

        [XmlElementAttribute("maison")]
        [Libelle("Désignation de la maison")]
        [Category("Informations générales")]
        [ObjectValidator("AvantContrat2010", Ruleset="AvantContrat2010")]
        [ObjectValidator("AvantContrat2010Warning", Ruleset="AvantContrat2010Warning")]
        public Maison Maison
        {
            get { return _maison; }
            set
            {
                if (_maison != value)
                {
                    _maison = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Maison));
                }
            }
        }
        public override bool IsDirty()
        {
            // The null checks are needed because either detail object may be missing. A dirty
            // child makes the whole designation dirty even when its own fields are unchanged.
            if ((Appartement != null) && Appartement.IsDirty()) return true;
            if ((Maison != null) && Maison.IsDirty()) return true;
            return base.IsDirty();
        }

        public override void MarkClean()
        {
            // Clears this object first and then each child that exists, so children that are null
            // are simply skipped.
            base.MarkClean();
            if (Appartement != null) Appartement.MarkClean();
            if (Maison != null) Maison.MarkClean();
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
