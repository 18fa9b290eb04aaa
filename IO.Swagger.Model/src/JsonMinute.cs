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
    /// JSON décrivant les fichiers contenus dans la minute électronique
    /// </summary>
    [DataContract]
    public class JsonMinute : IEquatable<JsonMinute>, IValidatableObject
    {        
        /// <summary>
        /// Constructor de la classe JsonMinute
        /// </summary>
        public JsonMinute(List<JsonMention> listeMentions = null, string version = null, string natureCopieExcutoire = null, JsonActeMinute acte = null, List<JsonAnnexe> listeAnnexes = null)
        {
            // The lists are stored by reference, not copied. Later changes to the caller's lists
            // show up in this minute, in its JSON and in its equality result.
            this.ListeMentions = listeMentions;
            this.Version = version;
            this.NatureCopieExcutoire = natureCopieExcutoire;
            this.Acte = acte;
            this.ListeAnnexes = listeAnnexes;
        }
        
        /// <summary>
        /// JSON de chaque mention contenue dans la minute électronique...
        /// </summary>
        /// <value>JSON de chaque mention contenue dans la minute électronique...</value>
        [DataMember(Name="listeMentions", EmitDefaultValue=false)]
        public List<JsonMention> ListeMentions { get; set; }

        /// <summary>
        /// Version
        /// </summary>
        /// <value>Version</value>
        [DataMember(Name="version", EmitDefaultValue=false)]
        public string Version { get; set; }

        /// <summary>
        /// Nature de la copie exécutoire
        /// </summary>
        /// <value>Nature de la copie exécutoire</value>
        [DataMember(Name="natureCopieExécutoire", EmitDefaultValue=false)]
        public string NatureCopieExcutoire { get; set; }

        /// <summary>
        /// Gets or Sets Acte
        /// </summary>
        [DataMember(Name="acte", EmitDefaultValue=false)]
        public JsonActeMinute Acte { get; set; }

        /// <summary>
        /// Gets or Sets ListeAnnexes
        /// </summary>
        [DataMember(Name="listeAnnexes", EmitDefaultValue=false)]
        public List<JsonAnnexe> ListeAnnexes { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Lists print as their type name, not their elements, because List<T> does not
            // override ToString. Acte prints through its own ToString, nesting its block here.
            var sb = new StringBuilder();
            sb.Append("class JsonMinute {\n");
            sb.Append("  ListeMentions: ").Append(ListeMentions).Append("\n");
            sb.Append("  Version: ").Append(Version).Append("\n");
            sb.Append("  NatureCopieExcutoire: ").Append(NatureCopieExcutoire).Append("\n");
            sb.Append("  Acte: ").Append(Acte).Append("\n");
            sb.Append("  ListeAnnexes: ").Append(ListeAnnexes).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The key for NatureCopieExcutoire is "natureCopieExécutoire", with the accented
            // letter, and it comes from DataMember. Renaming the property leaves the key
            // unchanged. Null members are omitted, but an empty list is not the default and is
            // still written as [].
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
            return this.Equals(input as JsonMinute);
        }

        /// <summary>
        /// Returns true if JsonMinute instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonMinute to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonMinute input)
        {
            if (input == null)
                return false;

            // Lists match element by element, in order, through each element's Equals. The same
            // mentions or annexes in another order are unequal, and a null list never equals an
            // empty one.
            return 
                (
                    this.ListeMentions == input.ListeMentions ||
                    this.ListeMentions != null &&
                    input.ListeMentions != null &&
                    this.ListeMentions.SequenceEqual(input.ListeMentions)
                ) && 
                (
                    this.Version == input.Version ||
                    (this.Version != null && this.Version.Equals(input.Version))
                ) && 
                (
                    this.NatureCopieExcutoire == input.NatureCopieExcutoire ||
                    (this.NatureCopieExcutoire != null && this.NatureCopieExcutoire.Equals(input.NatureCopieExcutoire))
                ) && 
                (
                    this.Acte == input.Acte ||
                    (this.Acte != null && this.Acte.Equals(input.Acte))
                ) && 
                (
                    this.ListeAnnexes == input.ListeAnnexes ||
                    this.ListeAnnexes != null &&
                    input.ListeAnnexes != null &&
                    this.ListeAnnexes.SequenceEqual(input.ListeAnnexes)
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
                // then adds its hash.
                int hashCode = 41;
                if (this.ListeMentions != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ListeMentions);
                if (this.Version != null)
                    hashCode = hashCode * 59 + this.Version.GetHashCode();
                if (this.NatureCopieExcutoire != null)
                    hashCode = hashCode * 59 + this.NatureCopieExcutoire.GetHashCode();
                if (this.Acte != null)
                    hashCode = hashCode * 59 + this.Acte.GetHashCode();
                if (this.ListeAnnexes != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ListeAnnexes);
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
