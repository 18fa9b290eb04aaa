using System;
using System.Runtime.Serialization;
using System.Text;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace IO.Swagger.Model {
    /// <summary>
    /// Description d&#39;un bien
    /// </summary>
    [DataContract]
    public class JsonBien : JsonElementReferenceType, IEquatable<JsonBien>, IValidatableObject {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonBien" /> class.
        /// </summary>
        /// <param name="lot">Lot.</param>
        /// <param name="_ref">Ref.</param>
        public JsonBien(string lot = null, string _ref = null) : base(_ref) {
            // Only the lot is stored here. The ref is passed on to the base, which holds it.
            Lot = lot;
        }

        /// <summary>
        /// Gets or Sets Lot
        /// </summary>
        [DataMember(Name = "lot", EmitDefaultValue = false)]
        public string Lot { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("class JsonBien {\n");
            // Every line of the base text is indented by two spaces so it nests under this class's
            // header.
            sb.Append("  ").Append(base.ToString().Replace("\n", "\n  ")).Append("\n");
            sb.Append("  Lot: ").Append(Lot).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public override string ToJson() {
            // Serialises the runtime type. Only members marked DataMember are written, under their
            // Name, and a null Lot is left out.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input) {
            return this.Equals(input as JsonBien);
        }

        /// <summary>
        /// Returns true if JsonBien instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonBien to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonBien input) {
            if (input == null)
                return false;

            // Base state must match as well. Lot matches when both are null or both hold the same
            // characters in the same case.
            return
                base.Equals(input) &&
                (
                    this.Lot == input.Lot ||
                    (this.Lot != null &&
                    this.Lot.Equals(input.Lot))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode() {
            unchecked // Overflow is fine, just wrap
            {
                // Seeds from the base hash instead of a fixed constant, so base state feeds into
                // the result. A non-null Lot is then folded in as hash * 59 + Lot hash.
                int hashCode = base.GetHashCode();
                if (this.Lot != null)
                    hashCode = hashCode * 59 + this.Lot.GetHashCode();
                return hashCode;
            }
        }

    }

}
