namespace ZalsaRen.WinNotaires.Business
{
    using System;
    using Ralbenex.Common;
    using Ralbenex.Common.Data;
    using Ralbenex.WinNotaires.Data;
    using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
    using Ralbenex.WinNotaires.AAE.Enumerations;
    using ZalsaRen.WinNotaires.Common.AaseMicen;


    /// <summary>
    /// Représente la table des séances de l'aad
    /// </summary>
    public class SeanceAd : DatabaseItem, ISuivi
    {
        #region Attributes

        private decimal _count;
        private string _seanceId;
        private string _dt_maj;
        private decimal _etat;
        private string _crpcenNI;
        private string _officeNI;
        private string _objet;
        private string _dt_init;
        private string _dt_cloture;
        private string _dt_purge;
        private string _dt_demarrage;
        private decimal _env;

        #endregion

        #region Database Access

        /// <summary>
        /// Exchange the datas with the database
        /// </summary>
        /// <param name="fex">Field exchanger</param>
        protected override void DBExchange( FieldExchange fex )
        {
            // The fetch mode decides the shape of the row: a count query fills only _count and
            // leaves every other field unset.
            if (fex.Criteria.FetchOptions == CriteriaFetchOptions.OnlyJoin)
            {
                // The column text is passed through as a SQL expression with an alias, not as a
                // plain column name.
                DB_Decimal(fex, "COUNT(*) AS CNT", ref _count);
            }
            else
            {
                // seanceId is both the primary key and a mapped field; GetSeanceAd opens by this
                // key.
                DB_PrimaryKey(fex, "seanceId");
                DB_String( fex, "seanceId", ref _seanceId );
                DB_String( fex, "dt_maj", ref _dt_maj );
                DB_Decimal( fex, "etat", ref _etat );
                DB_String( fex, "crpcenNI", ref _crpcenNI );
                DB_String( fex, "officeNI", ref _officeNI );
                DB_String( fex, "objet", ref _objet );
                DB_String( fex, "dt_init", ref _dt_init );
                DB_String( fex, "dt_cloture", ref _dt_cloture );
                DB_String( fex, "dt_purge", ref _dt_purge );
                // The column name is truncated to "dt_demarra", which must match the table's
                // actual column.
                DB_String( fex, "dt_demarra", ref _dt_demarrage);
                DB_Decimal( fex, "env", ref _env );
            }
        }

        /// <summary>
        /// Return the table name corresponding to the database item
        /// </summary>
        /// <param name="criteria">Database criteria</param>
        /// <returns>A string containing the table name</returns>
        protected override string DBTable( DatabaseCriteria criteria )
        {
            // The same table is used for every criteria.
            return "SEANCESAD";
        }
        #endregion
        /// <summary>
        /// Default constructor
        /// </summary>
        public SeanceAd()
            : base( WinnotDB.Connection )
        {
        }

        /// <summary>
        /// Retourne une séance AAD par le KeyId (par définition unique)
        /// </summary>
        /// <param name="seanceId">Clef seanceId à localiser</param>
        /// <returns>Retourne une séance AAD</returns>
        public static SeanceAd GetSeanceAd(string seanceId)
        {
            SeanceAd seanceAd = new SeanceAd();
            // Returns null when no row matches the key.
            if (seanceAd.Open(seanceId))
                return seanceAd;
            return null;
        }

        /// <summary>
        /// Commit the information
        /// </summary>
        /// <returns>A boolean indicating if the operation is successfull</returns>
        public override bool Save()
        {
            // Pas d'enregistrement si pas de séance
            if (string.IsNullOrWhiteSpace(AADSeanceId))
                return false;

            return base.Save();
        }

