/*
 * Holds one inscription record as a flat set of nullable values that JSON serialization fills and
 * reads through the lowercase names in the DataMember attributes. The constructor copies each
 * argument unchanged into the property of the same name. Amounts and identifiers are decimals, the
 * dates are plain strings that are never parsed, and ActeNature is an object of its own type.
 * ToString and ToJson render the same fields for logs and for the wire. Equals and GetHashCode
 * walk every property in declaration order with a null-aware test, and validation reports no
 * errors.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
namespace IO.Swagger.Model {
    /// <summary>
    /// Représente les informations concernant une inscription (JPHYPO)
    /// </summary>
    [DataContract]
    public class JsonInscription :  IEquatable<JsonInscription>, IValidatableObject
    { 
        /// <summary>
        /// Every parameter is optional and defaults to null, so new JsonInscription() yields an
        /// object with no field set, which ToJson writes as an empty JSON object because each
        /// DataMember has EmitDefaultValue=false. Arguments are stored as given, with no trimming,
        /// range check or date parsing. Adding a field means changing this signature, a property,
        /// ToString, Equals and GetHashCode together, or the copies stop matching.
        /// </summary>
        public JsonInscription(decimal? inscriptionId = default(decimal?), string acteType = default(string), decimal? acteId = default(decimal?), decimal? formaliteId = default(decimal?), JsonNatureInscription acteNature = default(JsonNatureInscription), string signatureDate = default(string), decimal? repertoireNumero = default(decimal?), string inscriptionNatureId = default(string), string pretReferences = default(string), string proprietaireGreve = default(string), decimal? initialCapital = default(decimal?), decimal? initialAccessoires = default(decimal?), string initialEcheanceDate = default(string), string initialPeremptionDate = default(string), string initialRadiationDate = default(string), decimal? radiationPartielleCapital = default(decimal?), decimal? radiationPartielleAccessoires = default(decimal?), string radiationPartielleEcheanceDate = default(string), string radiationPartiellePeremptionDate = default(string), string radiationDefinitiveDate = default(string), decimal? clientDebiteurNumero = default(decimal?), decimal? clientCrediteurNumero = default(decimal?), string observations = default(string), bool? isRenouvellement = default(bool?), decimal? clientDebiteur2Numero = default(decimal?), decimal? clientCrediteur2Numero = default(decimal?))
        {
            // Assignment order has no effect: each line sets one independent auto-property and
            // none of them reads another.
            this.InscriptionId = inscriptionId;
            this.ActeType = acteType;
            this.ActeId = acteId;
            this.FormaliteId = formaliteId;
            this.ActeNature = acteNature;
            // Kept as the raw string in whatever format the caller supplies. Equals compares it
            // character by character, so two different spellings of the same day count as
            // different values.
            this.SignatureDate = signatureDate;
            this.RepertoireNumero = repertoireNumero;
            this.InscriptionNatureId = inscriptionNatureId;
            this.PretReferences = pretReferences;
            this.ProprietaireGreve = proprietaireGreve;
            // A decimal keeps its scale, so 1500 and 1500.00 print differently in ToString. Equals
            // treats them as equal because decimal equality compares the numeric value.
            this.InitialCapital = initialCapital;
            this.InitialAccessoires = initialAccessoires;
            this.InitialEcheanceDate = initialEcheanceDate;
            this.InitialPeremptionDate = initialPeremptionDate;
            this.InitialRadiationDate = initialRadiationDate;
            // Partial-radiation amounts are stored independently of the initial ones, and nothing
            // in this class relates RadiationPartielleCapital to InitialCapital.
            this.RadiationPartielleCapital = radiationPartielleCapital;
            this.RadiationPartielleAccessoires = radiationPartielleAccessoires;
            this.RadiationPartielleEcheanceDate = radiationPartielleEcheanceDate;
            this.RadiationPartiellePeremptionDate = radiationPartiellePeremptionDate;
            this.RadiationDefinitiveDate = radiationDefinitiveDate;
            // Client numbers are held as decimals, not strings, so a number written with leading
            // zeros is kept only as its plain numeric value.
            this.ClientDebiteurNumero = clientDebiteurNumero;
            this.ClientCrediteurNumero = clientCrediteurNumero;
            this.Observations = observations;
            // A bool? with three states: null leaves the field out of the JSON, while false is
            // still written because it differs from the nullable default of null.
            this.IsRenouvellement = isRenouvellement;
            // The second debtor and creditor numbers are separate fields with no link to the first
            // pair; either can be set without the other.
            this.ClientDebiteur2Numero = clientDebiteur2Numero;
            this.ClientCrediteur2Numero = clientCrediteur2Numero;
        }
        
        /// <summary>
        /// Gets or Sets InscriptionId
        /// </summary>
        [DataMember(Name="inscriptionId", EmitDefaultValue=false)]
        public decimal? InscriptionId { get; set; }

        /// <summary>
        /// Gets or Sets ActeType
        /// </summary>
        [DataMember(Name="acteType", EmitDefaultValue=false)]
        public string ActeType { get; set; }

        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Gets or Sets FormaliteId
        /// </summary>
        [DataMember(Name="formaliteId", EmitDefaultValue=false)]
        public decimal? FormaliteId { get; set; }

        /// <summary>
        /// Gets or Sets ActeNature
        /// </summary>
        [DataMember(Name="acteNature", EmitDefaultValue=false)]
        public JsonNatureInscription ActeNature { get; set; }

        /// <summary>
        /// Gets or Sets SignatureDate
        /// </summary>
        [DataMember(Name="signatureDate", EmitDefaultValue=false)]
        public string SignatureDate { get; set; }

        /// <summary>
        /// Gets or Sets RepertoireNumero
        /// </summary>
        [DataMember(Name="repertoireNumero", EmitDefaultValue=false)]
        public decimal? RepertoireNumero { get; set; }

        /// <summary>
        /// Gets or Sets InscriptionNatureId
        /// </summary>
        [DataMember(Name="inscriptionNatureId", EmitDefaultValue=false)]
        public string InscriptionNatureId { get; set; }

        /// <summary>
        /// Gets or Sets PretReferences
        /// </summary>
        [DataMember(Name="pretReferences", EmitDefaultValue=false)]
        public string PretReferences { get; set; }

        /// <summary>
        /// Gets or Sets ProprietaireGreve
        /// </summary>
        [DataMember(Name="proprietaireGreve", EmitDefaultValue=false)]
        public string ProprietaireGreve { get; set; }

        /// <summary>
        /// Gets or Sets InitialCapital
        /// </summary>
        [DataMember(Name="initialCapital", EmitDefaultValue=false)]
        public decimal? InitialCapital { get; set; }

        /// <summary>
        /// Gets or Sets InitialAccessoires
        /// </summary>
        [DataMember(Name="initialAccessoires", EmitDefaultValue=false)]
        public decimal? InitialAccessoires { get; set; }

        /// <summary>
        /// Gets or Sets InitialEcheanceDate
        /// </summary>
        [DataMember(Name="initialEcheanceDate", EmitDefaultValue=false)]
        public string InitialEcheanceDate { get; set; }

        /// <summary>
        /// Gets or Sets InitialPeremptionDate
        /// </summary>
        [DataMember(Name="initialPeremptionDate", EmitDefaultValue=false)]
        public string InitialPeremptionDate { get; set; }

        /// <summary>
        /// Gets or Sets InitialRadiationDate
        /// </summary>
        [DataMember(Name="initialRadiationDate", EmitDefaultValue=false)]
        public string InitialRadiationDate { get; set; }

        /// <summary>
        /// Gets or Sets RadiationPartielleCapital
        /// </summary>
        [DataMember(Name="radiationPartielleCapital", EmitDefaultValue=false)]
        public decimal? RadiationPartielleCapital { get; set; }

        /// <summary>
        /// Gets or Sets RadiationPartielleAccessoires
        /// </summary>
        [DataMember(Name="radiationPartielleAccessoires", EmitDefaultValue=false)]
        public decimal? RadiationPartielleAccessoires { get; set; }

        /// <summary>
        /// Gets or Sets RadiationPartielleEcheanceDate
        /// </summary>
        [DataMember(Name="radiationPartielleEcheanceDate", EmitDefaultValue=false)]
        public string RadiationPartielleEcheanceDate { get; set; }

        /// <summary>
        /// Gets or Sets RadiationPartiellePeremptionDate
        /// </summary>
        [DataMember(Name="radiationPartiellePeremptionDate", EmitDefaultValue=false)]
        public string RadiationPartiellePeremptionDate { get; set; }

        /// <summary>
        /// Gets or Sets RadiationDefinitiveDate
        /// </summary>
        [DataMember(Name="radiationDefinitiveDate", EmitDefaultValue=false)]
        public string RadiationDefinitiveDate { get; set; }

        /// <summary>
        /// Gets or Sets ClientDebiteurNumero
        /// </summary>
        [DataMember(Name="clientDebiteurNumero", EmitDefaultValue=false)]
        public decimal? ClientDebiteurNumero { get; set; }

        /// <summary>
        /// Gets or Sets ClientCrediteurNumero
        /// </summary>
        [DataMember(Name="clientCrediteurNumero", EmitDefaultValue=false)]
        public decimal? ClientCrediteurNumero { get; set; }

        /// <summary>
        /// Gets or Sets Observations
        /// </summary>
        [DataMember(Name="observations", EmitDefaultValue=false)]
        public string Observations { get; set; }

        /// <summary>
        /// Gets or Sets IsRenouvellement
        /// </summary>
        [DataMember(Name="isRenouvellement", EmitDefaultValue=false)]
        public bool? IsRenouvellement { get; set; }

        /// <summary>
        /// Gets or Sets ClientDebiteur2Numero
        /// </summary>
        [DataMember(Name="clientDebiteur2Numero", EmitDefaultValue=false)]
        public decimal? ClientDebiteur2Numero { get; set; }

        /// <summary>
        /// Gets or Sets ClientCrediteur2Numero
        /// </summary>
        [DataMember(Name="clientCrediteur2Numero", EmitDefaultValue=false)]
        public decimal? ClientCrediteur2Numero { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump wrapped in "class JsonInscription {" and "}", with one
            // indented "Name: value" line per property in declaration order. It is meant for
            // reading in logs, not for parsing back.
            var sb = new StringBuilder();
            sb.Append("class JsonInscription {\n");
            // Appending a null value adds nothing, so an unset field prints as its label followed
            // by an empty value rather than the word null.
            sb.Append("  InscriptionId: ").Append(InscriptionId).Append("\n");
            sb.Append("  ActeType: ").Append(ActeType).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  FormaliteId: ").Append(FormaliteId).Append("\n");
            // The text for this line comes from the ToString of the nested object's own type.
            sb.Append("  ActeNature: ").Append(ActeNature).Append("\n");
            sb.Append("  SignatureDate: ").Append(SignatureDate).Append("\n");
            sb.Append("  RepertoireNumero: ").Append(RepertoireNumero).Append("\n");
            sb.Append("  InscriptionNatureId: ").Append(InscriptionNatureId).Append("\n");
            sb.Append("  PretReferences: ").Append(PretReferences).Append("\n");
            sb.Append("  ProprietaireGreve: ").Append(ProprietaireGreve).Append("\n");
            // Decimals print through their own ToString under the current culture, so the decimal
            // separator can be a comma or a point depending on where the code runs.
            sb.Append("  InitialCapital: ").Append(InitialCapital).Append("\n");
            sb.Append("  InitialAccessoires: ").Append(InitialAccessoires).Append("\n");
            sb.Append("  InitialEcheanceDate: ").Append(InitialEcheanceDate).Append("\n");
            sb.Append("  InitialPeremptionDate: ").Append(InitialPeremptionDate).Append("\n");
            sb.Append("  InitialRadiationDate: ").Append(InitialRadiationDate).Append("\n");
            sb.Append("  RadiationPartielleCapital: ").Append(RadiationPartielleCapital).Append("\n");
            sb.Append("  RadiationPartielleAccessoires: ").Append(RadiationPartielleAccessoires).Append("\n");
            sb.Append("  RadiationPartielleEcheanceDate: ").Append(RadiationPartielleEcheanceDate).Append("\n");
            sb.Append("  RadiationPartiellePeremptionDate: ").Append(RadiationPartiellePeremptionDate).Append("\n");
            sb.Append("  RadiationDefinitiveDate: ").Append(RadiationDefinitiveDate).Append("\n");
            sb.Append("  ClientDebiteurNumero: ").Append(ClientDebiteurNumero).Append("\n");
            sb.Append("  ClientCrediteurNumero: ").Append(ClientCrediteurNumero).Append("\n");
            sb.Append("  Observations: ").Append(Observations).Append("\n");
            // Prints True or False for a set value and nothing when the value is null.
            sb.Append("  IsRenouvellement: ").Append(IsRenouvellement).Append("\n");
            sb.Append("  ClientDebiteur2Numero: ").Append(ClientDebiteur2Numero).Append("\n");
            sb.Append("  ClientCrediteur2Numero: ").Append(ClientCrediteur2Numero).Append("\n");
            // The newline after the closing brace keeps several concatenated dumps on separate
            // lines.
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes with Newtonsoft.Json, which honors the DataContract names, so the keys
            // come out as inscriptionId, acteType and so on, and null properties are left out.
            // Indented formatting spreads the output over several lines. The method is virtual, so
            // a subclass can change the rendering.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for a null argument or for any object that is not a
            // JsonInscription, and the typed overload then returns false. An instance of a
            // subclass still passes the cast and is compared field by field.
            return this.Equals(input as JsonInscription);
        }

        /// <summary>
        /// Returns true if JsonInscription instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonInscription to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonInscription input)
        {
            // A null argument is never equal, even when this instance has no field set.
            if (input == null)
                return false;

            // Each bracket accepts a field when == holds, which covers both sides being null, or
            // when this side is non-null and its Equals agrees. If exactly one side is null, that
            // term fails. The && chain stops at the first differing field. Example: InitialCapital
            // 100 here and null there gives false at that term, while both null moves on to
            // InitialAccessoires. Decimals 100 and 100.00 pass through ==. Strings compare
            // ordinally and case-sensitively.
            return 
                (
                    this.InscriptionId == input.InscriptionId ||
                    (this.InscriptionId != null &&
                    this.InscriptionId.Equals(input.InscriptionId))
                ) && 
                (
                    this.ActeType == input.ActeType ||
                    (this.ActeType != null &&
                    this.ActeType.Equals(input.ActeType))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.FormaliteId == input.FormaliteId ||
                    (this.FormaliteId != null &&
                    this.FormaliteId.Equals(input.FormaliteId))
                ) && 
                (
                    this.ActeNature == input.ActeNature ||
                    (this.ActeNature != null &&
                    this.ActeNature.Equals(input.ActeNature))
                ) && 
                (
                    this.SignatureDate == input.SignatureDate ||
                    (this.SignatureDate != null &&
                    this.SignatureDate.Equals(input.SignatureDate))
                ) && 
                (
                    this.RepertoireNumero == input.RepertoireNumero ||
                    (this.RepertoireNumero != null &&
                    this.RepertoireNumero.Equals(input.RepertoireNumero))
                ) && 
                (
                    this.InscriptionNatureId == input.InscriptionNatureId ||
                    (this.InscriptionNatureId != null &&
                    this.InscriptionNatureId.Equals(input.InscriptionNatureId))
                ) && 
                (
                    this.PretReferences == input.PretReferences ||
                    (this.PretReferences != null &&
                    this.PretReferences.Equals(input.PretReferences))
                ) && 
                (
                    this.ProprietaireGreve == input.ProprietaireGreve ||
                    (this.ProprietaireGreve != null &&
                    this.ProprietaireGreve.Equals(input.ProprietaireGreve))
                ) && 
                (
                    this.InitialCapital == input.InitialCapital ||
                    (this.InitialCapital != null &&
                    this.InitialCapital.Equals(input.InitialCapital))
                ) && 
                (
                    this.InitialAccessoires == input.InitialAccessoires ||
                    (this.InitialAccessoires != null &&
                    this.InitialAccessoires.Equals(input.InitialAccessoires))
                ) && 
                (
                    this.InitialEcheanceDate == input.InitialEcheanceDate ||
                    (this.InitialEcheanceDate != null &&
                    this.InitialEcheanceDate.Equals(input.InitialEcheanceDate))
                ) && 
                (
                    this.InitialPeremptionDate == input.InitialPeremptionDate ||
                    (this.InitialPeremptionDate != null &&
                    this.InitialPeremptionDate.Equals(input.InitialPeremptionDate))
                ) && 
                (
                    this.InitialRadiationDate == input.InitialRadiationDate ||
                    (this.InitialRadiationDate != null &&
                    this.InitialRadiationDate.Equals(input.InitialRadiationDate))
                ) && 
                (
                    this.RadiationPartielleCapital == input.RadiationPartielleCapital ||
                    (this.RadiationPartielleCapital != null &&
                    this.RadiationPartielleCapital.Equals(input.RadiationPartielleCapital))
                ) && 
                (
                    this.RadiationPartielleAccessoires == input.RadiationPartielleAccessoires ||
                    (this.RadiationPartielleAccessoires != null &&
                    this.RadiationPartielleAccessoires.Equals(input.RadiationPartielleAccessoires))
                ) && 
                (
                    this.RadiationPartielleEcheanceDate == input.RadiationPartielleEcheanceDate ||
                    (this.RadiationPartielleEcheanceDate != null &&
                    this.RadiationPartielleEcheanceDate.Equals(input.RadiationPartielleEcheanceDate))
                ) && 
                (
                    this.RadiationPartiellePeremptionDate == input.RadiationPartiellePeremptionDate ||
                    (this.RadiationPartiellePeremptionDate != null &&
                    this.RadiationPartiellePeremptionDate.Equals(input.RadiationPartiellePeremptionDate))
                ) && 
                (
                    this.RadiationDefinitiveDate == input.RadiationDefinitiveDate ||
                    (this.RadiationDefinitiveDate != null &&
                    this.RadiationDefinitiveDate.Equals(input.RadiationDefinitiveDate))
                ) && 
                (
                    this.ClientDebiteurNumero == input.ClientDebiteurNumero ||
                    (this.ClientDebiteurNumero != null &&
                    this.ClientDebiteurNumero.Equals(input.ClientDebiteurNumero))
                ) && 
                (
                    this.ClientCrediteurNumero == input.ClientCrediteurNumero ||
                    (this.ClientCrediteurNumero != null &&
                    this.ClientCrediteurNumero.Equals(input.ClientCrediteurNumero))
                ) && 
                (
                    this.Observations == input.Observations ||
                    (this.Observations != null &&
                    this.Observations.Equals(input.Observations))
                ) && 
                (
                    this.IsRenouvellement == input.IsRenouvellement ||
                    (this.IsRenouvellement != null &&
                    this.IsRenouvellement.Equals(input.IsRenouvellement))
                ) && 
                (
                    this.ClientDebiteur2Numero == input.ClientDebiteur2Numero ||
                    (this.ClientDebiteur2Numero != null &&
                    this.ClientDebiteur2Numero.Equals(input.ClientDebiteur2Numero))
                ) && 
                (
                    this.ClientCrediteur2Numero == input.ClientCrediteur2Numero ||
                    (this.ClientCrediteur2Numero != null &&
                    this.ClientCrediteur2Numero.Equals(input.ClientCrediteur2Numero))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The unchecked block lets the multiply-and-add wrap around instead of throwing
            // OverflowException when the build enables overflow checking.
            unchecked // Overflow is fine, just wrap
            {
                // Starts from 41 and folds in each non-null field as hashCode * 59 + fieldHash, in
                // the same order Equals uses. Example with only InscriptionId set and its hash h:
                // 41 * 59 + h = 2419 + h.
                int hashCode = 41;
                // A null field adds nothing and skips the multiply. Objects that differ only in
                // which single field is filled can therefore share a hash, and Equals still tells
                // them apart.
                if (this.InscriptionId != null)
                    hashCode = hashCode * 59 + this.InscriptionId.GetHashCode();
                if (this.ActeType != null)
                    hashCode = hashCode * 59 + this.ActeType.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.FormaliteId != null)
                    hashCode = hashCode * 59 + this.FormaliteId.GetHashCode();
                if (this.ActeNature != null)
                    hashCode = hashCode * 59 + this.ActeNature.GetHashCode();
                // String hash codes are randomized per process on .NET Core and later, so the
                // result must not be stored or compared across runs.
                if (this.SignatureDate != null)
                    hashCode = hashCode * 59 + this.SignatureDate.GetHashCode();
                if (this.RepertoireNumero != null)
                    hashCode = hashCode * 59 + this.RepertoireNumero.GetHashCode();
                if (this.InscriptionNatureId != null)
                    hashCode = hashCode * 59 + this.InscriptionNatureId.GetHashCode();
                if (this.PretReferences != null)
                    hashCode = hashCode * 59 + this.PretReferences.GetHashCode();
                if (this.ProprietaireGreve != null)
                    hashCode = hashCode * 59 + this.ProprietaireGreve.GetHashCode();
                // Equal decimals such as 100 and 100.00 must hash alike for dictionary lookups to
                // agree with Equals, and decimal's own GetHashCode keeps equal values hashing
                // alike.
                if (this.InitialCapital != null)
                    hashCode = hashCode * 59 + this.InitialCapital.GetHashCode();
                if (this.InitialAccessoires != null)
                    hashCode = hashCode * 59 + this.InitialAccessoires.GetHashCode();
                if (this.InitialEcheanceDate != null)
                    hashCode = hashCode * 59 + this.InitialEcheanceDate.GetHashCode();
                if (this.InitialPeremptionDate != null)
                    hashCode = hashCode * 59 + this.InitialPeremptionDate.GetHashCode();
                if (this.InitialRadiationDate != null)
                    hashCode = hashCode * 59 + this.InitialRadiationDate.GetHashCode();
                if (this.RadiationPartielleCapital != null)
                    hashCode = hashCode * 59 + this.RadiationPartielleCapital.GetHashCode();
                if (this.RadiationPartielleAccessoires != null)
                    hashCode = hashCode * 59 + this.RadiationPartielleAccessoires.GetHashCode();
                if (this.RadiationPartielleEcheanceDate != null)
                    hashCode = hashCode * 59 + this.RadiationPartielleEcheanceDate.GetHashCode();
                if (this.RadiationPartiellePeremptionDate != null)
                    hashCode = hashCode * 59 + this.RadiationPartiellePeremptionDate.GetHashCode();
                if (this.RadiationDefinitiveDate != null)
                    hashCode = hashCode * 59 + this.RadiationDefinitiveDate.GetHashCode();
                if (this.ClientDebiteurNumero != null)
                    hashCode = hashCode * 59 + this.ClientDebiteurNumero.GetHashCode();
                if (this.ClientCrediteurNumero != null)
                    hashCode = hashCode * 59 + this.ClientCrediteurNumero.GetHashCode();
                if (this.Observations != null)
                    hashCode = hashCode * 59 + this.Observations.GetHashCode();
                if (this.IsRenouvellement != null)
                    hashCode = hashCode * 59 + this.IsRenouvellement.GetHashCode();
                if (this.ClientDebiteur2Numero != null)
                    hashCode = hashCode * 59 + this.ClientDebiteur2Numero.GetHashCode();
                if (this.ClientCrediteur2Numero != null)
                    hashCode = hashCode * 59 + this.ClientCrediteur2Numero.GetHashCode();
                // The value depends on mutable properties. Changing a field after the object is
                // put in a HashSet or used as a Dictionary key leaves it filed under the old hash,
                // and lookups then miss it.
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
            // Yields no results, so Validator.TryValidateObject reports success for any instance.
            // The properties carry no validation attributes, and this method adds no rule of its
            // own.
            yield break;
        }
    }
}
