/*
 * Holds two views of an operation published with a deed. AopAct is the AOPACT row: each field is
 * exchanged with its column, the kinds are kept as decimals, and it opens by operation number or
 * by deed number. AopActCollection loads every row of a deed. AutreOperationPublieBase keeps the
 * same business fields with enum types and routes every setter through Set. Set raises the dirty
 * flag and the change notification only when a value really changes.
 */
using System;
using Ralbenex.Common.Data;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common.WinNotaires.AutresOperationsPublies;
using ZalsaRen.WinNotaires.Common.WinNotaires.Servitudes;

namespace Ralbenex.WinNotaires.Data.DatabaseItemObjects.AutresOperationsPublies
{
    /// <summary>
    /// The row of another published operation of a deed (AOPACT): its kind, tax base and rights.
    /// </summary>
    public partial class AopAct : DatabaseItem
    {
        /// <summary>
        /// Primary key, and the value AopImmCollection.FromAopNum filters on.
        /// </summary>
        private decimal _aop_num;
        private decimal _act_num;
        /// <summary>
        /// Kept as a decimal here, where AutreOperationPublieBase types the same field as
        /// EnumTypeMultiDisposition.
        /// </summary>
        private decimal _aop_type;
        private string _aop_titre;
        private string _aop_ssrub;
        private bool _aop_disdep;
        private decimal _aop_base;
        private decimal _aop_csi;
        private decimal _aop_typmon;
        private string _aop_texte;
        private decimal _aop_typdrt;
        private decimal _aop_frais;
        private decimal _aop_taxdep;
        private decimal _aop_drfixe;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "AOP_NUM");
            DB_Decimal(fex, "AOP_NUM", ref _aop_num);
            DB_Decimal(fex, "ACT_NUM", ref _act_num);
            DB_Decimal(fex, "AOP_TYPE", ref _aop_type);
            DB_String(fex, "AOP_TITRE", ref _aop_titre, 240, true);
            DB_String(fex, "AOP_SSRUB", ref _aop_ssrub, 20, true);
            DB_Boolean(fex, "AOP_DISDEP", ref _aop_disdep);
            DB_Decimal(fex, "AOP_BASE", ref _aop_base);
            DB_Decimal(fex, "AOP_CSI", ref _aop_csi);
            DB_Decimal(fex, "AOP_TYPMON", ref _aop_typmon);
            // Int32.MaxValue as the length leaves the text unbounded.
            DB_String(fex, "AOP_TEXTE", ref _aop_texte, Int32.MaxValue, true);
            DB_Decimal(fex, "AOP_TYPDRT", ref _aop_typdrt);
            DB_Decimal(fex, "AOP_FRAIS", ref _aop_frais);
            DB_Decimal(fex, "AOP_TAXDEP", ref _aop_taxdep);
            DB_Decimal(fex, "AOP_DRFIXE", ref _aop_drfixe);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "AOPACT";
        }

        public AopAct() : base(WinnotDB.Connection) { }

        public static AopAct GetAopAct(decimal numero)
        {
            AopAct aop = new AopAct();
            // Null when no row has this number.
            return aop.Open(numero) ? aop : null;
        }

        /// <summary>
        /// The operation of a deed; null when it has none.
        /// </summary>
        public static AopAct GetAopActFromActNum(decimal actNum)
        {
            AopAct aop = new AopAct();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("ACT_NUM", actNum);
            // Fills a single object; AopActCollection.FromActNum gives every operation of the
            // deed.
            return aop.Open(criteria) ? aop : null;
        }

        /// <summary>
        /// Unlike the other setters, Numero raises no change notification.
        /// </summary>
        public decimal Numero { get { return _aop_num; } set { _aop_num = value; } }
        public decimal ActNum { get { return _act_num; } set { _act_num = value; NotifyPropertyChanged("ActNum"); } }
        public decimal Type { get { return _aop_type; } set { _aop_type = value; NotifyPropertyChanged("Type"); } }
        public string Titre { get { return _aop_titre; } set { _aop_titre = value; NotifyPropertyChanged("Titre"); } }
        public string SousRubrique { get { return _aop_ssrub; } set { _aop_ssrub = value; NotifyPropertyChanged("SousRubrique"); } }
        public bool DispositionDependante { get { return _aop_disdep; } set { _aop_disdep = value; NotifyPropertyChanged("DispositionDependante"); } }
        public decimal BaseTaxable { get { return _aop_base; } set { _aop_base = value; NotifyPropertyChanged("BaseTaxable"); } }
        public decimal MontantCsi { get { return _aop_csi; } set { _aop_csi = value; NotifyPropertyChanged("MontantCsi"); } }
        public decimal TypeMontant { get { return _aop_typmon; } set { _aop_typmon = value; NotifyPropertyChanged("TypeMontant"); } }
        public string Texte { get { return _aop_texte; } set { _aop_texte = value; NotifyPropertyChanged("Texte"); } }
        public decimal TypeDroit { get { return _aop_typdrt; } set { _aop_typdrt = value; NotifyPropertyChanged("TypeDroit"); } }
        public decimal FraisAssiette { get { return _aop_frais; } set { _aop_frais = value; NotifyPropertyChanged("FraisAssiette"); } }
        public decimal TaxeDepartementale { get { return _aop_taxdep; } set { _aop_taxdep = value; NotifyPropertyChanged("TaxeDepartementale"); } }
        public decimal DroitFixe { get { return _aop_drfixe; } set { _aop_drfixe = value; NotifyPropertyChanged("DroitFixe"); } }
    }

    /// <summary>The other published operations of a deed (AOPACT rows).</summary>
    public class AopActCollection : DatabaseCollection<AopAct>
    {
        public static AopActCollection FromActNum(decimal actNum)
        {
            AopActCollection coll = new AopActCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("ACT_NUM", actNum);
            // Open's result is not checked, and the collection is returned either way.
            coll.Open(criteria);
            return coll;
        }
    }
}

