using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Common.Radiations
{
    /// <summary>
    /// The filing header of a mortgage release (full or simplified): its CH action, nature, deed date, the date of the
    /// registration released, the parties and, when an earlier filing was refused, that refusal's reference.
    /// </summary>
    [Serializable]
    public class DepotRadiationBase<TNature>
    {
        private ActionCHType _actionCH;
        private DisposantBeneficiaireType _personnes;

        public ActionCHType ActionCH
        {
            get { return _actionCH ?? (_actionCH = new ActionCHType()); }
            set { _actionCH = value; }
        }

        public TNature NatureFormalite { get; set; }
        public DateTime DateActe { get; set; }
        public DateTime DateInscriptionInitiale { get; set; }
        public bool Charges { get; set; }
        public string DomicileElu { get; set; } = string.Empty;

        public DisposantBeneficiaireType Personnes
        {
            get { return _personnes ?? (_personnes = new DisposantBeneficiaireType()); }
            set { _personnes = value; }
        }

        /// <summary>True when the filing follows a refusal, whose year, number and code are then written.</summary>
        public bool IsRefusPrealable { get; set; }
        public string RefusAnnee { get; set; } = string.Empty;
        public string RefusNumero { get; set; } = string.Empty;
        public string RefusCode { get; set; } = string.Empty;
    }

    [Serializable, XmlType(TypeName = "Depot_Radiation_Type")]
    public class DepotRadiation : DepotRadiationBase<NatureFormaliteRadiation> { }

    [Serializable, XmlType(TypeName = "Depot_Radiation_Simplifiee_Type")]
    public class DepotRadiationSimplifiee : DepotRadiationBase<NatureFormaliteRadiationSimplifiee> { }

    /// <summary>The cost of a release: mortgage tax, registration duty, registrar's fee (on the base at the full rate or not) and their total.</summary>
    [Serializable]
    public class CoutRadiation
    {
        public double Assiette { get; set; }
        public bool TauxPlein { get; set; }
        public double CoutHypotheques { get; set; }
        public double DroitsEnregistrement { get; set; }
        public double CoutSalaireConservateur { get; set; }
        public double Cout { get; set; }
    }

    /// <summary>One security released by a simplified release: the registration it cancels, its rights, encumbered buildings and cost.</summary>
    [Serializable]
    public class SuretesRadiees
    {
        private InscriptionInitiale _inscriptionInitiale;
        private Droits2008Collection _droits2008;
        private ImmeubleTypeCollection _immeubles;
        private CoutRadiation _coutRadiation;

        public bool Type1 { get; set; } = true;
        public TypeFormaliteRadiat FormaliteRadiatType { get; set; }

        public InscriptionInitiale InscriptionInitiale
        {
            get { return _inscriptionInitiale ?? (_inscriptionInitiale = new InscriptionInitiale()); }
            set { _inscriptionInitiale = value; }
        }

        public Droits2008Collection Droits2008
        {
            get { return _droits2008 ?? (_droits2008 = new Droits2008Collection()); }
            set { _droits2008 = value; }
        }

        public ImmeubleTypeCollection ImmeubleGreveCollection
        {
            get { return _immeubles ?? (_immeubles = new ImmeubleTypeCollection()); }
            set { _immeubles = value; }
        }

        [XmlIgnore]
        public CoutRadiation CoutRadiation
        {
            get { return _coutRadiation ?? (_coutRadiation = new CoutRadiation()); }
            set { _coutRadiation = value; }
        }
    }

    [Serializable]
    public class SuretesRadieesCollection : List<SuretesRadiees> { }

    /// <summary>The formality of a simplified release: drafter, rights, encumbered buildings, released securities and deed text.</summary>
    [Serializable]
    public class FormaliteRadiationSimplifiee
    {
        private Redacteur _redacteur;
        private Droits2008Collection _droits2008;
        private ImmeubleTypeCollection _immeubles;
        private InscriptionInitiale _inscriptionInitiale;
        private SuretesRadieesCollection _suretes;
        private TexteRadiationSimplifiee _texte;

        public Redacteur Redacteur
        {
            get { return _redacteur ?? (_redacteur = new Redacteur()); }
            set { _redacteur = value; }
        }

        public Droits2008Collection Droits2008
        {
            get { return _droits2008 ?? (_droits2008 = new Droits2008Collection()); }
            set { _droits2008 = value; }
        }

        public ImmeubleTypeCollection ImmeubleGreveCollection
        {
            get { return _immeubles ?? (_immeubles = new ImmeubleTypeCollection()); }
            set { _immeubles = value; }
        }

        public InscriptionInitiale InscriptionInitiale
        {
            get { return _inscriptionInitiale ?? (_inscriptionInitiale = new InscriptionInitiale()); }
            set { _inscriptionInitiale = value; }
        }

        public SuretesRadieesCollection SureteRadiees
        {
            get { return _suretes ?? (_suretes = new SuretesRadieesCollection()); }
            set { _suretes = value; }
        }

        public TexteRadiationSimplifiee TexteRadiation
        {
            get { return _texte ?? (_texte = new TexteRadiationSimplifiee()); }
            set { _texte = value; }
        }

        private RenouvellementInscriptionCollection _renouvellements;

        /// <summary>The renewals of the released registration.</summary>
        public RenouvellementInscriptionCollection RenouvellementInscriptionCollection
        {
            get { return _renouvellements ?? (_renouvellements = new RenouvellementInscriptionCollection()); }
            set { _renouvellements = value; }
        }
    }

    /// <summary>
    /// Base of a full mortgage release (RadiationHypothequaire): its filing header and formality, with the dirty flag
    /// that any property change raises.
    /// </summary>
    [Serializable]
    public class Radiation : RadiationBase<DepotRadiation, FormaliteRadiation> { }

    /// <summary>Base of a simplified release (RadiationHypothequaireSimple).</summary>
    [Serializable]
    public class RadiationSimplifiee : RadiationBase<DepotRadiationSimplifiee, FormaliteRadiationSimplifiee>
    {
        /// <summary>The prior refusal of the filing (year, number, code), kept on its depot part; the 2009 writer reads it here.</summary>
        [XmlIgnore] public bool IsRefusPrealable { get { return Depot.IsRefusPrealable; } set { Depot.IsRefusPrealable = value; } }
        [XmlIgnore] public string RefusAnnee { get { return Depot.RefusAnnee; } set { Depot.RefusAnnee = value; } }
        [XmlIgnore] public string RefusNumero { get { return Depot.RefusNumero; } set { Depot.RefusNumero = value; } }
        [XmlIgnore] public string RefusCode { get { return Depot.RefusCode; } set { Depot.RefusCode = value; } }
    }

    [Serializable]
    public abstract class RadiationBase<TDepot, TFormalite> : NotifyPropertyChangeBase
        where TDepot : new() where TFormalite : new()
    {
        private TDepot _depot;
        private TFormalite _formalite;
        private bool _isDirty;

        [XmlElement("depot")]
        public TDepot Depot
        {
            get { if (_depot == null) _depot = new TDepot(); return _depot; }
            set { _depot = value; NotifyPropertyChanged("Depot"); }
        }

        [XmlElement("formalite")]
        public TFormalite Formalite
        {
            get { if (_formalite == null) _formalite = new TFormalite(); return _formalite; }
            set { _formalite = value; NotifyPropertyChanged("Formalite"); }
        }

        /// <summary>The signer's indications (name and quality) shown with the signature.</summary>
        public string IndicationsSignature { get; set; }

        [XmlIgnore]
        public virtual bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }

        protected override void NotifyPropertyChanged(string propertyName)
        {
            _isDirty = true;
            base.NotifyPropertyChanged(propertyName);
        }
    }
}
