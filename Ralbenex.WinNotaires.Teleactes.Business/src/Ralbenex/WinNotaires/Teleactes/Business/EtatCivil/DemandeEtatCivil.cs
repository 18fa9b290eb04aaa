using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;

namespace Ralbenex.WinNotaires.Teleactes.Business.EtatCivil
{
    [XmlRoot(ElementName = "message_demande")]
    [ZalsaRen.Common.Validation.Validators.HasSelfValidation]
    public partial class DemandeEtatCivil : Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.EtatCivilBase // ISignable: in DemandeEtatCivil.Signature.cs (this build)
    {
        #region Propriétés supplémentaires de la demande EtatCivil
        /// <summary>
        /// Database row behind most public properties. Both constructors create it and
        /// LoadFromEtatCivil swaps in the row read from the database. Many getters and setters read
        /// it without a null check, so it must be set before any of them runs.
        /// </summary>
        private Data.DatabaseItemObjects.EtatCivil.EtatCivil _etatCivilBDD;
        /// <summary>
        /// Document row mirrored by several setters (DateCreation, NumeroDocument, DateRetour,
        /// NumeroDossier, NumeroActe, Titre). Save copies number, date, title and dossier into it
        /// again from the état civil row before writing it.
        /// </summary>
        private ZalsaRen.WinNotaires.Business.DocaAct _docaactBDD; //Référence à la classe Docaact contenue dans EtatCivil 

        /// <summary>
        /// Held only in this object and serialized through its public property. Create copies the
        /// client's accounting number here and uses it as the last segment of ContexteDemande.
        /// </summary>
        private string _numeroCompteComptable = string.Empty;
        private String _motifDemande = String.Empty;
        private string _numeroActeReponse = string.Empty;
        private string _anneeActeReponse = string.Empty;
        /// <summary>
        /// Starts as Indetermine and changes only through the TypeFluxRetour setter.
        /// </summary>
        private Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeFluxRetourEtatCivil _typeFluxRetour = Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeFluxRetourEtatCivil.Indetermine;
        private bool _chargerDifference = true;
        private string _cheminDuPdfReponse = string.Empty;
        /// <summary>
        /// Kept Base64-encoded. FluxRetourXmlPdf encodes on set and decodes on get, so this field
        /// never holds the plain text.
        /// </summary>
        private string _fluxRetourXmlPdf = string.Empty;
        /// <summary>
        /// Lazily filled cache for ReponseAnts. It stays null until the row state reaches the
        /// threshold that getter tests and an extraction succeeds.
        /// </summary>
        private Ralbenex.Notaires.EtatCivil.ExtractionPdf.ExtractionReponseVA _reponseAnts = null;
        private Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.ExtractionPdf.MentionsRetourCollection _collectionMentions = null;
        /// <summary>
        /// Auto-property with no change notification, so assigning it never marks the request
        /// dirty.
        /// </summary>
        public Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.ExtractionPdf.CollectionComparaisonElement ListeComparaisonElement { get; set; }
        private string _identifiantReponse = string.Empty;
        private string _nomOfficierEtatCivil = string.Empty;
        private string _prenomOfficierEtatCivil = string.Empty;
        /// <summary>
        /// This field and the two officer-name fields above are plain storage: their setters raise
        /// no notification and leave IsDirty untouched.
        /// </summary>
        private string _libelle_retourScec = string.Empty;

        /// <summary>
        /// Default ruleset name. Create overwrites it with "V4" or "V5" according to the format it
        /// chooses.
        /// </summary>
        private string _ruleset = "V5";
        /// <summary>
        /// Signed flow stored as Base64 of its UTF-8 bytes. FluxSigne reads and writes the decoded
        /// text, while Base64FluxSigne, which is serialized, passes the encoded form through
        /// unchanged.
        /// </summary>
        private string _fluxSigne = string.Empty;

        /// <summary>
        /// Not serialized. GetWarning clears it on every call and sets it only when it returns the
        /// more-than-100-years warning.
        /// </summary>
        [XmlIgnore]
        public bool DemandePlus100ans { get { return _demandePlus100ans; } set { _demandePlus100ans = value; } }
        private bool _demandePlus100ans;
        /// <summary>
        /// Returns the first titulaire. When the collection holds no entry, the getter first
        /// appends a blank TitulaireTypeV5 and returns it, so reading this property on an empty
        /// request grows the collection to one element. The many "TitulairePrincipal != null"
        /// checks in the validation rules therefore see an object, possibly with empty fields.
        /// </summary>
        [XmlIgnore]
        public Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.TitulaireTypeV5 TitulairePrincipal
        {
            get
            {
                if (TitulaireCollection != null && TitulaireCollection.Count() > 0)
                    return TitulaireCollection.First();
                else
                {
                    TitulaireCollection.Add(new Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.TitulaireTypeV5());
                    return TitulaireCollection.First();
                }
            }
        }

        /// <summary>
        /// Second titulaire, or null when there are fewer than two. Unlike TitulairePrincipal it
        /// never adds to the collection. RGD514 and the widow handling in Create rely on this null
        /// to tell one-titulaire requests from two-titulaire ones.
        /// </summary>
        [XmlIgnore]
        public Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.TitulaireTypeV5 TitulaireConjoint
        {
            get
            {
                if (TitulaireCollection != null && TitulaireCollection.Count() > 1)
                    return TitulaireCollection[1];
                else
                    return null;
            }
        }
        #region liens avec EtatCivil Docaact
        /// <summary>
        /// Like most setters here, assigns and notifies only when the value differs, so assigning
        /// the same value leaves IsDirty unchanged.
        /// </summary>
        public string NumeroCompteComptable
        {
            get
            {
                return _numeroCompteComptable;
            }
            set
            {
                if (_numeroCompteComptable != value)
                {
                    _numeroCompteComptable = value;
                    this.NotifyPropertyChanged("NumeroCompteComptable");
                }
            }
        }

        /// <summary>
        /// Recomputed on each read by parsing the Version string, ignoring case. Example: Version
        /// "a5demande" yields A5Demande. Most validation rules branch on this value, so changing
        /// Version changes which rules apply.
        /// </summary>
        public Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat VersionEtatCivil
        {
            get
            {
                try
                {
                    // Version holds the enum name, because Create stores it with ToString, so the
                    // parse round-trips for requests built there.
                    _versionEtatCivil = (Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat)System.Enum.Parse(typeof(Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat), this.Version, true);
                }
                catch (Exception)
                {
                    // Any parse failure, including a null or empty Version or an unknown name,
                    // falls back to the enum's zero value instead of throwing.
                    _versionEtatCivil = default(Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat);
                }
                return _versionEtatCivil;
            }
        }

        private Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat _versionEtatCivil;
        /// <summary>
        /// Stored on the état civil row, so after LoadFromEtatCivil the value comes from the
        /// database row rather than from the deserialized XML.
        /// </summary>
        public string Version
        {
            get
            {
                return _etatCivilBDD.Version;
            }
            set
            {
                if (_etatCivilBDD.Version != value)
                {
                    _etatCivilBDD.Version = value;
                    this.NotifyPropertyChanged("Version");
                }
            }
        }