namespace Ralbenex.WinNotaires.Data.AutresOperationsPublies
{
    /// <summary>
    /// The business fields of another published operation; a change of one marks the object dirty.
    /// </summary>
    [Serializable]
    public abstract class AutreOperationPublieBase : NotifyPropertyChangeBase
    {
        /// <summary>
        /// The kinds that AopAct stores as decimals are typed here as enums.
        /// </summary>
        private EnumTypeMultiDisposition _type;
        private string _sousRubrique;
        private bool _dispositionDependante;
        private decimal _baseTaxable;
        private decimal _montantCsi;
        private TypeMontant _typeMontant;
        private string _texte;
        private TypeDroit _typeDroit;
        private decimal _fraisAssiette;
        private decimal _taxeDepartementale;
        private decimal _droitFixe;

        /// <summary>
        /// Set turns this on, and nothing in this class turns it off, so whoever saves must clear
        /// it.
        /// </summary>
        public virtual bool IsDirty { get; set; }

        /// <summary>
        /// object.Equals compares by value, so assigning the current value changes nothing; for
        /// example, BaseTaxable at 100m set to 100.00m is equal, so the stored 100m stays, the
        /// object stays clean and no event is raised.
        /// </summary>
        private void Set<T>(ref T field, T value, string name)
        {
            if (!Equals(field, value))
            {
                // The field and the dirty flag are set before the notification, so handlers see
                // the new value and a dirty object.
                field = value;
                IsDirty = true;
                NotifyPropertyChanged(name);
            }
        }

        public EnumTypeMultiDisposition Type { get { return _type; } set { Set(ref _type, value, "Type"); } }
        public string SousRubrique { get { return _sousRubrique; } set { Set(ref _sousRubrique, value, "SousRubrique"); } }
        public bool DispositionDependante { get { return _dispositionDependante; } set { Set(ref _dispositionDependante, value, "DispositionDependante"); } }
        public decimal BaseTaxable { get { return _baseTaxable; } set { Set(ref _baseTaxable, value, "BaseTaxable"); } }
        public decimal MontantCsi { get { return _montantCsi; } set { Set(ref _montantCsi, value, "MontantCsi"); } }
        public TypeMontant TypeMontant { get { return _typeMontant; } set { Set(ref _typeMontant, value, "TypeMontant"); } }
        public string Texte { get { return _texte; } set { Set(ref _texte, value, "Texte"); } }
        public TypeDroit TypeDroit { get { return _typeDroit; } set { Set(ref _typeDroit, value, "TypeDroit"); } }
        public decimal FraisAssiette { get { return _fraisAssiette; } set { Set(ref _fraisAssiette, value, "FraisAssiette"); } }
        public decimal TaxeDepartementale { get { return _taxeDepartementale; } set { Set(ref _taxeDepartementale, value, "TaxeDepartementale"); } }
        public decimal DroitFixe { get { return _droitFixe; } set { Set(ref _droitFixe, value, "DroitFixe"); } }
    }
}
