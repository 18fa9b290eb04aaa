using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace IO.Swagger.Model
{
    /// <summary>
    /// class JsonContactLight.
    /// </summary>
    [DataContract]
    public class JsonContactLight : JsonGenericLightModel, IEquatable<JsonContactLight>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonContactLight" /> class.
        /// </summary>
        /// <param name="id">Id.</param>
        /// <param name="libelle">Libelle.</param>
        /// <param name="type">Type.</param>
        /// <param name="adresseVille">AdresseVille.</param>
        /// <param name="adresseCodePostal">AdresseCodePostal.</param>
        /// <param name="isCollaborateur">IsCollaborateur.</param>
        public JsonContactLight(decimal? id = default(decimal?), string libelle = default(string), JsonContactType type = default(JsonContactType), string adresseVille = default(string), string adresseCodePostal = default(string), bool? isCollaborateur = default(bool?))
        {
            // The identifier here is Id rather than ContactId, and the address is flattened into
            // two strings. Because AdresseCodePostal is a string, a value such as "01000" keeps
            // its leading zero.
            this.Id = id;
            this.Libelle = libelle;
            this.Type = type;
            this.AdresseVille = adresseVille;
            this.AdresseCodePostal = adresseCodePostal;
            this.IsCollaborateur = isCollaborateur;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public decimal? Id { get; set; }

        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonContactType Type { get; set; }

        /// <summary>
        /// Gets or Sets AdresseVille
        /// </summary>
        [DataMember(Name="adresseVille", EmitDefaultValue=false)]
        public string AdresseVille { get; set; }

        /// <summary>
        /// Gets or Sets AdresseCodePostal
        /// </summary>
        [DataMember(Name="adresseCodePostal", EmitDefaultValue=false)]
        public string AdresseCodePostal { get; set; }

        /// <summary>
        /// Gets or Sets IsCollaborateur
        /// </summary>
        [DataMember(Name="isCollaborateur", EmitDefaultValue=false)]
        public bool? IsCollaborateur { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonContactLight {\n");
            // The base text is nested by replacing every "\n" with "\n  ", which indents each
            // following line by two spaces. For example, "class B {\n  X: 1\n}\n" becomes "class B
            // {\n    X: 1\n  }\n  ". So a base text ending in a newline leaves a line of two
            // spaces before "Id:".
            sb.Append("  ").Append(base.ToString().Replace("\n", "\n  ")).Append("\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  AdresseVille: ").Append(AdresseVille).Append("\n");
            sb.Append("  AdresseCodePostal: ").Append(AdresseCodePostal).Append("\n");
            sb.Append("  IsCollaborateur: ").Append(IsCollaborateur).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public override string ToJson()
        {
            // This overrides the base ToJson with the same DataContract rules. IsCollaborateur =
            // false is still written; only a null value is omitted.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A JsonGenericLightModel instance that is not a JsonContactLight becomes null here
            // and compares unequal.
            return this.Equals(input as JsonContactLight);
        }

        /// <summary>
        /// Returns true if JsonContactLight instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonContactLight to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonContactLight input)
        {
            if (input == null)
                return false;

            // The result also requires base.Equals(input), so it depends on how
            // JsonGenericLightModel defines equality. The && chain stops at the first false.
            // IsCollaborateur null and false are treated as different.
            return 
                base.Equals(input) && 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && 
                base.Equals(input) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                base.Equals(input) && 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                base.Equals(input) && 
                (
                    this.AdresseVille == input.AdresseVille ||
                    (this.AdresseVille != null &&
                    this.AdresseVille.Equals(input.AdresseVille))
                ) && 
                base.Equals(input) && 
                (
                    this.AdresseCodePostal == input.AdresseCodePostal ||
                    (this.AdresseCodePostal != null &&
                    this.AdresseCodePostal.Equals(input.AdresseCodePostal))
                ) && 
                base.Equals(input) && 
                (
                    this.IsCollaborateur == input.IsCollaborateur ||
                    (this.IsCollaborateur != null &&
                    this.IsCollaborateur.Equals(input.IsCollaborateur))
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
                // The hash is seeded from base.GetHashCode() rather than a constant, so it hinges
                // on the base class, just as Equals does. Each non-null field then applies hash *
                // 59 + field hash. For example, a base hash h followed by one field hash f gives
                // 59h + f, wrapping on overflow.
                int hashCode = base.GetHashCode();
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.AdresseVille != null)
                    hashCode = hashCode * 59 + this.AdresseVille.GetHashCode();
                if (this.AdresseCodePostal != null)
                    hashCode = hashCode * 59 + this.AdresseCodePostal.GetHashCode();
                if (this.IsCollaborateur != null)
                    hashCode = hashCode * 59 + this.IsCollaborateur.GetHashCode();
                return hashCode;
            }
        }

    }
}
