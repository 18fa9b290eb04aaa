using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Deed original with office and notary references. All ten members are optional strings except
    /// DateDepot. Like the other records, only members marked DataMember are serialised, and null
    /// ones are left out of the JSON.
    /// </summary>
    [DataContract]
    public class JsonActeMinute : IEquatable<JsonActeMinute>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActeMinute" /> class.
        /// </summary>
        /// <param name="chronoOffice">chronoOffice.</param>
        /// <param name="crpcenOffice">crpcenOffice.</param>
        /// <param name="corps">corps.</param>
        /// <param name="dateDepot">dateDepot.</param>
        /// <param name="image">image.</param>
        /// <param name="clercRef">clercRef.</param>
        /// <param name="notaireRef">notaireRef.</param>
        /// <param name="chronoMicenActe">chronoMicenActe.</param>
        /// <param name="id">id.</param>
        /// <param name="notaireType">notaireType.</param>
        public JsonActeMinute(string chronoOffice = default(string), string crpcenOffice = default(string), string corps = default(string), decimal? dateDepot = default(decimal?), string image = default(string), string clercRef = default(string), string notaireRef = default(string), string chronoMicenActe = default(string), string id = default(string), string notaireType = default(string))
        {
            // Values are stored as given with no trimming or checks, so empty strings and nulls
            // both pass. The public setters can change any of them later.
            this.ChronoOffice = chronoOffice;
            this.CrpcenOffice = crpcenOffice;
            this.Corps = corps;
            // DateDepot is numeric, unlike the string dates on the other records. No unit or
            // conversion is applied in this type, so callers must interpret the number themselves.
            this.DateDepot = dateDepot;
            this.Image = image;
            this.ClercRef = clercRef;
            this.NotaireRef = notaireRef;
            this.ChronoMicenActe = chronoMicenActe;
            this.Id = id;
            this.NotaireType = notaireType;
        }
        
        /// <summary>
        /// Gets or Sets ChronoOffice
        /// </summary>
        [DataMember(Name="chronoOffice", EmitDefaultValue=false)]
        public string ChronoOffice { get; set; }

        /// <summary>
        /// Gets or Sets CrpcenOffice
        /// </summary>
        [DataMember(Name="crpcenOffice", EmitDefaultValue=false)]
        public string CrpcenOffice { get; set; }

        /// <summary>
        /// Gets or Sets Corps
        /// </summary>
        [DataMember(Name="corps", EmitDefaultValue=false)]
        public string Corps { get; set; }

        /// <summary>
        /// Gets or Sets DateDepot
        /// </summary>
        [DataMember(Name="dateDepot", EmitDefaultValue=false)]
        public decimal? DateDepot { get; set; }

        /// <summary>
        /// Gets or Sets Image
        /// </summary>
        [DataMember(Name="image", EmitDefaultValue=false)]
        public string Image { get; set; }

        /// <summary>
        /// Gets or Sets ClercRef
        /// </summary>
        [DataMember(Name="clercRef", EmitDefaultValue=false)]
        public string ClercRef { get; set; }

        /// <summary>
        /// Gets or Sets NotaireRef
        /// </summary>
        [DataMember(Name="notaireRef", EmitDefaultValue=false)]
        public string NotaireRef { get; set; }

        /// <summary>
        /// Gets or Sets ChronoMicenActe
        /// </summary>
        [DataMember(Name="chronoMicenActe", EmitDefaultValue=false)]
        public string ChronoMicenActe { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets NotaireType
        /// </summary>
        [DataMember(Name="notaireType", EmitDefaultValue=false)]
        public string NotaireType { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonActeMinute {\n");
            sb.Append("  ChronoOffice: ").Append(ChronoOffice).Append("\n");
            sb.Append("  CrpcenOffice: ").Append(CrpcenOffice).Append("\n");
            sb.Append("  Corps: ").Append(Corps).Append("\n");
            // An unset DateDepot prints nothing after its label. A set one prints in the current
            // culture's number format.
            sb.Append("  DateDepot: ").Append(DateDepot).Append("\n");
            // Image is printed in full, so ToString output grows with its length. ToJson likewise
            // writes the whole value.
            sb.Append("  Image: ").Append(Image).Append("\n");
            sb.Append("  ClercRef: ").Append(ClercRef).Append("\n");
            sb.Append("  NotaireRef: ").Append(NotaireRef).Append("\n");
            sb.Append("  ChronoMicenActe: ").Append(ChronoMicenActe).Append("\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  NotaireType: ").Append(NotaireType).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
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
            return this.Equals(input as JsonActeMinute);
        }

        /// <summary>
        /// Returns true if JsonActeMinute instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActeMinute to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActeMinute input)
        {
            if (input == null)
                return false;
            // Equality needs all ten fields to match. Two records with the same Id but a different
            // Image or DateDepot are not equal, and string fields compare case-sensitively.
            return 
                (
                    this.ChronoOffice == input.ChronoOffice ||
                    (this.ChronoOffice != null &&
                    this.ChronoOffice.Equals(input.ChronoOffice))
                ) && 
                (
                    this.CrpcenOffice == input.CrpcenOffice ||
                    (this.CrpcenOffice != null &&
                    this.CrpcenOffice.Equals(input.CrpcenOffice))
                ) && 
                (
                    this.Corps == input.Corps ||
                    (this.Corps != null &&
                    this.Corps.Equals(input.Corps))
                ) && 
                (
                    this.DateDepot == input.DateDepot ||
                    (this.DateDepot != null &&
                    this.DateDepot.Equals(input.DateDepot))
                ) && 
                (
                    this.Image == input.Image ||
                    (this.Image != null &&
                    this.Image.Equals(input.Image))
                ) && 
                (
                    this.ClercRef == input.ClercRef ||
                    (this.ClercRef != null &&
                    this.ClercRef.Equals(input.ClercRef))
                ) && 
                (
                    this.NotaireRef == input.NotaireRef ||
                    (this.NotaireRef != null &&
                    this.NotaireRef.Equals(input.NotaireRef))
                ) && 
                (
                    this.ChronoMicenActe == input.ChronoMicenActe ||
                    (this.ChronoMicenActe != null &&
                    this.ChronoMicenActe.Equals(input.ChronoMicenActe))
                ) && 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && 
                (
                    this.NotaireType == input.NotaireType ||
                    (this.NotaireType != null &&
                    this.NotaireType.Equals(input.NotaireType))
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
                // With only Id set, the result is 2419 + Id.GetHashCode(). String hashes can
                // differ between processes on runtimes that randomise them, so these values should
                // not be stored or sent elsewhere.
                var hashCode = 41;
                if (this.ChronoOffice != null)
                    hashCode = hashCode * 59 + this.ChronoOffice.GetHashCode();
                if (this.CrpcenOffice != null)
                    hashCode = hashCode * 59 + this.CrpcenOffice.GetHashCode();
                if (this.Corps != null)
                    hashCode = hashCode * 59 + this.Corps.GetHashCode();
                if (this.DateDepot != null)
                    hashCode = hashCode * 59 + this.DateDepot.GetHashCode();
                if (this.Image != null)
                    hashCode = hashCode * 59 + this.Image.GetHashCode();
                if (this.ClercRef != null)
                    hashCode = hashCode * 59 + this.ClercRef.GetHashCode();
                if (this.NotaireRef != null)
                    hashCode = hashCode * 59 + this.NotaireRef.GetHashCode();
                if (this.ChronoMicenActe != null)
                    hashCode = hashCode * 59 + this.ChronoMicenActe.GetHashCode();
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                if (this.NotaireType != null)
                    hashCode = hashCode * 59 + this.NotaireType.GetHashCode();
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
            // Nothing is yielded, so missing references and any DateDepot value, including zero or
            // negative, pass validation.
            yield break;
        }
    }
}
