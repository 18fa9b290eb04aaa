/*
 * Groups the data about a cession: the property transfer, the acquirers as natural and legal
 * persons, their SIREN/APE entries and a derived list of acquirer addresses. Every stored
 * reference is created empty on first read, so getters never return null. Setters raise
 * PropertyChanged only when the assigned object changes. AdressesAcquereur is rebuilt from the two
 * acquirer collections on each read, so it reflects whatever persons they hold at that moment.
 * Clone hands the whole object to CloneTools.CreateClone.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using ZalsaRen.Common;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    /// <summary>
    /// Classe de renseignements de cession.
    /// </summary>
    [Serializable]
    public class RenseignementsCession : ComparableType<RenseignementsCession>, ICloneable<RenseignementsCession>, INotifyPropertyChanged
    {
        #region Private Fields

        private TransfertPropriete _transfertPropriete;
        private CommonsObjects.Personne_Physique_TypeCollection _acquereurPersonnePhysique;
        private CommonsObjects.Personne_Morale_TypeCollection _acquereurPersonneMorale;
        /// <summary>
        /// This field backs AdressesAcquereur only. That property has no setter, and its contents
        /// are replaced on each read.
        /// </summary>
        private CommonsObjects.AdresseTypeCollection _adresse;
        private SirenApeCollection _sirenApe;
        #endregion

        #region Public Properties

        [NotNullValidator(Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("transfert-propriete")]
        public TransfertPropriete TransfertPropriete
        {
            get
            {
                // Because of lazy creation, a null assigned through the setter is replaced by a
                // fresh empty TransfertPropriete on the next read, with no change event for that
                // replacement.
                if (_transfertPropriete == null)
                    _transfertPropriete = new TransfertPropriete();
                return _transfertPropriete;
            }
            set
            {
                if (_transfertPropriete != value)
                {
                    _transfertPropriete = value;
                    NotifyPropertyChanged("TransfertPropriete");
                }
            }
        }

        [ObjectCollectionValidator(typeof(CommonsObjects.PersonnePhysiqueType), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(CommonsObjects.PersonnePhysiqueType), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(CommonsObjects.PersonnePhysiqueType), "Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("acquereur-personne-physique")]
        public CommonsObjects.Personne_Physique_TypeCollection AcquereurPersonnePhysique
        {
            get
            {
                // Reading this creates an empty collection on demand, so callers can Add persons
                // directly without first assigning a collection.
                if (_acquereurPersonnePhysique == null)
                    _acquereurPersonnePhysique = new CommonsObjects.Personne_Physique_TypeCollection();
                return _acquereurPersonnePhysique;
            }
            set
            {
                // The check is on the collection object assigned, so replacing the collection
                // notifies, but adding or removing persons inside it does not.
                if (_acquereurPersonnePhysique != value)
                {
                    _acquereurPersonnePhysique = value;
                    NotifyPropertyChanged("AcquereurPersonnePhysique");
                }
            }
        }

        [ObjectCollectionValidator(typeof(CommonsObjects.PersonneMoraleType), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(CommonsObjects.PersonneMoraleType), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(CommonsObjects.PersonneMoraleType), "Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("acquereur-personne-morale")]
        public CommonsObjects.Personne_Morale_TypeCollection AcquereurPersonneMorale
        {
            get
            {
                if (_acquereurPersonneMorale == null)
                    _acquereurPersonneMorale = new CommonsObjects.Personne_Morale_TypeCollection();
                return _acquereurPersonneMorale;
            }
            set
            {
                if (_acquereurPersonneMorale != value)
                {
                    _acquereurPersonneMorale = value;
                    NotifyPropertyChanged("AcquereurPersonneMorale");
                }
            }
        }

        [NotNullValidator(Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(CommonsObjects.AdresseType), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(CommonsObjects.AdresseType), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(CommonsObjects.AdresseType), "Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("adresse")]
        public CommonsObjects.AdresseTypeCollection AdressesAcquereur
        {
            get
            {
                if (_adresse == null)
                    _adresse = new CommonsObjects.AdresseTypeCollection();
                // The same collection instance is cleared and refilled on every read, so a
                // reference kept from an earlier read sees its contents change when the property
                // is read again.
                _adresse.Clear();
                // Addresses of natural persons come first, each person adding every non-null entry
                // of its AdresseCollection. Each legal person's single Adresse follows, when set.
                // For example, two natural persons with one and two addresses plus one legal
                // person with an address give four entries in that order.
                foreach (CommonsObjects.PersonnePhysiqueType acquereur in AcquereurPersonnePhysique)
                {
                    foreach (CommonsObjects.AdresseType adresse in acquereur.AdresseCollection)
                    {
                        if (adresse != null)
                            _adresse.Add(adresse);
                    }
                }
                foreach (CommonsObjects.PersonneMoraleType acquereur in AcquereurPersonneMorale)
                {
                    if (acquereur.Adresse != null)
                        _adresse.Add(acquereur.Adresse);
                }
                // Since the list is derived, items added to or removed from it are lost on the
                // next read. The address objects in it are the persons' own, though, so changing
                // one changes that person's address.
                return _adresse;
            }
        }

        [ObjectCollectionValidator(typeof(SirenApe), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(SirenApe), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(SirenApe), "Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("siren-ape")]
        public SirenApeCollection SirenApe
        {
            get
            {
                if (_sirenApe == null)
                    _sirenApe = new SirenApeCollection();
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

        #endregion

        #region NotifyPropertyChanged
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies a property changed.
        /// </summary>
        /// <param name="propertyName">Property name.</param>
        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Clone la classe.
        /// </summary>
        public RenseignementsCession Clone()
        {
            // Returns the object built by CloneTools.CreateClone, cast to this type; how deep the
            // copy goes is decided by CreateClone.
            return (RenseignementsCession)CloneTools.CreateClone(this);
        }

        #endregion
        
    }
}
