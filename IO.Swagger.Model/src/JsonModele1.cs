using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// JSON décrivant un modele1
    /// </summary>
    [DataContract]
    public class JsonModele1 : IEquatable<JsonModele1>, IValidatableObject
    {        
        /// <summary>
        /// Constructor de la classe JsonModele1
        /// </summary>
        public JsonModele1(decimal? modele1Id = null, string date = null, string numero = null, string communeCode = null, string communeLibelle = null, string adresse = null, decimal? immeubleId = null, List<string> lotNumeroList = null)
        {
            // All eight members are optional. Date is kept as text and never parsed. LotNumeroList
            // is stored by reference, so the caller's later edits show through.
            this.Modele1Id = modele1Id;
            this.Date = date;
            this.Numero = numero;
            this.CommuneCode = communeCode;
            this.CommuneLibelle = communeLibelle;
            this.Adresse = adresse;
            this.ImmeubleId = immeubleId;
            this.LotNumeroList = lotNumeroList;
        }
        
        /// <summary>
        /// Gets or Sets Modele1Id
        /// </summary>
        [DataMember(Name="modele1Id", EmitDefaultValue=false)]
        public decimal? Modele1Id { get; set; }

        /// <summary>
        /// Gets or Sets Date
        /// </summary>
        [DataMember(Name="date", EmitDefaultValue=false)]
        public string Date { get; set; }

        /// <summary>
        /// Gets or Sets Numero
        /// </summary>
        [DataMember(Name="numero", EmitDefaultValue=false)]
        public string Numero { get; set; }

        /// <summary>
        /// Gets or Sets CommuneCode
        /// </summary>
        [DataMember(Name="communeCode", EmitDefaultValue=false)]
        public string CommuneCode { get; set; }

        /// <summary>
        /// Gets or Sets CommuneLibelle
        /// </summary>
        [DataMember(Name="communeLibelle", EmitDefaultValue=false)]
        public string CommuneLibelle { get; set; }

        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public string Adresse { get; set; }

        /// <summary>
        /// Gets or Sets ImmeubleId
        /// </summary>
        [DataMember(Name="immeubleId", EmitDefaultValue=false)]
        public decimal? ImmeubleId { get; set; }

        /// <summary>
        /// Gets or Sets LotNumeroList
        /// </summary>
        [DataMember(Name="lotNumeroList", EmitDefaultValue=false)]
        public List<string> LotNumeroList { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Modele1Id and ImmeubleId print in the current culture. LotNumeroList prints its type
            // name, not the lot numbers.
            var sb = new StringBuilder();
            sb.Append("class JsonModele1 {\n");
            sb.Append("  Modele1Id: ").Append(Modele1Id).Append("\n");
            sb.Append("  Date: ").Append(Date).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  CommuneCode: ").Append(CommuneCode).Append("\n");
            sb.Append("  CommuneLibelle: ").Append(CommuneLibelle).Append("\n");
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  ImmeubleId: ").Append(ImmeubleId).Append("\n");
            sb.Append("  LotNumeroList: ").Append(LotNumeroList).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The keys are the camelCase DataMember names. Null members are omitted, while an
            // empty lot list is still written as [].
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or another type yields null from the cast and so compares unequal.
            return this.Equals(input as JsonModele1);
        }

        /// <summary>
        /// Returns true if JsonModele1 instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonModele1 to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonModele1 input)
        {
            if (input == null)
                return false;

            // Date, Numero, Adresse and the commune fields compare as exact ordinal strings, so
            // two spellings of one date, or a code with extra spaces, are unequal. The ids compare
            // by decimal value. Lot numbers must match in the same order, so ["1","2"] differs
            // from ["2","1"].
            return 
                (
                    this.Modele1Id == input.Modele1Id ||
                    (this.Modele1Id != null && this.Modele1Id.Equals(input.Modele1Id))
                ) && 
                (
                    this.Date == input.Date ||
                    (this.Date != null && this.Date.Equals(input.Date))
                ) && 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null && this.Numero.Equals(input.Numero))
                ) && 
                (
                    this.CommuneCode == input.CommuneCode ||
                    (this.CommuneCode != null && this.CommuneCode.Equals(input.CommuneCode))
                ) && 
                (
                    this.CommuneLibelle == input.CommuneLibelle ||
                    (this.CommuneLibelle != null && this.CommuneLibelle.Equals(input.CommuneLibelle))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null && this.Adresse.Equals(input.Adresse))
                ) && 
                (
                    this.ImmeubleId == input.ImmeubleId ||
                    (this.ImmeubleId != null && this.ImmeubleId.Equals(input.ImmeubleId))
                ) && 
                (
                    this.LotNumeroList == input.LotNumeroList ||
                    this.LotNumeroList != null &&
                    input.LotNumeroList != null &&
                    this.LotNumeroList.SequenceEqual(input.LotNumeroList)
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
                // Null members are skipped. Each set member multiplies the running value by 59 and
                // adds its hash. With only Numero set, the result is 41 * 59 +
                // Numero.GetHashCode().
                int hashCode = 41;
                if (this.Modele1Id != null)
                    hashCode = hashCode * 59 + this.Modele1Id.GetHashCode();
                if (this.Date != null)
                    hashCode = hashCode * 59 + this.Date.GetHashCode();
                if (this.Numero != null)
                    hashCode = hashCode * 59 + this.Numero.GetHashCode();
                if (this.CommuneCode != null)
                    hashCode = hashCode * 59 + this.CommuneCode.GetHashCode();
                if (this.CommuneLibelle != null)
                    hashCode = hashCode * 59 + this.CommuneLibelle.GetHashCode();
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + this.Adresse.GetHashCode();
                if (this.ImmeubleId != null)
                    hashCode = hashCode * 59 + this.ImmeubleId.GetHashCode();
                if (this.LotNumeroList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.LotNumeroList);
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
            // No constraints are declared, so this yields no results and validation always passes.
            yield break;
        }
    }
}
