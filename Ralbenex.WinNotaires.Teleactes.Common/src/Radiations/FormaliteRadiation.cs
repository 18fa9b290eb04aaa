/*
 * Models one radiation formality as an XML-serializable object that reports its changes: the
 * writer, the initial inscription, its renewals and amendments, the creditor and debtor parties,
 * the rights collections, the encumbered buildings and the radiation text. Each object or
 * collection property is created empty the first time it is read, so callers and the checks below
 * can use it without testing for null. Each setter raises PropertyChanged only when the stored
 * reference changes. Validate2009 adds checks for the 2009 rule set on top of the attribute
 * validators: the enliassement letter of each referenced formality must be V, J or S, at least one
 * debtor must hold a qualifying role, and at least one creditor must exist.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common.Validation;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using System.ComponentModel;
using Ralbenex.WinNotaires.Teleactes.Common.Usufruit;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Depot.Declarations;
using Ralbenex.WinNotaires.Teleactes.Common.Avenants;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using ZalsaRen.WinNotaires.Common.Teleactes;
namespace Ralbenex.WinNotaires.Teleactes.Common.Radiations
{
    /// <summary>
    /// Radiation d'inscription
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Formalite_Radiation_Type"), HasSelfValidation]
    public class FormaliteRadiation : ZalsaRen.Common.ComparableType<FormaliteRadiation>, INotifyPropertyChanged, IDroitsContainer
    {
        /// <summary>
        /// Backing fields stay null until their property getter is first read or a setter assigns
        /// them. The getter then stores a new empty instance, so a null field never reaches
        /// callers.
        /// </summary>
        Ralbenex.WinNotaires.Teleactes.Common.Depot.Redacteur _redacteur;
        Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.InscriptionInitialeSansDate _inscriptionInitiale;
        Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.RenouvellementInscriptionCollection _renouvellementInscriptionCollection;
        Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.AvenantInscriptionCollection _avenantInscriptionCollection;
        Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.PartiesInscriptionCollection _creanciers;
        Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.PartiesInscriptionCollection _debiteurs;
        /// <summary>
        /// OptionalField lets binary deserialization of a stream that lacks this field succeed and
        /// leave it null. DroitCollection then supplies an empty collection on first read.
        /// </summary>
        [System.Runtime.Serialization.OptionalField(VersionAdded = 2008)]
        private Ralbenex.WinNotaires.Teleactes.Common.Depot.DroitsCollection _droits2007;

        /// <summary>
        /// Same as _droits2007: an older stream without this field leaves it null, and the
        /// Droits2008 getter fills it in lazily.
        /// </summary>
        [System.Runtime.Serialization.OptionalField(VersionAdded = 2008)]
        private Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Droits2008Collection _droits2008;

        Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ImmeubleTypeCollection _immeubleGreveCollection;
        TexteRadiation _texteRadiation;

        /// <summary>
        /// Attributed for the Ruleset2009 rule set. It runs five independent checks and adds one
        /// ValidationResult per failed check to results, so a single call can report up to five
        /// errors. It never stops early and never removes results that are already present.
        /// </summary>
        [SelfValidation(Ruleset = "Ruleset2009")]
        private void Validate2009(ValidationResults results)
        {
            // Starts empty so the helper can tell the first failing line from later ones. The
            // helper's text is appended directly to the message, for example "...V, J, S Ligne(s)
            // n°2,5".
            string retourAvenant = string.Empty;
            if (!AvenantLettreEnliassementValid(ref retourAvenant))
                results.AddResult(new ValidationResult("Les sûretées radiées doivent avoir la lettre d'enliassement V, J, S" + retourAvenant, this, "Formalite Avenant", null, null));

            // Same pattern for renewals. Here the helper joins line numbers with " et ", so the
            // message ends like " Ligne(s) n°1 et 3".
            string retourRenouvellement = string.Empty;
            if (!RenouvellementLettreEnliassementValid(ref retourRenouvellement))
                results.AddResult(new ValidationResult("Les sûretées radiées doivent avoir la lettre d'enliassement V, J, S" + retourRenouvellement, this, "Formalite Renouvellement", null, null));

            // For the initial inscription the helper sets a fixed phrase instead of line numbers,
            // because there is only one reference to report.
            string retourInitiale = string.Empty;
            if (!InitialeLettreEnliassementValid(ref retourInitiale))
                results.AddResult(new ValidationResult("La sûretée radiée initiale doit avoir la lettre d'enliassement V, J, S" + retourInitiale, this, "Formalite Initiale", null, null));


            // Passes only if Debiteurs has at least one party whose Qualite is one of the three
            // accepted values.
            if (!ProprietaireGreveIsCorrectlyFilled())
                results.AddResult(new ValidationResult("La radiation doit contenir au moins un propriétaire grevé", this, "Formalite Propriétaire grevé", null, null));

            // Passes whenever Creanciers is non-empty; the content of each creditor is left to the
            // collection validators on the property.
            if (!CreancierIsCorrectlyFilled())
                results.AddResult(new ValidationResult("La radiation doit contenir au moins un créancier", this, "Formalite Créancier", null, null));

        }

        /// <summary>
        /// Returns false if any amendment's referenced formality has a letter other than V, S or J.
        /// It appends the 1-based position of each offending amendment to retourAvenant, separated
        /// by commas.
        /// </summary>
        private bool AvenantLettreEnliassementValid(ref string retourAvenant)
        {
            bool retour = true;
            // Counted for every amendment, including those skipped below, so the reported number
            // is the item's position in the collection.
            int numLigne = 0;
            if (AvenantInscriptionCollection == null)
                return retour;
            int nbrAvenants = AvenantInscriptionCollection.Count;
            if (nbrAvenants>0)
            {
                foreach (AvenantInscription avenant in AvenantInscriptionCollection)
                {
                    numLigne++;
                    // An amendment with no ReferenceFormaliteType1 is not checked and does not
                    // fail the rule.
                    if (avenant.ReferenceFormaliteType1 != null)
                    {
                        if (avenant.ReferenceFormaliteType1.Lettre_enliassement != Enum_Lettre_Enliassement.V && avenant.ReferenceFormaliteType1.Lettre_enliassement != Enum_Lettre_Enliassement.S
                            && avenant.ReferenceFormaliteType1.Lettre_enliassement != Enum_Lettre_Enliassement.J)
                        {
                            // Example: failures at positions 2 and 5 produce " Ligne(s) n°2" and
                            // then " Ligne(s) n°2,5".
                            if (string.IsNullOrEmpty(retourAvenant))
                                retourAvenant = " Ligne(s) n°" + numLigne.ToString().Trim();
                            else
                                retourAvenant =retourAvenant +","+ numLigne.ToString().Trim();
                            // The loop continues after a failure so that every offending line is
                            // collected, not just the first one.
                            retour = false;
                        }
                    }
                }

            }
            return retour;
        }

        /// <summary>
        /// Same rule as the amendment check, applied to each renewal's nested
        /// ReferenceRenouvellementInscription.ReferenceFormaliteType1. Line numbers are joined with
        /// " et " instead of commas.
        /// </summary>
        private bool RenouvellementLettreEnliassementValid(ref string retourRenouvellement)
        {
            bool retour = true;
            int numLigne = 0;
            if (RenouvellementInscriptionCollection == null)
                return retour;
            int nbrRenouvellements = RenouvellementInscriptionCollection.Count;
            if (nbrRenouvellements > 0)
            {
                foreach (RenouvellementInscription renouvellement in RenouvellementInscriptionCollection)
                {
                    numLigne++;
                    // Both levels of reference must be present; a renewal that is missing either
                    // one is skipped, but it still counts toward numLigne.
                    if (renouvellement.ReferenceRenouvellementInscription != null && renouvellement.ReferenceRenouvellementInscription.ReferenceFormaliteType1 != null)
                    {
                        if (renouvellement.ReferenceRenouvellementInscription.ReferenceFormaliteType1.Lettre_enliassement != Enum_Lettre_Enliassement.V && renouvellement.ReferenceRenouvellementInscription.ReferenceFormaliteType1.Lettre_enliassement != Enum_Lettre_Enliassement.S
                            && renouvellement.ReferenceRenouvellementInscription.ReferenceFormaliteType1.Lettre_enliassement != Enum_Lettre_Enliassement.J)
                        {
                            // Example: failures at positions 1 and 3 produce " Ligne(s) n°1" and
                            // then " Ligne(s) n°1 et 3".
                            if (string.IsNullOrEmpty(retourRenouvellement))
                                retourRenouvellement = " Ligne(s) n°" + numLigne.ToString().Trim();
                            else
                                retourRenouvellement = retourRenouvellement +" et "+ numLigne.ToString().Trim();
                            retour = false;
                        }
                    }
                }

            }
            return retour;
        }

        /// <summary>
        /// Checks the single reference of the initial inscription. InscriptionInitiale is read
        /// through its lazy getter, so a missing inscription becomes an empty one whose null
        /// reference makes this check pass.
        /// </summary>
        private bool InitialeLettreEnliassementValid(ref string retourInitiale)
        {
            bool retour = true;
            if (InscriptionInitiale.ReferenceInscriptionInitiale == null)
                return retour;
            if (InscriptionInitiale.ReferenceInscriptionInitiale != null && InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1!= null)
            {
                if (InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1.Lettre_enliassement != Enum_Lettre_Enliassement.V && InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1.Lettre_enliassement != Enum_Lettre_Enliassement.S
                    && InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1.Lettre_enliassement != Enum_Lettre_Enliassement.J)
                {
                    // Overwrites the caller's string rather than appending, since at most one
                    // failure can occur here.
                    retourInitiale = "L'inscription initiale.";
                    retour = false;
                }
            }

            return retour;
        }


        /// <summary>
        /// Returns true as soon as any debtor has a qualifying Qualite. An empty Debiteurs
        /// collection returns false immediately.
        /// </summary>
        private bool ProprietaireGreveIsCorrectlyFilled()
        {
            if (Debiteurs.Count == 0)
                return false;
            bool retour = false;
            // The loop does not break, but the result only goes from false to true. Example:
            // qualities {other, Pp} give true, and {other, other} give false.
            foreach (Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.PartiesInscription debiteur in Debiteurs)
                if (debiteur.Qualite == QualiteInterventionInscription.Pp || debiteur.Qualite == QualiteInterventionInscription.PpCoDeb || debiteur.Qualite == QualiteInterventionInscription.PersMoraleConsDeId)
                    retour = true;
            return retour;
        }

        /// <summary>
        /// Only the number of creditors matters; an empty collection fails and any count of one or
        /// more passes.
        /// </summary>
        private bool CreancierIsCorrectlyFilled()
        {
            if (Creanciers.Count == 0)
                return false;

            return true;
        }
        #region Public Properties
        /// <summary>
        /// couple prénom nom du rédacteur
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [XmlElement(Type = typeof(Ralbenex.WinNotaires.Teleactes.Common.Depot.Redacteur), ElementName = "redacteur", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public Ralbenex.WinNotaires.Teleactes.Common.Depot.Redacteur Redacteur
        {
            // The default instance is created silently: no PropertyChanged is raised for this lazy
            // creation.
            get
            {
                if (_redacteur == null)
                    _redacteur = new Ralbenex.WinNotaires.Teleactes.Common.Depot.Redacteur();

                return _redacteur;
            }
            set
            {
                // Uses the != operator, so assigning the same reference again raises nothing.
                // Assigning null is stored and notified, and the next read creates a fresh
                // instance.
                if (_redacteur != value)
                {
                    _redacteur = value;
                    NotifyPropertyChanged("Redacteur");
                }
            }
        }

        /// <summary>
        /// date de l'inscription initiale et son référence à l'acte
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [XmlElement(Type = typeof(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.InscriptionInitialeSansDate), ElementName = "inscription-initiale", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.InscriptionInitialeSansDate InscriptionInitiale
        {
            // Lazily created like Redacteur. InitialeLettreEnliassementValid reads its
            // ReferenceInscriptionInitiale through this getter.
            get
            {
                if (_inscriptionInitiale == null)
                    _inscriptionInitiale = new Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.InscriptionInitialeSansDate();

                return _inscriptionInitiale;
            }
            set
            {
                if (_inscriptionInitiale != value)
                {
                    _inscriptionInitiale = value;
                    NotifyPropertyChanged("InscriptionInitiale");
                }
            }
        }

        /// <summary>
        /// date du renouvellement et son référence
        /// </summary>
        [XmlElement(Type = typeof(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.RenouvellementInscription), ElementName = "renouvellement-inscription", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.RenouvellementInscription), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.RenouvellementInscription), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.RenouvellementInscription), "Ruleset2009", Ruleset = "Ruleset2009")]

        public Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.RenouvellementInscriptionCollection RenouvellementInscriptionCollection
        {
            // Because XmlElement names the item type, XmlSerializer writes each renewal as a
            // repeated "renouvellement-inscription" element with no wrapper element.
            get
            {
                if (_renouvellementInscriptionCollection == null)
                    _renouvellementInscriptionCollection = new Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.RenouvellementInscriptionCollection();

                return _renouvellementInscriptionCollection;
            }
            set
            {
                if (_renouvellementInscriptionCollection != value)
                {
                    _renouvellementInscriptionCollection = value;
                    NotifyPropertyChanged("RenouvellementInscriptionCollection");
                }
            }
        }

        /// <summary>
        /// date de l'avenant et son référence
        /// </summary>
        [XmlElement(Type = typeof(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.AvenantInscription), ElementName = "avenant-inscription", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.AvenantInscription), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.AvenantInscription), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.AvenantInscription), "Ruleset2009", Ruleset = "Ruleset2009")]

        public Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.AvenantInscriptionCollection AvenantInscriptionCollection
        {
            // Items are serialized flat as repeated "avenant-inscription" elements.
            // AvenantLettreEnliassementValid numbers them in this enumeration order.
            get
            {
                if (_avenantInscriptionCollection == null)
                    _avenantInscriptionCollection = new Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.AvenantInscriptionCollection();

                return _avenantInscriptionCollection;
            }
            set
            {
                if (_avenantInscriptionCollection != value)
                {
                    _avenantInscriptionCollection = value;
                    NotifyPropertyChanged("AvenantInscriptionCollection");
                }
            }
        }

        /// <summary>
        /// détails sur les créanciers
        /// </summary>

        [XmlElement(Type = typeof(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.PartiesInscription), ElementName = "creantiers", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.PartiesInscription), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.PartiesInscription), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.PartiesInscription), "Ruleset2009", Ruleset = "Ruleset2009")]
        public Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.PartiesInscriptionCollection Creanciers
        {
            // Serialized as repeated "creantiers" elements. CreancierIsCorrectlyFilled only checks
            // that this collection has at least one entry.
            get
            {
                if (_creanciers == null)
                    _creanciers = new Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.PartiesInscriptionCollection();

                return _creanciers;
            }
            set
            {
                if (_creanciers != value)
                {
                    _creanciers = value;
                    NotifyPropertyChanged("Creanciers");
                }
            }
        }

        /// <summary>
        /// détails sur les débiteurs
        /// </summary>

        [XmlElement(Type = typeof(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.PartiesInscription), ElementName = "parties", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.PartiesInscription), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.PartiesInscription), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.PartiesInscription), "Ruleset2009", Ruleset = "Ruleset2009")]
        public Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.PartiesInscriptionCollection Debiteurs
        {
            // Serialized as repeated "parties" elements. ProprietaireGreveIsCorrectlyFilled scans
            // this collection for a qualifying Qualite.
            get
            {
                if (_debiteurs == null)
                    _debiteurs = new Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.PartiesInscriptionCollection();

                return _debiteurs;
            }
            set
            {
                if (_debiteurs != value)
                {
                    _debiteurs = value;
                    NotifyPropertyChanged("Debiteurs");
                }
            }
        }

        /// <summary>
        /// Ajouter un droits
        /// </summary>
        /// <param name="droits"></param>
        public void AjouterDroit(Ralbenex.WinNotaires.Teleactes.Common.Depot.Droits droits)
        {
            // Always throws: rights of this older type cannot be added here. Only the Droits2008
            // overloads change the rights.
            throw new NotSupportedException("Cette méthode n'est pas supportée dans Téléactes 2007");
        }
        /// <summary>
        /// Supprimer un droits
        /// </summary>
        /// <param name="droits"></param>
        public void RetirerDroit(Ralbenex.WinNotaires.Teleactes.Common.Depot.Droits droits)
        {
            // Always throws, like the matching AjouterDroit overload.
            throw new NotSupportedException("Cette méthode n'est pas supportée dans Téléactes 2007");
        }
        /// <summary>
        /// Ajouter un droits
        /// </summary>
        /// <param name="droits"></param>
        public void AjouterDroit(Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Droits2008 droits)
        {
            // Goes through the Droits2008 getter, so it works even when the field is still null,
            // for example after deserializing a stream that lacked it.
            Droits2008.Add(droits);
        }

        /// <summary>
        /// Supprimer un droit
        /// </summary>
        /// <param name="droits"></param>
        public void RetirerDroit(Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Droits2008 droits)
        {
            // Removal is delegated to the collection's Remove through the lazy getter. This raises
            // no PropertyChanged, because the collection reference itself does not change.
            Droits2008.Remove(droits);
        }

        /// <summary>
        /// DroitsCollection
        /// </summary>
        public Ralbenex.WinNotaires.Teleactes.Common.Depot.DroitsCollection DroitCollection
        {
            // Exposes _droits2007 with the same lazy creation as the other properties, but it
            // carries no XmlElement or validator attributes.
            get
            {
                if (_droits2007 == null)
                    _droits2007 = new Ralbenex.WinNotaires.Teleactes.Common.Depot.DroitsCollection();

                return _droits2007;
            }
            // Unlike the other setters, this one stores the new value without raising
            // PropertyChanged.
            set
            {
                if (_droits2007 != value)
                {
                    _droits2007 = value;
                }
            }
        }

        /// <summary>
        /// Droits exigibles
        /// </summary>
        [XmlElement(Type = typeof(Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Droits2008), ElementName = "droits2008", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [NotNullValidator(Ruleset = "Ruleset2008")]
        [DisableHierarchicalValidation("RulesetSimulation2009")]
        [ObjectCollectionValidator(typeof(Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Droits2008), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Droits2008), "Ruleset2009", Ruleset = "Ruleset2009")]
        [Libelle("Droits")]
        public Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Droits2008Collection Droits2008
        {
            // Lazily created, so the NotNullValidator for Ruleset2008 is satisfied whenever the
            // value is read through this getter. Items are serialized as repeated "droits2008"
            // elements.
            get
            {
                if (_droits2008 == null)
                    _droits2008 = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Droits2008Collection();

                return _droits2008;
            }
            set
            {
                if (_droits2008 != value)
                {
                    _droits2008 = value;
                    NotifyPropertyChanged("Droits2008");
                }
            }
        }

        /// <summary>
        /// copropriété grevée Ou autre sûreté
        /// </summary>

        [NotNullValidator(Ruleset = "Ruleset2007")]
        [XmlElement(Type = typeof(Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ImmeubleType), ElementName = "immeuble-greve", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ImmeubleType), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ImmeubleType), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ImmeubleType), "Ruleset2009", Ruleset = "Ruleset2009")]
        public Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ImmeubleTypeCollection ImmeubleGreveCollection
        {
            // Lazily created like the other collections, and serialized as repeated
            // "immeuble-greve" elements.
            get
            {
                if (_immeubleGreveCollection == null)
                    _immeubleGreveCollection = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ImmeubleTypeCollection();

                return _immeubleGreveCollection;
            }
            set
            {
                if (_immeubleGreveCollection != value)
                {
                    _immeubleGreveCollection = value;
                    NotifyPropertyChanged("ImmeubleGreveCollection");
                }
            }
        }

        /// <summary>
        /// texte de la radiation
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [XmlElement(Type = typeof(TexteRadiation), ElementName = "texte-radiation", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public TexteRadiation TexteRadiation
        {
            // The default instance created here bypasses the setter, so its parts are not passed
            // through Optimize.
            get
            {
                if (_texteRadiation == null)
                    _texteRadiation = new TexteRadiation();

                return _texteRadiation;
            }
            set
            {
                if (_texteRadiation != value)
                {
                    _texteRadiation = value;
                    // A null assignment skips the Optimize calls but is still stored and notified;
                    // the next read replaces it with a new TexteRadiation.
                    if (_texteRadiation != null)
                    {
                        // The four Optimize calls run before NotifyPropertyChanged, so handlers
                        // only ever see the text after optimization.
                        _texteRadiation.PartieNormalisee.DateRedacteur.Optimize();
                        _texteRadiation.PartieNormalisee.ComparantsPouvoirs.Optimize();
                        _texteRadiation.PartieNormalisee.IndicationsPrealables.Optimize();
                        _texteRadiation.PartieNormalisee.MainLevee.Optimize();
                    }
                    NotifyPropertyChanged("TexteRadiation");
                }
            }
        }


        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised by every setter except DroitCollection's, with the property name as a string.
        /// Lazy creation in the getters never raises it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String propertyName)
        {
            // Copying the delegate to a local means that a handler removed between the null test
            // and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;

            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion //INotifyPropertyChanged Members
    }
}
