/*
 * Declares an interface for saving named string values and reading them back later, and an enum of
 * integer identifiers for images shared across components. The enum values are fixed numbers
 * rather than positions, so they are neither contiguous nor in declaration order. A few members
 * carry a Description attribute with French text.
 */
using System.Collections.Generic;
using ZalsaRen.Common.Controls;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    /// <summary>
    /// Permet de donner un état à un object et de pouvoir plus tard le récupérer à l'ouverture de la fênetre
    /// </summary>
    public interface IUISerializer
	{
        /// <summary>
		/// Enregistre la valeur sous le nom variableName.
		/// </summary>
        void StoreData(string variableName, string value);

        /// <summary>
		/// Lit la valeur avec le nom variableName.
		/// </summary>
        string ReadData(string variableName);
	}

    /// <summary>
    /// Identifiant des images partagées entre l'ensemble des composants des projets Ralbenex . PNs.
    /// </summary>
    public enum SharedImages
    {
        /// <summary>
        /// None is -1, below every other identifier; the lowest of the rest is OK at 0.
        /// </summary>
        None = -1,
		Winnot = 999,
		Accept = 998,
        /// <summary>
        /// The Description text is read through reflection on the enum field; only a handful of
        /// members have one.
        /// </summary>
        [Description("Ferme cette fenêtre")]
        CloseWindow = 193,
        Acte = 43,
        ActeSigne = 42,
        Appointment = 49,
        Attachement = 50,
        AttachementCancelled = 54,
        Bien = 69,
        Bleu = 94,
        Calc = 105,
        Calendar = 29,
        Cancel = 1,
        Centre = 100,
        Checked = 64,
        /// <summary>
        /// Clause and InformationRound both equal 58, so they are one and the same value: they
        /// compare equal, and turning 58 back into a name yields only one of them.
        /// </summary>
        Clause = 58,
        Clients = 71,
        Configure = 9,
        /// <summary>
        /// Connexion and InternetFolder share the value 77 in the same way.
        /// </summary>
        Connexion = 77,
        Contact = 68,
        Contact14 = 14,
        Copy = 22,
        Courrier = 83,
        Cut = 21,
        Day = 32,
        [Description("Supprime la fiche sélectionnée")]
        Delete = 4,
        DocumentOfficiel = 13,
        Dossier = 87,
        DossierBleu = 56,
        Down = 39,
        Droit = 101,
        Edit = 7,
        Error = 61,
        Export = 10,
        FluxAEnvoyer = 75,
        FluxASigner = 262,
        Folder = 80,
        Formulaire = 103,
        Gauche = 99,
        GoBack = 16,
        GoNext = 17,
        Gras = 96,
        Home = 15,
        Import = 78,
        /// <summary>
        /// InfoFlash and Warning share the value 63, so a stored 63 cannot tell the two names
        /// apart.
        /// </summary>
        InfoFlash = 63,
        Information = 28,
        InformationRound = 58,
        Interdit = 82,
        InternetFolder = 77,
        Italique = 97,
        ZalsaRen = 88,
        List = 79,
        Mail = 52,
        MailYellow = 53,
        Month = 35,
        [Description("Premier")]
        MoveFirst = 45,
        [Description("Dernier")]
        MoveLast = 46,
        [Description("Suivant")]
        MoveNext = 19,
        [Description("Précedent")]
        MovePrev = 18,
        New = 6,
        NewPage = 44,
        Empty = 51,
        NotaCompta = 47,
        Note = 31,
        OK = 0,
        OSF = 314,
        Parent = 25,
        Paste = 23,
        Pdf = 307,
        Personne = 74,
        PersonneMorale = 67,
        PersonnePhysique = 27,
        PretASigner = 57,
        Print = 3,
        Question = 60,
        Quit = 2,
        Rapprochement = 72,
        Real = 48,
        Refresh = 55,
        Registre = 84,
        Rouge = 93,
        Save = 5,
        Search = 8,
        SearchFolder = 81,
        Security = 89,
        Souligne = 98,
        Split = 26,
        Task = 70,
        Teleactes = 86,
        Transim = 41,
        UnChecked = 65,
        Undo = 24,
        Up = 38,
        User = 36,
        UserDeactivated = 37,
        Valid = 62,
        Vert = 95,
        Warning = 63,
        Week = 33,
        WeekFull = 34,
        Word = 102,
        Zoom = 85,
        /// <summary>
        /// From 317 upward the values run consecutively except for 322, which no member uses;
        /// WINOFFICE, at 369, is the highest.
        /// </summary>
        ZalsaRen2017 = 317,
        DisqueDur = 318,
        EditionsFrancisLefebvre = 319,
        Lextenso = 320,
        LiensPartenaire = 321,
        Debut = 323,
        Fin = 324,
        Add = 325,
        Affaires = 326,
        Archives = 327,
        Calculators = 328,
        Cette = 329,
        Check = 330,
        Clientes = 331,
        Coordinator = 332,
        Compabal = 333,
        Contacts = 334,
        Copies = 335,
        Corresp = 336,
        Cpmsg = 337,
        Deed = 338,
        Deposits = 339,
        Diary = 340,
        DmtSecure = 341,
        DmtSecureReceive = 342,
        DmtSecureSend = 343,
        DmtSecureShare = 344,
        Email = 345,
        EmailOutbox = 346,
        Faq = 347,
        FileAccess = 348,
        Generate = 349,
        Gift = 350,
        Groups = 351,
        Invoices = 352,
        Labo = 353,
        LocalDocuments = 354,
        MesDossiers = 355,
        Models = 356,
        Notaires = 357,
        Notices = 358,
        OpenWord = 359,
        Parapheur = 360,
        Phone = 361,
        Projects = 362,
        Send = 363,
        Sheets = 364,
        SmallClose = 365,
        Summons = 366,
        Tasks = 367,
        TopicPanel = 368,
        WINOFFICE = 369
    }
}
