/*
 * Models a property sale deed with its drafter, price, registration rights (an older list and a
 * 2008 list), sellers, buyers, properties, several kinds of deed text, provisions, survey
 * documents and civil-status checks. Every reference-typed property getter creates an empty value
 * when the field is null, so reading a property does not return null, although setters may store
 * null. Redacteur, PrixVente and the rights, party and property collections are passed to
 * StartListening and StopListening as they are created or replaced. The remaining members are not.
 * CopyFrom fills one deed from another, and both Clone and the copy constructor rely on it.
 * IsDirty and MarkClean extend the base change tracking to the drafter and the price.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Depot.Atte;
using Ralbenex.WinNotaires.Teleactes.Common.Depot.Attr;
using Ralbenex.WinNotaires.Teleactes.Common.Depot.Servitude;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using Droits2008 = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Droits2008;

namespace Ralbenex.WinNotaires.Teleactes.Common.Depot
{
    #region ActeVente

    /// <summary>
    /// Définition de l'acte de type vente
    /// </summary>
    [Serializable]
    [XmlRoot("Acte-vente", IsNullable = false)]
    [XmlType(TypeName = "Acte_vente")]
    public class ActeVente : DirtyNotifyPropertyChangeBase, ICloneable, IDroitsContainer
    {
        #region Propriétés et Variables membres

        private Redacteur _redacteur;
        private PrixVente _prixVente;
        private DroitsCollection _droitsCollection;
        /// <summary>
        /// OptionalField lets binary streams written before this field existed still deserialize.
        /// The field is then left null, and the Droits2008 getter replaces it with an empty
        /// collection on first read.
        /// </summary>
        [OptionalField(VersionAdded = 2008)] Droits2008Collection droits2008Collection;
        private PartiesActeCollection _vendeurs;
        private PartiesActeCollection _acquereurs;
        private ImmeubleActeCollection _immeubleActeCollection;
        /// <summary>
        /// Binary deserialization does not run field initializers, so after reading a stream that
        /// lacks this optional field, the value is null rather than string.Empty.
        /// </summary>
        [OptionalField(VersionAdded = 2008)]
        private string _indicationsSignature = string.Empty;

        // Pour les textes actes bruts et ATTR
        private TexteActe _texteActe;
        private TexteAttr _texteAttr;
        private TexteAtte _texteAtte;
        private TexteServitude _texteServitude;
        private DispositionCollection _dispositions;
        private DocumentArpentageCollection _documentsArpentages;

        private VerifEtatCivilCollection _verifEtatCivils;

        /// <summary>
        ///   Donnes rédacteur de l'acte lors de son établissement.         
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [NotNullValidator(Ruleset = "Perval2008")]
        [XmlElement(Type = typeof(Redacteur), ElementName = "redacteur", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectValidator("RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectValidator("RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectValidator("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public Redacteur Redacteur
        {
            // The first read creates an empty Redacteur and starts listening to it. Calls such as
            // IsDirty and MarkClean therefore never see a null drafter.
            get
            {
                if (_redacteur == null)
                {
                    _redacteur = new Redacteur();
                    StartListening(_redacteur);
                }
                return _redacteur;
            }
            set
            {
                // The old value goes to StopListening before the field is overwritten, because
                // after the assignment its reference is gone and it could no longer be released.
                // The new value is then passed to StartListening, and the changing and changed
                // notifications bracket the swap.
                if (_redacteur != value)
                {
                    NotifyPropertyChanging();
                    StopListening(_redacteur);
                    _redacteur = value;
                    StartListening(_redacteur);
                    NotifyPropertyChanged();
                }
            }
        }


        /// <summary>
        ///   Montant de la transaction et divers prix 
        /// </summary>
        [DisableHierarchicalValidation("RulesetRegul2009")]
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [XmlElement(Type = typeof(PrixVente), ElementName = "prix-vente", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectValidator("RulesetServitude2009", Ruleset = "RulesetServitude2009")]
        [ObjectValidator("RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectValidator("RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectValidator("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public PrixVente PrixVente
        {
            get
            {
                // PrixVente follows the same lazy-creation pattern as Redacteur. It is also the
                // second child that IsDirty and MarkClean consult.
                if (_prixVente == null)
                {
                    _prixVente = new PrixVente();
                    StartListening(_prixVente);
                }
                return _prixVente;
            }
            set
            {
                if (_prixVente != value)
                {
                    NotifyPropertyChanging();
                    StopListening(_prixVente);
                    _prixVente = value;
                    StartListening(_prixVente);
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        ///   Droits d'enregistrement sur l'acte.
        /// </summary>
        /// <remarks>
        /// Note 03/12/2008 : les droits de l'acte ont été remplacé pour le 2008, mais il faut tout de même faire la liste
        /// des droits qui ont été précédemment remplis, pour que l'utilisateur n'ait pas à ressaisir ses données.
        /// </remarks>
        [DisableHierarchicalValidation("Ruleset2008")]
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [XmlElement(Type = typeof(Droits), ElementName = "droits", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(Droits), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(Droits), "RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        public DroitsCollection DroitCollection
        {
            // This property holds the rights list used before 2008. It is kept alongside
            // Droits2008 so that previously entered rights can still be loaded and shown, and it
            // is validated only under the 2007 rulesets.
            get
            {
                if (_droitsCollection == null)
                {
                    _droitsCollection = new DroitsCollection();
                    StartListening(_droitsCollection);
                }
                return _droitsCollection;
            }
            set
            {
                // Collections are compared by reference, so assigning a different instance that
                // holds the same items still stops listening to the old list and raises
                // notifications.
                if (!ReferenceEquals(_droitsCollection, value))
                {
                    NotifyPropertyChanging();
                    StopListening(_droitsCollection);
                    _droitsCollection = value;
                    StartListening(_droitsCollection);
                    NotifyPropertyChanged();
                }
            }
        }


        /// <summary>
        ///   Droits d'enregistrement sur l'acte.
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2008")]
        [XmlElement(Type = typeof(Droits2008), ElementName = "droits2008", IsNullable = true, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(Droits2008), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(Droits2008), "RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectCollectionValidator(typeof(Droits2008), "Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectCollectionValidator(typeof(Droits2008), "RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public Droits2008Collection Droits2008
        {
            get
            {
                // The lazy getter also covers streams deserialized without this optional field,
                // where the field stays null.
                if (droits2008Collection == null)
                {
                    droits2008Collection = new Droits2008Collection();
                    StartListening(droits2008Collection);
                }
                return droits2008Collection;
            }
            set
            {
                if (!ReferenceEquals(droits2008Collection, value))
                {
                    NotifyPropertyChanging();
                    StopListening(droits2008Collection);
                    droits2008Collection = value;
                    StartListening(droits2008Collection);
                    NotifyPropertyChanged();
                }
            }
        }


        /// <summary>
        ///   Parties vendeurs de l'acte.        
        /// </summary>
        [XmlElement(Type = typeof(PartiesActe), ElementName = "vendeurs", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(ImmeubleActe), "RulesetRegul2009", Ruleset = "RulesetRegul2009")]
        [DisableHierarchicalValidation("RulesetRegul2009")]
        [ObjectCollectionValidator(typeof(PartiesActe), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(PartiesActe), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(PartiesActe), "Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectCollectionValidator(typeof(PartiesActe), "RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectCollectionValidator(typeof(PartiesActe), "RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectCollectionValidator(typeof(PartiesActe), "RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public PartiesActeCollection Vendeurs
        {
            // With XmlElement on a collection property, XmlSerializer writes the items as repeated
            // sibling elements with no wrapper. For example, two sellers produce two consecutive
            // vendeurs elements.
            get
            {
                if (_vendeurs == null)
                {
                    _vendeurs = new PartiesActeCollection();
                    StartListening(_vendeurs);
                }
                return _vendeurs;
            }
            set
            {
                if (!ReferenceEquals(_vendeurs, value))
                {
                    NotifyPropertyChanging();
                    StopListening(_vendeurs);
                    _vendeurs = value;
                    StartListening(_vendeurs);
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        ///   Parties acquéreurs de l'acte.
        /// </summary>
        [XmlElement(Type = typeof(PartiesActe), ElementName = "acquereurs", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(PartiesActe), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(PartiesActe), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(PartiesActe), "Ruleset2009", Ruleset = "Ruleset2009")]
        public PartiesActeCollection Acquereurs
        {
            // Buyers carry validators only for the 2007, 2008 and 2009 rulesets. The simulation
            // rulesets do not check them, unlike the sellers.
            get
            {
                if (_acquereurs == null)
                {
                    _acquereurs = new PartiesActeCollection();
                    StartListening(_acquereurs);
                }
                return _acquereurs;
            }
            set
            {
                if (!ReferenceEquals(_acquereurs, value))
                {
                    NotifyPropertyChanging();
                    StopListening(_acquereurs);
                    _acquereurs = value;
                    StartListening(_acquereurs);
                    NotifyPropertyChanged();
                }
            }
        }


        /// <summary>
        ///   Les immeubles de l'acte.   
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [XmlElement(Type = typeof(ImmeubleActe), ElementName = "immeuble-acte", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(ImmeubleActe), "RulesetRegul2009", Ruleset = "RulesetRegul2009")]
        [ObjectCollectionValidator(typeof(ImmeubleActe), "RulesetAtte2009", Ruleset = "RulesetAtte2009")]
        [ObjectCollectionValidator(typeof(ImmeubleActe), "RulesetServitude2009", Ruleset = "RulesetServitude2009")]
        [DisableHierarchicalValidation("RulesetRegul2009")]    
        [ObjectCollectionValidator(typeof(ImmeubleActe), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(ImmeubleActe), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(ImmeubleActe), "Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectCollectionValidator(typeof(ImmeubleActe), "RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectCollectionValidator(typeof(ImmeubleActe), "RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectCollectionValidator(typeof(ImmeubleActe), "RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        [Libelle("Immeubles de l'acte")]
        public ImmeubleActeCollection ImmeubleActeCollection
        {
            // Properties are serialized as repeated immeuble-acte elements. This collection is the
            // one tagged with the most rulesets, including the regularisation, attestation and
            // servitude ones.
            get
            {
                if (_immeubleActeCollection == null)
                {
                    _immeubleActeCollection = new ImmeubleActeCollection();
                    StartListening(_immeubleActeCollection);
                }
                return _immeubleActeCollection;
            }
            set
            {
                if (!ReferenceEquals(_immeubleActeCollection, value))
                {
                    NotifyPropertyChanging();
                    StopListening(_immeubleActeCollection);
                    _immeubleActeCollection = value;
                    StartListening(_immeubleActeCollection);
                    NotifyPropertyChanged();
                }
            }
        }

        ///<remarks>Disparaît pour le PERVAL</remarks>
        public string IndicationsSignature
        {
            // This property has no XmlElement attribute, so XmlSerializer writes it under its own
            // property name. Its setter raises no change notification, so edits here do not mark
            // the deed as modified.
            get
            {
                return _indicationsSignature;
            }
            set
            {
                _indicationsSignature = value;
            }
        }

        /// <summary>
        ///   Texte de l'acte (avant le 24 novembre 2008) ou texte de l'acte TEXTE_RT pour ATTR
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [XmlElement(Type = typeof(TexteActe), ElementName = "texte-acte", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [DisableHierarchicalValidation("RulesetRegul2009")]
        [DisableHierarchicalValidation("RulesetAtte2009")]
        [DisableHierarchicalValidation("RulesetServitude2009")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectValidator("RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectValidator("RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectValidator("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public TexteActe TexteActe
        {
            get
            {
                // Unlike the drafter and the price, the texts are never passed to StartListening.
                if (_texteActe == null) _texteActe = new TexteActe();
                return _texteActe;
            }
            set
            {
                if (_texteActe != value)
                {
                    _texteActe = value;
                    // Every non-null text assigned here has Optimize applied to each paragraph
                    // before the change notification is raised. This covers the copies made in
                    // CopyFrom and any value the XML deserializer assigns. A null assignment is
                    // stored as is, and the next read replaces it with an empty TexteActe.
                    if (_texteActe != null) _texteActe.ProcessParagraphes(p => p.Optimize());
                    NotifyPropertyChanged("TexteActe");
                }
            }
        }

        /// <summary>
        ///   Texte de la déclaration fiscale pour les cessions de droit au bail.
        ///   Facultatif à partir du 24 novembre 2008
        /// </summary>
        [NotNullValidator(Ruleset = "RulesetRegul2009")]
        [XmlElement(Type = typeof(TexteAttr), ElementName = "texte-ATTR", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectValidator("RulesetRegul2009", Ruleset = "RulesetRegul2009")]
        public TexteAttr TexteAttr
        {
            get
            {
                if (_texteAttr == null) _texteAttr = new TexteAttr();
                return _texteAttr;
            }
            set
            {
                if (_texteAttr != value)
                {
                    _texteAttr = value;
                    // This uses the same sequence as TexteActe: store the value, optimize its
                    // paragraphs when it is not null, then notify. No changing notification
                    // precedes the swap.
                    if (_texteAttr != null) _texteAttr.ProcessParagraphes(p => p.Optimize());
                    NotifyPropertyChanged("TexteAttr");
                }
            }
        }

        /// <summary>
        ///   Texte de l'attestation pour les attestations après ventes
        /// </summary>
        [NotNullValidator(Ruleset = "RulesetAtte2009")]
        [XmlElement(Type = typeof(TexteAtte), ElementName = "texte-attestation", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectValidator("RulesetAtte2009", Ruleset = "RulesetAtte2009")]
        public TexteAtte TexteAtte
        {
            // The null-coalescing assignment creates the attestation text on first read, just like
            // the longer getters above.
            get { return _texteAtte ?? (_texteAtte = new TexteAtte()); }
            set
            {
                if (_texteAtte != value)
                {
                    _texteAtte = value;
                    // Attestation paragraphs are optimized on assignment, which also applies to
                    // the copy made by CopyFrom.
                    if (_texteAtte != null) _texteAtte.ProcessParagraphes(p => p.Optimize());
                    NotifyPropertyChanged("TexteAtte");
                }
            }
        }

        /// <summary>
        ///   Texte de la servitude pour les servitudes seules
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2009")]
        [XmlElement(Type = typeof(TexteServitude), ElementName = "texte-servitude", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [DisableHierarchicalValidation("RulesetRegul2009")] 
        [DisableHierarchicalValidation("RulesetAtte2009")]
        [ObjectValidator("RulesetServitude2009", Ruleset = "RulesetServitude2009")]
        public TexteServitude TexteServitude
        {
            // The servitude text is created lazily and is never listened to.
            get { return _texteServitude ?? (_texteServitude = new TexteServitude()); }
            set
            {
                if (_texteServitude != value)
                {
                    _texteServitude = value;
                    if (_texteServitude != null) _texteServitude.ProcessParagraphes(p => p.Optimize());
                    NotifyPropertyChanged("TexteServitude");
                }
            }
        }

        /// <summary>
        /// Without an XmlElement attribute, XmlSerializer wraps this collection in a Dispositions
        /// element containing one child per item.
        /// </summary>
        [ObjectCollectionValidator(typeof(Disposition), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(Disposition), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(Disposition), "Ruleset2009", Ruleset = "Ruleset2009")]
        public DispositionCollection Dispositions
        {
            get { return _dispositions ?? (_dispositions = new DispositionCollection() ); }
            set
            {
                // The reference comparison suppresses the notification when the same list instance
                // is assigned again.
                if (!ReferenceEquals(_dispositions, value))
                {
                    _dispositions = value;
                    NotifyPropertyChanged("Dispositions");
                }
            }
        }

        /// <summary>
        ///   Liste des parcelles (ou fractions de parcelles) formant l'emprise des marchés de travaux faisant l'objet du projet de la société concessionnaire
        /// </summary>
        [XmlElement(Type = typeof(DocumentArpentage), ElementName = "DocumentsArpentages", IsNullable = true, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof (DocumentArpentage), "Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectCollectionValidator(typeof (DocumentArpentage), "NoRuleset", Ruleset = "RulesetSimulation2009")]
        [Libelle("Documents d'arpentage")]
        public DocumentArpentageCollection DocumentsArpentages
        {
            // The getter guarantees a list, but the setter accepts null. A null value is replaced
            // by an empty list on the next read.
            get { return _documentsArpentages ?? (_documentsArpentages = new DocumentArpentageCollection()); }
            set
            {
                // There is no equality check here, so assigning the current instance again still
                // raises a notification.
                _documentsArpentages = value;
                NotifyPropertyChanged("DocumentsArpentages");
            }
        }

        /// <summary>
        ///   Liste des vérifications d'état-civil
        /// </summary>
        [XmlElement(Type = typeof(VerifEtatCivil), ElementName = "VerifEtatCivils", IsNullable = true, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(VerifEtatCivil), "Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectCollectionValidator(typeof(VerifEtatCivil), "NoRuleset", Ruleset = "RulesetSimulation2009")]
        [Libelle("Vérification état civil")]
        public VerifEtatCivilCollection VerifEtatCivils
        {
            get { return _verifEtatCivils ?? ( _verifEtatCivils = new VerifEtatCivilCollection());}
            set
            {
                // Like DocumentsArpentages, this setter always notifies, and the assigned list is
                // not listened to.
                _verifEtatCivils = value;
                NotifyPropertyChanged("VerifEtatCivils");
            }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        ///   Constructeur par défaut
        /// </summary>
        public ActeVente()
        {
        }

        /// <summary>
        ///   Constructeur par copie de l'objet
        /// </summary>
        /// <param name = "src">Objet à copier</param>
        public ActeVente(ActeVente src)
        {
            // A null src causes a NullReferenceException on the first access inside CopyFrom.
            CopyFrom(src);
        }

        #endregion
     
        #region ICloneable et DirtyNotifyPropertyChangeBase overrides

        /// <summary>
        ///   Copie les donnée passées en paramêtre dans l'objet courant
        /// </summary>
        /// <param name = "src">Objet source à copier</param>
        public void CopyFrom(ActeVente src)
        {
            // Each target collection is cleared first, so copying onto a filled object replaces
            // its items instead of appending. Each item is cloned, so source and copy share no
            // rights, parties or properties. Redacteur, PrixVente, the texts, Dispositions,
            // DocumentsArpentages and VerifEtatCivils are copied through XML, and
            // IndicationsSignature is copied as is. Reading src's getters also
            // creates any empty collection missing on src. src must not be null.
            this.DroitCollection.Clear();
            // Clone returns object, so each item is cast back to Droits before being added. The
            // same pattern is used for Droits2008 and the parties below.
            foreach (var d in src.DroitCollection)
                DroitCollection.Add((Droits)d.Clone());
            this.Droits2008.Clear();
            foreach (var d in src.Droits2008)
                Droits2008.Add((Droits2008)d.Clone());
            this.Acquereurs.Clear();
            foreach (var p in src.Acquereurs)
                Acquereurs.Add((PartiesActe)p.Clone());
            Vendeurs.Clear();
            foreach (var v in src.Vendeurs)
                Vendeurs.Add((PartiesActe)v.Clone());
            ImmeubleActeCollection.Clear();
            foreach (var i in src.ImmeubleActeCollection)
                ImmeubleActeCollection.Add(i.Clone());
            // Copies go through the property setters. For Redacteur and PrixVente, this releases
            // the current child, listens to the copy and raises notifications.
            Redacteur = CopieXml(src.Redacteur);
            PrixVente = CopieXml(src.PrixVente);
            // Because the TexteActe setter optimizes paragraphs, the copied text ends up optimized
            // even when the source text was not.
            TexteActe = CopieXml(src.TexteActe);
            TexteAttr = CopieXml(src.TexteAttr);
            TexteAtte = CopieXml(src.TexteAtte);
            TexteServitude = CopieXml(src.TexteServitude);
            Dispositions = CopieXml(src.Dispositions);
            DocumentsArpentages = CopieXml(src.DocumentsArpentages);
            VerifEtatCivils = CopieXml(src.VerifEtatCivils);
            // Strings are immutable, so sharing the reference still keeps source and copy
            // independent.
            IndicationsSignature = src.IndicationsSignature;
        }

        /// <summary>
        /// This deep-copies any XML-serializable object by writing it to a string and reading it
        /// back. The result is a new object graph built only from what XmlSerializer writes, so
        /// members it ignores are not carried over. A null input returns null.
        /// </summary>
        private static T CopieXml<T>(T valeur) where T : class
        {
            if (valeur == null)
                return null;
            // The serializer is built from the runtime type rather than T, so a subclass instance
            // keeps its extra members and comes back as the same subclass. A new serializer is
            // created on every call.
            var serializer = new XmlSerializer(valeur.GetType());
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, valeur);
                // The same serializer reads back what it wrote. The cast to T holds because the
                // object read back has the runtime type of the original value.
                using (var reader = new StringReader(writer.ToString()))
                    return (T)serializer.Deserialize(reader);
            }
        }
   
        /// <summary>
        /// Clone l'objet en utilisant le constructeur par clonage
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Cloning goes through the copy constructor, so a clone is a fresh ActeVente filled by
            // CopyFrom with independently cloned items.
            return new ActeVente(this);
        }

        /// <summary>
        /// Vrai si l'objet a été modifié depuis son instanciation, ou depuis la dernière fois que MarkClean a été appelé
        /// </summary>
        /// <returns>Vrai si l'objet a été modifié</returns>
        public override bool IsDirty()
        {
            // The deed is dirty when its own tracked properties changed or when the drafter or the
            // price reports a change. The getters create those two on demand, so this call never
            // meets null. Changes inside the other collections or texts are checked here only as
            // far as the base implementation covers them.
            return base.IsDirty() || Redacteur.IsDirty() || PrixVente.IsDirty();
        }

        /// <summary>
        /// Appelée pour marquer l'objet comme non modifié depuis sa dernière sauvegarde
        /// </summary>
        public override void MarkClean()
        {
            // The base state is reset together with the drafter and the price, so that a following
            // IsDirty returns false until something changes again.
            base.MarkClean();
            Redacteur.MarkClean();
            PrixVente.MarkClean();
        }

        #endregion

        #region Helper functions

        /// <summary>
        /// An item is added only when Contains reports it is absent, so calling this twice with the
        /// same right leaves a single entry.
        /// </summary>
        public void AjouterDroit(Droits droit)
        {
            if (DroitCollection == null) DroitCollection = new DroitsCollection();
            if (DroitCollection.Contains(droit))
                return;
            DroitCollection.Add(droit);
        }
        /// <summary>
        /// This removes the right from the pre-2008 list. The overload is chosen by the static type
        /// of the argument.
        /// </summary>
        public void RetirerDroit(Droits droit)
        {
            if (DroitCollection != null)
            {
                DroitCollection.Remove(droit);
            }
        }

        /// <summary>
        /// The Droits2008 overload works like AjouterDroit(Droits) but targets the 2008 list.
        /// Contains again prevents a duplicate entry.
        /// </summary>
        public void AjouterDroit(Droits2008 droit)
        {
            if (Droits2008 == null) Droits2008 = new Droits2008Collection();
            if (Droits2008.Contains(droit))
                return;
            Droits2008.Add(droit);
        }
        /// <summary>
        /// This removes the right from the 2008 list, leaving the older list untouched.
        /// </summary>
        public void RetirerDroit(Droits2008 droit)
        {
            if (Droits2008 != null)
            {
                Droits2008.Remove(droit);
            }
        }

        /// <summary>
        /// Buyers are searched before sellers, so when the same identifier exists on both sides,
        /// the buyer is returned.
        /// </summary>
        public PartiesActe GetPartiesActeFromIdentifiant(string identifiant)
        {
            // FromIdentifiant runs once for the test and again for the result, so a match costs
            // two lookups in that collection.
            if (Acquereurs.FromIdentifiant(identifiant) != null)
                return Acquereurs.FromIdentifiant(identifiant);
            else if (Vendeurs.FromIdentifiant(identifiant) != null)
                return Vendeurs.FromIdentifiant(identifiant);
            // The method returns null when the identifier matches neither a buyer nor a seller.
            return null;
        }


        #endregion
    }

    #endregion 
}
