/*
 * Holds one user record as a flat set of optional properties and converts it to and from JSON
 * text. The DataContract and DataMember attributes set which members reach JSON and under which
 * key. Json.NET reads them when ToJson serializes the instance and when the type is deserialized,
 * and it leaves out any member that holds its type's default value. Equals and GetHashCode walk
 * the same property list in the same order, and ToString prints every property on its own line.
 * The validation hook returns an empty result, so the instance itself adds no validation errors.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    /// <summary>
    /// With DataContract on the class, DataContractSerializer and Json.NET both switch to opt-in
    /// mode and serialize only members marked DataMember. A new property added without that
    /// attribute never appears in the JSON and is never read back from it. The class is not sealed,
    /// and Equals(object) casts with as, so an instance of a subclass can compare equal to a base
    /// instance.
    /// </summary>
    [DataContract]
    public class JsonUtilisateur :  IEquatable<JsonUtilisateur>, IValidatableObject
    {
        /// <summary>
        /// Each DataMember Name in this class is the exact key written to JSON, and the C# property
        /// name plays no part in it. Renaming a property keeps the wire contract, while editing
        /// Name changes it. EmitDefaultValue=false makes Json.NET skip the member when it holds its
        /// default. A null UserId therefore produces no userId key at all, not userId: null.
        /// </summary>
        [DataMember(Name="userId", EmitDefaultValue=false)]
        public string UserId { get; set; }

        /// <summary>
        /// The constructor's default for this property is default(JsonTypeUtilisateur), not null.
        /// An instance built without a type argument carries that default value, and Json.NET omits
        /// the key whenever the property still equals it.
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonTypeUtilisateur Type { get; set; }

        /// <summary>
        /// Titre follows the same pattern as Type: the constructor default is
        /// default(JsonTitreUtilisateur), and the key is dropped from JSON while the property holds
        /// that value.
        /// </summary>
        [DataMember(Name="titre", EmitDefaultValue=false)]
        public JsonTitreUtilisateur Titre { get; set; }

        /// <summary>
        /// An empty string is a real value and not a default. Json.NET still writes initiale: ""
        /// for it, and Equals treats "" and null as different.
        /// </summary>
        [DataMember(Name="initiale", EmitDefaultValue=false)]
        public string Initiale { get; set; }

        /// <summary>
        /// ToString appends this text between its label and a newline without escaping it. A value
        /// that itself contains a newline therefore spreads over several lines of that output.
        /// </summary>
        [DataMember(Name="intitule", EmitDefaultValue=false)]
        public string Intitule { get; set; }

        /// <summary>
        /// Equals compares strings with their ordinal, case-sensitive Equals. A login of "abc" and
        /// one of "ABC" make two instances unequal even when every other property matches.
        /// </summary>
        [DataMember(Name="login", EmitDefaultValue=false)]
        public string Login { get; set; }

        /// <summary>
        /// The class stores the string exactly as assigned and applies no transformation. ToJson
        /// writes it whenever it is non-null, and ToString always prints its value.
        /// </summary>
        [DataMember(Name="motDePasse", EmitDefaultValue=false)]
        public string MotDePasse { get; set; }

        /// <summary>
        /// No format, length or expiry check happens in this class. The token is carried, compared
        /// and printed like any other string property.
        /// </summary>
        [DataMember(Name="webToken", EmitDefaultValue=false)]
        public string WebToken { get; set; }

        /// <summary>
        /// The moment is kept as text and never parsed. Equals compares it character by character,
        /// so two different spellings of the same moment make instances unequal. Ordering or
        /// arithmetic on it needs parsing somewhere else.
        /// </summary>
        [DataMember(Name="derniereConnexionDate", EmitDefaultValue=false)]
        public string DerniereConnexionDate { get; set; }

        /// <summary>
        /// A bool? has three states here. Null is the default, so Json.NET omits the key. False is
        /// not the default, so it is written as alertesSurRdv: false. A reader of the JSON can
        /// therefore tell an unset flag from one explicitly switched off.
        /// </summary>
        [DataMember(Name="alertesSurRdv", EmitDefaultValue=false)]
        public bool? AlertesSurRdv { get; set; }

        /// <summary>
        /// Compared ordinally like every other string, so addresses that differ only in letter case
        /// count as different values in Equals and GetHashCode.
        /// </summary>
        [DataMember(Name="email", EmitDefaultValue=false)]
        public string Email { get; set; }

        /// <summary>
        /// Holds a nested object. Equals first tries ==, then falls back to the nested type's own
        /// Equals. GetHashCode and ToString likewise delegate to that type, so how deep the
        /// comparison goes depends on that type.
        /// </summary>
        [DataMember(Name="droitDossier", EmitDefaultValue=false)]
        public JsonDroitDossier DroitDossier { get; set; }

        /// <summary>
        /// DroitBible, DroitRepertoire, DroitFormalites, DroitReclamations and DroitAdministrateur
        /// all share the JsonDroitAcces type. Each one is still set, serialized, compared and
        /// hashed on its own. Nothing in this class keeps them in step or derives one from another.
        /// </summary>
        [DataMember(Name="droitBible", EmitDefaultValue=false)]
        public JsonDroitAcces DroitBible { get; set; }

        [DataMember(Name="droitRepertoire", EmitDefaultValue=false)]
        public JsonDroitAcces DroitRepertoire { get; set; }

        [DataMember(Name="droitFormalites", EmitDefaultValue=false)]
        public JsonDroitAcces DroitFormalites { get; set; }

        [DataMember(Name="droitReclamations", EmitDefaultValue=false)]
        public JsonDroitAcces DroitReclamations { get; set; }

        /// <summary>
        /// This right uses its own type, JsonDroitModelesRedaction, rather than JsonDroitAcces. A
        /// value of one of those types cannot be assigned to a property of the other.
        /// </summary>
        [DataMember(Name="droitModelesRedaction", EmitDefaultValue=false)]
        public JsonDroitModelesRedaction DroitModelesRedaction { get; set; }

        /// <summary>
        /// Nothing in this class ties this property to the other access properties. Checks that
        /// combine them have to happen wherever the instance is consumed.
        /// </summary>
        [DataMember(Name="droitAdministrateur", EmitDefaultValue=false)]
        public JsonDroitAcces DroitAdministrateur { get; set; }

        /// <summary>
        /// Rates use decimal?, so values such as 0.1 are stored exactly with no binary rounding.
        /// Zero is not the default of decimal? (null is), so 0m is still written. Json.NET writes
        /// decimals with a decimal point, so 45m comes out as 45.0 and 0m as 0.0.
        /// </summary>
        [DataMember(Name="tauxHoraireN2", EmitDefaultValue=false)]
        public decimal? TauxHoraireN2 { get; set; }

        /// <summary>
        /// Equals compares decimals by numeric value, so 1.0m and 1.00m are equal here even though
        /// ToJson would print them as 1.0 and 1.00.
        /// </summary>
        [DataMember(Name="tauxHoraireN1", EmitDefaultValue=false)]
        public decimal? TauxHoraireN1 { get; set; }

        /// <summary>
        /// The spelling tauxHauraireN is used as it stands, both for the property and for the wire
        /// key. A JSON payload that spells the key any other way leaves this property null on
        /// deserialization.
        /// </summary>
        [DataMember(Name="tauxHauraireN", EmitDefaultValue=false)]
        public decimal? TauxHauraireN { get; set; }

        /// <summary>
        /// An Actif of null means unset and is left out of the JSON, while false is written
        /// explicitly. Code that reads the property should decide how it treats null before testing
        /// it with ==.
        /// </summary>
        [DataMember(Name="actif", EmitDefaultValue=false)]
        public bool? Actif { get; set; }

        [DataMember(Name="telephoneFixe", EmitDefaultValue=false)]
        public string TelephoneFixe { get; set; }

        /// <summary>
        /// TelephoneFixe, TelephonePortable and NumeroFax are free text with no format check.
        /// Spaces or separators inside a number make two otherwise equal instances unequal.
        /// </summary>
        [DataMember(Name="telephonePortable", EmitDefaultValue=false)]
        public string TelephonePortable { get; set; }

        [DataMember(Name="officeManager", EmitDefaultValue=false)]
        public bool? OfficeManager { get; set; }

        /// <summary>
        /// This identifier is a string, whereas the three Default...IdDossierCreation identifiers
        /// further down are decimal?. Any code that compares or copies between them has to convert
        /// explicitly.
        /// </summary>
        [DataMember(Name="notaireResponsableId", EmitDefaultValue=false)]
        public string NotaireResponsableId { get; set; }

        [DataMember(Name="numeroFax", EmitDefaultValue=false)]
        public string NumeroFax { get; set; }

        /// <summary>
        /// Unlike Type, Titre and PortailEntree, the constructor defaults Profil to null rather
        /// than to default(...). An instance built without a profil argument carries no profil key
        /// in its JSON.
        /// </summary>
        [DataMember(Name="profil", EmitDefaultValue=false)]
        public JsonProfil Profil { get; set; }

        [DataMember(Name="alertesTeleactes", EmitDefaultValue=false)]
        public bool? AlertesTeleactes { get; set; }

        [DataMember(Name="constitutionAutomatique", EmitDefaultValue=false)]
        public bool? ConstitutionAutomatique { get; set; }

        [DataMember(Name="loginCompta", EmitDefaultValue=false)]
        public string LoginCompta { get; set; }

        /// <summary>
        /// The DroitMicen flags from here to DroitMicenPreuvesSignature are independent bool?
        /// values, and DroitMicenDepotNotes sits apart from them further down. Each is omitted from
        /// JSON while null and is compared on its own.
        /// </summary>
        [DataMember(Name="droitMicenAccesCoffre", EmitDefaultValue=false)]
        public bool? DroitMicenAccesCoffre { get; set; }

        [DataMember(Name="droitMicenAccesCave", EmitDefaultValue=false)]
        public bool? DroitMicenAccesCave { get; set; }

        [DataMember(Name="droitMicenReceptionSignatures", EmitDefaultValue=false)]
        public bool? DroitMicenReceptionSignatures { get; set; }

        [DataMember(Name="droitMicenCopieAuthentic", EmitDefaultValue=false)]
        public bool? DroitMicenCopieAuthentic { get; set; }

        [DataMember(Name="droitMicenGestionDroitsMicen", EmitDefaultValue=false)]
        public bool? DroitMicenGestionDroitsMicen { get; set; }

        [DataMember(Name="droitMicenPreuvesDepot", EmitDefaultValue=false)]
        public bool? DroitMicenPreuvesDepot { get; set; }

        [DataMember(Name="droitMicenPreuvesSignature", EmitDefaultValue=false)]
        public bool? DroitMicenPreuvesSignature { get; set; }

        [DataMember(Name="carteReal", EmitDefaultValue=false)]
        public bool? CarteReal { get; set; }

        /// <summary>
        /// Defaults to default(JsonTypePortail) in the constructor. While it holds that value,
        /// Json.NET leaves the portailEntree key out.
        /// </summary>
        [DataMember(Name="portailEntree", EmitDefaultValue=false)]
        public JsonTypePortail PortailEntree { get; set; }

        [DataMember(Name="notaireSalarie", EmitDefaultValue=false)]
        public bool? NotaireSalarie { get; set; }

        /// <summary>
        /// Version and JuridiqueVersion are opaque strings. Equals compares them only for exact
        /// text equality, so no ordering between versions is implied.
        /// </summary>
        [DataMember(Name="version", EmitDefaultValue=false)]
        public string Version { get; set; }

        [DataMember(Name="juridiqueVersion", EmitDefaultValue=false)]
        public string JuridiqueVersion { get; set; }

        /// <summary>
        /// Theme is a bool?, while UiThemeCode further down is a separate string. The class neither
        /// derives one from the other nor checks that they agree.
        /// </summary>
        [DataMember(Name="theme", EmitDefaultValue=false)]
        public bool? Theme { get; set; }

        /// <summary>
        /// Like DerniereConnexionDate, this is unparsed text, compared and hashed exactly as
        /// stored.
        /// </summary>
        [DataMember(Name="habilitationDate", EmitDefaultValue=false)]
        public string HabilitationDate { get; set; }

        /// <summary>
        /// This flag follows the same rules as the other DroitMicen flags, even though it is
        /// declared away from them. Its place in the list fixes its position in ToString output and
        /// in the hash sequence.
        /// </summary>
        [DataMember(Name="droitMicenDepotNotes", EmitDefaultValue=false)]
        public bool? DroitMicenDepotNotes { get; set; }

        /// <summary>
        /// EflLogin and EflMotDePasse are kept apart from Login and MotDePasse. Setting one pair
        /// never affects the other.
        /// </summary>
        [DataMember(Name="eflLogin", EmitDefaultValue=false)]
        public string EflLogin { get; set; }

        [DataMember(Name="eflMotDePasse", EmitDefaultValue=false)]
        public string EflMotDePasse { get; set; }

        /// <summary>
        /// The three Reprise properties are plain strings. Null ones are left out of the JSON, and
        /// the others are compared by exact text.
        /// </summary>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }

        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }

        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }

        /// <summary>
        /// Carries a code as free text, and no check against a list of known codes happens here.
        /// </summary>
        [DataMember(Name="uiThemeCode", EmitDefaultValue=false)]
        public string UiThemeCode { get; set; }

        /// <summary>
        /// MenuHorizontal, MenuSombre, LockMenu and OpenAlert are independent bool? flags with the
        /// same null-versus-false rules as the other flags.
        /// </summary>
        [DataMember(Name="menuHorizontal", EmitDefaultValue=false)]
        public bool? MenuHorizontal { get; set; }

        [DataMember(Name="menuSombre", EmitDefaultValue=false)]
        public bool? MenuSombre { get; set; }

        [DataMember(Name="lockMenu", EmitDefaultValue=false)]
        public bool? LockMenu { get; set; }

        [DataMember(Name="openAlert", EmitDefaultValue=false)]
        public bool? OpenAlert { get; set; }

        /// <summary>
        /// The PortailBloc flags each switch one block on or off independently. A null flag is
        /// absent from the JSON, so whoever consumes it picks the default for a missing block.
        /// </summary>
        [DataMember(Name="portailBlocActuFicho", EmitDefaultValue=false)]
        public bool? PortailBlocActuFicho { get; set; }

        [DataMember(Name="portailBlocActivites", EmitDefaultValue=false)]
        public bool? PortailBlocActivites { get; set; }

        [DataMember(Name="portailBlocActeSignes", EmitDefaultValue=false)]
        public bool? PortailBlocActeSignes { get; set; }

        [DataMember(Name="portailBlocActeASigner", EmitDefaultValue=false)]
        public bool? PortailBlocActeASigner { get; set; }

        [DataMember(Name="portailBlocDepotASigner", EmitDefaultValue=false)]
        public bool? PortailBlocDepotASigner { get; set; }

        [DataMember(Name="portailBlocRejetsEtRefus", EmitDefaultValue=false)]
        public bool? PortailBlocRejetsEtRefus { get; set; }

        [DataMember(Name="portailBlocRetourTeleactes", EmitDefaultValue=false)]
        public bool? PortailBlocRetourTeleactes { get; set; }

        /// <summary>
        /// The Mes variants are separate properties from their counterparts without Mes, for
        /// example PortailBlocActeSignes and PortailBlocMesActeSignes. Setting one leaves the other
        /// unchanged.
        /// </summary>
        [DataMember(Name="portailBlocMesActeSignes", EmitDefaultValue=false)]
        public bool? PortailBlocMesActeSignes { get; set; }

        [DataMember(Name="portailBlocMesActeASigner", EmitDefaultValue=false)]
        public bool? PortailBlocMesActeASigner { get; set; }

        [DataMember(Name="portailBlocMesDepotASigner", EmitDefaultValue=false)]
        public bool? PortailBlocMesDepotASigner { get; set; }

        [DataMember(Name="portailBlocMesRejetsEtRefus", EmitDefaultValue=false)]
        public bool? PortailBlocMesRejetsEtRefus { get; set; }

        [DataMember(Name="portailBlocMesRetourTeleactes", EmitDefaultValue=false)]
        public bool? PortailBlocMesRetourTeleactes { get; set; }

        [DataMember(Name="portailBlocMesEcheances", EmitDefaultValue=false)]
        public bool? PortailBlocMesEcheances { get; set; }

        [DataMember(Name="portailBlocMessagerie", EmitDefaultValue=false)]
        public bool? PortailBlocMessagerie { get; set; }

        /// <summary>
        /// These identifiers are decimal?, so whole numbers are stored exactly, but Json.NET writes
        /// them with a decimal point: 12m becomes 12.0. A consumer that expects an integer token
        /// must accept that form.
        /// </summary>
        [DataMember(Name="defaultNotaireIdDossierCreation", EmitDefaultValue=false)]
        public decimal? DefaultNotaireIdDossierCreation { get; set; }

        [DataMember(Name="defaultClercIdDossierCreation", EmitDefaultValue=false)]
        public decimal? DefaultClercIdDossierCreation { get; set; }

        [DataMember(Name="defaultSecretaireIdDossierCreation", EmitDefaultValue=false)]
        public decimal? DefaultSecretaireIdDossierCreation { get; set; }

        /// <summary>
        /// More PortailBloc flags follow the identifiers. The declaration order here is the order
        /// ToString prints them in and the order GetHashCode folds them in.
        /// </summary>
        [DataMember(Name="portailBlocStatistique", EmitDefaultValue=false)]
        public bool? PortailBlocStatistique { get; set; }

        [DataMember(Name="portailBlocPieceJointe", EmitDefaultValue=false)]
        public bool? PortailBlocPieceJointe { get; set; }

        [DataMember(Name="portailBlocCompteDebiteur", EmitDefaultValue=false)]
        public bool? PortailBlocCompteDebiteur { get; set; }

        [DataMember(Name="portailBlocNews", EmitDefaultValue=false)]
        public bool? PortailBlocNews { get; set; }

        [DataMember(Name="portailBlocActeADeposer", EmitDefaultValue=false)]
        public bool? PortailBlocActeADeposer { get; set; }

        /// <summary>
        /// When a property is added after this one, it must also be added to the constructor,
        /// ToString, Equals and GetHashCode. If it is missing from Equals but present in
        /// GetHashCode, equal instances can hash differently and dictionary or set lookups fail.
        /// </summary>
        [DataMember(Name="portailBlocActeDeposes", EmitDefaultValue=false)]
        public bool? PortailBlocActeDeposes { get; set; }

        /// <summary>
        /// Initializes a new, empty instance of the <see cref="JsonUtilisateur" /> class.
        /// </summary>
        public JsonUtilisateur()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonUtilisateur" /> class.
        /// </summary>
        public JsonUtilisateur(string utilisateurId = null, JsonTypeUtilisateur type = default(JsonTypeUtilisateur), JsonTitreUtilisateur titre = default(JsonTitreUtilisateur), string initiale = null, string intitule = null, string login = null, string motDePasse = null, string webToken = null, string derniereConnexionDate = null, bool? alertesSurRdv = null, string email = null, JsonDroitDossier droitDossier = default(JsonDroitDossier), JsonDroitAcces droitBible = default(JsonDroitAcces), JsonDroitAcces droitRepertoire = default(JsonDroitAcces), JsonDroitAcces droitFormalites = default(JsonDroitAcces), JsonDroitAcces droitReclamations = default(JsonDroitAcces), JsonDroitModelesRedaction droitModelesRedaction = default(JsonDroitModelesRedaction), JsonDroitAcces droitAdministrateur = default(JsonDroitAcces), decimal? tauxHoraireN2 = null, decimal? tauxHoraireN1 = null, decimal? tauxHauraireN = null, bool? actif = null, string telephoneFixe = null, string telephonePortable = null, bool? officeManager = null, string notaireResponsableId = null, string numeroFax = null, JsonProfil profil = null, bool? alertesTeleactes = null, bool? constitutionAutomatique = null, string loginCompta = null, bool? droitMicenAccesCoffre = null, bool? droitMicenAccesCave = null, bool? droitMicenReceptionSignatures = null, bool? droitMicenCopieAuthentic = null, bool? droitMicenGestionDroitsMicen = null, bool? droitMicenPreuvesDepot = null, bool? droitMicenPreuvesSignature = null, bool? carteReal = null, JsonTypePortail portailEntree = default(JsonTypePortail), bool? notaireSalarie = null, string version = null, string juridiqueVersion = null, bool? theme = null, string habilitationDate = null, bool? droitMicenDepotNotes = null, string eflLogin = null, string eflMotDePasse = null, string repriseSoft = null, string repriseCrpcen = null, string repriseId = null, string uiThemeCode = null, bool? menuHorizontal = null, bool? menuSombre = null, bool? lockMenu = null, bool? openAlert = null, bool? portailBlocActuFicho = null, bool? portailBlocActivites = null, bool? portailBlocActeSignes = null, bool? portailBlocActeASigner = null, bool? portailBlocDepotASigner = null, bool? portailBlocRejetsEtRefus = null, bool? portailBlocRetourTeleactes = null, bool? portailBlocMesActeSignes = null, bool? portailBlocMesActeASigner = null, bool? portailBlocMesDepotASigner = null, bool? portailBlocMesRejetsEtRefus = null, bool? portailBlocMesRetourTeleactes = null, bool? portailBlocMesEcheances = null, bool? portailBlocMessagerie = null, decimal? defaultNotaireIdDossierCreation = null, decimal? defaultClercIdDossierCreation = null, decimal? defaultSecretaireIdDossierCreation = null, bool? portailBlocStatistique = null, bool? portailBlocPieceJointe = null, bool? portailBlocCompteDebiteur = null, bool? portailBlocNews = null, bool? portailBlocActeADeposer = null, bool? portailBlocActeDeposes = null)
        {
            // Every parameter of this constructor is optional, and each is stored as given, with
            // no checks. The parameter for UserId is named utilisateurId, so callers using named
            // arguments must write utilisateurId:. A plain new JsonUtilisateur() binds to the
            // parameterless constructor, because C# prefers the overload that needs no default
            // arguments. Json.NET also uses that parameterless constructor when deserializing, and
            // then sets properties by key.
            this.UserId = utilisateurId;
            // Passes through whatever default(JsonTypeUtilisateur) evaluates to when the caller
            // omits the argument, so Type is never left uninitialized by this constructor.
            this.Type = type;
            this.Titre = titre;
            this.Initiale = initiale;
            this.Intitule = intitule;
            this.Login = login;
            this.MotDePasse = motDePasse;
            this.WebToken = webToken;
            this.DerniereConnexionDate = derniereConnexionDate;
            this.AlertesSurRdv = alertesSurRdv;
            this.Email = email;
            this.DroitDossier = droitDossier;
            this.DroitBible = droitBible;
            this.DroitRepertoire = droitRepertoire;
            this.DroitFormalites = droitFormalites;
            this.DroitReclamations = droitReclamations;
            this.DroitModelesRedaction = droitModelesRedaction;
            this.DroitAdministrateur = droitAdministrateur;
            this.TauxHoraireN2 = tauxHoraireN2;
            this.TauxHoraireN1 = tauxHoraireN1;
            this.TauxHauraireN = tauxHauraireN;
            this.Actif = actif;
            this.TelephoneFixe = telephoneFixe;
            this.TelephonePortable = telephonePortable;
            this.OfficeManager = officeManager;
            this.NotaireResponsableId = notaireResponsableId;
            this.NumeroFax = numeroFax;
            // Stores the reference passed in, so a JsonProfil given by the caller is the same
            // object later read through Profil.
            this.Profil = profil;
            this.AlertesTeleactes = alertesTeleactes;
            this.ConstitutionAutomatique = constitutionAutomatique;
            this.LoginCompta = loginCompta;
            this.DroitMicenAccesCoffre = droitMicenAccesCoffre;
            this.DroitMicenAccesCave = droitMicenAccesCave;
            this.DroitMicenReceptionSignatures = droitMicenReceptionSignatures;
            this.DroitMicenCopieAuthentic = droitMicenCopieAuthentic;
            this.DroitMicenGestionDroitsMicen = droitMicenGestionDroitsMicen;
            this.DroitMicenPreuvesDepot = droitMicenPreuvesDepot;
            this.DroitMicenPreuvesSignature = droitMicenPreuvesSignature;
            this.CarteReal = carteReal;
            this.PortailEntree = portailEntree;
            this.NotaireSalarie = notaireSalarie;
            this.Version = version;
            this.JuridiqueVersion = juridiqueVersion;
            this.Theme = theme;
            this.HabilitationDate = habilitationDate;
            this.DroitMicenDepotNotes = droitMicenDepotNotes;
            this.EflLogin = eflLogin;
            this.EflMotDePasse = eflMotDePasse;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
            this.UiThemeCode = uiThemeCode;
            this.MenuHorizontal = menuHorizontal;
            this.MenuSombre = menuSombre;
            this.LockMenu = lockMenu;
            this.OpenAlert = openAlert;
            this.PortailBlocActuFicho = portailBlocActuFicho;
            this.PortailBlocActivites = portailBlocActivites;
            this.PortailBlocActeSignes = portailBlocActeSignes;
            this.PortailBlocActeASigner = portailBlocActeASigner;
            this.PortailBlocDepotASigner = portailBlocDepotASigner;
            this.PortailBlocRejetsEtRefus = portailBlocRejetsEtRefus;
            this.PortailBlocRetourTeleactes = portailBlocRetourTeleactes;
            this.PortailBlocMesActeSignes = portailBlocMesActeSignes;
            this.PortailBlocMesActeASigner = portailBlocMesActeASigner;
            this.PortailBlocMesDepotASigner = portailBlocMesDepotASigner;
            this.PortailBlocMesRejetsEtRefus = portailBlocMesRejetsEtRefus;
            this.PortailBlocMesRetourTeleactes = portailBlocMesRetourTeleactes;
            this.PortailBlocMesEcheances = portailBlocMesEcheances;
            this.PortailBlocMessagerie = portailBlocMessagerie;
            // The three default identifiers are copied as decimal? values, and a null argument
            // leaves the property null and out of the JSON.
            this.DefaultNotaireIdDossierCreation = defaultNotaireIdDossierCreation;
            this.DefaultClercIdDossierCreation = defaultClercIdDossierCreation;
            this.DefaultSecretaireIdDossierCreation = defaultSecretaireIdDossierCreation;
            this.PortailBlocStatistique = portailBlocStatistique;
            this.PortailBlocPieceJointe = portailBlocPieceJointe;
            this.PortailBlocCompteDebiteur = portailBlocCompteDebiteur;
            this.PortailBlocNews = portailBlocNews;
            this.PortailBlocActeADeposer = portailBlocActeADeposer;
            // The assignments follow declaration order. Keeping that order makes it easy to check
            // that every property is set.
            this.PortailBlocActeDeposes = portailBlocActeDeposes;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a readable dump, not JSON. The output is "class JsonUtilisateur {", then one
            // line per property in the form two spaces, name, colon, value, then a closing brace
            // line. Every line ends with a plain \n, whatever the platform.
            var sb = new StringBuilder();
            sb.Append("class JsonUtilisateur {\n");
            // StringBuilder.Append(object) appends nothing for null. An unset UserId therefore
            // prints as "  UserId: " with nothing after the colon, indistinguishable from an empty
            // string.
            sb.Append("  UserId: ").Append(UserId).Append("\n");
            // Non-string values are turned into text by their own ToString. Type shows whatever
            // JsonTypeUtilisateur's ToString returns.
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  Titre: ").Append(Titre).Append("\n");
            sb.Append("  Initiale: ").Append(Initiale).Append("\n");
            sb.Append("  Intitule: ").Append(Intitule).Append("\n");
            sb.Append("  Login: ").Append(Login).Append("\n");
            // Like every other property, the value is printed verbatim, so anything that logs
            // ToString output carries this string too.
            sb.Append("  MotDePasse: ").Append(MotDePasse).Append("\n");
            sb.Append("  WebToken: ").Append(WebToken).Append("\n");
            sb.Append("  DerniereConnexionDate: ").Append(DerniereConnexionDate).Append("\n");
            // A boxed bool? with a value prints as True or False. A null one prints nothing, so
            // the three states read as "True", "False" and an empty value.
            sb.Append("  AlertesSurRdv: ").Append(AlertesSurRdv).Append("\n");
            sb.Append("  Email: ").Append(Email).Append("\n");
            // The nested object's own ToString text is inserted as it is. If that text spans
            // several lines, it is not re-indented under this label.
            sb.Append("  DroitDossier: ").Append(DroitDossier).Append("\n");
            sb.Append("  DroitBible: ").Append(DroitBible).Append("\n");
            sb.Append("  DroitRepertoire: ").Append(DroitRepertoire).Append("\n");
            sb.Append("  DroitFormalites: ").Append(DroitFormalites).Append("\n");
            sb.Append("  DroitReclamations: ").Append(DroitReclamations).Append("\n");
            sb.Append("  DroitModelesRedaction: ").Append(DroitModelesRedaction).Append("\n");
            sb.Append("  DroitAdministrateur: ").Append(DroitAdministrateur).Append("\n");
            // A decimal is printed through its ToString, which uses the current culture. Under a
            // culture with a comma separator, 12.5m prints as 12,5, while ToJson always writes
            // 12.5.
            sb.Append("  TauxHoraireN2: ").Append(TauxHoraireN2).Append("\n");
            sb.Append("  TauxHoraireN1: ").Append(TauxHoraireN1).Append("\n");
            sb.Append("  TauxHauraireN: ").Append(TauxHauraireN).Append("\n");
            sb.Append("  Actif: ").Append(Actif).Append("\n");
            sb.Append("  TelephoneFixe: ").Append(TelephoneFixe).Append("\n");
            sb.Append("  TelephonePortable: ").Append(TelephonePortable).Append("\n");
            sb.Append("  OfficeManager: ").Append(OfficeManager).Append("\n");
            sb.Append("  NotaireResponsableId: ").Append(NotaireResponsableId).Append("\n");
            sb.Append("  NumeroFax: ").Append(NumeroFax).Append("\n");
            // Profil prints through its own ToString, or as an empty value when null.
            sb.Append("  Profil: ").Append(Profil).Append("\n");
            sb.Append("  AlertesTeleactes: ").Append(AlertesTeleactes).Append("\n");
            sb.Append("  ConstitutionAutomatique: ").Append(ConstitutionAutomatique).Append("\n");
            sb.Append("  LoginCompta: ").Append(LoginCompta).Append("\n");
            sb.Append("  DroitMicenAccesCoffre: ").Append(DroitMicenAccesCoffre).Append("\n");
            sb.Append("  DroitMicenAccesCave: ").Append(DroitMicenAccesCave).Append("\n");
            sb.Append("  DroitMicenReceptionSignatures: ").Append(DroitMicenReceptionSignatures).Append("\n");
            sb.Append("  DroitMicenCopieAuthentic: ").Append(DroitMicenCopieAuthentic).Append("\n");
            sb.Append("  DroitMicenGestionDroitsMicen: ").Append(DroitMicenGestionDroitsMicen).Append("\n");
            sb.Append("  DroitMicenPreuvesDepot: ").Append(DroitMicenPreuvesDepot).Append("\n");
            sb.Append("  DroitMicenPreuvesSignature: ").Append(DroitMicenPreuvesSignature).Append("\n");
            sb.Append("  CarteReal: ").Append(CarteReal).Append("\n");
            sb.Append("  PortailEntree: ").Append(PortailEntree).Append("\n");
            sb.Append("  NotaireSalarie: ").Append(NotaireSalarie).Append("\n");
            sb.Append("  Version: ").Append(Version).Append("\n");
            sb.Append("  JuridiqueVersion: ").Append(JuridiqueVersion).Append("\n");
            sb.Append("  Theme: ").Append(Theme).Append("\n");
            sb.Append("  HabilitationDate: ").Append(HabilitationDate).Append("\n");
            sb.Append("  DroitMicenDepotNotes: ").Append(DroitMicenDepotNotes).Append("\n");
            sb.Append("  EflLogin: ").Append(EflLogin).Append("\n");
            sb.Append("  EflMotDePasse: ").Append(EflMotDePasse).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("  UiThemeCode: ").Append(UiThemeCode).Append("\n");
            sb.Append("  MenuHorizontal: ").Append(MenuHorizontal).Append("\n");
            sb.Append("  MenuSombre: ").Append(MenuSombre).Append("\n");
            sb.Append("  LockMenu: ").Append(LockMenu).Append("\n");
            sb.Append("  OpenAlert: ").Append(OpenAlert).Append("\n");
            sb.Append("  PortailBlocActuFicho: ").Append(PortailBlocActuFicho).Append("\n");
            sb.Append("  PortailBlocActivites: ").Append(PortailBlocActivites).Append("\n");
            sb.Append("  PortailBlocActeSignes: ").Append(PortailBlocActeSignes).Append("\n");
            sb.Append("  PortailBlocActeASigner: ").Append(PortailBlocActeASigner).Append("\n");
            sb.Append("  PortailBlocDepotASigner: ").Append(PortailBlocDepotASigner).Append("\n");
            sb.Append("  PortailBlocRejetsEtRefus: ").Append(PortailBlocRejetsEtRefus).Append("\n");
            sb.Append("  PortailBlocRetourTeleactes: ").Append(PortailBlocRetourTeleactes).Append("\n");
            sb.Append("  PortailBlocMesActeSignes: ").Append(PortailBlocMesActeSignes).Append("\n");
            sb.Append("  PortailBlocMesActeASigner: ").Append(PortailBlocMesActeASigner).Append("\n");
            sb.Append("  PortailBlocMesDepotASigner: ").Append(PortailBlocMesDepotASigner).Append("\n");
            sb.Append("  PortailBlocMesRejetsEtRefus: ").Append(PortailBlocMesRejetsEtRefus).Append("\n");
            sb.Append("  PortailBlocMesRetourTeleactes: ").Append(PortailBlocMesRetourTeleactes).Append("\n");
            sb.Append("  PortailBlocMesEcheances: ").Append(PortailBlocMesEcheances).Append("\n");
            sb.Append("  PortailBlocMessagerie: ").Append(PortailBlocMessagerie).Append("\n");
            sb.Append("  DefaultNotaireIdDossierCreation: ").Append(DefaultNotaireIdDossierCreation).Append("\n");
            sb.Append("  DefaultClercIdDossierCreation: ").Append(DefaultClercIdDossierCreation).Append("\n");
            sb.Append("  DefaultSecretaireIdDossierCreation: ").Append(DefaultSecretaireIdDossierCreation).Append("\n");
            sb.Append("  PortailBlocStatistique: ").Append(PortailBlocStatistique).Append("\n");
            sb.Append("  PortailBlocPieceJointe: ").Append(PortailBlocPieceJointe).Append("\n");
            sb.Append("  PortailBlocCompteDebiteur: ").Append(PortailBlocCompteDebiteur).Append("\n");
            sb.Append("  PortailBlocNews: ").Append(PortailBlocNews).Append("\n");
            sb.Append("  PortailBlocActeADeposer: ").Append(PortailBlocActeADeposer).Append("\n");
            sb.Append("  PortailBlocActeDeposes: ").Append(PortailBlocActeDeposes).Append("\n");
            // The closing brace line is the last text appended.
            sb.Append("}\n");
            // The dump is produced fresh on each call, so it always reflects the current property
            // values.
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes with Json.NET in indented form, honouring the DataMember names and
            // EmitDefaultValue, so null properties are left out. Any global
            // JsonConvert.DefaultSettings also apply. The method is virtual, so a subclass can
            // replace the output.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as-cast turns null, or any object that is not a JsonUtilisateur, into null. The
            // typed overload then returns false for it.
            return this.Equals(input as JsonUtilisateur);
        }

        /// <summary>
        /// Returns true if JsonUtilisateur instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonUtilisateur to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonUtilisateur input)
        {
            // A null argument is never equal. A reference to the same instance still goes through
            // the full property walk below.
            if (input == null)
                return false;

            // Each property passes if == holds, which covers both being null, or if this side is
            // non-null and its Equals accepts the other value. If this side is null and the other
            // is not, both tests fail, and the reverse fails inside Equals, so the result is
            // symmetric. The && chain stops at the first mismatch. For example, two instances that
            // differ only in Email "a@x" versus "A@x" return false at that step.
            return 
                (
                    this.UserId == input.UserId ||
                    (this.UserId != null &&
                    this.UserId.Equals(input.UserId))
                ) && 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                (
                    this.Titre == input.Titre ||
                    (this.Titre != null &&
                    this.Titre.Equals(input.Titre))
                ) && 
                (
                    this.Initiale == input.Initiale ||
                    (this.Initiale != null &&
                    this.Initiale.Equals(input.Initiale))
                ) && 
                (
                    this.Intitule == input.Intitule ||
                    (this.Intitule != null &&
                    this.Intitule.Equals(input.Intitule))
                ) && 
                (
                    this.Login == input.Login ||
                    (this.Login != null &&
                    this.Login.Equals(input.Login))
                ) && 
                (
                    this.MotDePasse == input.MotDePasse ||
                    (this.MotDePasse != null &&
                    this.MotDePasse.Equals(input.MotDePasse))
                ) && 
                (
                    this.WebToken == input.WebToken ||
                    (this.WebToken != null &&
                    this.WebToken.Equals(input.WebToken))
                ) && 
                (
                    this.DerniereConnexionDate == input.DerniereConnexionDate ||
                    (this.DerniereConnexionDate != null &&
                    this.DerniereConnexionDate.Equals(input.DerniereConnexionDate))
                ) && 
                (
                    this.AlertesSurRdv == input.AlertesSurRdv ||
                    (this.AlertesSurRdv != null &&
                    this.AlertesSurRdv.Equals(input.AlertesSurRdv))
                ) && 
                (
                    this.Email == input.Email ||
                    (this.Email != null &&
                    this.Email.Equals(input.Email))
                ) && 
                (
                    this.DroitDossier == input.DroitDossier ||
                    (this.DroitDossier != null &&
                    this.DroitDossier.Equals(input.DroitDossier))
                ) && 
                (
                    this.DroitBible == input.DroitBible ||
                    (this.DroitBible != null &&
                    this.DroitBible.Equals(input.DroitBible))
                ) && 
                (
                    this.DroitRepertoire == input.DroitRepertoire ||
                    (this.DroitRepertoire != null &&
                    this.DroitRepertoire.Equals(input.DroitRepertoire))
                ) && 
                (
                    this.DroitFormalites == input.DroitFormalites ||
                    (this.DroitFormalites != null &&
                    this.DroitFormalites.Equals(input.DroitFormalites))
                ) && 
                (
                    this.DroitReclamations == input.DroitReclamations ||
                    (this.DroitReclamations != null &&
                    this.DroitReclamations.Equals(input.DroitReclamations))
                ) && 
                (
                    this.DroitModelesRedaction == input.DroitModelesRedaction ||
                    (this.DroitModelesRedaction != null &&
                    this.DroitModelesRedaction.Equals(input.DroitModelesRedaction))
                ) && 
                (
                    this.DroitAdministrateur == input.DroitAdministrateur ||
                    (this.DroitAdministrateur != null &&
                    this.DroitAdministrateur.Equals(input.DroitAdministrateur))
                ) && 
                (
                    this.TauxHoraireN2 == input.TauxHoraireN2 ||
                    (this.TauxHoraireN2 != null &&
                    this.TauxHoraireN2.Equals(input.TauxHoraireN2))
                ) && 
                (
                    this.TauxHoraireN1 == input.TauxHoraireN1 ||
                    (this.TauxHoraireN1 != null &&
                    this.TauxHoraireN1.Equals(input.TauxHoraireN1))
                ) && 
                (
                    this.TauxHauraireN == input.TauxHauraireN ||
                    (this.TauxHauraireN != null &&
                    this.TauxHauraireN.Equals(input.TauxHauraireN))
                ) && 
                (
                    this.Actif == input.Actif ||
                    (this.Actif != null &&
                    this.Actif.Equals(input.Actif))
                ) && 
                (
                    this.TelephoneFixe == input.TelephoneFixe ||
                    (this.TelephoneFixe != null &&
                    this.TelephoneFixe.Equals(input.TelephoneFixe))
                ) && 
                (
                    this.TelephonePortable == input.TelephonePortable ||
                    (this.TelephonePortable != null &&
                    this.TelephonePortable.Equals(input.TelephonePortable))
                ) && 
                (
                    this.OfficeManager == input.OfficeManager ||
                    (this.OfficeManager != null &&
                    this.OfficeManager.Equals(input.OfficeManager))
                ) && 
                (
                    this.NotaireResponsableId == input.NotaireResponsableId ||
                    (this.NotaireResponsableId != null &&
                    this.NotaireResponsableId.Equals(input.NotaireResponsableId))
                ) && 
                (
                    this.NumeroFax == input.NumeroFax ||
                    (this.NumeroFax != null &&
                    this.NumeroFax.Equals(input.NumeroFax))
                ) && 
                (
                    this.Profil == input.Profil ||
                    (this.Profil != null &&
                    this.Profil.Equals(input.Profil))
                ) && 
                (
                    this.AlertesTeleactes == input.AlertesTeleactes ||
                    (this.AlertesTeleactes != null &&
                    this.AlertesTeleactes.Equals(input.AlertesTeleactes))
                ) && 
                (
                    this.ConstitutionAutomatique == input.ConstitutionAutomatique ||
                    (this.ConstitutionAutomatique != null &&
                    this.ConstitutionAutomatique.Equals(input.ConstitutionAutomatique))
                ) && 
                (
                    this.LoginCompta == input.LoginCompta ||
                    (this.LoginCompta != null &&
                    this.LoginCompta.Equals(input.LoginCompta))
                ) && 
                (
                    this.DroitMicenAccesCoffre == input.DroitMicenAccesCoffre ||
                    (this.DroitMicenAccesCoffre != null &&
                    this.DroitMicenAccesCoffre.Equals(input.DroitMicenAccesCoffre))
                ) && 
                (
                    this.DroitMicenAccesCave == input.DroitMicenAccesCave ||
                    (this.DroitMicenAccesCave != null &&
                    this.DroitMicenAccesCave.Equals(input.DroitMicenAccesCave))
                ) && 
                (
                    this.DroitMicenReceptionSignatures == input.DroitMicenReceptionSignatures ||
                    (this.DroitMicenReceptionSignatures != null &&
                    this.DroitMicenReceptionSignatures.Equals(input.DroitMicenReceptionSignatures))
                ) && 
                (
                    this.DroitMicenCopieAuthentic == input.DroitMicenCopieAuthentic ||
                    (this.DroitMicenCopieAuthentic != null &&
                    this.DroitMicenCopieAuthentic.Equals(input.DroitMicenCopieAuthentic))
                ) && 
                (
                    this.DroitMicenGestionDroitsMicen == input.DroitMicenGestionDroitsMicen ||
                    (this.DroitMicenGestionDroitsMicen != null &&
                    this.DroitMicenGestionDroitsMicen.Equals(input.DroitMicenGestionDroitsMicen))
                ) && 
                (
                    this.DroitMicenPreuvesDepot == input.DroitMicenPreuvesDepot ||
                    (this.DroitMicenPreuvesDepot != null &&
                    this.DroitMicenPreuvesDepot.Equals(input.DroitMicenPreuvesDepot))
                ) && 
                (
                    this.DroitMicenPreuvesSignature == input.DroitMicenPreuvesSignature ||
                    (this.DroitMicenPreuvesSignature != null &&
                    this.DroitMicenPreuvesSignature.Equals(input.DroitMicenPreuvesSignature))
                ) && 
                (
                    this.CarteReal == input.CarteReal ||
                    (this.CarteReal != null &&
                    this.CarteReal.Equals(input.CarteReal))
                ) && 
                (
                    this.PortailEntree == input.PortailEntree ||
                    (this.PortailEntree != null &&
                    this.PortailEntree.Equals(input.PortailEntree))
                ) && 
                (
                    this.NotaireSalarie == input.NotaireSalarie ||
                    (this.NotaireSalarie != null &&
                    this.NotaireSalarie.Equals(input.NotaireSalarie))
                ) && 
                (
                    this.Version == input.Version ||
                    (this.Version != null &&
                    this.Version.Equals(input.Version))
                ) && 
                (
                    this.JuridiqueVersion == input.JuridiqueVersion ||
                    (this.JuridiqueVersion != null &&
                    this.JuridiqueVersion.Equals(input.JuridiqueVersion))
                ) && 
                (
                    this.Theme == input.Theme ||
                    (this.Theme != null &&
                    this.Theme.Equals(input.Theme))
                ) && 
                (
                    this.HabilitationDate == input.HabilitationDate ||
                    (this.HabilitationDate != null &&
                    this.HabilitationDate.Equals(input.HabilitationDate))
                ) && 
                (
                    this.DroitMicenDepotNotes == input.DroitMicenDepotNotes ||
                    (this.DroitMicenDepotNotes != null &&
                    this.DroitMicenDepotNotes.Equals(input.DroitMicenDepotNotes))
                ) && 
                (
                    this.EflLogin == input.EflLogin ||
                    (this.EflLogin != null &&
                    this.EflLogin.Equals(input.EflLogin))
                ) && 
                (
                    this.EflMotDePasse == input.EflMotDePasse ||
                    (this.EflMotDePasse != null &&
                    this.EflMotDePasse.Equals(input.EflMotDePasse))
                ) && 
                (
                    this.RepriseSoft == input.RepriseSoft ||
                    (this.RepriseSoft != null &&
                    this.RepriseSoft.Equals(input.RepriseSoft))
                ) && 
                (
                    this.RepriseCrpcen == input.RepriseCrpcen ||
                    (this.RepriseCrpcen != null &&
                    this.RepriseCrpcen.Equals(input.RepriseCrpcen))
                ) && 
                (
                    this.RepriseId == input.RepriseId ||
                    (this.RepriseId != null &&
                    this.RepriseId.Equals(input.RepriseId))
                ) && 
                (
                    this.UiThemeCode == input.UiThemeCode ||
                    (this.UiThemeCode != null &&
                    this.UiThemeCode.Equals(input.UiThemeCode))
                ) && 
                (
                    this.MenuHorizontal == input.MenuHorizontal ||
                    (this.MenuHorizontal != null &&
                    this.MenuHorizontal.Equals(input.MenuHorizontal))
                ) && 
                (
                    this.MenuSombre == input.MenuSombre ||
                    (this.MenuSombre != null &&
                    this.MenuSombre.Equals(input.MenuSombre))
                ) && 
                (
                    this.LockMenu == input.LockMenu ||
                    (this.LockMenu != null &&
                    this.LockMenu.Equals(input.LockMenu))
                ) && 
                (
                    this.OpenAlert == input.OpenAlert ||
                    (this.OpenAlert != null &&
                    this.OpenAlert.Equals(input.OpenAlert))
                ) && 
                (
                    this.PortailBlocActuFicho == input.PortailBlocActuFicho ||
                    (this.PortailBlocActuFicho != null &&
                    this.PortailBlocActuFicho.Equals(input.PortailBlocActuFicho))
                ) && 
                (
                    this.PortailBlocActivites == input.PortailBlocActivites ||
                    (this.PortailBlocActivites != null &&
                    this.PortailBlocActivites.Equals(input.PortailBlocActivites))
                ) && 
                (
                    this.PortailBlocActeSignes == input.PortailBlocActeSignes ||
                    (this.PortailBlocActeSignes != null &&
                    this.PortailBlocActeSignes.Equals(input.PortailBlocActeSignes))
                ) && 
                (
                    this.PortailBlocActeASigner == input.PortailBlocActeASigner ||
                    (this.PortailBlocActeASigner != null &&
                    this.PortailBlocActeASigner.Equals(input.PortailBlocActeASigner))
                ) && 
                (
                    this.PortailBlocDepotASigner == input.PortailBlocDepotASigner ||
                    (this.PortailBlocDepotASigner != null &&
                    this.PortailBlocDepotASigner.Equals(input.PortailBlocDepotASigner))
                ) && 
                (
                    this.PortailBlocRejetsEtRefus == input.PortailBlocRejetsEtRefus ||
                    (this.PortailBlocRejetsEtRefus != null &&
                    this.PortailBlocRejetsEtRefus.Equals(input.PortailBlocRejetsEtRefus))
                ) && 
                (
                    this.PortailBlocRetourTeleactes == input.PortailBlocRetourTeleactes ||
                    (this.PortailBlocRetourTeleactes != null &&
                    this.PortailBlocRetourTeleactes.Equals(input.PortailBlocRetourTeleactes))
                ) && 
                (
                    this.PortailBlocMesActeSignes == input.PortailBlocMesActeSignes ||
                    (this.PortailBlocMesActeSignes != null &&
                    this.PortailBlocMesActeSignes.Equals(input.PortailBlocMesActeSignes))
                ) && 
                (
                    this.PortailBlocMesActeASigner == input.PortailBlocMesActeASigner ||
                    (this.PortailBlocMesActeASigner != null &&
                    this.PortailBlocMesActeASigner.Equals(input.PortailBlocMesActeASigner))
                ) && 
                (
                    this.PortailBlocMesDepotASigner == input.PortailBlocMesDepotASigner ||
                    (this.PortailBlocMesDepotASigner != null &&
                    this.PortailBlocMesDepotASigner.Equals(input.PortailBlocMesDepotASigner))
                ) && 
                (
                    this.PortailBlocMesRejetsEtRefus == input.PortailBlocMesRejetsEtRefus ||
                    (this.PortailBlocMesRejetsEtRefus != null &&
                    this.PortailBlocMesRejetsEtRefus.Equals(input.PortailBlocMesRejetsEtRefus))
                ) && 
                (
                    this.PortailBlocMesRetourTeleactes == input.PortailBlocMesRetourTeleactes ||
                    (this.PortailBlocMesRetourTeleactes != null &&
                    this.PortailBlocMesRetourTeleactes.Equals(input.PortailBlocMesRetourTeleactes))
                ) && 
                (
                    this.PortailBlocMesEcheances == input.PortailBlocMesEcheances ||
                    (this.PortailBlocMesEcheances != null &&
                    this.PortailBlocMesEcheances.Equals(input.PortailBlocMesEcheances))
                ) && 
                (
                    this.PortailBlocMessagerie == input.PortailBlocMessagerie ||
                    (this.PortailBlocMessagerie != null &&
                    this.PortailBlocMessagerie.Equals(input.PortailBlocMessagerie))
                ) && 
                (
                    this.DefaultNotaireIdDossierCreation == input.DefaultNotaireIdDossierCreation ||
                    (this.DefaultNotaireIdDossierCreation != null &&
                    this.DefaultNotaireIdDossierCreation.Equals(input.DefaultNotaireIdDossierCreation))
                ) && 
                (
                    this.DefaultClercIdDossierCreation == input.DefaultClercIdDossierCreation ||
                    (this.DefaultClercIdDossierCreation != null &&
                    this.DefaultClercIdDossierCreation.Equals(input.DefaultClercIdDossierCreation))
                ) && 
                (
                    this.DefaultSecretaireIdDossierCreation == input.DefaultSecretaireIdDossierCreation ||
                    (this.DefaultSecretaireIdDossierCreation != null &&
                    this.DefaultSecretaireIdDossierCreation.Equals(input.DefaultSecretaireIdDossierCreation))
                ) && 
                (
                    this.PortailBlocStatistique == input.PortailBlocStatistique ||
                    (this.PortailBlocStatistique != null &&
                    this.PortailBlocStatistique.Equals(input.PortailBlocStatistique))
                ) && 
                (
                    this.PortailBlocPieceJointe == input.PortailBlocPieceJointe ||
                    (this.PortailBlocPieceJointe != null &&
                    this.PortailBlocPieceJointe.Equals(input.PortailBlocPieceJointe))
                ) && 
                (
                    this.PortailBlocCompteDebiteur == input.PortailBlocCompteDebiteur ||
                    (this.PortailBlocCompteDebiteur != null &&
                    this.PortailBlocCompteDebiteur.Equals(input.PortailBlocCompteDebiteur))
                ) && 
                (
                    this.PortailBlocNews == input.PortailBlocNews ||
                    (this.PortailBlocNews != null &&
                    this.PortailBlocNews.Equals(input.PortailBlocNews))
                ) && 
                (
                    this.PortailBlocActeADeposer == input.PortailBlocActeADeposer ||
                    (this.PortailBlocActeADeposer != null &&
                    this.PortailBlocActeADeposer.Equals(input.PortailBlocActeADeposer))
                ) && 
                (
                    this.PortailBlocActeDeposes == input.PortailBlocActeDeposes ||
                    (this.PortailBlocActeDeposes != null &&
                    this.PortailBlocActeDeposes.Equals(input.PortailBlocActeDeposes))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The running value is multiplied by 59 once per non-null property and can exceed int
            // range. unchecked makes it wrap around instead of throwing even when the project
            // enables overflow checking.
            unchecked // Overflow is fine, just wrap
            {
                // Seed value. An instance with every property null hashes to exactly 41.
                int hashCode = 41;
                // A null property is skipped entirely, neither added nor multiplied. That matches
                // Equals, where null on both sides counts as equal.
                if (this.UserId != null)
                    hashCode = hashCode * 59 + this.UserId.GetHashCode();
                // The hash depends on the order properties are folded in. Reordering these steps
                // changes every hash value, though equal instances still hash alike.
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.Titre != null)
                    hashCode = hashCode * 59 + this.Titre.GetHashCode();
                if (this.Initiale != null)
                    hashCode = hashCode * 59 + this.Initiale.GetHashCode();
                if (this.Intitule != null)
                    hashCode = hashCode * 59 + this.Intitule.GetHashCode();
                if (this.Login != null)
                    hashCode = hashCode * 59 + this.Login.GetHashCode();
                if (this.MotDePasse != null)
                    hashCode = hashCode * 59 + this.MotDePasse.GetHashCode();
                if (this.WebToken != null)
                    hashCode = hashCode * 59 + this.WebToken.GetHashCode();
                if (this.DerniereConnexionDate != null)
                    hashCode = hashCode * 59 + this.DerniereConnexionDate.GetHashCode();
                // bool hashes to 1 for true and 0 for false. If only AlertesSurRdv is true, the
                // result is 41 * 59 + 1 = 2420. If it is false, the result is 2419, which still
                // differs from the all-null 41.
                if (this.AlertesSurRdv != null)
                    hashCode = hashCode * 59 + this.AlertesSurRdv.GetHashCode();
                if (this.Email != null)
                    hashCode = hashCode * 59 + this.Email.GetHashCode();
                // Nested objects contribute their own GetHashCode. For the hash to stay consistent
                // with Equals, that type's GetHashCode must agree with its Equals.
                if (this.DroitDossier != null)
                    hashCode = hashCode * 59 + this.DroitDossier.GetHashCode();
                if (this.DroitBible != null)
                    hashCode = hashCode * 59 + this.DroitBible.GetHashCode();
                if (this.DroitRepertoire != null)
                    hashCode = hashCode * 59 + this.DroitRepertoire.GetHashCode();
                if (this.DroitFormalites != null)
                    hashCode = hashCode * 59 + this.DroitFormalites.GetHashCode();
                if (this.DroitReclamations != null)
                    hashCode = hashCode * 59 + this.DroitReclamations.GetHashCode();
                if (this.DroitModelesRedaction != null)
                    hashCode = hashCode * 59 + this.DroitModelesRedaction.GetHashCode();
                if (this.DroitAdministrateur != null)
                    hashCode = hashCode * 59 + this.DroitAdministrateur.GetHashCode();
                // Decimal hashing follows decimal equality, so 1.0m and 1.00m contribute the same
                // value, just as Equals treats them as equal.
                if (this.TauxHoraireN2 != null)
                    hashCode = hashCode * 59 + this.TauxHoraireN2.GetHashCode();
                if (this.TauxHoraireN1 != null)
                    hashCode = hashCode * 59 + this.TauxHoraireN1.GetHashCode();
                if (this.TauxHauraireN != null)
                    hashCode = hashCode * 59 + this.TauxHauraireN.GetHashCode();
                if (this.Actif != null)
                    hashCode = hashCode * 59 + this.Actif.GetHashCode();
                if (this.TelephoneFixe != null)
                    hashCode = hashCode * 59 + this.TelephoneFixe.GetHashCode();
                if (this.TelephonePortable != null)
                    hashCode = hashCode * 59 + this.TelephonePortable.GetHashCode();
                if (this.OfficeManager != null)
                    hashCode = hashCode * 59 + this.OfficeManager.GetHashCode();
                if (this.NotaireResponsableId != null)
                    hashCode = hashCode * 59 + this.NotaireResponsableId.GetHashCode();
                if (this.NumeroFax != null)
                    hashCode = hashCode * 59 + this.NumeroFax.GetHashCode();
                // Profil is folded in only when set. Because the hash reads mutable properties,
                // changing any of them alters the hash of an instance already stored in a HashSet
                // or used as a dictionary key.
                if (this.Profil != null)
                    hashCode = hashCode * 59 + this.Profil.GetHashCode();
                if (this.AlertesTeleactes != null)
                    hashCode = hashCode * 59 + this.AlertesTeleactes.GetHashCode();
                if (this.ConstitutionAutomatique != null)
                    hashCode = hashCode * 59 + this.ConstitutionAutomatique.GetHashCode();
                if (this.LoginCompta != null)
                    hashCode = hashCode * 59 + this.LoginCompta.GetHashCode();
                if (this.DroitMicenAccesCoffre != null)
                    hashCode = hashCode * 59 + this.DroitMicenAccesCoffre.GetHashCode();
                if (this.DroitMicenAccesCave != null)
                    hashCode = hashCode * 59 + this.DroitMicenAccesCave.GetHashCode();
                if (this.DroitMicenReceptionSignatures != null)
                    hashCode = hashCode * 59 + this.DroitMicenReceptionSignatures.GetHashCode();
                if (this.DroitMicenCopieAuthentic != null)
                    hashCode = hashCode * 59 + this.DroitMicenCopieAuthentic.GetHashCode();
                if (this.DroitMicenGestionDroitsMicen != null)
                    hashCode = hashCode * 59 + this.DroitMicenGestionDroitsMicen.GetHashCode();
                if (this.DroitMicenPreuvesDepot != null)
                    hashCode = hashCode * 59 + this.DroitMicenPreuvesDepot.GetHashCode();
                if (this.DroitMicenPreuvesSignature != null)
                    hashCode = hashCode * 59 + this.DroitMicenPreuvesSignature.GetHashCode();
                if (this.CarteReal != null)
                    hashCode = hashCode * 59 + this.CarteReal.GetHashCode();
                if (this.PortailEntree != null)
                    hashCode = hashCode * 59 + this.PortailEntree.GetHashCode();
                if (this.NotaireSalarie != null)
                    hashCode = hashCode * 59 + this.NotaireSalarie.GetHashCode();
                if (this.Version != null)
                    hashCode = hashCode * 59 + this.Version.GetHashCode();
                if (this.JuridiqueVersion != null)
                    hashCode = hashCode * 59 + this.JuridiqueVersion.GetHashCode();
                if (this.Theme != null)
                    hashCode = hashCode * 59 + this.Theme.GetHashCode();
                if (this.HabilitationDate != null)
                    hashCode = hashCode * 59 + this.HabilitationDate.GetHashCode();
                if (this.DroitMicenDepotNotes != null)
                    hashCode = hashCode * 59 + this.DroitMicenDepotNotes.GetHashCode();
                if (this.EflLogin != null)
                    hashCode = hashCode * 59 + this.EflLogin.GetHashCode();
                if (this.EflMotDePasse != null)
                    hashCode = hashCode * 59 + this.EflMotDePasse.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                if (this.UiThemeCode != null)
                    hashCode = hashCode * 59 + this.UiThemeCode.GetHashCode();
                if (this.MenuHorizontal != null)
                    hashCode = hashCode * 59 + this.MenuHorizontal.GetHashCode();
                if (this.MenuSombre != null)
                    hashCode = hashCode * 59 + this.MenuSombre.GetHashCode();
                if (this.LockMenu != null)
                    hashCode = hashCode * 59 + this.LockMenu.GetHashCode();
                if (this.OpenAlert != null)
                    hashCode = hashCode * 59 + this.OpenAlert.GetHashCode();
                if (this.PortailBlocActuFicho != null)
                    hashCode = hashCode * 59 + this.PortailBlocActuFicho.GetHashCode();
                if (this.PortailBlocActivites != null)
                    hashCode = hashCode * 59 + this.PortailBlocActivites.GetHashCode();
                if (this.PortailBlocActeSignes != null)
                    hashCode = hashCode * 59 + this.PortailBlocActeSignes.GetHashCode();
                if (this.PortailBlocActeASigner != null)
                    hashCode = hashCode * 59 + this.PortailBlocActeASigner.GetHashCode();
                if (this.PortailBlocDepotASigner != null)
                    hashCode = hashCode * 59 + this.PortailBlocDepotASigner.GetHashCode();
                if (this.PortailBlocRejetsEtRefus != null)
                    hashCode = hashCode * 59 + this.PortailBlocRejetsEtRefus.GetHashCode();
                if (this.PortailBlocRetourTeleactes != null)
                    hashCode = hashCode * 59 + this.PortailBlocRetourTeleactes.GetHashCode();
                if (this.PortailBlocMesActeSignes != null)
                    hashCode = hashCode * 59 + this.PortailBlocMesActeSignes.GetHashCode();
                if (this.PortailBlocMesActeASigner != null)
                    hashCode = hashCode * 59 + this.PortailBlocMesActeASigner.GetHashCode();
                if (this.PortailBlocMesDepotASigner != null)
                    hashCode = hashCode * 59 + this.PortailBlocMesDepotASigner.GetHashCode();
                if (this.PortailBlocMesRejetsEtRefus != null)
                    hashCode = hashCode * 59 + this.PortailBlocMesRejetsEtRefus.GetHashCode();
                if (this.PortailBlocMesRetourTeleactes != null)
                    hashCode = hashCode * 59 + this.PortailBlocMesRetourTeleactes.GetHashCode();
                if (this.PortailBlocMesEcheances != null)
                    hashCode = hashCode * 59 + this.PortailBlocMesEcheances.GetHashCode();
                if (this.PortailBlocMessagerie != null)
                    hashCode = hashCode * 59 + this.PortailBlocMessagerie.GetHashCode();
                if (this.DefaultNotaireIdDossierCreation != null)
                    hashCode = hashCode * 59 + this.DefaultNotaireIdDossierCreation.GetHashCode();
                if (this.DefaultClercIdDossierCreation != null)
                    hashCode = hashCode * 59 + this.DefaultClercIdDossierCreation.GetHashCode();
                if (this.DefaultSecretaireIdDossierCreation != null)
                    hashCode = hashCode * 59 + this.DefaultSecretaireIdDossierCreation.GetHashCode();
                if (this.PortailBlocStatistique != null)
                    hashCode = hashCode * 59 + this.PortailBlocStatistique.GetHashCode();
                if (this.PortailBlocPieceJointe != null)
                    hashCode = hashCode * 59 + this.PortailBlocPieceJointe.GetHashCode();
                if (this.PortailBlocCompteDebiteur != null)
                    hashCode = hashCode * 59 + this.PortailBlocCompteDebiteur.GetHashCode();
                if (this.PortailBlocNews != null)
                    hashCode = hashCode * 59 + this.PortailBlocNews.GetHashCode();
                if (this.PortailBlocActeADeposer != null)
                    hashCode = hashCode * 59 + this.PortailBlocActeADeposer.GetHashCode();
                // Different properties holding the same value can collide. AlertesSurRdv true
                // alone and OfficeManager true alone both give 2420, and Equals then tells them
                // apart.
                if (this.PortailBlocActeDeposes != null)
                    hashCode = hashCode * 59 + this.PortailBlocActeDeposes.GetHashCode();
                // Returns the folded value, recomputed from current property values on every call,
                // with nothing cached.
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Implemented explicitly, so it is reachable only through an IValidatableObject
            // reference, as Validator uses it. Because it is an iterator that breaks immediately,
            // it returns an empty sequence and never adds a validation result for this object.
            yield break;
        }
    }
}
