using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonPlusValuesType
    /// </summary>
    [DataContract]
    public class JsonPlusValuesType : IEquatable<JsonPlusValuesType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPlusValuesType" /> class.
        /// </summary>
        /// <param name="prixAcquisition">PrixAcquisition.</param>
        /// <param name="travauxAmelioration">TravauxAmelioration.</param>
        /// <param name="vendeur">Vendeur.</param>
        /// <param name="commentaires">Commentaires.</param>
        /// <param name="document">Document.</param>
        public JsonPlusValuesType(JsonPrixAcquisition prixAcquisition = null, JsonEnumOuiNon travauxAmelioration = default(JsonEnumOuiNon), List<JsonVendeur> vendeur = null, string commentaires = null, List<JsonDocumentSimpleType> document = null)
        {
            // Every argument is optional and stored as given, with no checks. The two lists are
            // kept by reference, so later changes the caller makes to them show through this
            // object.
            this.PrixAcquisition = prixAcquisition;
            this.TravauxAmelioration = travauxAmelioration;
            this.Vendeur = vendeur;
            this.Commentaires = commentaires;
            this.Document = document;
        }
        /// <summary>
        /// Gets or Sets PrixAcquisition
        /// </summary>
        [DataMember(Name="prixAcquisition", EmitDefaultValue=false)]
        public JsonPrixAcquisition PrixAcquisition { get; set; }
        /// <summary>
        /// Gets or Sets TravauxAmelioration
        /// </summary>
        [DataMember(Name="travauxAmelioration", EmitDefaultValue=false)]
        public JsonEnumOuiNon TravauxAmelioration { get; set; }
        /// <summary>
        /// Gets or Sets Vendeur
        /// </summary>
        [DataMember(Name="vendeur", EmitDefaultValue=false)]
        public List<JsonVendeur> Vendeur { get; set; }
        /// <summary>
        /// Gets or Sets Commentaires
        /// </summary>
        [DataMember(Name="commentaires", EmitDefaultValue=false)]
        public string Commentaires { get; set; }
        /// <summary>
        /// Gets or Sets Document
        /// </summary>
        [DataMember(Name="document", EmitDefaultValue=false)]
        public List<JsonDocumentSimpleType> Document { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member prints as nothing after its colon. List<T> does not override ToString,
            // so Vendeur and Document print their type name rather than their elements.
            var sb = new StringBuilder();
            sb.Append("class JsonPlusValuesType {\n");
            sb.Append("  PrixAcquisition: ").Append(PrixAcquisition).Append("\n");
            sb.Append("  TravauxAmelioration: ").Append(TravauxAmelioration).Append("\n");
            sb.Append("  Vendeur: ").Append(Vendeur).Append("\n");
            sb.Append("  Commentaires: ").Append(Commentaires).Append("\n");
            sb.Append("  Document: ").Append(Document).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft.Json honours the DataMember names and EmitDefaultValue=false. A member
            // still at its type's default, null included, is left out of the output rather than
            // written as null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            // A null, or an object of another type, becomes null through "as" and so compares
            // unequal.
            return this.Equals(obj as JsonPlusValuesType);
        }

        /// <summary>
        /// Returns true if JsonPlusValuesType instances are equal
        /// </summary>
        /// <param name="other">Instance of JsonPlusValuesType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPlusValuesType other)
        {
            if (other == null)
                return false;

            // Each member matches when both sides are null or the same reference, or when this
            // side's Equals accepts the other. Lists match only element by element in the same
            // order. An empty list and a null list are not equal, and neither are two lists
            // holding the same sellers in a different order.
            return 
                (
                    this.PrixAcquisition == other.PrixAcquisition ||
                    this.PrixAcquisition != null &&
                    this.PrixAcquisition.Equals(other.PrixAcquisition)
                ) && 
                (
                    this.TravauxAmelioration == other.TravauxAmelioration ||
                    this.TravauxAmelioration.Equals(other.TravauxAmelioration)
                ) && 
                (
                    this.Vendeur == other.Vendeur ||
                    this.Vendeur != null &&
                    other.Vendeur != null &&
                    this.Vendeur.SequenceEqual(other.Vendeur)
                ) && 
                (
                    this.Commentaires == other.Commentaires ||
                    this.Commentaires != null &&
                    this.Commentaires.Equals(other.Commentaires)
                ) && 
                (
                    this.Document == other.Document ||
                    this.Document != null &&
                    other.Document != null &&
                    this.Document.SequenceEqual(other.Document)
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
                // Members are folded in the same order as in Equals, and null ones are skipped.
                // With only Commentaires set to a string whose hash is h, the result is 41 * 59 +
                // h = 2419 + h, wrapping on overflow.
                int hash = 41;
                if (this.PrixAcquisition != null)
                    hash = hash * 59 + this.PrixAcquisition.GetHashCode();
                hash = hash * 59 + this.TravauxAmelioration.GetHashCode();
                if (this.Vendeur != null)
                    hash = hash * 59 + ListHash.Of(this.Vendeur);
                if (this.Commentaires != null)
                    hash = hash * 59 + this.Commentaires.GetHashCode();
                if (this.Document != null)
                    hash = hash * 59 + ListHash.Of(this.Document);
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
            // No rule is checked, so validation through IValidatableObject always passes for this
            // type.
            yield break;
        }
    }

}
