/*
 * Models one property within a deed as an XML element named Immeuble_Acte: the property itself,
 * its list of sellers, its tax declarations and its acquirer rights. Each of these four members
 * creates an empty instance the first time it is read. Each setter raises PropertyChanged only
 * when a different value is assigned. Validation attributes attach checks for each named ruleset.
 * Two self-validation methods add messages of their own for the Perval2008 and Ruleset2009
 * rulesets.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using Ralbenex.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;

namespace Ralbenex.WinNotaires.Teleactes.Common.Depot
{
    [Serializable]
    [HasSelfValidation]
    [XmlType(TypeName = "Immeuble_Acte")]
    public class ImmeubleActe : INotifyPropertyChanged, ICloneable<ImmeubleActe>, ILibelle
    {
        /// <summary>
        /// Runs only under the Perval2008 ruleset. It can add up to two results, one for an empty
        /// acquirer-rights list and one for an empty seller list, each tied to this instance and to
        /// its property name.
        /// </summary>
        [SelfValidation(Ruleset = "Perval2008")]
        private void Validate2008(ValidationResults results)
        {
            if (AuMoinsUnDroitAcquereurInvalide())
                results.AddResult(new ValidationResult("Il doit exister au moins un droit bénéficiaire pour l'immeuble", this, "DroitAcquereurCollection", null, null));
            if (AuMoinsUnVendeurInvalide())
                results.AddResult(new ValidationResult("Il doit exister au moins un diposant", this, "VendeurCollection", null, null));
        }

        /// <summary>
        /// This reads through the property getter, which creates an empty collection when the field
        /// is null. As a result the null test never succeeds, and in practice this returns true
        /// only for an empty list.
        /// </summary>
        public bool AuMoinsUnDroitAcquereurInvalide ()
        {
            return DroitAcquereurCollection == null || DroitAcquereurCollection.Count == 0;
        }

        /// <summary>
        /// Goes through the lazy getter in the same way, so a seller list that was never set counts
        /// as empty and makes this return true.
        /// </summary>
        public bool AuMoinsUnVendeurInvalide()
        {
            return VendeurCollection == null || VendeurCollection.Count == 0;
        }

        /// <summary>
        /// Runs only under Ruleset2009. Reading Immeuble here creates an empty ImmeubleType if none
        /// was set, so the check always runs. Any failure is reported against this object under the
        /// name "Effet_relatifCollection".
        /// </summary>
        [SelfValidation(Ruleset = "Ruleset2009")]
        private void Validate2009(ValidationResults results)
        {
            if (!Immeuble.AuMoinsUnEffetRelatifDansEffetRelatifCollectionValide())
                results.AddResult(new ValidationResult("Doit contenir au minimum un élément", this, "Effet_relatifCollection", null, null));
        }

        #region [Immeuble] 
        private CommonsObjects.ImmeubleType _immeuble;
        /// <summary>
        /// Checked for null only under Ruleset2007, and validated as a nested object under five
        /// rulesets. Because the getter never returns null, the null check can only see a value
        /// once the field has been read.
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [XmlElement(ElementName = "immeuble", Type = typeof(ImmeubleType), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectValidator("RulesetAtte2009", Ruleset = "RulesetAtte2009")]
        [ObjectValidator("RulesetServitude2009", Ruleset = "RulesetServitude2009")]
        public CommonsObjects.ImmeubleType Immeuble
        {
            get
            {
                if (_immeuble == null)
                    _immeuble = new CommonsObjects.ImmeubleType();
                return _immeuble;
            }
            set
            {
                // Assigning a value equal to the current one by the != operator changes nothing
                // and raises no event.
                if (_immeuble != value)
                {
                    _immeuble = value;
                    NotifyPropertyChanged("Immeuble");
                }
            }
        }
        #endregion
        #region [VendeurCollection] 
        private VendeurCollection _vendeurCollection;
        /// <summary>
        /// Each item of the collection is written as its own "vendeur" string element. Items are
        /// validated as strings under the 2007, 2008 and 2009 rulesets.
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [XmlElement(ElementName = "vendeur", Type = typeof(String), IsNullable = false, DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(String), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(String), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(String), "Ruleset2009", Ruleset = "Ruleset2009")]
        public VendeurCollection VendeurCollection
        {
            get
            {
                if (_vendeurCollection == null)
                    _vendeurCollection = new VendeurCollection();
                return _vendeurCollection;
            }
            set
            {
                if (_vendeurCollection != value)
                {
                    _vendeurCollection = value;
                    NotifyPropertyChanged("VendeurCollection");
                }
            }
        }
        #endregion
        #region [DeclarationFiscaleCollection] 
        private DeclarationFiscaleTypeCollection _declarationFiscaleCollection;
        /// <summary>
        /// Unlike the other members, this one has no null check. Hierarchical validation is
        /// switched off for the three simulation rulesets, so under those rulesets the declarations
        /// are not validated through this property.
        /// </summary>
        [XmlElement(ElementName = "declaration-fiscale", Type = typeof(DeclarationFiscale), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [DisableHierarchicalValidation("RulesetSimulation2007")]
        [DisableHierarchicalValidation("RulesetSimulation2008")]
        [DisableHierarchicalValidation("RulesetSimulation2009")]
        [ObjectCollectionValidator(typeof(DeclarationFiscale), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(DeclarationFiscale), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(DeclarationFiscale), "Ruleset2009", Ruleset = "Ruleset2009")]
        public DeclarationFiscaleTypeCollection DeclarationFiscaleCollection
        {
            get
            {
                if (_declarationFiscaleCollection == null)
                    _declarationFiscaleCollection = new DeclarationFiscaleTypeCollection();
                return _declarationFiscaleCollection;
            }
            set
            {
                if (_declarationFiscaleCollection != value)
                {
                    _declarationFiscaleCollection = value;
                    NotifyPropertyChanged("DeclarationFiscaleCollection");
                }
            }
        }
        #endregion
        #region [DroitAcquereurCollection] 
        private DroitAcquereurTypeCollection _droitAcquereurCollection;
        /// <summary>
        /// Items are validated under RulesetRegul2009 as well, but hierarchical validation is
        /// disabled for that same ruleset. The Libelle attribute supplies the display name for this
        /// property.
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [XmlElement(ElementName = "droit-acquereur", Type = typeof(DroitAcquereurType), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(DroitAcquereurType), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(DroitAcquereurType), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(DroitAcquereurType), "Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectCollectionValidator(typeof(DroitAcquereurType), "RulesetRegul2009", Ruleset = "RulesetRegul2009")]
        [DisableHierarchicalValidation("RulesetRegul2009")]
        [Libelle("Droit des bénéficiaires")]
        public DroitAcquereurTypeCollection DroitAcquereurCollection
        {
            get
            {
                if (_droitAcquereurCollection == null)
                    _droitAcquereurCollection = new DroitAcquereurTypeCollection();
                return _droitAcquereurCollection;
            }
            set
            {
                if (_droitAcquereurCollection != value)
                {
                    _droitAcquereurCollection = value;
                    NotifyPropertyChanged("DroitAcquereurCollection");
                }
            }
        }
        #endregion
        
        #region [Object Members] 
        /// <summary>
        /// Compares the backing fields rather than the properties, so reading this object does not
        /// create empty members. A pair is compared only when Fonctions.AreComparable accepts it.
        /// When this side's field is null, the Equals call is skipped and that pair does not cause
        /// a false result. The method returns true only if no compared pair differs.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;
            var anotherObject = obj as ImmeubleActe;
            if (anotherObject == null) return false;
            if (Fonctions.AreComparable(_declarationFiscaleCollection, anotherObject._declarationFiscaleCollection))
                if (_declarationFiscaleCollection != null && !(_declarationFiscaleCollection.Equals(anotherObject._declarationFiscaleCollection))) return false;
            if (Fonctions.AreComparable(_droitAcquereurCollection, anotherObject._droitAcquereurCollection))
                if (_droitAcquereurCollection != null && !(_droitAcquereurCollection.Equals(anotherObject._droitAcquereurCollection))) return false;
            if (Fonctions.AreComparable(_immeuble, anotherObject._immeuble))
                if (_immeuble != null && !(_immeuble.Equals(anotherObject._immeuble))) return false;
            if (Fonctions.AreComparable(_vendeurCollection, anotherObject._vendeurCollection))
                if (_vendeurCollection != null && !(_vendeurCollection.Equals(anotherObject._vendeurCollection))) return false;
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
        
        #region ICloneable<ImmeubleActe> Members

        /// <summary>
        /// The copy is made by CloneTools.CreateClone and cast back to ImmeubleActe.
        /// </summary>
        public ImmeubleActe Clone()
        {
            return (ImmeubleActe)CloneTools.CreateClone(this);
        }

        #endregion

        #region [ILibelle] Members
        /// <summary>
        /// Reading this property goes through the Immeuble getter, so it creates an empty property
        /// object if none exists yet. For example, a Description of "Maison" gives "Maison -
        /// S.P.F.: " followed by the text returned by GetLibelleSages for the volume collection.
        /// </summary>
        public string Libelle
        {
            get
            { 
                return String.Format("{0} - S.P.F.: {1}",Immeuble.Description,Immeuble.VolumeCollection.GetLibelleSages()); 
            }
        }
        #endregion
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is subscribed. With no subscribers the
        /// call does nothing. Every setter passes its own property name here.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
