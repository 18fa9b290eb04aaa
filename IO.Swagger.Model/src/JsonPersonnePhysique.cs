/*
 * Holds one record of about sixty optional fields so it can move to and from JSON: mostly strings,
 * nullable decimals and nullable booleans, plus a few nested model objects and a list of strings.
 * The data contract attributes give each property its camel-case JSON name and ask serializers to
 * leave out members that are still null. The parameterless constructor leaves every field null,
 * while the long one copies each argument into its property without checks or conversion. Equals
 * and GetHashCode walk the same fields, so instances can act as keys in dictionaries and sets.
 * ToString and ToJson give readable and JSON views, and Validate reports no errors.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonPersonnePhysique
    /// </summary>
    [DataContract]
    public class JsonPersonnePhysique : IEquatable<JsonPersonnePhysique>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPersonnePhysique" /> class.
        /// </summary>
        public JsonPersonnePhysique()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPersonnePhysique" /> class.
        /// </summary>
        /// <param name="personnePhysiqueId">personnePhysiqueId.</param>
        /// <param name="titre">titre.</param>
        /// <param name="nom">nom.</param>
        /// <param name="prenom">prenom.</param>
        /// <param name="autrePrenom">autrePrenom.</param>
        /// <param name="naissanceDate">naissanceDate.</param>
        /// <param name="naissanceCodePostal">naissanceCodePostal.</param>
        /// <param name="naissanceVille">naissanceVille.</param>
        /// <param name="naissancePays">naissancePays.</param>
        /// <param name="isFrancais">isFrancais.</param>
        /// <param name="nationalite">nationalite.</param>
        /// <param name="capacite">capacite.</param>
        /// <param name="mandatProtection">mandatProtection.</param>
        /// <param name="numeroCompteComptable">numeroCompteComptable.</param>
        /// <param name="etatCivil">etatCivil.</param>
        /// <param name="relationMatId">relationMatId.</param>
        /// <param name="situationComplementaire">situationComplementaire.</param>
        /// <param name="pacsDate">pacsDate.</param>
        /// <param name="pacsNumeroGreffe">pacsNumeroGreffe.</param>
        /// <param name="conjointId">conjointId.</param>
        /// <param name="decesDate">decesDate.</param>
        /// <param name="decesCodePostal">decesCodePostal.</param>
        /// <param name="decesVille">decesVille.</param>
        /// <param name="adresse">adresse.</param>
        /// <param name="profession">profession.</param>
        /// <param name="secteurActiviteLibelleId">secteurActiviteLibelleId.</param>
        /// <param name="numeroTelPro">numeroTelPro.</param>
        /// <param name="numeroFaxPro">numeroFaxPro.</param>
        /// <param name="adresseMailPro">adresseMailPro.</param>
        /// <param name="nombreEnfants">nombreEnfants.</param>
        /// <param name="regimeFiscalLibelleId">regimeFiscalLibelleId.</param>
        /// <param name="centreImpotsLibelleId">centreImpotsLibelleId.</param>
        /// <param name="isIsf">isIsf.</param>
        /// <param name="isClient">isClient.</param>
        /// <param name="isValide">isValide.</param>
        /// <param name="creationDate">creationDate.</param>
        /// <param name="dernierConjointId">dernierConjointId.</param>
        /// <param name="modificationDate">modificationDate.</param>
        /// <param name="numeroTelPro2">numeroTelPro2.</param>
        /// <param name="adresseSecondaireId">adresseSecondaireId.</param>
        /// <param name="isUniqueNoce">isUniqueNoce.</param>
        /// <param name="notairePacs">notairePacs.</param>
        /// <param name="notairePacsCodePostal">notairePacsCodePostal.</param>
        /// <param name="notairePacsVille">notairePacsVille.</param>
        /// <param name="denominationCourrier">denominationCourrier.</param>
        /// <param name="isDenominationCourrierActif">isDenominationCourrierActif.</param>
        /// <param name="aliasActe">aliasActe.</param>
        /// <param name="isAliasActeActif">isAliasActeActif.</param>
        /// <param name="correspondanceAdresse">correspondanceAdresse.</param>
        /// <param name="decesPays">decesPays.</param>
        /// <param name="inseeCode">inseeCode.</param>
        /// <param name="mairiePacsCodePostal">mairiePacsCodePostal.</param>
        /// <param name="mairiePacsVille">mairiePacsVille.</param>
        /// <param name="repriseSoft">repriseSoft.</param>
        /// <param name="repriseCrpcen">repriseCrpcen.</param>
        /// <param name="repriseId">repriseId.</param>
        /// <param name="interopId">interopId.</param>
        /// <param name="partenairesId">partenairesId.</param>
        public JsonPersonnePhysique(decimal? personnePhysiqueId = default(decimal?), JsonTitre titre = default(JsonTitre), string nom = default(string), string prenom = default(string), string autrePrenom = default(string), string naissanceDate = default(string), string naissanceCodePostal = default(string), string naissanceVille = default(string), string naissancePays = default(string), bool? isFrancais = default(bool?), string nationalite = default(string), JsonCapacite capacite = default(JsonCapacite), JsonMandatProtection mandatProtection = default(JsonMandatProtection), decimal? numeroCompteComptable = default(decimal?), JsonEtatCivil etatCivil = default(JsonEtatCivil), decimal? relationMatId = default(decimal?), JsonSituationComplementaire situationComplementaire = default(JsonSituationComplementaire), string pacsDate = default(string), decimal? pacsNumeroGreffe = default(decimal?), decimal? conjointId = default(decimal?), string decesDate = default(string), string decesCodePostal = default(string), string decesVille = default(string), JsonAdresse adresse = default(JsonAdresse), string profession = default(string), decimal? secteurActiviteLibelleId = default(decimal?), string numeroTelPro = default(string), string numeroFaxPro = default(string), string adresseMailPro = default(string), string nombreEnfants = default(string), decimal? regimeFiscalLibelleId = default(decimal?), decimal? centreImpotsLibelleId = default(decimal?), bool? isIsf = default(bool?), bool? isClient = default(bool?), bool? isValide = default(bool?), string creationDate = default(string), decimal? dernierConjointId = default(decimal?), string modificationDate = default(string), string numeroTelPro2 = default(string), decimal? adresseSecondaireId = default(decimal?), bool? isUniqueNoce = default(bool?), string notairePacs = default(string), string notairePacsCodePostal = default(string), string notairePacsVille = default(string), string denominationCourrier = default(string), bool? isDenominationCourrierActif = default(bool?), string aliasActe = default(string), bool? isAliasActeActif = default(bool?), JsonAdresseCorrespondance correspondanceAdresse = default(JsonAdresseCorrespondance), string decesPays = default(string), string inseeCode = default(string), string mairiePacsCodePostal = default(string), string mairiePacsVille = default(string), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string), string interopId = default(string), List<string> partenairesId = default(List<string>))
        {
            // Arguments are copied straight into the properties with no null checks, trimming or
            // conversion, and every parameter is optional. Any argument left out stays null, so
            // GetHashCode skips it and ToJson omits it. For example, new JsonPersonnePhysique(nom:
            // "abc") yields an object whose only non-null field is Nom.
            this.PersonnePhysiqueId = personnePhysiqueId;
            // Titre is a nested model object stored by reference, not copied. The caller and this
            // instance share it, so a change made through either one shows in both and alters this
            // record's Equals and GetHashCode results.
            this.Titre = titre;
            // Names are kept exactly as given. Equals later compares strings ordinally and
            // case-sensitively, so "abc" and "ABC" count as different values.
            this.Nom = nom;
            this.Prenom = prenom;
            this.AutrePrenom = autrePrenom;
            // Dates are plain strings and are never parsed here. Whatever format the caller
            // supplies is kept, printed and compared as text, so two spellings of the same day are
            // unequal.
            this.NaissanceDate = naissanceDate;
            // Postal codes are strings, so leading zeros survive and comparison is by exact text.
            this.NaissanceCodePostal = naissanceCodePostal;
            this.NaissanceVille = naissanceVille;
            this.NaissancePays = naissancePays;
            // The nullable flag has three states, and Equals treats null, false and true as
            // distinct. Only null is skipped by GetHashCode and left out of the JSON. A false
            // value is written and hashed like any other.
            this.IsFrancais = isFrancais;
            // Nationalite and IsFrancais are stored independently. Nothing here checks that they
            // agree, so any combination is accepted.
            this.Nationalite = nationalite;
            // Capacite and MandatProtection are shared nested objects, like Titre. This class
            // compares and hashes them only through their own Equals and GetHashCode.
            this.Capacite = capacite;
            this.MandatProtection = mandatProtection;
            // A decimal keeps its scale. An account number of 12 and one of 12.0 are equal for
            // Equals but print differently in ToString.
            this.NumeroCompteComptable = numeroCompteComptable;
            this.EtatCivil = etatCivil;
            // Identifier fields such as RelationMatId and ConjointId are bare numbers. Nothing in
            // this class looks them up or checks that they refer to anything.
            this.RelationMatId = relationMatId;
            this.SituationComplementaire = situationComplementaire;
            this.PacsDate = pacsDate;
            this.PacsNumeroGreffe = pacsNumeroGreffe;
            // ConjointId and DernierConjointId are separate values with no link enforced between
            // them, so they may hold the same number or different ones.
            this.ConjointId = conjointId;
            this.DecesDate = decesDate;
            this.DecesCodePostal = decesCodePostal;
            this.DecesVille = decesVille;
            // Adresse and CorrespondanceAdresse have separate model types, and each is stored by
            // reference.
            this.Adresse = adresse;
            this.Profession = profession;
            this.SecteurActiviteLibelleId = secteurActiviteLibelleId;
            this.NumeroTelPro = numeroTelPro;
            this.NumeroFaxPro = numeroFaxPro;
            this.AdresseMailPro = adresseMailPro;
            // NombreEnfants is a string, not a number, so no range is enforced. "2" and "02" are
            // different values for Equals and GetHashCode.
            this.NombreEnfants = nombreEnfants;
            this.RegimeFiscalLibelleId = regimeFiscalLibelleId;
            this.CentreImpotsLibelleId = centreImpotsLibelleId;
            this.IsIsf = isIsf;
            this.IsClient = isClient;
            this.IsValide = isValide;
            // CreationDate and ModificationDate come only from the arguments. Nothing here stamps
            // them with the current time or updates them when a property changes.
            this.CreationDate = creationDate;
            this.DernierConjointId = dernierConjointId;
            this.ModificationDate = modificationDate;
            this.NumeroTelPro2 = numeroTelPro2;
            this.AdresseSecondaireId = adresseSecondaireId;
            this.IsUniqueNoce = isUniqueNoce;
            this.NotairePacs = notairePacs;
            this.NotairePacsCodePostal = notairePacsCodePostal;
            this.NotairePacsVille = notairePacsVille;
            this.DenominationCourrier = denominationCourrier;
            // The active flag and DenominationCourrier are stored independently, so a true flag
            // with a null text, or a text with a false flag, is accepted as is. The same holds for
            // AliasActe and IsAliasActeActif.
            this.IsDenominationCourrierActif = isDenominationCourrierActif;
            this.AliasActe = aliasActe;
            this.IsAliasActeActif = isAliasActeActif;
            this.CorrespondanceAdresse = correspondanceAdresse;
            this.DecesPays = decesPays;
            this.InseeCode = inseeCode;
            this.MairiePacsCodePostal = mairiePacsCodePostal;
            this.MairiePacsVille = mairiePacsVille;
            // The Reprise fields and InteropId are free text carried through unchanged. They take
            // part in equality and hashing like every other field.
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
            this.InteropId = interopId;
            // The list reference itself is stored, not a copy. Adding or removing entries through
            // the caller's list later changes this instance's Equals and GetHashCode results. A
            // null argument is not equal to an empty list, and it is omitted from the JSON,
            // whereas an empty list is written as [].
            this.PartenairesId = partenairesId;
        }
        
        /// <summary>
        /// Gets or Sets PersonnePhysiqueId
        /// </summary>
        [DataMember(Name="personnePhysiqueId", EmitDefaultValue=false)]
        public decimal? PersonnePhysiqueId { get; set; }
        /// <summary>
        /// Gets or Sets Titre
        /// </summary>
        [DataMember(Name="titre", EmitDefaultValue=false)]
        public JsonTitre Titre { get; set; }
        /// <summary>
        /// Gets or Sets Nom
        /// </summary>
        [DataMember(Name="nom", EmitDefaultValue=false)]
        public string Nom { get; set; }
        /// <summary>
        /// Gets or Sets Prenom
        /// </summary>
        [DataMember(Name="prenom", EmitDefaultValue=false)]
        public string Prenom { get; set; }
        /// <summary>
        /// Gets or Sets AutrePrenom
        /// </summary>
        [DataMember(Name="autrePrenom", EmitDefaultValue=false)]
        public string AutrePrenom { get; set; }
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
        /// Gets or Sets MandatProtection
        /// </summary>
        [DataMember(Name="mandatProtection", EmitDefaultValue=false)]
        public JsonMandatProtection MandatProtection { get; set; }
        /// <summary>
        /// Gets or Sets NumeroCompteComptable
        /// </summary>
        [DataMember(Name="numeroCompteComptable", EmitDefaultValue=false)]
        public decimal? NumeroCompteComptable { get; set; }
        /// <summary>
        /// Gets or Sets EtatCivil
        /// </summary>
        [DataMember(Name="etatCivil", EmitDefaultValue=false)]
        public JsonEtatCivil EtatCivil { get; set; }
        /// <summary>
        /// Gets or Sets RelationMatId
        /// </summary>
        [DataMember(Name="relationMatId", EmitDefaultValue=false)]
        public decimal? RelationMatId { get; set; }
        /// <summary>
        /// Gets or Sets SituationComplementaire
        /// </summary>
        [DataMember(Name="situationComplementaire", EmitDefaultValue=false)]
        public JsonSituationComplementaire SituationComplementaire { get; set; }
        /// <summary>
        /// Gets or Sets PacsDate
        /// </summary>
        [DataMember(Name="pacsDate", EmitDefaultValue=false)]
        public string PacsDate { get; set; }
        /// <summary>
        /// Gets or Sets PacsNumeroGreffe
        /// </summary>
        [DataMember(Name="pacsNumeroGreffe", EmitDefaultValue=false)]
        public decimal? PacsNumeroGreffe { get; set; }
        /// <summary>
        /// Gets or Sets ConjointId
        /// </summary>
        [DataMember(Name="conjointId", EmitDefaultValue=false)]
        public decimal? ConjointId { get; set; }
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
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public JsonAdresse Adresse { get; set; }
        /// <summary>
        /// Gets or Sets Profession
        /// </summary>
        [DataMember(Name="profession", EmitDefaultValue=false)]
        public string Profession { get; set; }
        /// <summary>
        /// Gets or Sets SecteurActiviteLibelleId
        /// </summary>
        [DataMember(Name="secteurActiviteLibelleId", EmitDefaultValue=false)]
        public decimal? SecteurActiviteLibelleId { get; set; }
        /// <summary>
        /// Gets or Sets NumeroTelPro
        /// </summary>
        [DataMember(Name="numeroTelPro", EmitDefaultValue=false)]
        public string NumeroTelPro { get; set; }
        /// <summary>
        /// Gets or Sets NumeroFaxPro
        /// </summary>
        [DataMember(Name="numeroFaxPro", EmitDefaultValue=false)]
        public string NumeroFaxPro { get; set; }
        /// <summary>
        /// Gets or Sets AdresseMailPro
        /// </summary>
        [DataMember(Name="adresseMailPro", EmitDefaultValue=false)]
        public string AdresseMailPro { get; set; }
        /// <summary>
        /// Gets or Sets NombreEnfants
        /// </summary>
        [DataMember(Name="nombreEnfants", EmitDefaultValue=false)]
        public string NombreEnfants { get; set; }
        /// <summary>
        /// Gets or Sets RegimeFiscalLibelleId
        /// </summary>
        [DataMember(Name="regimeFiscalLibelleId", EmitDefaultValue=false)]
        public decimal? RegimeFiscalLibelleId { get; set; }
        /// <summary>
        /// Gets or Sets CentreImpotsLibelleId
        /// </summary>
        [DataMember(Name="centreImpotsLibelleId", EmitDefaultValue=false)]
        public decimal? CentreImpotsLibelleId { get; set; }
        /// <summary>
        /// Gets or Sets IsIsf
        /// </summary>
        [DataMember(Name="isIsf", EmitDefaultValue=false)]
        public bool? IsIsf { get; set; }
        /// <summary>
        /// Gets or Sets IsClient
        /// </summary>
        [DataMember(Name="isClient", EmitDefaultValue=false)]
        public bool? IsClient { get; set; }
        /// <summary>
        /// Gets or Sets IsValide
        /// </summary>
        [DataMember(Name="isValide", EmitDefaultValue=false)]
        public bool? IsValide { get; set; }
        /// <summary>
        /// Gets or Sets CreationDate
        /// </summary>
        [DataMember(Name="creationDate", EmitDefaultValue=false)]
        public string CreationDate { get; set; }
        /// <summary>
        /// Gets or Sets DernierConjointId
        /// </summary>
        [DataMember(Name="dernierConjointId", EmitDefaultValue=false)]
        public decimal? DernierConjointId { get; set; }
        /// <summary>
        /// Gets or Sets ModificationDate
        /// </summary>
        [DataMember(Name="modificationDate", EmitDefaultValue=false)]
        public string ModificationDate { get; set; }
        /// <summary>
        /// Gets or Sets NumeroTelPro2
        /// </summary>
        [DataMember(Name="numeroTelPro2", EmitDefaultValue=false)]
        public string NumeroTelPro2 { get; set; }
        /// <summary>
        /// Gets or Sets AdresseSecondaireId
        /// </summary>
        [DataMember(Name="adresseSecondaireId", EmitDefaultValue=false)]
        public decimal? AdresseSecondaireId { get; set; }
        /// <summary>
        /// Gets or Sets IsUniqueNoce
        /// </summary>
        [DataMember(Name="isUniqueNoce", EmitDefaultValue=false)]
        public bool? IsUniqueNoce { get; set; }
        /// <summary>
        /// Gets or Sets NotairePacs
        /// </summary>
        [DataMember(Name="notairePacs", EmitDefaultValue=false)]
        public string NotairePacs { get; set; }
        /// <summary>
        /// Gets or Sets NotairePacsCodePostal
        /// </summary>
        [DataMember(Name="notairePacsCodePostal", EmitDefaultValue=false)]
        public string NotairePacsCodePostal { get; set; }
        /// <summary>
        /// Gets or Sets NotairePacsVille
        /// </summary>
        [DataMember(Name="notairePacsVille", EmitDefaultValue=false)]
        public string NotairePacsVille { get; set; }
        /// <summary>
        /// Gets or Sets DenominationCourrier
        /// </summary>
        [DataMember(Name="denominationCourrier", EmitDefaultValue=false)]
        public string DenominationCourrier { get; set; }
        /// <summary>
        /// Gets or Sets IsDenominationCourrierActif
        /// </summary>
        [DataMember(Name="isDenominationCourrierActif", EmitDefaultValue=false)]
        public bool? IsDenominationCourrierActif { get; set; }
        /// <summary>
        /// Gets or Sets AliasActe
        /// </summary>
        [DataMember(Name="aliasActe", EmitDefaultValue=false)]
        public string AliasActe { get; set; }
        /// <summary>
        /// Gets or Sets IsAliasActeActif
        /// </summary>
        [DataMember(Name="isAliasActeActif", EmitDefaultValue=false)]
        public bool? IsAliasActeActif { get; set; }
        /// <summary>
        /// Gets or Sets CorrespondanceAdresse
        /// </summary>
        [DataMember(Name="correspondanceAdresse", EmitDefaultValue=false)]
        public JsonAdresseCorrespondance CorrespondanceAdresse { get; set; }
        /// <summary>
        /// Gets or Sets DecesPays
        /// </summary>
        [DataMember(Name="decesPays", EmitDefaultValue=false)]
        public string DecesPays { get; set; }
        /// <summary>
        /// Gets or Sets InseeCode
        /// </summary>
        [DataMember(Name="inseeCode", EmitDefaultValue=false)]
        public string InseeCode { get; set; }
        /// <summary>
        /// Gets or Sets MairiePacsCodePostal
        /// </summary>
        [DataMember(Name="mairiePacsCodePostal", EmitDefaultValue=false)]
        public string MairiePacsCodePostal { get; set; }
        /// <summary>
        /// Gets or Sets MairiePacsVille
        /// </summary>
        [DataMember(Name="mairiePacsVille", EmitDefaultValue=false)]
        public string MairiePacsVille { get; set; }
        /// <summary>
        /// Gets or Sets RepriseSoft
        /// </summary>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }
        /// <summary>
        /// Gets or Sets RepriseCrpcen
        /// </summary>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }
        /// <summary>
        /// Gets or Sets RepriseId
        /// </summary>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }
        /// <summary>
        /// Gets or Sets InteropId
        /// </summary>
        [DataMember(Name="interopId", EmitDefaultValue=false)]
        public string InteropId { get; set; }
        /// <summary>
        /// Gets or Sets PartenairesId
        /// </summary>
        [DataMember(Name="partenairesId", EmitDefaultValue=false)]
        public List<string> PartenairesId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line text dump with one two-space-indented "Name: value" line per
            // property, in declaration order, and a closing brace. The layout is fixed and cannot
            // be parsed back into an object.
            var sb = new StringBuilder();
            // Every line ends in a bare "\n" whatever the platform, not Environment.NewLine.
            sb.Append("class JsonPersonnePhysique {\n");
            // Append(object) writes the value's own ToString, and a null property writes nothing
            // after its label. A missing identifier therefore shows as "  PersonnePhysiqueId: "
            // with an empty value. A decimal keeps its scale, so 5.00 prints as "5.00" while 5
            // prints as "5".
            sb.Append("  PersonnePhysiqueId: ").Append(PersonnePhysiqueId).Append("\n");
            // A nested model object is rendered by its own ToString, and whatever text that
            // returns is placed right after the label.
            sb.Append("  Titre: ").Append(Titre).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            sb.Append("  Prenom: ").Append(Prenom).Append("\n");
            sb.Append("  AutrePrenom: ").Append(AutrePrenom).Append("\n");
            // Date strings are printed exactly as stored, with no formatting applied.
            sb.Append("  NaissanceDate: ").Append(NaissanceDate).Append("\n");
            sb.Append("  NaissanceCodePostal: ").Append(NaissanceCodePostal).Append("\n");
            sb.Append("  NaissanceVille: ").Append(NaissanceVille).Append("\n");
            sb.Append("  NaissancePays: ").Append(NaissancePays).Append("\n");
            // A nullable boolean prints as True or False, or as nothing when null. A missing flag
            // therefore looks the same as a label followed by an empty string.
            sb.Append("  IsFrancais: ").Append(IsFrancais).Append("\n");
            sb.Append("  Nationalite: ").Append(Nationalite).Append("\n");
            sb.Append("  Capacite: ").Append(Capacite).Append("\n");
            sb.Append("  MandatProtection: ").Append(MandatProtection).Append("\n");
            // Decimal text follows the current culture, so under a French culture 1.5 prints as
            // "1,5". The output can differ between machines for the same object.
            sb.Append("  NumeroCompteComptable: ").Append(NumeroCompteComptable).Append("\n");
            sb.Append("  EtatCivil: ").Append(EtatCivil).Append("\n");
            sb.Append("  RelationMatId: ").Append(RelationMatId).Append("\n");
            sb.Append("  SituationComplementaire: ").Append(SituationComplementaire).Append("\n");
            sb.Append("  PacsDate: ").Append(PacsDate).Append("\n");
            sb.Append("  PacsNumeroGreffe: ").Append(PacsNumeroGreffe).Append("\n");
            sb.Append("  ConjointId: ").Append(ConjointId).Append("\n");
            sb.Append("  DecesDate: ").Append(DecesDate).Append("\n");
            sb.Append("  DecesCodePostal: ").Append(DecesCodePostal).Append("\n");
            sb.Append("  DecesVille: ").Append(DecesVille).Append("\n");
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  Profession: ").Append(Profession).Append("\n");
            sb.Append("  SecteurActiviteLibelleId: ").Append(SecteurActiviteLibelleId).Append("\n");
            sb.Append("  NumeroTelPro: ").Append(NumeroTelPro).Append("\n");
            sb.Append("  NumeroFaxPro: ").Append(NumeroFaxPro).Append("\n");
            sb.Append("  AdresseMailPro: ").Append(AdresseMailPro).Append("\n");
            // NombreEnfants is printed verbatim, because it is a string.
            sb.Append("  NombreEnfants: ").Append(NombreEnfants).Append("\n");
            sb.Append("  RegimeFiscalLibelleId: ").Append(RegimeFiscalLibelleId).Append("\n");
            sb.Append("  CentreImpotsLibelleId: ").Append(CentreImpotsLibelleId).Append("\n");
            sb.Append("  IsIsf: ").Append(IsIsf).Append("\n");
            sb.Append("  IsClient: ").Append(IsClient).Append("\n");
            sb.Append("  IsValide: ").Append(IsValide).Append("\n");
            sb.Append("  CreationDate: ").Append(CreationDate).Append("\n");
            sb.Append("  DernierConjointId: ").Append(DernierConjointId).Append("\n");
            sb.Append("  ModificationDate: ").Append(ModificationDate).Append("\n");
            sb.Append("  NumeroTelPro2: ").Append(NumeroTelPro2).Append("\n");
            sb.Append("  AdresseSecondaireId: ").Append(AdresseSecondaireId).Append("\n");
            sb.Append("  IsUniqueNoce: ").Append(IsUniqueNoce).Append("\n");
            sb.Append("  NotairePacs: ").Append(NotairePacs).Append("\n");
            sb.Append("  NotairePacsCodePostal: ").Append(NotairePacsCodePostal).Append("\n");
            sb.Append("  NotairePacsVille: ").Append(NotairePacsVille).Append("\n");
            sb.Append("  DenominationCourrier: ").Append(DenominationCourrier).Append("\n");
            sb.Append("  IsDenominationCourrierActif: ").Append(IsDenominationCourrierActif).Append("\n");
            sb.Append("  AliasActe: ").Append(AliasActe).Append("\n");
            sb.Append("  IsAliasActeActif: ").Append(IsAliasActeActif).Append("\n");
            sb.Append("  CorrespondanceAdresse: ").Append(CorrespondanceAdresse).Append("\n");
            sb.Append("  DecesPays: ").Append(DecesPays).Append("\n");
            sb.Append("  InseeCode: ").Append(InseeCode).Append("\n");
            sb.Append("  MairiePacsCodePostal: ").Append(MairiePacsCodePostal).Append("\n");
            sb.Append("  MairiePacsVille: ").Append(MairiePacsVille).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("  InteropId: ").Append(InteropId).Append("\n");
            // List<string> does not override ToString, so this line shows the list's type name and
            // not its entries. Use PartenairesId directly, or ToJson, to see the items.
            sb.Append("  PartenairesId: ").Append(PartenairesId).Append("\n");
            sb.Append("}\n");
            // A new string is built on each call and nothing is cached, so later property changes
            // show up on the next call.
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET honours the DataContract and DataMember attributes, so only the marked
            // properties are written, each under its camel-case name. Properties that are still
            // null are dropped because EmitDefaultValue is false. Formatting.Indented spreads the
            // result over several lines. The method is virtual, so a derived type can replace the
            // output.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns any argument that is not a JsonPersonnePhysique, or a type derived
            // from it, into null, and the typed overload reports null as unequal. Instances of
            // derived types pass the cast and are compared field by field like any other.
            return this.Equals(input as JsonPersonnePhysique);
        }

        /// <summary>
        /// Returns true if JsonPersonnePhysique instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPersonnePhysique to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPersonnePhysique input)
        {
            // A null argument is never equal, which keeps the comparisons below from
            // dereferencing it.
            if (input == null)
                return false;

            // Equality compares every field that GetHashCode folds in, so equal records always
            // share a hash code. Two null values of a field count as equal, and PartenairesId must
            // match item by item and in order.
            // Decimal comparison is by value, so an identifier of 5 matches one of 5.00.
            return 
                object.Equals(this.PersonnePhysiqueId, input.PersonnePhysiqueId) &&
                object.Equals(this.Titre, input.Titre) &&
                object.Equals(this.Nom, input.Nom) &&
                object.Equals(this.Prenom, input.Prenom) &&
                object.Equals(this.AutrePrenom, input.AutrePrenom) &&
                object.Equals(this.NaissanceDate, input.NaissanceDate) &&
                object.Equals(this.NaissanceCodePostal, input.NaissanceCodePostal) &&
                object.Equals(this.NaissanceVille, input.NaissanceVille) &&
                object.Equals(this.NaissancePays, input.NaissancePays) &&
                object.Equals(this.IsFrancais, input.IsFrancais) &&
                object.Equals(this.Nationalite, input.Nationalite) &&
                object.Equals(this.Capacite, input.Capacite) &&
                object.Equals(this.MandatProtection, input.MandatProtection) &&
                object.Equals(this.NumeroCompteComptable, input.NumeroCompteComptable) &&
                object.Equals(this.EtatCivil, input.EtatCivil) &&
                object.Equals(this.RelationMatId, input.RelationMatId) &&
                object.Equals(this.SituationComplementaire, input.SituationComplementaire) &&
                object.Equals(this.PacsDate, input.PacsDate) &&
                object.Equals(this.PacsNumeroGreffe, input.PacsNumeroGreffe) &&
                object.Equals(this.ConjointId, input.ConjointId) &&
                object.Equals(this.DecesDate, input.DecesDate) &&
                object.Equals(this.DecesCodePostal, input.DecesCodePostal) &&
                object.Equals(this.DecesVille, input.DecesVille) &&
                object.Equals(this.Adresse, input.Adresse) &&
                object.Equals(this.Profession, input.Profession) &&
                object.Equals(this.SecteurActiviteLibelleId, input.SecteurActiviteLibelleId) &&
                object.Equals(this.NumeroTelPro, input.NumeroTelPro) &&
                object.Equals(this.NumeroFaxPro, input.NumeroFaxPro) &&
                object.Equals(this.AdresseMailPro, input.AdresseMailPro) &&
                object.Equals(this.NombreEnfants, input.NombreEnfants) &&
                object.Equals(this.RegimeFiscalLibelleId, input.RegimeFiscalLibelleId) &&
                object.Equals(this.CentreImpotsLibelleId, input.CentreImpotsLibelleId) &&
                object.Equals(this.IsIsf, input.IsIsf) &&
                object.Equals(this.IsClient, input.IsClient) &&
                object.Equals(this.IsValide, input.IsValide) &&
                object.Equals(this.CreationDate, input.CreationDate) &&
                object.Equals(this.DernierConjointId, input.DernierConjointId) &&
                object.Equals(this.ModificationDate, input.ModificationDate) &&
                object.Equals(this.NumeroTelPro2, input.NumeroTelPro2) &&
                object.Equals(this.AdresseSecondaireId, input.AdresseSecondaireId) &&
                object.Equals(this.IsUniqueNoce, input.IsUniqueNoce) &&
                object.Equals(this.NotairePacs, input.NotairePacs) &&
                object.Equals(this.NotairePacsCodePostal, input.NotairePacsCodePostal) &&
                object.Equals(this.NotairePacsVille, input.NotairePacsVille) &&
                object.Equals(this.DenominationCourrier, input.DenominationCourrier) &&
                object.Equals(this.IsDenominationCourrierActif, input.IsDenominationCourrierActif) &&
                object.Equals(this.AliasActe, input.AliasActe) &&
                object.Equals(this.IsAliasActeActif, input.IsAliasActeActif) &&
                object.Equals(this.CorrespondanceAdresse, input.CorrespondanceAdresse) &&
                object.Equals(this.DecesPays, input.DecesPays) &&
                object.Equals(this.InseeCode, input.InseeCode) &&
                object.Equals(this.MairiePacsCodePostal, input.MairiePacsCodePostal) &&
                object.Equals(this.MairiePacsVille, input.MairiePacsVille) &&
                object.Equals(this.RepriseSoft, input.RepriseSoft) &&
                object.Equals(this.RepriseCrpcen, input.RepriseCrpcen) &&
                object.Equals(this.RepriseId, input.RepriseId) &&
                object.Equals(this.InteropId, input.InteropId) &&
                (this.PartenairesId == input.PartenairesId ||
                    this.PartenairesId != null && input.PartenairesId != null &&
                    this.PartenairesId.SequenceEqual(input.PartenairesId));
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Wrapping is required. Starting from 41 and multiplying by 59 per field passes
            // int.MaxValue by the fifth field even if every field hash were 0: 41, 2419, 142721,
            // 8420539, 496811801, then 29311896259, which wraps. In a checked context that step
            // would throw OverflowException instead of producing a hash.
            unchecked // Overflow is fine, just wrap
            {
                // The seed of 41 means an instance with every field null hashes to 41. Each
                // non-null field then applies hashCode * 59 + fieldHash, so order matters:
                // swapping two different values between fields changes the result. Every property
                // is settable, so an instance must not be changed while it is a key in a
                // dictionary or set, or lookups will miss it.
                int hashCode = 41;
                // Nulls are skipped with no multiply, so a null field and a field whose hash is 0
                // give different results: 41 stays 41, while a value hashing to 0 gives 2419. A
                // side effect is that Nom set alone and Prenom set alone to the same string both
                // hash to 41 * 59 + h. Equals still tells them apart.
                if (this.PersonnePhysiqueId != null)
                    hashCode = hashCode * 59 + this.PersonnePhysiqueId.GetHashCode();
                // Nested objects add their own GetHashCode. The combined hash stays in step with
                // Equals only as long as those types keep their own Equals and GetHashCode
                // consistent.
                if (this.Titre != null)
                    hashCode = hashCode * 59 + this.Titre.GetHashCode();
                // String hash codes are ordinal and case-sensitive, which matches the string
                // comparison in Equals. On .NET Core they are also randomized per process, so the
                // result differs between runs. It must not be stored or sent elsewhere, and is
                // only for in-memory hash tables.
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                if (this.Prenom != null)
                    hashCode = hashCode * 59 + this.Prenom.GetHashCode();
                if (this.AutrePrenom != null)
                    hashCode = hashCode * 59 + this.AutrePrenom.GetHashCode();
                // Date strings hash as text, so two spellings of one day land in different
                // buckets, just as Equals calls them unequal.
                if (this.NaissanceDate != null)
                    hashCode = hashCode * 59 + this.NaissanceDate.GetHashCode();
                if (this.NaissanceCodePostal != null)
                    hashCode = hashCode * 59 + this.NaissanceCodePostal.GetHashCode();
                if (this.NaissanceVille != null)
                    hashCode = hashCode * 59 + this.NaissanceVille.GetHashCode();
                if (this.NaissancePays != null)
                    hashCode = hashCode * 59 + this.NaissancePays.GetHashCode();
                // A nullable boolean hashes through bool, where true contributes 1 and false 0. A
                // false flag still multiplies the running value by 59, while null leaves it
                // untouched. With only IsFrancais set, false gives 2419 and true gives 2420.
                if (this.IsFrancais != null)
                    hashCode = hashCode * 59 + this.IsFrancais.GetHashCode();
                if (this.Nationalite != null)
                    hashCode = hashCode * 59 + this.Nationalite.GetHashCode();
                if (this.Capacite != null)
                    hashCode = hashCode * 59 + this.Capacite.GetHashCode();
                if (this.MandatProtection != null)
                    hashCode = hashCode * 59 + this.MandatProtection.GetHashCode();
                // Decimal fields add Decimal.GetHashCode, which follows decimal value equality,
                // the same comparison Equals uses for these identifiers.
                if (this.NumeroCompteComptable != null)
                    hashCode = hashCode * 59 + this.NumeroCompteComptable.GetHashCode();
                if (this.EtatCivil != null)
                    hashCode = hashCode * 59 + this.EtatCivil.GetHashCode();
                if (this.RelationMatId != null)
                    hashCode = hashCode * 59 + this.RelationMatId.GetHashCode();
                if (this.SituationComplementaire != null)
                    hashCode = hashCode * 59 + this.SituationComplementaire.GetHashCode();
                if (this.PacsDate != null)
                    hashCode = hashCode * 59 + this.PacsDate.GetHashCode();
                if (this.PacsNumeroGreffe != null)
                    hashCode = hashCode * 59 + this.PacsNumeroGreffe.GetHashCode();
                if (this.ConjointId != null)
                    hashCode = hashCode * 59 + this.ConjointId.GetHashCode();
                if (this.DecesDate != null)
                    hashCode = hashCode * 59 + this.DecesDate.GetHashCode();
                if (this.DecesCodePostal != null)
                    hashCode = hashCode * 59 + this.DecesCodePostal.GetHashCode();
                if (this.DecesVille != null)
                    hashCode = hashCode * 59 + this.DecesVille.GetHashCode();
                // Adresse and CorrespondanceAdresse are hashed as whole objects through their own
                // GetHashCode, not field by field here.
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + this.Adresse.GetHashCode();
                if (this.Profession != null)
                    hashCode = hashCode * 59 + this.Profession.GetHashCode();
                if (this.SecteurActiviteLibelleId != null)
                    hashCode = hashCode * 59 + this.SecteurActiviteLibelleId.GetHashCode();
                if (this.NumeroTelPro != null)
                    hashCode = hashCode * 59 + this.NumeroTelPro.GetHashCode();
                if (this.NumeroFaxPro != null)
                    hashCode = hashCode * 59 + this.NumeroFaxPro.GetHashCode();
                if (this.AdresseMailPro != null)
                    hashCode = hashCode * 59 + this.AdresseMailPro.GetHashCode();
                // NombreEnfants hashes as a string, so "2" and "02" give different contributions.
                if (this.NombreEnfants != null)
                    hashCode = hashCode * 59 + this.NombreEnfants.GetHashCode();
                if (this.RegimeFiscalLibelleId != null)
                    hashCode = hashCode * 59 + this.RegimeFiscalLibelleId.GetHashCode();
                if (this.CentreImpotsLibelleId != null)
                    hashCode = hashCode * 59 + this.CentreImpotsLibelleId.GetHashCode();
                if (this.IsIsf != null)
                    hashCode = hashCode * 59 + this.IsIsf.GetHashCode();
                if (this.IsClient != null)
                    hashCode = hashCode * 59 + this.IsClient.GetHashCode();
                if (this.IsValide != null)
                    hashCode = hashCode * 59 + this.IsValide.GetHashCode();
                if (this.CreationDate != null)
                    hashCode = hashCode * 59 + this.CreationDate.GetHashCode();
                if (this.DernierConjointId != null)
                    hashCode = hashCode * 59 + this.DernierConjointId.GetHashCode();
                if (this.ModificationDate != null)
                    hashCode = hashCode * 59 + this.ModificationDate.GetHashCode();
                if (this.NumeroTelPro2 != null)
                    hashCode = hashCode * 59 + this.NumeroTelPro2.GetHashCode();
                if (this.AdresseSecondaireId != null)
                    hashCode = hashCode * 59 + this.AdresseSecondaireId.GetHashCode();
                if (this.IsUniqueNoce != null)
                    hashCode = hashCode * 59 + this.IsUniqueNoce.GetHashCode();
                if (this.NotairePacs != null)
                    hashCode = hashCode * 59 + this.NotairePacs.GetHashCode();
                if (this.NotairePacsCodePostal != null)
                    hashCode = hashCode * 59 + this.NotairePacsCodePostal.GetHashCode();
                if (this.NotairePacsVille != null)
                    hashCode = hashCode * 59 + this.NotairePacsVille.GetHashCode();
                if (this.DenominationCourrier != null)
                    hashCode = hashCode * 59 + this.DenominationCourrier.GetHashCode();
                if (this.IsDenominationCourrierActif != null)
                    hashCode = hashCode * 59 + this.IsDenominationCourrierActif.GetHashCode();
                if (this.AliasActe != null)
                    hashCode = hashCode * 59 + this.AliasActe.GetHashCode();
                if (this.IsAliasActeActif != null)
                    hashCode = hashCode * 59 + this.IsAliasActeActif.GetHashCode();
                if (this.CorrespondanceAdresse != null)
                    hashCode = hashCode * 59 + this.CorrespondanceAdresse.GetHashCode();
                if (this.DecesPays != null)
                    hashCode = hashCode * 59 + this.DecesPays.GetHashCode();
                if (this.InseeCode != null)
                    hashCode = hashCode * 59 + this.InseeCode.GetHashCode();
                if (this.MairiePacsCodePostal != null)
                    hashCode = hashCode * 59 + this.MairiePacsCodePostal.GetHashCode();
                if (this.MairiePacsVille != null)
                    hashCode = hashCode * 59 + this.MairiePacsVille.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                if (this.InteropId != null)
                    hashCode = hashCode * 59 + this.InteropId.GetHashCode();
                // List<string> hashes only by reference, which would split lists that Equals
                // matches item by item with SequenceEqual. The list is therefore passed to
                // ListHash.Of instead of calling its own GetHashCode.
                if (this.PartenairesId != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.PartenairesId);
                // After the last field, the running value is returned as is. Negative results are
                // normal once the multiplications have wrapped.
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
            // yield break makes this method an iterator that returns an empty sequence, so
            // validation gets no errors from this object and no field is checked. Because the
            // interface is implemented explicitly, the method is reachable only through an
            // IValidatableObject reference, for example by Validator.TryValidateObject.
            yield break;
        }
    }
}
