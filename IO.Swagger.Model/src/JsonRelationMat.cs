/*
 * A mutable data model with 31 optional values: four decimal? identifiers or numbers, five bool?
 * flags, eighteen strings (dates among them, kept as plain text) and four values typed
 * JsonRegimeType, JsonRelationEtat or JsonDivorceType. Newtonsoft.Json reads and writes it through
 * the DataContract/DataMember attributes. ToString, ToJson, Equals and GetHashCode each go over
 * the same 31 properties in the same order, so a property added later has to be added to all four
 * and to the constructor. Equals and GetHashCode must keep treating null the same way, or equal
 * instances would get different hash codes.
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
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Because the class carries [DataContract], Newtonsoft.Json serializes only the members marked
    /// [DataMember], under the camel-case names given there. All 31 properties use
    /// EmitDefaultValue=false. For these nullable and reference types the default is null, so only
    /// unset values are left out of the JSON. A bool? holding false or a decimal? holding 0 is
    /// still written.
    /// </summary>
    [DataContract]
    public class JsonRelationMat : IEquatable<JsonRelationMat>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonRelationMat" /> class.
        /// </summary>
        /// <param name="relationMatId">relationMatId.</param>
        /// <param name="mariageDate">mariageDate.</param>
        /// <param name="mariageCodePostal">mariageCodePostal.</param>
        /// <param name="mariageVille">mariageVille.</param>
        /// <param name="isContratMariage">isContratMariage.</param>
        /// <param name="notaire">notaire.</param>
        /// <param name="notaireCodePostal">notaireCodePostal.</param>
        /// <param name="notaireVille">notaireVille.</param>
        /// <param name="contratDate">contratDate.</param>
        /// <param name="regimePrecedent">regimePrecedent.</param>
        /// <param name="regimeActuel">regimeActuel.</param>
        /// <param name="isSepare">isSepare.</param>
        /// <param name="divorceDate">divorceDate.</param>
        /// <param name="tribunalInstanceNumero">tribunalInstanceNumero.</param>
        /// <param name="decesDate">decesDate.</param>
        /// <param name="personne1Id">personne1Id.</param>
        /// <param name="personne2Id">personne2Id.</param>
        /// <param name="relationEtat">relationEtat.</param>
        /// <param name="isDivorceEnCours">isDivorceEnCours.</param>
        /// <param name="mariagePays">mariagePays.</param>
        /// <param name="ancienContratDate">ancienContratDate.</param>
        /// <param name="ancienContratNotaire">ancienContratNotaire.</param>
        /// <param name="ancienContratNotaireCodePostal">ancienContratNotaireCodePostal.</param>
        /// <param name="ancienContratNotaireVille">ancienContratNotaireVille.</param>
        /// <param name="situation">situation.</param>
        /// <param name="isContratLaHaye">isContratLaHaye.</param>
        /// <param name="isAncienContratLaHaye">isAncienContratLaHaye.</param>
        /// <param name="divorceType">divorceType.</param>
        /// <param name="divorceNotaire">divorceNotaire.</param>
        /// <param name="divorceNotaireVille">divorceNotaireVille.</param>
        /// <param name="divorceNotaireCodePostal">divorceNotaireCodePostal.</param>
        public JsonRelationMat(decimal? relationMatId = default(decimal?), string mariageDate = default(string), string mariageCodePostal = default(string), string mariageVille = default(string), bool? isContratMariage = default(bool?), string notaire = default(string), string notaireCodePostal = default(string), string notaireVille = default(string), string contratDate = default(string), JsonRegimeType regimePrecedent = default(JsonRegimeType), JsonRegimeType regimeActuel = default(JsonRegimeType), bool? isSepare = default(bool?), string divorceDate = default(string), decimal? tribunalInstanceNumero = default(decimal?), string decesDate = default(string), decimal? personne1Id = default(decimal?), decimal? personne2Id = default(decimal?), JsonRelationEtat relationEtat = default(JsonRelationEtat), bool? isDivorceEnCours = default(bool?), string mariagePays = default(string), string ancienContratDate = default(string), string ancienContratNotaire = default(string), string ancienContratNotaireCodePostal = default(string), string ancienContratNotaireVille = default(string), string situation = default(string), bool? isContratLaHaye = default(bool?), bool? isAncienContratLaHaye = default(bool?), JsonDivorceType divorceType = default(JsonDivorceType), string divorceNotaire = default(string), string divorceNotaireVille = default(string), string divorceNotaireCodePostal = default(string))
        {
            // Each argument is stored exactly as passed, with no checks. A caller can name only
            // the values it has, and every omitted one stays null, for example new
            // JsonRelationMat(relationMatId: 5) leaves the other 30 properties null.
            this.RelationMatId = relationMatId;
            // The date properties are strings, so nothing here or in Equals parses them. Two
            // spellings of the same day stay different values and compare unequal.
            this.MariageDate = mariageDate;
            this.MariageCodePostal = mariageCodePostal;
            this.MariageVille = mariageVille;
            this.IsContratMariage = isContratMariage;
            this.Notaire = notaire;
            this.NotaireCodePostal = notaireCodePostal;
            this.NotaireVille = notaireVille;
            this.ContratDate = contratDate;
            // The two JsonRegimeType values and the relation-state and divorce-type values are
            // assigned as given. How they compare, hash and print depends on their own type, which
            // this class does not control.
            this.RegimePrecedent = regimePrecedent;
            this.RegimeActuel = regimeActuel;
            this.IsSepare = isSepare;
            this.DivorceDate = divorceDate;
            this.TribunalInstanceNumero = tribunalInstanceNumero;
            this.DecesDate = decesDate;
            // Nothing checks that Personne1Id and Personne2Id are set or that they differ. Both
            // may be null or hold the same number.
            this.Personne1Id = personne1Id;
            this.Personne2Id = personne2Id;
            this.RelationEtat = relationEtat;
            this.IsDivorceEnCours = isDivorceEnCours;
            this.MariagePays = mariagePays;
            this.AncienContratDate = ancienContratDate;
            this.AncienContratNotaire = ancienContratNotaire;
            this.AncienContratNotaireCodePostal = ancienContratNotaireCodePostal;
            this.AncienContratNotaireVille = ancienContratNotaireVille;
            this.Situation = situation;
            this.IsContratLaHaye = isContratLaHaye;
            this.IsAncienContratLaHaye = isAncienContratLaHaye;
            this.DivorceType = divorceType;
            this.DivorceNotaire = divorceNotaire;
            this.DivorceNotaireVille = divorceNotaireVille;
            this.DivorceNotaireCodePostal = divorceNotaireCodePostal;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonRelationMat" /> class.
        /// </summary>
        public JsonRelationMat()
        {
        }

        /// <summary>
        /// Gets or Sets RelationMatId
        /// </summary>
        [DataMember(Name="relationMatId", EmitDefaultValue=false)]
        public decimal? RelationMatId { get; set; }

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
        /// Gets or Sets IsContratMariage
        /// </summary>
        [DataMember(Name="isContratMariage", EmitDefaultValue=false)]
        public bool? IsContratMariage { get; set; }

        /// <summary>
        /// Gets or Sets Notaire
        /// </summary>
        [DataMember(Name="notaire", EmitDefaultValue=false)]
        public string Notaire { get; set; }

        /// <summary>
        /// Gets or Sets NotaireCodePostal
        /// </summary>
        [DataMember(Name="notaireCodePostal", EmitDefaultValue=false)]
        public string NotaireCodePostal { get; set; }

        /// <summary>
        /// Gets or Sets NotaireVille
        /// </summary>
        [DataMember(Name="notaireVille", EmitDefaultValue=false)]
        public string NotaireVille { get; set; }

        /// <summary>
        /// Gets or Sets ContratDate
        /// </summary>
        [DataMember(Name="contratDate", EmitDefaultValue=false)]
        public string ContratDate { get; set; }

        /// <summary>
        /// Gets or Sets RegimePrecedent
        /// </summary>
        [DataMember(Name="regimePrecedent", EmitDefaultValue=false)]
        public JsonRegimeType RegimePrecedent { get; set; }

        /// <summary>
        /// Gets or Sets RegimeActuel
        /// </summary>
        [DataMember(Name="regimeActuel", EmitDefaultValue=false)]
        public JsonRegimeType RegimeActuel { get; set; }

        /// <summary>
        /// Gets or Sets IsSepare
        /// </summary>
        [DataMember(Name="isSepare", EmitDefaultValue=false)]
        public bool? IsSepare { get; set; }

        /// <summary>
        /// Gets or Sets DivorceDate
        /// </summary>
        [DataMember(Name="divorceDate", EmitDefaultValue=false)]
        public string DivorceDate { get; set; }

        /// <summary>
        /// Gets or Sets TribunalInstanceNumero
        /// </summary>
        [DataMember(Name="tribunalInstanceNumero", EmitDefaultValue=false)]
        public decimal? TribunalInstanceNumero { get; set; }

        /// <summary>
        /// Gets or Sets DecesDate
        /// </summary>
        [DataMember(Name="decesDate", EmitDefaultValue=false)]
        public string DecesDate { get; set; }

        /// <summary>
        /// Gets or Sets Personne1Id
        /// </summary>
        [DataMember(Name="personne1Id", EmitDefaultValue=false)]
        public decimal? Personne1Id { get; set; }

        /// <summary>
        /// Gets or Sets Personne2Id
        /// </summary>
        [DataMember(Name="personne2Id", EmitDefaultValue=false)]
        public decimal? Personne2Id { get; set; }

        /// <summary>
        /// Gets or Sets RelationEtat
        /// </summary>
        [DataMember(Name="relationEtat", EmitDefaultValue=false)]
        public JsonRelationEtat RelationEtat { get; set; }

        /// <summary>
        /// Gets or Sets IsDivorceEnCours
        /// </summary>
        [DataMember(Name="isDivorceEnCours", EmitDefaultValue=false)]
        public bool? IsDivorceEnCours { get; set; }

        /// <summary>
        /// Gets or Sets MariagePays
        /// </summary>
        [DataMember(Name="mariagePays", EmitDefaultValue=false)]
        public string MariagePays { get; set; }

        /// <summary>
        /// Gets or Sets AncienContratDate
        /// </summary>
        [DataMember(Name="ancienContratDate", EmitDefaultValue=false)]
        public string AncienContratDate { get; set; }

        /// <summary>
        /// Gets or Sets AncienContratNotaire
        /// </summary>
        [DataMember(Name="ancienContratNotaire", EmitDefaultValue=false)]
        public string AncienContratNotaire { get; set; }

        /// <summary>
        /// Gets or Sets AncienContratNotaireCodePostal
        /// </summary>
        [DataMember(Name="ancienContratNotaireCodePostal", EmitDefaultValue=false)]
        public string AncienContratNotaireCodePostal { get; set; }

        /// <summary>
        /// Gets or Sets AncienContratNotaireVille
        /// </summary>
        [DataMember(Name="ancienContratNotaireVille", EmitDefaultValue=false)]
        public string AncienContratNotaireVille { get; set; }

        /// <summary>
        /// Gets or Sets Situation
        /// </summary>
        [DataMember(Name="situation", EmitDefaultValue=false)]
        public string Situation { get; set; }

        /// <summary>
        /// Gets or Sets IsContratLaHaye
        /// </summary>
        [DataMember(Name="isContratLaHaye", EmitDefaultValue=false)]
        public bool? IsContratLaHaye { get; set; }

        /// <summary>
        /// Gets or Sets IsAncienContratLaHaye
        /// </summary>
        [DataMember(Name="isAncienContratLaHaye", EmitDefaultValue=false)]
        public bool? IsAncienContratLaHaye { get; set; }

        /// <summary>
        /// Gets or Sets DivorceType
        /// </summary>
        [DataMember(Name="divorceType", EmitDefaultValue=false)]
        public JsonDivorceType DivorceType { get; set; }

        /// <summary>
        /// Gets or Sets DivorceNotaire
        /// </summary>
        [DataMember(Name="divorceNotaire", EmitDefaultValue=false)]
        public string DivorceNotaire { get; set; }

        /// <summary>
        /// Gets or Sets DivorceNotaireVille
        /// </summary>
        [DataMember(Name="divorceNotaireVille", EmitDefaultValue=false)]
        public string DivorceNotaireVille { get; set; }

        /// <summary>
        /// Gets or Sets DivorceNotaireCodePostal
        /// </summary>
        [DataMember(Name="divorceNotaireCodePostal", EmitDefaultValue=false)]
        public string DivorceNotaireCodePostal { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a readable multi-line dump, one "  Name: value" line per property between a
            // header and a closing brace. StringBuilder.Append(object) appends nothing for null,
            // so an unset property shows as its name followed by an empty value.
            var sb = new StringBuilder();
            sb.Append("class JsonRelationMat {\n");
            // Decimal values are appended through their own ToString, which follows the current
            // culture, so 1.5 may print as "1,5" under a culture that uses a comma separator. This
            // output is for reading and should not be parsed back.
            sb.Append("  RelationMatId: ").Append(RelationMatId).Append("\n");
            sb.Append("  MariageDate: ").Append(MariageDate).Append("\n");
            sb.Append("  MariageCodePostal: ").Append(MariageCodePostal).Append("\n");
            sb.Append("  MariageVille: ").Append(MariageVille).Append("\n");
            // A bool? prints as True or False, or as nothing when null, so an unset flag can be
            // told apart from false here.
            sb.Append("  IsContratMariage: ").Append(IsContratMariage).Append("\n");
            sb.Append("  Notaire: ").Append(Notaire).Append("\n");
            sb.Append("  NotaireCodePostal: ").Append(NotaireCodePostal).Append("\n");
            sb.Append("  NotaireVille: ").Append(NotaireVille).Append("\n");
            sb.Append("  ContratDate: ").Append(ContratDate).Append("\n");
            // The printed text for RegimePrecedent, RegimeActuel, RelationEtat and DivorceType is
            // whatever those types' ToString returns.
            sb.Append("  RegimePrecedent: ").Append(RegimePrecedent).Append("\n");
            sb.Append("  RegimeActuel: ").Append(RegimeActuel).Append("\n");
            sb.Append("  IsSepare: ").Append(IsSepare).Append("\n");
            sb.Append("  DivorceDate: ").Append(DivorceDate).Append("\n");
            sb.Append("  TribunalInstanceNumero: ").Append(TribunalInstanceNumero).Append("\n");
            sb.Append("  DecesDate: ").Append(DecesDate).Append("\n");
            sb.Append("  Personne1Id: ").Append(Personne1Id).Append("\n");
            sb.Append("  Personne2Id: ").Append(Personne2Id).Append("\n");
            sb.Append("  RelationEtat: ").Append(RelationEtat).Append("\n");
            sb.Append("  IsDivorceEnCours: ").Append(IsDivorceEnCours).Append("\n");
            sb.Append("  MariagePays: ").Append(MariagePays).Append("\n");
            sb.Append("  AncienContratDate: ").Append(AncienContratDate).Append("\n");
            sb.Append("  AncienContratNotaire: ").Append(AncienContratNotaire).Append("\n");
            sb.Append("  AncienContratNotaireCodePostal: ").Append(AncienContratNotaireCodePostal).Append("\n");
            sb.Append("  AncienContratNotaireVille: ").Append(AncienContratNotaireVille).Append("\n");
            sb.Append("  Situation: ").Append(Situation).Append("\n");
            sb.Append("  IsContratLaHaye: ").Append(IsContratLaHaye).Append("\n");
            sb.Append("  IsAncienContratLaHaye: ").Append(IsAncienContratLaHaye).Append("\n");
            sb.Append("  DivorceType: ").Append(DivorceType).Append("\n");
            sb.Append("  DivorceNotaire: ").Append(DivorceNotaire).Append("\n");
            sb.Append("  DivorceNotaireVille: ").Append(DivorceNotaireVille).Append("\n");
            sb.Append("  DivorceNotaireCodePostal: ").Append(DivorceNotaireCodePostal).Append("\n");
            // Lines end with "\n" rather than Environment.NewLine, so the result looks the same on
            // every platform.
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes through the DataContract names and the EmitDefaultValue=false rule, with
            // indented formatting. A record with only RelationMatId = 5 becomes an object holding
            // just "relationMatId": 5. The method is virtual, so a subclass can change the output.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast yields null for null input or for any object that is not a
            // JsonRelationMat or a subclass of it. The typed overload then returns false, so
            // Equals never throws on a foreign type.
            return this.Equals(input as JsonRelationMat);
        }

        /// <summary>
        /// Returns true if JsonRelationMat instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonRelationMat to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonRelationMat input)
        {
            // A null argument is never equal. An instance compared with itself passes the field
            // checks below and returns true.
            if (input == null)
                return false;

            // Each property is compared with a == b || (a != null && a.Equals(b)), and the &&
            // chain stops at the first property that differs. Two nulls match through ==, and a
            // null never matches a set value. For strings, == already compares text ordinally, so
            // "Paris" and "paris" differ. For decimal?, the lifted == compares values, so 1.0m and
            // 1.00m are equal. The Equals branch matters for the four typed values, whose == may
            // compare references while Equals compares content.
            return 
                (
                    this.RelationMatId == input.RelationMatId ||
                    (this.RelationMatId != null &&
                    this.RelationMatId.Equals(input.RelationMatId))
                ) && 
                (
                    this.MariageDate == input.MariageDate ||
                    (this.MariageDate != null &&
                    this.MariageDate.Equals(input.MariageDate))
                ) && 
                (
                    this.MariageCodePostal == input.MariageCodePostal ||
                    (this.MariageCodePostal != null &&
                    this.MariageCodePostal.Equals(input.MariageCodePostal))
                ) && 
                (
                    this.MariageVille == input.MariageVille ||
                    (this.MariageVille != null &&
                    this.MariageVille.Equals(input.MariageVille))
                ) && 
                (
                    this.IsContratMariage == input.IsContratMariage ||
                    (this.IsContratMariage != null &&
                    this.IsContratMariage.Equals(input.IsContratMariage))
                ) && 
                (
                    this.Notaire == input.Notaire ||
                    (this.Notaire != null &&
                    this.Notaire.Equals(input.Notaire))
                ) && 
                (
                    this.NotaireCodePostal == input.NotaireCodePostal ||
                    (this.NotaireCodePostal != null &&
                    this.NotaireCodePostal.Equals(input.NotaireCodePostal))
                ) && 
                (
                    this.NotaireVille == input.NotaireVille ||
                    (this.NotaireVille != null &&
                    this.NotaireVille.Equals(input.NotaireVille))
                ) && 
                (
                    this.ContratDate == input.ContratDate ||
                    (this.ContratDate != null &&
                    this.ContratDate.Equals(input.ContratDate))
                ) && 
                (
                    this.RegimePrecedent == input.RegimePrecedent ||
                    (this.RegimePrecedent != null &&
                    this.RegimePrecedent.Equals(input.RegimePrecedent))
                ) && 
                (
                    this.RegimeActuel == input.RegimeActuel ||
                    (this.RegimeActuel != null &&
                    this.RegimeActuel.Equals(input.RegimeActuel))
                ) && 
                (
                    this.IsSepare == input.IsSepare ||
                    (this.IsSepare != null &&
                    this.IsSepare.Equals(input.IsSepare))
                ) && 
                (
                    this.DivorceDate == input.DivorceDate ||
                    (this.DivorceDate != null &&
                    this.DivorceDate.Equals(input.DivorceDate))
                ) && 
                (
                    this.TribunalInstanceNumero == input.TribunalInstanceNumero ||
                    (this.TribunalInstanceNumero != null &&
                    this.TribunalInstanceNumero.Equals(input.TribunalInstanceNumero))
                ) && 
                (
                    this.DecesDate == input.DecesDate ||
                    (this.DecesDate != null &&
                    this.DecesDate.Equals(input.DecesDate))
                ) && 
                (
                    this.Personne1Id == input.Personne1Id ||
                    (this.Personne1Id != null &&
                    this.Personne1Id.Equals(input.Personne1Id))
                ) && 
                (
                    this.Personne2Id == input.Personne2Id ||
                    (this.Personne2Id != null &&
                    this.Personne2Id.Equals(input.Personne2Id))
                ) && 
                (
                    this.RelationEtat == input.RelationEtat ||
                    (this.RelationEtat != null &&
                    this.RelationEtat.Equals(input.RelationEtat))
                ) && 
                (
                    this.IsDivorceEnCours == input.IsDivorceEnCours ||
                    (this.IsDivorceEnCours != null &&
                    this.IsDivorceEnCours.Equals(input.IsDivorceEnCours))
                ) && 
                (
                    this.MariagePays == input.MariagePays ||
                    (this.MariagePays != null &&
                    this.MariagePays.Equals(input.MariagePays))
                ) && 
                (
                    this.AncienContratDate == input.AncienContratDate ||
                    (this.AncienContratDate != null &&
                    this.AncienContratDate.Equals(input.AncienContratDate))
                ) && 
                (
                    this.AncienContratNotaire == input.AncienContratNotaire ||
                    (this.AncienContratNotaire != null &&
                    this.AncienContratNotaire.Equals(input.AncienContratNotaire))
                ) && 
                (
                    this.AncienContratNotaireCodePostal == input.AncienContratNotaireCodePostal ||
                    (this.AncienContratNotaireCodePostal != null &&
                    this.AncienContratNotaireCodePostal.Equals(input.AncienContratNotaireCodePostal))
                ) && 
                (
                    this.AncienContratNotaireVille == input.AncienContratNotaireVille ||
                    (this.AncienContratNotaireVille != null &&
                    this.AncienContratNotaireVille.Equals(input.AncienContratNotaireVille))
                ) && 
                (
                    this.Situation == input.Situation ||
                    (this.Situation != null &&
                    this.Situation.Equals(input.Situation))
                ) && 
                (
                    this.IsContratLaHaye == input.IsContratLaHaye ||
                    (this.IsContratLaHaye != null &&
                    this.IsContratLaHaye.Equals(input.IsContratLaHaye))
                ) && 
                (
                    this.IsAncienContratLaHaye == input.IsAncienContratLaHaye ||
                    (this.IsAncienContratLaHaye != null &&
                    this.IsAncienContratLaHaye.Equals(input.IsAncienContratLaHaye))
                ) && 
                (
                    this.DivorceType == input.DivorceType ||
                    (this.DivorceType != null &&
                    this.DivorceType.Equals(input.DivorceType))
                ) && 
                (
                    this.DivorceNotaire == input.DivorceNotaire ||
                    (this.DivorceNotaire != null &&
                    this.DivorceNotaire.Equals(input.DivorceNotaire))
                ) && 
                (
                    this.DivorceNotaireVille == input.DivorceNotaireVille ||
                    (this.DivorceNotaireVille != null &&
                    this.DivorceNotaireVille.Equals(input.DivorceNotaireVille))
                ) && 
                (
                    this.DivorceNotaireCodePostal == input.DivorceNotaireCodePostal ||
                    (this.DivorceNotaireCodePostal != null &&
                    this.DivorceNotaireCodePostal.Equals(input.DivorceNotaireCodePostal))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // With 31 properties, each step multiplies by 59, and 59 to the sixth power already
            // exceeds int range. After about six set properties the value would leave int range,
            // so unchecked makes it wrap instead of throwing when the project enables overflow
            // checking.
            unchecked // Overflow is fine, just wrap
            {
                // 41 is the value for an instance with every property null. If only RelationMatId
                // is set, with hash h, the result is 41 * 59 + h = 2419 + h. A second set property
                // p turns this into (2419 + h) * 59 + p.
                int hashCode = 41;
                // A null property is skipped without mixing in any constant, so the result does
                // not record which property was set. An instance with only MariageDate = "x"
                // hashes the same as one with only MariageVille = "x". That is allowed, because
                // equal instances still get equal hashes.
                if (this.RelationMatId != null)
                    hashCode = hashCode * 59 + this.RelationMatId.GetHashCode();
                if (this.MariageDate != null)
                    hashCode = hashCode * 59 + this.MariageDate.GetHashCode();
                if (this.MariageCodePostal != null)
                    hashCode = hashCode * 59 + this.MariageCodePostal.GetHashCode();
                if (this.MariageVille != null)
                    hashCode = hashCode * 59 + this.MariageVille.GetHashCode();
                if (this.IsContratMariage != null)
                    hashCode = hashCode * 59 + this.IsContratMariage.GetHashCode();
                if (this.Notaire != null)
                    hashCode = hashCode * 59 + this.Notaire.GetHashCode();
                if (this.NotaireCodePostal != null)
                    hashCode = hashCode * 59 + this.NotaireCodePostal.GetHashCode();
                if (this.NotaireVille != null)
                    hashCode = hashCode * 59 + this.NotaireVille.GetHashCode();
                if (this.ContratDate != null)
                    hashCode = hashCode * 59 + this.ContratDate.GetHashCode();
                // Hashes for the typed values come from their own GetHashCode. It has to agree
                // with their Equals for this method to stay consistent with Equals above.
                if (this.RegimePrecedent != null)
                    hashCode = hashCode * 59 + this.RegimePrecedent.GetHashCode();
                if (this.RegimeActuel != null)
                    hashCode = hashCode * 59 + this.RegimeActuel.GetHashCode();
                if (this.IsSepare != null)
                    hashCode = hashCode * 59 + this.IsSepare.GetHashCode();
                if (this.DivorceDate != null)
                    hashCode = hashCode * 59 + this.DivorceDate.GetHashCode();
                if (this.TribunalInstanceNumero != null)
                    hashCode = hashCode * 59 + this.TribunalInstanceNumero.GetHashCode();
                if (this.DecesDate != null)
                    hashCode = hashCode * 59 + this.DecesDate.GetHashCode();
                if (this.Personne1Id != null)
                    hashCode = hashCode * 59 + this.Personne1Id.GetHashCode();
                if (this.Personne2Id != null)
                    hashCode = hashCode * 59 + this.Personne2Id.GetHashCode();
                if (this.RelationEtat != null)
                    hashCode = hashCode * 59 + this.RelationEtat.GetHashCode();
                if (this.IsDivorceEnCours != null)
                    hashCode = hashCode * 59 + this.IsDivorceEnCours.GetHashCode();
                // String hash codes can differ from one process to the next on runtimes that
                // randomize them, so the result should not be stored or sent elsewhere.
                if (this.MariagePays != null)
                    hashCode = hashCode * 59 + this.MariagePays.GetHashCode();
                if (this.AncienContratDate != null)
                    hashCode = hashCode * 59 + this.AncienContratDate.GetHashCode();
                if (this.AncienContratNotaire != null)
                    hashCode = hashCode * 59 + this.AncienContratNotaire.GetHashCode();
                if (this.AncienContratNotaireCodePostal != null)
                    hashCode = hashCode * 59 + this.AncienContratNotaireCodePostal.GetHashCode();
                if (this.AncienContratNotaireVille != null)
                    hashCode = hashCode * 59 + this.AncienContratNotaireVille.GetHashCode();
                if (this.Situation != null)
                    hashCode = hashCode * 59 + this.Situation.GetHashCode();
                if (this.IsContratLaHaye != null)
                    hashCode = hashCode * 59 + this.IsContratLaHaye.GetHashCode();
                if (this.IsAncienContratLaHaye != null)
                    hashCode = hashCode * 59 + this.IsAncienContratLaHaye.GetHashCode();
                if (this.DivorceType != null)
                    hashCode = hashCode * 59 + this.DivorceType.GetHashCode();
                if (this.DivorceNotaire != null)
                    hashCode = hashCode * 59 + this.DivorceNotaire.GetHashCode();
                if (this.DivorceNotaireVille != null)
                    hashCode = hashCode * 59 + this.DivorceNotaireVille.GetHashCode();
                // The order of properties feeds into the multiplications, so reordering these
                // steps changes every computed value, though equality still holds.
                if (this.DivorceNotaireCodePostal != null)
                    hashCode = hashCode * 59 + this.DivorceNotaireCodePostal.GetHashCode();
                // All properties are settable, so changing one after the instance is used as a
                // dictionary key or added to a HashSet changes this value, and the collection will
                // no longer find the entry.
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
            // Returns an empty sequence, and no property carries a DataAnnotations attribute.
            // Validator.TryValidateObject therefore always reports a JsonRelationMat as valid.
            // Being an explicit interface member, this is reachable only through an
            // IValidatableObject reference.
            yield break;
        }
    }
}
