using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonLienPersonnes
    /// </summary>
    [DataContract]
    public class JsonLienPersonnes : IEquatable<JsonLienPersonnes>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonLienPersonnes" /> class.
        /// </summary>
        /// <param name="lienPersonnesId">lienPersonnesId.</param>
        /// <param name="personne1Id">personne1Id.</param>
        /// <param name="personne2Id">personne2Id.</param>
        /// <param name="type">type.</param>
        /// <param name="libelleEnQualiteDe">libelleEnQualiteDe.</param>
        /// <param name="nombreParts">nombreParts.</param>
        public JsonLienPersonnes(decimal? lienPersonnesId = default(decimal?), decimal? personne1Id = default(decimal?), decimal? personne2Id = default(decimal?), JsonTypeLienPersonnes type = default(JsonTypeLienPersonnes), string libelleEnQualiteDe = default(string), decimal? nombreParts = default(decimal?))
        {
            // Nothing is required or checked here. NombreParts is stored as given, including zero
            // or a negative value.
            this.LienPersonnesId = lienPersonnesId;
            this.Personne1Id = personne1Id;
            this.Personne2Id = personne2Id;
            this.Type = type;
            this.LibelleEnQualiteDe = libelleEnQualiteDe;
            this.NombreParts = nombreParts;
        }
        
        /// <summary>
        /// Gets or Sets LienPersonnesId
        /// </summary>
        [DataMember(Name="lienPersonnesId", EmitDefaultValue=false)]
        public decimal? LienPersonnesId { get; set; }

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
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonTypeLienPersonnes Type { get; set; }

        /// <summary>
        /// Gets or Sets LibelleEnQualiteDe
        /// </summary>
        [DataMember(Name="libelleEnQualiteDe", EmitDefaultValue=false)]
        public string LibelleEnQualiteDe { get; set; }

        /// <summary>
        /// Gets or Sets NombreParts
        /// </summary>
        [DataMember(Name="nombreParts", EmitDefaultValue=false)]
        public decimal? NombreParts { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Nulls print as empty fields, and the decimals use the current culture. A NombreParts
            // of 2.5 can print as "2,5", while ToJson always writes 2.5.
            var sb = new StringBuilder();
            sb.Append("class JsonLienPersonnes {\n");
            sb.Append("  LienPersonnesId: ").Append(LienPersonnesId).Append("\n");
            sb.Append("  Personne1Id: ").Append(Personne1Id).Append("\n");
            sb.Append("  Personne2Id: ").Append(Personne2Id).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  LibelleEnQualiteDe: ").Append(LibelleEnQualiteDe).Append("\n");
            sb.Append("  NombreParts: ").Append(NombreParts).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Only DataMember properties are written, under their declared names, and null ones
            // are dropped.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Non-JsonLienPersonnes arguments become null through the cast and so compare unequal.
            return this.Equals(input as JsonLienPersonnes);
        }

        /// <summary>
        /// Returns true if JsonLienPersonnes instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonLienPersonnes to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonLienPersonnes input)
        {
            if (input == null)
                return false;

            // Personne1Id and Personne2Id are matched by position, so a link with the two ids
            // swapped is not equal to this one. Decimal ids compare by value, so 12 equals 12.0.
            return 
                (
                    this.LienPersonnesId == input.LienPersonnesId ||
                    (this.LienPersonnesId != null &&
                    this.LienPersonnesId.Equals(input.LienPersonnesId))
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
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                (
                    this.LibelleEnQualiteDe == input.LibelleEnQualiteDe ||
                    (this.LibelleEnQualiteDe != null &&
                    this.LibelleEnQualiteDe.Equals(input.LibelleEnQualiteDe))
                ) && 
                (
                    this.NombreParts == input.NombreParts ||
                    (this.NombreParts != null &&
                    this.NombreParts.Equals(input.NombreParts))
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
                // Nulls are skipped and the ids are mixed in order, so swapping Personne1Id and
                // Personne2Id normally changes the hash. The hash follows mutable properties, so
                // do not change a field while the instance is a dictionary key or set entry.
                int hashCode = 41;
                if (this.LienPersonnesId != null)
                    hashCode = hashCode * 59 + this.LienPersonnesId.GetHashCode();
                if (this.Personne1Id != null)
                    hashCode = hashCode * 59 + this.Personne1Id.GetHashCode();
                if (this.Personne2Id != null)
                    hashCode = hashCode * 59 + this.Personne2Id.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.LibelleEnQualiteDe != null)
                    hashCode = hashCode * 59 + this.LibelleEnQualiteDe.GetHashCode();
                if (this.NombreParts != null)
                    hashCode = hashCode * 59 + this.NombreParts.GetHashCode();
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
            // Accepts every state, including a link with no persons and no NombreParts.
            yield break;
        }
    }

}
