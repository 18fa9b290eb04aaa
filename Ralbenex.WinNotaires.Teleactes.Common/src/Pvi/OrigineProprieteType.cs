/*
 * Keeps three date lists, a ModeAcquisitionType object, a flag and a decimal rate as XML elements,
 * each reference member carrying validation attributes per ruleset. The getters of reference
 * members create an empty object on first read, so they never return null, and every setter stores
 * the value and raises PropertyChanged only when it differs from the current one. The copy
 * constructor and Clone both go through CopyFrom, so every copy path duplicates nested objects by
 * calling their own Clone methods.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi {
	/// <remarks />
	[Serializable]
	public class OrigineProprieteType : ZalsaRen.Common.ComparableType<OrigineProprieteType>, System.ComponentModel.INotifyPropertyChanged, ICloneable {
		
		/// <summary>
		/// These three fields stay null until a getter or CopyFrom fills them; CopyFrom tests the
		/// source fields directly, so copying never creates empty lists in the source.
		/// </summary>
		private DateCollection _dateAcquisition;
		private DateCollection _dateDebutTravaux;
		private DateCollection _dateAcquisitionTerrain;
		private ModeAcquisitionType _modeAcquisition;
		private bool _detenuIndivision;
		private decimal _tauxIndivision;

		
		/// <remarks />
        [XmlElement("date-acquisition", DataType = "date"), ObjectCollectionValidator(typeof(DateTime), "Ruleset2007", Ruleset = "Ruleset2007"), 
		ObjectCollectionValidator(typeof(DateTime), "Ruleset2008", Ruleset = "Ruleset2008"), 
		ObjectCollectionValidator(typeof(DateTime), "Ruleset2009", Ruleset = "Ruleset2009")]
        public DateCollection DateAcquisition
        {
            get
            {
                // Reading stores a fresh empty collection, so a property set to null comes back as
                // a new empty list on the next read, and this creation raises no PropertyChanged.
                if (this._dateAcquisition == null) this._dateAcquisition = new DateCollection();
                return this._dateAcquisition;
            }
            set {
                // Assigning the instance already held raises no event; any other value, null
                // included, is stored and announced under the property's name.
                if ((this._dateAcquisition != value)) {
                    this._dateAcquisition = value;
                    this.NotifyPropertyChanged("DateAcquisition");
                }
            }
        }
		
		/// <remarks />
		[XmlElement("date-debut-travaux", DataType = "date"), ObjectCollectionValidator(typeof(DateTime), "Ruleset2007", Ruleset = "Ruleset2007"), 
		ObjectCollectionValidator(typeof(DateTime), "Ruleset2008", Ruleset = "Ruleset2008"), 
		ObjectCollectionValidator(typeof(DateTime), "Ruleset2009", Ruleset = "Ruleset2009")]
        public DateCollection DateDebutTravaux
        {
            get
            {
                if (this._dateDebutTravaux == null) this._dateDebutTravaux = new DateCollection();
                return this._dateDebutTravaux;
            }
            set {
                if ((this._dateDebutTravaux != value)) {
                    this._dateDebutTravaux = value;
                    this.NotifyPropertyChanged("DateDebutTravaux");
                }
            }
        }

		/// <remarks />
		[XmlElement("date-acquisition-terrain", DataType = "date"), ObjectCollectionValidator(typeof(DateTime), "Ruleset2007", Ruleset = "Ruleset2007"), 
		ObjectCollectionValidator(typeof(DateTime), "Ruleset2008", Ruleset = "Ruleset2008"), 
		ObjectCollectionValidator(typeof(DateTime), "Ruleset2009", Ruleset = "Ruleset2009")]
        public DateCollection DateAcquisitionTerrain
        {
            get
            {
                if (this._dateAcquisitionTerrain == null) this._dateAcquisitionTerrain = new DateCollection();
                return this._dateAcquisitionTerrain;
            }
            set {
                if ((this._dateAcquisitionTerrain != value)) {
                    this._dateAcquisitionTerrain = value;
                    this.NotifyPropertyChanged("DateAcquisitionTerrain");
                }
            }
        }
		
		/// <remarks />
		[XmlElement("mode-acquisition"), NotNullValidator(Ruleset = "Ruleset2007"), ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007"), 
		ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008"), ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
		public ModeAcquisitionType ModeAcquisition {
			get {
				// A missing mode object is replaced here by a default-constructed one, so reading
				// ModeAcquisition never yields null.
				if (((ComparableType<ModeAcquisitionType>)(this._modeAcquisition) == null)) {
					this._modeAcquisition = new ModeAcquisitionType();
				}
				return this._modeAcquisition;
			}
			set {
				if ((this._modeAcquisition != value)) {
					this._modeAcquisition = value;
					this.NotifyPropertyChanged("ModeAcquisition");
				}
			}
		}
		
		/// <remarks />
		[XmlElement("detenu-indivision")]
		public bool DetenuIndivision {
			get {
				return this._detenuIndivision;
			}
			set {
				if ((this._detenuIndivision != value)) {
					this._detenuIndivision = value;
					this.NotifyPropertyChanged("DetenuIndivision");
				}
			}
		}
		
		/// <remarks />
		[XmlElement("taux-indivision"), DefaultValue(0)]
		public decimal TauxIndivision {
			get {
				return this._tauxIndivision;
			}
			set {
				if ((this._tauxIndivision != value)) {
					this._tauxIndivision = value;
					this.NotifyPropertyChanged("TauxIndivision");
				}
			}
		}

		#region INotifyPropertyChanged implementation

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the event with the given name only when a handler is attached; with no
		/// subscribers the call does nothing.
		/// </summary>
		protected void NotifyPropertyChanged(string propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		public OrigineProprieteType() {
		}
		
		/// <summary>
		/// Builds a copy of source; a null source makes CopyFrom fail on its first field access.
		/// </summary>
		public OrigineProprieteType(OrigineProprieteType source) {
            CopyFrom(source);
		}
		
		/// <summary>
		/// Copies the two value fields and each non-null reference field through its Clone method,
		/// writing fields directly so no PropertyChanged is raised. When a reference field is null
		/// in source, the target keeps whatever it held, so on a fresh instance that member stays
		/// null until its getter creates an empty one.
		/// </summary>
		public void CopyFrom(OrigineProprieteType source) {
            this._detenuIndivision = source._detenuIndivision;
            this._tauxIndivision = source._tauxIndivision;
            if(source._modeAcquisition != null) 
                this._modeAcquisition = (ModeAcquisitionType) source._modeAcquisition.Clone();
            if (source._dateAcquisition != null)
                this._dateAcquisition = (DateCollection)source._dateAcquisition.Clone();
            if (source._dateAcquisitionTerrain != null)
                this._dateAcquisitionTerrain = (DateCollection)source._dateAcquisitionTerrain.Clone();
            if (source._dateDebutTravaux != null)
                this._dateDebutTravaux = (DateCollection)source._dateDebutTravaux.Clone();
		}

        public object Clone()
        {
            // The result comes from the copy constructor, so it has no event subscribers and its
            // nested objects are the results of their own Clone calls.
            return new OrigineProprieteType(this);
        }
    }
}
