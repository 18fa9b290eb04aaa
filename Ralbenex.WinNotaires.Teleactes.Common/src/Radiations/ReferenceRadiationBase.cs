/*
 * Holds one cancelled registration's reference, date, amounts and constituting deed as mutable
 * properties that report their changes. Every scalar setter goes through Set, which ignores an
 * unchanged value and otherwise stores it, marks the object dirty and raises PropertyChanged. The
 * two nested objects are created on first read, and their setters skip notification, so replacing
 * them leaves IsDirty as it was.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;

namespace Ralbenex.WinNotaires.Teleactes.Common.Radiations
{
    /// <summary>The deed that constituted the released registration: its notary, place and date.</summary>
    [Serializable]
    public class ActeConstitutifType
    {
        public string Maitre { get; set; } = string.Empty;
        public string Lieu { get; set; } = string.Empty;
        public DateTime DateActe { get; set; }
    }

    /// <summary>
    /// Base of 048's ReferenceRadiation: one registration a release cancels — the registration (type 1 or 2 reference),
    /// its date, constituting deed, amount (partial or not), kind of security and release formality. Tracks changes.
    /// </summary>
    [Serializable]
    public class ReferenceRadiationBase : INotifyPropertyChanged
    {
        private InscriptionInitialeSansDate _inscriptionInitiale;
        private ActeConstitutifType _acteConstitutif;
        private TypeFormaliteRadiat _formaliteRadiat;
        private DateTime _dateInscript;
        /// <summary>
        /// _type1 starts true, so a new instance describes a type-1 reference until told otherwise.
        /// </summary>
        private bool _type1 = true, _isPartielle;
        private decimal _montantInscription, _montantPartielle, _typegarantie;

        /// <summary>
        /// NonSerialized on the backing field keeps subscribers' delegates out of binary
        /// serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [XmlIgnore]
        public virtual bool IsDirty { get; set; }

        protected void NotifyPropertyChanged(string propertyName)
        {
            // IsDirty is set before the event fires, so handlers already read true.
            IsDirty = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void Set<T>(ref T field, T value, string name)
        {
            // Equals(object, object) compares values, so setting MontantInscription to 12.50m
            // while it holds 12.5m raises nothing and leaves IsDirty untouched.
            if (Equals(field, value)) return;
            field = value;
            NotifyPropertyChanged(name);
        }

        public InscriptionInitialeSansDate InscriptionInitiale
        {
            // Never returns null: a null field, including one set to null, gets a fresh instance
            // on the next read.
            get { return _inscriptionInitiale ?? (_inscriptionInitiale = new InscriptionInitialeSansDate()); }
            // Plain assignment, with no notification and no change to IsDirty.
            set { _inscriptionInitiale = value; }
        }

        public ActeConstitutifType ActeConstitutif
        {
            get { return _acteConstitutif ?? (_acteConstitutif = new ActeConstitutifType()); }
            set { _acteConstitutif = value; }
        }

        public TypeFormaliteRadiat FormaliteRadiat { get { return _formaliteRadiat; } set { Set(ref _formaliteRadiat, value, "FormaliteRadiat"); } }
        public DateTime DateInscript { get { return _dateInscript; } set { Set(ref _dateInscript, value, "DateInscript"); } }
        /// <summary>True for a type-1 registration reference (year, letter, number), false for type 2 (date, volume, number).</summary>
        public bool Type1 { get { return _type1; } set { Set(ref _type1, value, "Type1"); } }
        public decimal MontantInscription { get { return _montantInscription; } set { Set(ref _montantInscription, value, "MontantInscription"); } }
        public bool IsPartielle { get { return _isPartielle; } set { Set(ref _isPartielle, value, "IsPartielle"); } }
        public decimal MontantPartielle { get { return _montantPartielle; } set { Set(ref _montantPartielle, value, "MontantPartielle"); } }
        public decimal Typegarantie { get { return _typegarantie; } set { Set(ref _typegarantie, value, "Typegarantie"); } }
    }
}
