/*
 * Holds a servitude's business fields and routes every setter through Set. A real change stores
 * the value, marks the object dirty and raises a property notification. Assigning an equal value
 * does none of these. Nothing here ever clears IsDirty, so resetting it, for example after a save,
 * is left to callers through its public setter.
 */
using System;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common.WinNotaires.Servitudes;

namespace ZalsaRen.WinNotaires.Business.Servitudes
{
    /// <summary>
    /// The business fields of a servitude of a deed (kept in SERVACT); a change of one marks the
    /// object dirty.
    /// </summary>
    [Serializable]
    public abstract class ServitudeBase : NotifyPropertyChangeBase
    {
        private TypeServitude _type;
        private decimal _montant;
        private string _titre;
        private TypeFicheServitude _typeFicheServitude;
        private TypeMontant _typeMontant;
        private string _texte;
        private string _texte2;
        private string _texte3;
        private decimal _proprietaireFondDominant;
        private bool _dispositionDependante;

        public virtual bool IsDirty { get; set; }

        /// <summary>
        /// Uses the static object.Equals, which accepts null on either side and compares strings by
        /// content. So Titre going from null to "" counts as a change, but "A" to "A" does not. The
        /// order matters: handlers of the notification already see the new value and IsDirty set to
        /// true.
        /// </summary>
        private void Set<T>(ref T field, T value, string name)
        {
            if (!Equals(field, value))
            {
                field = value;
                IsDirty = true;
                NotifyPropertyChanged(name);
            }
        }

        public TypeServitude Type { get { return _type; } set { Set(ref _type, value, "Type"); } }
        public decimal Montant { get { return _montant; } set { Set(ref _montant, value, "Montant"); } }
        public string Titre { get { return _titre; } set { Set(ref _titre, value, "Titre"); } }
        public TypeFicheServitude TypeFicheServitude { get { return _typeFicheServitude; } set { Set(ref _typeFicheServitude, value, "TypeFicheServitude"); } }
        public TypeMontant TypeMontant { get { return _typeMontant; } set { Set(ref _typeMontant, value, "TypeMontant"); } }
        public string Texte { get { return _texte; } set { Set(ref _texte, value, "Texte"); } }
        public string Texte2 { get { return _texte2; } set { Set(ref _texte2, value, "Texte2"); } }
        public string Texte3 { get { return _texte3; } set { Set(ref _texte3, value, "Texte3"); } }
        /// <summary>Client number of the dominant land's owner; 0 when none is recorded apart.</summary>
        public decimal ProprietaireFondDominant { get { return _proprietaireFondDominant; } set { Set(ref _proprietaireFondDominant, value, "ProprietaireFondDominant"); } }
        public bool DispositionDependante { get { return _dispositionDependante; } set { Set(ref _dispositionDependante, value, "DispositionDependante"); } }
    }
}
