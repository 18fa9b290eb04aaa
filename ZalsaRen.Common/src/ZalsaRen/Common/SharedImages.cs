using System;
using System.Collections.Generic;

namespace ZalsaRen.Common
{
    /// <summary>
    ///     Images communes dans toutes les applications
    /// </summary>
    public static class SharedImages
    {
        /// <summary>
        ///     Pas d'image
        /// </summary>
        public const Int32 None = 51;

        /// <summary>
        ///     Ok
        /// </summary>
        public const Int32 OK = 0;

        /// <summary>
        ///     Annulation
        /// </summary>
        public const Int32 Cancel = 1;

        /// <summary>
        ///     Quitter
        /// </summary>
        public const Int32 Quit = 2;

        /// <summary>
        ///     Impression
        /// </summary>
        public const Int32 Print = 3;

        /// <summary>
        ///     Suppression
        /// </summary>
        public const Int32 Delete = 4;

        /// <summary>
        ///     Sauvegarde
        /// </summary>
        public const Int32 Save = 5;

        /// <summary>
        ///     Création d'un nouvel élément
        /// </summary>
        public const Int32 New = 6;

        /// <summary>
        ///     Edition d'un nouvel élément
        /// </summary>
        public const Int32 Edit = 7;

        /// <summary>
        ///     Recherche
        /// </summary>
        public const Int32 Search = 8;

        /// <summary>
        ///     Paramètre
        /// </summary>
        public const Int32 Configure = 9;

        /// <summary>
        ///     Disque
        /// </summary>
        public const Int32 Disque = 10;

        /// <summary>
        ///     Zoom sur un element
        /// </summary>
        public const Int32 Zoom = 85;

        /// <summary>
        ///     Home
        /// </summary>
        public const Int32 Home = 15;

        /// <summary>
        ///     Go Back
        /// </summary>
        public const Int32 GoBack = 16;

        /// <summary>
        ///     Go Next
        /// </summary>
        public const Int32 GoNext = 17;

        /// <summary>
        ///     Checked
        /// </summary>
        public const Int32 Checked = 64;

        /// <summary>
        ///     UnChecked
        /// </summary>
        public const Int32 UnChecked = 65;

        /// <summary>
        ///     Rafraichir
        /// </summary>
        public const Int32 Refresh = 55;

        /// <summary>
        ///     Cut
        /// </summary>
        public const Int32 Cut = 21;

        /// <summary>
        ///     Copy
        /// </summary>
        public const Int32 Copy = 22;

        /// <summary>
        ///     Paste
        /// </summary>
        public const Int32 Paste = 23;

        /// <summary>
        ///     Undo
        /// </summary>
        public const Int32 Undo = 24;

        /// <summary>
        ///     Folder
        /// </summary>
        public const Int32 Folder = 80;

        /// <summary>
        ///     Personne physique
        /// </summary>
        public const Int32 PersonnePhysique = 27;

        /// <summary>
        ///     Personne Morale
        /// </summary>
        public const Int32 PersonneMorale = 67;

        /// <summary>
        ///     Contact
        /// </summary>
        public const Int32 Contact = 68;

        /// <summary>
        ///     Bien
        /// </summary>
        public const Int32 Bien = 69;

        /// <summary>
        ///     Clients
        /// </summary>
        public const Int32 Clients = 71;

        /// <summary>
        ///     Rapprochement
        /// </summary>
        public const Int32 Rapprochement = 72;

        /// <summary>
        ///     Personne
        /// </summary>
        public const Int32 Personne = 74;

        /// <summary>
        ///     Dossier
        /// </summary>
        public const Int32 Dossier = 87;

        /// <summary>
        ///     Dossier bleu
        /// </summary>
        public const Int32 DossierBleu = 56;

        /// <summary>
        ///     ActeSigne
        /// </summary>
        public const Int32 ActeSigne = 42;

        /// <summary>
        ///     Acte
        /// </summary>
        public const Int32 Acte = 43;

        /// <summary>
        ///     Registre
        /// </summary>
        public const Int32 Registre = 84;

        /// <summary>
        ///     Courrier
        /// </summary>
        public const Int32 Courrier = 83;

