using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = Org.OpenAPITools.Client.OpenAPIDateConverter;

namespace Org.OpenAPITools.Model
{
    /// <summary>
    /// EDocumentCommandsEDocumentUpdateDto
    ///</summary>
    [DataContract]
    public class EDocumentCommandsEDocumentUpdateDto :  IEquatable<EDocumentCommandsEDocumentUpdateDto>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EDocumentCommandsEDocumentUpdateDto" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="intitule">intitule.</param>
        /// <param name="etatEDocument">etatEDocument.</param>
        /// <param name="dateReception">dateReception.</param>
        /// <param name="idClasseurParent">idClasseurParent.</param>
        /// <param name="hashFichierUpload">hashFichierUpload.</param>
        /// <param name="nomFichier">nomFichier.</param>
        public EDocumentCommandsEDocumentUpdateDto(int id = default(int), string intitule = default(string), CommonDtoBaseValeurMetierDto etatEDocument = default(CommonDtoBaseValeurMetierDto), DateTime? dateReception = default(DateTime?), int? idClasseurParent = default(int?), string hashFichierUpload = default(string), string nomFichier = default(string))
        {
            // There is no parameterless constructor, so every instance built in code goes through
            // this one. Id 0 and a null EtatEDocument are left out of the JSON, while unset
            // Intitule, DateReception, IdClasseurParent, HashFichierUpload and NomFichier are
            // written as explicit nulls.
            this.Intitule = intitule;
            this.DateReception = dateReception;
            this.IdClasseurParent = idClasseurParent;
            this.HashFichierUpload = hashFichierUpload;
            this.NomFichier = nomFichier;
            this.Id = id;
            this.Intitule = intitule;
            this.EtatEDocument = etatEDocument;
            this.DateReception = dateReception;
            this.IdClasseurParent = idClasseurParent;
            this.HashFichierUpload = hashFichierUpload;
            this.NomFichier = nomFichier;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Intitule
        /// </summary>
        [DataMember(Name="intitule", EmitDefaultValue=true)]
        public string Intitule { get; set; }

        /// <summary>
        /// Gets or Sets EtatEDocument
        /// </summary>
        [DataMember(Name="etatEDocument", EmitDefaultValue=false)]
        public CommonDtoBaseValeurMetierDto EtatEDocument { get; set; }

        /// <summary>
        /// Gets or Sets DateReception
        /// </summary>
        [DataMember(Name="dateReception", EmitDefaultValue=true)]
        public DateTime? DateReception { get; set; }

        /// <summary>
        /// Gets or Sets IdClasseurParent
        /// </summary>
        [DataMember(Name="idClasseurParent", EmitDefaultValue=true)]
        public int? IdClasseurParent { get; set; }

        /// <summary>
        /// Gets or Sets HashFichierUpload
        /// </summary>
        [DataMember(Name="hashFichierUpload", EmitDefaultValue=true)]
        public string HashFichierUpload { get; set; }

        /// <summary>
        /// Gets or Sets NomFichier
        /// </summary>
        [DataMember(Name="nomFichier", EmitDefaultValue=true)]
        public string NomFichier { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member prints as an empty value after its label, a null IdClasseurParent
            // included. DateReception uses the current culture's date format.
            var sb = new StringBuilder();
            sb.Append("class EDocumentCommandsEDocumentUpdateDto {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Intitule: ").Append(Intitule).Append("\n");
            sb.Append("  EtatEDocument: ").Append(EtatEDocument).Append("\n");
            sb.Append("  DateReception: ").Append(DateReception).Append("\n");
            sb.Append("  IdClasseurParent: ").Append(IdClasseurParent).Append("\n");
            sb.Append("  HashFichierUpload: ").Append(HashFichierUpload).Append("\n");
            sb.Append("  NomFichier: ").Append(NomFichier).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Member names and omissions follow the DataMember attributes, so a 0 Id and a null
            // EtatEDocument do not appear in this JSON.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or an object of another type becomes null through the cast and
            // compares unequal.
            return this.Equals(input as EDocumentCommandsEDocumentUpdateDto);
        }

        /// <summary>
        /// Returns true if EDocumentCommandsEDocumentUpdateDto instances are equal
        /// </summary>
        /// <param name="input">Instance of EDocumentCommandsEDocumentUpdateDto to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(EDocumentCommandsEDocumentUpdateDto input)
        {
            if (input == null)
                return false;

            // Strings compare ordinally and case-sensitively. DateReception compares by ticks
            // regardless of DateTimeKind. A null IdClasseurParent equals only another null, never
            // 0.
            return 
                (
                    this.Id == input.Id ||
                    (this.Id.Equals(input.Id))
                ) && 
                (
                    this.Intitule == input.Intitule ||
                    (this.Intitule != null &&
                    this.Intitule.Equals(input.Intitule))
                ) && 
                (
                    this.EtatEDocument == input.EtatEDocument ||
                    (this.EtatEDocument != null &&
                    this.EtatEDocument.Equals(input.EtatEDocument))
                ) && 
                (
                    this.DateReception == input.DateReception ||
                    (this.DateReception != null &&
                    this.DateReception.Equals(input.DateReception))
                ) && 
                (
                    this.IdClasseurParent == input.IdClasseurParent ||
                    (this.IdClasseurParent != null &&
                    this.IdClasseurParent.Equals(input.IdClasseurParent))
                ) && 
                (
                    this.HashFichierUpload == input.HashFichierUpload ||
                    (this.HashFichierUpload != null &&
                    this.HashFichierUpload.Equals(input.HashFichierUpload))
                ) && 
                (
                    this.NomFichier == input.NomFichier ||
                    (this.NomFichier != null &&
                    this.NomFichier.Equals(input.NomFichier))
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
                // The members are folded in the listed order with seed 41 and factor 59. With Id 5
                // and everything else null, the result is 41*59+5 = 2424.
                int hashCode = 41;
                
                hashCode = hashCode * 59 + this.Id.GetHashCode();
                // Null members are skipped, so they add no step to the running value.
                if (this.Intitule != null)
                    hashCode = hashCode * 59 + this.Intitule.GetHashCode();
                if (this.EtatEDocument != null)
                    hashCode = hashCode * 59 + this.EtatEDocument.GetHashCode();
                if (this.DateReception != null)
                    hashCode = hashCode * 59 + this.DateReception.GetHashCode();
                if (this.IdClasseurParent != null)
                    hashCode = hashCode * 59 + this.IdClasseurParent.GetHashCode();
                if (this.HashFichierUpload != null)
                    hashCode = hashCode * 59 + this.HashFichierUpload.GetHashCode();
                if (this.NomFichier != null)
                    hashCode = hashCode * 59 + this.NomFichier.GetHashCode();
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
            // This yields an empty sequence, so object-level validation of an update never reports
            // an error from here.
            yield break;
        }
    }
}
