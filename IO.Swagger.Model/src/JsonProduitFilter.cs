/*
 * Carries 12 of JsonProduit's properties, with the same types and the same JSON member names, as a
 * separate record. Any subset of them may be set and the rest stay at their defaults. It
 * serializes, prints, compares and hashes the same way JsonProduit does, but only over these 12
 * fields and in its own order. Validation adds no rules.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// JsonProduitFilter
    /// </summary>
    [DataContract]
    public class JsonProduitFilter : IEquatable<JsonProduitFilter>, IValidatableObject
    { 
        /// <summary>
        /// All parameters are optional and default to null or their type's default. Positional
        /// callers must follow this order, which lists RepriseId, RepriseCrpcen, RepriseSoft in the
        /// reverse of JsonProduit's constructor; named arguments avoid swapping those three
        /// strings.
        /// </summary>
        public JsonProduitFilter(decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), JsonTypeProduit type = default(JsonTypeProduit), decimal? produitNumero = default(decimal?), decimal? automatisationActe1Id = default(decimal?), decimal? automatisationActe2Id = default(decimal?), JsonTraitementTypeProduit traitementType = default(JsonTraitementTypeProduit), decimal? elementId = default(decimal?), JsonFichierType fichierType = default(JsonFichierType), string repriseId = default(string), string repriseCrpcen = default(string), string repriseSoft = default(string))
        {
            // Each argument is stored as given with no checks, so an empty filter and a fully set
            // one are built the same way.
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.Type = type;
            this.ProduitNumero = produitNumero;
            this.AutomatisationActe1Id = automatisationActe1Id;
            this.AutomatisationActe2Id = automatisationActe2Id;
            this.TraitementType = traitementType;
            this.ElementId = elementId;
            this.FichierType = fichierType;
            // The three Reprise strings are compared ordinally and case-sensitively by Equals, so
            // differences in case make two filters unequal.
            this.RepriseId = repriseId;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseSoft = repriseSoft;
        }
        
        /// <summary>
        /// Gets or Sets DossierId
        /// </summary>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// Gets or Sets SousDossierNumero
        /// </summary>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public decimal? SousDossierNumero { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonTypeProduit Type { get; set; }

        /// <summary>
        /// Gets or Sets ProduitNumero
        /// </summary>
        [DataMember(Name="produitNumero", EmitDefaultValue=false)]
        public decimal? ProduitNumero { get; set; }

        /// <summary>
        /// Gets or Sets AutomatisationActe1Id
        /// </summary>
        [DataMember(Name="automatisationActe1Id", EmitDefaultValue=false)]
        public decimal? AutomatisationActe1Id { get; set; }

        /// <summary>
        /// Gets or Sets AutomatisationActe2Id
        /// </summary>
        [DataMember(Name="automatisationActe2Id", EmitDefaultValue=false)]
        public decimal? AutomatisationActe2Id { get; set; }

        /// <summary>
        /// Gets or Sets TraitementType
        /// </summary>
        [DataMember(Name="traitementType", EmitDefaultValue=false)]
        public JsonTraitementTypeProduit TraitementType { get; set; }

        /// <summary>
        /// Gets or Sets ElementId
        /// </summary>
        [DataMember(Name="elementId", EmitDefaultValue=false)]
        public decimal? ElementId { get; set; }

        /// <summary>
        /// Gets or Sets FichierType
        /// </summary>
        [DataMember(Name="fichierType", EmitDefaultValue=false)]
        public JsonFichierType FichierType { get; set; }

        /// <summary>
        /// Gets or Sets RepriseId
        /// </summary>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }

        /// <summary>
        /// Gets or Sets RepriseCrpcen
        /// </summary>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }

        /// <summary>
        /// Gets or Sets RepriseSoft
        /// </summary>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Writes the 12 fields in declaration order, one per line. A null value appends
            // nothing, so an unset field appears as its bare label, for example "  ElementId: ".
            var sb = new StringBuilder();
            sb.Append("class JsonProduitFilter {\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  ProduitNumero: ").Append(ProduitNumero).Append("\n");
            sb.Append("  AutomatisationActe1Id: ").Append(AutomatisationActe1Id).Append("\n");
            sb.Append("  AutomatisationActe2Id: ").Append(AutomatisationActe2Id).Append("\n");
            sb.Append("  TraitementType: ").Append(TraitementType).Append("\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
            sb.Append("  FichierType: ").Append(FichierType).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            // The trailing newline after the brace lets several dumps be concatenated directly.
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET reads the DataMember names and, because of EmitDefaultValue=false, drops
            // every property still at its default. A filter with only DossierId set therefore
            // produces JSON with that single key, and an empty one produces {}.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or an object of any other type becomes null through as. The typed
            // overload then returns false rather than throwing.
            return this.Equals(input as JsonProduitFilter);
        }

        /// <summary>
        /// Returns true if JsonProduitFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonProduitFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonProduitFilter input)
        {
            // A null argument always gives false.
            if (input == null)
                return false;

            // Each property must either satisfy == (both null, or equal values) or be non-null on
            // this side with Equals agreeing. A value on one side and null on the other fails, and
            // the first failing clause ends the && chain. Only these 12 fields are compared, so a
            // JsonProduitFilter never equals a JsonProduit, even with matching values, because the
            // cast in Equals(object) rejects the other type.
            return 
                (
                    this.DossierId == input.DossierId ||
                    (this.DossierId != null &&
                    this.DossierId.Equals(input.DossierId))
                ) && 
                (
                    this.SousDossierNumero == input.SousDossierNumero ||
                    (this.SousDossierNumero != null &&
                    this.SousDossierNumero.Equals(input.SousDossierNumero))
                ) && 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                (
                    this.ProduitNumero == input.ProduitNumero ||
                    (this.ProduitNumero != null &&
                    this.ProduitNumero.Equals(input.ProduitNumero))
                ) && 
                (
                    this.AutomatisationActe1Id == input.AutomatisationActe1Id ||
                    (this.AutomatisationActe1Id != null &&
                    this.AutomatisationActe1Id.Equals(input.AutomatisationActe1Id))
                ) && 
                (
                    this.AutomatisationActe2Id == input.AutomatisationActe2Id ||
                    (this.AutomatisationActe2Id != null &&
                    this.AutomatisationActe2Id.Equals(input.AutomatisationActe2Id))
                ) && 
                (
                    this.TraitementType == input.TraitementType ||
                    (this.TraitementType != null &&
                    this.TraitementType.Equals(input.TraitementType))
                ) && 
                (
                    this.ElementId == input.ElementId ||
                    (this.ElementId != null &&
                    this.ElementId.Equals(input.ElementId))
                ) && 
                (
                    this.FichierType == input.FichierType ||
                    (this.FichierType != null &&
                    this.FichierType.Equals(input.FichierType))
                ) && 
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
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The hash uses the same 12 properties as Equals, so equal filters share a hash code.
            unchecked // Overflow is fine, just wrap
            {
                // Starts at 41 and, for each non-null property, multiplies by 59 and adds its
                // hash; nulls are skipped. With only DossierId set, hashing to h, the result is
                // 2419 + h.
                int hashCode = 41;
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.ProduitNumero != null)
                    hashCode = hashCode * 59 + this.ProduitNumero.GetHashCode();
                if (this.AutomatisationActe1Id != null)
                    hashCode = hashCode * 59 + this.AutomatisationActe1Id.GetHashCode();
                if (this.AutomatisationActe2Id != null)
                    hashCode = hashCode * 59 + this.AutomatisationActe2Id.GetHashCode();
                if (this.TraitementType != null)
                    hashCode = hashCode * 59 + this.TraitementType.GetHashCode();
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
                // Because the fields are folded in a different order and over fewer properties
                // than JsonProduit, a filter and a product with matching values generally get
                // different hash codes.
                if (this.FichierType != null)
                    hashCode = hashCode * 59 + this.FichierType.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                // All properties are settable. Changing one after the filter is stored as a hashed
                // key changes its hash and makes the entry unreachable.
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
            // Returns an empty sequence, so validation through IValidatableObject never reports an
            // error for a filter.
            yield break;
        }
    }
}
