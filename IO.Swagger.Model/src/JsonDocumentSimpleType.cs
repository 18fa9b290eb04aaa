using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model {
    /// <summary>
    /// JsonDocumentSimpleType
    /// </summary>
    [DataContract]
    public class JsonDocumentSimpleType : JsonFicheType,  IEquatable<JsonDocumentSimpleType>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDocumentSimpleType" /> class.
        /// </summary>
        /// <param name="nature">Nature.</param>
        /// <param name="datePeremption">DatePeremption.</param>
        /// <param name="fichier">Fichier.</param>
        /// <param name="idPartenaire">IdPartenaire.</param>
        /// <param name="identifiantMetier">IdentifiantMetier.</param>
        /// <param name="dateCreation">DateCreation.</param>
        /// <param name="dateModification">DateModification.</param>
        /// <param name="intitule">Intitule.</param>
        /// <param name="commentaires">Commentaires.</param>
        /// <param name="finalite">Finalite.</param>
        /// <param name="id">Id.</param>
        public JsonDocumentSimpleType(List<string> nature = null, Object datePeremption = null, List<JsonFichierTypeInteroperabilite> fichier = null, string idPartenaire = null, Object identifiantMetier = null, decimal? dateCreation = null, decimal? dateModification = null, Object intitule = null, List<JsonCommentaires> commentaires = null, List<JsonFinalite> finalite = null, string id = null) : base(identifiantMetier, intitule, dateCreation, dateModification, idPartenaire, id, commentaires, finalite)
        {
            // The base part takes the arguments that JsonFicheType declares.
            this.Nature = nature;
            this.DatePeremption = datePeremption;
            this.Fichier = fichier;
        }
        
        /// <summary>
        /// Gets or Sets Nature
        /// </summary>
        [DataMember(Name="nature", EmitDefaultValue=false)]
        public List<string> Nature { get; set; }

        /// <summary>
        /// Gets or Sets DatePeremption
        /// </summary>
        [DataMember(Name="datePeremption", EmitDefaultValue=false)]
        public Object DatePeremption { get; set; }

        /// <summary>
        /// Gets or Sets Fichier
        /// </summary>
        [DataMember(Name="fichier", EmitDefaultValue=false)]
        public List<JsonFichierTypeInteroperabilite> Fichier { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonDocumentSimpleType {\n");
            // Each newline in the base text becomes a newline plus two spaces, so the base lines
            // nest under this class. The base's trailing newline also gains two spaces before the
            // next append.
            sb.Append("  ").Append(base.ToString().Replace("\n", "\n  ")).Append("\n");
            sb.Append("  Nature: ").Append(Nature).Append("\n");
            sb.Append("  DatePeremption: ").Append(DatePeremption).Append("\n");
            sb.Append("  Fichier: ").Append(Fichier).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public override string ToJson()
        {
            // Serializes the object as a whole, so inherited DataMember members and Nature,
            // DatePeremption and Fichier end up in one JSON object.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // An argument of another type becomes null through the as-cast and compares unequal.
            return this.Equals(input as JsonDocumentSimpleType);
        }

        /// <summary>
        /// Returns true if JsonDocumentSimpleType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDocumentSimpleType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDocumentSimpleType input)
        {
            if (input == null)
                return false;

            // Equality also requires the base comparison to hold. Nature and Fichier compare
            // element by element in order. DatePeremption, typed Object, uses the Equals of
            // whatever value it holds.
            return 
                base.Equals(input) && 
                (
                    this.Nature == input.Nature ||
                    this.Nature != null &&
                    input.Nature != null &&
                    this.Nature.SequenceEqual(input.Nature)
                ) && 
                base.Equals(input) && 
                (
                    this.DatePeremption == input.DatePeremption ||
                    (this.DatePeremption != null &&
                    this.DatePeremption.Equals(input.DatePeremption))
                ) && 
                base.Equals(input) && 
                (
                    this.Fichier == input.Fichier ||
                    this.Fichier != null &&
                    input.Fichier != null &&
                    this.Fichier.SequenceEqual(input.Fichier)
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
                // The hash is seeded with the base hash rather than 41, so inherited members shape
                // the result before Nature, DatePeremption and Fichier are folded in.
                int hashCode = base.GetHashCode();
                if (this.Nature != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Nature);
                if (this.DatePeremption != null)
                    hashCode = hashCode * 59 + this.DatePeremption.GetHashCode();
                if (this.Fichier != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Fichier);
                return hashCode;
            }
        }
    }
}
