using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common.Validation;

namespace Ralbenex.WinNotaires.Teleactes.Common.EtatCivil
{
    [Serializable()]
    [XmlType(TypeName = "CriteresRoutageDemande"),]
    public partial class CriteresRoutageDemande : INotifyPropertyChanged
    {
        /// <summary>
        /// All fields start empty, so a new instance writes every element with empty text. A
        /// property set to null drops its element instead, since IsNullable is false. Values are
        /// stored as given, and the lengths in the summaries are not checked here.
        /// </summary>
        private string _libelle_pays = string.Empty;
        private string _code_commune = string.Empty;
        private string _libelle_commune = string.Empty;
        private string _departement = string.Empty;
        private string _jour = string.Empty;
        private string _mois = string.Empty;
        private string _annee = string.Empty;

        public CriteresRoutageDemande()
        {
        }

        ///<summary>
        /// Attribut  : <br />
        /// Libellé   : Libelle_Pays <br />
        /// Famille   : EC - Etat civil <br />
        /// TypeDonnee: Lexique <br />
        /// Longueur  : 3 <br />
        /// Rang      : 20101 <br />
        /// Copies    : 4
        ///</summary>
        [
        XmlElement(ElementName = "libelle_pays", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string"),
         LibelleAttribute("Libelle_Pays"),
        ]
        public string Libelle_Pays
        {
            get { return _libelle_pays; }
            set {  _libelle_pays = value; }
        }
        ///<summary>
        /// Attribut  : <br />
        /// Libellé   : Code_Commune <br />
        /// Famille   : EC - Etat civil <br />
        /// TypeDonnee: Lexique <br />
        /// Longueur  : 12 <br />
        /// Rang      : 20102 <br />
        /// Copies    : 4
        ///</summary>
        [
        XmlElement(ElementName = "code_commune", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string"),
         LibelleAttribute("Code_Commune"),
        ]
        public string Code_Commune
        {
            // The summary gives Longueur 12, but any string is accepted.
            get { return _code_commune; }
            set {  _code_commune = value; }
        }
        ///<summary>
        /// Attribut  : <br />
        /// Libellé   : Libelle_Commune <br />
        /// Famille   : EC - Etat civil <br />
        /// TypeDonnee: Chaîne de caractères <br />
        /// Longueur  : 80 <br />
        /// Rang      : 20103 <br />
        /// Copies    : 4
        ///</summary>
        [
        XmlElement(ElementName = "libelle_commune", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string"),
         LibelleAttribute("Libelle_Commune"),
        ]
        public string Libelle_Commune
        {
            get { return _libelle_commune; }
            set {  _libelle_commune = value; }
        }
        ///<summary>
        /// Attribut  : <br />
        /// Libellé   : Departement <br />
        /// Famille   : EC - Etat civil <br />
        /// Description: composé de 2 caractères : l’un correspond aux cinq premiers caractères du code
        /// figurant dans la deuxième partie de la Liste officielle des codes géographiques (dite « code
        /// EDI », voir circulaire njs 96-354 C1 mentionnée dans la 6e instruction) <br />
        /// TypeDonnee: Lexique <br />
        /// Longueur  : 2 <br />
        /// Rang      : 20104 <br />
        /// Copies    : 4
        ///</summary>
        [
        XmlElement(ElementName = "departement", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string"),
         LibelleAttribute("Departement"),
        ]
        public string Departement
        {
            // The summary gives two characters, but any string is accepted.
            get { return _departement; }
            set {  _departement = value; }
        }
        ///<summary>
        /// Attribut  : <br />
        /// Libellé   : Jour <br />
        /// Famille   : EC - Etat civil <br />
        /// TypeDonnee: Lexique <br />
        /// Longueur  : 2 <br />
        /// Rang      : 20105 <br />
        /// Copies    : 2
        ///</summary>
        [
        XmlElement(ElementName = "jour", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string"),
         LibelleAttribute("Jour"),
        ]
        public string Jour
        {
            // Day, month and year are separate text values, such as "05", "03" and "1975" for
            // Longueur 2, 2 and 4. Nothing here pads or checks them, so "5" is stored as given.
            get { return _jour; }
            set {  _jour = value; }
        }
        ///<summary>
        /// Attribut  : <br />
        /// Libellé   : Mois <br />
        /// Famille   : EC - Etat civil <br />
        /// TypeDonnee: Lexique <br />
        /// Longueur  : 2 <br />
        /// Rang      : 20106 <br />
        /// Copies    : 2
        ///</summary>
        [
        XmlElement(ElementName = "mois", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string"),
         LibelleAttribute("Mois"),
        ]
        public string Mois
        {
            get { return _mois; }
            set {  _mois = value; }
        }
        ///<summary>
        /// Attribut  : <br />
        /// Libellé   : Annee <br />
        /// Famille   : EC - Etat civil <br />
        /// TypeDonnee: Lexique <br />
        /// Longueur  : 4 <br />
        /// Rang      : 20107 <br />
        /// Copies    : 2
        ///</summary>
        [
        XmlElement(ElementName = "annee", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string"),
         LibelleAttribute("Annee"),
        ]
        public string Annee
        {
            get { return _annee; }
            set {  _annee = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
