using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using IO.Swagger.Client;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonSousDossierImmeubleComplet
    /// </summary>
    [DataContract]
    public class JsonSousDossierImmeubleComplet : IEquatable<JsonSousDossierImmeubleComplet>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSousDossierImmeubleComplet" /> class.
        /// </summary>
        /// <param name="sousDossierImmeuble">SousDossierImmeuble.</param>
        /// <param name="lotList">LotList.</param>
        /// <param name="volumeCadastreList">VolumeCadastreList.</param>
        /// <param name="originePropriete">OriginePropriete.</param>
        /// <param name="effetRelatif">EffetRelatif.</param>
        /// <param name="spf">Spf.</param>
        public JsonSousDossierImmeubleComplet(JsonSousDossierImmeuble sousDossierImmeuble = default(JsonSousDossierImmeuble), List<JsonLot> lotList = default(List<JsonLot>), List<JsonVolumeCadastre> volumeCadastreList = default(List<JsonVolumeCadastre>), string originePropriete = default(string), string effetRelatif = default(string), JsonSdgfip spf = default(JsonSdgfip))
        {
            // Lists are stored by reference, not copied, so later changes to the caller's list
            // show through this instance and through its equality. Any argument left out stays
            // null.
            this.SousDossierImmeuble = sousDossierImmeuble;
            this.LotList = lotList;
            this.VolumeCadastreList = volumeCadastreList;
            this.OriginePropriete = originePropriete;
            this.EffetRelatif = effetRelatif;
            this.Spf = spf;
        }

        /// <summary>
        /// Gets or Sets SousDossierImmeuble
        /// </summary>
        [DataMember(Name = "sousDossierImmeuble", EmitDefaultValue = false)]
        public JsonSousDossierImmeuble SousDossierImmeuble { get; set; }

        /// <summary>
        /// Gets or Sets LotList
        /// </summary>
        [DataMember(Name = "lotList", EmitDefaultValue = false)]
        public List<JsonLot> LotList { get; set; }

        /// <summary>
        /// Gets or Sets VolumeCadastreList
        /// </summary>
        [DataMember(Name = "volumeCadastreList", EmitDefaultValue = false)]
        public List<JsonVolumeCadastre> VolumeCadastreList { get; set; }

        /// <summary>
        /// Gets or Sets OriginePropriete
        /// </summary>
        [DataMember(Name = "originePropriete", EmitDefaultValue = false)]
        public string OriginePropriete { get; set; }

        /// <summary>
        /// Gets or Sets EffetRelatif
        /// </summary>
        [DataMember(Name = "effetRelatif", EmitDefaultValue = false)]
        public string EffetRelatif { get; set; }

        /// <summary>
        /// Gets or Sets Spf
        /// </summary>
        [DataMember(Name = "spf", EmitDefaultValue = false)]
        public JsonSdgfip Spf { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSousDossierImmeubleComplet {\n");
            sb.Append("  SousDossierImmeuble: ").Append(SousDossierImmeuble).Append("\n");
            // A list is printed with the list's own ToString, which gives its type name rather
            // than its items.
            sb.Append("  LotList: ").Append(LotList).Append("\n");
            sb.Append("  VolumeCadastreList: ").Append(VolumeCadastreList).Append("\n");
            sb.Append("  OriginePropriete: ").Append(OriginePropriete).Append("\n");
            sb.Append("  EffetRelatif: ").Append(EffetRelatif).Append("\n");
            sb.Append("  Spf: ").Append(Spf).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null members, including null lists, are left out of the JSON. An empty list is
            // written as [].
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // An object of another type becomes null through the cast and compares unequal.
            return this.Equals(input as JsonSousDossierImmeubleComplet);
        }

        /// <summary>
        /// Returns true if JsonSousDossierImmeubleComplet instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSousDossierImmeubleComplet to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSousDossierImmeubleComplet input)
        {
            if (input == null)
                return false;

            // Two lists match when they are the same reference, or when both are non-null and hold
            // equal items in the same order, each item compared with its own Equals. A null list
            // never equals an empty one, and reordering items makes the records unequal.
            return 
                (
                    this.SousDossierImmeuble == input.SousDossierImmeuble ||
                    (this.SousDossierImmeuble != null &&
                    this.SousDossierImmeuble.Equals(input.SousDossierImmeuble))
                ) && 
                (
                    this.LotList == input.LotList ||
                    this.LotList != null &&
                    input.LotList != null &&
                    this.LotList.SequenceEqual(input.LotList)
                ) && 
                (
                    this.VolumeCadastreList == input.VolumeCadastreList ||
                    this.VolumeCadastreList != null &&
                    input.VolumeCadastreList != null &&
                    this.VolumeCadastreList.SequenceEqual(input.VolumeCadastreList)
                ) && 
                (
                    this.OriginePropriete == input.OriginePropriete ||
                    (this.OriginePropriete != null &&
                    this.OriginePropriete.Equals(input.OriginePropriete))
                ) && 
                (
                    this.EffetRelatif == input.EffetRelatif ||
                    (this.EffetRelatif != null &&
                    this.EffetRelatif.Equals(input.EffetRelatif))
                ) && 
                (
                    this.Spf == input.Spf ||
                    (this.Spf != null &&
                    this.Spf.Equals(input.Spf))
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
                // This is the same fold as the other models: start at 41, then hash * 59 + field
                // hash for each non-null field in declaration order.
                int hashCode = 41;
                if (this.SousDossierImmeuble != null)
                    hashCode = (hashCode * 59) + this.SousDossierImmeuble.GetHashCode();
                if (this.LotList != null)
                    hashCode = (hashCode * 59) + ListHash.Of(this.LotList);
                if (this.VolumeCadastreList != null)
                    hashCode = (hashCode * 59) + ListHash.Of(this.VolumeCadastreList);
                if (this.OriginePropriete != null)
                    hashCode = (hashCode * 59) + this.OriginePropriete.GetHashCode();
                if (this.EffetRelatif != null)
                    hashCode = (hashCode * 59) + this.EffetRelatif.GetHashCode();
                if (this.Spf != null)
                    hashCode = (hashCode * 59) + this.Spf.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Returns no results and does not descend into SousDossierImmeuble, the lists or Spf,
            // so their contents are never checked through this call.
            yield break;
        }
    }

}
