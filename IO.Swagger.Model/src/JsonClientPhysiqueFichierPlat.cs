/*
 * Carries the data used to update one natural-person client in the flat-file form, where most
 * values, dates included, are plain strings next to some nullable flags and nested model objects.
 * The constructor copies each optional argument into the property of the same name, and each
 * DataMember attribute fixes the JSON key that property is written under. ToString builds an
 * indented text dump that nests the JsonClientFichierPlat base text, and ToJson produces indented
 * JSON through Json.NET. Equals and GetHashCode start from the base class's result and then go
 * field by field in the same order, so a change to one of them has to be matched in the other.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Permettant de mettre à jour un client physique dont tous les champ sont de typ string, pour les champs (&#x27;naissanceDate&#x27;, &#x27;decesDate&#x27;, &#x27;mariageDate, &#x27;contratMariageDate&#x27;, &#x27;jugementDate&#x27;, &#x27;pacsDate&#x27;) le format de date est &#x27;JJ/MM/AAAA&#x27;
    /// </summary>
    [DataContract]
    public class JsonClientPhysiqueFichierPlat : JsonClientFichierPlat, IEquatable<JsonClientPhysiqueFichierPlat>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonClientPhysiqueFichierPlat" /> class.
        /// </summary>
        /// <param name="titre">titre.</param>
        /// <param name="nomPatronymique">nomPatronymique.</param>
        /// <param name="premierPrenom">premierPrenom.</param>
        /// <param name="autresPrenoms">autresPrenoms.</param>
        /// <param name="nomPrenomAutresPrenoms">nomPrenomAutresPrenoms.</param>
        /// <param name="naissanceDate">naissanceDate.</param>
        /// <param name="naissanceCodePostal">naissanceCodePostal.</param>
        /// <param name="naissanceCodeInsee">naissanceCodeInsee.</param>
        /// <param name="naissanceVille">naissanceVille.</param>
        /// <param name="naissancePays">naissancePays.</param>
        /// <param name="isFrancais">isFrancais.</param>
        /// <param name="nationalite">nationalite.</param>
        /// <param name="capacite">capacite.</param>
        /// <param name="etatCivil">etatCivil.</param>
        /// <param name="isDecede">isDecede.</param>
        /// <param name="decesDate">decesDate.</param>
        /// <param name="decesCodePostal">decesCodePostal.</param>
        /// <param name="decesVille">decesVille.</param>
        /// <param name="mandatProtection">mandatProtection.</param>
        /// <param name="adresse">adresse.</param>
        /// <param name="profession">profession.</param>
        /// <param name="nombreEnfants">nombreEnfants.</param>
        /// <param name="centreImpotsCode">centreImpotsCode.</param>
        /// <param name="mariageDate">mariageDate.</param>
        /// <param name="mariageCodePostal">mariageCodePostal.</param>
        /// <param name="mariageVille">mariageVille.</param>
        /// <param name="mariagePays">mariagePays.</param>
        /// <param name="isContratMariage">isContratMariage.</param>
        /// <param name="notaireNomContratMariage">notaireNomContratMariage.</param>
        /// <param name="notaireCodePostalContratMariage">notaireCodePostalContratMariage.</param>
        /// <param name="notaireVilleContratMariage">notaireVilleContratMariage.</param>
        /// <param name="contratMariageDate">contratMariageDate.</param>
        /// <param name="regimeMatrimonialPrecedent">regimeMatrimonialPrecedent.</param>
        /// <param name="regimeMatrimonialActuel">regimeMatrimonialActuel.</param>
        /// <param name="isSeparationDeCorps">isSeparationDeCorps.</param>
        /// <param name="jugementDate">jugementDate.</param>
        /// <param name="tribunalInstaceNom">tribunalInstaceNom.</param>
        /// <param name="situationComplementaire">situationComplementaire.</param>
        /// <param name="informationDivorce">informationDivorce.</param>
        /// <param name="situationMatrimonialeFidjiCode">situationMatrimonialeFidjiCode.</param>
        /// <param name="pacsDate">pacsDate.</param>
        /// <param name="greffeTribunalPacsNom">greffeTribunalPacsNom.</param>
        /// <param name="greffeTribunalPacsNumeroExtensionTypeNomVoie">greffeTribunalPacsNumeroExtensionTypeNomVoie.</param>
        /// <param name="greffeTribunalPacslieuDitBP">greffeTribunalPacslieuDitBP.</param>
        /// <param name="greffeTribunalPacsCodePostal">greffeTribunalPacsCodePostal.</param>
        /// <param name="greffeTribunalPacsVille">greffeTribunalPacsVille.</param>
        /// <param name="codeLienParente">codeLienParente.</param>
        /// <param name="numeroTel">numeroTel.</param>
        /// <param name="numeroPortable">numeroPortable.</param>
        /// <param name="numeroFax">numeroFax.</param>
        /// <param name="mail">mail.</param>
        /// <param name="numeroComptable">numeroComptable.</param>
        /// <param name="divorceDeclaration">divorceDeclaration.</param>
        /// <param name="isHistoriqueMatrimonial">isHistoriqueMatrimonial.</param>
        /// <param name="interventionActe">interventionActe.</param>
        /// <param name="denominationUsageBible">denominationUsageBible.</param>
        /// <param name="variablePacs">variablePacs.</param>
        /// <param name="contratMariageRegimeLaHaye">contratMariageRegimeLaHaye.</param>
        /// <param name="decesPays">decesPays.</param>
        public JsonClientPhysiqueFichierPlat(JsonTitre titre = default(JsonTitre), string nomPatronymique = default(string), string premierPrenom = default(string), string autresPrenoms = default(string), string nomPrenomAutresPrenoms = default(string), string naissanceDate = default(string), string naissanceCodePostal = default(string), string naissanceCodeInsee = default(string), string naissanceVille = default(string), string naissancePays = default(string), bool? isFrancais = default(bool?), string nationalite = default(string), JsonCapacite capacite = default(JsonCapacite), JsonEtatCivil etatCivil = default(JsonEtatCivil), bool? isDecede = default(bool?), string decesDate = default(string), string decesCodePostal = default(string), string decesVille = default(string), JsonMandatProtection mandatProtection = default(JsonMandatProtection), JsonAdresseFichierPlat adresse = default(JsonAdresseFichierPlat), string profession = default(string), string nombreEnfants = default(string), string centreImpotsCode = default(string), string mariageDate = default(string), string mariageCodePostal = default(string), string mariageVille = default(string), string mariagePays = default(string), bool? isContratMariage = default(bool?), string notaireNomContratMariage = default(string), string notaireCodePostalContratMariage = default(string), string notaireVilleContratMariage = default(string), string contratMariageDate = default(string), JsonRegimeType regimeMatrimonialPrecedent = default(JsonRegimeType), JsonRegimeType regimeMatrimonialActuel = default(JsonRegimeType), bool? isSeparationDeCorps = default(bool?), string jugementDate = default(string), string tribunalInstaceNom = default(string), JsonSituationComplementaire situationComplementaire = default(JsonSituationComplementaire), JsonInformationDivorce informationDivorce = default(JsonInformationDivorce), string situationMatrimonialeFidjiCode = default(string), string pacsDate = default(string), string greffeTribunalPacsNom = default(string), string greffeTribunalPacsNumeroExtensionTypeNomVoie = default(string), string greffeTribunalPacslieuDitBP = default(string), string greffeTribunalPacsCodePostal = default(string), string greffeTribunalPacsVille = default(string), JsonCodeLienParente codeLienParente = default(JsonCodeLienParente), string numeroTel = default(string), string numeroPortable = default(string), string numeroFax = default(string), string mail = default(string), string numeroComptable = default(string), string divorceDeclaration = default(string), bool? isHistoriqueMatrimonial = default(bool?), JsonInterventionActe interventionActe = default(JsonInterventionActe), string denominationUsageBible = default(string), string variablePacs = default(string), bool? contratMariageRegimeLaHaye = default(bool?), string decesPays = default(string))
        {
            // Every argument defaults to null, so any property the caller leaves out stays null,
            // and because each DataMember has EmitDefaultValue=false, that property is then left
            // out of the JSON from ToJson instead of being written as null. No base constructor is
            // named, so the parameterless JsonClientFichierPlat constructor runs first, and none
            // of these arguments reaches the base class's own members.
            this.Titre = titre;
            // Names are stored exactly as passed, with no trimming, case change or length check.
            // Equals later compares them ordinally and case-sensitively, so "abc" and "ABC" make
            // two unequal objects.
            this.NomPatronymique = nomPatronymique;
            this.PremierPrenom = premierPrenom;
            this.AutresPrenoms = autresPrenoms;
            // NomPrenomAutresPrenoms is a separate argument and is not built from the three name
            // arguments above. A caller who changes one of those names must set this value as well
            // if the two are meant to match.
            this.NomPrenomAutresPrenoms = nomPrenomAutresPrenoms;
            // Like DecesDate, MariageDate, ContratMariageDate, JugementDate and PacsDate, this
            // date is a string that is assigned without parsing or any format check. Equals
            // compares the text, so a zero-padded day and an unpadded form of the same day count
            // as different values.
            this.NaissanceDate = naissanceDate;
            this.NaissanceCodePostal = naissanceCodePostal;
            // The birth postal code and the INSEE code are independent strings. Neither is derived
            // from the other or from NaissanceVille, and leading zeros are kept because nothing
            // turns them into numbers.
            this.NaissanceCodeInsee = naissanceCodeInsee;
            this.NaissanceVille = naissanceVille;
            this.NaissancePays = naissancePays;
            // The flags are bool?, so each one has three states. Null is left out of the
            // serialised JSON, while true and false are written. A false value is still emitted
            // because, for a nullable type, the default that EmitDefaultValue=false skips is null
            // and not false.
            this.IsFrancais = isFrancais;
            this.Nationalite = nationalite;
            // Capacite, EtatCivil and the other model-typed arguments are stored as passed. When
            // they are compared in Equals and hashed in GetHashCode, the outcome depends on those
            // types' own Equals and GetHashCode.
            this.Capacite = capacite;
            this.EtatCivil = etatCivil;
            // IsDecede is not tied to DecesDate, DecesCodePostal, DecesVille or DecesPays. The
            // constructor accepts a death date while IsDecede is null or false, and keeping the
            // two consistent is left to whoever fills the object.
            this.IsDecede = isDecede;
            this.DecesDate = decesDate;
            this.DecesCodePostal = decesCodePostal;
            this.DecesVille = decesVille;
            this.MandatProtection = mandatProtection;
            // Adresse uses the flat-file address type, so the whole address is serialised as one
            // nested object under the "adresse" key and not as separate top-level fields.
            this.Adresse = adresse;
            this.Profession = profession;
            // NombreEnfants is a string and not a number. The values "2" and "02" are unequal in
            // Equals, and a non-numeric value is accepted without complaint.
            this.NombreEnfants = nombreEnfants;
            this.CentreImpotsCode = centreImpotsCode;
            // The marriage block (date, postal code, city, country) is stored field by field.
            // Nothing checks that a date is present when a place is given, or the reverse.
            this.MariageDate = mariageDate;
            this.MariageCodePostal = mariageCodePostal;
            this.MariageVille = mariageVille;
            this.MariagePays = mariagePays;
            // IsContratMariage does not control the notary and contract-date arguments that
            // follow. They are kept even when the flag is null or false.
            this.IsContratMariage = isContratMariage;
            this.NotaireNomContratMariage = notaireNomContratMariage;
            this.NotaireCodePostalContratMariage = notaireCodePostalContratMariage;
            this.NotaireVilleContratMariage = notaireVilleContratMariage;
            this.ContratMariageDate = contratMariageDate;
            // The previous and current regimes have the same JsonRegimeType type but are stored
            // separately. Passing them in swapped positions still compiles, so callers using
            // positional arguments must keep this order.
            this.RegimeMatrimonialPrecedent = regimeMatrimonialPrecedent;
            this.RegimeMatrimonialActuel = regimeMatrimonialActuel;
            // IsSeparationDeCorps is assigned on its own. The judgment date and court name that
            // follow are kept whatever its value, including null.
            this.IsSeparationDeCorps = isSeparationDeCorps;
            this.JugementDate = jugementDate;
            // Each JSON key comes from the DataMember Name and not from the C# identifier, so
            // renaming a property such as TribunalInstaceNom leaves its serialised key unchanged,
            // while editing the Name string changes the key.
            this.TribunalInstaceNom = tribunalInstaceNom;
            this.SituationComplementaire = situationComplementaire;
            this.InformationDivorce = informationDivorce;
            this.SituationMatrimonialeFidjiCode = situationMatrimonialeFidjiCode;
            // PacsDate and the five GreffeTribunalPacs fields after it are plain strings stored as
            // passed. VariablePacs, further down, is a separate argument and is not derived from
            // them.
            this.PacsDate = pacsDate;
            this.GreffeTribunalPacsNom = greffeTribunalPacsNom;
            this.GreffeTribunalPacsNumeroExtensionTypeNomVoie = greffeTribunalPacsNumeroExtensionTypeNomVoie;
            this.GreffeTribunalPacslieuDitBP = greffeTribunalPacslieuDitBP;
            this.GreffeTribunalPacsCodePostal = greffeTribunalPacsCodePostal;
            this.GreffeTribunalPacsVille = greffeTribunalPacsVille;
            // CodeLienParente is a model-typed value stored as passed. How it compares and hashes
            // is decided by its own type.
            this.CodeLienParente = codeLienParente;
            // The phone, mobile and fax numbers are kept verbatim with no format or length check,
            // and Equals compares them as text, so the same number written with and without spaces
            // counts as two different values.
            this.NumeroTel = numeroTel;
            this.NumeroPortable = numeroPortable;
            this.NumeroFax = numeroFax;
            // Mail is compared ordinally in Equals, so two spellings that differ only in letter
            // case make the objects unequal.
            this.Mail = mail;
            this.NumeroComptable = numeroComptable;
            // DivorceDeclaration is a string and is independent of the InformationDivorce object
            // set earlier. The constructor does not cross-check them.
            this.DivorceDeclaration = divorceDeclaration;
            // IsHistoriqueMatrimonial is just another optional flag here. The constructor does not
            // read it to decide which marital fields to keep.
            this.IsHistoriqueMatrimonial = isHistoriqueMatrimonial;
            this.InterventionActe = interventionActe;
            this.DenominationUsageBible = denominationUsageBible;
            this.VariablePacs = variablePacs;
            // ContratMariageRegimeLaHaye is a bool? like the other flags, so null, true and false
            // are three distinct values for both Equals and GetHashCode.
            this.ContratMariageRegimeLaHaye = contratMariageRegimeLaHaye;
            // DecesPays is the last parameter and the last assignment, matching its last place in
            // ToString, Equals and GetHashCode. Adding a new parameter at the end keeps existing
            // positional calls compiling, and the new field then needs a matching line in each of
            // those three methods.
            this.DecesPays = decesPays;
        }
        
        /// <summary>
        /// Gets or Sets Titre
        /// </summary>
        [DataMember(Name="titre", EmitDefaultValue=false)]
        public JsonTitre Titre { get; set; }

        /// <summary>
        /// Gets or Sets NomPatronymique
        /// </summary>
        [DataMember(Name="nomPatronymique", EmitDefaultValue=false)]
        public string NomPatronymique { get; set; }

        /// <summary>
        /// Gets or Sets PremierPrenom
        /// </summary>
        [DataMember(Name="premierPrenom", EmitDefaultValue=false)]
        public string PremierPrenom { get; set; }

        /// <summary>
        /// Gets or Sets AutresPrenoms
        /// </summary>
        [DataMember(Name="autresPrenoms", EmitDefaultValue=false)]
        public string AutresPrenoms { get; set; }

        /// <summary>
        /// Gets or Sets NomPrenomAutresPrenoms
        /// </summary>
        [DataMember(Name="nomPrenomAutresPrenoms", EmitDefaultValue=false)]
        public string NomPrenomAutresPrenoms { get; set; }

        /// <summary>
        /// Gets or Sets NaissanceDate
        /// </summary>
        [DataMember(Name="naissanceDate", EmitDefaultValue=false)]
        public string NaissanceDate { get; set; }

        /// <summary>
        /// Gets or Sets NaissanceCodePostal
        /// </summary>
        [DataMember(Name="naissanceCodePostal", EmitDefaultValue=false)]
        public string NaissanceCodePostal { get; set; }

        /// <summary>
        /// Gets or Sets NaissanceCodeInsee
        /// </summary>
        [DataMember(Name="naissanceCodeInsee", EmitDefaultValue=false)]
        public string NaissanceCodeInsee { get; set; }

        /// <summary>
        /// Gets or Sets NaissanceVille
        /// </summary>
        [DataMember(Name="naissanceVille", EmitDefaultValue=false)]
        public string NaissanceVille { get; set; }

        /// <summary>
        /// Gets or Sets NaissancePays
        /// </summary>
        [DataMember(Name="naissancePays", EmitDefaultValue=false)]
        public string NaissancePays { get; set; }

        /// <summary>
        /// Gets or Sets IsFrancais
        /// </summary>  
        [DataMember(Name="isFrancais", EmitDefaultValue=false)]
        public bool? IsFrancais { get; set; }

        /// <summary>
        /// Gets or Sets Nationalite
        /// </summary>
        [DataMember(Name="nationalite", EmitDefaultValue=false)]
        public string Nationalite { get; set; }

        /// <summary>
        /// Gets or Sets Capacite
        /// </summary>
        [DataMember(Name="capacite", EmitDefaultValue=false)]
        public JsonCapacite Capacite { get; set; }

        /// <summary>
        /// Gets or Sets EtatCivil
        /// </summary>
        [DataMember(Name="etatCivil", EmitDefaultValue=false)]
        public JsonEtatCivil EtatCivil { get; set; }

        /// <summary>
        /// Gets or Sets IsDecede
        /// </summary>  
        [DataMember(Name="isDecede", EmitDefaultValue=false)]
        public bool? IsDecede { get; set; }

        /// <summary>
        /// Gets or Sets DecesDate
        /// </summary>
        [DataMember(Name="decesDate", EmitDefaultValue=false)]
        public string DecesDate { get; set; }

        /// <summary>
        /// Gets or Sets DecesCodePostal
        /// </summary>
        [DataMember(Name="decesCodePostal", EmitDefaultValue=false)]
        public string DecesCodePostal { get; set; }

        /// <summary>
        /// Gets or Sets DecesVille
        /// </summary>
        [DataMember(Name="decesVille", EmitDefaultValue=false)]
        public string DecesVille { get; set; }

        /// <summary>
        /// Gets or Sets MandatProtection
        /// </summary>
        [DataMember(Name="mandatProtection", EmitDefaultValue=false)]
        public JsonMandatProtection MandatProtection { get; set; }

        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public JsonAdresseFichierPlat Adresse { get; set; }

        /// <summary>
        /// Gets or Sets Profession
        /// </summary>
        [DataMember(Name="profession", EmitDefaultValue=false)]
        public string Profession { get; set; }

        /// <summary>
        /// Gets or Sets NombreEnfants
        /// </summary>
        [DataMember(Name="nombreEnfants", EmitDefaultValue=false)]
        public string NombreEnfants { get; set; }

        /// <summary>
        /// Gets or Sets CentreImpotsCode
        /// </summary>
        [DataMember(Name="centreImpotsCode", EmitDefaultValue=false)]
        public string CentreImpotsCode { get; set; }

        /// <summary>
        /// Gets or Sets MariageDate
        /// </summary>
        [DataMember(Name="mariageDate", EmitDefaultValue=false)]
        public string MariageDate { get; set; }

        /// <summary>
        /// Gets or Sets MariageCodePostal
        /// </summary>
        [DataMember(Name="mariageCodePostal", EmitDefaultValue=false)]
        public string MariageCodePostal { get; set; }

        /// <summary>
        /// Gets or Sets MariageVille
        /// </summary>
        [DataMember(Name="mariageVille", EmitDefaultValue=false)]
        public string MariageVille { get; set; }

        /// <summary>
        /// Gets or Sets MariagePays
        /// </summary>
        [DataMember(Name="mariagePays", EmitDefaultValue=false)]
        public string MariagePays { get; set; }

        /// <summary>
        /// Gets or Sets IsContratMariage
        /// </summary>  
        [DataMember(Name="isContratMariage", EmitDefaultValue=false)]
        public bool? IsContratMariage { get; set; }

        /// <summary>
        /// Gets or Sets NotaireNomContratMariage
        /// </summary>
        [DataMember(Name="notaireNomContratMariage", EmitDefaultValue=false)]
        public string NotaireNomContratMariage { get; set; }

        /// <summary>
        /// Gets or Sets NotaireCodePostalContratMariage
        /// </summary>
        [DataMember(Name="notaireCodePostalContratMariage", EmitDefaultValue=false)]
        public string NotaireCodePostalContratMariage { get; set; }

        /// <summary>
        /// Gets or Sets NotaireVilleContratMariage
        /// </summary>
        [DataMember(Name="notaireVilleContratMariage", EmitDefaultValue=false)]
        public string NotaireVilleContratMariage { get; set; }

        /// <summary>
        /// Gets or Sets ContratMariageDate
        /// </summary>
        [DataMember(Name="contratMariageDate", EmitDefaultValue=false)]
        public string ContratMariageDate { get; set; }

        /// <summary>
        /// Gets or Sets RegimeMatrimonialPrecedent
        /// </summary>
        [DataMember(Name="regimeMatrimonialPrecedent", EmitDefaultValue=false)]
        public JsonRegimeType RegimeMatrimonialPrecedent { get; set; }

        /// <summary>
        /// Gets or Sets RegimeMatrimonialActuel
        /// </summary>
        [DataMember(Name="regimeMatrimonialActuel", EmitDefaultValue=false)]
        public JsonRegimeType RegimeMatrimonialActuel { get; set; }

        /// <summary>
        /// Gets or Sets IsSeparationDeCorps
        /// </summary>  
        [DataMember(Name="isSeparationDeCorps", EmitDefaultValue=false)]
        public bool? IsSeparationDeCorps { get; set; }

        /// <summary>
        /// Gets or Sets JugementDate
        /// </summary>
        [DataMember(Name="jugementDate", EmitDefaultValue=false)]
        public string JugementDate { get; set; }

        /// <summary>
        /// Gets or Sets TribunalInstaceNom
        /// </summary>
        [DataMember(Name="tribunalInstaceNom", EmitDefaultValue=false)]
        public string TribunalInstaceNom { get; set; }

        /// <summary>
        /// Gets or Sets SituationComplementaire
        /// </summary>
        [DataMember(Name="situationComplementaire", EmitDefaultValue=false)]
        public JsonSituationComplementaire SituationComplementaire { get; set; }

        /// <summary>
        /// Gets or Sets InformationDivorce
        /// </summary>
        [DataMember(Name="informationDivorce", EmitDefaultValue=false)]
        public JsonInformationDivorce InformationDivorce { get; set; }

        /// <summary>
        /// Gets or Sets SituationMatrimonialeFidjiCode
        /// </summary>
        [DataMember(Name="situationMatrimonialeFidjiCode", EmitDefaultValue=false)]
        public string SituationMatrimonialeFidjiCode { get; set; }

        /// <summary>
        /// Gets or Sets PacsDate
        /// </summary>
        [DataMember(Name="pacsDate", EmitDefaultValue=false)]
        public string PacsDate { get; set; }

        /// <summary>
        /// Gets or Sets GreffeTribunalPacsNom
        /// </summary>
        [DataMember(Name="greffeTribunalPacsNom", EmitDefaultValue=false)]
        public string GreffeTribunalPacsNom { get; set; }

        /// <summary>
        /// Gets or Sets GreffeTribunalPacsNumeroExtensionTypeNomVoie
        /// </summary>
        [DataMember(Name="greffeTribunalPacsNumeroExtensionTypeNomVoie", EmitDefaultValue=false)]
        public string GreffeTribunalPacsNumeroExtensionTypeNomVoie { get; set; }

        /// <summary>
        /// Gets or Sets GreffeTribunalPacslieuDitBP
        /// </summary>
        [DataMember(Name="greffeTribunalPacslieuDitBP", EmitDefaultValue=false)]
        public string GreffeTribunalPacslieuDitBP { get; set; }

        /// <summary>
        /// Gets or Sets GreffeTribunalPacsCodePostal
        /// </summary>
        [DataMember(Name="greffeTribunalPacsCodePostal", EmitDefaultValue=false)]
        public string GreffeTribunalPacsCodePostal { get; set; }

        /// <summary>
        /// Gets or Sets GreffeTribunalPacsVille
        /// </summary>
        [DataMember(Name="greffeTribunalPacsVille", EmitDefaultValue=false)]
        public string GreffeTribunalPacsVille { get; set; }

        /// <summary>
        /// Gets or Sets CodeLienParente
        /// </summary>
        [DataMember(Name="codeLienParente", EmitDefaultValue=false)]
        public JsonCodeLienParente CodeLienParente { get; set; }

        /// <summary>
        /// Gets or Sets NumeroTel
        /// </summary>
        [DataMember(Name="numeroTel", EmitDefaultValue=false)]
        public string NumeroTel { get; set; }

        /// <summary>
        /// Gets or Sets NumeroPortable
        /// </summary>
        [DataMember(Name="numeroPortable", EmitDefaultValue=false)]
        public string NumeroPortable { get; set; }

        /// <summary>
        /// Gets or Sets NumeroFax
        /// </summary>
        [DataMember(Name="numeroFax", EmitDefaultValue=false)]
        public string NumeroFax { get; set; }

        /// <summary>
        /// Gets or Sets Mail
        /// </summary>
        [DataMember(Name="mail", EmitDefaultValue=false)]
        public string Mail { get; set; }

        /// <summary>
        /// Gets or Sets NumeroComptable
        /// </summary>
        [DataMember(Name="numeroComptable", EmitDefaultValue=false)]
        public string NumeroComptable { get; set; }

        /// <summary>
        /// Gets or Sets DivorceDeclaration
        /// </summary>
        [DataMember(Name="divorceDeclaration", EmitDefaultValue=false)]
        public string DivorceDeclaration { get; set; }

        /// <summary>
        /// Gets or Sets IsHistoriqueMatrimonial
        /// </summary>  
        [DataMember(Name="isHistoriqueMatrimonial", EmitDefaultValue=false)]
        public bool? IsHistoriqueMatrimonial { get; set; }

        /// <summary>
        /// Gets or Sets InterventionActe
        /// </summary>
        [DataMember(Name="interventionActe", EmitDefaultValue=false)]
        public JsonInterventionActe InterventionActe { get; set; }

        /// <summary>
        /// Gets or Sets DenominationUsageBible
        /// </summary>
        [DataMember(Name="denominationUsageBible", EmitDefaultValue=false)]
        public string DenominationUsageBible { get; set; }

        /// <summary>
        /// Gets or Sets VariablePacs
        /// </summary>
        [DataMember(Name="variablePacs", EmitDefaultValue=false)]
        public string VariablePacs { get; set; }

        /// <summary>
        /// Gets or Sets ContratMariageRegimeLaHaye
        /// </summary>  
        [DataMember(Name="contratMariageRegimeLaHaye", EmitDefaultValue=false)]
        public bool? ContratMariageRegimeLaHaye { get; set; }

        /// <summary>
        /// Gets or Sets DecesPays
        /// </summary>
        [DataMember(Name="decesPays", EmitDefaultValue=false)]
        public string DecesPays { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line, indented text dump of the whole object. Values are appended
            // raw, with no quoting or escaping, so a value that contains a newline spreads over
            // several lines of the output, unlike the escaped text from ToJson.
            var sb = new StringBuilder();
            // The header line names this class and opens the brace that the final Append closes.
            // The base class's text and this class's fields are written between them.
            sb.Append("class JsonClientPhysiqueFichierPlat {\n");
            // The base class's text is nested inside this one. Each newline in it becomes a
            // newline plus two spaces, so its later lines are indented, and the two spaces written
            // first indent its first line. For base text "a\nb", this step appends "  a\n  b\n".
            sb.Append("  ").Append(base.ToString().Replace("\n", "\n  ")).Append("\n");
            // StringBuilder.Append writes nothing for a null value, so an unset field prints as
            // its label followed directly by the newline, for example "  Titre: \n". A non-null
            // model-typed value prints through that type's own ToString.
            sb.Append("  Titre: ").Append(Titre).Append("\n");
            sb.Append("  NomPatronymique: ").Append(NomPatronymique).Append("\n");
            sb.Append("  PremierPrenom: ").Append(PremierPrenom).Append("\n");
            sb.Append("  AutresPrenoms: ").Append(AutresPrenoms).Append("\n");
            sb.Append("  NomPrenomAutresPrenoms: ").Append(NomPrenomAutresPrenoms).Append("\n");
            sb.Append("  NaissanceDate: ").Append(NaissanceDate).Append("\n");
            sb.Append("  NaissanceCodePostal: ").Append(NaissanceCodePostal).Append("\n");
            sb.Append("  NaissanceCodeInsee: ").Append(NaissanceCodeInsee).Append("\n");
            sb.Append("  NaissanceVille: ").Append(NaissanceVille).Append("\n");
            sb.Append("  NaissancePays: ").Append(NaissancePays).Append("\n");
            // Nullable flags print as "True" or "False", and as nothing when null. For example, a
            // true flag gives the line "  IsFrancais: True".
            sb.Append("  IsFrancais: ").Append(IsFrancais).Append("\n");
            sb.Append("  Nationalite: ").Append(Nationalite).Append("\n");
            // Capacite and the other model-typed fields print through their own ToString. A
            // multi-line result is inserted as is and does not get the extra indentation the base
            // text receives above.
            sb.Append("  Capacite: ").Append(Capacite).Append("\n");
            sb.Append("  EtatCivil: ").Append(EtatCivil).Append("\n");
            sb.Append("  IsDecede: ").Append(IsDecede).Append("\n");
            sb.Append("  DecesDate: ").Append(DecesDate).Append("\n");
            sb.Append("  DecesCodePostal: ").Append(DecesCodePostal).Append("\n");
            sb.Append("  DecesVille: ").Append(DecesVille).Append("\n");
            sb.Append("  MandatProtection: ").Append(MandatProtection).Append("\n");
            // The nested address is appended as one value. Any line breaks in its text go into
            // this dump unchanged, so its inner lines start at the left margin and not under the
            // "Adresse:" label.
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  Profession: ").Append(Profession).Append("\n");
            // NombreEnfants prints exactly as stored, so "02" stays "02", because the value is
            // text and is never formatted as a number.
            sb.Append("  NombreEnfants: ").Append(NombreEnfants).Append("\n");
            sb.Append("  CentreImpotsCode: ").Append(CentreImpotsCode).Append("\n");
            sb.Append("  MariageDate: ").Append(MariageDate).Append("\n");
            sb.Append("  MariageCodePostal: ").Append(MariageCodePostal).Append("\n");
            sb.Append("  MariageVille: ").Append(MariageVille).Append("\n");
            sb.Append("  MariagePays: ").Append(MariagePays).Append("\n");
            sb.Append("  IsContratMariage: ").Append(IsContratMariage).Append("\n");
            sb.Append("  NotaireNomContratMariage: ").Append(NotaireNomContratMariage).Append("\n");
            sb.Append("  NotaireCodePostalContratMariage: ").Append(NotaireCodePostalContratMariage).Append("\n");
            sb.Append("  NotaireVilleContratMariage: ").Append(NotaireVilleContratMariage).Append("\n");
            sb.Append("  ContratMariageDate: ").Append(ContratMariageDate).Append("\n");
            // The previous and current regime lines appear in the same order as in the
            // constructor, which makes a swapped pair easy to spot when reading the dump.
            sb.Append("  RegimeMatrimonialPrecedent: ").Append(RegimeMatrimonialPrecedent).Append("\n");
            sb.Append("  RegimeMatrimonialActuel: ").Append(RegimeMatrimonialActuel).Append("\n");
            sb.Append("  IsSeparationDeCorps: ").Append(IsSeparationDeCorps).Append("\n");
            sb.Append("  JugementDate: ").Append(JugementDate).Append("\n");
            sb.Append("  TribunalInstaceNom: ").Append(TribunalInstaceNom).Append("\n");
            sb.Append("  SituationComplementaire: ").Append(SituationComplementaire).Append("\n");
            sb.Append("  InformationDivorce: ").Append(InformationDivorce).Append("\n");
            sb.Append("  SituationMatrimonialeFidjiCode: ").Append(SituationMatrimonialeFidjiCode).Append("\n");
            sb.Append("  PacsDate: ").Append(PacsDate).Append("\n");
            sb.Append("  GreffeTribunalPacsNom: ").Append(GreffeTribunalPacsNom).Append("\n");
            sb.Append("  GreffeTribunalPacsNumeroExtensionTypeNomVoie: ").Append(GreffeTribunalPacsNumeroExtensionTypeNomVoie).Append("\n");
            sb.Append("  GreffeTribunalPacslieuDitBP: ").Append(GreffeTribunalPacslieuDitBP).Append("\n");
            sb.Append("  GreffeTribunalPacsCodePostal: ").Append(GreffeTribunalPacsCodePostal).Append("\n");
            sb.Append("  GreffeTribunalPacsVille: ").Append(GreffeTribunalPacsVille).Append("\n");
            sb.Append("  CodeLienParente: ").Append(CodeLienParente).Append("\n");
            sb.Append("  NumeroTel: ").Append(NumeroTel).Append("\n");
            sb.Append("  NumeroPortable: ").Append(NumeroPortable).Append("\n");
            sb.Append("  NumeroFax: ").Append(NumeroFax).Append("\n");
            sb.Append("  Mail: ").Append(Mail).Append("\n");
            sb.Append("  NumeroComptable: ").Append(NumeroComptable).Append("\n");
            sb.Append("  DivorceDeclaration: ").Append(DivorceDeclaration).Append("\n");
            sb.Append("  IsHistoriqueMatrimonial: ").Append(IsHistoriqueMatrimonial).Append("\n");
            sb.Append("  InterventionActe: ").Append(InterventionActe).Append("\n");
            sb.Append("  DenominationUsageBible: ").Append(DenominationUsageBible).Append("\n");
            sb.Append("  VariablePacs: ").Append(VariablePacs).Append("\n");
            sb.Append("  ContratMariageRegimeLaHaye: ").Append(ContratMariageRegimeLaHaye).Append("\n");
            // DecesPays closes the field list. The order here follows the constructor, Equals and
            // GetHashCode, which helps when checking that a new property was added to all four.
            sb.Append("  DecesPays: ").Append(DecesPays).Append("\n");
            // The closing brace has its own newline, so the result always ends in "}\n".
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public override string ToJson()
        {
            // Json.NET sees [DataContract] on the class, so it writes only members marked
            // [DataMember], under their Name values, and EmitDefaultValue=false makes it skip
            // members that are null. An object built with only two non-null arguments therefore
            // contributes just those two of this class's keys, and the output is pretty-printed
            // across lines.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // An argument that is not a JsonClientPhysiqueFichierPlat, or a type derived from it,
            // becomes null through the as cast, and the typed overload then returns false. A null
            // argument takes the same path.
            return this.Equals(input as JsonClientPhysiqueFichierPlat);
        }

        /// <summary>
        /// Returns true if JsonClientPhysiqueFichierPlat instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonClientPhysiqueFichierPlat to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonClientPhysiqueFichierPlat input)
        {
            // A null argument is never equal. Passing an object to itself is not short-cut: it
            // goes through the full comparison below like any other input.
            if (input == null)
                return false;

            // The result is one && chain, evaluated left to right, that stops at the first false
            // term. Each field term holds when == says the two sides are equal, which includes
            // both being null, or when this side is non-null and its Equals accepts the other
            // side, so null only ever matches null. Strings compare ordinally and
            // case-sensitively, so "abc" against "ABC" fails at NomPatronymique. The
            // base.Equals(input) terms mean the base class's Equals must also return true for two
            // objects to match.
            return base.Equals(input) && 
                (
                    this.Titre == input.Titre ||
                    (this.Titre != null &&
                    this.Titre.Equals(input.Titre))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.NomPatronymique == input.NomPatronymique ||
                    (this.NomPatronymique != null &&
                    this.NomPatronymique.Equals(input.NomPatronymique))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.PremierPrenom == input.PremierPrenom ||
                    (this.PremierPrenom != null &&
                    this.PremierPrenom.Equals(input.PremierPrenom))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.AutresPrenoms == input.AutresPrenoms ||
                    (this.AutresPrenoms != null &&
                    this.AutresPrenoms.Equals(input.AutresPrenoms))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.NomPrenomAutresPrenoms == input.NomPrenomAutresPrenoms ||
                    (this.NomPrenomAutresPrenoms != null &&
                    this.NomPrenomAutresPrenoms.Equals(input.NomPrenomAutresPrenoms))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.NaissanceDate == input.NaissanceDate ||
                    (this.NaissanceDate != null &&
                    this.NaissanceDate.Equals(input.NaissanceDate))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.NaissanceCodePostal == input.NaissanceCodePostal ||
                    (this.NaissanceCodePostal != null &&
                    this.NaissanceCodePostal.Equals(input.NaissanceCodePostal))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.NaissanceCodeInsee == input.NaissanceCodeInsee ||
                    (this.NaissanceCodeInsee != null &&
                    this.NaissanceCodeInsee.Equals(input.NaissanceCodeInsee))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.NaissanceVille == input.NaissanceVille ||
                    (this.NaissanceVille != null &&
                    this.NaissanceVille.Equals(input.NaissanceVille))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.NaissancePays == input.NaissancePays ||
                    (this.NaissancePays != null &&
                    this.NaissancePays.Equals(input.NaissancePays))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.IsFrancais == input.IsFrancais ||
                    (this.IsFrancais != null &&
                    this.IsFrancais.Equals(input.IsFrancais))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.Nationalite == input.Nationalite ||
                    (this.Nationalite != null &&
                    this.Nationalite.Equals(input.Nationalite))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.Capacite == input.Capacite ||
                    (this.Capacite != null &&
                    this.Capacite.Equals(input.Capacite))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.EtatCivil == input.EtatCivil ||
                    (this.EtatCivil != null &&
                    this.EtatCivil.Equals(input.EtatCivil))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.IsDecede == input.IsDecede ||
                    (this.IsDecede != null &&
                    this.IsDecede.Equals(input.IsDecede))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.DecesDate == input.DecesDate ||
                    (this.DecesDate != null &&
                    this.DecesDate.Equals(input.DecesDate))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.DecesCodePostal == input.DecesCodePostal ||
                    (this.DecesCodePostal != null &&
                    this.DecesCodePostal.Equals(input.DecesCodePostal))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.DecesVille == input.DecesVille ||
                    (this.DecesVille != null &&
                    this.DecesVille.Equals(input.DecesVille))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.MandatProtection == input.MandatProtection ||
                    (this.MandatProtection != null &&
                    this.MandatProtection.Equals(input.MandatProtection))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null &&
                    this.Adresse.Equals(input.Adresse))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.Profession == input.Profession ||
                    (this.Profession != null &&
                    this.Profession.Equals(input.Profession))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.NombreEnfants == input.NombreEnfants ||
                    (this.NombreEnfants != null &&
                    this.NombreEnfants.Equals(input.NombreEnfants))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.CentreImpotsCode == input.CentreImpotsCode ||
                    (this.CentreImpotsCode != null &&
                    this.CentreImpotsCode.Equals(input.CentreImpotsCode))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.MariageDate == input.MariageDate ||
                    (this.MariageDate != null &&
                    this.MariageDate.Equals(input.MariageDate))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.MariageCodePostal == input.MariageCodePostal ||
                    (this.MariageCodePostal != null &&
                    this.MariageCodePostal.Equals(input.MariageCodePostal))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.MariageVille == input.MariageVille ||
                    (this.MariageVille != null &&
                    this.MariageVille.Equals(input.MariageVille))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.MariagePays == input.MariagePays ||
                    (this.MariagePays != null &&
                    this.MariagePays.Equals(input.MariagePays))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.IsContratMariage == input.IsContratMariage ||
                    (this.IsContratMariage != null &&
                    this.IsContratMariage.Equals(input.IsContratMariage))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.NotaireNomContratMariage == input.NotaireNomContratMariage ||
                    (this.NotaireNomContratMariage != null &&
                    this.NotaireNomContratMariage.Equals(input.NotaireNomContratMariage))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.NotaireCodePostalContratMariage == input.NotaireCodePostalContratMariage ||
                    (this.NotaireCodePostalContratMariage != null &&
                    this.NotaireCodePostalContratMariage.Equals(input.NotaireCodePostalContratMariage))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.NotaireVilleContratMariage == input.NotaireVilleContratMariage ||
                    (this.NotaireVilleContratMariage != null &&
                    this.NotaireVilleContratMariage.Equals(input.NotaireVilleContratMariage))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.ContratMariageDate == input.ContratMariageDate ||
                    (this.ContratMariageDate != null &&
                    this.ContratMariageDate.Equals(input.ContratMariageDate))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.RegimeMatrimonialPrecedent == input.RegimeMatrimonialPrecedent ||
                    (this.RegimeMatrimonialPrecedent != null &&
                    this.RegimeMatrimonialPrecedent.Equals(input.RegimeMatrimonialPrecedent))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.RegimeMatrimonialActuel == input.RegimeMatrimonialActuel ||
                    (this.RegimeMatrimonialActuel != null &&
                    this.RegimeMatrimonialActuel.Equals(input.RegimeMatrimonialActuel))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.IsSeparationDeCorps == input.IsSeparationDeCorps ||
                    (this.IsSeparationDeCorps != null &&
                    this.IsSeparationDeCorps.Equals(input.IsSeparationDeCorps))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.JugementDate == input.JugementDate ||
                    (this.JugementDate != null &&
                    this.JugementDate.Equals(input.JugementDate))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.TribunalInstaceNom == input.TribunalInstaceNom ||
                    (this.TribunalInstaceNom != null &&
                    this.TribunalInstaceNom.Equals(input.TribunalInstaceNom))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.SituationComplementaire == input.SituationComplementaire ||
                    (this.SituationComplementaire != null &&
                    this.SituationComplementaire.Equals(input.SituationComplementaire))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.InformationDivorce == input.InformationDivorce ||
                    (this.InformationDivorce != null &&
                    this.InformationDivorce.Equals(input.InformationDivorce))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.SituationMatrimonialeFidjiCode == input.SituationMatrimonialeFidjiCode ||
                    (this.SituationMatrimonialeFidjiCode != null &&
                    this.SituationMatrimonialeFidjiCode.Equals(input.SituationMatrimonialeFidjiCode))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.PacsDate == input.PacsDate ||
                    (this.PacsDate != null &&
                    this.PacsDate.Equals(input.PacsDate))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.GreffeTribunalPacsNom == input.GreffeTribunalPacsNom ||
                    (this.GreffeTribunalPacsNom != null &&
                    this.GreffeTribunalPacsNom.Equals(input.GreffeTribunalPacsNom))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.GreffeTribunalPacsNumeroExtensionTypeNomVoie == input.GreffeTribunalPacsNumeroExtensionTypeNomVoie ||
                    (this.GreffeTribunalPacsNumeroExtensionTypeNomVoie != null &&
                    this.GreffeTribunalPacsNumeroExtensionTypeNomVoie.Equals(input.GreffeTribunalPacsNumeroExtensionTypeNomVoie))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.GreffeTribunalPacslieuDitBP == input.GreffeTribunalPacslieuDitBP ||
                    (this.GreffeTribunalPacslieuDitBP != null &&
                    this.GreffeTribunalPacslieuDitBP.Equals(input.GreffeTribunalPacslieuDitBP))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.GreffeTribunalPacsCodePostal == input.GreffeTribunalPacsCodePostal ||
                    (this.GreffeTribunalPacsCodePostal != null &&
                    this.GreffeTribunalPacsCodePostal.Equals(input.GreffeTribunalPacsCodePostal))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.GreffeTribunalPacsVille == input.GreffeTribunalPacsVille ||
                    (this.GreffeTribunalPacsVille != null &&
                    this.GreffeTribunalPacsVille.Equals(input.GreffeTribunalPacsVille))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.CodeLienParente == input.CodeLienParente ||
                    (this.CodeLienParente != null &&
                    this.CodeLienParente.Equals(input.CodeLienParente))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.NumeroTel == input.NumeroTel ||
                    (this.NumeroTel != null &&
                    this.NumeroTel.Equals(input.NumeroTel))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.NumeroPortable == input.NumeroPortable ||
                    (this.NumeroPortable != null &&
                    this.NumeroPortable.Equals(input.NumeroPortable))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.NumeroFax == input.NumeroFax ||
                    (this.NumeroFax != null &&
                    this.NumeroFax.Equals(input.NumeroFax))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.Mail == input.Mail ||
                    (this.Mail != null &&
                    this.Mail.Equals(input.Mail))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.NumeroComptable == input.NumeroComptable ||
                    (this.NumeroComptable != null &&
                    this.NumeroComptable.Equals(input.NumeroComptable))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.DivorceDeclaration == input.DivorceDeclaration ||
                    (this.DivorceDeclaration != null &&
                    this.DivorceDeclaration.Equals(input.DivorceDeclaration))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.IsHistoriqueMatrimonial == input.IsHistoriqueMatrimonial ||
                    (this.IsHistoriqueMatrimonial != null &&
                    this.IsHistoriqueMatrimonial.Equals(input.IsHistoriqueMatrimonial))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.InterventionActe == input.InterventionActe ||
                    (this.InterventionActe != null &&
                    this.InterventionActe.Equals(input.InterventionActe))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.DenominationUsageBible == input.DenominationUsageBible ||
                    (this.DenominationUsageBible != null &&
                    this.DenominationUsageBible.Equals(input.DenominationUsageBible))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.VariablePacs == input.VariablePacs ||
                    (this.VariablePacs != null &&
                    this.VariablePacs.Equals(input.VariablePacs))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.ContratMariageRegimeLaHaye == input.ContratMariageRegimeLaHaye ||
                    (this.ContratMariageRegimeLaHaye != null &&
                    this.ContratMariageRegimeLaHaye.Equals(input.ContratMariageRegimeLaHaye))
                ) && 
                (
                    base.Equals(input)
                ) && 
                (
                    this.DecesPays == input.DecesPays ||
                    (this.DecesPays != null &&
                    this.DecesPays.Equals(input.DecesPays))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Wrapping is needed because the running value is multiplied by 59 once for each of up
            // to 59 set fields, so it leaves the int range after a few steps, and in a checked
            // context that would throw OverflowException. Here int.MaxValue * 59 simply wraps to
            // 2147483589.
            unchecked // Overflow is fine, just wrap
            {
                // The seed is the base class's hash, so equal objects start from the same seed
                // only if the base class's GetHashCode agrees with its Equals. Each non-null field
                // below is then folded in as hashCode * 59 + fieldHash.
                int hashCode = base.GetHashCode();
                // A worked example shows why order matters: with a seed of 7, a first field
                // hashing to 2 and a second hashing to 3, the result is (7 * 59 + 2) * 59 + 3 =
                // 24488. Swapping the two fields gives (7 * 59 + 3) * 59 + 2 = 24546. Reordering
                // these steps changes the hash values but not equality.
                if (this.Titre != null)
                    hashCode = hashCode * 59 + this.Titre.GetHashCode();
                // A null field is skipped entirely and not mixed in as zero, so it adds no
                // multiplication. With a seed s and only NomPatronymique set among the fields, the
                // result is s * 59 + hash(NomPatronymique).
                if (this.NomPatronymique != null)
                    hashCode = hashCode * 59 + this.NomPatronymique.GetHashCode();
                if (this.PremierPrenom != null)
                    hashCode = hashCode * 59 + this.PremierPrenom.GetHashCode();
                if (this.AutresPrenoms != null)
                    hashCode = hashCode * 59 + this.AutresPrenoms.GetHashCode();
                if (this.NomPrenomAutresPrenoms != null)
                    hashCode = hashCode * 59 + this.NomPrenomAutresPrenoms.GetHashCode();
                // String fields contribute string.GetHashCode, which follows the same ordinal
                // rules as the string Equals used above. Text that Equals treats as equal
                // therefore always hashes the same way.
                if (this.NaissanceDate != null)
                    hashCode = hashCode * 59 + this.NaissanceDate.GetHashCode();
                if (this.NaissanceCodePostal != null)
                    hashCode = hashCode * 59 + this.NaissanceCodePostal.GetHashCode();
                if (this.NaissanceCodeInsee != null)
                    hashCode = hashCode * 59 + this.NaissanceCodeInsee.GetHashCode();
                if (this.NaissanceVille != null)
                    hashCode = hashCode * 59 + this.NaissanceVille.GetHashCode();
                if (this.NaissancePays != null)
                    hashCode = hashCode * 59 + this.NaissancePays.GetHashCode();
                // For a bool?, the null check means HasValue, and the hash of a set value is 1 for
                // true and 0 for false. From a running value h, a false flag gives h * 59, while a
                // null flag leaves h untouched, so false and null still change the result
                // differently.
                if (this.IsFrancais != null)
                    hashCode = hashCode * 59 + this.IsFrancais.GetHashCode();
                if (this.Nationalite != null)
                    hashCode = hashCode * 59 + this.Nationalite.GetHashCode();
                // Model-typed fields contribute their own GetHashCode. This method stays
                // consistent with Equals above only if each of those types hashes equal instances
                // to the same value.
                if (this.Capacite != null)
                    hashCode = hashCode * 59 + this.Capacite.GetHashCode();
                if (this.EtatCivil != null)
                    hashCode = hashCode * 59 + this.EtatCivil.GetHashCode();
                if (this.IsDecede != null)
                    hashCode = hashCode * 59 + this.IsDecede.GetHashCode();
                if (this.DecesDate != null)
                    hashCode = hashCode * 59 + this.DecesDate.GetHashCode();
                if (this.DecesCodePostal != null)
                    hashCode = hashCode * 59 + this.DecesCodePostal.GetHashCode();
                if (this.DecesVille != null)
                    hashCode = hashCode * 59 + this.DecesVille.GetHashCode();
                if (this.MandatProtection != null)
                    hashCode = hashCode * 59 + this.MandatProtection.GetHashCode();
                // Adresse is hashed as one value through the nested object's GetHashCode, in the
                // same way Equals compares it as a whole.
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + this.Adresse.GetHashCode();
                if (this.Profession != null)
                    hashCode = hashCode * 59 + this.Profession.GetHashCode();
                // NombreEnfants is hashed as text, so "2" and "02" are treated as different inputs
                // here just as they are in Equals.
                if (this.NombreEnfants != null)
                    hashCode = hashCode * 59 + this.NombreEnfants.GetHashCode();
                if (this.CentreImpotsCode != null)
                    hashCode = hashCode * 59 + this.CentreImpotsCode.GetHashCode();
                if (this.MariageDate != null)
                    hashCode = hashCode * 59 + this.MariageDate.GetHashCode();
                if (this.MariageCodePostal != null)
                    hashCode = hashCode * 59 + this.MariageCodePostal.GetHashCode();
                if (this.MariageVille != null)
                    hashCode = hashCode * 59 + this.MariageVille.GetHashCode();
                if (this.MariagePays != null)
                    hashCode = hashCode * 59 + this.MariagePays.GetHashCode();
                if (this.IsContratMariage != null)
                    hashCode = hashCode * 59 + this.IsContratMariage.GetHashCode();
                if (this.NotaireNomContratMariage != null)
                    hashCode = hashCode * 59 + this.NotaireNomContratMariage.GetHashCode();
                if (this.NotaireCodePostalContratMariage != null)
                    hashCode = hashCode * 59 + this.NotaireCodePostalContratMariage.GetHashCode();
                if (this.NotaireVilleContratMariage != null)
                    hashCode = hashCode * 59 + this.NotaireVilleContratMariage.GetHashCode();
                if (this.ContratMariageDate != null)
                    hashCode = hashCode * 59 + this.ContratMariageDate.GetHashCode();
                // The two regime fields are folded in at different positions, so swapping the
                // previous and current regimes usually changes the hash, just as Equals treats the
                // swapped pair as different.
                if (this.RegimeMatrimonialPrecedent != null)
                    hashCode = hashCode * 59 + this.RegimeMatrimonialPrecedent.GetHashCode();
                if (this.RegimeMatrimonialActuel != null)
                    hashCode = hashCode * 59 + this.RegimeMatrimonialActuel.GetHashCode();
                if (this.IsSeparationDeCorps != null)
                    hashCode = hashCode * 59 + this.IsSeparationDeCorps.GetHashCode();
                if (this.JugementDate != null)
                    hashCode = hashCode * 59 + this.JugementDate.GetHashCode();
                if (this.TribunalInstaceNom != null)
                    hashCode = hashCode * 59 + this.TribunalInstaceNom.GetHashCode();
                if (this.SituationComplementaire != null)
                    hashCode = hashCode * 59 + this.SituationComplementaire.GetHashCode();
                if (this.InformationDivorce != null)
                    hashCode = hashCode * 59 + this.InformationDivorce.GetHashCode();
                if (this.SituationMatrimonialeFidjiCode != null)
                    hashCode = hashCode * 59 + this.SituationMatrimonialeFidjiCode.GetHashCode();
                if (this.PacsDate != null)
                    hashCode = hashCode * 59 + this.PacsDate.GetHashCode();
                if (this.GreffeTribunalPacsNom != null)
                    hashCode = hashCode * 59 + this.GreffeTribunalPacsNom.GetHashCode();
                if (this.GreffeTribunalPacsNumeroExtensionTypeNomVoie != null)
                    hashCode = hashCode * 59 + this.GreffeTribunalPacsNumeroExtensionTypeNomVoie.GetHashCode();
                if (this.GreffeTribunalPacslieuDitBP != null)
                    hashCode = hashCode * 59 + this.GreffeTribunalPacslieuDitBP.GetHashCode();
                if (this.GreffeTribunalPacsCodePostal != null)
                    hashCode = hashCode * 59 + this.GreffeTribunalPacsCodePostal.GetHashCode();
                if (this.GreffeTribunalPacsVille != null)
                    hashCode = hashCode * 59 + this.GreffeTribunalPacsVille.GetHashCode();
                if (this.CodeLienParente != null)
                    hashCode = hashCode * 59 + this.CodeLienParente.GetHashCode();
                if (this.NumeroTel != null)
                    hashCode = hashCode * 59 + this.NumeroTel.GetHashCode();
                if (this.NumeroPortable != null)
                    hashCode = hashCode * 59 + this.NumeroPortable.GetHashCode();
                if (this.NumeroFax != null)
                    hashCode = hashCode * 59 + this.NumeroFax.GetHashCode();
                if (this.Mail != null)
                    hashCode = hashCode * 59 + this.Mail.GetHashCode();
                if (this.NumeroComptable != null)
                    hashCode = hashCode * 59 + this.NumeroComptable.GetHashCode();
                if (this.DivorceDeclaration != null)
                    hashCode = hashCode * 59 + this.DivorceDeclaration.GetHashCode();
                if (this.IsHistoriqueMatrimonial != null)
                    hashCode = hashCode * 59 + this.IsHistoriqueMatrimonial.GetHashCode();
                if (this.InterventionActe != null)
                    hashCode = hashCode * 59 + this.InterventionActe.GetHashCode();
                if (this.DenominationUsageBible != null)
                    hashCode = hashCode * 59 + this.DenominationUsageBible.GetHashCode();
                if (this.VariablePacs != null)
                    hashCode = hashCode * 59 + this.VariablePacs.GetHashCode();
                if (this.ContratMariageRegimeLaHaye != null)
                    hashCode = hashCode * 59 + this.ContratMariageRegimeLaHaye.GetHashCode();
                // DecesPays is the last field folded in. Any property hashed here must also be
                // compared in Equals, or two objects that Equals accepts could hash differently
                // and be missed by dictionary and hash-set lookups.
                if (this.DecesPays != null)
                    hashCode = hashCode * 59 + this.DecesPays.GetHashCode();
                // The result can be any int, including a negative one, because of the wrapping
                // arithmetic. It depends on settable properties, so changing a property while the
                // object is a key in a dictionary or a member of a hash set makes later lookups
                // miss it.
                return hashCode;
            }
        }

    }
}
