namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Structure conteneur qui regroupe les codes des modules. Cette structure ne doit pas être instanciée car tous les champs
    /// de la classe sont statiques.
    /// </summary>
    public struct Modules
    {
        /// <summary>
        /// Module Agenda.
        /// </summary>
        public const string AGENDA = "AG";
        /// <summary>
        /// Module Vulcain.
        /// </summary>
        public const string VULCAIN = "VUL";
        /// <summary>
        /// Module IBAT (Système de gestion de travaux de BTP).
        /// </summary>
        public const string BATIMENT = "BAT";
        /// <summary>
        /// Module Panthéon (Logiciel comptable et fiscal pour notaires).
        /// </summary>
        public const string PANTHEON = "PAN";
        /// <summary>
        /// Module Ralbenex Avoués.
        /// </summary>
        public const string AVOUES = "FA";
        /// <summary>
        /// Module Ralbenex Hôtels Restaurants.
        /// </summary>
        public const string HOTELS_RESTAURANTS = "FHR";
        /// <summary>
        /// Module Ralbenex Notaires Actes.
        /// </summary>
        public const string NOTAIRES_ACTES = "OBNODEX";
        /// <summary>
        /// Module Ralbenex Notaires Actes Téléactes.
        /// </summary>
        public const string NOTAIRES_ACTES_TELEACTES = "NAT";
        /// <summary>
        /// Module Ralbenex Notaires Actes Successions.
        /// </summary>
        public const string NOTAIRES_ACTES_SUCCESSIONS = "NMS";
        /// <summary>
        /// Module Ralbenex Notaires Actes Donations et Partage.
        /// </summary>
        public const string NOTAIRES_ACTES_DONATION_PARTAGE = "DP";
        /// <summary>
        /// Module Ralbenex Notaires Comptabilité.
        /// </summary>
        public const string NOTAIRES_COMPTA = "FNC";
        /// <summary>
        /// Module GED (GEDOnline).
        /// </summary>
        public const string GEDONLINE = "GED";
        /// <summary>
        /// Module Ralbenex Gérance.
        /// </summary>
        public const string GERANCE = "GER";
        /// <summary>
        /// Module Ralbenex Huissiers.
        /// </summary>
        public const string HUISSIERS = "H";
        /// <summary>
        /// Module Rapport d'Activité.
        /// </summary>
        public const string RAPPORT_ACTIVITE = "RA";
        /// <summary>
        /// SecuNav.
        /// </summary>
        public const string SECUNAV = "SN";
        /// <summary>
        /// Loreth (Multirésidentiel)
        /// </summary>
        public const string LORETH = "LOR";
        /// <summary>
        /// Hopen.
        /// </summary>
        public const string HOPEN = "HOP";
        /// <summary>
        /// Emma (Multirésidentiel)
        /// </summary>
        public const string EMMA = "EMM";
        /// <summary>
        /// Equinox (CSE)
        /// </summary>
        public const string EQUINOX = "EQX";
        /// <summary>
        /// Starter Kit (CSE)
        /// </summary>
        public const string STARTER_KIT = "SK";
        /// <summary>
        /// DocFlow.
        /// </summary>
        public const string DOCFLOW = "DF";
        /// <summary>
        /// Fidaudit.
        /// </summary>
        public const string FIDAUDIT = "AUD";
        /// <summary>
        /// Générateur de licence.
        /// </summary>
        public const string GENERATEUR_LICENCE = "GL";
        /// <summary>
        /// Mise à jour.
        /// </summary>
        public const string RALBENEX_UPDATE = "FU";
        /// <summary>
        /// Caisse.
        /// </summary>
        public const string RALBENEX_CAISSE = "CAIS";
        /// <summary>
        /// SMS.
        /// </summary>
        public const string SMS = "SMS";
        /// <summary>
        /// Transim.
        /// </summary>
        public const string TRANSIM = "TRA";
        /// <summary>
        /// Mediacoif
        /// </summary>
        public const string MEDIA_COIF = "MC";
        /// <summary>
        /// Null
        /// </summary>
        public const string NULL = "NULL";
        /// <summary>
        /// Ralbenex Copropriété
        /// </summary>
        public const string WINFIC = "WFIC";
        /// <summary>
        /// Ralbenex Gérance
        /// </summary>
        public const string WINFIL = "WFIL";
        /// <summary>
        /// Ralbenex Easy'Caisse
        /// </summary>
        public const string EASY_CAISSE = "EACA";
        /// <summary>
        /// Ralbenex BAT
        /// </summary>
        public const string WINBAT = "BAT";
        /// <summary>
        /// Ralbenex Facture
        /// </summary>
        public const string WINFIF = "WFIF";
        /// <summary>
        /// Ralbenex Notaire
        /// </summary>
        public const string WINNOT = "WNOT";
        /// <summary>
        /// Ralbenex Management
        /// </summary>
        public const string RALBENEX_MANAGEMENT = "MGT";

        // Modules SIMEO
        public const string SIMEO = "SW";
    }
}
