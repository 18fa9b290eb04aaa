using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model

{
    /// <summary>
    /// JsonDesignationBienType
    /// </summary>
    [DataContract]
    public class JsonDesignationBienType : IEquatable<JsonDesignationBienType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDesignationBienType" /> class.
        /// </summary>
        /// <param name="nature">nature.</param>
        /// <param name="dateConstructibiliteTerrain">dateConstructibiliteTerrain.</param>
        /// <param name="superficieCadastre">superficieCadastre.</param>
        /// <param name="adresse">adresse.</param>
        /// <param name="hectaresCedes">hectaresCedes.</param>
        public JsonDesignationBienType(string nature = default(string), decimal? dateConstructibiliteTerrain = default(decimal?), JsonSuperficieCadastreType superficieCadastre = default(JsonSuperficieCadastreType), JsonAdresseTypeImm2048 adresse = default(JsonAdresseTypeImm2048), decimal? hectaresCedes = default(decimal?))
        {
            // Describes a property by its nature, land data and address. All arguments are
            // optional and stored unchecked, and SuperficieCadastre and Adresse keep the caller's
            // instances.
            this.Nature = nature;
            // The construction date of the land is carried as a decimal, not a date type, and is
            // passed through without conversion.
            this.DateConstructibiliteTerrain = dateConstructibiliteTerrain;
            this.SuperficieCadastre = superficieCadastre;
            this.Adresse = adresse;
            this.HectaresCedes = hectaresCedes;
        }
        
        /// <summary>
        /// Gets or Sets Nature
        /// </summary>
        [DataMember(Name="nature", EmitDefaultValue=false)]
        public string Nature { get; set; }

        /// <summary>
        /// Gets or Sets DateConstructibiliteTerrain
        /// </summary>
        [DataMember(Name="date-constructibilite-terrain", EmitDefaultValue=false)]
        public decimal? DateConstructibiliteTerrain { get; set; }

        /// <summary>
        /// Gets or Sets SuperficieCadastre
        /// </summary>
        [DataMember(Name="superficie-cadastre", EmitDefaultValue=false)]
        public JsonSuperficieCadastreType SuperficieCadastre { get; set; }

        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public JsonAdresseTypeImm2048 Adresse { get; set; }

        /// <summary>
        /// Gets or Sets HectaresCedes
        /// </summary>
        [DataMember(Name="hectares-cedes", EmitDefaultValue=false)]
        public decimal? HectaresCedes { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Nested values print through their own ToString; nulls print empty and decimals
            // follow the current culture.
            var sb = new StringBuilder();
            sb.Append("class JsonDesignationBienType {\n");
            sb.Append("  Nature: ").Append(Nature).Append("\n");
            sb.Append("  DateConstructibiliteTerrain: ").Append(DateConstructibiliteTerrain).Append("\n");
            sb.Append("  SuperficieCadastre: ").Append(SuperficieCadastre).Append("\n");
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  HectaresCedes: ").Append(HectaresCedes).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The JSON keys are the hyphenated DataMember names, such as
            // date-constructibilite-terrain and hectares-cedes, not the property names. Renaming a
            // property leaves them unchanged, while editing a Name changes the wire format. Null
            // fields are omitted.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Other types and null compare unequal.
            return this.Equals(input as JsonDesignationBienType);
        }

        /// <summary>
        /// Returns true if JsonDesignationBienType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDesignationBienType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDesignationBienType input)
        {
            if (input == null)
                return false;

            // Fields match when both sides are null or both hold equal values. SuperficieCadastre
            // and Adresse rely on the equality their own types define, and Nature compares
            // ordinally and case-sensitively.
            return 
                (
                    this.Nature == input.Nature ||
                    (this.Nature != null &&
                    this.Nature.Equals(input.Nature))
                ) && 
                (
                    this.DateConstructibiliteTerrain == input.DateConstructibiliteTerrain ||
                    (this.DateConstructibiliteTerrain != null &&
                    this.DateConstructibiliteTerrain.Equals(input.DateConstructibiliteTerrain))
                ) && 
                (
                    this.SuperficieCadastre == input.SuperficieCadastre ||
                    (this.SuperficieCadastre != null &&
                    this.SuperficieCadastre.Equals(input.SuperficieCadastre))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null &&
                    this.Adresse.Equals(input.Adresse))
                ) && 
                (
                    this.HectaresCedes == input.HectaresCedes ||
                    (this.HectaresCedes != null &&
                    this.HectaresCedes.Equals(input.HectaresCedes))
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
                // Starts at 41, then each non-null field does hash = hash * 59 + field hash,
                // wrapping on overflow. Nature with hash n and HectaresCedes with hash c, the rest
                // null, give 142721 + 59n + c. Mutable fields feed the hash, so a record must not
                // change while it keys a dictionary.
                int hashCode = 41;
                if (this.Nature != null)
                    hashCode = hashCode * 59 + this.Nature.GetHashCode();
                if (this.DateConstructibiliteTerrain != null)
                    hashCode = hashCode * 59 + this.DateConstructibiliteTerrain.GetHashCode();
                if (this.SuperficieCadastre != null)
                    hashCode = hashCode * 59 + this.SuperficieCadastre.GetHashCode();
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + this.Adresse.GetHashCode();
                if (this.HectaresCedes != null)
                    hashCode = hashCode * 59 + this.HectaresCedes.GetHashCode();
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
            // No checks are made, so validation never reports an error from this record.
            yield break;
        }
    }

}
