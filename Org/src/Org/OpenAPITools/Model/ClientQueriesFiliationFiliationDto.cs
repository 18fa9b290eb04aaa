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
    /// Filiation identité
    /// </summary>
    [DataContract]
    public partial class ClientQueriesFiliationFiliationDto : IEquatable<ClientQueriesFiliationFiliationDto>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientQueriesFiliationFiliationDto" /> class.
        /// </summary>
        /// <param name="prenom">Le prenom du parent (required).</param>
        /// <param name="numeroPrenom">Le rang du prenom du parent (required).</param>
        /// <param name="nom">Le nom du parent (required).</param>
        /// <param name="dateNaissance">dateNaissance (required).</param>
        /// <param name="communeNaissance">communeNaissance (required).</param>
        /// <param name="paysNaissance">paysNaissance (required).</param>
        public ClientQueriesFiliationFiliationDto(string prenom = null, int numeroPrenom = default(int), string nom = null, ClientQueriesDateNaissanceDateNaissanceDto dateNaissance = null, CommonDtoAdresseQueriesCommuneDto communeNaissance = null, CommonDtoBaseValeurMetierDto paysNaissance = null)
        {
            // No argument is checked, despite the parameters marked required. Null strings, null
            // objects and 0 for NumeroPrenom are stored as given.
            this.Prenom = prenom;
            this.Nom = nom;
            this.Prenom = prenom;
            this.NumeroPrenom = numeroPrenom;
            this.Nom = nom;
            // DateNaissance, CommuneNaissance and PaysNaissance keep the caller's references.
            // Later edits to those objects change this instance's equality and hash.
            this.DateNaissance = dateNaissance;
            this.CommuneNaissance = communeNaissance;
            this.PaysNaissance = paysNaissance;
        }
        
        /// <summary>
        /// Le prenom du parent
        /// </summary>
        /// <value>Le prenom du parent</value>
        [DataMember(Name="prenom", EmitDefaultValue=true)]
        public string Prenom { get; set; }
        /// <summary>
        /// Le rang du prenom du parent
        /// </summary>
        /// <value>Le rang du prenom du parent</value>
        [DataMember(Name="numeroPrenom", EmitDefaultValue=false)]
        public int NumeroPrenom { get; set; }
        /// <summary>
        /// Le nom du parent
        /// </summary>
        /// <value>Le nom du parent</value>
        [DataMember(Name="nom", EmitDefaultValue=true)]
        public string Nom { get; set; }
        /// <summary>
        /// Gets or Sets DateNaissance
        /// </summary>
        [DataMember(Name="dateNaissance", EmitDefaultValue=false)]
        public ClientQueriesDateNaissanceDateNaissanceDto DateNaissance { get; set; }
        /// <summary>
        /// Gets or Sets CommuneNaissance
        /// </summary>
        [DataMember(Name="communeNaissance", EmitDefaultValue=false)]
        public CommonDtoAdresseQueriesCommuneDto CommuneNaissance { get; set; }
        /// <summary>
        /// Gets or Sets PaysNaissance
        /// </summary>
        [DataMember(Name="paysNaissance", EmitDefaultValue=false)]
        public CommonDtoBaseValeurMetierDto PaysNaissance { get; set; }

        /// <summary>Returns the string presentation of the object</summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ClientQueriesFiliationFiliationDto {\n");
            sb.Append("  Prenom: ").Append(Prenom).Append("\n");
            // NumeroPrenom always prints as a number. Null strings and objects print as an empty
            // value, and DateNaissance inserts its own multi-line block.
            sb.Append("  NumeroPrenom: ").Append(NumeroPrenom).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            sb.Append("  DateNaissance: ").Append(DateNaissance).Append("\n");
            sb.Append("  CommuneNaissance: ").Append(CommuneNaissance).Append("\n");
            sb.Append("  PaysNaissance: ").Append(PaysNaissance).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // NumeroPrenom has EmitDefaultValue=false, so a rank of 0 is omitted from the JSON.
            // Null names are written as null, while a null birth date, place or country is left
            // out.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // An argument of another type, or null, fails the cast and yields false.
            return this.Equals(input as ClientQueriesFiliationFiliationDto);
        }

        /// <summary>
        /// Returns true if ClientQueriesFiliationFiliationDto instances are equal
        /// </summary>
        /// <param name="input">Instance of ClientQueriesFiliationFiliationDto to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ClientQueriesFiliationFiliationDto input)
        {
            if (input == null)
                return false;

            // The nested birth date compares through its own member-wise Equals. Two instances
            // built from separate but identical date objects are therefore equal. Names compare
            // ordinally and case-sensitively.
            return 
                (
                    this.Prenom == input.Prenom ||
                    (this.Prenom != null &&
                    this.Prenom.Equals(input.Prenom))
                ) && 
                (
                    this.NumeroPrenom == input.NumeroPrenom ||
                    (this.NumeroPrenom != null &&
                    this.NumeroPrenom.Equals(input.NumeroPrenom))
                ) && 
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
                ) && 
                (
                    this.DateNaissance == input.DateNaissance ||
                    (this.DateNaissance != null &&
                    this.DateNaissance.Equals(input.DateNaissance))
                ) && 
                (
                    this.CommuneNaissance == input.CommuneNaissance ||
                    (this.CommuneNaissance != null &&
                    this.CommuneNaissance.Equals(input.CommuneNaissance))
                ) && 
                (
                    this.PaysNaissance == input.PaysNaissance ||
                    (this.PaysNaissance != null &&
                    this.PaysNaissance.Equals(input.PaysNaissance))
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
                // Worked example: a rank of 1 with every other member null gives 41 * 59 + 1 =
                // 2420. The chain wraps silently on overflow.
                int hashCode = 41;
                if (this.Prenom != null)
                    hashCode = hashCode * 59 + this.Prenom.GetHashCode();
                if (this.NumeroPrenom != null)
                    hashCode = hashCode * 59 + this.NumeroPrenom.GetHashCode();
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                if (this.DateNaissance != null)
                    hashCode = hashCode * 59 + this.DateNaissance.GetHashCode();
                if (this.CommuneNaissance != null)
                    hashCode = hashCode * 59 + this.CommuneNaissance.GetHashCode();
                if (this.PaysNaissance != null)
                    hashCode = hashCode * 59 + this.PaysNaissance.GetHashCode();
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
            // Validation always succeeds, so required fields and the rank are not checked here.
            yield break;
        }
    }
}
