using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
namespace IO.Swagger.Model
{
    /// <summary>
    /// A building lot: its lot text and its main-lot flag. Only [DataMember] members are
    /// serialised, under their Name, and null ones are left out.
    /// </summary>
    [DataContract]
    public class JsonImmeubleLot : JsonElementReferenceType,  IEquatable<JsonImmeubleLot>, IValidatableObject
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonImmeubleLot" /> class.
        /// </summary>
        /// <param name="lot">Lot.</param>
        /// <param name="lotPrincipal">LotPrincipal.</param>
        public JsonImmeubleLot(string lot = null, JsonEnumOuiNon lotPrincipal = default(JsonEnumOuiNon), string _ref = null) : base(_ref)
        {
            this.Lot = lot;
            this.LotPrincipal = lotPrincipal;
        }
        
        /// <summary>
        /// Gets or Sets Lot
        /// </summary>
        [DataMember(Name="lot", EmitDefaultValue=false)]
        public string Lot { get; set; }

        /// <summary>
        /// Gets or Sets LotPrincipal
        /// </summary>
        [DataMember(Name="lotPrincipal", EmitDefaultValue=false)]
        public JsonEnumOuiNon LotPrincipal { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonImmeubleLot {\n");
            // Nests the base part's text two spaces deeper, so its lines sit under this class
            // header.
            sb.Append("  ").Append(base.ToString().Replace("\n", "\n  ")).Append("\n");
            sb.Append("  Lot: ").Append(Lot).Append("\n");
            sb.Append("  LotPrincipal: ").Append(LotPrincipal).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public override string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonImmeubleLot);
        }

        /// <summary>
        /// Returns true if JsonImmeubleLot instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonImmeubleLot to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonImmeubleLot input)
        {
            if (input == null)
                return false;

            // Equal only when base.Equals holds, Lot matches ordinally and case-sensitively, and
            // LotPrincipal matches.
            return base.Equals(input) && 
                (
                    this.Lot == input.Lot ||
                    (this.Lot != null &&
                    this.Lot.Equals(input.Lot))
                ) && base.Equals(input) && 
                (
                    this.LotPrincipal == input.LotPrincipal ||
                    this.LotPrincipal.Equals(input.LotPrincipal)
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
                // Seeded from the base hash, so the base part feeds into the result. Lot is
                // skipped when null, and LotPrincipal is always folded in.
                int hashCode = base.GetHashCode();
                if (this.Lot != null)
                    hashCode = hashCode * 59 + this.Lot.GetHashCode();
                hashCode = hashCode * 59 + this.LotPrincipal.GetHashCode();
                return hashCode;
            }
        }

    }
}
