/*
 * Base for the parties of the record, natural and legal persons, adding a party type and an
 * identifier to the address fields inherited from AdresseBase. Subclasses supply GetLibelle, which
 * feeds both Libelle and ToString. Every property change notification is followed by one for
 * Libelle, so displayed labels stay current. The XmlInclude attributes let XmlSerializer read and
 * write both concrete party types through this base type.
 */
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common.Extensions;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.PervalBien.Common;

namespace Ralbenex.WinNotaires.PervalBien.Business
{
    [XmlInclude(typeof(PersonnePhysiquePerval))]
    [XmlInclude(typeof(PersonneMoralePerval))]
    public abstract class PartieBase:  AdresseBase, Ralbenex.Common.ILibelle
    {
        protected EnumTypePartie _enumTypePartie;
        protected string _identifiant;
        
        public abstract string GetLibelle();
        
        public EnumTypePartie TypePartie
        {
            get { return _enumTypePartie; }
            set
            {
                if (_enumTypePartie != value)
                {
                    _enumTypePartie = value;
                    NotifyPropertyChanged("TypePartie");
                }
            }
        }

        [Libelle("Identifiant unique de la partie.")]
        [StringLengthValidator(1, 10, Ruleset = "Perval4_1")]
        public string Identifiant
        {
            get { return _identifiant; }
            set
            {
                if (_identifiant != value)
                {
                    _identifiant = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Identifiant));
                }
            }
        }
        /// <summary>
        /// Subclasses override this and call it first. The setters raise notifications only for
        /// values that differ.
        /// </summary>
        public virtual void CopyFrom(PartieBase src)
        {
            Copyfrom(src as AdresseBase);
            Identifiant = src.Identifiant;
        }


        #region IClonable Membres

        public object Clone()
        {
            return CloneTools.CreateClone(this);
        }

        #endregion

        #region ILibelle Membres

        public string Libelle
        {
            get { return  GetLibelle(); }
        }

        #endregion

        protected override void NotifyPropertyChanged(string propertyName)
        {
            // Raising "Libelle" calls this method again, but the name check stops it there, so
            // each change gives two notifications, for example "Identifiant" then "Libelle".
            base.NotifyPropertyChanged(propertyName);
            if (propertyName != this.GetPropertyName(o=>o.Libelle))
            {
                NotifyPropertyChanged(this.GetPropertyName(o=>o.Libelle));
            }
        }

        public override string ToString()
        {
            return GetLibelle();
        }
    }
}
