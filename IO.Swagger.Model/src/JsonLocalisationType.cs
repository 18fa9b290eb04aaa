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
    /// JsonLocalisationType
    /// </summary>
    [DataContract]
    public class JsonLocalisationType : IEquatable<JsonLocalisationType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonLocalisationType" /> class.
        /// </summary>
        /// <param name="adresse">adresse.</param>
        /// <param name="cadastre">cadastre.</param>
        /// <param name="volume">volume.</param>
        /// <param name="assise">assise.</param>
        public JsonLocalisationType(JsonAdresseTypeInteroperabilite adresse = default(JsonAdresseTypeInteroperabilite), List<JsonCadastreType> cadastre = default(List<JsonCadastreType>), List<JsonVolumeType> volume = default(List<JsonVolumeType>), JsonAssiseType assise = default(JsonAssiseType))
        {
            // The lists are kept by reference, not copied, so later changes the caller makes to
            // them show up in this object and its JSON.
            this.Adresse = adresse;
            this.Cadastre = cadastre;
            this.Volume = volume;
            this.Assise = assise;
        }
        
        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public JsonAdresseTypeInteroperabilite Adresse { get; set; }

        /// <summary>
        /// Gets or Sets Cadastre
        /// </summary>
        [DataMember(Name="cadastre", EmitDefaultValue=false)]
        public List<JsonCadastreType> Cadastre { get; set; }

        /// <summary>
        /// Gets or Sets Volume
        /// </summary>
        [DataMember(Name="volume", EmitDefaultValue=false)]
        public List<JsonVolumeType> Volume { get; set; }

        /// <summary>
        /// Gets or Sets Assise
        /// </summary>
        [DataMember(Name="assise", EmitDefaultValue=false)]
        public JsonAssiseType Assise { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonLocalisationType {\n");
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            // Appending a List prints its type name, not its elements. Use ToJson to see the
            // parcels and volumes.
            sb.Append("  Cadastre: ").Append(Cadastre).Append("\n");
            sb.Append("  Volume: ").Append(Volume).Append("\n");
            sb.Append("  Assise: ").Append(Assise).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // A null list is left out of the JSON, while an empty list is written as [].
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Arguments of another type compare unequal through the null cast.
            return this.Equals(input as JsonLocalisationType);
        }

        /// <summary>
        /// Returns true if JsonLocalisationType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonLocalisationType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonLocalisationType input)
        {
            if (input == null)
                return false;

            // Lists must hold equal elements in the same order. A null list never equals an empty
            // one, but two empty lists are equal.
            return 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null &&
                    this.Adresse.Equals(input.Adresse))
                ) && 
                (
                    this.Cadastre == input.Cadastre ||
                    this.Cadastre != null &&
                    input.Cadastre != null &&
                    this.Cadastre.SequenceEqual(input.Cadastre)
                ) && 
                (
                    this.Volume == input.Volume ||
                    this.Volume != null &&
                    input.Volume != null &&
                    this.Volume.SequenceEqual(input.Volume)
                ) && 
                (
                    this.Assise == input.Assise ||
                    (this.Assise != null &&
                    this.Assise.Equals(input.Assise))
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
                // Null members are skipped, so an instance with every member null hashes to 41.
                int hashCode = 41;
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + this.Adresse.GetHashCode();
                if (this.Cadastre != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Cadastre);
                if (this.Volume != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Volume);
                if (this.Assise != null)
                    hashCode = hashCode * 59 + this.Assise.GetHashCode();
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
            // Nothing is checked here. The nested address, parcels, volumes and footprint are not
            // validated by this method.
            yield break;
        }
    }

}
