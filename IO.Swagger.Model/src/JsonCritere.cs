using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Wire model for a criterion. Only members marked DataMember are serialized, under the names
    /// given there. A member left at its type's default is dropped from the JSON rather than
    /// written as null.
    /// </summary>
    [DataContract]
    public class JsonCritere : IEquatable<JsonCritere>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonCritere" /> class.
        /// </summary>
        /// <param name="critereId">CritereId.</param>
        /// <param name="type">Type.</param>
        /// <param name="listeSelectionCritereId">ListeSelectionCritereId.</param>
        /// <param name="listeSelectionReponseNumero">ListeSelectionReponseNumero.</param>
        /// <param name="reponseType">ReponseType.</param>
        /// <param name="libelle">Libelle.</param>
        /// <param name="obligatoire">Obligatoire.</param>
        /// <param name="desactive">Desactive.</param>
        public JsonCritere(decimal? critereId = null, JsonType type = default(JsonType), decimal? listeSelectionCritereId = null, decimal? listeSelectionReponseNumero = null, JsonReponseType reponseType = default(JsonReponseType), string libelle = null, bool? obligatoire = null, bool? desactive = null)
        {
            // Every parameter is optional, so new JsonCritere() gives all nullable members as null
            // and Type and ReponseType at their type's default.
            this.CritereId = critereId;
            this.Type = type;
            this.ListeSelectionCritereId = listeSelectionCritereId;
            this.ListeSelectionReponseNumero = listeSelectionReponseNumero;
            this.ReponseType = reponseType;
            this.Libelle = libelle;
            this.Obligatoire = obligatoire;
            this.Desactive = desactive;
        }
        
        /// <summary>
        /// Gets or Sets CritereId
        /// </summary>
        [DataMember(Name="critereId", EmitDefaultValue=false)]
        public decimal? CritereId { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonType Type { get; set; }

        /// <summary>
        /// Gets or Sets ListeSelectionCritereId
        /// </summary>
        [DataMember(Name="listeSelectionCritereId", EmitDefaultValue=false)]
        public decimal? ListeSelectionCritereId { get; set; }

        /// <summary>
        /// Gets or Sets ListeSelectionReponseNumero
        /// </summary>
        [DataMember(Name="listeSelectionReponseNumero", EmitDefaultValue=false)]
        public decimal? ListeSelectionReponseNumero { get; set; }

        /// <summary>
        /// Gets or Sets ReponseType
        /// </summary>
        [DataMember(Name="reponseType", EmitDefaultValue=false)]
        public JsonReponseType ReponseType { get; set; }

        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }

        /// <summary>
        /// Gets or Sets Obligatoire
        /// </summary>
        [DataMember(Name="obligatoire", EmitDefaultValue=false)]
        public bool? Obligatoire { get; set; }

        /// <summary>
        /// Gets or Sets Desactive
        /// </summary>
        [DataMember(Name="desactive", EmitDefaultValue=false)]
        public bool? Desactive { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member prints as its label with nothing after it, because StringBuilder
            // appends nothing for null. This text is for reading only; ToJson gives the form sent
            // on the wire.
            var sb = new StringBuilder();
            sb.Append("class JsonCritere {\n");
            sb.Append("  CritereId: ").Append(CritereId).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  ListeSelectionCritereId: ").Append(ListeSelectionCritereId).Append("\n");
            sb.Append("  ListeSelectionReponseNumero: ").Append(ListeSelectionReponseNumero).Append("\n");
            sb.Append("  ReponseType: ").Append(ReponseType).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  Obligatoire: ").Append(Obligatoire).Append("\n");
            sb.Append("  Desactive: ").Append(Desactive).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Output follows the DataMember names and omissions. Obligatoire set to false is still
            // written, because only null is the default of bool?.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            // Null, or any object that is not a JsonCritere, compares unequal. An instance of a
            // derived type is compared on these members only.
            return this.Equals(obj as JsonCritere);
        }

        /// <summary>
        /// Returns true if JsonCritere instances are equal
        /// </summary>
        /// <param name="other">Instance of JsonCritere to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonCritere other)
        {
            if (other == null)
                return false;

            // Two null members count as equal through the == test. Decimals compare by value, so a
            // CritereId of 2.0m equals 2.00m. Libelle is compared ordinally and case-sensitively.
            // Type and ReponseType are compared with no null check.
            return 
                (
                    this.CritereId == other.CritereId ||
                    this.CritereId != null &&
                    this.CritereId.Equals(other.CritereId)
                ) && 
                (
                    this.Type == other.Type ||
                    this.Type.Equals(other.Type)
                ) && 
                (
                    this.ListeSelectionCritereId == other.ListeSelectionCritereId ||
                    this.ListeSelectionCritereId != null &&
                    this.ListeSelectionCritereId.Equals(other.ListeSelectionCritereId)
                ) && 
                (
                    this.ListeSelectionReponseNumero == other.ListeSelectionReponseNumero ||
                    this.ListeSelectionReponseNumero != null &&
                    this.ListeSelectionReponseNumero.Equals(other.ListeSelectionReponseNumero)
                ) && 
                (
                    this.ReponseType == other.ReponseType ||
                    this.ReponseType.Equals(other.ReponseType)
                ) && 
                (
                    this.Libelle == other.Libelle ||
                    this.Libelle != null &&
                    this.Libelle.Equals(other.Libelle)
                ) && 
                (
                    this.Obligatoire == other.Obligatoire ||
                    this.Obligatoire != null &&
                    this.Obligatoire.Equals(other.Obligatoire)
                ) && 
                (
                    this.Desactive == other.Desactive ||
                    this.Desactive != null &&
                    this.Desactive.Equals(other.Desactive)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Without unchecked, a build with checked arithmetic would throw OverflowException
            // here, since a few multiplications by 59 pass the int range.
            unchecked // Overflow is fine, just wrap
            {
                int hash = 41;
                // A null member is skipped instead of adding a term, which still gives equal
                // instances equal hashes. All properties are settable, so changing one while the
                // instance is in a HashSet or is a Dictionary key leaves it unfindable there.
                if (this.CritereId != null)
                    hash = hash * 59 + this.CritereId.GetHashCode();
                hash = hash * 59 + this.Type.GetHashCode();
                if (this.ListeSelectionCritereId != null)
                    hash = hash * 59 + this.ListeSelectionCritereId.GetHashCode();
                if (this.ListeSelectionReponseNumero != null)
                    hash = hash * 59 + this.ListeSelectionReponseNumero.GetHashCode();
                hash = hash * 59 + this.ReponseType.GetHashCode();
                if (this.Libelle != null)
                    hash = hash * 59 + this.Libelle.GetHashCode();
                if (this.Obligatoire != null)
                    hash = hash * 59 + this.Obligatoire.GetHashCode();
                if (this.Desactive != null)
                    hash = hash * 59 + this.Desactive.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No check is made, so validation through IValidatableObject succeeds whatever the
            // member values are.
            yield break;
        }
    }
}