        /// <summary>
        ///     Formulaire
        /// </summary>
        public const Int32 Formulaire = 103;

        /// <summary>
        ///     Security
        /// </summary>
        public const Int32 Security = 89;

        /// <summary>
        ///     Information
        /// </summary>
        public const Int32 Information = 28;

        /// <summary>
        ///     Question
        /// </summary>
        public const Int32 Question = 60;

        /// <summary>
        ///     Error
        /// </summary>
        public const Int32 Error = 61;

        /// <summary>
        ///     Valid
        /// </summary>
        public const Int32 Valid = 62;

        /// <summary>
        ///     Warning
        /// </summary>
        public const Int32 Warning = 63;

        /// <summary>
        ///     Info flash (idem warning)
        /// </summary>
        public const Int32 InfoFlash = 63;
        /// <summary>
        /// These numbers are image indices, not unique identifiers, and several names share one.
        /// Connexion below, InfoFlash with Warning at 63, InformationRound with Clause at 58, and
        /// Export with Disque at 10 each give the same number. Two such constants therefore cannot
        /// both be case labels in one switch, and turning a number back into a name gives no single
        /// answer. None is 51, not 0, and zero is OK, so an Int32 left at its default means OK
        /// here, not None. The values run from 0 to 320 with gaps and out of order, so they cannot
        /// be used as a count or looped over as a range. Because they are const, each value is
        /// copied into the calling assembly at compile time. Changing a number here has no effect
        /// on other assemblies until they are rebuilt.
        /// </summary>
        public const Int32 InternetFolder = 77;
        /// <summary>
        /// Same number as InternetFolder, so both names give the same image, and a test against one
        /// also matches the other.
        /// </summary>
        public const Int32 Connexion = 77;
        ///<summary>
        ///		Transim
        ///	</summary>
        public const Int32 Transim = 41;
        ///<summary>
        ///		Nota Compta
        ///	</summary>
        public const Int32 NotaCompta = 47;
        ///<summary>
        ///		Real Time
        ///	</summary>
        public const Int32 Real = 48;
        ///<summary>
        ///		Teleactes
        ///	</summary>
        public const Int32 Teleactes = 86;
        ///<summary>
        ///		ZalsaRen icon
        ///	</summary>
        public const Int32 ZalsaRen = 88;
        ///<summary>
        ///		Rouge (Pastille pour les couleurs ou statuts)
        ///	</summary>
        public const Int32 Rouge = 93;
        ///<summary>
        ///		Bleu (Pastille pour les couleurs ou statuts)
        ///	</summary>
        public const Int32 Bleu = 94;
        ///<summary>
        ///		Vert (Pastille pour les couleurs ou statuts)
        ///	</summary>
        public const Int32 Vert = 95;
        ///<summary>
        ///		Gras
        ///	</summary>
        public const Int32 Gras = 96;
        ///<summary>
        ///		Italique
        ///	</summary>
        public const Int32 Italique = 97;
        ///<summary>
        ///		Souligné
        ///	</summary>
        public const Int32 Souligne = 98;
        ///<summary>
        ///		Gauche
        ///	</summary>
        public const Int32 Gauche = 99;
        ///<summary>
        ///		Horizontalement centré
        ///	</summary>
        public const Int32 Centre = 100;
        ///<summary>
        ///		Droit
        ///	</summary>
        public const Int32 Droit = 101;
        ///<summary>
        ///		Cine sur Word
        ///	</summary>
        public const Int32 Word = 102;
        ///<summary>
        ///		Export
        ///	</summary>
        public const Int32 Export = 10;
        ///<summary>
        ///		Contact
        ///	</summary>
        public const Int32 Contact14 = 14;
        ///<summary>
        ///		StampImage Document officiel
        ///	</summary>
        public const Int32 DocumentOfficiel = 13;
        ///<summary>
        ///		Déplace l'enregistrement courant sur le précédent. 
        ///	</summary>
        public const Int32 MovePrev = 18;
        ///<summary>
        ///		Décale l'enregistrement courant sur le suivant
        ///	</summary>
        public const Int32 MoveNext = 19;
        ///<summary>
        ///		Aller au premier enregistrement
        ///	</summary>
        public const Int32 MoveFirst = 45;
        ///<summary>
        ///		Déplace l'enregistrement courant sur le dernier
        ///	</summary>
        public const Int32 MoveLast = 46;
        ///<summary>
        ///		Parent
        ///	</summary>
        public const Int32 Parent = 25;
        ///<summary>
        ///		Détache le module d'extraction de la suite bureautique
        ///	</summary>
        public const Int32 Split = 26;
        ///<summary>
        ///		Calendrier sur 31 jours
        ///	</summary>
        public const Int32 Calendar = 29;
        ///<summary>
        ///		Note de calendrier
        ///	</summary>
        public const Int32 Note = 31;
        ///<summary>
        ///		Calendrier journalier
        ///	</summary>
        public const Int32 Day = 32;
        ///<summary>
        ///		Calendrier hebdomadaire
        ///	</summary>
        public const Int32 Week = 33;
        ///<summary>
        ///		Calendrier hebdomadaire sur 7 jours
        ///	</summary>
        public const Int32 WeekFull = 34;
        ///<summary>
        ///		Calendrier mensuel
        ///	</summary>
        public const Int32 Month = 35;
        ///<summary>
        ///		Rendez-vous
        ///	</summary>
        public const Int32 Appointment = 49;
        ///<summary>
        ///		Attachement
        ///	</summary>
        public const Int32 Attachement = 50;
        ///<summary>
        ///		Attachement annulé
        ///	</summary>
        public const Int32 AttachementCancelled = 54;
        ///<summary>
        ///		Mail
        ///	</summary>
        public const Int32 Mail = 52;
        ///<summary>
        ///		Mail lu
        ///	</summary>
        public const Int32 MailYellow = 53;
        ///<summary>
        ///		Utilisateur
        ///	</summary>
        public const Int32 User = 36;
        ///<summary>
        ///		Utilisateur désactivé
        ///	</summary>
        public const Int32 UserDeactivated = 37;
        ///<summary>
        ///		Monter
        ///	</summary>
        public const Int32 Up = 38;
        ///<summary>
        ///		Descendre
        ///	</summary>
        public const Int32 Down = 39;
        ///<summary>
        ///		Nouvelle page
        ///	</summary>
        public const Int32 NewPage = 44;
        ///<summary>
        ///		Pret à signer
        ///	</summary>
        public const Int32 PretASigner = 57;
        ///<summary>
        ///		Clause
        ///	</summary>
        public const Int32 Clause = 58;
        ///<summary>
        ///		Info dans un rond
        ///	</summary>
        public const Int32 InformationRound = 58;
        ///<summary>
        ///		Tâche
        ///	</summary>
        public const Int32 Task = 70;
        ///<summary>
        ///		Import de document
        ///	</summary>
        public const Int32 Import = 78;
        ///<summary>
        ///		Liste
        ///	</summary>
        public const Int32 List = 79;
        ///<summary>
        ///		Dossier recherche
        ///	</summary>
        public const Int32 SearchFolder = 81;
        ///<summary>
        ///		Calculatrice
        ///	</summary>
        public const Int32 Calc = 105;
        ///<summary>
        ///		Interdit
        ///	</summary>
        public const Int32 Interdit = 82;
        ///<summary>
        ///		Fichier Pdf
        ///	</summary>
        public const Int32 Pdf = 307;
        ///<summary>
        ///		Hierarchie
        ///	</summary>
        public const Int32 Hierarchie = 228;
        ///<summary>
        ///		Flux à signer
        ///	</summary>
        public const Int32 FluxASigner = 262;
        ///<summary>
        ///		Flux à envoyer
        ///	</summary>
        public const Int32 FluxAEnvoyer = 75;
        ///<summary>
        ///		OSF
        ///	</summary>
        public const Int32 OSF = 314;
        ///<summary>
        ///		Excel
        ///	</summary>
        public const Int32 Excel = 316;
        ///<summary>
        ///		Vous avez atteint l'espace maximum alloué à votre dossier
        ///	</summary>
        public const Int32 DisqueDur = 318;
        ///<summary>
        ///		Image de Lextenso
        ///	</summary>
        public const Int32 Lextenso = 320;
    }
}
