/*
 * Holds one property entry: an identifier, a principal-property flag, an address and a list of
 * cadastre entries, plus a grouped ListCollectionView built lazily over that list for UI binding.
 * Address changes and moves of the view's current item are raised again as change notifications on
 * this object, and address changes also mark it dirty. Dirty state and MarkClean cover both this
 * object's own state and the address's state. Under ruleset Perval4_1 the object needs at least
 * one cadastre, and each cadastre and the address are validated with that same ruleset.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.PervalBien.Common;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.PervalBien.Business
{
    [HasSelfValidation]
    public class BienPerval : StateBase, ICloneable, Ralbenex.Common.ILibelle
    {
        protected string _identifiant;
        #region Cadastres

        private ObservableCollection<Ralbenex.WinNotaires.PervalBien.Common.CadastrePerval> _cadastresCollection;
        private ListCollectionView _cadastres;

        /// <summary>
        /// Found by the validation framework through HasSelfValidation and tied to ruleset
        /// Perval4_1, so the cadastre count check runs only when that ruleset is requested.
        /// </summary>
        [SelfValidation(Ruleset = "Perval4_1")]
        private void Validate4_1(ValidationResults results)
        {
            CadastresObligatoire(results);
        }
        private void CadastresObligatoire(ValidationResults results)
        {
            // Reads through the getter, so a list that was never created counts as empty and gives
            // the error keyed to "Cadastres" instead of throwing.
            if (!CadastresCollection.Any())
            {
                results.AddResult(new ValidationResult("Au moins un cadastre.", this, "Cadastres", null, ValidationCategory.Error, null));
            }
        }
        #endregion

        public BienPerval() { }
        public string Identifiant { get; set; }
        public bool IsBienPrincipal { get; set; }

        /// <summary>
        /// Each cadastre is also validated against its own Perval4_1 rules, in addition to the
        /// count check above.
        /// </summary>
        [ObjectCollectionValidator(typeof(Ralbenex.WinNotaires.PervalBien.Common.CadastrePerval), "Perval4_1", Ruleset = "Perval4_1")]
        public ObservableCollection<Ralbenex.WinNotaires.PervalBien.Common.CadastrePerval> CadastresCollection
        {
            get
            {
                // Created on first read and then kept; with no setter the list instance never
                // changes, and callers work only on its contents.
                if (_cadastresCollection == null)
                {
                    _cadastresCollection = new ObservableCollection<CadastrePerval>();
                }
                return _cadastresCollection;
            }
        }

        /// <summary>
        /// The view is not serialized; CadastresCollection carries the data and the view is rebuilt
        /// on demand.
        /// </summary>
        [XmlIgnore]
        [Libelle("Cadastres")]
        public ListCollectionView Cadastres
        {
	        get 
	        { 
                // Wrapping CadastresCollection itself, not a copy, means adds and removes on the
                // list show in the view, grouped by CadastresGroupDescription.
                if (_cadastres == null)
                {
                    _cadastres = new ListCollectionView(CadastresCollection);
                    // Moving the current cadastre raises "Cadastres" again so that bindings on
                    // this object refresh.
                    _cadastres.CurrentChanged += _cadastres_CurrentChanged;
                    _cadastres.GroupDescriptions.Add(new CadastresGroupDescription());
                }
                return _cadastres;
	        }
	        set 
	        {
                if (_cadastres != value)
                {
                    _cadastres = value;
                    NotifyPropertyChanged("Cadastres"); 
                }
	        }
        }
        void _cadastres_CurrentChanged(object sender, System.EventArgs e)
        {
            NotifyPropertyChanged("Cadastres");
        }

        #region Adresse

        private AdressePerval _adresse;

        [ObjectValidator("Perval4_1", Ruleset = "Perval4_1")]
        public AdressePerval Adresse
        {
            get { if (_adresse == null) _adresse = new AdressePerval(); 
                // Removing the handler before adding it keeps one handler on the address however
                // often the getter runs. It also attaches the handler to an address assigned
                // through the setter on its next read.
                if (_adresse != null) { _adresse.PropertyChanged -= new PropertyChangedEventHandler(OnChildPropertyChanged); _adresse.PropertyChanged += new PropertyChangedEventHandler(OnChildPropertyChanged); }
                return _adresse; }
            set { if (_adresse != value) { _adresse = value; }  }
        }
        /// <summary>
        /// An edit in the address makes the property dirty and is raised again under the address
        /// property's own name; for example, a change of Localite raises "Localite" here.
        /// </summary>
        void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.MarkDirty();
            this.NotifyPropertyChanged(e.PropertyName);
        }

        #endregion

        #region ILibelle
        public void NotifyPropertyChangedLibelle()
        {
            NotifyPropertyChanged("Libelle");
        }
	  
        public override bool IsDirty()
        {
            // The address is checked first, so a dirty address makes the property dirty even when
            // its own state is clean.
            if (Adresse.IsDirty())
                return true;
            else
                return base.IsDirty();
        }
        public override void MarkClean()
        {
            // Both levels are cleared so that the combined IsDirty check above can return false.
            base.MarkClean();
            Adresse.MarkClean();
        }
        
        public BienPerval(BienPerval src)
        {
            CopyFrom(src);
        }

        public void CopyFrom(BienPerval src)
        {
            // Identifiant and IsBienPrincipal are auto-properties and raise no notification.
            // Address values are copied into this object's own address, while the cadastre items
            // from src are added to the existing list as they are, not cloned.
            Identifiant = src.Identifiant;
            IsBienPrincipal = src.IsBienPrincipal;
            Adresse.CopyFrom(src.Adresse);
            CadastresCollection.Clear();
            src.CadastresCollection.ForEach(o => CadastresCollection.Add(o));
        }

        #endregion

        #region IClonable Membres

        public object Clone()
        {
            // Goes through the copy constructor, so the clone gets a new address object of its own
            // but shares the same cadastre items.
            return new BienPerval(this);
        }

        #endregion

        #region ILibelle Membres

        public string Libelle
        {
            // Adresse is never null when read, so an address with a null Localite gives just "Bien
            // à ".
            get { return string.Format("Bien à {0}", this.Adresse.Localite); }
        }

        #endregion

    }
}
