/*
 * Models the cédant of a declaration as a collection of natural persons plus an optional legal
 * entity, mapped to XML elements and checked by attribute validators under the Ruleset2007,
 * Ruleset2008 and Ruleset2009 rule sets. A non-null legal entity takes precedence:
 * IsPersonneMorale, Adresse, SirenApe and LibellePourAffichage look at it first and only otherwise
 * use the first natural person. Setters raise PropertyChanged only when the stored value changes.
 * The Adresse and SirenApe getters change state without raising it, creating missing addresses and
 * copying the legal entity's Immatriculation on each read.
 */
namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using ZalsaRen.Common;
    using ZalsaRen.Common.Validation.Validators;
    using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;

    [Serializable]
    public class Cedant : ComparableType<Cedant>, ICloneable<Cedant>, INotifyPropertyChanged 
    {
        private Personne_Physique_TypeCollection _cedantPersonnePhysique;
        private PersonneMoraleType _cedantPersonneMorale;
        private SirenApe _sirenApe;
        private RepresentantAccredite _represendantAccredite;
        /// <summary>
        /// Starts as true, so a new cedant counts as exempt from an accredited representative until
        /// the flag is set to false.
        /// </summary>
        private bool _dispenseDeRepresentantAccredite = true;

        [XmlElement("cedant-personne-physique")]
        [ObjectCollectionValidator(typeof(PersonnePhysiqueType), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(PersonnePhysiqueType), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(PersonnePhysiqueType), "Ruleset2009", Ruleset = "Ruleset2009")]
        public Personne_Physique_TypeCollection CedantPersonnePhysique
        {
            get
            {
                // Created on first read, so this getter never returns null; assigning null only
                // clears the field, and the next read creates a new empty collection without
                // raising PropertyChanged.
                if (_cedantPersonnePhysique == null)
                {
                    _cedantPersonnePhysique = new Personne_Physique_TypeCollection();
                }
                return _cedantPersonnePhysique;
            }
            set
            {
                // The event fires only when != reports a different value, so reassigning the same
                // collection is silent.
                if (_cedantPersonnePhysique != value)
                {
                    _cedantPersonnePhysique = value;
                    NotifyPropertyChanged("CedantPersonnePhysique");
                }
            }
        }

        [XmlElement("cedant-personne-morale")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public PersonneMoraleType CedantPersonneMorale
        {
            get
            {
                // No lazy creation here: null means there is no legal entity, which is the test
                // used by IsPersonneMorale and by the Adresse getter.
                return this._cedantPersonneMorale;
            }
            set
            {
                if (_cedantPersonneMorale != value)
                {
                    _cedantPersonneMorale = value;
                    NotifyPropertyChanged("CedantPersonneMorale");
                }
            }
        }

        [XmlElement("adresse")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [NotNullValidator(Ruleset = "Ruleset2007")]
        public AdresseType Adresse
        {
            // The address is stored on the legal entity or on the natural persons, not on the
            // cedant itself, so this read-only property resolves it on each read and may create it
            // as a side effect.
            get 
            {
                if (this.CedantPersonneMorale != null)
                {
                    if (this.CedantPersonneMorale.Adresse == null) _cedantPersonneMorale.Adresse = new AdresseType();
                    return this.CedantPersonneMorale.Adresse;
                }
                else if (this.CedantPersonnePhysique != null && this.CedantPersonnePhysique.Count > 0)
                {
                    // on initialise l'adresse du défunt si empty
                    foreach (PersonnePhysiqueType cedant in CedantPersonnePhysique)
                    {
                        // Only non-null empty collections receive an address. A null collection is
                        // left as is. The address returned comes from the first person when that
                        // person has an address collection.
                        if (cedant.AdresseCollection != null && cedant.AdresseCollection.Count == 0) cedant.AdresseCollection.AddNew();
                    }
                    // Index 0 exists here even when the first person's collection was empty,
                    // because the loop above has just added an entry to it.
                    if (this.CedantPersonnePhysique[0].AdresseCollection != null) return this.CedantPersonnePhysique[0].AdresseCollection[0];
                }
                // Reached when there is no legal entity and no person, or when the first person
                // has no address collection; the new object is not attached to this cedant, so
                // edits made to it are not kept.
                return new AdresseType(); // pour la validation et ne pas plante l ui
            }
        }
        
        [XmlElement("siren-ape")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public SirenApe SirenApe
        {
            get
            {
                // For a legal entity, Immatriculation is copied from it on every read, overwriting
                // any value set directly on SirenApe; without a legal entity the stored SirenApe
                // is returned unchanged.
                if (this._sirenApe == null) _sirenApe = new SirenApe();
                if (this._cedantPersonneMorale != null) _sirenApe.Immatriculation = this.CedantPersonneMorale.Immatriculation;
                return _sirenApe;
            }
            set
            {
                if (_sirenApe != value)
                {
                    _sirenApe = value;
                    NotifyPropertyChanged("SirenApe");
                }
            }
        }
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public RepresentantAccredite RepresentantAccredite
        {
            get { return _represendantAccredite; }
            set
            {
                if (_represendantAccredite != value)
                {
                    _represendantAccredite = value;
                    NotifyPropertyChanged("RepresentantAccredite");
                }
            }
        }
        public bool DispenseDeRepresentantAccredite
        {
            get { return _dispenseDeRepresentantAccredite; }
            set
            {
                if (_dispenseDeRepresentantAccredite != value) {
                    _dispenseDeRepresentantAccredite = value;
                    NotifyPropertyChanged("DispenseDeRepresentantAccredite");
                }
            }
        }

        /// <summary>
        /// Renvoi les id des contacts/tiers associés au cédant
        /// </summary>
        public ArrayList Identifiants
        {
            // Builds a new list on each read: natural persons' identifiers first, in collection
            // order, then the legal entity's. Identifiers that int.TryParse rejects, null
            // included, are skipped; persons "12" and "abc" plus a legal entity "7" give [12, 7].
            get
            {
                ArrayList result = new ArrayList();

                int id;

                if (this.CedantPersonnePhysique != null)
                {
                    foreach (var item in this.CedantPersonnePhysique)
                    {
                        if (int.TryParse(item.Identifiant, out id))
                            result.Add(id);
                    }
                }

                // les personnes morales
                if (this.CedantPersonneMorale != null)
                {
                    if (int.TryParse(this.CedantPersonneMorale.Identifiant, out id))
                        result.Add(id);
                }

                return result;
            }
        }

        #region Implementation de INotifyPropertyChanged

        /// <summary>
        /// The event's backing field is marked NonSerialized, so subscribers are not written out
        /// when the object goes through binary serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// return true s'il s'agit d'une personne morale
        /// </summary>
        public bool IsPersonneMorale
        {
            get
            {
                return this.CedantPersonneMorale != null;
            }
        }

        /// <summary>
        /// For a legal entity the label is company name, quality for the given rule set and first
        /// name, joined by " - ". Otherwise only the first natural person is used: civility enum
        /// name with underscores removed, surname in upper case and first name, trimmed and passed
        /// to strings.Proper. With no legal entity and no person the result is empty.
        /// </summary>
        public string LibellePourAffichage(string ruleSet)
        {
            if (this.IsPersonneMorale)
                return string.Format("{0} - {1} - {2}", this.CedantPersonneMorale.Raison_sociale, this.CedantPersonneMorale.GetQualite(ruleSet), this.CedantPersonneMorale.Prenom);
            else if (this.CedantPersonnePhysique.Count > 0)
                return strings.Proper(string.Format("{0} {1} {2}", this.CedantPersonnePhysique[0].Etat_civil.Civilite.ToString().Replace("_", string.Empty), this.CedantPersonnePhysique[0].Etat_civil.Nom.ToUpper(), this.CedantPersonnePhysique[0].Etat_civil.Prenom).Trim());
            else
                return string.Empty;
        }

        #endregion

        #region ICloneable<Cedant> Members

        /// <summary>
        /// Declared with new, so a call through a base-class reference runs the base Clone instead;
        /// this one delegates to CloneTools.CreateClone and casts through object to Cedant.
        /// </summary>
        public new Cedant Clone()
        {
            return (Cedant)(object)CloneTools.CreateClone(this);
        }

        #endregion
    }
}
