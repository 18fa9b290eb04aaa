/*
 * Groups the cadastral volumes and co-ownership lots of a surface, each as a lazily created
 * collection that serializes as repeated volume and lot XML elements and is validated item by item
 * under each ruleset. GetCodeSages derives its code from the volumes alone: an empty string when
 * there are none, otherwise whatever the volume collection's GetCodeSagesActif returns, which can
 * be null. Setters raise PropertyChanged only when a different collection is assigned.
 */
namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using CommonsObjects = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
    using Validators = ZalsaRen.Common.Validation.Validators;

    [Serializable]
    public class SuperficieCadastreType : ZalsaRen.Common.ComparableType<SuperficieCadastreType>, INotifyPropertyChanged
    {
        #region Attributes

        private CommonsObjects.VolumeTeleactesTypeCollection _volume;

        private CommonsObjects.LotCoproprieteTypeCollection _lot;

        #endregion Attributes

        #region Properties

        [Validators.ObjectCollectionValidatorAttribute(typeof(CommonsObjects.VolumeTeleactesType), "Ruleset2007", Ruleset = "Ruleset2007")]
        [Validators.ObjectCollectionValidatorAttribute(typeof(CommonsObjects.VolumeTeleactesType), "Ruleset2008", Ruleset = "Ruleset2008")]
        [Validators.ObjectCollectionValidatorAttribute(typeof(CommonsObjects.VolumeTeleactesType), "Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("volume")]
        [Validators.NotNullValidatorAttribute(Ruleset = "Ruleset2007")]
        [ZalsaRen.Common.Validation.Libelle("Volumes du cadastre")]
        public CommonsObjects.VolumeTeleactesTypeCollection Volumes
        {
            // Creating the collection on first read means callers and deserialization can add
            // items without a null check.
            get
            {
                if (_volume == null)
                    _volume = new CommonsObjects.VolumeTeleactesTypeCollection();
                return _volume;
            }
            set
            {
                // Assigning null is stored and notified, but the next read replaces it with a new
                // empty collection without raising PropertyChanged.
                if (_volume != value)
                {
                    _volume = value;
                    NotifyPropertyChanged("Volumes");
                }
            }
        }

        [Validators.ObjectCollectionValidatorAttribute(typeof(CommonsObjects.LotCoproprieteType), "Ruleset2007", Ruleset = "Ruleset2007")]
        [Validators.ObjectCollectionValidatorAttribute(typeof(CommonsObjects.LotCoproprieteType), "Ruleset2008", Ruleset = "Ruleset2008")]
        [Validators.ObjectCollectionValidatorAttribute(typeof(CommonsObjects.LotCoproprieteType), "Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("lot")]
        public CommonsObjects.LotCoproprieteTypeCollection Lots
        {
            get
            {
                if (_lot == null)
                    _lot = new CommonsObjects.LotCoproprieteTypeCollection();
                return _lot;
            }
            set
            {
                if (_lot != value)
                {
                    _lot = value;
                    NotifyPropertyChanged("Lots");
                }
            }
        }

        #endregion Properties

        #region methods

        /// <summary>
        /// Callers must handle two empty results: an empty string when no volume exists and null
        /// when the collection reports no active code.
        /// </summary>
        public string GetCodeSages()
        {
            if (Volumes.Count == 0)
                return string.Empty;
            else
                return GetCodeSagesVolumes();
        }

        private string GetCodeSagesVolumes()
        {
            // The collection's result is passed through unchanged, including null.
            if (Volumes.GetCodeSagesActif() == null)
                return null;
            else
                return Volumes.GetCodeSagesActif();
        }

        #endregion

        #region INotifyPropertyChanged Membres

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
