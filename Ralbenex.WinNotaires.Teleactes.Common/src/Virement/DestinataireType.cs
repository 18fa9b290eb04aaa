/*
 * Describes one recipient of a transfer as an XML element of type Destinataire_Type: transaction
 * type, destination structure, recipient identifier, amount, IBAN and label. As in the request,
 * the amount is a double serialized through the US-culture string Montant_ForValidationOnly.
 * BuildOverrides2007 adds XmlIgnore overrides for a zero amount or a default IBAN before
 * serializing. IsEmpty tests whether every field is still at its initial value, and Equals
 * compares the IBAN and then the scalar fields.
 */
namespace Ralbenex.WinNotaires.Teleactes.Common.Virement
{
    using ZalsaRen.Common;
    using ZalsaRen.Common.Type;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Serialization;
    using ZalsaRen.Common.Validation.Validators;
    using ZalsaRen.WinNotaires.Common;

    [Serializable]
    [XmlType(TypeName = "Destinataire_Type")]

    public class DestinataireType : INotifyPropertyChanged
    {
        #region setter / getter
        /// <summary>
        /// The "_" member is both the initial value and the DefaultValue, so XmlSerializer omits
        /// this element while it is unset.
        /// </summary>
        private Enum_Type_Transaction type_transaction = Enum_Type_Transaction._;
        [NotNullValidator(MessageTemplate = "Doit être non nul", Ruleset = "Ruleset2007")]
        [XmlElement(ElementName = "type_transaction", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [DefaultValue(Enum_Type_Transaction._)]
        public Enum_Type_Transaction Type_transaction 
        {
            get { return type_transaction; }
            set { type_transaction = value; } 
        }


        private Enum_Structure_Destinatrice structure_destinataire = Enum_Structure_Destinatrice._;
        [NotNullValidator(MessageTemplate = "Doit être non nul", Ruleset = "Ruleset2007")]
        [XmlElement(ElementName = "structure_destinataire", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [DefaultValue(Enum_Structure_Destinatrice._)]
        public Enum_Structure_Destinatrice Structure_destinataire 
        {
            get { return structure_destinataire; }
            set { structure_destinataire = value; }
        }

        private string identifiant_destinataire = string.Empty;
        [XmlElement(ElementName = "identifiant_destinataire", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [DefaultValue("")]
        public string Identifiant_destinataire 
        {
            get { return identifiant_destinataire; }
            set { identifiant_destinataire = value; }
        }

        /// <summary>
        /// This setter neither rounds nor raises an event; only the string setter below raises
        /// "Montant".
        /// </summary>
        private double montant;
        [XmlIgnore]
        public double Montant 
        { 
            get { return montant; }
            set { montant = value; }
        }
        /// <summary>
        /// The two-decimal pattern applies only in Ruleset2007; for example 12.5 is written as
        /// "12.50" and passes, while 12.345 is written as "12.345" and fails.
        /// </summary>
        [RegexValidator(@"^[0-9]{1,10}\.[0-9]{2}$", MessageTemplate = "numérique avec 10 entiers, un point décimal et 2 décimales.", Ruleset = "Ruleset2007")]
        [XmlElement(ElementName = "montant", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Montant_ForValidationOnly
        {
            get
            {
                return montant.ToString("0.00#########",Constantes.US_CULTURE);
            }
            set
            {
                double montant_;
                // Text that does not parse leaves the amount unchanged with no error; "1,234.50"
                // is accepted and becomes 1234.5.
                if (double.TryParse(value,NumberStyles.Any, Constantes.US_CULTURE, out montant_))
                {
                    if (montant != montant_)
                    {
                        montant = montant_;
                        NotifyPropertyChanged("Montant");
                    }
                }
            }
        }

        private IbanType iban;
        [XmlElement(Type = typeof(IbanType), ElementName = "iban", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public IbanType Iban 
        {
            get
            {
                // Created on first read, so the getter never returns null; Equals reads the field
                // instead, so comparing does not create an IBAN.
                if (iban == null)
                    iban = new IbanType();
                return iban;
            }
            set { iban = value; }
        }

        /// <summary>
        /// Unlike the other string fields, this one starts as null rather than empty.
        /// </summary>
        private string libelle;
        [XmlElement(ElementName = "libelle", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [DefaultValue("")]
        public string Libelle 
        { 
            get { return libelle; }
            set { libelle = value; }
        }
    
        #endregion

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

        }

        #endregion

        #region Overrides

        public void BuildOverrides2007(System.Xml.Serialization.XmlAttributeOverrides overrides)
        {
            // One XmlAttributes object marked XmlIgnore is reused for every override added here.
            System.Xml.Serialization.XmlAttributes xa = new System.Xml.Serialization.XmlAttributes();
            xa.XmlIgnore = true;

            // Overrides apply to the type, not to this instance, so with a zero amount the
            // "montant" element is dropped for every DestinataireType serialized with these
            // overrides.
            if (Montant==0)
            {
                overrides.Add(typeof(DestinataireType), "Montant_ForValidationOnly", xa);
            }
            if (Iban.HasAllPropertiesSetToDefaultValues())
            {
                overrides.Add(typeof(DestinataireType), "Iban", xa);
            }
            else
            {
                // A filled IBAN is kept, and IbanType adds its own overrides for its members.
                Iban.BuildOverrides2007(overrides);
            }
        }

        #endregion

        #region Equality

        public override bool Equals(object obj)
        {
            DestinataireType destinataireType = obj as DestinataireType;
            if (destinataireType == null)
            {
                return false;
            }

            // If Fonctions.AreComparable rejects the two IBAN fields, the recipients differ;
            // otherwise IbanType.Equals decides when this field is set.
            if (Fonctions.AreComparable(iban, destinataireType.iban))
            {
                if (iban != null && !iban.Equals(destinataireType.iban))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            
            if (Identifiant_destinataire != destinataireType.Identifiant_destinataire ||
                Libelle != destinataireType.Libelle ||
                Montant != destinataireType.Montant ||
                Structure_destinataire != destinataireType.structure_destinataire ||
                Type_transaction != destinataireType.Type_transaction)
                return false;
            else 
                return true;
        }

        #endregion

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }

        public bool IsEmpty()
        {
            // Strings must equal string.Empty exactly, so a null Libelle or identifier makes this
            // return false; reading Iban here creates one if none exists.
            if (this.Iban.HasAllPropertiesSetToDefaultValues() && this.Identifiant_destinataire == string.Empty && this.Libelle==string.Empty 
                && this.Montant == 0 && this.Structure_destinataire == Enum_Structure_Destinatrice._ && this.Type_transaction==Enum_Type_Transaction._)
            {
                return true;
            }
            return false;
        }

    }
}