        /// <summary>
        /// Not serialized; the value lives on the row. The constructors set the row's creation date
        /// directly, so a new request starts with the current time without a notification.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DateTime DateCreation
        {
            get
            {
                return _etatCivilBDD.DateCreation;
            }
            set
            {
                // The document row's date is updated before the état civil comparison, so it is
                // brought in line even when the état civil row already holds the same value.
                if (_docaactBDD.Date != value) _docaactBDD.Date = value;
                if (_etatCivilBDD.DateCreation != value)
                {
                    _etatCivilBDD.DateCreation = value;
                    this.NotifyPropertyChanged("DateCreation");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public DateTime DateEnvoi
        {
            get
            {
                return _etatCivilBDD.DateEnvoiFlux;
            }
            set
            {
                if (_etatCivilBDD.DateEnvoiFlux != value)
                {
                    _etatCivilBDD.DateEnvoiFlux = value;
                    this.NotifyPropertyChanged("DateEnvoi");
                }
            }
        }

        /// <summary>
        /// Serialized, but after LoadFromEtatCivil the getter reads the reattached row, so the
        /// database value prevails.
        /// </summary>
        public decimal NumeroDocument
        {
            get
            {
                return _etatCivilBDD.NumeroDocument;
            }
            set
            {
                if (_etatCivilBDD.NumeroDocument != value)
                {
                    // The document row's number is changed only inside this branch, that is, only
                    // when the état civil value differs. Save copies the number across again
                    // anyway.
                    _docaactBDD.Num = value;
                    _etatCivilBDD.NumeroDocument = value;

                    this.NotifyPropertyChanged("NumeroDocument");
                }
            }
        }

        /// <summary>
        /// Unlike the neighbouring dates it carries no XmlIgnore, so the value is written into the
        /// serialized XML as well as the row.
        /// </summary>
        [ZalsaRen.Common.Validation.Libelle("Date de signature")]
        public DateTime DateSignature
        {
            get
            {
                return _etatCivilBDD.DateSignatureFlux;
            }
            set
            {
                if (_etatCivilBDD.DateSignatureFlux != value)
                {
                    _etatCivilBDD.DateSignatureFlux = value;
                    this.NotifyPropertyChanged("DateSignature");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [ZalsaRen.Common.Validation.Libelle("Date de retour")]
        public DateTime DateRetour
        {
            get
            {
                return _etatCivilBDD.DateRetourFlux;
            }
            set
            {
                if (_etatCivilBDD.DateRetourFlux != value)
                {
                    _etatCivilBDD.DateRetourFlux = value;
                    // The document-row assignment sits in an empty catch: if it throws, the état
                    // civil row keeps the new date and the notification below still fires.
                    try
                    {
                        _docaactBDD.Date2 = value;
                    }
                    catch
                    {
                    }
                    this.NotifyPropertyChanged("DateRetour");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [ZalsaRen.Common.Validation.Libelle("Reference Réponse")]
        public string ReferenceReponse
        {
            get
            {
                return _etatCivilBDD.ReferenceReponse;
            }
            set
            {
                if (_etatCivilBDD.ReferenceReponse != value)
                {
                    _etatCivilBDD.ReferenceReponse = value;
                    this.NotifyPropertyChanged("ReferenceReponse");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [ZalsaRen.Common.Validation.Libelle("Complément de la Réponse")]
        public string ComplementStatutReponse
        {
            get
            {
                return _etatCivilBDD.ComplementStatutReponse;
            }
            set
            {
                if (_etatCivilBDD.ComplementStatutReponse != value)
                {
                    _etatCivilBDD.ComplementStatutReponse = value;
                    this.NotifyPropertyChanged("ComplementStatutReponse");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [ZalsaRen.Common.Validation.Libelle("Code de la Réponse")]
        public string Coderetour
        {
            get
            {
                return _etatCivilBDD.CodeRetour;
            }
            set
            {
                if (_etatCivilBDD.CodeRetour != value)
                {
                    _etatCivilBDD.CodeRetour = value;
                    this.NotifyPropertyChanged("CodeRetour");
                }
            }
        }

        /// <summary>
        /// Maps the row's return code text to the enum: "00000" gives ActeDeNaissanceTrouve,
        /// "00100" gives PasDActeApplicable, "00200" gives ActeNonDelivrable. Any other code, a
        /// null code or a null row gives Indetermine.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [ZalsaRen.Common.Validation.Libelle("Code de la Réponse")]
        public Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.CodeRetour CoderetourEnum
        {
            get
            {
                Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.CodeRetour codeRetour = Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.CodeRetour.Indetermine;
                if (_etatCivilBDD != null)
                    if (_etatCivilBDD.CodeRetour != null)
                    {
                        switch (_etatCivilBDD.CodeRetour)
                        {
                            case "00000":
                                codeRetour = Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.CodeRetour.ActeDeNaissanceTrouve;
                                break;
                            case "00100":
                                codeRetour = Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.CodeRetour.PasDActeApplicable;
                                break;
                            case "00200":
                                codeRetour = Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.CodeRetour.ActeNonDelivrable;
                                break;
                            default:
                                codeRetour = Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.CodeRetour.Indetermine;
                                break;

                        }
                    }
                return codeRetour;
            }
        }
        /// <summary>
        /// Le motif de la demande est stocké dans Qualificationdemande.Complement.
        /// </summary>
        [XmlIgnore]
        [ZalsaRen.Common.Validation.Libelle("Motif de la demande")]
        public String MotifDemande
        {
            // The getter refreshes the cached copy from QualificationDemande.Complement on every
            // read, and the setter compares the new value against that cache before writing it
            // back to Complement.
            get { _motifDemande = this.QualificationDemande.Complement; return _motifDemande; }
            set
            {
                if (_motifDemande != value)
                {
                    _motifDemande = value;
                    this.QualificationDemande.Complement = _motifDemande;
                    this.NotifyPropertyChanged("MotifDemande");
                }
            }
        }

        // Ces deux propriétés NumeroActeReponse et AnneeActeReponse sont instanciées par le messageRetourEtat civil lors le traitement du flux de réponse de la rpcc

        public string NumeroActeReponse
        {
            // The two answer properties below store their value without notification, so filling
            // them while handling a reply leaves IsDirty unchanged.
            get
            {
                return _numeroActeReponse;
            }
            set
            {
                if (_numeroActeReponse != value)
                {
                    _numeroActeReponse = value;


                }
            }
        }

        public string AnneeActeReponse
        {
            get
            {
                return _anneeActeReponse;
            }
            set
            {
                if (_anneeActeReponse != value)
                {
                    _anneeActeReponse = value;

                }
            }
        }

        public Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeFluxRetourEtatCivil TypeFluxRetour
        {
            get
            {
                return _typeFluxRetour;
            }

            set
            {
                if (_typeFluxRetour != value)
                {
                    _typeFluxRetour = value;
                    this.NotifyPropertyChanged("TypeFluxRetour");
                }
            }
        }

        public bool ChargerDifference
        {
            get
            {
                return _chargerDifference;
            }
            set
            {
                if (_chargerDifference != value)
                {
                    _chargerDifference = value;
                    this.NotifyPropertyChanged("ChargerDifference");
                }
            }
        }

        /// <summary>
        /// Plain storage without notification, like NumeroActeReponse.
        /// </summary>
        public string CheminDuPdfReponse
        {
            get
            {
                return _cheminDuPdfReponse;
            }

            set
            {
                if (_cheminDuPdfReponse != value)
                {
                    _cheminDuPdfReponse = value;

                }
            }
        }

        /// <summary>
        /// Exposes the reply flow as plain text although the field holds Base64. Because the
        /// property is not XmlIgnore, serialization writes the decoded text and deserialization
        /// re-encodes it through the setter.
        /// </summary>
        public string FluxRetourXmlPdf
        {
            get
            {
                // Any decoding failure yields an empty string instead of an exception, so callers
                // cannot tell a missing reply from an unreadable one.
                try
                {
                    return ZalsaRen.Common.strings.DecodeBase64(_fluxRetourXmlPdf);
                }
                catch (Exception)
                {
                    return "";
                }
            }

            set
            {
                if (this._fluxRetourXmlPdf != value)
                {
                    // Stores the Base64 encoding of the value; nothing is notified and IsDirty
                    // stays unchanged.
                    _fluxRetourXmlPdf = ZalsaRen.Common.strings.EncodeBase64(value);
                }
            }
        }

        /// <summary>
        /// Parsed lazily from FluxRetourXmlPdf. While the result is null, every read tries again,
        /// so a failing extraction is retried on each access rather than cached.
        /// </summary>
        [XmlIgnore]
        public Ralbenex.Notaires.EtatCivil.ExtractionPdf.ExtractionReponseVA ReponseAnts
        {
            get
            {
                if (_reponseAnts == null)
                {
                    try
                    {
                        // Extraction runs only when the row's numeric state is at least 40; below
                        // that the property returns null. Any exception leaves the cache null.
                        if (_etatCivilBDD.Etat >= 40)
                            _reponseAnts = ExtractionPdf.ExtractionPdfControleur.GetResultatExtractionFromString(this.FluxRetourXmlPdf);
                    }
                    catch
                    { }
                }
                return _reponseAnts;
            }
        }

        /// <summary>
        /// Lazily creates an empty collection, so the getter does not return null unless null was
        /// assigned and read back before the next get.
        /// </summary>
        public Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.ExtractionPdf.MentionsRetourCollection CollectionMentions
        {
            get
            {
                if (_collectionMentions == null)
                    _collectionMentions = new ExtractionPdf.MentionsRetourCollection();
                return _collectionMentions;
            }
            set
            {
                // object.Equals compares through the collection type's Equals; the setter raises
                // no notification.
                if (!object.Equals(this._collectionMentions, value))
                {
                    _collectionMentions = value;
                }
            }
        }

        /// <summary>
        /// Plain storage with no notification, like the SCEC officer fields below.
        /// </summary>
        public string IdentifiantReponse
        {
            get
            {
                return _identifiantReponse;
            }
            set
            {
                if (_identifiantReponse != value)
                {
                    _identifiantReponse = value;
                }
            }
        }

        public string SCEC_NomOfficierEtatCivil
        {
            get
            {
                return _nomOfficierEtatCivil;
            }
            set
            {
                if (_nomOfficierEtatCivil != value)
                {
                    _nomOfficierEtatCivil = value;
                }
            }
        }
        public string SCEC_PrenomOfficierEtatCivil
        {
            get
            {
                return _prenomOfficierEtatCivil;
            }
            set
            {
                if (_prenomOfficierEtatCivil != value)
                {
                    _prenomOfficierEtatCivil = value;
                }
            }
        }
        public string SCEC_Libelle_retour
        {
            get
            {
                return _libelle_retourScec;
            }
            set
            {
                if (_libelle_retourScec != value)
                {
                    _libelle_retourScec = value;
                }
            }
        }
        #endregion

        #region Les informations de DocaAct
        /// <summary>
        /// Backed by the row and not serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool HideInSuivi
        {
            get
            {
                return _etatCivilBDD.HideInSuivi;
            }
            set
            {
                if (_etatCivilBDD.HideInSuivi != value)
                {
                    _etatCivilBDD.HideInSuivi = value;

                    this.NotifyPropertyChanged("HideInSuivi");
                }
            }
        }

        /// <summary>
        /// Serialized, but backed by the row like NumeroDocument.
        /// </summary>
        public decimal NumeroDossier
        {
            get
            {
                return _etatCivilBDD.NumeroDossier;
            }
            set
            {
                // The document row's dossier number is updated before the état civil comparison,
                // so both rows agree even when only the document row was out of step.
                if (_docaactBDD.DosNum != value) _docaactBDD.DosNum = value;
                if (_etatCivilBDD.NumeroDossier != value)
                {
                    _etatCivilBDD.NumeroDossier = value;

                    this.NotifyPropertyChanged("NumeroDossier");
                }
            }
        }

        /// <summary>
        /// Same two-row pattern as NumeroDossier: the document row is updated first, then the état
        /// civil row with notification.
        /// </summary>
        public decimal NumeroActe
        {
            get
            {
                return _etatCivilBDD.NumeroActe;
            }
            set
            {
                if (_docaactBDD.ActNum != value) _docaactBDD.ActNum = value;
                if (_etatCivilBDD.NumeroActe != value)
                {
                    _etatCivilBDD.NumeroActe = value;
                    this.NotifyPropertyChanged("NumeroActe");
                }
            }
        }

        public decimal NumeroClient
        {
            get
            {
                return _etatCivilBDD.NumeroClient;
            }
            set
            {
                if (_etatCivilBDD.NumeroClient != value)
                {
                    _etatCivilBDD.NumeroClient = value;
                    this.NotifyPropertyChanged("NumeroClient");
                }
            }
        }

        public decimal Numero
        {
            get
            {
                return _etatCivilBDD.Numero;
            }
            set
            {
                if (_etatCivilBDD.Numero != value)
                {
                    _etatCivilBDD.Numero = value;
                    this.NotifyPropertyChanged("Numero");
                }
            }
        }

        /// <summary>
        /// Casts the row's decimal state to the enum and back. Comparisons such as "Etat &lt;
        /// DemandeSigne" in Save rely on the numeric order of that enum.
        /// </summary>
        [XmlIgnore]
        public ZalsaRen.WinNotaires.Common.Teleactes.EtatEtatCivil Etat
        {
            get
            {
                return (ZalsaRen.WinNotaires.Common.Teleactes.EtatEtatCivil)_etatCivilBDD.Etat;
            }
            set
            {
                // The comparison is made on the decimal value, so any enum member, even one
                // without a name, is stored as its number.
                if (_etatCivilBDD.Etat != (decimal)value)
                {
                    _etatCivilBDD.Etat = (decimal)value;
                    this.NotifyPropertyChanged("Etat");
                }
            }
        }

        /// <summary>
        /// Serialized with a display label for validation messages.
        /// </summary>
        [ZalsaRen.Common.Validation.Libelle("Titre de l'etat civil")]
        public string Titre
        {
            get
            {
                return _etatCivilBDD.Titre;
            }
            set
            {
                // Titles longer than 30 characters are cut before reaching either row. Example: a
                // 42-character title keeps its first 30 characters, and that cut value is what is
                // compared and stored. Null passes through unchanged.
                if (value != null && value.Length > 30) value = value.Substring(0, 30);//Sécurité
                if (_docaactBDD.Titre != value) _docaactBDD.Titre = value;
                if (_etatCivilBDD.Titre != value)
                {
                    _etatCivilBDD.Titre = value;
                    this.NotifyPropertyChanged("Titre");
                }
            }
        }

        /// <summary>
        /// Returns an empty string for a null or empty row value, so callers never receive null.
        /// </summary>
        [XmlIgnore]
        public string Contexte
        {
            get
            {
                if (string.IsNullOrEmpty(_etatCivilBDD.Contexte))
                    return "";
                else
                    return _etatCivilBDD.Contexte;
            }
            set
            {
                if (_etatCivilBDD.Contexte != value)
                {
                    _etatCivilBDD.Contexte = value;
                    this.NotifyPropertyChanged("Contexte");
                }
            }
        }

        /// <summary>
        /// Same empty-string normalisation as Contexte, applied to the row's conversation
        /// identifier.
        /// </summary>
        [XmlIgnore]
        public string ConversationId
        {
            get
            {
                if (string.IsNullOrEmpty(_etatCivilBDD.Convers_id))
                    return "";
                else
                    return _etatCivilBDD.Convers_id;
            }
            set
            {
                if (_etatCivilBDD.Convers_id != value)
                {
                    _etatCivilBDD.Convers_id = value;
                    this.NotifyPropertyChanged("ConversationId");
                }
            }
        }
        /// <summary>
        /// Text description of the row's recipient enum. RGD512 and rgPasFrancePaysScecV5 compare
        /// it with the description of SCEC, so both rules depend on those descriptions staying
        /// distinct.
        /// </summary>
        [XmlIgnore]
        public string Destinataire
        {
            get
            {
                return ZalsaRen.Common.EnumTools.GetDescription(
                    this._etatCivilBDD.DestinataireEtatCivil);
            }
        }
        /// <summary>
        /// Plain storage with no notification; Create assigns it twice in each branch, and the last
        /// assignment wins.
        /// </summary>
        public string Ruleset
        {
            get
            {
                return _ruleset;
            }
            set
            {
                _ruleset = value;
            }
        }

        /// <summary>
        /// XmlIgnore here, so the signed flow reaches the XML only through Base64FluxSigne.
        /// </summary>
        [XmlIgnore, System.ComponentModel.DefaultValue("")]
        public string FluxSigne
        {
            get
            {
                // An empty field reads back as an empty string; otherwise the field is decoded
                // from Base64 and then from UTF-8.
                if (string.IsNullOrEmpty(_fluxSigne))
                    return string.Empty;
                else
                    return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(_fluxSigne));
            }
            set
            {
                // The value is encoded first and the field is replaced only when the encoding
                // differs, so assigning the same text leaves the field as it was.
                string _value = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(value));
                if (_value != _fluxSigne) _fluxSigne = _value;
            }
        }

        /// <summary>
        /// Cette propriete permet de restaurer le flux sans avoir à le décoder
        /// celui ci étant déjà encodé.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string Base64FluxSigne
        {
            // Returns the stored Base64 text without decoding, so the serialized form round-trips
            // byte for byte.
            get
            {
                if (string.IsNullOrEmpty(_fluxSigne))
                    return string.Empty;
                else
                    return _fluxSigne;
            }
            set
            {
                if (_fluxSigne != value)
                    _fluxSigne = value;
            }
        }

        /// <summary>
        /// Same empty-string normalisation as Contexte, applied to the row's planet reference.
        /// </summary>
        [XmlIgnore]
        public string ReferencePlanete
        {
            get
            {
                if (string.IsNullOrEmpty(_etatCivilBDD.ReferencePlanete))
                    return "";
                else
                    return _etatCivilBDD.ReferencePlanete;
            }
            set
            {
                if (_etatCivilBDD.ReferencePlanete != value)
                {
                    _etatCivilBDD.ReferencePlanete = value;
                    this.NotifyPropertyChanged("ReferencePlanete");
                }
            }
        }

        /// <summary>
        /// Lazily created envelope backing Message_Enveloppe_Demande.
        /// </summary>
        Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Message_Enveloppe_Demande _enveloppe = null;
        /// <summary>
        /// Serialized as its own element. The getter creates an empty envelope on first read, so
        /// reads never return null, while Create and Save replace it with the one built by
        /// SetMessage_Enveloppe_Demande.
        /// </summary>
        [XmlElement("message_Enveloppe_Demande")]
        public Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Message_Enveloppe_Demande Message_Enveloppe_Demande
        {
            get
            {
                if (_enveloppe == null)
                {
                    _enveloppe = new Common.EtatCivil.Message_Enveloppe_Demande();
                }
                return _enveloppe;
            }
            set
            {
                if (_enveloppe != value)
                {
                    _enveloppe = value;
                }
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Parameterless constructor, also the one the XML loader can use. It creates a fresh état
        /// civil row dated now and a document row carrying the request's document code.
        /// </summary>
        public DemandeEtatCivil()
        {
            _etatCivilBDD = new Data.DatabaseItemObjects.EtatCivil.EtatCivil();
            // Set on the row directly, so no notification fires and the document row's date stays
            // unset until Save copies it.
            _etatCivilBDD.DateCreation = System.DateTime.Now;
            _docaactBDD = new ZalsaRen.WinNotaires.Business.DocaAct();
            // LoadFromEtatCivil keeps this document row only when no database document row is
            // found for the loaded record.
            _docaactBDD.Code = Data.WinnotTools.GetCode(Data.WinnotTools.CodeDocument.DemandeEtatCivil);
        }

        /// <summary>
        /// Builds the same two rows and then assigns the dossier and act numbers.
        /// </summary>
        public DemandeEtatCivil(decimal numeroDossier, decimal numeroActe)
        {
            _etatCivilBDD = new Data.DatabaseItemObjects.EtatCivil.EtatCivil();
            _etatCivilBDD.DateCreation = System.DateTime.Now;
            _docaactBDD = new ZalsaRen.WinNotaires.Business.DocaAct();
            _docaactBDD.Code = Data.WinnotTools.GetCode(Data.WinnotTools.CodeDocument.DemandeEtatCivil);
            // The document row gets both numbers first; the property assignments below then skip
            // the document row because it already matches.
            _docaactBDD.DosNum = numeroDossier;
            _docaactBDD.ActNum = numeroActe;
            // These property assignments update the état civil row and notify, so a request built
            // with a non-zero dossier or act number starts out dirty.
            this.NumeroActe = numeroActe;
            this.NumeroDossier = numeroDossier;
        }

        /// <summary>
        /// Icon index for the current state, looked up from the state enum with the state's integer
        /// value.
        /// </summary>
        public int GetStateIcon()
        {
            return ZalsaRen.Common.EnumTools.GetIconIndexOfEnum(
                typeof(ZalsaRen.WinNotaires.Common.Teleactes.EtatEtatCivil),
                (int)this.Etat);
        }

        /// <summary>
        /// A request is editable only in EnCoursDePreparation or EnCoursValide; every other state
        /// counts as locked.
        /// </summary>
        public bool IsLocked
        {
            get
            {
                return this.Etat != ZalsaRen.WinNotaires.Common.Teleactes.EtatEtatCivil.EnCoursDePreparation
                    && this.Etat != ZalsaRen.WinNotaires.Common.Teleactes.EtatEtatCivil.EnCoursValide;
            }
        }

        /// <summary>
        /// Signing requires the study's terms-of-use status to be AConsenti and the request to be
        /// in EnCoursValide.
        /// </summary>
        public bool CanSignFluxComplet
        {
            get
            {
                // EtatcivilParam.Current is read on every access, so a change of consent status
                // takes effect at the next check.
                if (Data.DatabaseItemObjects.EtatCivil.EtatcivilParam.Current.StatutCgu == Data.DatabaseItemObjects.EtatCivil.EnumStatutCgu.AConsenti)
                    return Etat == ZalsaRen.WinNotaires.Common.Teleactes.EtatEtatCivil.EnCoursValide;
                else
                {
                    // This branch writes an info log entry each time the property is read without
                    // consent, including reads made only to decide whether to offer the action.
                    Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Les statuts des CGU de l'étude ne permettent pas la signature de la demande Etat civil n° " + this.Numero.ToString());
                    return false;
                }
            }
        }

        /// <summary>
        /// Sending requires the same consent status as signing and the request to be in
        /// DemandeSigne, the state SignerFlux sets after a successful signature.
        /// </summary>
        public bool CanEnvoyer
        {
            get
            {
                if (Data.DatabaseItemObjects.EtatCivil.EtatcivilParam.Current.StatutCgu == Data.DatabaseItemObjects.EtatCivil.EnumStatutCgu.AConsenti)
                    return Etat == ZalsaRen.WinNotaires.Common.Teleactes.EtatEtatCivil.DemandeSigne;
                else
                {
                    Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Les statuts des CGU de l'étude ne permettent pas l'envoi de la demande Etat civil n° " + this.Numero.ToString());
                    return false;
                }
            }
        }

        /// <summary>
        /// Validates in three stages and stops at the first stage that reports errors: schema
        /// validation of the unsigned flow, then of the envelope, then attribute-based validation
        /// of the object. The method returns true only when listeerreur is still empty at the end.
        /// </summary>
        public static bool IsDemandeValide(DemandeEtatCivil dem, out string listeerreur)
        {
            bool valide = false;
            listeerreur = string.Empty;
            // The envelope is serialized before any check runs, so serialization errors surface
            // here even when the unsigned flow would have failed.
            string message_Enveloppe_Demande = Ralbenex.WinNotaires.Teleactes.Business.Serialisation.EtatCivil.SerialisationExtensions.ToXmlString(dem.Message_Enveloppe_Demande);
            // GetUnsignedFlux is called with a null second argument, and its output must be
            // well-formed XML because LoadXml throws on malformed input.
            string fluxunsigned = DemandeEtatCivilSend.GetUnsignedFlux(dem, null);

            System.Xml.XmlDocument baluchonNonSigne = new System.Xml.XmlDocument();
            baluchonNonSigne.LoadXml(fluxunsigned);
            // The returned text becomes the error list; an empty string means the schemas accepted
            // the unsigned flow.
            listeerreur = DemandeEtatCivilSend.iSValidateWithSchemas(dem, baluchonNonSigne);

            // The envelope is checked only when the unsigned flow passed, so listeerreur holds the
            // errors of a single stage at most.
            if (string.IsNullOrEmpty(listeerreur))
            {
                System.Xml.XmlDocument messageEnveloppeDemande = new System.Xml.XmlDocument();
                messageEnveloppeDemande.LoadXml(message_Enveloppe_Demande);
                listeerreur = DemandeEtatCivilSend.iSValidateWithSchemas(dem, messageEnveloppeDemande);
            }

            // Object validation runs last, only after both schema checks passed.
            if (string.IsNullOrEmpty(listeerreur))
            {
                string messageErreur = string.Empty;
                // The ruleset is the literal "V5", not the Ruleset property, so a request whose
                // Ruleset is "V4" is still validated with the "V5" rule set here.
                ZalsaRen.Common.Validation.ValidItem.IsValidObject(dem, "V5", ref messageErreur);

                if (!string.IsNullOrEmpty(messageErreur))
                    listeerreur = "Erreur validation : " + messageErreur;
            }
            // Any non-empty list from any stage leaves valide false.
            if (string.IsNullOrEmpty(listeerreur))
            {
                valide = true;
            }

            return valide;
        }

        /// <summary>
        /// Signs the request and, on success, moves it to DemandeSigne and saves it.
        /// </summary>
        public bool SignerFlux()
        {
            // The exception is thrown only when both tests fail: either consent plus
            // EnCoursValide, or an authorised user, is enough to go on. CanSignFluxComplet is
            // evaluated first and may write its log entry.
            if (!this.CanSignFluxComplet && !ZalsaRen.WinNotaires.Planete.Services.Helper.IsAuthorisedUser())
                throw new InvalidOperationException("Cette opération n'est pas autorisée.");

            // The state changes only when signing reports success; on failure the request keeps
            // its current state and is not saved.
            bool ret = DemandeEtatCivilSend.SignerDemande(this);
            if (ret)
            {
                // Set before Save, so Save sees a state at or past DemandeSigne and does not
                // recompute the identifier and envelope that were just signed.
                this.Etat = ZalsaRen.WinNotaires.Common.Teleactes.EtatEtatCivil.DemandeSigne;
                Save();
            }
            return ret;
        }

        /// <summary>
        /// Builds a complete request. The order of steps matters: the act type must be set before
        /// the event step, the recipient before the motive, and the identifier before the envelope.
        /// With simulation true nothing is written to the database and the document number is the
        /// placeholder 1.
        /// </summary>
        public static DemandeEtatCivil Create(decimal numeroDossier, decimal numeroActe, decimal identifiantClient, Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC typeDemande, StateDelegate updatestate, bool simulation)
        {
            // A zero dossier number is rejected with an ApplicationException before anything is
            // created or saved.
            if (numeroDossier == decimal.Zero)
                throw new ApplicationException("Le numéro de dossier ne doit pas être zéro");
            // A null callback is replaced by a no-op delegate, so the variable is never null
            // afterwards.
            if (updatestate == null) updatestate = new StateDelegate(delegate(string text) { });
            DemandeEtatCivil ret = new DemandeEtatCivil(numeroDossier, numeroActe);
            // Outside simulation the document row is saved first to obtain its number, which then
            // becomes the request's document number through NumeroDocument.
            if (!simulation)
            {
                ret._etatCivilBDD.NumeroActe = numeroActe;
                ret._docaactBDD.ActNum = numeroActe;
                // The document row's Save assigns Num, which the next line reads back.
                ret._docaactBDD.Save();
                // The NumeroDocument setter also writes the same number back into the document
                // row's Num.
                ret.NumeroDocument = ret._docaactBDD.Num;
            }
            else
                ret.NumeroDocument = 1; //numéro docnum de la demande d'etat civil fictif pour la simulation

            // A new header timestamped now; SetIdentifiantSysteme and the envelope built later
            // work from this header.
            ret.Entete = new Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.EnteteDemande();
            ret.Entete.Horodatage = DateTime.Now;
            ret.NumeroClient = identifiantClient;
            ret.Demandeur = new Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.DemandeurType();
            // RGD500_04 requires exactly this text, so changing it makes every request fail
            // validation.
            ret.Demandeur.Qualite = "Maître";
            ret.Demandeur.Adresse = new Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.DemandeurAdresse();
            ret.Demandeur.Adresse.Commune = ZalsaRen.WinNotaires.Business.Parametres.VilleEtude;
            ret.Demandeur.Adresse.Code_postal = ZalsaRen.WinNotaires.Business.Parametres.CodePostalEtude;
            ret.Demandeur.Adresse.Voie = ZalsaRen.WinNotaires.Business.Parametres.AdresseLibelle;
            ret.Demandeur.Adresse.Batiment = ZalsaRen.WinNotaires.Business.Parametres.AdresseBatiment;
            // The requester's country is fixed; city, postcode, street, building, mail and phone
            // come from the study parameters.
            ret.Demandeur.Adresse.Pays = "France";
            ret.Demandeur.Mail = ZalsaRen.WinNotaires.Business.Parametres.Mel;
            ret.Demandeur.Telephone = ZalsaRen.WinNotaires.Business.Parametres.TelephoneEtude;

            /* Demandeur Nom s’il y a un seul notaire et un seul clerc : nom du notaire-nom du clerc s’il y a un seul notaire et plusieurs clercs : nom du notaire-nom du clerc s’il y a deux notaires : nom du notaire dont dépend le dossier */
            if (ZalsaRen.WinNotaires.Business.Utilisateur.Current.Categorie == ZalsaRen.WinNotaires.Business.TypeUtilisateur.Notaire)
            {
                // For a notary user the name becomes the user's name with hyphens turned into
                // spaces, followed by one "-". Example: a name "A-B" gives "A B-". Splitting that
                // on "-" gives two parts, the second empty, which RGD511 accepts.
                ret.Demandeur.Nom = ZalsaRen.WinNotaires.Business.Utilisateur.Current.Nom.Replace('-', ' ') + "-";
            }
            else
            {
                // For any other user category the name is "notary-user", each side with hyphens
                // turned into spaces. Example: notary "A-B" and user "C" give "A B-C", two parts
                // for RGD511. ImportNotaireFromDossier supplies the notary side.
                ret.Demandeur.Nom = DemandeEtatCivil.ImportNotaireFromDossier(numeroDossier).Replace('-', ' ') + "-" + ZalsaRen.WinNotaires.Business.Utilisateur.Current.Nom.Replace('-', ' ');
            }
            // AddTitulairefromClient fills this with the civility, name and first name of the
            // client, and the act-type prefix is added below.
            string titreQualificationDemande = string.Empty;

            bool AddTitulaireOk = false;
            // Must be set before AddEventfromClient and the version choice, both of which switch
            // on it.
            ret.QualificationDemande.TypeActe = typeDemande;
            // When the client is not found, no titulaire or event is filled, the accounting number
            // stays empty and AddTitulaireOk stays false.
            ZalsaRen.WinNotaires.Business.Client client = ZalsaRen.WinNotaires.Business.Client.GetClient(identifiantClient);
            if (client != null)
            {
                // Only a non-blank accounting number is copied.
                if (!string.IsNullOrEmpty(client.Compta.Trim()))
                    ret.NumeroCompteComptable = client.Compta;
                //AddTitulaire
                AddTitulaireOk = AddTitulairefromClient(client, ret, ref titreQualificationDemande);
                // For marriage types this can add the spouse as a second titulaire, and for all
                // types it fills the event date and place.
                AddEventfromClient(client, ret);
                // Si la demande concerne le conjoint et si on indique pas la date de l'événement ni son lieu, il ne faut pas le conjoint
                if (string.IsNullOrEmpty(ret?.Evenement?.DateEvenement?.Annee) && string.IsNullOrEmpty(ret?.Evenement?.Lieu?.Libelle_commune) && client.Situation == ZalsaRen.WinNotaires.Common.SituationMatrimonialeClient.Veuf)
                {
                    // Applies to a widowed client when the event got neither a year nor a commune:
                    // the spouse titulaire added by the event step is removed, leaving the client
                    // as the only titulaire.
                    if (ret.TitulaireConjoint != null)
                        ret.TitulaireCollection.Remove(ret.TitulaireConjoint);
                }
            }
            // A blank accounting number becomes "0" so the context always has four segments.
            string _compteComptableDemandeur = ret.NumeroCompteComptable.Trim();
            if (string.IsNullOrEmpty(_compteComptableDemandeur)) _compteComptableDemandeur = "0";
            // Context is dossier-act-document-account. Example: dossier 120, act 5, document 3400
            // and no accounting number give "120-5-3400-0"; in simulation the document segment is
            // 1.
            ret.Entete.ContexteDemande = numeroDossier.ToString().Trim() + "-" + numeroActe.ToString().Trim() + "-" + ret.NumeroDocument.ToString().Trim() + "-" + _compteComptableDemandeur;
            // The request reference reuses the context string; RGD502 requires it to be non-empty
            // here and in the envelope.
            ret.QualificationDemande.RefDemande = ret.Entete.ContexteDemande;
            // Prefixes the title with the act-type code, e.g. "VAN - MONSIEUR NOM Prenom". A type
            // outside the listed codes leaves the title without a prefix.
            switch (ret.QualificationDemande.TypeActe)
            {
                case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAN:
                    titreQualificationDemande = "VAN - " + titreQualificationDemande;
                    break;
                case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAM:
                    titreQualificationDemande = "VAM - " + titreQualificationDemande;
                    break;
                case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAD:
                    titreQualificationDemande = "VAD - " + titreQualificationDemande;
                    break;
                case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAN:
                    titreQualificationDemande = "CAN - " + titreQualificationDemande;
                    break;
                case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EAF:
                    titreQualificationDemande = "EAF - " + titreQualificationDemande;
                    break;
                case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EAN:
                    titreQualificationDemande = "EAN - " + titreQualificationDemande;
                    break;
                case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAM:
                    titreQualificationDemande = "CAM - " + titreQualificationDemande;
                    break;
                case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EMN:
                    titreQualificationDemande = "EMN - " + titreQualificationDemande;
                    break;
                case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EMF:
                    titreQualificationDemande = "EMF - " + titreQualificationDemande;
                    break;
                case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAD:
                    titreQualificationDemande = "CAD - " + titreQualificationDemande;
                    break;
                default:
                    break;
            }
            // The Titre setter cuts this to 30 characters, so long names lose their tail in the
            // stored title.
            ret.Titre = titreQualificationDemande;
            // AddTitulaireOk is the return value of AddTitulairefromClient, which is true only
            // when the client's birth country is set and is not France. The A4 format is chosen
            // only for such a foreign birth on a CAN, EAF or EAN request; every other case goes to
            // A5.
            if (AddTitulaireOk && (ret.QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAN
                || ret.QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EAF //Demande Anglais Américain v4
                || ret.QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EAN)) //Demande Anglais Américain v4
            {

                // The enum name is stored, which VersionEtatCivil parses back to choose the
                // validation branches.
                ret.Version = Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A4Demande.ToString();
                ret.Entete.VersionFormat = Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A4Demande;
                ret.Ruleset = Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A4Demande.ToString();
                ret._etatCivilBDD.DestinataireEtatCivil = ZalsaRen.WinNotaires.Common.Constantes.EnumDestinataireEtatCivil.SCEC;
                ret._etatCivilBDD.DemandeType = 0.0M;

                // Overwrites the ruleset name assigned a few lines above; the stored value for
                // this branch is "V4".
                ret.Ruleset = "V4";

            }
            else
            {
                // A5 branch. CAM and CAD go to SCEC and all other types to ANTS, so a CAN request
                // for a client born in France is built as A5 for ANTS.
                ret.Version = Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande.ToString();
                ret.Entete.VersionFormat = Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande;
                ret.Ruleset = Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande.ToString();
                if (ret.QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAM || ret.QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAD)
                {
                    ret._etatCivilBDD.DestinataireEtatCivil = ZalsaRen.WinNotaires.Common.Constantes.EnumDestinataireEtatCivil.SCEC;
                }
                else
                    ret._etatCivilBDD.DestinataireEtatCivil = ZalsaRen.WinNotaires.Common.Constantes.EnumDestinataireEtatCivil.ANTS;

                // Like the A4 branch, the final ruleset name replaces the enum name assigned just
                // above.
                ret.Ruleset = "V5";
                // Numeric request type on the row: VAN gives 1, VAM and CAM give 2, VAD and CAD
                // give 3. CAN, EAN and EAF leave the row value unchanged.
                switch (ret.QualificationDemande.TypeActe)
                {
                    case WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAN:
                        ret._etatCivilBDD.DemandeType = 1;
                        break;
                    case WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAM:
                    case WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAM:
                        ret._etatCivilBDD.DemandeType = 2;
                        break;
                    case WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAD:
                    case WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAD:
                        ret._etatCivilBDD.DemandeType = 3;
                        break;
                    case WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAN:
                        break;
                    case WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EAN:
                        break;
                    case WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EAF:
                        break;
                }
            }
            // A missing dossier leaves the row's dossier name unchanged.
            ZalsaRen.WinNotaires.Business.Dossier dossier = ZalsaRen.WinNotaires.Business.Dossier.GetDossier(numeroDossier);
            if (dossier != null)
            {
                ret._etatCivilBDD.NomDossier = dossier.Nom.Trim();
            }

            // The motive depends on the recipient chosen above: SCEC requests get a succession or
            // bible-based motive, the others the study's configured motive.
            ret.QualificationDemande.Complement = DemandeEtatCivil.GetMotifDemandeEtatCivilFromType(numeroDossier, numeroActe, ret._etatCivilBDD.DestinataireEtatCivil);
            // Copied into the envelope present at this point. The next lines build the identifier
            // and then replace the envelope with the one returned by SetMessage_Enveloppe_Demande.
            ret.Message_Enveloppe_Demande.QualificationDemande.Complement = ret.QualificationDemande.Complement;

            // The identifier is set before the envelope is built. RGD501 later requires the header
            // and the envelope header to carry the same IdDemande.
            ret.Entete.IdDemande = DemandeEtatCivilSend.SetIdentifiantSysteme(ret);
            ret.Message_Enveloppe_Demande = DemandeEtatCivilSend.SetMessage_Enveloppe_Demande(ret);

            SauveDebugFlux(ret, "");
            // Outside simulation, a request that passes IsDemandeValide moves to EnCoursValide. A
            // failing one keeps its initial state, and its error list is discarded here.
            if (!simulation)
            {
                string listeerreur = string.Empty;
                bool fluxValide = IsDemandeValide(ret, out listeerreur);
                if (fluxValide)
                {
                    // Only the document row is saved here; the état civil row and the serialized
                    // request are written by a later call to Save.
                    ret.Etat = ZalsaRen.WinNotaires.Common.Teleactes.EtatEtatCivil.EnCoursValide;
                    ret._docaactBDD.Save();

                }
            }
            return ret;
        }

        /// <summary>
        /// Récupère Le contexte de la qualification de la demande en fonction des paramètres de l'étude.<br />
        /// S'il n'est pas renseigné, on récupère la bible de demande.
        /// </summary>
        /// <param name="numeroDossier"></param>
        /// <param name="numeroActe"></param>
        /// <param name="typeDemandeEtatCivilSuivantDestinataire">doit être Préfecture ou Parquet, sinon on ne fait rien !</param>
        /// <returns></returns>
        public static string GetMotifDemandeEtatCivilFromType(decimal numeroDossier, decimal numeroActe, ZalsaRen.WinNotaires.Common.Constantes.EnumDestinataireEtatCivil typeDemandeEtatCivilSuivantDestinataire)
        {
            // The study's configured motive is the answer for every recipient other than SCEC.
            string motif = WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatcivilParam.Current.Motifscec;
            // SCEC requests build their motive from the dossier instead, starting from an empty
            // string.
            if (typeDemandeEtatCivilSuivantDestinataire != ZalsaRen.WinNotaires.Common.Constantes.EnumDestinataireEtatCivil.SCEC)
            {
                return motif;
            }
            else
            {//on gère le cas du Parquet
                // An empty motive is returned when the dossier cannot be found or no bible name is
                // resolved.
                motif = string.Empty;
                ZalsaRen.WinNotaires.Business.Dossier dossier = ZalsaRen.WinNotaires.Business.Dossier.GetDossier(numeroDossier);
                if (dossier == null)
                    return motif;
                // Succession dossiers always get the fixed motive "SUCCESSION", which RGD512
                // accepts for SCEC requests.
                if (dossier.IsSuccession)
                {
                    motif = "SUCCESSION";
                }
                else
                {//si pas de succession, dans le cas d'une demande aupres du Parquet on fait le rapport avec une bible de demande
                    // The bible type is looked up from the act number converted to an integer.
                    string libelleBible = ZalsaRen.WinNotaires.Business.Acte.TypeBible(Convert.ToInt32(numeroActe));
                    if (!string.IsNullOrEmpty(libelleBible))
                    {
                        // A matching bible's name becomes the motive after removing "ANEMAL -",
                        // "*", "_" and "·" and trimming the result.
                        Ralbenex.WinNotaires.Business.BaseJuridique.Bible bible = Ralbenex.WinNotaires.Business.BaseJuridique.Bibles.FindBible(libelleBible);
                        if (bible != null)
                            motif = bible.Nom.Replace("ANEMAL -", "").Replace("*", "").Replace("_", "").Replace("·", "").Trim();
                    }
                    else
                    {
                        // When the act has no bible type, the first act returned for the dossier
                        // is tried instead, with the same cleaning of the bible name.
                        ZalsaRen.WinNotaires.Business.Actes lstActe = ZalsaRen.WinNotaires.Business.Actes.FromDossier(numeroDossier, true);
                        if (lstActe != null && lstActe.First() != null)
                        {
                            libelleBible = ZalsaRen.WinNotaires.Business.Acte.TypeBible(Convert.ToInt32(lstActe.First().Num));
                            if (!string.IsNullOrEmpty(libelleBible))
                            {
                                Ralbenex.WinNotaires.Business.BaseJuridique.Bible bible = Ralbenex.WinNotaires.Business.BaseJuridique.Bibles.FindBible(libelleBible);
                                if (bible != null)
                                    motif = bible.Nom.Replace("ANEMAL -", "").Replace("*", "").Replace("_", "").Replace("·", "").Trim();
                            }


                        }
                        else
                            motif = "BIBLE INDETERMINEE";
                    }
                }
                // Possible results: the configured motive, "SUCCESSION", a cleaned bible name,
                // "BIBLE INDETERMINEE" or an empty string.
                return motif;
            }
        }

        /// <summary>
        /// Fills the event date and place from client data according to the act type: birth data
        /// for VAN, CAN, EAN and EAF, marriage data for CAM and VAM, death data for VAD and CAD.
        /// Place codes are resolved through a chain of lookups, and a final step for French places
        /// completes the INSEE code and the official commune name.
        /// </summary>
        public static void AddEventfromClient(ZalsaRen.WinNotaires.Business.Client client, DemandeEtatCivil ret)
        {
            // These two remember the postcode and commune name last searched, for the CPost
            // fallbacks inside the branches and in the final step.
            string codePostalRecherche = string.Empty;
            string libelleCommuneRecherche = string.Empty;

            // Act types outside the three groups leave the event untouched, and only the final
            // step can still change it.
            switch (ret.QualificationDemande.TypeActe)
            {
                case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAN:
                case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAN:
                case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EAN:
                case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EAF:
                    // DateTime.MinValue means no known date. Parts are stored unpadded: 5 March
                    // gives Mois "3" and Jour "5", the same form AddTitulairefromClient uses, so
                    // RGD516 can compare them.
                    if (client.DateNaissance != DateTime.MinValue)
                    {
                        ret.Evenement.DateEvenement.Annee = client.DateNaissance.Year.ToString();
                        ret.Evenement.DateEvenement.Mois = client.DateNaissance.Month.ToString();
                        ret.Evenement.DateEvenement.Jour = client.DateNaissance.Day.ToString();
                    }
                    if (!string.IsNullOrEmpty(client.LieuNaissance))
                    {
                        ret.Evenement.Lieu.Libelle_commune = client.LieuNaissance;
                        // When no birth country is given, the France label is used; both cases are
                        // upper-cased so the final step can compare with "FRANCE".
                        if (!string.IsNullOrEmpty(client.PaysNaissance))
                            ret.Evenement.Lieu.Libelle_pays = ZalsaRen.WinNotaires.Business.Pays.GetLibellePays(client.PaysNaissance).ToUpper();
                        else
                            ret.Evenement.Lieu.Libelle_pays = ZalsaRen.WinNotaires.Business.Pays.GetLibellePays("france").ToUpper();
                        //GestionCPost_Commune
                        ZalsaRen.WinNotaires.Business.ToPadCollection lstToPad = ZalsaRen.WinNotaires.Business.ToPadCollection.FromCPostToTopad(client.CodePostalNaissance, client.LieuNaissance);
                        // Saved for the CPost fallbacks below and in the final step.
                        libelleCommuneRecherche = client.LieuNaissance;
                        codePostalRecherche = client.CodePostalNaissance;
                        //Le lieu de l'événement en code insee n'est pas utilisé dans le cas d'un acte de naissance
                        if (ret.QualificationDemande.TypeActe != Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAN)
                        {
                            // First lookup: the commune table by postcode and name. The first
                            // match gives the code as department plus commune code, e.g. "12" and
                            // "345" give "12345", along with its department and label.
                            if (lstToPad != null && lstToPad.Count >= 1)//Creation du standart SCEC
                            {
                                ret.Evenement.Lieu.Code_commune = lstToPad[0].CodeDepartement + lstToPad[0].CodeCommune;
                                ret.Evenement.Lieu.Departement = lstToPad[0].CodeDepartement;
                                ret.Evenement.Lieu.Libelle_commune = lstToPad[0].Libelle;
                            }
                            else
                            {
                                // With no match, the department comes from the postcode and the
                                // list of communes that no longer exist is searched.
                                ret.Evenement.Lieu.Departement = ZalsaRen.WinNotaires.Business.ToPad.DepartementFromCodePostal(client.CodePostalNaissance);
                                int nbrecom = 0;
                                ZalsaRen.WinNotaires.Business.CommuneCollection lstComInexistante = ZalsaRen.WinNotaires.Business.CommuneCollection.GetCommuneInexistanteFromDepartementAndVille(client.CodePostalNaissance, client.LieuNaissance, out nbrecom);
                                // Only a single match is used; several matches leave the code
                                // empty for the later steps.
                                if (nbrecom == 1)
                                {
                                    ret.Evenement.Lieu.Code_commune = lstComInexistante.First().Dep + lstComInexistante.First().Com;
                                    ret.Evenement.Lieu.Libelle_commune = lstComInexistante.First().Ncc;
                                }
                                // With no former-commune match, the postcode file is tried; any
                                // exception there is swallowed and the code stays empty.
                                if (nbrecom == 0)
                                {
                                    //on récupère le code insee du fichier CPostal de Winnot
                                    try
                                    {
                                        // Only the first row is taken, and only when its INSEE
                                        // code is non-empty.
                                        ZalsaRen.WinNotaires.Business.CPost cpost = ZalsaRen.WinNotaires.Business.CPostCollection.FromCodePostalVille(codePostalRecherche, libelleCommuneRecherche).FirstOrDefault();
                                        if (cpost != null && cpost.CodeInsee.Length > 0)
                                        {
                                            ret.Evenement.Lieu.Code_commune = cpost.CodeInsee;
                                            ret.Evenement.Lieu.Libelle_commune = libelleCommuneRecherche;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        //recherche impossible
                                    }
                                }
                            }
                        }
                        lstToPad = null;
                    }
                    break;
                case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAM:
                case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAM:
                    // For a married client with a known spouse, the spouse becomes an additional
                    // titulaire, normally the second one, which TitulaireConjoint returns.
                    if (client.Situation == ZalsaRen.WinNotaires.Common.SituationMatrimonialeClient.Marie && client.Conjoint != null)
                    {
                        // The title text built by AddTitulairefromClient is not needed for the
                        // spouse, so it goes to a throwaway variable.
                        string dummy = "";

                        //on ajoute le conjoint en titulaire
                        DemandeEtatCivil.AddTitulairefromClient(client.Conjoint, ret, ref dummy);

                        // Date and place come from the marriage record only when that record's
                        // situation is Mariage.
                        if (client.FicheSituationMatrimoniale != null)
                            if (client.FicheSituationMatrimoniale.Situation == ZalsaRen.WinNotaires.Business.TypeEvenementEtatCivil.Mariage)
                            {
                                if (client.FicheSituationMatrimoniale != null)
                                {
                                    if (client.FicheSituationMatrimoniale.DateEvenement != DateTime.MinValue)
                                    {//si date non vide on annote
                                        ret.Evenement.DateEvenement.Annee = client.FicheSituationMatrimoniale.DateEvenement.Year.ToString();
                                        ret.Evenement.DateEvenement.Mois = client.FicheSituationMatrimoniale.DateEvenement.Month.ToString();
                                        ret.Evenement.DateEvenement.Jour = client.FicheSituationMatrimoniale.DateEvenement.Day.ToString();
                                    }
                                    if (!string.IsNullOrEmpty(client.FicheSituationMatrimoniale.LieuMariage))
                                    {
                                        ret.Evenement.Lieu.Libelle_commune = client.FicheSituationMatrimoniale.LieuMariage;
                                        // Unlike the birth and death branches, no default country
                                        // is set, so the final step runs only when the record
                                        // names a country whose label is "FRANCE".
                                        if (!string.IsNullOrEmpty(client.FicheSituationMatrimoniale.PaysMariage))
                                            ret.Evenement.Lieu.Libelle_pays = ZalsaRen.WinNotaires.Business.Pays.GetLibellePays(client.FicheSituationMatrimoniale.PaysMariage).ToUpper();
                                        //GestionCPost_Commune
                                        ZalsaRen.WinNotaires.Business.ToPadCollection lstToPad = ZalsaRen.WinNotaires.Business.ToPadCollection.FromCPostToTopad(client.FicheSituationMatrimoniale.CodePostalLieuMariage, client.FicheSituationMatrimoniale.LieuMariage);
                                        libelleCommuneRecherche = client.FicheSituationMatrimoniale.LieuMariage;
                                        codePostalRecherche = client.FicheSituationMatrimoniale.CodePostalLieuMariage;
                                        // As in the birth branch, CAM requests keep the commune
                                        // name as entered and skip the code lookups here.
                                        if (ret.QualificationDemande.TypeActe != Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAM)
                                        {
                                            if (lstToPad != null && lstToPad.Count >= 1)//Creation du standart SCEC
                                            {
                                                ret.Evenement.Lieu.Code_commune = lstToPad[0].CodeDepartement + lstToPad[0].CodeCommune;
                                                ret.Evenement.Lieu.Departement = lstToPad[0].CodeDepartement;
                                                ret.Evenement.Lieu.Libelle_commune = lstToPad[0].Libelle;
                                            }
                                            else
                                            {
                                                ret.Evenement.Lieu.Departement = ZalsaRen.WinNotaires.Business.ToPad.DepartementFromCodePostal(client.FicheSituationMatrimoniale.CodePostalLieuMariage);
                                                int nbrecom = 0;
                                                ZalsaRen.WinNotaires.Business.CommuneCollection lstComInexistante = ZalsaRen.WinNotaires.Business.CommuneCollection.GetCommuneInexistanteFromDepartementAndVille(client.FicheSituationMatrimoniale.CodePostalLieuMariage, client.FicheSituationMatrimoniale.LieuMariage, out nbrecom);
                                                if (nbrecom == 1)
                                                {
                                                    ret.Evenement.Lieu.Code_commune = lstComInexistante.First().Dep + lstComInexistante.First().Com;
                                                    ret.Evenement.Lieu.Libelle_commune = lstComInexistante.First().Ncc;
                                                }
                                                if (nbrecom == 0)
                                                {
                                                    //on récupère le code insee du fichier CPostal de Winnot
                                                    try
                                                    {
                                                        ZalsaRen.WinNotaires.Business.CPost cpost = ZalsaRen.WinNotaires.Business.CPostCollection.FromCodePostalVille(codePostalRecherche, libelleCommuneRecherche).FirstOrDefault();
                                                        if (cpost != null && cpost.CodeInsee.Length > 0)
                                                        {
                                                            ret.Evenement.Lieu.Code_commune = cpost.CodeInsee;
                                                            ret.Evenement.Lieu.Libelle_commune = libelleCommuneRecherche;
                                                        }
                                                    }
                                                    catch (Exception)
                                                    {
                                                        //recherche impossible
                                                    }
                                                }
                                            }
                                        }
                                        lstToPad = null;
                                    }
                                }
                            }
                    }
                    else
                        if (client.Situation == ZalsaRen.WinNotaires.Common.SituationMatrimonialeClient.Veuf)
                        {
                            // For a widowed client the spouse comes from the matrimonial history
                            // rather than from client.Conjoint.
                            string dummy = "";
                            // Newest events first, so the first marriage found is the most recent
                            // one; undated events, at DateTime.MinValue, sort last.
                            IList<ZalsaRen.WinNotaires.Business.EvenementEtatCivil> lstDesc = client.HistoriqueMatrimonial.OrderByDescending(c => c.DateEvenement).ToList();
                            if (lstDesc != null)
                            {
                                foreach (ZalsaRen.WinNotaires.Business.EvenementEtatCivil evenementEtatCivil in lstDesc)
                                {
                                    if (evenementEtatCivil.Situation == ZalsaRen.WinNotaires.Business.TypeEvenementEtatCivil.Mariage)
                                    {
                                        decimal numClientConjoint = 0;
                                        // The spouse is the other party of the marriage. Example:
                                        // client 10 with NumFemme 10 and NumHomme 11 gives spouse
                                        // 11; a client who is not NumFemme gets NumFemme.
                                        if (client.Num != evenementEtatCivil.NumFemme) numClientConjoint = evenementEtatCivil.NumFemme;
                                        else numClientConjoint = evenementEtatCivil.NumHomme;

                                        //on ajoute ce titulaire
                                        ZalsaRen.WinNotaires.Business.Client conjoint = ZalsaRen.WinNotaires.Business.Client.GetClient(numClientConjoint);
                                        // The spouse is added as a titulaire; Create may remove it
                                        // again when the event ends up with neither a year nor a
                                        // commune.
                                        DemandeEtatCivil.AddTitulairefromClient(conjoint, ret, ref dummy);
                                        // Same unpadded date split as the other branches, from the
                                        // marriage event itself.
                                        if (evenementEtatCivil.DateEvenement != DateTime.MinValue)
                                        {//si date non vide on annote
                                            ret.Evenement.DateEvenement.Annee = evenementEtatCivil.DateEvenement.Year.ToString();
                                            ret.Evenement.DateEvenement.Mois = evenementEtatCivil.DateEvenement.Month.ToString();
                                            ret.Evenement.DateEvenement.Jour = evenementEtatCivil.DateEvenement.Day.ToString();
                                        }
                                        if (!string.IsNullOrEmpty(evenementEtatCivil.LieuMariage))
                                        {
                                            ret.Evenement.Lieu.Libelle_commune = evenementEtatCivil.LieuMariage;
                                            if (!string.IsNullOrEmpty(evenementEtatCivil.PaysMariage))
                                                ret.Evenement.Lieu.Libelle_pays = ZalsaRen.WinNotaires.Business.Pays.GetLibellePays(evenementEtatCivil.PaysMariage).ToUpper();
                                            //GestionCPost_Commune
                                            ZalsaRen.WinNotaires.Business.ToPadCollection lstToPad = ZalsaRen.WinNotaires.Business.ToPadCollection.FromCPostToTopad(evenementEtatCivil.CodePostalLieuMariage, evenementEtatCivil.LieuMariage);
                                            libelleCommuneRecherche = evenementEtatCivil.LieuMariage;
                                            codePostalRecherche = evenementEtatCivil.CodePostalLieuMariage;
                                            if (ret.QualificationDemande.TypeActe != Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAM)
                                            {
                                                if (lstToPad != null && lstToPad.Count >= 1)//Creation du standart SCEC
                                                {
                                                    ret.Evenement.Lieu.Code_commune = lstToPad[0].CodeDepartement + lstToPad[0].CodeCommune;
                                                    ret.Evenement.Lieu.Departement = lstToPad[0].CodeDepartement;
                                                    ret.Evenement.Lieu.Libelle_commune = lstToPad[0].Libelle;
                                                }
                                                else
                                                {
                                                    ret.Evenement.Lieu.Departement = ZalsaRen.WinNotaires.Business.ToPad.DepartementFromCodePostal(evenementEtatCivil.CodePostalLieuMariage);
                                                    int nbrecom = 0;
                                                    ZalsaRen.WinNotaires.Business.CommuneCollection lstComInexistante = ZalsaRen.WinNotaires.Business.CommuneCollection.GetCommuneInexistanteFromDepartementAndVille(evenementEtatCivil.CodePostalLieuMariage, evenementEtatCivil.LieuMariage, out nbrecom);
                                                    // In this branch a zero count skips the
                                                    // postcode-file lookup, leaving the code empty for
                                                    // the final step.
                                                    if (nbrecom == 1)
                                                    {
                                                        ret.Evenement.Lieu.Code_commune = lstComInexistante.First().Dep + lstComInexistante.First().Com;
                                                        ret.Evenement.Lieu.Libelle_commune = lstComInexistante.First().Ncc;
                                                    }
                                                }
                                            }
                                            lstToPad = null;
                                        }
                                        // Only the most recent marriage is used; older marriages
                                        // in the history are ignored.
                                        break;
                                    }
                                }
                            }
                        }
                    break;
                case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAD:
                case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAD:
                    // Death branch, mirroring the birth branch with the client's death date, place
                    // and country.
                    if (client.DateDeces != DateTime.MinValue)
                    {
                        ret.Evenement.DateEvenement.Annee = client.DateDeces.Year.ToString();
                        ret.Evenement.DateEvenement.Mois = client.DateDeces.Month.ToString();
                        ret.Evenement.DateEvenement.Jour = client.DateDeces.Day.ToString();
                    }
                    // When a death place is given without a country, the France label is used, so
                    // the final step can still run.
                    if (!string.IsNullOrEmpty(client.LieuDeces))
                    {
                        ret.Evenement.Lieu.Libelle_commune = client.LieuDeces;
                        if (!string.IsNullOrEmpty(client.PaysDeces))
                            ret.Evenement.Lieu.Libelle_pays = ZalsaRen.WinNotaires.Business.Pays.GetLibellePays(client.PaysDeces).ToUpper();
                        else
                            ret.Evenement.Lieu.Libelle_pays = ZalsaRen.WinNotaires.Business.Pays.GetLibellePays("France").ToUpper();
                        //GestionCPost_Commune
                        ZalsaRen.WinNotaires.Business.ToPadCollection lstToPad = ZalsaRen.WinNotaires.Business.ToPadCollection.FromCPostToTopad(client.CodePostalDeces, client.LieuDeces);
                        libelleCommuneRecherche = client.LieuDeces;
                        codePostalRecherche = client.CodePostalDeces;
                        // CAD requests keep the commune name as entered and skip the code lookups,
                        // like CAN and CAM in the other branches.
                        if (ret.QualificationDemande.TypeActe != Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAD)
                        {
                            if (lstToPad != null && lstToPad.Count >= 1)//Creation du standart SCEC
                            {
                                ret.Evenement.Lieu.Code_commune = lstToPad[0].CodeDepartement + lstToPad[0].CodeCommune;
                                ret.Evenement.Lieu.Departement = lstToPad[0].CodeDepartement;
                                ret.Evenement.Lieu.Libelle_commune = lstToPad[0].Libelle;
                            }
                            else
                            {
                                ret.Evenement.Lieu.Departement = ZalsaRen.WinNotaires.Business.ToPad.DepartementFromCodePostal(client.CodePostalDeces);
                                int nbrecom = 0;
                                ZalsaRen.WinNotaires.Business.CommuneCollection lstComInexistante = ZalsaRen.WinNotaires.Business.CommuneCollection.GetCommuneInexistanteFromDepartementAndVille(client.CodePostalDeces, client.LieuDeces, out nbrecom);
                                if (nbrecom == 1)
                                {
                                    ret.Evenement.Lieu.Code_commune = lstComInexistante.First().Dep + lstComInexistante.First().Com;
                                    ret.Evenement.Lieu.Libelle_commune = lstComInexistante.First().Ncc;
                                }
                                if (nbrecom == 0)
                                {
                                    //on récupère le code insee du fichier CPostal de Winnot
                                    try
                                    {
                                        ZalsaRen.WinNotaires.Business.CPost cpost = ZalsaRen.WinNotaires.Business.CPostCollection.FromCodePostalVille(codePostalRecherche, libelleCommuneRecherche).FirstOrDefault();
                                        if (cpost != null && cpost.CodeInsee.Length > 0)
                                        {
                                            ret.Evenement.Lieu.Code_commune = cpost.CodeInsee;
                                            ret.Evenement.Lieu.Libelle_commune = libelleCommuneRecherche;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        //recherche impossible
                                    }
                                }
                            }
                        }
                        lstToPad = null;
                    }
                    break;
            }
            // A ce niveau ci les libelles de communes ne peuvent etre tronques, c'est un imperatif
            if (!string.IsNullOrEmpty(ret.Evenement?.Lieu?.Libelle_commune) && ret.Evenement?.Lieu?.Libelle_pays == "FRANCE")
            {
                // Final step, only for a French place with a label. When no code was found, the
                // postcode file is searched again and its INSEE code is used only if all returned
                // rows share one code. Example: two rows with code X form one group and X is
                // taken; rows with codes X and Y form two groups and the code stays empty.
                if (string.IsNullOrEmpty(ret.Evenement.Lieu.Code_commune) && !string.IsNullOrEmpty(codePostalRecherche) && !string.IsNullOrEmpty(libelleCommuneRecherche))
                {
                    ZalsaRen.WinNotaires.Business.CPostCollection lstCPost = ZalsaRen.WinNotaires.Business.CPostCollection.FromCodePostalVille(codePostalRecherche, libelleCommuneRecherche);
                    if (lstCPost != null)
                    {
                        // Grouping by INSEE code counts the distinct codes, which tells a single
                        // commune apart from a postcode shared by several.
                        IEnumerable<IGrouping<string, ZalsaRen.WinNotaires.Business.CPost>> groupInsee = lstCPost.GroupBy(c => c.CodeInsee);
                        if ((groupInsee.Count() == 1) && !(lstCPost.Count < 1))
                        {
                            ret.Evenement.Lieu.Code_commune = lstCPost[0].CodeInsee;
                        }
                    }
                }
                // Whenever a code exists, the label is replaced by the name recorded for that
                // code, which can overwrite the name typed for CAN, CAM and CAD requests.
                if (!string.IsNullOrEmpty(ret.Evenement.Lieu.Code_commune))
                {
                    // An empty name for the code keeps the current label.
                    string commune = CommuneComedec.GeNomCommuneFromCodeInsee(ret.Evenement.Lieu.Code_commune.Trim());
                    commune = commune.Trim();
                    if (!string.IsNullOrEmpty(commune))
                    {
                        ret.Evenement.Lieu.Libelle_commune = commune;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the principal titulaire's birth date and place into the event, for VAN requests
        /// only. Save calls it for A5 requests that are not yet signed, which keeps RGD516 and
        /// RGD509 satisfied after edits to the titulaire.
        /// </summary>
        public static void MajEventNaissancefromDemandeEtatCivil(DemandeEtatCivil ret)
        {
            // Other act types leave the event as it is.
            switch (ret.QualificationDemande.TypeActe)
            {
                case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAN:
                    if (ret.TitulairePrincipal != null)
                    {
                        ret.Evenement.DateEvenement.Annee = ret.TitulairePrincipal.AnneeNaissance;
                        ret.Evenement.DateEvenement.Mois = ret.TitulairePrincipal.MoisNaissance;
                        ret.Evenement.DateEvenement.Jour = ret.TitulairePrincipal.JourNaissance;
                        ret.Evenement.Lieu.Libelle_commune = ret.TitulairePrincipal.Libelle_communeNaissance;
                        ret.Evenement.Lieu.Libelle_pays = ret.TitulairePrincipal.Libelle_paysNaissance;
                        ret.Evenement.Lieu.Code_commune = ret.TitulairePrincipal.Code_communeNaissance;
                        ret.Evenement.Lieu.Departement = ret.TitulairePrincipal.DepartementNaissance;
                    }
                    break;
            }
        }

        /// <summary>
        /// Copies a commune label and code onto the database row. VAN and any type without its own
        /// case take them from the principal titulaire's birth place, VAM and VAD from the event
        /// place. Reading TitulairePrincipal can append a blank titulaire when there is none.
        /// </summary>
        public static void MajBDDFromEvenement(DemandeEtatCivil ret)
        {
            // Without a qualification the row is left unchanged.
            if (ret.QualificationDemande != null)
            {
                switch (ret.QualificationDemande.TypeActe)
                {
                    case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAN:
                        //Scec Balise 5 et 6
                        ret._etatCivilBDD.Commune = ret.TitulairePrincipal.Libelle_communeNaissance; //Libellé de la commune de naissance
                        ret._etatCivilBDD.Code_com = ret.TitulairePrincipal.Code_communeNaissance;//Localisation de la commune de naissance 
                        break;
                    case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAM:
                        //Scec Balise 26 et 27
                        ret._etatCivilBDD.Code_com = ret.Evenement.Lieu.Code_commune;//Localisation de la commune de l'evenement
                        ret._etatCivilBDD.Commune = ret.Evenement.Lieu.Libelle_commune; //Libellé de la commune de l'evenement
                        break;
                    case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAD:
                        //Scec Balise 38 et 39
                        ret._etatCivilBDD.Code_com = ret.Evenement.Lieu.Code_commune;//Localisation de la commune de l'evenement
                        ret._etatCivilBDD.Commune = ret.Evenement.Lieu.Libelle_commune; //Libellé de la commune de l'evenement
                        break;
                    default:
                        ret._etatCivilBDD.Commune = ret.TitulairePrincipal.Libelle_communeNaissance; //Libellé de la commune de naissance
                        ret._etatCivilBDD.Code_com = ret.TitulairePrincipal.Code_communeNaissance;//Localisation de la commune de naissance 
                        break;
                }
            }

        }
        /// <summary>
        /// Builds a titulaire from a client, appends it to the request and returns true only when
        /// the client was born outside France. The ref argument receives a label "MONSIEUR NOM
        /// Prenom" or "Madame NOM Prenom" that Create uses for the title.
        /// </summary>
        public static bool AddTitulairefromClient(ZalsaRen.WinNotaires.Business.Client client, DemandeEtatCivil ret, ref string libelleClientTitre)
        {
            // Becomes the return value; Create uses it to choose the A4 format for CAN, EAF and
            // EAN requests.
            bool forceparticuler = false;
            Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.TitulaireTypeV5 titu = new Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.TitulaireTypeV5();
            // The name joins the particle and the family name; the title label starts from this
            // trimmed name.
            titu.Nom = (client.Particule + " ").Trim() + client.Nom;
            libelleClientTitre = titu.Nom.Trim();
            titu.Ordre = 1;
            titu.NumeroClientWinNot = client.Num;

            // Birth date parts and the raw birth commune are copied only when the birth date is
            // known.
            if (client.DateNaissance != DateTime.MinValue)
            {
                titu.AnneeNaissance = client.DateNaissance.Year.ToString();
                titu.MoisNaissance = client.DateNaissance.Month.ToString();
                titu.JourNaissance = client.DateNaissance.Day.ToString();
                titu.Libelle_communeNaissance = client.LieuNaissance;
            }

            // A missing country, or "france" in any case with surrounding spaces, counts as
            // France; any other value is a foreign birth and sets the return flag.
            if (string.IsNullOrEmpty(client.PaysNaissance) || client.PaysNaissance.ToLower().Trim() == "france")
                titu.Libelle_paysNaissance = ZalsaRen.WinNotaires.Business.Pays.GetLibellePays("france").ToUpper();
            else
            {
                titu.Libelle_paysNaissance = ZalsaRen.WinNotaires.Business.Pays.GetLibellePays(client.PaysNaissance).ToUpper();
                forceparticuler = true;
            }
            //GestionCPost_Commune
            if (string.IsNullOrEmpty(client.PaysNaissance) || client.PaysNaissance.ToLower().Trim() == "france")
            {
                //GestionCPost_Commune
                ZalsaRen.WinNotaires.Business.ToPadCollection lstToPad = ZalsaRen.WinNotaires.Business.ToPadCollection.FromCPostToTopad(client.CodePostalNaissance, client.LieuNaissance);
                // Code resolution runs only for births in France. It uses the same commune-table
                // and former-commune lookups as AddEventfromClient, with the code formed as
                // department plus commune code.
                if (lstToPad != null && lstToPad.Count >= 1)//Creation du standart SCEC
                {
                    titu.Libelle_communeNaissance = lstToPad[0].Libelle;
                    titu.Code_communeNaissance = lstToPad[0].CodeDepartement + lstToPad[0].CodeCommune;
                    titu.DepartementNaissance = lstToPad[0].CodeDepartement;
                }
                else
                {
                    // The department is still derived from the postcode when the commune table has
                    // no match.
                    titu.DepartementNaissance = ZalsaRen.WinNotaires.Business.ToPad.DepartementFromCodePostal(client.CodePostalNaissance);
                    int nbrecom = 0;
                    ZalsaRen.WinNotaires.Business.CommuneCollection lstComInexistante = ZalsaRen.WinNotaires.Business.CommuneCollection.GetCommuneInexistanteFromDepartementAndVille(client.CodePostalNaissance, client.LieuNaissance, out nbrecom);
                    if (nbrecom == 1)
                    {
                        titu.Code_communeNaissance = lstComInexistante.First().Dep + lstComInexistante.First().Com;
                        titu.Libelle_communeNaissance = lstComInexistante.First().Ncc;
                    }
                }
                // Unlike the event branches, this fallback runs whenever the code is still empty
                // and both postcode and commune are known.
                if (string.IsNullOrEmpty(titu.Code_communeNaissance) && !string.IsNullOrEmpty(client.CodePostalNaissance) && !string.IsNullOrEmpty(client.LieuNaissance))
                {
                    //on récupère le code insee du fichier CPostal de Winnot
                    ZalsaRen.WinNotaires.Business.CPostCollection lstCPost = ZalsaRen.WinNotaires.Business.CPostCollection.FromCodePostalVille(client.CodePostalNaissance, client.LieuNaissance);
                    if (lstCPost != null)
                    {
                        // As in AddEventfromClient, the code is accepted only when every matching
                        // row carries the same INSEE code.
                        IEnumerable<IGrouping<string, ZalsaRen.WinNotaires.Business.CPost>> groupInsee = lstCPost.GroupBy(c => c.CodeInsee);
                        if ((groupInsee.Count() == 1) && !(lstCPost.Count < 1))
                        {
                            titu.Code_communeNaissance = lstCPost[0].CodeInsee;
                        }
                    }
                }
                // With a code, the label is replaced by the name recorded for that code unless
                // that name is empty or already equal.
                if (!string.IsNullOrEmpty(titu.Code_communeNaissance))
                {
                    string commune = CommuneComedec.GeNomCommuneFromCodeInsee(titu.Code_communeNaissance.Trim());
                    commune = commune.Trim();
                    if (titu.Libelle_communeNaissance != commune && !string.IsNullOrEmpty(commune))
                    {
                        titu.Libelle_communeNaissance = commune;
                    }
                }
                lstToPad = null;
            }
            // Only "MONSIEUR", in any case with surrounding spaces, gives M; every other value,
            // including a blank one, gives F and the "Madame" label.
            if (client.Qualite.ToUpper().Trim() == "MONSIEUR")
            {
                titu.Sexe = Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.Sexe.M;
                libelleClientTitre = "MONSIEUR " + libelleClientTitre;
            }
            else
            {
                libelleClientTitre = "Madame " + libelleClientTitre;
                titu.Sexe = Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.Sexe.F;
            }

            // The main first name is number 1 and is also appended to the title label.
            if (!string.IsNullOrEmpty(client.Prenom))
            {
                Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.prenomType prenomt = new Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.prenomType();
                prenomt.Numero = 1;
                prenomt.Prenom = client.Prenom;
                libelleClientTitre = libelleClientTitre + " " + prenomt.Prenom;
                titu.Prenoms_Collection.Add(prenomt);
            }

            if (!string.IsNullOrEmpty(client.Prenoms2))
            {
                // Further first names are split on commas with empty entries dropped and numbered
                // from 2. Example: "B,,C" gives B as 2 and C as 3. Entries are not trimmed, so "B,
                // C" yields " C".
                string[] chaineprenom = client.Prenoms2.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                int cpt = 1;
                foreach (string chaine in chaineprenom)
                {
                    Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.prenomType prenomt = new Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.prenomType();
                    cpt++;
                    prenomt.Numero = cpt;
                    prenomt.Prenom = chaine;
                    titu.Prenoms_Collection.Add(prenomt);
                }
            }

            // Parents come from the family links; each linked client is loaded by Clinum2 and
            // skipped when not found.
            Data.DatabaseItemObjects.Client.Famliens famliens = Data.DatabaseItemObjects.Client.Famliens.GetParentsFromClient(client.Num);
            if (famliens != null && famliens.Count > 0)
            {
                int cpt = 0;
                foreach (var parent in famliens)
                {
                    cpt++;
                    // Every parent found is added, so a record with more than two links gives more
                    // than two parents, while the date rules check only the first two.
                    ZalsaRen.WinNotaires.Business.Client pclient = ZalsaRen.WinNotaires.Business.Client.GetClient(parent.Clinum2);
                    if (pclient != null)
                    {
                        DemandeEtatCivil.AddParentToTitulaireFromClient(titu, pclient);
                    }
                    pclient = null;
                }
            }
            famliens = null;
            // Appended at the end, so the first call produces TitulairePrincipal and a second call
            // the spouse returned by TitulaireConjoint.
            ret.TitulaireCollection.Add(titu);
            return forceparticuler;
        }

        /// <summary>
        /// Builds a parent entry from a client and appends it to the titulaire's parents, following
        /// the same steps as AddTitulairefromClient with fewer lookups.
        /// </summary>
        public static void AddParentToTitulaireFromClient(Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.TitulaireTypeV5 titu, ZalsaRen.WinNotaires.Business.Client client)
        {
            string dummy = "";
            Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.PersonneType personneType = new Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.PersonneType();
            personneType.Nom = (client.Particule + " ").Trim() + client.Nom;
            // The label built in this method is never returned, so only the parent entry has an
            // effect.
            dummy = personneType.Nom.Trim();
            personneType.NumeroClientWinNot = client.Num;

            if (client.DateNaissance != DateTime.MinValue)
            {
                personneType.AnneeNaissance = client.DateNaissance.Year.ToString();
                personneType.MoisNaissance = client.DateNaissance.Month.ToString();
                personneType.JourNaissance = client.DateNaissance.Day.ToString();
                personneType.Libelle_communeNaissance = client.LieuNaissance;
            }
            // A missing country or "france" gives the France label; a foreign country changes
            // nothing else for parents.
            if (string.IsNullOrEmpty(client.PaysNaissance) || client.PaysNaissance.ToLower().Trim() == "france")
                personneType.Libelle_paysNaissance = ZalsaRen.WinNotaires.Business.Pays.GetLibellePays("france").ToUpper();
            else
            {
                personneType.Libelle_paysNaissance = ZalsaRen.WinNotaires.Business.Pays.GetLibellePays(client.PaysNaissance).ToUpper();
            }
            //GestionCPost_Commune
            if (string.IsNullOrEmpty(client.PaysNaissance) || client.PaysNaissance.ToLower().Trim() == "france")
            {
                //GestionCPost_Commune
                ZalsaRen.WinNotaires.Business.ToPadCollection lstToPad = ZalsaRen.WinNotaires.Business.ToPadCollection.FromCPostToTopad(client.CodePostalNaissance, client.LieuNaissance);
                // Only the commune table and the former-commune list are used here; there is no
                // postcode-file fallback and no lookup of the official name.
                if (lstToPad != null && lstToPad.Count >= 1)//Creation du standart SCEC
                {
                    personneType.Code_communeNaissance = lstToPad[0].CodeDepartement + lstToPad[0].CodeCommune;
                    personneType.DepartementNaissance = lstToPad[0].CodeDepartement;
                    personneType.Libelle_communeNaissance = lstToPad[0].Libelle;
                }
                else
                {
                    personneType.DepartementNaissance = ZalsaRen.WinNotaires.Business.ToPad.DepartementFromCodePostal(client.CodePostalNaissance);
                    int nbrecom = 0;
                    ZalsaRen.WinNotaires.Business.CommuneCollection lstComInexistante = ZalsaRen.WinNotaires.Business.CommuneCollection.GetCommuneInexistanteFromDepartementAndVille(client.CodePostalNaissance, client.LieuNaissance, out nbrecom);
                    if (nbrecom == 1)
                    {
                        personneType.Code_communeNaissance = lstComInexistante.First().Dep + lstComInexistante.First().Com;
                        personneType.Libelle_communeNaissance = lstComInexistante.First().Ncc;
                    }
                }
                lstToPad = null;
            }
            // Same civility rule as for titulaires: only "MONSIEUR" gives M.
            if (client.Qualite.ToUpper().Trim() == "MONSIEUR")
            {
                personneType.Sexe = Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.Sexe.M;
                dummy = "MONSIEUR " + dummy;
            }
            else
            {
                dummy = "Madame " + dummy;
                personneType.Sexe = Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.Sexe.F;
            }

            if (!string.IsNullOrEmpty(client.Prenom))
            {
                Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.prenomType prenomt = new Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.prenomType();
                prenomt.Numero = 1;
                prenomt.Prenom = client.Prenom;
                dummy = dummy + " " + prenomt.Prenom;
                personneType.Prenoms_Collection.Add(prenomt);
            }

            if (!string.IsNullOrEmpty(client.Prenoms2))
            {
                string[] chaineprenom = client.Prenoms2.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                int cpt = 1;
                foreach (string chaine in chaineprenom)
                {
                    Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.prenomType prenomt = new Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.prenomType();
                    cpt++;
                    prenomt.Numero = cpt;
                    prenomt.Prenom = chaine;
                    personneType.Prenoms_Collection.Add(prenomt);
                }
            }


            // Marked deceased when a death place or a death date is known; otherwise Decede keeps
            // its default.
            if (!string.IsNullOrEmpty(client.LieuDeces) || client.DateDeces != DateTime.MinValue)
                personneType.Decede = Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.YesNoIndetermine.O;


            // Parents are appended in the order of the family links; RgRGD400_ParentSexeDifferent
            // compares the first two.
            titu.Parents_Collection.Add(personneType);
        }

        /// <summary>
        /// Returns the notary name used on the left of the requester's name: the dossier notary's
        /// user name when dossier and user are found, otherwise the filtered study name.
        /// </summary>
        public static string ImportNotaireFromDossier(decimal numeroDossier)
        {
            // Par défaut on prend 80 caractères du nom de l'étude, sinon le nom du notaire du dossier
            string nomEtude = string.Empty;
            //on ne prend que les lettres
            nomEtude = ZalsaRen.Common.StringExtensions.RegexFilter(ZalsaRen.WinNotaires.Business.Parametres.NomEtudePourTeleacte, @"[A-Za-z]*");
            // The 80-character cut applies only to the study name; a notary user name is returned
            // as stored.
            if (nomEtude.Length > 80)
                nomEtude = nomEtude.Substring(0, 80);

            ZalsaRen.WinNotaires.Business.Dossier dossier = ZalsaRen.WinNotaires.Business.Dossier.GetDossier(numeroDossier);
            if (dossier == null) return nomEtude;
            // The dossier's Notaire value is looked up as a user; a missing user keeps the study
            // name.
            ZalsaRen.WinNotaires.Business.Utilisateur userName = ZalsaRen.WinNotaires.Business.Utilisateur.GetUtilisateur(dossier.Notaire);
            if (userName != null)
            {
                nomEtude = userName.Nom;
            }
            return nomEtude;
        }

        /// <summary>
        /// Load a DocumentEtatCivil from the database
        /// </summary>
        public static DemandeEtatCivil Load(decimal numeroEtatCivil)
        {
            // A null row from the lookup makes LoadFromEtatCivil throw an ApplicationException.
            return LoadFromEtatCivil(Data.DatabaseItemObjects.EtatCivil.EtatCivil.GetEtatCivil(numeroEtatCivil));
        }

        /// <summary>
        /// Load a DocumentEtatCivil from docnum
        /// </summary>
        /// <param name="numeroDocument"></param>
        /// <returns></returns>
        public static DemandeEtatCivil LoadByDocnum(decimal numeroDocument)
        {
            // Same path as Load, with the row found by its document number.
            return LoadFromEtatCivil(Data.DatabaseItemObjects.EtatCivil.EtatCivil.GetEtatCivilByDocNum(numeroDocument));
        }

        /// <summary>
        /// Load a DocumentEtatCivil from a EtatCivil retrieved from the base
        /// </summary>
        /// <param name="dbEtatCivil"></param>
        /// <returns></returns>
        public static DemandeEtatCivil LoadFromEtatCivil(Data.DatabaseItemObjects.EtatCivil.EtatCivil dbEtatCivil)
        {
            // Each missing step throws an ApplicationException with its own message: no row, no
            // extracted file, or no deserialized object.
            if (dbEtatCivil == null) throw new ApplicationException("Impossible de trouver la fiche état civil (Table EtatCivil).");
            // May return null; the document row created by the constructor is then kept.
            ZalsaRen.WinNotaires.Business.DocaAct dbaDocaact = ZalsaRen.WinNotaires.Business.DocaAct.GetDocaAct(dbEtatCivil.NumeroDocument);
            // The request XML is written out to a file before deserialization.
            string sFilename = dbEtatCivil.ExtractDocument();
            if (string.IsNullOrEmpty(sFilename)) throw new ApplicationException("Impossible d'extraire le document (Docaact).");
            // Deserialization runs the parameterless constructor and the public setters, which
            // write into a fresh row that the line below replaces.
            DemandeEtatCivil demandeEtatCivilDemande = ZalsaRen.Common.Xml.XmlSerialization.LoadFromFile<DemandeEtatCivil>(sFilename, true);
            if (demandeEtatCivilDemande == null) throw new ApplicationException("Impossible d'ouvrir la demande d'état civil (XmlSerialize).");
            // The extracted file is deleted only after the request has been deserialized.
            dbEtatCivil.DeleteExtractedDocument();
            // From here on every row-backed property reads the database values, not those read
            // from the XML.
            demandeEtatCivilDemande._etatCivilBDD = dbEtatCivil;
            if (dbaDocaact != null)
                demandeEtatCivilDemande._docaactBDD = dbaDocaact;
            // Resetting IsDirty makes the loaded object start clean whatever setters ran while it
            // was rebuilt.
            demandeEtatCivilDemande.IsDirty = false;
            return demandeEtatCivilDemande;
        }

        /// <summary>
        /// Save this demande etat civil
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // Returns true only when the document file, the état civil row and the serialization
            // all succeed. A null row, an empty document file name or any exception gives false.
            if (_etatCivilBDD != null)
            {
                // A new row gets a document number, when it has none yet, and its own number from
                // the identifier generator.
                if (_etatCivilBDD.IsNew())
                {
                    if (_etatCivilBDD.NumeroDocument == 0)
                        _etatCivilBDD.NumeroDocument = Data.WinnotTools.GetID(Data.WinnotTools.NomObjet.Document);
                    _etatCivilBDD.Numero = Data.WinnotTools.GetID(Data.WinnotTools.NomObjet.EtatCivil);
                }
                // A new document row gets its document code again, matching what the constructors
                // set.
                if (_docaactBDD.IsNew()) _docaactBDD.Code = Data.WinnotTools.GetCode(Data.WinnotTools.CodeDocument.DemandeEtatCivil);

                #region MAJ des Flux V0.4 et ANTS
                // The recomputation below applies only to rows already stored, not to a first
                // save.
                if (!_etatCivilBDD.IsNew())
                {
                    // Only A5 requests are recomputed; A4 requests keep their identifier and
                    // envelope.
                    if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande)
                    {
                        // This uses the numeric order of the state enum. Once a request reaches
                        // DemandeSigne or a later state, its identifier and envelope are left as
                        // they are.
                        if (this.Etat < ZalsaRen.WinNotaires.Common.Teleactes.EtatEtatCivil.DemandeSigne)
                        { 
                            //cas du recalcul de l'identifiant systeme et de la demande
                            base.Entete.IdDemande = DemandeEtatCivilSend.SetIdentifiantSysteme(this);
                            Message_Enveloppe_Demande = DemandeEtatCivilSend.SetMessage_Enveloppe_Demande(this);
                        
                        //maj des valeurs necessaires pour le standart ANTS (dont Titulaire Principal)
                            MajEventNaissancefromDemandeEtatCivil(this);
                        }
                    }
                
                }
                #endregion
                // The document row's number, date, title and dossier are copied from the état
                // civil row before the write, so values set directly on the row, like the creation
                // date, reach the document row too.
                _docaactBDD.Num = _etatCivilBDD.NumeroDocument;
                _docaactBDD.Date = _etatCivilBDD.DateCreation;
                _docaactBDD.Titre = _etatCivilBDD.Titre;
                _docaactBDD.DosNum = _etatCivilBDD.NumeroDossier;
                //Les flux sont désormais stockés dans l'objet de la base
                string sFilename = _etatCivilBDD.DocumentFilename;
                // With no document file name nothing is serialized or saved and the method returns
                // false.
                if (!string.IsNullOrEmpty(sFilename))
                {
                    try
                    {
                        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DemandeEtatCivil));
                        // The request is serialized into the temporary folder under the row's
                        // document file name, where SaveDocument reads it.
                        using (System.IO.StreamWriter stream = new System.IO.StreamWriter(System.IO.Path.Combine(Data.ParametresIni.RepertoireTemporaire, sFilename)))
                        {
                            serializer.Serialize(stream, this);
                        }

                        // The row is saved only when the document was stored, and the document row
                        // only when the row was saved.
                        if (_etatCivilBDD.SaveDocument())
                            if (_etatCivilBDD.Save())
                            {
                                // The document row's Save result is not checked; success is
                                // reported once the état civil row is saved.
                                _docaactBDD.Save();
                                IsDirty = false;
                                return true;
                            }
                    }

                    catch (Exception ex)
                    {
                        // Exceptions are logged and the method returns false, so callers must
                        // check the result.
                        Ralbenex.Common.LogWinnot.Log.ExceptionLogger.Info("Ralbenex.WinNotaires.Teleactes.Business.EtatCivil erreur lors du Save: ", ex);
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Callback type for Create's progress parameter; Create substitutes a no-op delegate when
        /// none is given.
        /// </summary>
        public delegate void StateDelegate(string text);
        public delegate void UpdateStateDelegate(string text);

        public static void SauveDebugFlux(DemandeEtatCivil ret, string partieNomFichier)
        {
        }
        /// <summary>
        /// MarkDirty and MarkClean set IsDirty directly, without raising PropertyChanged.
        /// </summary>
        public void MarkDirty()
        {
            this.IsDirty = true;
        }

        public void MarkClean()
        {
            this.IsDirty = false;
        }
        #region INotifyPropertyChanged Membres

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Marks the request dirty before raising the event, so a notifying setter dirties the
        /// object even when nobody listens.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            this.MarkDirty();
            if (PropertyChanged != null)
                PropertyChanged(this,
                    new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Not serialized, so a deserialized object starts with IsDirty false and is reset again by
        /// LoadFromEtatCivil.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }
        private bool _isDirty;

        #endregion
        /// <summary>
        /// Runs the base class's V5 checks and then the shared checks.
        /// </summary>
        [ZalsaRen.Common.Validation.Validators.SelfValidation(Ruleset = "V5")]
        public override void ValidateV5(ZalsaRen.Common.Validation.ValidationResults results)
        {
            base.ValidateV5(results);
            ValidateCommon(results);
        }

        /// <summary>
        /// Same shared checks as ValidateV5 after the base class's V4 checks; version-specific
        /// rules decide for themselves through VersionEtatCivil.
        /// </summary>
        [ZalsaRen.Common.Validation.Validators.SelfValidation(Ruleset = "V4")]
        public override void ValidateV4(ZalsaRen.Common.Validation.ValidationResults results)
        {
            base.ValidateV4(results);
            ValidateCommon(results);
        }

        /// <summary>
        /// Every rule runs and each failure adds its own result, so one request can collect many
        /// messages.
        /// </summary>
        private void ValidateCommon(ZalsaRen.Common.Validation.ValidationResults results)
        {
            if (!RgRGD400_ParentSexeDifferent())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "Les parents dans cette demande doivent être de sexe différent.", this, "Parent Sexe", null, null));
            // V0.5
            if (!RgRGD400_01())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "La valeur de la balise ' identifiant_systeme ' est toujours 'not' en caractère minuscule.", this, "Identifiant_systeme", null, null));

            if (!RGD500_02())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "La valeur de la balise ' libelle_systeme ' est toujours 'SYS-NOTAIRE' en caractère majuscule ", this, "Libelle_systeme", null, null));

            if (!RGD500_03())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "La valeur de la balise « version_format » pour la demande est D05an", this, "RGD500 version_format", null, null));

            if (!RGD400_03())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "La valeur de la balise « version_format » pour la demande est D04an ", this, "RGD400 version_format", null, null));

            if (!RGD500_04())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "La valeur de la balise « qualite » est Maître", this, "Qualité", null, null));

            if (!RGD500_05())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "La valeur de la balise « motif – code_motif » est toujours NOT en caractère majuscule.", this, "Motif – code_motif", null, null));

            if (!RGD500_06())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "La valeur de la balise « motif – libelle_motif » est toujours Demande Notaire en respectant la casse.", this, "Motif – libelle_motif", null, null));

            if (!RGD500_07())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "La valeur de la balise « version_format » pour l’enveloppe demande est ED05a", this, "RGD500 version_format", null, null));

            if (!RGD400_07())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "La valeur de la balise « version_format » pour l’enveloppe demande est ED.0.4a", this, "RGD400 version_format", null, null));

            if (!RGD500_08())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "La valeur de la balise « libelle_pays » doit être france", this, "Libelle_pays", null, null));

            if (!RGD501())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "Le couple « identifiant_systeme – identifiant_demande » qui est présent au niveau de l’entête technique de la demande et de l’enveloppe demande est identique.\r\nIl doit être unique au niveau du système des notaire", this, "Identifiant_systeme – identifiant_demande", null, null));

