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
    /// JsonFormalitesActe
    /// </summary>
    [DataContract]
        public class JsonFormalitesActe :  IEquatable<JsonFormalitesActe>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonFormalitesActe" /> class.
        /// </summary>
        /// <param name="typeFormalite">TypeFormalite.</param>
        /// <param name="entete">Entete.</param>
        /// <param name="detail">Detail.</param>
        /// <param name="bureauId">BureauId.</param>
        /// <param name="acteRegistreFormaliteEdition">ActeRegistreFormaliteEdition.</param>
        /// <param name="sdgfip">Sdgfip.</param>
        public JsonFormalitesActe(JsonTypeFormalitesActe typeFormalite = default(JsonTypeFormalitesActe), string entete = null, List<JsonFormalitesActesDetail> detail = null, string bureauId = null, JsonActeRegistreFormaliteEdition acteRegistreFormaliteEdition = null, JsonSdgfip sdgfip = null)
        {
            // All arguments are optional. Detail stores the caller's list reference, not a copy,
            // so later changes to that list show through this instance.
            this.TypeFormalite = typeFormalite;
            this.Entete = entete;
            this.Detail = detail;
            this.BureauId = bureauId;
            this.ActeRegistreFormaliteEdition = acteRegistreFormaliteEdition;
            this.Sdgfip = sdgfip;
        }
        
        /// <summary>
        /// Gets or Sets TypeFormalite
        /// </summary>
        [DataMember(Name="typeFormalite", EmitDefaultValue=false)]
        public JsonTypeFormalitesActe TypeFormalite { get; set; }

        /// <summary>
        /// Gets or Sets Entete
        /// </summary>
        [DataMember(Name="entete", EmitDefaultValue=false)]
        public string Entete { get; set; }

        /// <summary>
        /// Gets or Sets Detail
        /// </summary>
        [DataMember(Name="detail", EmitDefaultValue=false)]
        public List<JsonFormalitesActesDetail> Detail { get; set; }

        /// <summary>
        /// Gets or Sets BureauId
        /// </summary>
        [DataMember(Name="bureauId", EmitDefaultValue=false)]
        public string BureauId { get; set; }

        /// <summary>
        /// Gets or Sets ActeRegistreFormaliteEdition
        /// </summary>
        [DataMember(Name="acteRegistreFormaliteEdition", EmitDefaultValue=false)]
        public JsonActeRegistreFormaliteEdition ActeRegistreFormaliteEdition { get; set; }

        /// <summary>
        /// Gets or Sets Sdgfip
        /// </summary>
        [DataMember(Name="sdgfip", EmitDefaultValue=false)]
        public JsonSdgfip Sdgfip { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonFormalitesActe {\n");
            sb.Append("  TypeFormalite: ").Append(TypeFormalite).Append("\n");
            sb.Append("  Entete: ").Append(Entete).Append("\n");
            // Detail prints through List's own ToString, which gives the list's type name rather
            // than the detail lines. Null strings print as empty values.
            sb.Append("  Detail: ").Append(Detail).Append("\n");
            sb.Append("  BureauId: ").Append(BureauId).Append("\n");
            sb.Append("  ActeRegistreFormaliteEdition: ").Append(ActeRegistreFormaliteEdition).Append("\n");
            sb.Append("  Sdgfip: ").Append(Sdgfip).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Nested objects are written through their own data contracts. Null members are left
            // out, and so is an empty-string-free null Detail list.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonFormalitesActe);
        }

        /// <summary>
        /// Returns true if JsonFormalitesActe instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonFormalitesActe to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonFormalitesActe input)
        {
            if (input == null)
                return false;

            // Detail equality depends on order: the same lines in a different order make the
            // instances differ. An empty list never equals a null one. Each line is compared with
            // JsonFormalitesActesDetail.Equals, so lines match by content rather than by
            // reference.
            return 
                (
                    this.TypeFormalite == input.TypeFormalite ||
                    this.TypeFormalite.Equals(input.TypeFormalite)
                ) && 
                (
                    this.Entete == input.Entete ||
                    (this.Entete != null &&
                    this.Entete.Equals(input.Entete))
                ) && 
                (
                    this.Detail == input.Detail ||
                    this.Detail != null &&
                    input.Detail != null &&
                    this.Detail.SequenceEqual(input.Detail)
                ) && 
                (
                    this.BureauId == input.BureauId ||
                    (this.BureauId != null &&
                    this.BureauId.Equals(input.BureauId))
                ) && 
                (
                    this.ActeRegistreFormaliteEdition == input.ActeRegistreFormaliteEdition ||
                    (this.ActeRegistreFormaliteEdition != null &&
                    this.ActeRegistreFormaliteEdition.Equals(input.ActeRegistreFormaliteEdition))
                ) && 
                (
                    this.Sdgfip == input.Sdgfip ||
                    (this.Sdgfip != null &&
                    this.Sdgfip.Equals(input.Sdgfip))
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
                // TypeFormalite is mixed in unconditionally, so the hash always takes at least one
                // step: 41 * 59 + t, where t is its hash. The other members add a step only when
                // non-null.
                int hashCode = 41;
                hashCode = hashCode * 59 + this.TypeFormalite.GetHashCode();
                if (this.Entete != null)
                    hashCode = hashCode * 59 + this.Entete.GetHashCode();
                if (this.Detail != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Detail);
                if (this.BureauId != null)
                    hashCode = hashCode * 59 + this.BureauId.GetHashCode();
                if (this.ActeRegistreFormaliteEdition != null)
                    hashCode = hashCode * 59 + this.ActeRegistreFormaliteEdition.GetHashCode();
                if (this.Sdgfip != null)
                    hashCode = hashCode * 59 + this.Sdgfip.GetHashCode();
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
            // No rule is checked here. The nested Detail lines, ActeRegistreFormaliteEdition and
            // Sdgfip are not validated from this method either.
            yield break;
        }
    }
}
