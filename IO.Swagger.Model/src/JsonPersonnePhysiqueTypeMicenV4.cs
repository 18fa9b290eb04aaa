using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Type PersonnePhysique qui sera utilisé par MICEN V4
    /// </summary>
    [DataContract]
    public class JsonPersonnePhysiqueTypeMicenV4 : IEquatable<JsonPersonnePhysiqueTypeMicenV4>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPersonnePhysiqueTypeMicenV4" /> class.
        /// </summary>
        /// <param name="personneRepresentant">PersonneRepresentant.</param>
        /// <param name="qualite">Qualite.</param>
        /// <param name="profession">Profession.</param>
        /// <param name="regimeMatrimonial">RegimeMatrimonial.</param>
        /// <param name="nomConjoint">NomConjoint.</param>
        /// <param name="etatCivil">EtatCivil.</param>
        /// <param name="adresse">Adresse.</param>
        /// <param name="id">Id.</param>
        public JsonPersonnePhysiqueTypeMicenV4(Object personneRepresentant = null, string qualite = null, string profession = null, JsonRegimeMatrimonialType regimeMatrimonial = default(JsonRegimeMatrimonialType), string nomConjoint = null, JsonEtatCivilPersonnePhysiqueType etatCivil = null, JsonAdresseType adresse = null, string id = null)
        {
            
            // Values are stored as given, with no checks. Any of them, including Id, may be null.
            this.PersonneRepresentant = personneRepresentant;
            this.Qualite = qualite;
            this.Profession = profession;
            this.RegimeMatrimonial = regimeMatrimonial;
            this.NomConjoint = nomConjoint;
            this.EtatCivil = etatCivil;
            this.Adresse = adresse;
            // In JSON, Id is written as lower-case "id", while every other member keeps a
            // capitalised name, as set by its DataMember attribute.
            this.Id = id;
        }
        
        /// <summary>
        /// Gets or Sets PersonneRepresentant
        /// </summary>
        [DataMember(Name="PersonneRepresentant", EmitDefaultValue=false)]
        public Object PersonneRepresentant { get; set; }

        /// <summary>
        /// Gets or Sets Qualite
        /// </summary>
        [DataMember(Name="Qualite", EmitDefaultValue=false)]
        public string Qualite { get; set; }

        /// <summary>
        /// Gets or Sets Profession
        /// </summary>
        [DataMember(Name="Profession", EmitDefaultValue=false)]
        public string Profession { get; set; }

        /// <summary>
        /// Gets or Sets RegimeMatrimonial
        /// </summary>
        [DataMember(Name="RegimeMatrimonial", EmitDefaultValue=false)]
        public JsonRegimeMatrimonialType RegimeMatrimonial { get; set; }

        /// <summary>
        /// Gets or Sets NomConjoint
        /// </summary>
        [DataMember(Name="NomConjoint", EmitDefaultValue=false)]
        public string NomConjoint { get; set; }

        /// <summary>
        /// Gets or Sets EtatCivil
        /// </summary>
        [DataMember(Name="EtatCivil", EmitDefaultValue=false)]
        public JsonEtatCivilPersonnePhysiqueType EtatCivil { get; set; }

        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="Adresse", EmitDefaultValue=false)]
        public JsonAdresseType Adresse { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonPersonnePhysiqueTypeMicenV4 {\n");
            // A null value appends nothing, so an unset property still prints its label followed
            // by an empty value.
            sb.Append("  PersonneRepresentant: ").Append(PersonneRepresentant).Append("\n");
            sb.Append("  Qualite: ").Append(Qualite).Append("\n");
            sb.Append("  Profession: ").Append(Profession).Append("\n");
            sb.Append("  RegimeMatrimonial: ").Append(RegimeMatrimonial).Append("\n");
            sb.Append("  NomConjoint: ").Append(NomConjoint).Append("\n");
            sb.Append("  EtatCivil: ").Append(EtatCivil).Append("\n");
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // This is virtual so a subclass can replace the JSON form. Members that are null are
            // left out because EmitDefaultValue is false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or an object of another type casts to null, and the typed overload
            // then returns false.
            return this.Equals(input as JsonPersonnePhysiqueTypeMicenV4);
        }

        /// <summary>
        /// Returns true if JsonPersonnePhysiqueTypeMicenV4 instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPersonnePhysiqueTypeMicenV4 to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPersonnePhysiqueTypeMicenV4 input)
        {
            if (input == null)
                return false;

            // String members compare with string.Equals, which is ordinal and case-sensitive, so
            // "Notaire" and "notaire" differ. Two nulls match through the reference check.
            // PersonneRepresentant uses the Equals of whatever object it holds at run time.
            return 
                (
                    this.PersonneRepresentant == input.PersonneRepresentant ||
                    (this.PersonneRepresentant != null &&
                    this.PersonneRepresentant.Equals(input.PersonneRepresentant))
                ) && 
                (
                    this.Qualite == input.Qualite ||
                    (this.Qualite != null &&
                    this.Qualite.Equals(input.Qualite))
                ) && 
                (
                    this.Profession == input.Profession ||
                    (this.Profession != null &&
                    this.Profession.Equals(input.Profession))
                ) && 
                (
                    this.RegimeMatrimonial == input.RegimeMatrimonial ||
                    this.RegimeMatrimonial.Equals(input.RegimeMatrimonial)
                ) && 
                (
                    this.NomConjoint == input.NomConjoint ||
                    (this.NomConjoint != null &&
                    this.NomConjoint.Equals(input.NomConjoint))
                ) && 
                (
                    this.EtatCivil == input.EtatCivil ||
                    (this.EtatCivil != null &&
                    this.EtatCivil.Equals(input.EtatCivil))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null &&
                    this.Adresse.Equals(input.Adresse))
                ) && 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                );
        }
        
        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
                unchecked
                {
                    // The seed is 41, and each step computes hash * 59 + member hash. For example,
                    // if only Qualite is set and its hash is 7, the result is 41 * 59 + 7 = 2426,
                    // plus the RegimeMatrimonial step, which is always applied.
                    int hashCode = 41;
                    if (this.PersonneRepresentant != null)
                        hashCode = hashCode * 59 + this.PersonneRepresentant.GetHashCode();
                    if (this.Qualite != null)
                        hashCode = hashCode * 59 + this.Qualite.GetHashCode();
                    if (this.Profession != null)
                        hashCode = hashCode * 59 + this.Profession.GetHashCode();
                    hashCode = hashCode * 59 + this.RegimeMatrimonial.GetHashCode();
                    if (this.NomConjoint != null)
                        hashCode = hashCode * 59 + this.NomConjoint.GetHashCode();
                    if (this.EtatCivil != null)
                        hashCode = hashCode * 59 + this.EtatCivil.GetHashCode();
                    if (this.Adresse != null)
                        hashCode = hashCode * 59 + this.Adresse.GetHashCode();
                    if (this.Id != null)
                        hashCode = hashCode * 59 + this.Id.GetHashCode();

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
            // No rules are checked here, so every instance passes validation whatever its content.
            yield break;
        }
    }
}
