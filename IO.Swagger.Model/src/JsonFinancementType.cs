/*
 * Holds one financing entry of a data-transfer model: its type, the people and goods it concerns,
 * amounts, an interest rate, comments, documents and an open list of extra items. Json.NET maps
 * the properties to the keys named in the DataMember attributes. The constructor only copies its
 * optional arguments into those properties, and Validate reports nothing. Equals and GetHashCode
 * walk the same ten properties in the same order, and each treats a property that is null on both
 * sides alike.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Net.Http.Headers;
using VelveRel.Base.RestClient;


namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonFinancementType
    /// </summary>
    [DataContract]
    public class JsonFinancementType :  IEquatable<JsonFinancementType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonFinancementType" /> class.
        /// </summary>
        /// <param name="Type">Type.</param>
        /// <param name="Personne">Personne.</param>
        /// <param name="Montant">Montant.</param>
        /// <param name="Etablissement">Etablissement.</param>
        /// <param name="DateExigibilite">DateExigibilite.</param>
        /// <param name="TauxInteret">TauxInteret.</param>
        /// <param name="Bien">Bien.</param>
        /// <param name="Commentaires">Commentaires.</param>
        /// <param name="Document">Document.</param>
        /// <param name="DelimiterAndAny">DelimiterAndAny.</param>
        public JsonFinancementType(JsonEnumTypeFinancement type = default(JsonEnumTypeFinancement), List<JsonElementReferenceType> personne = default(List<JsonElementReferenceType>), decimal? montant = default(decimal?), Object etablissement = default(Object), Object dateExigibilite = default(Object), decimal? tauxInteret = default(decimal?), List<JsonBien> bien = default(List<JsonBien>), string commentaires = default(string), List<JsonDocumentSimpleType> document = default(List<JsonDocumentSimpleType>), List<Object> delimiterAndAny = default(List<Object>))
        {
            // Every argument is optional and defaults to null. The references are stored as given,
            // so lists passed in stay shared with the caller, and later changes to them show
            // through this object and its hash.
            this.Type = type;
            this.Personne = personne;
            this.Montant = montant;
            this.Etablissement = etablissement;
            this.DateExigibilite = dateExigibilite;
            this.TauxInteret = tauxInteret;
            this.Bien = bien;
            this.Commentaires = commentaires;
            this.Document = document;
            this.DelimiterAndAny = delimiterAndAny;
        }
        
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonEnumTypeFinancement Type { get; set; }

        /// <summary>
        /// Gets or Sets Personne
        /// </summary>
        [DataMember(Name="personne", EmitDefaultValue=false)]
        public List<JsonElementReferenceType> Personne { get; set; }

        /// <summary>
        /// Gets or Sets Montant
        /// </summary>
        [DataMember(Name="montant", EmitDefaultValue=false)]
        public decimal? Montant { get; set; }

        /// <summary>
        /// Gets or Sets Etablissement
        /// </summary>
        [DataMember(Name="etablissement", EmitDefaultValue=false)]
        public Object Etablissement { get; set; }

        /// <summary>
        /// Gets or Sets DateExigibilite
        /// </summary>
        [DataMember(Name="dateExigibilite", EmitDefaultValue=false)]
        public Object DateExigibilite { get; set; }

        /// <summary>
        /// Gets or Sets TauxInteret
        /// </summary>
        [DataMember(Name="tauxInteret", EmitDefaultValue=false)]
        public decimal? TauxInteret { get; set; }

        /// <summary>
        /// Gets or Sets Bien
        /// </summary>
        [DataMember(Name="bien", EmitDefaultValue=false)]
        public List<JsonBien> Bien { get; set; }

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
        /// Gets or Sets DelimiterAndAny
        /// </summary>
        [DataMember(Name="delimiterAndAny", EmitDefaultValue=false)]
        public List<Object> DelimiterAndAny { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump with one property per line. A null property appends nothing
            // after its label, and lists print what List<T>.ToString returns, which is the type
            // name rather than the items.
            var sb = new StringBuilder();
            sb.Append("class JsonFinancementType {\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  Personne: ").Append(Personne).Append("\n");
            sb.Append("  Montant: ").Append(Montant).Append("\n");
            sb.Append("  Etablissement: ").Append(Etablissement).Append("\n");
            sb.Append("  DateExigibilite: ").Append(DateExigibilite).Append("\n");
            sb.Append("  TauxInteret: ").Append(TauxInteret).Append("\n");
            sb.Append("  Bien: ").Append(Bien).Append("\n");
            sb.Append("  Commentaires: ").Append(Commentaires).Append("\n");
            sb.Append("  Document: ").Append(Document).Append("\n");
            sb.Append("  DelimiterAndAny: ").Append(DelimiterAndAny).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET honours the DataContract and DataMember attributes, so keys take the names
            // given there and null properties are left out because EmitDefaultValue is false; the
            // output is indented.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for any object that is not a JsonFinancementType, and the
            // typed overload turns that into false.
            return this.Equals(input as JsonFinancementType);
        }

        /// <summary>
        /// Returns true if JsonFinancementType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonFinancementType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonFinancementType input)
        {
            // A null argument is never equal; without this guard the comparisons below would read
            // properties from null.
            if (input == null)
                return false;

            // A property passes if both sides hold the same reference (including both null) or
            // this side's Equals accepts the other, and the first mismatch stops evaluation. Lists
            // use SequenceEqual, so the same items in another order differ, two empty lists match,
            // and an empty list never matches a null one. Montant and TauxInteret compare as
            // decimals, so 1.0 equals 1.00. Commentaires compares case-sensitively. Etablissement
            // and DateExigibilite use their runtime type's Equals, which for a type without value
            // equality means reference identity.
            return 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                (
                    this.Personne == input.Personne ||
                    this.Personne != null &&
                    input.Personne != null &&
                    this.Personne.SequenceEqual(input.Personne)
                ) && 
                (
                    this.Montant == input.Montant ||
                    (this.Montant != null &&
                    this.Montant.Equals(input.Montant))
                ) && 
                (
                    this.Etablissement == input.Etablissement ||
                    (this.Etablissement != null &&
                    this.Etablissement.Equals(input.Etablissement))
                ) && 
                (
                    this.DateExigibilite == input.DateExigibilite ||
                    (this.DateExigibilite != null &&
                    this.DateExigibilite.Equals(input.DateExigibilite))
                ) && 
                (
                    this.TauxInteret == input.TauxInteret ||
                    (this.TauxInteret != null &&
                    this.TauxInteret.Equals(input.TauxInteret))
                ) && 
                (
                    this.Bien == input.Bien ||
                    this.Bien != null &&
                    input.Bien != null &&
                    this.Bien.SequenceEqual(input.Bien)
                ) && 
                (
                    this.Commentaires == input.Commentaires ||
                    (this.Commentaires != null &&
                    this.Commentaires.Equals(input.Commentaires))
                ) && 
                (
                    this.Document == input.Document ||
                    this.Document != null &&
                    input.Document != null &&
                    this.Document.SequenceEqual(input.Document)
                ) && 
                (
                    this.DelimiterAndAny == input.DelimiterAndAny ||
                    this.DelimiterAndAny != null &&
                    input.DelimiterAndAny != null &&
                    this.DelimiterAndAny.SequenceEqual(input.DelimiterAndAny)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Arithmetic wraps inside unchecked, so a large sum turns negative instead of
            // throwing, even if the project enables overflow checking.
            unchecked // Overflow is fine, just wrap
            {
                // Starts at 41 and folds in each non-null property by multiplying by 59 and adding
                // its hash. With every property null the result stays 41; with only Commentaires
                // set it is 41 * 59 + hash = 2419 + hash.
                int hashCode = 41;
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                // List properties go through ListHash.Of rather than List<T>.GetHashCode, which
                // depends only on the list instance and would disagree with the SequenceEqual
                // check in Equals.
                if (this.Personne != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Personne);
                // Decimal hashes match for values that Equals treats as equal, so 1.0 and 1.00
                // hash alike.
                if (this.Montant != null)
                    hashCode = hashCode * 59 + this.Montant.GetHashCode();
                // Object properties use their runtime type's GetHashCode, so equal instances hash
                // alike only if that type keeps its Equals and GetHashCode consistent.
                if (this.Etablissement != null)
                    hashCode = hashCode * 59 + this.Etablissement.GetHashCode();
                if (this.DateExigibilite != null)
                    hashCode = hashCode * 59 + this.DateExigibilite.GetHashCode();
                if (this.TauxInteret != null)
                    hashCode = hashCode * 59 + this.TauxInteret.GetHashCode();
                if (this.Bien != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Bien);
                // String hashes in .NET Core are randomized per process, so this result should not
                // be stored or compared across runs.
                if (this.Commentaires != null)
                    hashCode = hashCode * 59 + this.Commentaires.GetHashCode();
                if (this.Document != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Document);
                if (this.DelimiterAndAny != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DelimiterAndAny);
                // The order of the steps matters: swapping two properties changes the hash for the
                // same data, though equality is unaffected.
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
            // Yields no results, so validation through IValidatableObject always succeeds for this
            // object, whatever its property values.
            yield break;
        }
    }
}