        /// <summary>
        /// Nombre relatif à la requète lancée
        /// </summary>
        public decimal Count
        {
            // This field is filled only by count queries (OnlyJoin); for normal rows it stays 0.
            get
            {
                return this._count;
            }
            set
            {
                if (this._count != value)
                {
                    this._count = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Séance Id de l'information
        /// </summary>
        public string AADSeanceId
        {
            get
            {
                return this._seanceId;
            }
            set
            {
                if (this._seanceId != value)
                {
                    this._seanceId = value;
                    NotifyPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Date du mise à jour de l'information
        /// </summary>
        public string AADDateMaj
        {
            get
            {
                return this._dt_maj;
            }
            set
            {
                if (this._dt_maj != value)
                {
                    this._dt_maj = value;
                    NotifyPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Etat de l'information
        /// </summary>
        public decimal Etat
        {
            get
            {
                return this._etat;
            }
            set
            {
                if (this._etat != value)
                {
                    this._etat = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Etats de l'information
        /// </summary>
        public EtatAaseDistance AADEtat
        {
            // This is a cast view of _etat, which holds the decimal value. The setter does
            // nothing, so assign Etat to change the state.
            get
            {
                return (EtatAaseDistance)_etat;
            }
            set
            {

            }
        }

        /// <summary>
        /// Nom propre de la crpcen en cours
        /// </summary>
        public string AADCrpcenNI
        {
            get 
            {
                // The office's own CRPCEN is shown as "Etude"; any other value, including null or
                // blank, is returned as it is.
                if (!string.IsNullOrWhiteSpace(_crpcenNI) && _crpcenNI == Parametres.CrpcenEtudePourMicen)
                {
                    return "Etude";
                }
                else
                {
                    return _crpcenNI;    
                }
                
            }
            set
            {
                if (this._crpcenNI != value)
                {
                    this._crpcenNI = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Nom propre de la crpcen en cours pour les prélèvements
        /// </summary>
        public string AADCrpcenNPs
        {
            get
            {
                // This is the reverse of AADCrpcenNI: the office's own CRPCEN gives "...", and
                // everything else, including null, gives "Etude".
                if (!string.IsNullOrWhiteSpace(_crpcenNI) && _crpcenNI == Parametres.CrpcenEtudePourMicen)
                {
                    return "...";
                }
                else
                    return "Etude";
            }
            
        }

        /// <summary>
        /// Nom propre de l'étude en cours
        /// </summary>
        public string AADOfficeNI
        {
            get
            {
                return this._officeNI;
            }
            set
            {
                if (this._officeNI != value)
                {
                    this._officeNI = value;
                    NotifyPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Objet
        /// </summary>
        public string AADObjet
        {
            get
            {
                return this._objet;
            }
            set
            {
                if (this._objet != value)
                {
                    this._objet = value;
                    NotifyPropertyChanged();
                }
            }
        }
        
        /// <summary>
        /// Date d'initialisation de l'information
        /// </summary>
        public string AADDateInitialisation
        {
            get
            {
                return this._dt_init;
            }
            set
            {
                if (this._dt_init != value)
                {
                    this._dt_init = value;
                    NotifyPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Date de cloture de l'information
        /// </summary>
        public string AADDateCloture
        {
            get
            {
                return this._dt_cloture;
            }
            set
            {
                if (this._dt_cloture != value)
                {
                    this._dt_cloture = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Date de purge de l'information
        /// </summary>        
        public string AADDatePurge
        {
            get
            {
                return this._dt_purge;
            }
            set
            {
                if (this._dt_purge != value)
                {
                    this._dt_purge = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Date de démarrage
        /// </summary>
        public string AADDateDemarrage
        {
            get
            {
                return this._dt_demarrage;
            }
            set
            {
                if (this._dt_demarrage != value)
                {
                    this._dt_demarrage = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Environnement de l'information
        /// </summary>
        public decimal Env
        {
            get
            {
                return this._env;
            }
            set
            {
                if (this._env != value)
                {
                    this._env = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Environnement d'exécution de l'information
        /// </summary>
        public EnvironnementType AADEnvironnement
        {
            // This is a cast of Env. The setter does nothing, so assign Env to change the
            // environment.
            get
            {
                return (EnvironnementType)_env;
            }
            set
            {
            }
        }

        #region Interface ISuivi

        /// <summary>
        /// Numéro du document lors de l'ouverture du suivi AAD.
        /// </summary>
        public decimal NumeroDocument
        {
            // The ISuivi members below are not mapped in DBExchange, so they are never loaded or
            // saved with the session row.
            get;
            set;
        }

        /// <summary>
        /// Numéro du dossier lors de l'ouverture du suivi AAD.
        /// </summary>
        public decimal NumeroDossier
        {
            get;
            set;
        }

        /// <summary>
        /// Numero de l'acte concenré par l'information
        /// </summary>
        public decimal NumeroActe
        {
            get;
            set;
        }

        /// <summary>
        /// Titre de l'information
        /// </summary>
        public string Titre
        {
            get;
            set;
        }

        /// <summary>
        /// Numéro technique d'identification de l'information.
        /// </summary>
        public decimal Numero
        {
            get;
            set;
        }
        /// <summary>
        /// Nom propre de la conservation
        /// </summary>
        public string NomConservation
        {
            get;
            set;
        }
        /// <summary>
        /// Date de création de la séance
        /// </summary>
        public DateTime DateCreation
        {
            get;
            set;
        }
        /// <summary>
        /// Date de signature de la séance (seulement pour les flux)
        /// </summary>
        public DateTime DateSignatureFlux
        {
            get;
            set;
        }
        /// <summary>
        /// Date de signature de l'acte
        /// </summary>
        public DateTime DateSignatureActe
        {
            get;
            set;
        }
        /// <summary>
        /// Date d'envoi de la séance (seulement pour les flux)
        /// </summary>
        public DateTime DateEnvoiFlux
        {
            get;
            set;
        }
        /// <summary>
        /// Date de la demande de virement
        /// </summary>
        public DateTime DateDemandeVirement
        {
            get;
            set;
        }
        /// <summary>
        /// Date de la confirmation du virement
        /// </summary>
        public DateTime DateAOPositif
        {
            get;
            set;
        }
        /// <summary>
        /// Nom du dossier
        /// </summary>
        public string NomDossier
        {
            get;
            set;
        }
        /// <summary>
        /// Notaire à l'origine de l'information
        /// </summary>
        public string Notaire
        {
            get;
            set;
        }
        /// <summary>
        /// Indique si pour la CR correspondante, SAGES est activé (si c'est le cas et que les droits envent, dois être calculé)
        /// </summary>
        public bool IsSagesActif
        {
            // The get-only members have no setter and no initializer, so they always keep their
            // default values.
            get;
        }
        /// <summary>
        /// Date d'acceptation de la séance
        /// </summary>
        public DateTime DateAccept
        {
            get;
            set;
        }
        /// <summary>
        /// Référence PLANETE
        /// </summary>
        public string ReferencePlanete
        {
            get;
        }
        /// <summary>
        /// Destinataire de l'information
        /// </summary>
        public string Destinataire
        {
            get;
        }
        /// <summary>
        /// L'acte est-t-il éligible ANF ?
        /// </summary>
        public bool IsEligibleANF
        {
            get;
        }
        /// <summary>
        /// Transfert de données SAGES
        /// </summary>
        public string Sages
        {
            get;
            set;
        }

        #endregion
    }
}
