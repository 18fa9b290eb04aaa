using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum;

namespace Ralbenex.WinNotaires.Teleactes.Common.EtatCivil
{
    /// <summary>A first name of a person of a civil-status request, numbered from 1.</summary>
    [Serializable]
    public class prenomType
    {
        [XmlAttribute("ordre")]
        public int Numero { get; set; }

        [XmlText]
        public string Prenom { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as prenomType;
            return other != null && other.Numero == Numero && other.Prenom == Prenom;
        }

        public override int GetHashCode()
        {
            return Numero;
        }
    }

    [Serializable]
    public class prenomTypeCollection : BindingList<prenomType>
    {
    }

    /// <summary>
    /// A person of a civil-status request: name, first names, sex and birth (date and place).
    /// </summary>
    [Serializable]
    public class PersonneType
    {
        private prenomTypeCollection _prenoms;

        [XmlElement("nom")]
        public string Nom { get; set; } = string.Empty;

        [XmlArray("prenoms")]
        [XmlArrayItem("prenom")]
        public prenomTypeCollection Prenoms_Collection
        {
            get { return _prenoms ?? (_prenoms = new prenomTypeCollection()); }
            set { _prenoms = value; }
        }

        /// <summary>The first names in order, separated by spaces.</summary>
        [XmlIgnore]
        public string Prenoms
        {
            get { return string.Join(" ", Prenoms_Collection.OrderBy(p => p.Numero).Select(p => p.Prenom)); }
        }

        /// <summary>The first of the first names (by order), empty when none.</summary>
        [XmlIgnore]
        public string Prenom
        {
            get { return Prenoms_Collection.OrderBy(p => p.Numero).Select(p => p.Prenom).FirstOrDefault() ?? string.Empty; }
        }

        [XmlElement("sexe")]
        public Sexe Sexe { get; set; }

        /// <summary>Whether the person is dead; I (unknown) writes no decede element.</summary>
        [XmlElement("decede")]
        public YesNoIndetermine Decede { get; set; } = YesNoIndetermine.I;

        [XmlElement("jour")]
        public string JourNaissance { get; set; }

        [XmlElement("mois")]
        public string MoisNaissance { get; set; }

        [XmlElement("annee")]
        public string AnneeNaissance { get; set; }

        [XmlElement("libelle_pays")]
        public string Libelle_paysNaissance { get; set; }

        [XmlElement("code_commune")]
        public string Code_communeNaissance { get; set; }

        [XmlElement("libelle_commune")]
        public string Libelle_communeNaissance { get; set; }

        [XmlElement("departement")]
        public string DepartementNaissance { get; set; }

        /// <summary>The WinNotaires client this person was read from, 0 when none.</summary>
        [XmlIgnore]
        public decimal NumeroClientWinNot { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as PersonneType;
            return other != null && other.GetType() == GetType() && other.Nom == Nom && other.Prenoms == Prenoms && other.Sexe == Sexe
                && other.JourNaissance == JourNaissance && other.MoisNaissance == MoisNaissance && other.AnneeNaissance == AnneeNaissance
                && other.Libelle_paysNaissance == Libelle_paysNaissance && other.Code_communeNaissance == Code_communeNaissance
                && other.Libelle_communeNaissance == Libelle_communeNaissance && other.DepartementNaissance == DepartementNaissance;
        }

        public override int GetHashCode()
        {
            return (Nom ?? string.Empty).GetHashCode();
        }
    }

    /// <summary>
    /// The holder of the civil-status record asked for (format V5), with their parents; a holder
    /// withdrawn from the request is not sent.
    /// </summary>
    [Serializable]
    public class TitulaireTypeV5 : PersonneType
    {
        private PersonneTypeCollection _parents;

        [XmlIgnore]
        public bool RetraitTitulaire { get; set; }

        /// <summary>The holder's rank in the request (1 = principal).</summary>
        [XmlAttribute("ordre")]
        public int Ordre { get; set; }

        [XmlArray("parents")]
        [XmlArrayItem("parent")]
        public PersonneTypeCollection Parents_Collection
        {
            get { return _parents ?? (_parents = new PersonneTypeCollection()); }
            set { _parents = value; }
        }
    }
}
