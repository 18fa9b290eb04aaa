using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.PervalBien.Business
{
    /// <summary>
    /// Âge d'un bénéficiaire
    /// </summary>
    public class AgeBeneficiaireType : INotifyPropertyChanged, ICloneable
    {
        private string _ageString;

        /// <summary>
        /// Numéro du bénéficiaire
        /// </summary>
        [DomainValidator(new object[] { 0 }, MessageTemplate = "Doit être différent de zéro", Negated = true, Ruleset = "Ruleset2007")]
        [DomainValidator(new object[] { 0 }, MessageTemplate = "Doit être différent de zéro", Negated = true, Ruleset = "Ruleset2008")]
        [XmlAttribute(AttributeName = "numero")]
        public int Numero
        {
            get { return this._Numero; }
            set
            {
                if (this._Numero != value)
                {
                    this._Numero = value;
                    NotifyPropertyChanged("Numero");
                }
            }
        }

        /// <summary>
        /// Âge du bénéficiaire
        /// </summary>
        public int Age
        {
            get { return this._Age; }
            set
            {
                if (this._Age != value)
                {
                    this._Age = value;
                    NotifyPropertyChanged("Age");
                }
            }
        }

        /// <summary>
        /// Âge du bénéficiaire sous forme de texte
        /// </summary>
        public string AgeString
        {
            get { return this._ageString; }
            set
            {
                // AgeString is stored independently of Age; setting one never updates the other.
                if (this._ageString != value)
                {
                    this._ageString = value;
                    NotifyPropertyChanged("AgeString");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public override bool Equals(object obj)
        {
            // Only Numero and Age are compared, so two instances with different AgeString values
            // are equal.
            AgeBeneficiaireType other = (AgeBeneficiaireType)obj;
            if (Numero != other.Numero) return false;
            if (Age != other.Age) return false;
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        private int _Numero = 0;
        private int _Age = 0;

        /// <summary>
        /// Constructeur
        /// </summary>
        public AgeBeneficiaireType()
        {
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="numero"></param>
        /// <param name="Age"></param>
        public AgeBeneficiaireType(int numero, int Age)
        {
            // Fields are set directly, so construction raises no PropertyChanged.
            this._Numero = numero;
            this._Age = Age;
        }

        /// <summary>
        /// Builds an instance which is a deep copy of another instance.
        /// </summary>
        /// <param name="source">the source instance</param>
        public AgeBeneficiaireType(AgeBeneficiaireType source)
        {
            // Only Numero and Age are copied. AgeString of the new instance stays null.
            this._Numero = source._Numero;
            this._Age = source._Age;
        }

        /// <summary>
        /// Creates a copy of this instance
        /// </summary>
        /// <returns>a copy of this instance</returns>
        public object Clone()
        {
            // Deep clone
            return new AgeBeneficiaireType(this);
        }
    }
}