            if (!RGD502())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "Le champ « reference_demande » est un champ obligatoire dont le contenu est laissé libre de saisie. Il peut contenir par exemple l’intitulé du dossier.", this, "Référence_demande", null, null));

            if (!RGD503())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "L'année de l'événement est obligatoire.", this, "Année", null, null));

            if (!RGD505())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "La valeur de la balise « type_acte – code type » n'est pas correcte", this, "Type_acte – code type", null, null));

            if (!RGD509())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(

    "RGD509 - Le code insee de la commune de naissance n'a pas pu être déterminé, or le code insee est obligatoire pour cette demande.", this, "Code_commune", null, null));

            if (!RGD511())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "Le nom du demandeur n'est pas correct .", this, "Nom du demandeur", null, null));

            if (!RGD512())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "Le motif de la demande est obligatoire et doit être valide.", this, "Complément de la qualification", null, null));

            if (!RGD513())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "Au niveau de la saisie de la date de l’événement l'année est obligatoire.", this, "Date de l’événement année", null, null));

            if (!RGD514())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "Pour les demandes de vérification d’acte de naissance et de décès, le nombre de titulaire est toujours 1.\r\nPour les demandes de vérification d’acte de mariage, le nombre de titulaire peut être compris entre 1 et 2. Le premier titulaire correspond à la personne concernée par la demande", this, "Nombre de titulaire", null, null));

            if (!RGD516())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult(
    "Pour les demandes de vérification d’acte de naissance, la donnée est identique à celle de l’événement. ", this, "Evénement naissance", null, null));

            if (!rgJour())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult("Le jour d'une date doit etre compris entre 1 et 31", this, "Jour", null, null));

            if (!rgMois())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult("La valeur mois doit etre comprise entre 1 et 12", this, "Mois", null, null));

            if (!rgAnnee())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult("La valeur année doit etre comprise entre 1000 et l'année en cours", this, "Année", null, null));

            if (!rgHeure())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult("La valeur heure doit etre comprise entre 00 et 23", this, "Heure", null, null));

            if (!rgMinutes())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult("La valeur minute doit etre comprise entre 00 et 59", this, "Minutes", null, null));

            if (!rgEmail())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult("La valeur du champ Email n'est pas valide", this, "Email", null, null));

            if (!rgNomTitulaireObligatoire())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult("Le nom du titulaire est obligatoire", this, "Nom Titulaire Obligatoire", null, null));

            if (!rgPrenomTitulaireObligatoire())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult("Le prénom du titulaire est obligatoire", this, "Prénom Titulaire Obligatoire", null, null));

            if (!rgPasFrancePaysNaissanceEnv4())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult("Le pays de naissance du titulaire doit être renseigné et il ne peut être 'France'.", this, "France Pays Naissance", null, null));

            if (!rgPasPaysEvenementv5())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult("Le pays de de l'événement doit être renseigné.", this, "Pays Evénement", null, null));

            if (!rgPasFrancePaysScecV5())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult("Le pays de de l'événement doit être renseigné et ne doit pas être France.", this, "Pays Evénement", null, null));

            if (!rgPasLibelleCommuneEvenement())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult("La commune de l'événement doit être renseigné.", this, "Libellé Commune événement", null, null));

            if (!RgNomEtPrenomObligatoireParentSiPresent())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult("La saisie du nom et prénom pour un parent est obligatoire si ce dernier est renseigné", this, "Parent Nom prénoms", null, null));

            if (!RgContextedemandeObligatoire())
                results.AddResult(new ZalsaRen.Common.Validation.ValidationResult("Le contexte de la demande est obligatoire", this, "Contexte demande", null, null));
        }

        /// <summary>
        /// A5 requests pass. An A4 request passes when it does not have exactly two parents, or
        /// when its two parents have different sexes. Any other version value fails.
        /// </summary>
        private bool RgRGD400_ParentSexeDifferent()
        {
            if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande)
                return true;
            else
                if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A4Demande)
                {
                    // Reading TitulairePrincipal here can append a blank titulaire to an empty
                    // request.
                    if (TitulairePrincipal != null && TitulairePrincipal.Parents_Collection != null && TitulairePrincipal.Parents_Collection.Count == 2)
                    {
                        if (TitulairePrincipal.Parents_Collection[0].Sexe != TitulairePrincipal.Parents_Collection[1].Sexe)
                            return true;
                    }
                    else
                        return true;
                }
            return false;
        }

        /// <summary>
        /// Both the request header and the envelope header must carry exactly "not", case included;
        /// a missing header fails.
        /// </summary>
        private bool RgRGD400_01()
        {

            if (Entete != null && Message_Enveloppe_Demande != null && Message_Enveloppe_Demande.Entete != null)
            {
                if (Entete.IdSysteme == "not" && Message_Enveloppe_Demande.Entete.IdSysteme == "not")
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Both headers must carry exactly "SYS-NOTAIRE"; a missing header fails.
        /// </summary>
        private bool RGD500_02()
        {
            if (Entete != null && Message_Enveloppe_Demande != null && Message_Enveloppe_Demande.Entete != null)
            {
                if (Entete.LibSysteme == "SYS-NOTAIRE" && Message_Enveloppe_Demande.Entete.LibSysteme == "SYS-NOTAIRE")
                    return true;
            }

            return false;
        }

        /// <summary>
        /// A4 requests pass; every other version must have "D.0.5an" as its enum description.
        /// RGD400_03 is the mirror rule, so a valid request passes one by version and the other by
        /// description.
        /// </summary>
        private bool RGD500_03()
        {
            if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A4Demande)
                return true;
            else
                if (ZalsaRen.Common.EnumTools.GetDescriptionOfEnum(VersionEtatCivil) == "D.0.5an")
                    return true;
            return false;
        }

        /// <summary>
        /// A5 requests pass; every other version must have "D.0.4an" as its enum description.
        /// </summary>
        private bool RGD400_03()
        {
            if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande)
                return true;
            else
                if (ZalsaRen.Common.EnumTools.GetDescriptionOfEnum(VersionEtatCivil) == "D.0.4an")
                    return true;
            return false;
        }

        /// <summary>
        /// The test is on the trimmed requester quality and must match exactly the text Create
        /// writes.
        /// </summary>
        private bool RGD500_04()
        {
            if (Entete != null)
            {
                if (Demandeur.Qualite.Trim() == "Maître")
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The motive code must be "NOT" after trimming; a missing qualification fails.
        /// </summary>
        private bool RGD500_05()
        {
            if (QualificationDemande != null)
            {
                if (QualificationDemande.CodeMotif.Trim() == "NOT")
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The motive label must be exactly "Demande Notaire" after trimming, case included.
        /// </summary>
        private bool RGD500_06()
        {
            if (QualificationDemande != null)
            {
                if (QualificationDemande.LibMotif.Trim() == "Demande Notaire")
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A4 requests pass; otherwise the envelope header's version must have "ED.0.5a" as its
        /// description.
        /// </summary>
        private bool RGD500_07()
        {

            if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A4Demande)
                return true;
            else
            {
                if (Message_Enveloppe_Demande != null && Message_Enveloppe_Demande.Entete != null)
                {
                    if (ZalsaRen.Common.EnumTools.GetDescriptionOfEnum(Message_Enveloppe_Demande.Entete.VersionFormat) == "ED.0.5a")
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A5 requests pass; otherwise the envelope header's version must have "ED.0.4a" as its
        /// description.
        /// </summary>
        private bool RGD400_07()
        {
            if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande)
                return true;
            else
            {
                if (Message_Enveloppe_Demande != null && Message_Enveloppe_Demande.Entete != null)
                {
                    if (ZalsaRen.Common.EnumTools.GetDescriptionOfEnum(Message_Enveloppe_Demande.Entete.VersionFormat) == "ED.0.4a")
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A4 requests pass. For A5, the envelope must carry routing criteria; CAD and CAM requests
        /// then pass, and every other type needs the routing country "france" after trimming and
        /// lower-casing.
        /// </summary>
        private bool RGD500_08()
        {
            if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A4Demande)
                return true;
            else
            {
                if (Message_Enveloppe_Demande != null && Message_Enveloppe_Demande.CriteresRoutageDemande != null)
                {
                    // CAD and CAM go to SCEC, for which rgPasFrancePaysScecV5 requires a foreign
                    // event country, so they are exempt from the France check.
                    if (QualificationDemande != null
                        && (QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAD
                        || QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAM
                        )
                        )
                        return true;
                    if (Message_Enveloppe_Demande.CriteresRoutageDemande.Libelle_Pays.Trim().ToLower() == "france")
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Both headers must carry the same system identifier and the same request identifier. That
        /// identifier, split on '_' with empty parts dropped, must have exactly four parts, the
        /// second five characters long. Example: "not_12345_ABCDE_00001" passes for A5,
        /// "not_12345_ABCDE" fails with three parts.
        /// </summary>
        private bool RGD501()
        {
            if (Message_Enveloppe_Demande != null && Message_Enveloppe_Demande.Entete != null && Entete != null)
            {
                if (Message_Enveloppe_Demande.Entete.IdSysteme == Entete.IdSysteme)
                {
                    if (Entete.IdDemande == Message_Enveloppe_Demande.Entete.IdDemande)
                    {
                        // Empty parts are removed, so a doubled underscore does not add a part to
                        // the count.
                        string[] split = Entete.IdDemande.Split(new Char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
                        int i = 0;
                        bool valide = true;
                        foreach (string s in split)
                        {
                            i++;
                            // The single '&' evaluates both sides; each check runs only while
                            // valide is still true.
                            if (i == 2 & valide)
                                if (s.Length != 5)//Date
                                    valide = false;
                            if (i == 3 & valide)
                                if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande)
                                {
                                    if (s.Length != 5 && s == "00000")
                                        valide = false;
                                }
                                else
                                    if (s.Length != 4 && s != "SCEC")//Code Identifiant logiciel v0.4
                                    valide = false;
                            if (i == 4 & valide)
                                if (s.Length != 5 && s == "00000")
                                    valide = false;
                        }
                        // i counts the parts, so five or more parts also fail.
                        if (i == 4 & valide)
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The request reference must be non-empty both in the request's qualification and in the
        /// envelope's.
        /// </summary>
        private bool RGD502()
        {
            if (QualificationDemande != null && !string.IsNullOrEmpty(QualificationDemande.RefDemande))
            {
                if (Message_Enveloppe_Demande != null && Message_Enveloppe_Demande.QualificationDemande != null && !string.IsNullOrEmpty(Message_Enveloppe_Demande.QualificationDemande.RefDemande))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Birth types (VAN, CAN, EAF, EAN) need the titulaire's birth year, and for A5 also an
        /// event year. Every other type needs an event year.
        /// </summary>
        private bool RGD503()
        {
            bool valide = false;
            if (QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAN
                                || QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAN
                                || QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EAF //Demande Anglais Américain v4
                                                                                            || QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EAN)//Demande Anglais Américain v4
            {
                if (TitulairePrincipal != null && !string.IsNullOrEmpty(TitulairePrincipal.AnneeNaissance))
                {
                    if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande || VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande)
                    {
                        if (Evenement != null && !string.IsNullOrEmpty(Evenement.DateEvenement.Annee.Trim()))
                            valide = true;
                    }
                    else valide = true;
                }
            }
            else
            {
                // Types outside the birth group are checked on the event year alone, whatever the
                // version.
                if (Evenement != null && !string.IsNullOrEmpty(Evenement.DateEvenement.Annee.Trim()))
                    valide = true;
            }
            return valide;
        }


        /// <summary>
        /// Place counterpart of RGD503: birth types need the titulaire's birth country and commune,
        /// plus the event's for A5; other types need the event's country and commune.
        /// </summary>
        private bool RGDLieuEvenementObligatoire()
        {
            bool valide = false;
            if (QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAN
                                || QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAN
                                || QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EAF //Demande Anglais Américain v4
                                                                                            || QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EAN)//Demande Anglais Américain v4
            {
                if (TitulairePrincipal != null && !string.IsNullOrEmpty(TitulairePrincipal.Libelle_paysNaissance.Trim()) && !string.IsNullOrEmpty(TitulairePrincipal.Libelle_communeNaissance.Trim()))
                {
                    if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande || VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande)
                    {
                        if (Evenement != null && !string.IsNullOrEmpty(Evenement.Lieu.Libelle_pays.Trim()) && !string.IsNullOrEmpty(Evenement.Lieu.Libelle_commune.Trim()))
                        {
                            valide = true;
                        }
                    }
                    else valide = true;
                }
            }
            else
            {
                if (Evenement != null && !string.IsNullOrEmpty(Evenement.Lieu.Libelle_pays.Trim()) && !string.IsNullOrEmpty(Evenement.Lieu.Libelle_commune.Trim()))
                    valide = true;
            }
            return valide;
        }
        /// <summary>
        /// VAN requests need both an event commune code and a titulaire birth commune code; every
        /// other type passes.
        /// </summary>
        private bool RGD509()
        {
            bool valide = false;
            if (QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAN)
            {
                if (!string.IsNullOrEmpty(this?.Evenement?.Lieu?.Code_commune) && !string.IsNullOrEmpty(this?.TitulairePrincipal?.Code_communeNaissance))
                    valide = true;
            }
            else
                valide = true;
            return valide;

        }

        /// <summary>
        /// A5 accepts VAN, VAM, CAM, CAD and VAD; every other version accepts CAN, EAF and EAN. Any
        /// other combination fails.
        /// </summary>
        private bool RGD505()
        {
            if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande || VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande)
            {
                if (QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAN
                    || QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAM
                    || QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAM
                    || QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAD
                    || QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAD)
                    return true;
            }
            else
            {
                if (QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAN
                        || QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EAF
                        || QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EAN)
                    return true;

            }
            return false;
        }

        /// <summary>
        /// VAN, VAD, CAN, EAN and EAF pass; VAM passes only when the principal titulaire has at
        /// least one parent; every other type and a missing qualification fail.
        /// </summary>
        private bool RGD507()
        {
            bool valide = false;
            /*Pas encore pris en compte dans la demande*/
            if (QualificationDemande != null)
            {
                switch (QualificationDemande.TypeActe)
                {
                    case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAN:
                    case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAD:
                    case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAN:
                    case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EAN:
                    case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EAF:
                        valide = true;
                        break;
                    case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAM:
                        if (QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAM)
                            if (TitulairePrincipal != null && TitulairePrincipal.Parents_Collection != null && TitulairePrincipal.Parents_Collection.Count > 0) valide = true;
                        break;
                    default:
                        break;
                }
            }
            return valide;
        }

        /// <summary>
        /// The requester name, split on '-', must give one or two parts. Example: "A B-C" gives two
        /// and passes, "A-B-C" gives three and fails. This is why Create turns hyphens inside names
        /// into spaces.
        /// </summary>
        private bool RGD511()
        {
            bool valide = false;
            if (Demandeur != null && !string.IsNullOrEmpty(Demandeur.Nom))
            {
                // Empty parts are kept, so a trailing hyphen as in "X-" still counts as two parts.
                string[] nomDemandeur = Demandeur.Nom.Split(new char[] { '-' });
                if (nomDemandeur.Count() == 1 || nomDemandeur.Count() == 2) valide = true;
            }
            return valide;
        }

        /// <summary>
        /// Passes when both the request and the envelope motives contain the study's configured
        /// motive. SCEC requests also pass when both contain "SUCCESSION", or when both motives are
        /// equal and not blank.
        /// </summary>
        private bool RGD512()
        {
            bool valide = false;
            if (QualificationDemande != null && Message_Enveloppe_Demande != null && Message_Enveloppe_Demande.QualificationDemande != null)
            {
                // Contains tests for a substring, so a motive with extra text around the
                // configured one still passes.
                if (QualificationDemande.Complement.Contains(WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatcivilParam.Current.Motifscec) &&
                    Message_Enveloppe_Demande.QualificationDemande.Complement.Contains(WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatcivilParam.Current.Motifscec))
                    valide = true;
                // Destinataire is compared by description text with the SCEC description, so only
                // SCEC requests get the two extra ways to pass.
                if (Destinataire == ZalsaRen.Common.EnumTools.GetDescription(ZalsaRen.WinNotaires.Common.Constantes.EnumDestinataireEtatCivil.SCEC))
                {
                    if (QualificationDemande.Complement.Contains("SUCCESSION") &&
                    Message_Enveloppe_Demande.QualificationDemande.Complement.Contains("SUCCESSION"))
                        valide = true;
                    if (QualificationDemande.Complement == Message_Enveloppe_Demande.QualificationDemande.Complement && !string.IsNullOrEmpty(QualificationDemande.Complement.Trim()))
                        valide = true;
                }
            }
            return valide;
        }

        /// <summary>
        /// A5 requests need an event year; every other version passes.
        /// </summary>
        private bool RGD513()
        {
            bool valide = false;
            if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande || VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande)
            {
                if (Evenement != null && Evenement.DateEvenement != null)
                {
                    if (!string.IsNullOrEmpty(Evenement.DateEvenement.Annee)) valide = true;
                }
            }
            else valide = true;
            return valide;
        }

        /// <summary>
        /// A5 only: VAN, VAD and CAD pass only with a single titulaire, VAM and CAM always pass,
        /// and CAN, EAN and EAF fail. Every other version passes. Example: a VAD request with two
        /// titulaires fails.
        /// </summary>
        private bool RGD514()
        {
            bool valide = false;
            if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande || VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande)
            {
                if (TitulairePrincipal != null)
                {
                    if (QualificationDemande != null)
                    {
                        switch (QualificationDemande.TypeActe)
                        {

                            case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAN:
                            case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAD:
                            case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAD:
                                // TitulaireConjoint is null exactly when there are fewer than two
                                // titulaires.
                                if (TitulaireConjoint == null)
                                {
                                    valide = true;
                                }
                                break;
                            case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAM:
                            case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAM:
                                valide = true;
                                break;
                            case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAN:
                                break;
                            case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EAN:
                                break;
                            case Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.EAF:
                                break;
                        }
                    }
                }
            }
            else valide = true;
            return valide;
        }

        /// <summary>
        /// For A5 VAN requests the event year, month and day must equal the titulaire's birth parts
        /// as strings. Example: "3" and "03" differ and fail, which is why both sides are filled
        /// from the same unpadded DateTime split. Other types and versions pass.
        /// </summary>
        private bool RGD516()
        {
            bool valide = false;
            if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande || VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande)
            {
                if (QualificationDemande != null && TitulairePrincipal != null)
                {
                    if (QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.VAN)
                    {
                        if (Evenement.DateEvenement.Annee == TitulairePrincipal.AnneeNaissance && Evenement.DateEvenement.Jour == TitulairePrincipal.JourNaissance && Evenement.DateEvenement.Mois == TitulairePrincipal.MoisNaissance) valide = true;
                    }
                    else valide = true;
                }
            }
            else valide = true;
            return valide;
        }

        /// <summary>
        /// Checks, in order: titulaire, spouse, A5 event, A5 routing criteria, then the first two
        /// parents. It stops at the first failure, and empty values pass through jourOk.
        /// </summary>
        private bool rgJour()
        {
            bool valide = false;
            if (this.TitulairePrincipal != null)
            {
                bool valide1 = false;
                //On va traiter les jours de naissance du titulaire,
                valide1 = jourOk(this.TitulairePrincipal.JourNaissance);
                if (valide1)//Si pas ok on sort sans tester le conjoint, l'événement....
                    if (TitulaireConjoint != null)
                        valide1 = jourOk(this.TitulaireConjoint.JourNaissance);
                //on va traiter la date de l'événement
                if (valide1 && (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande || VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande))
                    if (Evenement != null && Evenement.DateEvenement != null)
                        valide1 = jourOk(Evenement.DateEvenement.Jour);

                //on va traiter la date de la réponse
                if (valide1 && (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande || VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande))
                    if (Message_Enveloppe_Demande != null && Message_Enveloppe_Demande.CriteresRoutageDemande != null)
                        valide1 = jourOk(Message_Enveloppe_Demande.CriteresRoutageDemande.Jour);
                // on va traiter les parents si il y en a
                if (TitulairePrincipal.Parents_Collection.Count > 0 && valide1)
                {
                    // Only the first two parents are checked; any further parents are ignored.
                    valide1 = this.jourOk(this.TitulairePrincipal.Parents_Collection[0].JourNaissance);
                    if (valide1 && TitulairePrincipal.Parents_Collection.Count == 2)
                        valide1 = this.jourOk(this.TitulairePrincipal.Parents_Collection[1].JourNaissance);

                }

                valide = valide1;
            }
            return valide;
        }
        /// <summary>
        /// Same order and stopping rule as rgJour, applied to the months.
        /// </summary>
        private bool rgMois()
        {
            bool valide = false;
            if (this.TitulairePrincipal != null)
            {
                bool valide1 = false;
                //On va traiter les mois de naissance du titulaire,
                valide1 = moisOk(this.TitulairePrincipal.MoisNaissance);
                if (valide1)//Si pas ok on sort sans tester le conjoint, l'événement....
                    if (TitulaireConjoint != null)
                        valide1 = moisOk(this.TitulaireConjoint.MoisNaissance);
                //on va traiter la date de l'événement
                if (valide1 && (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande || VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande))
                    if (Evenement != null && Evenement.DateEvenement != null)
                        valide1 = moisOk(Evenement.DateEvenement.Mois);

                //on va traiter la date de la réponse
                if (valide1 && (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande || VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande))
                    if (Message_Enveloppe_Demande != null && Message_Enveloppe_Demande.CriteresRoutageDemande != null)
                        valide1 = moisOk(Message_Enveloppe_Demande.CriteresRoutageDemande.Mois);
                // on va traiter les parents si il y en a
                if (TitulairePrincipal.Parents_Collection.Count > 0 && valide1)
                {
                    valide1 = this.moisOk(this.TitulairePrincipal.Parents_Collection[0].MoisNaissance);
                    if (valide1 && TitulairePrincipal.Parents_Collection.Count == 2)
                        valide1 = this.moisOk(this.TitulairePrincipal.Parents_Collection[1].MoisNaissance);

                }

                valide = valide1;
            }
            return valide;
        }
        /// <summary>
        /// Same order and stopping rule as rgJour, applied to the years through anneeOk.
        /// </summary>
        private bool rgAnnee()
        {
            bool valide = false;
            if (this.TitulairePrincipal != null)
            {
                bool valide1 = false;
                //On va traiter les Annee de naissance du titulaire,
                valide1 = anneeOk(this.TitulairePrincipal.AnneeNaissance);
                if (valide1)//Si pas ok on sort sans tester le conjoint, l'événement....
                    if (TitulaireConjoint != null)
                        valide1 = anneeOk(this.TitulaireConjoint.AnneeNaissance);
                //on va traiter la date de l'événement (Annee de l'evenement Marriage ou décès)
                if (valide1 && (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande || VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande))
                    if (Evenement != null && Evenement.DateEvenement != null)
                        valide1 = anneeOk(Evenement.DateEvenement.Annee);

                //on va traiter la date de la réponse (Annee de la la réponse : scec BAL 30)
                if (valide1 && (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande || VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande))
                    if (Message_Enveloppe_Demande != null && Message_Enveloppe_Demande.CriteresRoutageDemande != null)
                        valide1 = anneeOk(Message_Enveloppe_Demande.CriteresRoutageDemande.Annee);
                // on va traiter les parents si il y en a
                if (TitulairePrincipal.Parents_Collection.Count > 0 && valide1)
                {
                    valide1 = this.anneeOk(this.TitulairePrincipal.Parents_Collection[0].AnneeNaissance);
                    if (valide1 && TitulairePrincipal.Parents_Collection.Count == 2)
                        valide1 = this.anneeOk(this.TitulairePrincipal.Parents_Collection[1].AnneeNaissance);

                }

                valide = valide1;
            }
            return valide;
        }
        /// <summary>
        /// A5 requests check the event hour and fail when there is no event date; other versions
        /// pass. An empty hour passes through HeureOk.
        /// </summary>
        private bool rgHeure()
        {
            bool valide = false;
            bool valide1 = false;
            if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande || VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande)
            {
                if (Evenement != null && Evenement.DateEvenement != null) valide1 = this.HeureOk(Evenement.DateEvenement.Heures);
            }
            else
                valide1 = true;
            valide = valide1;
            return valide;
        }
        /// <summary>
        /// Same pattern as rgHeure, applied to the event minutes.
        /// </summary>
        private bool rgMinutes()
        {
            bool valide = false;
            bool valide1 = false;
            if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande || VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande)
            {
                if (Evenement != null && Evenement.DateEvenement != null) valide1 = this.MinutesOk(Evenement.DateEvenement.Minutes);
            }
            else
                valide1 = true;
            valide = valide1;
            return valide;
        }
        /// <summary>
        /// A missing requester fails, an empty mail passes, and a mail of more than 200 characters
        /// fails. Otherwise it needs an '@' and a match of the pattern below.
        /// </summary>
        private bool rgEmail()
        {
            bool valide = false;
            bool valide1 = false;
            if (Demandeur != null)
            {
                if (!string.IsNullOrEmpty(Demandeur.Mail))
                {
                    // The 200-character limit is checked before any pattern work.
                    if (Demandeur.Mail.Length <= 200)
                    {
                        // The '@' search result must be positive before the pattern is tried;
                        // otherwise the address fails.
                        int lc_posit = ZalsaRen.Common.strings.At("@", Demandeur.Mail, 1);
                        if (lc_posit > 0)
                        {
                            string lc_Code = @"[a-zA-Z0-9\-_]+[a-zA-Z0-9\.\-_]*@[a-zA-Z0-9\-_]+\.[a-zA-Z\.\-_]{1,}[a-zA-Z\-_]";
                            valide1 = System.Text.RegularExpressions.Regex.IsMatch(Demandeur.Mail, lc_Code, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        }
                    }
                }
                else valide1 = true;
            }
            valide = valide1;
            return valide;
        }
        /// <summary>
        /// The principal titulaire's trimmed family name must not be empty.
        /// </summary>
        private bool rgNomTitulaireObligatoire()
        {
            bool valide = false;

            if (TitulairePrincipal != null)
            {
                if (!string.IsNullOrEmpty(TitulairePrincipal.Nom.Trim())) valide = true;

            }

            return valide;
        }
        /// <summary>
        /// The same test, applied to the titulaire's Prenom value.
        /// </summary>
        private bool rgPrenomTitulaireObligatoire()
        {
            bool valide = false;
            if (TitulairePrincipal != null)
            {
                if (!string.IsNullOrEmpty(TitulairePrincipal.Prenom.Trim())) valide = true;
            }

            return valide;
        }
        /// <summary>
        /// A5 requests pass. Otherwise the titulaire's birth country must be set and not "FRANCE",
        /// ignoring case, which matches Create choosing A4 only for foreign births.
        /// </summary>
        private bool rgPasFrancePaysNaissanceEnv4()
        {
            bool valide = false;
            if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande || VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande)
                valide = true;
            else
            {
                if (TitulairePrincipal != null)
                {
                    if (!string.IsNullOrEmpty(TitulairePrincipal.Libelle_paysNaissance.Trim()) && TitulairePrincipal.Libelle_paysNaissance.Trim().ToUpper() != "FRANCE") valide = true;
                }
            }
            return valide;
        }

        /// <summary>
        /// Il faut un pays dans le libelle ET il ne peut pas être France pour le Parquet
        /// </summary>
        /// <returns></returns>
        private bool rgPasFrancePaysScecV5()
        {
            // Passes by default. Only for A5 requests addressed to SCEC does it require an event
            // country that is set and is not "FRANCE", ignoring case.
            bool valide = true;
            if (Destinataire == ZalsaRen.Common.EnumTools.GetDescription(ZalsaRen.WinNotaires.Common.Constantes.EnumDestinataireEtatCivil.SCEC) &&
                VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande)
            {
                valide = false;//debut de toutes la demande n'est pas valable
                if (Evenement != null)
                {
                    if (Evenement.Lieu != null)
                    {
                        if (!string.IsNullOrEmpty(Evenement.Lieu.Libelle_pays) && Evenement.Lieu.Libelle_pays.Trim().ToUpper() != "FRANCE")
                        {
                            valide = true;
                        }
                    }
                }
            }
            return valide;
        }

        /// <summary>
        /// A5 requests need an event country; every other version passes.
        /// </summary>
        private bool rgPasPaysEvenementv5()
        {
            bool valide = false;
            if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande || VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande)
            {
                if (Evenement != null)
                {
                    if (Evenement.Lieu != null)
                    {
                        if (!string.IsNullOrEmpty(Evenement.Lieu.Libelle_pays))
                        {
                            valide = true;
                        }
                    }
                }
            }
            else
            {
                valide = true;
            }
            return valide;
        }

        /// <summary>
        /// A5 requests need an event commune label; every other version needs the titulaire's birth
        /// commune label instead.
        /// </summary>
        private bool rgPasLibelleCommuneEvenement()
        {
            bool valide = false;
            if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande || VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A5Demande)
            {
                if (Evenement != null)
                {
                    if (Evenement.Lieu != null)
                    {
                        if (!string.IsNullOrEmpty(Evenement.Lieu.Libelle_commune))
                        {
                            valide = true;
                        }
                    }
                }
            }
            else
            {
                if (TitulairePrincipal != null)
                {
                    if (!string.IsNullOrEmpty(this.TitulairePrincipal.Libelle_communeNaissance)) valide = true;
                }
            }
            return valide;
        }
        /// <summary>
        /// Same test as rgNomTitulaireObligatoire.
        /// </summary>
        private bool rgNomTitulairePrincipalObligatoire()
        {
            bool valide = false;
            if (TitulairePrincipal != null)
            {
                if (!string.IsNullOrEmpty(TitulairePrincipal.Nom.Trim()))
                    valide = true;
            }
            return valide;
        }
        /// <summary>
        /// Empty values pass, non-numeric values fail, and numbers must lie in 0 to 59.
        /// </summary>
        private bool MinutesOk(string minuteTest)
        {
            bool valide = false;
            if (!string.IsNullOrEmpty(minuteTest))
            {
                int val;
                if (Int32.TryParse(minuteTest, out val))
                {
                    if (val >= 0 && val <= 59)
                        valide = true;
                }
            }
            else
            {
                valide = true;
            }
            return valide;
        }
        /// <summary>
        /// Every parent of the principal titulaire needs a family name and at least one first name.
        /// The spouse's parents are examined only inside the branch taken when the principal
        /// titulaire has parents.
        /// </summary>
        private bool RgNomEtPrenomObligatoireParentSiPresent()
        {
            bool valide = true;
            if (TitulairePrincipal != null)
            {
                if (TitulairePrincipal.Parents_Collection.Count() > 0)
                {
                    foreach (Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.PersonneType parent in TitulairePrincipal.Parents_Collection)
                    {
                        if (string.IsNullOrEmpty(parent.Nom) || parent.Prenoms_Collection.Count == 0)
                        {
                            valide = false;
                        }
                    }
                    // The spouse check sits inside the principal-parents branch, so a request
                    // whose principal titulaire has no parents skips it.
                    if (TitulaireConjoint != null)
                        if (TitulaireConjoint.Parents_Collection.Count() > 0)
                        {
                            foreach (Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.PersonneType parent in TitulaireConjoint.Parents_Collection)
                            {
                                if (string.IsNullOrEmpty(parent.Nom) || parent.Prenoms_Collection.Count == 0)
                                {
                                    valide = false;
                                }
                            }
                        }
                }
            }
            return valide;
        }
        /// <summary>
        /// Both the request header and the envelope header must carry a non-empty context; a
        /// missing header fails.
        /// </summary>
        private bool RgContextedemandeObligatoire()
        {
            bool valide = true;
            if (Entete == null || String.IsNullOrEmpty(Entete.ContexteDemande)) valide = false;
            if (Message_Enveloppe_Demande == null || Message_Enveloppe_Demande.Entete == null || String.IsNullOrEmpty(Message_Enveloppe_Demande.Entete.ContexteDemande)) valide = false;
            return valide;
        }
        /// <summary>
        /// Empty values pass, non-numeric values fail, and numbers must lie in 0 to 23.
        /// </summary>
        private bool HeureOk(string HeureTest)
        {
            bool valide = false;
            if (!string.IsNullOrEmpty(HeureTest))
            {
                int val;
                if (Int32.TryParse(HeureTest, out val))
                {
                    if (val >= 0 && val <= 23)
                        valide = true;
                }
            }
            else
            {
                valide = true;
            }
            return valide;
        }
        /// <summary>
        /// Range check only, from 1 to 31, with no link to the month, so "31" passes whatever the
        /// month. Empty values pass and non-numeric values fail.
        /// </summary>
        private bool jourOk(string jourTest)
        {
            bool valide = false;
            if (!string.IsNullOrEmpty(jourTest))
            {
                int val;
                if (Int32.TryParse(jourTest, out val))
                {
                    if (val >= 1 && val <= 31)
                        valide = true;
                }
            }
            else
            {
                valide = true;
            }
            return valide;
        }
        /// <summary>
        /// Empty values pass, non-numeric values fail, and numbers must lie in 1 to 12.
        /// </summary>
        private bool moisOk(string moisTest)
        {
            bool valide = false;
            if (!string.IsNullOrEmpty(moisTest))
            {
                int val;
                if (Int32.TryParse(moisTest, out val))
                {
                    if (val >= 1 && val <= 12)
                        valide = true;
                }
            }
            else
            {
                valide = true;
            }
            return valide;
        }

        /// <summary>
        /// Empty values pass, non-numeric values fail, and numbers must lie between 1000 and the
        /// current year. Example: "999" fails, the current year passes, next year fails.
        /// </summary>
        private bool anneeOk(string anneeTest)
        {
            bool valide = false;
            if (!string.IsNullOrEmpty(anneeTest))
            {
                int val;
                if (Int32.TryParse(anneeTest, out val))
                {
                    // The upper bound of 2999 never decides the result, because the current-year
                    // test below is stricter.
                    if (val >= 1000 && val <= 2999)
                    {
                        if (val <= DateTime.Now.Year) valide = true;
                    }
                }
            }
            else
            {
                valide = true;
            }
            return valide;
        }

        private bool TestValidation()
        {
            bool valide = false;

            return true;
        }

        /// <summary>
        /// Sends the request and returns true when DemandeEtatCivilSend.Send returns a non-empty
        /// string. An unauthorised user gets a SecurityException before anything is sent. Etat is
        /// not changed here.
        /// </summary>
        public bool EnvoyerDemandeetatCivil()
        {
            bool ret = false;
            if (!ZalsaRen.WinNotaires.Planete.Services.Helper.IsAuthorisedUser())
                throw new System.Security.SecurityException("Cette opération n'est pas autorisée pour le moment.");
            // An empty or null result from Send gives false.
            if (!string.IsNullOrEmpty(DemandeEtatCivilSend.Send(this)))
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Returns one warning text or an empty string; the error flag is always set to false. A
        /// CAN request in A4 format with fewer than two parents gets the parents warning, and
        /// otherwise an event more than 100 years old gets the age warning.
        /// </summary>
        public string GetWarning(out bool error)
        {
            // Cleared on every call, so the flag reflects only the latest check.
            DemandePlus100ans = false;
            int temoinParent = 0;

            error = false;
            // Only A4 CAN requests get the parents check; every other request skips it.
            if (VersionEtatCivil == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.EnumVersionFormat.A4Demande)
                if (QualificationDemande != null && QualificationDemande.TypeActe == Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum.TypeActeEC.CAN)
                    temoinParent = 2;
            if (temoinParent == 2)
            {
                if (TitulairePrincipal.Parents_Collection.Count < 2)
                    return string.Format("Votre demande devrait contenir les informations des {0} parents", temoinParent);

            }
            // The parents warning returns first, so a request lacking parents does not get the age
            // check.
            string message = "Attention, votre demande porte sur un acte établi il y a plus de 100 ans";
            int AnneeEvenement = 0;
            // Counted in calendar years: with current year Y, an event year of Y-101 gives 101 >
            // 100 and warns, while Y-100 does not. A year that does not parse gives no warning.
            if (int.TryParse(Evenement.DateEvenement.Annee, out AnneeEvenement) && DateTime.Now.Year - AnneeEvenement > 100)
            {
                DemandePlus100ans = true;
                return message;
            }
            return string.Empty;

        }
    }
}
