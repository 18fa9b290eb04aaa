using System;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Entity representing a Dossier with a few attributes
    /// </summary>
    [DataContract]
    public class JsonDossierLight : JsonGenericLightModel, IEquatable<JsonDossierLight>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDossierLight" /> class.
        /// </summary>
        /// <param name="id">identifier of the dossier.</param>
        /// <param name="bureauLettre">bureau letter of the dossier.</param>
        /// <param name="numero">number of the dossier.</param>
        /// <param name="libelle">label of the dossier.</param>
        /// <param name="notaireInitiales">initials of the notary.</param>
        /// <param name="clercInitiales">initials of the clerk.</param>
        /// <param name="secretaireInitiales">initials of the secretary.</param>
        /// <param name="situation">state of the dossier.</param>
        public JsonDossierLight(decimal? id = default(decimal?), string bureauLettre = default(string), decimal? numero = default(decimal?), string libelle = default(string), string notaireInitiales = default(string), string clercInitiales = default(string), string secretaireInitiales = default(string), JsonSituationDossier situation = default(JsonSituationDossier))
        {
            // Plain assignment with no checks, so every argument may be null. A null field is left
            // out of JSON and compares equal only to another null.
            Id = id;
            BureauLettre = bureauLettre;
            Numero = numero;
            Libelle = libelle;
            NotaireInitiales = notaireInitiales;
            ClercInitiales = clercInitiales;
            SecretaireInitiales = secretaireInitiales;
            Situation = situation;
        }

        /// <summary>
        /// identifier of the dossier
        /// </summary>
        /// <value>identifier of the dossier</value>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public decimal? Id { get; set; }

        /// <summary>
        /// bureau letter of the dossier
        /// </summary>
        /// <value>bureau letter of the dossier</value>
        [DataMember(Name = "bureauLettre", EmitDefaultValue = false)]
        public string BureauLettre { get; set; }

        /// <summary>
        /// number of the dossier
        /// </summary>
        /// <value>number of the dossier</value>
        [DataMember(Name = "numero", EmitDefaultValue = false)]
        public decimal? Numero { get; set; }

        /// <summary>
        /// label of the dossier
        /// </summary>
        /// <value>label of the dossier</value>
        [DataMember(Name = "libelle", EmitDefaultValue = false)]
        public string Libelle { get; set; }

        /// <summary>
        /// initials of the notary
        /// </summary>
        /// <value>initials of the notary</value>
        [DataMember(Name = "notaireInitiales", EmitDefaultValue = false)]
        public string NotaireInitiales { get; set; }

        /// <summary>
        /// initials of the clerk
        /// </summary>
        /// <value>initials of the clerk</value>
        [DataMember(Name = "clercInitiales", EmitDefaultValue = false)]
        public string ClercInitiales { get; set; }

        /// <summary>
        /// initials of the secretary
        /// </summary>
        /// <value>initials of the secretary</value>
        [DataMember(Name = "secretaireInitiales", EmitDefaultValue = false)]
        public string SecretaireInitiales { get; set; }

        /// <summary>
        /// state of the dossier
        /// </summary>
        /// <value>state of the dossier</value>
        [DataMember(Name = "situation", EmitDefaultValue = false)]
        public JsonSituationDossier Situation { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonDossierLight {\n");
            // The base text is indented by turning each newline into a newline plus two spaces,
            // which puts inherited fields one level deeper. Because the base text ends with a
            // newline, this also leaves a line holding only two spaces before the next field.
            sb.Append("  ").Append(base.ToString().Replace("\n", "\n  ")).Append("\n");
            // A null value appends nothing, so an unset field prints as its label followed by
            // nothing.
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  BureauLettre: ").Append(BureauLettre).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  NotaireInitiales: ").Append(NotaireInitiales).Append("\n");
            sb.Append("  ClercInitiales: ").Append(ClercInitiales).Append("\n");
            sb.Append("  SecretaireInitiales: ").Append(SecretaireInitiales).Append("\n");
            sb.Append("  Situation: ").Append(Situation).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public override string ToJson()
        {
            // Newtonsoft honours the DataContract attributes, so only DataMember properties are
            // written, under their Name. Null properties are skipped because of EmitDefaultValue =
            // false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for any other type, so the result is false. An instance of a
            // subclass passes the cast and is compared on these fields.
            return this.Equals(input as JsonDossierLight);
        }

        /// <summary>
        /// Returns true if JsonDossierLight instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDossierLight to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDossierLight input)
        {
            // A null argument is never equal, even though two null fields do compare equal below.
            if (input == null)
                return false;

            // A field matches when both sides are null or both hold equal values, and one null
            // against one set value is a mismatch. Decimals compare by value, so a Numero of 12.0
            // equals one of 12. Evaluation stops at the first mismatch.
            return base.Equals(input) && 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && base.Equals(input) && 
                (
                    this.BureauLettre == input.BureauLettre ||
                    (this.BureauLettre != null &&
                    this.BureauLettre.Equals(input.BureauLettre))
                ) && base.Equals(input) && 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
                ) && base.Equals(input) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && base.Equals(input) && 
                (
                    this.NotaireInitiales == input.NotaireInitiales ||
                    (this.NotaireInitiales != null &&
                    this.NotaireInitiales.Equals(input.NotaireInitiales))
                ) && base.Equals(input) && 
                (
                    this.ClercInitiales == input.ClercInitiales ||
                    (this.ClercInitiales != null &&
                    this.ClercInitiales.Equals(input.ClercInitiales))
                ) && base.Equals(input) && 
                (
                    this.SecretaireInitiales == input.SecretaireInitiales ||
                    (this.SecretaireInitiales != null &&
                    this.SecretaireInitiales.Equals(input.SecretaireInitiales))
                ) && base.Equals(input) && 
                (
                    this.Situation == input.Situation ||
                    (this.Situation != null &&
                    this.Situation.Equals(input.Situation))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
                // Starting from the base hash folds the inherited fields into the result. Each set
                // field applies hash * 59 + field hash, and null fields are skipped. The products
                // can exceed int range; in an unchecked context they wrap instead of throwing.
                int hashCode = base.GetHashCode();
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                if (this.BureauLettre != null)
                    hashCode = hashCode * 59 + this.BureauLettre.GetHashCode();
                if (this.Numero != null)
                    hashCode = hashCode * 59 + this.Numero.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.NotaireInitiales != null)
                    hashCode = hashCode * 59 + this.NotaireInitiales.GetHashCode();
                if (this.ClercInitiales != null)
                    hashCode = hashCode * 59 + this.ClercInitiales.GetHashCode();
                if (this.SecretaireInitiales != null)
                    hashCode = hashCode * 59 + this.SecretaireInitiales.GetHashCode();
                if (this.Situation != null)
                    hashCode = hashCode * 59 + this.Situation.GetHashCode();
                return hashCode;
        }
    }
}
