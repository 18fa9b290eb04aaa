using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = Org.OpenAPITools.Client.OpenAPIDateConverter;

namespace Org.OpenAPITools.Model
{ 
    /// <summary>
    /// Date de naissance
    /// </summary>
    [DataContract]
    public partial class ClientQueriesDateNaissanceDateNaissanceDto : IEquatable<ClientQueriesDateNaissanceDateNaissanceDto>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientQueriesDateNaissanceDateNaissanceDto" /> class.
        /// </summary>
        public ClientQueriesDateNaissanceDateNaissanceDto()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientQueriesDateNaissanceDateNaissanceDto" /> class.
        /// </summary>
        /// <param name="jour">Le jour de la date de naissance.</param>
        /// <param name="mois">Le mois de la date de naissance.</param>
        /// <param name="annee">L&#39;année de la date de naissance (required).</param>
        public ClientQueriesDateNaissanceDateNaissanceDto(int? jour = default(int?), int? mois = default(int?), int annee = default(int))
        {
            // Jour and Mois are nullable, so a partial date can hold only a year. Annee is a plain
            // int and is always present.
            this.Jour = jour;
            this.Mois = mois;
            this.Jour = jour;
            this.Mois = mois;
            // Annee has EmitDefaultValue=false, so a year of 0, which is also the default when the
            // argument is omitted, is left out of the JSON.
            this.Annee = annee;
        }
        
        /// <summary>
        /// Le jour de la date de naissance
        /// </summary>
        /// <value>Le jour de la date de naissance</value>
        [DataMember(Name="jour", EmitDefaultValue=true)]
        public int? Jour { get; set; }
        /// <summary>
        /// Le mois de la date de naissance
        /// </summary>
        /// <value>Le mois de la date de naissance</value>
        [DataMember(Name="mois", EmitDefaultValue=true)]
        public int? Mois { get; set; }
        /// <summary>
        /// L&#39;année de la date de naissance
        /// </summary>
        /// <value>L&#39;année de la date de naissance</value>
        [DataMember(Name="annee", EmitDefaultValue=false)]
        public int Annee { get; set; }

        /// <summary>Returns the string presentation of the object</summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ClientQueriesDateNaissanceDateNaissanceDto {\n");
            // An unset Jour or Mois prints as an empty value, while Annee always prints a number.
            sb.Append("  Jour: ").Append(Jour).Append("\n");
            sb.Append("  Mois: ").Append(Mois).Append("\n");
            sb.Append("  Annee: ").Append(Annee).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as ClientQueriesDateNaissanceDateNaissanceDto);
        }

        /// <summary>
        /// Returns true if ClientQueriesDateNaissanceDateNaissanceDto instances are equal
        /// </summary>
        /// <param name="input">Instance of ClientQueriesDateNaissanceDateNaissanceDto to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ClientQueriesDateNaissanceDateNaissanceDto input)
        {
            if (input == null)
                return false;

            // A day or month left null matches only another null. A year-only date therefore never
            // equals a full date in the same year.
            return 
                (
                    this.Jour == input.Jour ||
                    (this.Jour != null &&
                    this.Jour.Equals(input.Jour))
                ) && 
                (
                    this.Mois == input.Mois ||
                    (this.Mois != null &&
                    this.Mois.Equals(input.Mois))
                ) && 
                (
                    this.Annee == input.Annee ||
                    (this.Annee != null &&
                    this.Annee.Equals(input.Annee))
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
                // Worked example: Annee = 100 with Jour and Mois null gives 41 * 59 + 100 = 2519.
                // Jour and Mois add a step only when set.
                int hashCode = 41;
                if (this.Jour != null)
                    hashCode = hashCode * 59 + this.Jour.GetHashCode();
                if (this.Mois != null)
                    hashCode = hashCode * 59 + this.Mois.GetHashCode();
                if (this.Annee != null)
                    hashCode = hashCode * 59 + this.Annee.GetHashCode();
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
            // No range check is made on day, month or year, so any integers pass validation.
            yield break;
        }
    }
}
