/*
 * Holds one user's follow-up filter and favourites settings as a bindable object backed by a
 * single Suivfilt record. The constructor loads that record for ParametresIni.DernierConnecte, or
 * creates, resets and saves a new one when none is found. Every property except Utilisateur reads
 * and writes a field of the record directly, so changes stay in memory until Save is called, and
 * setters raise PropertyChanged for bound views. Nullable date properties map DateTime.MinValue in
 * the record to null. GetAllowedVersions, GetAllowedVersionsEtatCivil and DisplayMessageFiltre
 * derive query inputs and a status text from the current values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Timers;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Business.Suivi
{
    /// <summary>
    /// Derives from ComparableType&lt;FiltreSuivi&gt; and implements INotifyPropertyChanged so
    /// views can bind to it. All persisted state lives in _suiviFiltreBdd; Utilisateur is a plain
    /// auto-property that is neither stored in the record nor announced through PropertyChanged.
    /// </summary>
    public class FiltreSuivi : ComparableType<FiltreSuivi>, INotifyPropertyChanged
    {
        #region Données

        /// <summary>
        /// Gestion de l'enregsitrement des filtres en base de données
        /// </summary>
        private readonly Suivfilt _suiviFiltreBdd;

        #endregion //Données

        #region Constructeur

        public FiltreSuivi()
        {
            // Looks up the stored record keyed by the last connected user's initials; a null
            // result means this user has no saved filter yet.
            _suiviFiltreBdd = Suivfilt.GetSuivfilt(ParametresIni.DernierConnecte);
            if (_suiviFiltreBdd == null)
            {
                // The new record gets the initials before Reinitialiser runs, so the defaults and
                // the saves that follow apply to this user's record. Reinitialiser(true, true)
                // already ends with a Save, so the record reaches the database with both the
                // filter and the favourites defaults before the explicit Save below.
                _suiviFiltreBdd = new Suivfilt { Initiales = ParametresIni.DernierConnecte };
                // The setters called from here raise PropertyChanged, but no handler can be
                // attached yet while the constructor runs, so those notifications reach nobody.
                Reinitialiser(true, true);
                Save();
            }
        }

        #endregion //Constructeur

        #region Gestion BDD Filtre

        /// <summary>
        /// Retourne si des données non sauvegardé sont en attentes d'enregsitrement sur le filtre en cours
        /// </summary>
        public bool IsDirty { get { return _suiviFiltreBdd.IsDirty(); } }

        /// <summary>
        /// Enregistre le filtre sur la base
        /// </summary>
        public bool Save() { return _suiviFiltreBdd.Save(); }

        /// <summary>
        /// Réinitalise les filtres sur le paramètrage que l'utilisateur possède à sa création
        /// </summary>
        public void Reinitialiser(bool filtres, bool favoris)
        {
            // The two flags select independent groups. Reinitialiser(false, false) changes no
            // property but still reaches the Save at the end.
            if (filtres)
            {
                FiltreByCurrentUser = false;
                Masquer = true;
                TaCodeSages = string.Empty;

                TeleacteV1 = false;
                TeleacteV2 = false;
                TeleacteV3 = true;
                TeleacteV4 = true;

                AaseCave = true;
                AaseCoffre = true;
                AaseEval = true;
                AaseProd = true;
                AaseTest = true;

                // new DateTime() equals DateTime.MinValue. The nullable date setters store it as
                // is and the getters turn it back into null, so these four dates read as unset
                // afterwards. DateDebutEnvoi, DateFinEnvoi and the two reception dates are not
                // assigned here and keep their values.
                DateDebut = new DateTime();
                DateFin = new DateTime();
                DateDebutSignature = new DateTime();
                DateFinSignature = new DateTime();
                Semestre = true;

                // With the three MasquerRequisEtat flags false, Masquer true, Scec and Ants true,
                // TaCodeSages empty and the four dates above cleared, DisplayMessageFiltre returns
                // an empty string, unless an envoi or reception date is still set.
                RequisExpire = false;
                MasquerRequisEtat14 = false;
                MasquerRequisEtat15 = false;
                MasquerRequisEtat16 = false;

                Ants = true;
                Scec = true;
                AaseProdV4 = true;
                AaseTestV4 = true;
            }
            if (favoris)
            {
                // Favourite states are stored as integers. Only the favourites assigned in this
                // block are reset; any other favourite property keeps its current value.
                FavorisDossier = 1;
                FavorisEtatRequis = 1;
                FavorisEtatDepotActe = 1;
                FavorisEtatDepotAtte = 1;
                FavorisEtatInscription = 1;
                FavorisEtatBorr = 1;
                FavorisEtatPvi = 1;
                FavorisEtatRadiation = 1;
                FavorisEtatAaeActe = 1;
                FavorisEtatAaeMention = 1;
                FavorisEtatAaeCA = 1;
                FavorisEtatAaeCE = 1;
                FavorisEtatPerval = 0;
                FavorisEtatTAC = 0;

                FavorisColonneDossier = true;
                FavorisColonneTitre = true;
                FavorisColonneConservation = true;
                FavorisColonneNotaire = true;
                FavorisColonneTypeDossier = true;
                FavorisColonneDocNum = true;
                // FavorisEtatEtatCivil is reset with the favourites group, not with the Ants and
                // Scec filters in the first block.
                FavorisEtatEtatCivil = 1;
            }
            // Persists whatever the two blocks changed. The boolean returned by Save is not passed
            // back to the caller of Reinitialiser.
            Save();
        }

        #endregion //Gestion BDD Filtre

        #region Filtre Simple

        /// <summary>
        /// Gestion de l'utilisateur en cours pour le filtre,peut changer selon l'état de l'option FilterByUser
        /// </summary>
        public string Utilisateur { get; set; }

        /// <summary>
        /// Option de filtre par utilisateur
        /// </summary>
        public bool FiltreByCurrentUser
        {
            // Reads straight from the record, so the value reflects the last assignment even
            // before Save is called.
            get { return _suiviFiltreBdd.FiltreByUser; }
            set
            {
                // Comparing first means assigning the current value raises no PropertyChanged. The
                // boolean, integer and string properties below follow this same compare, store,
                // notify pattern.
                if (_suiviFiltreBdd.FiltreByUser != value)
                {
                    _suiviFiltreBdd.FiltreByUser = value;
                    NotifyPropertyChanged("FiltreByCurrentUser");
                }
            }
        }

        /// <summary>
        /// Option de filtre sur les dossiers Clos
        /// </summary>
        public bool Masquer
        {
            // When false, DisplayMessageFiltre reports the current display as filtered.
            // Reinitialiser sets it to true.
            get { return _suiviFiltreBdd.Masquer; }
            set
            {
                if (_suiviFiltreBdd.Masquer != value)
                {
                    _suiviFiltreBdd.Masquer = value;
                    NotifyPropertyChanged("Masquer");
                }
            }
        }

        /// <summary>
        /// Date de debut des filtres de suivi
        /// </summary>
        public DateTime? DateDebut
        {
            get
            {
                // DateTime.MinValue is the record's marker for no date: a stored MinValue reads as
                // null, and any other value is returned unchanged.
                return _suiviFiltreBdd.DateDebut == DateTime.MinValue ? (DateTime?)null : _suiviFiltreBdd.DateDebut;
            }
            set
            {
                // Null is written as DateTime.MinValue. Unlike the flag setters this one has no
                // equality check, so it raises PropertyChanged on every assignment, even when the
                // value does not change.
                _suiviFiltreBdd.DateDebut = value.HasValue ? value.Value : DateTime.MinValue;
                NotifyPropertyChanged("DateDebut");
            }
        }

        /// <summary>
        /// Date de fin des filtres de suivi
        /// </summary>
        public DateTime? DateFin
        {
            get
            {
                // Same MinValue-to-null mapping as DateDebut, applied to the record's DateFin
                // field.
                return _suiviFiltreBdd.DateFin == DateTime.MinValue ? (DateTime?)null : _suiviFiltreBdd.DateFin;
            }
            set
            {
                // Assigning DateTime.MinValue itself stores the same marker as null, so DateFin
                // then reads back as null exactly as if null had been assigned.
                _suiviFiltreBdd.DateFin = value.HasValue ? value.Value : DateTime.MinValue;
                NotifyPropertyChanged("DateFin");
            }
        }

        /// <summary>
        /// Date de debut des filtres de suivi (pour la signature des requis
        /// </summary>
        public DateTime? DateDebutSignature
        {
            get
            {
                // Same MinValue-to-null mapping as DateDebut, applied to the signature start date.
                return _suiviFiltreBdd.DateDebutSignature == DateTime.MinValue ? (DateTime?)null : _suiviFiltreBdd.DateDebutSignature;
            }
            set
            {
                // Raises PropertyChanged on every assignment, including repeated ones; a set value
                // makes DisplayMessageFiltre report a filtered display.
                _suiviFiltreBdd.DateDebutSignature = value.HasValue ? value.Value : DateTime.MinValue;
                NotifyPropertyChanged("DateDebutSignature");
            }
        }

        /// <summary>
        /// Date de fin des filtres de suivi (pour la signature des requis)
        /// </summary>
        public DateTime? DateFinSignature
        {
            get
            {
                // Same MinValue-to-null mapping as DateDebut, applied to the signature end date.
                return _suiviFiltreBdd.DateFinSignature == DateTime.MinValue ? (DateTime?)null : _suiviFiltreBdd.DateFinSignature;
            }
            set
            {
                _suiviFiltreBdd.DateFinSignature = value.HasValue ? value.Value : DateTime.MinValue;
                NotifyPropertyChanged("DateFinSignature");
            }
        }

        /// <summary>
        /// Option de filtre sur la date semestrielle
        /// </summary>
        public bool Semestre //true:Semestre non Coché
        {
            // Reinitialiser sets this to true. DisplayMessageFiltre does not take it into account.
            get { return _suiviFiltreBdd.Semestre; }
            set
            {
                if (_suiviFiltreBdd.Semestre != value)
                {
                    _suiviFiltreBdd.Semestre = value;
                    NotifyPropertyChanged("Semestre");
                }
            }
        }

        /// <summary>
        /// Option de filtre par version Infonotaire
        /// </summary>
        public bool TeleacteV1
        {
            // Read by GetAllowedVersions, where it is the only option that contributes two entries
            // instead of one. Reinitialiser sets it to false.
            get { return _suiviFiltreBdd.TeleacteV1; }
            set
            {
                if (_suiviFiltreBdd.TeleacteV1 != value)
                {
                    _suiviFiltreBdd.TeleacteV1 = value;
                    NotifyPropertyChanged("TeleacteV1");
                }
            }
        }

        /// <summary>
        /// Option de filtre par version Infonotaire
        /// </summary>
        public bool TeleacteV2
        {
            // Adds "2007" to GetAllowedVersions when true; Reinitialiser sets it to false.
            get { return _suiviFiltreBdd.TeleacteV2; }
            set
            {
                if (_suiviFiltreBdd.TeleacteV2 != value)
                {
                    _suiviFiltreBdd.TeleacteV2 = value;
                    NotifyPropertyChanged("TeleacteV2");
                }
            }
        }

        /// <summary>
        /// Option de filtre par version Infonotaire
        /// </summary>
        public bool TeleacteV3
        {
            // Adds "2008" to GetAllowedVersions when true; Reinitialiser sets it to true.
            get { return _suiviFiltreBdd.TeleacteV3; }
            set
            {
                if (_suiviFiltreBdd.TeleacteV3 != value)
                {
                    _suiviFiltreBdd.TeleacteV3 = value;
                    NotifyPropertyChanged("TeleacteV3");
                }
            }
        }

        /// <summary>
        /// Option de filtre par version Infonotaire
        /// </summary>
        public bool TeleacteV4
        {
            // Adds "2009" to GetAllowedVersions when true; Reinitialiser sets it to true.
            get { return _suiviFiltreBdd.TeleacteV4; }
            set
            {
                if (_suiviFiltreBdd.TeleacteV4 != value)
                {
                    _suiviFiltreBdd.TeleacteV4 = value;
                    NotifyPropertyChanged("TeleacteV4");
                }
            }
        }

        /// <summary>
        /// Option de filtre par notaire titulaire
        /// </summary>
        public string TaCodeSages
        {
            // Any non-empty value makes DisplayMessageFiltre report a filtered display.
            // Reinitialiser stores string.Empty; a null value is also treated as empty there by
            // String.IsNullOrEmpty.
            get { return _suiviFiltreBdd.TaCodeSages; }
            set
            {
                // String != compares content, so assigning an equal but distinct string instance
                // raises no notification.
                if (_suiviFiltreBdd.TaCodeSages != value)
                {
                    _suiviFiltreBdd.TaCodeSages = value;
                    NotifyPropertyChanged("TaCodeSages");
                }
            }
        }

        /// <summary>
        /// Filtre les Requisitions Expire
        /// </summary>
        public bool RequisExpire
        {
            // Reinitialiser sets it to false. DisplayMessageFiltre does not take it into account.
            get { return _suiviFiltreBdd.RequisExpire; }
            set
            {
                if (_suiviFiltreBdd.RequisExpire != value)
                {
                    _suiviFiltreBdd.RequisExpire = value;
                    NotifyPropertyChanged("RequisExpire");
                }
            }
        }
        /// <summary>
        /// AaseCave, AaseCoffre, AaseEval, AaseProd and AaseTest are all set to true by
        /// Reinitialiser, and none of them is read elsewhere in this class besides its own getter.
        /// </summary>
        public bool AaseCave
        {
            get { return _suiviFiltreBdd.AaseCave; }
            set
            {
                if (_suiviFiltreBdd.AaseCave != value)
                {
                    _suiviFiltreBdd.AaseCave = value;
                    NotifyPropertyChanged("AaseCave");
                }
            }
        }
        /// <summary>
        /// Same compare, store, notify pattern as AaseCave, on the record's AaseCoffre field.
        /// </summary>
        public bool AaseCoffre
        {
            get { return _suiviFiltreBdd.AaseCoffre; }
            set
            {
                if (_suiviFiltreBdd.AaseCoffre != value)
                {
                    _suiviFiltreBdd.AaseCoffre = value;
                    NotifyPropertyChanged("AaseCoffre");
                }
            }
        }
        /// <summary>
        /// Same pattern, on the record's AaseEval field; reset to true.
        /// </summary>
        public bool AaseEval
        {
            get { return _suiviFiltreBdd.AaseEval; }
            set
            {
                if (_suiviFiltreBdd.AaseEval != value)
                {
                    _suiviFiltreBdd.AaseEval = value;
                    NotifyPropertyChanged("AaseEval");
                }
            }
        }
        /// <summary>
        /// Same pattern, on the record's AaseProd field; reset to true.
        /// </summary>
        public bool AaseProd
        {
            get { return _suiviFiltreBdd.AaseProd; }
            set
            {
                if (_suiviFiltreBdd.AaseProd != value)
                {
                    _suiviFiltreBdd.AaseProd = value;
                    NotifyPropertyChanged("AaseProd");
                }
            }
        }
        /// <summary>
        /// Same pattern, on the record's AaseTest field; reset to true.
        /// </summary>
        public bool AaseTest
        {
            get { return _suiviFiltreBdd.AaseTest; }
            set
            {
                if (_suiviFiltreBdd.AaseTest != value)
                {
                    _suiviFiltreBdd.AaseTest = value;
                    NotifyPropertyChanged("AaseTest");
                }
            }
        }

        /// <summary>
        /// Persisted and reset to true like the other Aase flags; not used by any method of this
        /// class.
        /// </summary>
        public bool AaseProdV4
        {
            get { return _suiviFiltreBdd.AaseProdV4; }
            set
            {
                if (_suiviFiltreBdd.AaseProdV4 != value)
                {
                    _suiviFiltreBdd.AaseProdV4 = value;
                    NotifyPropertyChanged("AaseProdV4");
                }
            }
        }
        /// <summary>
        /// Same as AaseProdV4, on the record's AaseTestV4 field.
        /// </summary>
        public bool AaseTestV4
        {
            get { return _suiviFiltreBdd.AaseTestV4; }
            set
            {
                if (_suiviFiltreBdd.AaseTestV4 != value)
                {
                    _suiviFiltreBdd.AaseTestV4 = value;
                    NotifyPropertyChanged("AaseTestV4");
                }
            }
        }

        /// <summary>
        /// Filtre SCEC
        /// </summary>
        public bool Scec
        {
            // Feeds GetAllowedVersionsEtatCivil with the value 2 and, when false, makes
            // DisplayMessageFiltre report a filtered display. Reinitialiser sets it to true.
            get { return _suiviFiltreBdd.Scec; }
            set
            {
                if (_suiviFiltreBdd.Scec != value)
                {
                    _suiviFiltreBdd.Scec = value;
                    NotifyPropertyChanged("Scec");
                }
            }
        }

        /// <summary>
        /// Filtre ANTS
        /// </summary>
        public bool Ants
        {
            // Feeds GetAllowedVersionsEtatCivil with the value 1 and, when false, makes
            // DisplayMessageFiltre report a filtered display. Reinitialiser sets it to true.
            get { return _suiviFiltreBdd.Ants; }
            set
            {
                if (_suiviFiltreBdd.Ants != value)
                {
                    _suiviFiltreBdd.Ants = value;
                    NotifyPropertyChanged("Ants");
                }
            }
        }

        /// <summary>
        /// Donne les versions autorisés au filtrage
        /// </summary>
        public int[] GetAllowedVersionsEtatCivil()
        {
            // Builds the list in a fixed order, Ants before Scec. With both defaults true the
            // result is {1, 2}; with only Scec true it is {2}; with both false it is an empty
            // array, never null.
            var allowedVersions = new List<int>();
            if(Ants) allowedVersions.Add(1);
            if(Scec) allowedVersions.Add(2);
            return allowedVersions.ToArray();
        }

        /// <summary>
        /// Favoris Etat Etat Civil
        /// </summary>
        public int FavorisEtatEtatCivil
        {
            // Reset to 1 by Reinitialiser in the favourites group.
            get
            {
                return _suiviFiltreBdd.FavorisEtatEtatCivil;
            }
            set
            {
                if (_suiviFiltreBdd.FavorisEtatEtatCivil != value)
                {
                    _suiviFiltreBdd.FavorisEtatEtatCivil = value;
                    NotifyPropertyChanged("FavorisEtatEtatCivil");
                }
            }
        }

        /// <summary>
        /// Filtre par date début envoi etat civil
        /// </summary>
        public DateTime? DateDebutEnvoi
        {
            get
            {
                // Reinitialiser does not touch this date, so a value set here survives a filter
                // reset; any value makes DisplayMessageFiltre report a filtered display.
                return _suiviFiltreBdd.DateDebutEnvoi == DateTime.MinValue ? (DateTime?)null : _suiviFiltreBdd.DateDebutEnvoi;
            }
            set
            {
                // Same null-to-MinValue storage as DateDebut, with a notification on every
                // assignment.
                _suiviFiltreBdd.DateDebutEnvoi = value.HasValue ? value.Value : DateTime.MinValue;
                NotifyPropertyChanged("DateDebutEnvoi");
            }
        }

        /// <summary>
        /// Filtre par date fin envoi etat civil
        /// </summary>
        public DateTime? DateFinEnvoi
        {
            get
            {
                // Same mapping as DateDebutEnvoi on the record's DateFinEnvoi field; also left
                // untouched by Reinitialiser.
                return _suiviFiltreBdd.DateFinEnvoi == DateTime.MinValue ? (DateTime?)null : _suiviFiltreBdd.DateFinEnvoi;
            }
            set
            {
                _suiviFiltreBdd.DateFinEnvoi = value.HasValue ? value.Value : DateTime.MinValue;
                NotifyPropertyChanged("DateFinEnvoi");
            }
        }

        /// <summary>
        /// Filtre par date de réception debut etat civil
        /// </summary>
        public DateTime? DateReceptionECDebut
        {
            get
            {
                // Exposed as DateReceptionECDebut but backed by the record's DateReceptionDebutEC
                // field; the name passed to PropertyChanged is the public property name.
                return _suiviFiltreBdd.DateReceptionDebutEC == DateTime.MinValue ? (DateTime?)null : _suiviFiltreBdd.DateReceptionDebutEC;
            }
            set
            {
                _suiviFiltreBdd.DateReceptionDebutEC = value.HasValue ? value.Value : DateTime.MinValue;
                NotifyPropertyChanged("DateReceptionECDebut");
            }
        }

        /// <summary>
        /// Filtre par date de réception fin etat civil
        /// </summary>
        public DateTime? DateReceptionECFin
        {
            get
            {
                // Backed by the record's DateReceptionFinEC field; not reset by Reinitialiser and
                // counted by DisplayMessageFiltre when set.
                return _suiviFiltreBdd.DateReceptionFinEC == DateTime.MinValue ? (DateTime?)null : _suiviFiltreBdd.DateReceptionFinEC;
            }
            set
            {
                _suiviFiltreBdd.DateReceptionFinEC = value.HasValue ? value.Value : DateTime.MinValue;
                NotifyPropertyChanged("DateReceptionECFin");
            }
        }
        #endregion //Filtres

        #region Méthodes Publiques

        /// <summary>
        /// Builds the version strings in V1 to V4 order. Example: with the Reinitialiser defaults
        /// (V1 and V2 false, V3 and V4 true) the result is {"2008", "2009"}; turning V1 on as well
        /// gives {"", "2005", "2008", "2009"}. With all four off it returns an empty array.
        /// </summary>
        public string[] GetAllowedVersions()
        {
            List<string> allowedVersions = new List<string>();
            if (TeleacteV1)
            {
                // TeleacteV1 yields two entries, one of them the empty string, so an empty version
                // value is accepted only when this option is on.
                allowedVersions.Add("");
                allowedVersions.Add("2005");
            }
            if (TeleacteV2) allowedVersions.Add("2007");
            if (TeleacteV3) allowedVersions.Add("2008");
            if (TeleacteV4) allowedVersions.Add("2009");
            return allowedVersions.ToArray();
        }

        #endregion //Méthodes Publiques

        #region Etat sur les dossiers

        /// <summary>
        /// Reset to 1 by Reinitialiser.
        /// </summary>
        public int FavorisDossier
        {
            get { return _suiviFiltreBdd.FavorisDossier; }
            set
            {
                if (_suiviFiltreBdd.FavorisDossier != value)
                {
                    _suiviFiltreBdd.FavorisDossier = value;
                    NotifyPropertyChanged("FavorisDossier");
                }
            }
        }

        /// <summary>
        /// Etat favoris parapheur
        /// </summary>
        public int FavorisParapheur
        {
            // Stored and notified like the other favourites; Reinitialiser does not assign it.
            get { return _suiviFiltreBdd.FavorisParapheur; }
            set
            {
                if (_suiviFiltreBdd.FavorisParapheur != value)
                {
                    _suiviFiltreBdd.FavorisParapheur = value;
                    NotifyPropertyChanged("FavorisParapheur");
                }
            }
        }

        /// <summary>
        /// Reset to 1 by Reinitialiser.
        /// </summary>
        public int FavorisEtatRequis
        {
            get { return _suiviFiltreBdd.FavorisEtatRequis; }
            set
            {
                if (_suiviFiltreBdd.FavorisEtatRequis != value)
                {
                    _suiviFiltreBdd.FavorisEtatRequis = value;
                    NotifyPropertyChanged("FavorisEtatRequis");
                }
            }
        }

        /// <summary>
        /// Reset to 1 by Reinitialiser.
        /// </summary>
        public int FavorisEtatDepotActe
        {
            get { return _suiviFiltreBdd.FavorisEtatDepotActe; }
            set
            {
                if (_suiviFiltreBdd.FavorisEtatDepotActe != value)
                {
                    _suiviFiltreBdd.FavorisEtatDepotActe = value;
                    NotifyPropertyChanged("FavorisEtatDepotActe");
                }
            }
        }

        public int FavorisEtatDepotAttr
        {
            get { return _suiviFiltreBdd.FavorisEtatDepotAttr; }
            set
            {
                if (_suiviFiltreBdd.FavorisEtatDepotAttr != value)
                {
                    _suiviFiltreBdd.FavorisEtatDepotAttr = value;
                    NotifyPropertyChanged("FavorisEtatDepotAttr");
                }
            }
        }

        /// <summary>
        /// Reset to 1 by Reinitialiser.
        /// </summary>
        public int FavorisEtatDepotAtte
        {
            get { return _suiviFiltreBdd.FavorisEtatDepotAtte; }
            set
            {
                if (_suiviFiltreBdd.FavorisEtatDepotAtte != value)
                {
                    _suiviFiltreBdd.FavorisEtatDepotAtte = value;
                    NotifyPropertyChanged("FavorisEtatDepotAtte");
                }
            }
        }

        /// <summary>
        /// Reset to 1 by Reinitialiser.
        /// </summary>
        public int FavorisEtatInscription
        {
            get { return _suiviFiltreBdd.FavorisEtatInscription; }
            set
            {
                if (_suiviFiltreBdd.FavorisEtatInscription != value)
                {
                    _suiviFiltreBdd.FavorisEtatInscription = value;
                    NotifyPropertyChanged("FavorisEtatInscription");
                }
            }
        }

        /// <summary>
        /// Reset to 1 by Reinitialiser.
        /// </summary>
        public int FavorisEtatBorr
        {
            get { return _suiviFiltreBdd.FavorisEtatBorr; }
            set
            {
                if (_suiviFiltreBdd.FavorisEtatBorr != value)
                {
                    _suiviFiltreBdd.FavorisEtatBorr = value;
                    NotifyPropertyChanged("FavorisEtatBorr");
                }
            }
        }

        /// <summary>
        /// Reset to 1 by Reinitialiser.
        /// </summary>
        public int FavorisEtatPvi
        {
            get { return _suiviFiltreBdd.FavorisEtatPvi; }
            set
            {
                if (_suiviFiltreBdd.FavorisEtatPvi != value)
                {
                    _suiviFiltreBdd.FavorisEtatPvi = value;
                    NotifyPropertyChanged("FavorisEtatPvi");
                }
            }
        }

        public int FavorisEtatRadiation
        {
            get { return _suiviFiltreBdd.FavorisEtatRadiation; }
            set
            {
                if (_suiviFiltreBdd.FavorisEtatRadiation != value)
                {
                    _suiviFiltreBdd.FavorisEtatRadiation = value;
                    NotifyPropertyChanged("FavorisDossier");
                }
            }
        }

        /// <summary>
        /// Reset to 1 by Reinitialiser, as are the other three Aae favourites.
        /// </summary>
        public int FavorisEtatAaeActe
        {
            get { return _suiviFiltreBdd.FavorisEtatAaeActe; }
            set
            {
                if (_suiviFiltreBdd.FavorisEtatAaeActe != value)
                {
                    _suiviFiltreBdd.FavorisEtatAaeActe = value;
                    NotifyPropertyChanged("FavorisEtatAaeActe");
                }
            }
        }

        public int FavorisEtatAaeMention
        {
            get { return _suiviFiltreBdd.FavorisEtatAaeMention; }
            set
            {
                if (_suiviFiltreBdd.FavorisEtatAaeMention != value)
                {
                    _suiviFiltreBdd.FavorisEtatAaeMention = value;
                    NotifyPropertyChanged("FavorisEtatAaeMention");
                }
            }
        }

        public int FavorisEtatAaeCA
        {
            get { return _suiviFiltreBdd.FavorisEtatAaeCA; }
            set
            {
                if (_suiviFiltreBdd.FavorisEtatAaeCA != value)
                {
                    _suiviFiltreBdd.FavorisEtatAaeCA = value;
                    NotifyPropertyChanged("FavorisEtatAaeCA");
                }
            }
        }

        public int FavorisEtatAaeCE
        {
            get { return _suiviFiltreBdd.FavorisEtatAaeCE; }
            set
            {
                if (_suiviFiltreBdd.FavorisEtatAaeCE != value)
                {
                    _suiviFiltreBdd.FavorisEtatAaeCE = value;
                    NotifyPropertyChanged("FavorisEtatAaeCE");
                }
            }
        }

        /// <summary>
        /// Reinitialiser sets this and FavorisEtatTAC to 0, while the other state favourites it
        /// resets get 1.
        /// </summary>
        public int FavorisEtatPerval
        {
            get { return _suiviFiltreBdd.FavorisEtatPerval; }
            set
            {
                if (_suiviFiltreBdd.FavorisEtatPerval != value)
                {
                    _suiviFiltreBdd.FavorisEtatPerval = value;
                    NotifyPropertyChanged("FavorisEtatPerval");
                }
            }
        }
        
        /// <summary>
        /// Reset to 0 by Reinitialiser.
        /// </summary>
        public int FavorisEtatTAC
        {
            get { return _suiviFiltreBdd.FavorisEtatTAC; }
            set
            {
                if (_suiviFiltreBdd.FavorisEtatTAC != value)
                {
                    _suiviFiltreBdd.FavorisEtatTAC = value;
                    NotifyPropertyChanged("FavorisEtatTAC");
                }
            }
        }

        /// <summary>
        /// Stored and notified like the other favourites; Reinitialiser does not assign it.
        /// </summary>
        public int FavorisEtatErin
        {
            get { return _suiviFiltreBdd.FavorisEtatErin; }
            set
            {
                if (_suiviFiltreBdd.FavorisEtatErin != value)
                {
                    _suiviFiltreBdd.FavorisEtatErin = value;
                    NotifyPropertyChanged("FavorisEtatErin");
                }
            }
        }
        #endregion // Propriétés

        #region Colonne

        /// <summary>
        /// The six column flags are all set to true by Reinitialiser in its favourites group.
        /// </summary>
        public bool FavorisColonneDossier
        {
            get { return _suiviFiltreBdd.FavorisColonneDossier; }
            set
            {
                if (_suiviFiltreBdd.FavorisColonneDossier != value)
                {
                    _suiviFiltreBdd.FavorisColonneDossier = value;
                    NotifyPropertyChanged("FavorisColonneDossier");
                }
            }
        }

        public bool FavorisColonneTitre
        {
            get { return _suiviFiltreBdd.FavorisColonneTitre; }
            set
            {
                if (_suiviFiltreBdd.FavorisColonneTitre != value)
                {
                    _suiviFiltreBdd.FavorisColonneTitre = value;
                    NotifyPropertyChanged("FavorisColonneTitre");
                }
            }
        }
        
        public bool FavorisColonneConservation
        {
            get { return _suiviFiltreBdd.FavorisColonneConservation; }
            set
            {
                if (_suiviFiltreBdd.FavorisColonneConservation != value)
                {
                    _suiviFiltreBdd.FavorisColonneConservation = value;
                    NotifyPropertyChanged("FavorisColonneConservation");
                }
            }
        }
        
        public bool FavorisColonneNotaire
        {
            get { return _suiviFiltreBdd.FavorisColonneNotaire; }
            set
            {
                if (_suiviFiltreBdd.FavorisColonneNotaire != value)
                {
                    _suiviFiltreBdd.FavorisColonneNotaire = value;
                    NotifyPropertyChanged("FavorisColonneNotaire");
                }
            }
        }

        public bool FavorisColonneTypeDossier
        {
            get { return _suiviFiltreBdd.FavorisColonneTypeDossier; }
            set
            {
                if (_suiviFiltreBdd.FavorisColonneTypeDossier != value)
                {
                    _suiviFiltreBdd.FavorisColonneTypeDossier = value;
                    NotifyPropertyChanged("FavorisColonneTypeDossier");
                }
            }
        }

        public bool FavorisColonneDocNum
        {
            get { return _suiviFiltreBdd.FavorisColonneDocNum; }
            set
            {
                if (_suiviFiltreBdd.FavorisColonneDocNum != value)
                {
                    _suiviFiltreBdd.FavorisColonneDocNum = value;
                    NotifyPropertyChanged("FavorisColonneDocNum");
                }
            }
        }
        #endregion //Colonne
        #region DDE
        /// <summary>
        /// Stored and notified like the other favourites; Reinitialiser does not assign it.
        /// </summary>
        public int FavorisEtatDde
        {
            get { return _suiviFiltreBdd.FavorisEtatDde; }
            set
            {
                if (_suiviFiltreBdd.FavorisEtatDde != value)
                {
                    _suiviFiltreBdd.FavorisEtatDde = value;
                    NotifyPropertyChanged("FavorisEtatDde");
                }
            }
        }
        #endregion
        #region CasierJudiciaire
        /// <summary>
        /// Exposed as FavorisEtatCasierJudiciaire but backed by the record's FavorisEtatCasJur
        /// field.
        /// </summary>
        public int FavorisEtatCasierJudiciaire
        {
            get { return _suiviFiltreBdd.FavorisEtatCasJur; }
            set
            {
                if (_suiviFiltreBdd.FavorisEtatCasJur != value)
                {
                    _suiviFiltreBdd.FavorisEtatCasJur = value;
                    NotifyPropertyChanged("FavorisEtatCasJur");
                }
            }
        }
        #endregion

        /// <summary>
        /// The three MasquerRequisEtat flags only affect DisplayMessageFiltre's second message, and
        /// only when none of its filter conditions applies. Reinitialiser sets all three to false.
        /// </summary>
        public bool MasquerRequisEtat14
        {
            get
            {
                return _suiviFiltreBdd.MasquerRequisEtat14;
            }
            set
            {
                if (_suiviFiltreBdd.MasquerRequisEtat14 != value)
                {
                    _suiviFiltreBdd.MasquerRequisEtat14 = value;
                    NotifyPropertyChanged("MasquerRequisEtat14");
                }
            }
        }

        /// <summary>
        /// Same pattern as MasquerRequisEtat14, on the record's MasquerRequisEtat15 field.
        /// </summary>
        public bool MasquerRequisEtat15
        {
            get
            {
                return _suiviFiltreBdd.MasquerRequisEtat15;
            }
            set
            {
                if (_suiviFiltreBdd.MasquerRequisEtat15 != value)
                {
                    _suiviFiltreBdd.MasquerRequisEtat15 = value;
                    NotifyPropertyChanged("MasquerRequisEtat15");
                }
            }
        }
        /// <summary>
        /// Same pattern as MasquerRequisEtat14, on the record's MasquerRequisEtat16 field.
        /// </summary>
        public bool MasquerRequisEtat16
        {
            get
            {
                return _suiviFiltreBdd.MasquerRequisEtat16;
            }
            set
            {
                if (_suiviFiltreBdd.MasquerRequisEtat16 != value)
                {
                    _suiviFiltreBdd.MasquerRequisEtat16 = value;
                    NotifyPropertyChanged("MasquerRequisEtat16");
                }
            }
        }

        /// <summary>
        /// Returns one of two French status texts, or an empty string when neither applies. Filter
        /// conditions are checked before the hiding flags, so the filtered text wins when both
        /// apply. Example: Masquer false and MasquerRequisEtat14 true returns the filtered text;
        /// Masquer true with only MasquerRequisEtat14 true returns the hidden-data text.
        /// </summary>
        public string DisplayMessageFiltre()
        {
            // True when any of the eight nullable dates is set, Scec or Ants is off, TaCodeSages
            // is non-empty or Masquer is off. The Teleacte, Aase, RequisExpire and Semestre
            // options play no part in it.
            if (DateDebut.HasValue || DateFin.HasValue || DateDebutSignature.HasValue || DateFinSignature.HasValue ||
            !Scec || !Ants || DateDebutEnvoi.HasValue || DateFinEnvoi.HasValue || !String.IsNullOrEmpty(TaCodeSages) ||
            !Masquer || DateReceptionECDebut.HasValue || DateReceptionECFin.HasValue)
                return "L’affichage en cours est filtré ";
            else if (MasquerRequisEtat14 || MasquerRequisEtat15 || MasquerRequisEtat16)
                return "Certaines données sont masquées sur l’affichage en cours ";
            else
                return string.Empty;
                        
        }
        #region INotifyPropertyChanged Members

        /// <summary>
        /// OnPropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged synchronously on the calling thread with the given name. The null
        /// check skips the call when no handler is attached, as during the constructor.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
