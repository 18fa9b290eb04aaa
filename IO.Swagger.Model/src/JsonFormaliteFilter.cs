using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model {
    /// <summary>
    /// JsonFormaliteFilter
    /// </summary>
    [DataContract]
        public class JsonFormaliteFilter :  IEquatable<JsonFormaliteFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonFormaliteFilter" /> class.
        /// </summary>
        /// <param name="repriseId">RepriseId.</param>
        /// <param name="repriseCrpcen">RepriseCrpcen.</param>
        /// <param name="repriseSoft">RepriseSoft.</param>
        /// <param name="produitPlaneteId">ProduitPlaneteId.</param>
        /// <param name="bordereauEnregistrementNumero">BordereauEnregistrementNumero.</param>
        /// <param name="acteId">ActeId.</param>
        public JsonFormaliteFilter(string repriseId = null, string repriseCrpcen = null, string repriseSoft = null, decimal? produitPlaneteId = null, string bordereauEnregistrementNumero = null, decimal? acteId = null)
        {
            // Every argument is optional, so new JsonFormaliteFilter() gives a filter with all six
            // criteria null. A null criterion is left out of the JSON body because each member has
            // EmitDefaultValue=false.
            this.RepriseId = repriseId;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseSoft = repriseSoft;
            // ProduitPlaneteId and ActeId are nullable decimals. Null is omitted when serialized,
            // but 0 is still written, because the default of decimal? is null, not 0.
            this.ProduitPlaneteId = produitPlaneteId;
            this.BordereauEnregistrementNumero = bordereauEnregistrementNumero;
            this.ActeId = acteId;
        }
        
        /// <summary>
        /// session hors-plan reprise
        /// </summary>
        /// <value>session hors-plan reprise</value>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }

        /// <summary>
        /// CRPCEN de reprise hors-plan
        /// </summary>
        /// <value>CRPCEN de reprise hors-plan</value>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }

        /// <summary>
        /// source de donnee de reprise hors-plan
        /// </summary>
        /// <value>source de donnee de reprise hors-plan</value>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }

        /// <summary>
        /// Id du produit Planete
        /// </summary>
        /// <value>Id du produit Planete</value>
        [DataMember(Name="produitPlaneteId", EmitDefaultValue=false)]
        public decimal? ProduitPlaneteId { get; set; }

        /// <summary>
        /// Numero de bordereau DGFiP de l&#x27;Acte&#x27; ou &#x27;id_acte&#x27;
        /// </summary>
        /// <value>Numero de bordereau DGFiP de l&#x27;Acte&#x27; ou &#x27;id_acte&#x27;</value>
        [DataMember(Name="bordereauEnregistrementNumero", EmitDefaultValue=false)]
        public string BordereauEnregistrementNumero { get; set; }

        /// <summary>
        /// Identifiant acte donne par DGI ou PREP ou client
        /// </summary>
        /// <value>Identifiant acte donne par DGI ou PREP ou client</value>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member appends nothing, so an unset criterion prints as its label followed by
            // an empty value, e.g. "  RepriseId: ".
            var sb = new StringBuilder();
            sb.Append("class JsonFormaliteFilter {\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  ProduitPlaneteId: ").Append(ProduitPlaneteId).Append("\n");
            sb.Append("  BordereauEnregistrementNumero: ").Append(BordereauEnregistrementNumero).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Only the DataMember properties are written, indented and under their contract names
            // (repriseId, acteId and so on). Unset criteria do not appear, so an empty filter
            // gives "{}".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as-cast turns null or an object of another type into null, and the typed
            // overload answers that with false.
            return this.Equals(input as JsonFormaliteFilter);
        }

        /// <summary>
        /// Returns true if JsonFormaliteFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonFormaliteFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonFormaliteFilter input)
        {
            if (input == null)
                return false;

            // A criterion matches when both sides are null or both hold equal values. Strings
            // compare ordinally and case-sensitively, so "abc" and "ABC" differ. Decimals compare
            // by value, so 1.0m equals 1.00m.
            return 
                (
                    this.RepriseId == input.RepriseId ||
                    (this.RepriseId != null &&
                    this.RepriseId.Equals(input.RepriseId))
                ) && 
                (
                    this.RepriseCrpcen == input.RepriseCrpcen ||
                    (this.RepriseCrpcen != null &&
                    this.RepriseCrpcen.Equals(input.RepriseCrpcen))
                ) && 
                (
                    this.RepriseSoft == input.RepriseSoft ||
                    (this.RepriseSoft != null &&
                    this.RepriseSoft.Equals(input.RepriseSoft))
                ) && 
                (
                    this.ProduitPlaneteId == input.ProduitPlaneteId ||
                    (this.ProduitPlaneteId != null &&
                    this.ProduitPlaneteId.Equals(input.ProduitPlaneteId))
                ) && 
                (
                    this.BordereauEnregistrementNumero == input.BordereauEnregistrementNumero ||
                    (this.BordereauEnregistrementNumero != null &&
                    this.BordereauEnregistrementNumero.Equals(input.BordereauEnregistrementNumero))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // The seed is 41 and each non-null member multiplies by 59 before adding its own
                // hash. An all-null filter hashes to 41, and one with only RepriseId set hashes to
                // 41 * 59 + h = 2419 + h, where h is that string's hash.
                int hashCode = 41;
                // Skipped nulls leave no trace. RepriseId "x" with RepriseCrpcen null hashes the
                // same as RepriseId null with RepriseCrpcen "x"; such filters collide but stay
                // unequal under Equals.
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.ProduitPlaneteId != null)
                    hashCode = hashCode * 59 + this.ProduitPlaneteId.GetHashCode();
                if (this.BordereauEnregistrementNumero != null)
                    hashCode = hashCode * 59 + this.BordereauEnregistrementNumero.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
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
            // This is an empty iterator. It checks no rule, so it never reports an error and is
            // reachable only through IValidatableObject.
            yield break;
        }
    }
}
