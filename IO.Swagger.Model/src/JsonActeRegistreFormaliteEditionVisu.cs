using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Résultat avec pdfFlyy
    /// </summary>
    [DataContract]
    public partial class JsonActeRegistreFormaliteEditionVisu : IEquatable<JsonActeRegistreFormaliteEditionVisu>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActeRegistreFormaliteEditionVisu" /> class.
        /// </summary>
        /// <param name="acteRegistreFormalite">acteRegistreFormalite.</param>
        /// <param name="notaireLibelle">notaireLibelle.</param>
        /// <param name="collaborateurLibelle">collaborateurLibelle.</param>
        /// <param name="acteRegistreFormaliteEditionList">acteRegistreFormaliteEditionList.</param>
        /// <param name="numeroRepertoire">numeroRepertoire.</param>
        public JsonActeRegistreFormaliteEditionVisu(JsonActeRegistreFormalite acteRegistreFormalite = default(JsonActeRegistreFormalite), string notaireLibelle = default(string), string collaborateurLibelle = default(string), List<JsonActeRegistreFormaliteEdition> acteRegistreFormaliteEditionList = default(List<JsonActeRegistreFormaliteEdition>), string numeroRepertoire = default(string))
        {
            // Arguments default to null and are stored as given. The nested acteRegistreFormalite
            // and the edition list are shared with the caller, not copied.
            this.ActeRegistreFormalite = acteRegistreFormalite;
            this.NotaireLibelle = notaireLibelle;
            this.CollaborateurLibelle = collaborateurLibelle;
            this.ActeRegistreFormaliteEditionList = acteRegistreFormaliteEditionList;
            this.NumeroRepertoire = numeroRepertoire;
        }
        
        /// <summary>
        /// Gets or Sets ActeRegistreFormalite
        /// </summary>
        [DataMember(Name="acteRegistreFormalite", EmitDefaultValue=false)]
        public JsonActeRegistreFormalite ActeRegistreFormalite { get; set; }

        /// <summary>
        /// Gets or Sets NotaireLibelle
        /// </summary>
        [DataMember(Name="notaireLibelle", EmitDefaultValue=false)]
        public string NotaireLibelle { get; set; }

        /// <summary>
        /// Gets or Sets CollaborateurLibelle
        /// </summary>
        [DataMember(Name="collaborateurLibelle", EmitDefaultValue=false)]
        public string CollaborateurLibelle { get; set; }

        /// <summary>
        /// Gets or Sets ActeRegistreFormaliteEditionList
        /// </summary>
        [DataMember(Name="acteRegistreFormaliteEditionList", EmitDefaultValue=false)]
        public List<JsonActeRegistreFormaliteEdition> ActeRegistreFormaliteEditionList { get; set; }

        /// <summary>
        /// Gets or Sets NumeroRepertoire
        /// </summary>
        [DataMember(Name="numeroRepertoire", EmitDefaultValue=false)]
        public string NumeroRepertoire { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonActeRegistreFormaliteEditionVisu {\n");
            // The nested model prints as its own multi-line block, taken as is without extra
            // indentation. Its trailing newline plus the one appended here leave a blank line
            // before NotaireLibelle.
            sb.Append("  ActeRegistreFormalite: ").Append(ActeRegistreFormalite).Append("\n");
            sb.Append("  NotaireLibelle: ").Append(NotaireLibelle).Append("\n");
            sb.Append("  CollaborateurLibelle: ").Append(CollaborateurLibelle).Append("\n");
            // The edition list prints as its type name, not its contents, and a null list prints
            // nothing.
            sb.Append("  ActeRegistreFormaliteEditionList: ").Append(ActeRegistreFormaliteEditionList).Append("\n");
            sb.Append("  NumeroRepertoire: ").Append(NumeroRepertoire).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // NumeroRepertoire is a string here while the preview's RepertoireNumero is a decimal,
            // so the JSON carries "12" here against 12 there. Null properties are left out.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Objects of other types and null compare unequal.
            return this.Equals(input as JsonActeRegistreFormaliteEditionVisu);
        }

        /// <summary>
        /// Returns true if JsonActeRegistreFormaliteEditionVisu instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActeRegistreFormaliteEditionVisu to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActeRegistreFormaliteEditionVisu input)
        {
            if (input == null)
                return false;

            // The nested acteRegistreFormalite is compared through its own Equals, field by field,
            // as that type shows. The edition list matches when it is the same reference, or when
            // both lists are non-null, of equal length and equal element by element in order. A
            // null list never equals an empty one.
            return 
                (
                    this.ActeRegistreFormalite == input.ActeRegistreFormalite ||
                    (this.ActeRegistreFormalite != null &&
                    this.ActeRegistreFormalite.Equals(input.ActeRegistreFormalite))
                ) && 
                (
                    this.NotaireLibelle == input.NotaireLibelle ||
                    (this.NotaireLibelle != null &&
                    this.NotaireLibelle.Equals(input.NotaireLibelle))
                ) && 
                (
                    this.CollaborateurLibelle == input.CollaborateurLibelle ||
                    (this.CollaborateurLibelle != null &&
                    this.CollaborateurLibelle.Equals(input.CollaborateurLibelle))
                ) && 
                (
                    this.ActeRegistreFormaliteEditionList == input.ActeRegistreFormaliteEditionList ||
                    this.ActeRegistreFormaliteEditionList != null &&
                    input.ActeRegistreFormaliteEditionList != null &&
                    this.ActeRegistreFormaliteEditionList.SequenceEqual(input.ActeRegistreFormaliteEditionList)
                ) && 
                (
                    this.NumeroRepertoire == input.NumeroRepertoire ||
                    (this.NumeroRepertoire != null &&
                    this.NumeroRepertoire.Equals(input.NumeroRepertoire))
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
                // The hash is 41, then hash * 59 + fieldHash for each non-null field. The nested
                // model contributes its own hash, computed by the same scheme, and the edition list
                // folds in the hashes of its elements in order.
                int hashCode = 41;
                if (this.ActeRegistreFormalite != null)
                    hashCode = hashCode * 59 + this.ActeRegistreFormalite.GetHashCode();
                if (this.NotaireLibelle != null)
                    hashCode = hashCode * 59 + this.NotaireLibelle.GetHashCode();
                if (this.CollaborateurLibelle != null)
                    hashCode = hashCode * 59 + this.CollaborateurLibelle.GetHashCode();
                if (this.ActeRegistreFormaliteEditionList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ActeRegistreFormaliteEditionList);
                if (this.NumeroRepertoire != null)
                    hashCode = hashCode * 59 + this.NumeroRepertoire.GetHashCode();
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
            // There are no checks, so every instance validates whatever its fields hold.
            yield break;
        }
    }

}
