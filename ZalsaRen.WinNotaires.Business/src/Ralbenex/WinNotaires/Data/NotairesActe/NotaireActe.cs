/*
 * Wraps a notary record linked to a deed: it holds editable fields that raise change
 * notifications, validates them, and copies them to and from a database row object (Notaact).
 * Loading goes from LoadOrCreate to LoadFromNotaAct to NotaBddToBusiness, which copies the row's
 * fields and then marks the object clean. Saving goes through Save, which gives a new row an
 * identifier, pushes the fields back with UpdateBase, saves the row, and marks the object clean
 * when that succeeds. The row passed at construction is kept for the object's whole life and is
 * shared by IsNew, Save and the duplicate-CRPCEN check.
 */
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.WinNotaires.NotairesActe;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.Data.NotairesActe
{
    [Serializable]
    public class NotaireActe : DirtyNotifyPropertyChangeBase, ZalsaRen.WinNotaires.Business.IValidable
    {
        /// <summary>
        /// Only Validate updates this field, so IsValid reads false until Validate has run once and
        /// then reflects only the latest run.
        /// </summary>
        private bool _isValid;

        public bool IsValid
        {
            get { return _isValid; }
        }

        public List<ValidationMessage> Validate()
        {
            var messages = new List<ValidationMessage>();

            Valider(messages);

            // Levels are compared by numeric order, so any message at Error or above makes the
            // object invalid, while lower levels do not. An empty list means valid.
            _isValid = !messages.Any(c => c.MessageType >= MessageType.Error);

            return messages;
        }

        /// <summary>
        /// Every check appends to the shared list instead of returning early, so a single call
        /// reports all problems together, and one property can collect more than one message.
        /// </summary>
        private void Valider(List<ValidationMessage> messages)
        {
            if (string.IsNullOrWhiteSpace(Nom))
            {
                messages.Add(new ValidationMessage
                {
                    Message = "Le nom du notaire doit être saisi",
                    ValidatedObject = this,
                    PropertyName = "Nom",
                    MessageType = MessageType.Error
                });
            }

            // The length check sits in an else branch, so a blank CRPCEN gives only the "must be
            // entered" message. Length counts raw characters: "12345" passes, while "1234" or "
            // 12345" fails.
            if (string.IsNullOrWhiteSpace(CRPCEN))
            {
                messages.Add(new ValidationMessage
                {
                    Message = "Le numéro CRPCEN doit être saisi",
                    ValidatedObject = this,
                    PropertyName = "CRPCEN",
                    MessageType = MessageType.Error
                });
            }
            else if (CRPCEN.Length != 5)
            {
                messages.Add(new ValidationMessage
                {
                    Message = "Le numéro CRPCEN doit avoir une longueur de 5 caractères exactement",
                    ValidatedObject = this,
                    PropertyName = "CRPCEN",
                    MessageType = MessageType.Error
                });
            }

            // The duplicate lookup runs even when CRPCEN was just reported as blank or the wrong
            // length, so an invalid CRPCEN can also produce this message.
            var autresNotaActes = NotaactCollection.FromCrpcenActNum(CRPCEN, NumeroActe);
            // A row counts as a conflict only when its Nom differs from the stored row's Nom, not
            // from the edited Nom property. A null result from the lookup means no conflict.
            var autreNotaAvecMemeCrpcen = autresNotaActes != null
                ? autresNotaActes.FirstOrDefault(o => o.Nom != NotaBDD.Nom)
                : null;

            if (autreNotaAvecMemeCrpcen != null)
            {
                // Only the first conflicting row is named in the message, even when several rows
                // match.
                messages.Add(new ValidationMessage
                {
                    Message = string.Format("Il existe déjà un notaire avec le même CRPCEN (Maître {0})", autreNotaAvecMemeCrpcen.GetLibelle()),
                    ValidatedObject = this,
                    PropertyName = "CRPCEN",
                    MessageType = MessageType.Error
                });
            }
            
        }

        private string _nom;
        /// <summary>
        /// Each setter raises the notification only when the value actually changes, by ordinary
        /// string equality. Assigning the same text again is silent, but null and "" count as
        /// different.
        /// </summary>
        public string Nom
        {
            get
            {
                return _nom;
            }
            set
            {
                if (_nom != value)
                {
                    _nom = value;
                    NotifyPropertyChanged("Nom");
                }
            }
        }

        private string _prenom;
        public string Prenom
        {
            get
            {
                return _prenom;
            }
            set
            {
                if (_prenom != value)
                {
                    _prenom = value;
                    NotifyPropertyChanged("Prenom");
                }
            }
        }

        private string _adresse1;
        public string Adresse1
        {
            get { return _adresse1; }
            set
            {
                if (_adresse1 != value)
                {
                    _adresse1 = value;
                    NotifyPropertyChanged("Adresse1");
                }
            }
        }

        private string _adresse2;
        public string Adresse2
        {
            get { return _adresse2; }
            set
            {
                if (_adresse2 != value)
                {
                    _adresse2 = value;
                    NotifyPropertyChanged("Adresse2");
                }
            }
        }

        private string _adresse3;
        public string Adresse3
        {
            get { return _adresse3; }
            set
            {
                if (_adresse3 != value)
                {
                    _adresse3 = value;
                    NotifyPropertyChanged("Adresse3");
                }
            }
        }

        private string _cp;
        public string Cp
        {
            get { return _cp; }
            set
            {
                if (_cp != value)
                {
                    _cp = value;
                    NotifyPropertyChanged("Cp");
                }
            }
        }

        private string _ville;
        public string Ville
        {
            get { return _ville; }
            set
            {
                if (_ville != value)
                {
                    _ville = value;
                    NotifyPropertyChanged("Ville");
                }
            }
        }

        /// <summary>
        /// Kept as an enum here; it is cast to decimal in UpdateBase and back to the enum when
        /// loading, so both mappings depend on the enum's numeric values.
        /// </summary>
        private TypeLienNotaireActe _typeLienNotaireActe;
        public TypeLienNotaireActe Lien
        {
            get
            {
                return _typeLienNotaireActe;
            }
            set
            {
                if (_typeLienNotaireActe != value)
                {
                    _typeLienNotaireActe = value;
                    NotifyPropertyChanged("Lien");
                }
            }
        }

        private string _crpcen;
        public string CRPCEN
        {
            get
            {
                return _crpcen;
            }
            set
            {
                if (_crpcen != value)
                {
                    _crpcen = value;
                    NotifyPropertyChanged("CRPCEN");
                }
            }
        }

        private string _intitule;
        public string Intitule
        {
            get { return _intitule; }
            set
            {
                if (_intitule != value)
                {
                    _intitule = value;
                    NotifyPropertyChanged("Intitule");
                }
            }
        }

        private string _idSacre;
        public string idSacre
        {
            get { return _idSacre; }
            set
            {
                if (_idSacre != value)
                {
                    _idSacre = value;
                    NotifyPropertyChanged("idSacre");
                }
            }
        }

        /// <summary>
        /// A new object starts at -1 here; only loading from a row replaces it.
        /// </summary>
        private decimal _numeroNotaireSignature = -1;
        public decimal NumeroNotaireSignature
        {
            get { return _numeroNotaireSignature; }
            set
            {
                if (_numeroNotaireSignature != value)
                {
                    _numeroNotaireSignature = value;
                    NotifyPropertyChanged("NumeroNotaireSignature");
                }
            }
        }

        /// <summary>
        /// New objects default to true; loading overwrites this with the row's value.
        /// </summary>
        private bool _signeRecueilExt = true;
        public bool SigneRecueilExt
        {
            get { return _signeRecueilExt; }
            set
            {
                if (_signeRecueilExt != value)
                {
                    _signeRecueilExt = value;
                    NotifyPropertyChanged("SigneRecueilExt");
                }
            }
        }

        private string _civilite;
        public string Civilite
        {
            get { return _civilite; }
            set
            {
                if (_civilite != value)
                {
                    _civilite = value;
                    NotifyPropertyChanged("Civilite");
                }
            }
        }

        /// <summary>
        /// Set once by the constructor and never replaced, so IsNew, Save and the duplicate check
        /// always use this same row instance.
        /// </summary>
        private readonly Notaact _notaBDD;

        public Notaact NotaBDD
        {
            get { return _notaBDD; }
        }

        /// <summary>
        /// Fixed at construction. UpdateBase writes it into the row's ActNum, so saving always ties
        /// the row to this deed, whatever ActNum the row held before.
        /// </summary>
        private readonly decimal _numeroActe;

        public decimal NumeroActe
        {
            get { return _numeroActe; }
        }

        /// <summary>
        /// Looks up the deed again on each call and returns null when no deed is found for
        /// NumeroActe.
        /// </summary>
        public decimal? GetNumeroDossier()
        {
            var acte = Acte.GetActe(NumeroActe);
            return acte != null ? (decimal?)acte.Dosnum : null;
        }

        /// <summary>
        /// Builds a blank Notaact, so IsNew and Save work on a row that has not been stored yet.
        /// </summary>
        public NotaireActe(decimal numeroActe)
            : this(new Notaact(), numeroActe)
        {
        }

        public NotaireActe(Notaact dbNotaAct, decimal numeroActe)
        {
            _notaBDD = dbNotaAct;
            _numeroActe = numeroActe;
        }

        public void Initialize()
        {

        }
        
        public static NotaireActe LoadOrCreateFromActNum(decimal numeroActe)
        {
            return null;
        }
        /// <summary>
        /// A numero below 1 throws unless forceCreation is set. The row lookup still runs before
        /// the numero &lt; 1 test. For example, numero 0 with force gives a blank object, numero 5
        /// with no row gives a blank object, and numero 5 with an existing row gives a loaded copy.
        /// </summary>
        public static NotaireActe LoadOrCreate(decimal numero, decimal numeroActe, bool forceCreation)
        {
            if (numero < 1 && !forceCreation) throw new ApplicationException("Le numéro est erroné.");

            var dbNota = Notaact.GetNotaact(numero);

            if (dbNota == null || numero < 1) return new NotaireActe(numeroActe);

            return LoadFromNotaAct(dbNota, numeroActe);
        }

        /// <summary>
        /// Throws on a null row. LoadOrCreate checks for null beforehand, so that path never
        /// reaches this exception.
        /// </summary>
        public static NotaireActe LoadFromNotaAct(Notaact dbNota, decimal numeroActe)
        {
            if (dbNota != null)
                return NotaBddToBusiness(dbNota, numeroActe);

            throw new ApplicationException("Impossible de trouver la fiche Notaire (Table notaact).");
        }

        public static NotaireActe NotaBddToBusiness(Notaact dbNota, decimal numeroActe)
        {
            // The initializer goes through each setter, so every assignment fires a notification.
            // Lien is cast from the row's decimal value to the enum. The row's ActNum is not read
            // back; numeroActe comes from the argument.
            var notaireActe = new NotaireActe(dbNota, numeroActe)
            {
                Nom = dbNota.Nom,
                Prenom = dbNota.Prenom,
                Adresse1 = dbNota.Adresse1,
                Adresse2 = dbNota.Adresse2,
                Adresse3 = dbNota.Adresse3,
                Cp = dbNota.Cp,
                Ville = dbNota.Ville,
                Lien = (TypeLienNotaireActe)dbNota.Lien,
                CRPCEN = dbNota.CRPCEN,
                Intitule = dbNota.Intitule,
                idSacre = dbNota.idSacre,
                NumeroNotaireSignature = dbNota.NumeroNotaireSignature,
                SigneRecueilExt = dbNota.SigneRecueilExt,
                Civilite = dbNota.Civilite
            };

            // Discards the change state the setters just recorded, so a freshly loaded object
            // starts out unchanged.
            notaireActe.MarkClean();

            return notaireActe;
        }

        /// <summary>
        /// Derived from the backing row, so it is excluded from XML serialization.
        /// </summary>
        [XmlIgnore]
        public bool IsNew
        {
            get { return _notaBDD.IsNew(); }
        }

        /// <summary>
        /// Save does not call Validate itself. A new row gets its identifier before the fields are
        /// copied. If the row's Save fails, the method returns false and MarkClean is skipped,
        /// leaving the object's change state as it was.
        /// </summary>
        public bool Save()
        {
            if (_notaBDD != null)
            {
                if (_notaBDD.IsNew())
                {
                    _notaBDD.Numero = WinnotTools.GetID(WinnotTools.NomObjet.NotaireActe);
                }

                UpdateBase();

                if (_notaBDD.Save())
                {
                    MarkClean();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Copies every editable field plus the deed number into the row without saving. Save calls
        /// it, and the row stays unsaved until the row's own Save runs.
        /// </summary>
        public void UpdateBase()
        {
            _notaBDD.ActNum = NumeroActe;
            _notaBDD.Nom = Nom;
            _notaBDD.Prenom = Prenom;
            _notaBDD.Adresse1 = Adresse1;
            _notaBDD.Adresse2 = Adresse2;
            _notaBDD.Adresse3 = Adresse3;
            _notaBDD.Cp = Cp;
            _notaBDD.Ville = Ville;
            _notaBDD.Lien = (decimal)Lien;
            _notaBDD.CRPCEN = CRPCEN;
            _notaBDD.Civilite = Civilite;
            _notaBDD.Intitule = Intitule;
            _notaBDD.idSacre = idSacre;
            _notaBDD.NumeroNotaireSignature = NumeroNotaireSignature;
            _notaBDD.SigneRecueilExt = SigneRecueilExt;
        }
    }
}
