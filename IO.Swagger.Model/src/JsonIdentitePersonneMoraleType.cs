/*
 * A data model for a legal-entity identity that the JSON layer reads and writes. Each property has
 * a DataMember name and EmitDefaultValue=false, so null fields are left out when serialized.
 * Equals compares the eleven properties one by one: scalar fields through their own Equals, and
 * the two lists element by element. GetHashCode folds the non-null fields into one number with the
 * same seed and multiplier as the other models, and IValidatableObject.Validate reports no errors.
 * All properties are mutable, and no method depends on any call order.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonIdentitePersonneMoraleType
    /// </summary>
    [DataContract]
    public class JsonIdentitePersonneMoraleType : IEquatable<JsonIdentitePersonneMoraleType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonIdentitePersonneMoraleType" /> class.
        /// </summary>
        /// <param name="sigle">sigle.</param>
        /// <param name="raisonSociale">raisonSociale.</param>
        /// <param name="categorieJuridique">categorieJuridique.</param>
        /// <param name="siren">siren.</param>
        /// <param name="rcs">rcs.</param>
        /// <param name="capital">capital.</param>
        /// <param name="siegeSocial">siegeSocial.</param>
        /// <param name="adresse">adresse.</param>
        /// <param name="codeAPE">codeAPE.</param>
        /// <param name="soumisIS">soumisIS.</param>
        /// <param name="delimiterAndAny">delimiterAndAny.</param>
        public JsonIdentitePersonneMoraleType(Object sigle = default(Object), string raisonSociale = default(string), Object categorieJuridique = default(Object), Object siren = default(Object), Object rcs = default(Object), Object capital = default(Object), Object siegeSocial = default(Object), List<JsonAdresseTypeInteroperabilite> adresse = default(List<JsonAdresseTypeInteroperabilite>), Object codeAPE = default(Object), Object soumisIS = default(Object), List<Object> delimiterAndAny = default(List<Object>))
        {
            // Every constructor parameter defaults to null, so a parameterless construction leaves
            // all eleven properties null and the object serializes to an empty JSON object.
            this.Sigle = sigle;
            this.RaisonSociale = raisonSociale;
            this.CategorieJuridique = categorieJuridique;
            this.Siren = siren;
            this.Rcs = rcs;
            this.Capital = capital;
            this.SiegeSocial = siegeSocial;
            // The list references are stored exactly as passed. If the caller later changes those
            // lists, ToString, Equals and GetHashCode on this object see the change.
            this.Adresse = adresse;
            this.CodeAPE = codeAPE;
            this.SoumisIS = soumisIS;
            this.DelimiterAndAny = delimiterAndAny;
        }
        
        /// <summary>
        /// Gets or Sets Sigle
        /// </summary>
        [DataMember(Name="sigle", EmitDefaultValue=false)]
        public Object Sigle { get; set; }
        /// <summary>
        /// Gets or Sets RaisonSociale
        /// </summary>
        [DataMember(Name="raisonSociale", EmitDefaultValue=false)]
        public string RaisonSociale { get; set; }
        /// <summary>
        /// Gets or Sets CategorieJuridique
        /// </summary>
        [DataMember(Name="categorieJuridique", EmitDefaultValue=false)]
        public Object CategorieJuridique { get; set; }
        /// <summary>
        /// Gets or Sets Siren
        /// </summary>
        [DataMember(Name="siren", EmitDefaultValue=false)]
        public Object Siren { get; set; }
        /// <summary>
        /// Gets or Sets Rcs
        /// </summary>
        [DataMember(Name="rcs", EmitDefaultValue=false)]
        public Object Rcs { get; set; }
        /// <summary>
        /// Gets or Sets Capital
        /// </summary>
        [DataMember(Name="capital", EmitDefaultValue=false)]
        public Object Capital { get; set; }
        /// <summary>
        /// Gets or Sets SiegeSocial
        /// </summary>
        [DataMember(Name="siegeSocial", EmitDefaultValue=false)]
        public Object SiegeSocial { get; set; }
        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public List<JsonAdresseTypeInteroperabilite> Adresse { get; set; }
        /// <summary>
        /// Gets or Sets CodeAPE
        /// </summary>
        [DataMember(Name="codeAPE", EmitDefaultValue=false)]
        public Object CodeAPE { get; set; }
        /// <summary>
        /// Gets or Sets SoumisIS
        /// </summary>
        [DataMember(Name="soumisIS", EmitDefaultValue=false)]
        public Object SoumisIS { get; set; }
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
            // Builds a multi-line debug text with one labelled line per property, in declaration
            // order.
            var sb = new StringBuilder();
            sb.Append("class JsonIdentitePersonneMoraleType {\n");
            // StringBuilder.Append on a null value adds nothing, so a null property shows as its
            // label followed by nothing.
            sb.Append("  Sigle: ").Append(Sigle).Append("\n");
            sb.Append("  RaisonSociale: ").Append(RaisonSociale).Append("\n");
            sb.Append("  CategorieJuridique: ").Append(CategorieJuridique).Append("\n");
            sb.Append("  Siren: ").Append(Siren).Append("\n");
            sb.Append("  Rcs: ").Append(Rcs).Append("\n");
            sb.Append("  Capital: ").Append(Capital).Append("\n");
            sb.Append("  SiegeSocial: ").Append(SiegeSocial).Append("\n");
            // List's own ToString gives the generic type name, so these two lines show the list
            // type rather than the addresses or items inside.
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  CodeAPE: ").Append(CodeAPE).Append("\n");
            sb.Append("  SoumisIS: ").Append(SoumisIS).Append("\n");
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
            // Newtonsoft.Json takes member names from the DataMember attributes and writes
            // indented output.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast gives null for a null argument or for any other type, and the typed
            // overload then returns false.
            return this.Equals(input as JsonIdentitePersonneMoraleType);
        }

        /// <summary>
        /// Returns true if JsonIdentitePersonneMoraleType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonIdentitePersonneMoraleType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonIdentitePersonneMoraleType input)
        {
            // A null comparand is never equal, even to an instance whose properties are all null.
            if (input == null)
                return false;

            // Each property must match. The == check comes first, so two nulls or the same
            // reference count as equal. For the Object-typed fields, == compares references, so
            // the stored value's own Equals decides next; for example, two separately boxed 5s
            // still match. RaisonSociale is a string, so == already compares its text. A list
            // matches only when both lists are non-null and SequenceEqual finds equal elements in
            // the same order, so a null list never equals an empty one.
            return 
                (
                    this.Sigle == input.Sigle ||
                    (this.Sigle != null &&
                    this.Sigle.Equals(input.Sigle))
                ) && 
                (
                    this.RaisonSociale == input.RaisonSociale ||
                    (this.RaisonSociale != null &&
                    this.RaisonSociale.Equals(input.RaisonSociale))
                ) && 
                (
                    this.CategorieJuridique == input.CategorieJuridique ||
                    (this.CategorieJuridique != null &&
                    this.CategorieJuridique.Equals(input.CategorieJuridique))
                ) && 
                (
                    this.Siren == input.Siren ||
                    (this.Siren != null &&
                    this.Siren.Equals(input.Siren))
                ) && 
                (
                    this.Rcs == input.Rcs ||
                    (this.Rcs != null &&
                    this.Rcs.Equals(input.Rcs))
                ) && 
                (
                    this.Capital == input.Capital ||
                    (this.Capital != null &&
                    this.Capital.Equals(input.Capital))
                ) && 
                (
                    this.SiegeSocial == input.SiegeSocial ||
                    (this.SiegeSocial != null &&
                    this.SiegeSocial.Equals(input.SiegeSocial))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    this.Adresse != null &&
                    input.Adresse != null &&
                    this.Adresse.SequenceEqual(input.Adresse)
                ) && 
                (
                    this.CodeAPE == input.CodeAPE ||
                    (this.CodeAPE != null &&
                    this.CodeAPE.Equals(input.CodeAPE))
                ) && 
                (
                    this.SoumisIS == input.SoumisIS ||
                    (this.SoumisIS != null &&
                    this.SoumisIS.Equals(input.SoumisIS))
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
            // Wrapping on overflow is intended, so large field hashes never throw.
            unchecked // Overflow is fine, just wrap
            {
                // With every property null, no step below runs and the result is 41.
                int hashCode = 41;
                // Each non-null field multiplies the running value by 59 and adds the field's
                // hash. Null fields are skipped, not mixed in as zero. For example, if only Sigle
                // is set and its hash is h, the result is 41 * 59 + h = 2419 + h.
                if (this.Sigle != null)
                    hashCode = hashCode * 59 + this.Sigle.GetHashCode();
                if (this.RaisonSociale != null)
                    hashCode = hashCode * 59 + this.RaisonSociale.GetHashCode();
                if (this.CategorieJuridique != null)
                    hashCode = hashCode * 59 + this.CategorieJuridique.GetHashCode();
                if (this.Siren != null)
                    hashCode = hashCode * 59 + this.Siren.GetHashCode();
                if (this.Rcs != null)
                    hashCode = hashCode * 59 + this.Rcs.GetHashCode();
                if (this.Capital != null)
                    hashCode = hashCode * 59 + this.Capital.GetHashCode();
                if (this.SiegeSocial != null)
                    hashCode = hashCode * 59 + this.SiegeSocial.GetHashCode();
                // The two lists go through ListHash.Of instead of List's own GetHashCode, which
                // depends on the list reference. This keeps the hash in step with the element-wise
                // comparison in Equals.
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Adresse);
                if (this.CodeAPE != null)
                    hashCode = hashCode * 59 + this.CodeAPE.GetHashCode();
                if (this.SoumisIS != null)
                    hashCode = hashCode * 59 + this.SoumisIS.GetHashCode();
                if (this.DelimiterAndAny != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DelimiterAndAny);
                // The hash comes from mutable properties, so changing any field after the object
                // is placed in a hash-based collection changes its hash.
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
            // Returns an empty sequence, so validation through this interface always succeeds
            // whatever the property values are.
            yield break;
        }
    }
}
