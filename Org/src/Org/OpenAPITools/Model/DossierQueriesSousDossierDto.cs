/*
 * Holds the data of one sub-dossier: an id, action and link lists, a last-access date, a number, a
 * state value object, a title, two further dates and four collaborator objects. Instances come
 * from either constructor or the public setters and leave through ToJson, which Json.NET shapes
 * from the DataMember attributes, or through ToString. Equals compares all thirteen properties,
 * and GetHashCode mixes the same thirteen, so equal content gives equal keys in dictionaries and
 * sets. Validate reports nothing.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = Org.OpenAPITools.Client.OpenAPIDateConverter;

namespace Org.OpenAPITools.Model {
    /// <summary>
    /// [DataContract] limits serialization to the [DataMember] properties, each under the JSON name
    /// shown on its attribute. Id, ValeurMetierEtat, Notaire, Clerc, ClercSecondaire and Secretaire
    /// carry EmitDefaultValue=false, so an Id of 0 or a null one of those objects is left out of
    /// the output. The lists, dates, Numero and Intitule are written as null when unset. The class
    /// has a parameterless constructor, and a call with no arguments binds to it rather than to the
    /// all-optional one, but both leave Id at 0 and every reference null.
    /// </summary>
    [DataContract]
    public class DossierQueriesSousDossierDto :  IEquatable<DossierQueriesSousDossierDto>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DossierQueriesSousDossierDto" /> class.
        /// </summary>
        public DossierQueriesSousDossierDto()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DossierQueriesSousDossierDto" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="actions">actions.</param>
        /// <param name="liens">liens.</param>
        /// <param name="dateDernierAcces">dateDernierAcces.</param>
        /// <param name="numero">numero.</param>
        /// <param name="valeurMetierEtat">valeurMetierEtat.</param>
        /// <param name="intitule">intitule.</param>
        /// <param name="datePrevisionnelleSignature">datePrevisionnelleSignature.</param>
        /// <param name="dateOuvertureDossier">dateOuvertureDossier.</param>
        /// <param name="notaire">notaire.</param>
        /// <param name="clerc">clerc.</param>
        /// <param name="clercSecondaire">clercSecondaire.</param>
        /// <param name="secretaire">secretaire.</param>
        public DossierQueriesSousDossierDto(int id = default(int), List<CommonDtoBaseActionDto> actions = default(List<CommonDtoBaseActionDto>), List<CommonDtoBaseLienDto> liens = default(List<CommonDtoBaseLienDto>), DateTime? dateDernierAcces = default(DateTime?), string numero = default(string), CommonDtoBaseValeurMetierDto valeurMetierEtat = default(CommonDtoBaseValeurMetierDto), string intitule = default(string), DateTime? datePrevisionnelleSignature = default(DateTime?), DateTime? dateOuvertureDossier = default(DateTime?), CommonDtoCollaborateurCollaborateurDto notaire = default(CommonDtoCollaborateurCollaborateurDto), CommonDtoCollaborateurCollaborateurDto clerc = default(CommonDtoCollaborateurCollaborateurDto), CommonDtoCollaborateurCollaborateurDto clercSecondaire = default(CommonDtoCollaborateurCollaborateurDto), CommonDtoCollaborateurCollaborateurDto secretaire = default(CommonDtoCollaborateurCollaborateurDto))
        {
            // Arguments are stored exactly as given, without null or range checks. The Actions and
            // Liens properties keep the caller's List instances, so edits made to those lists
            // later are visible through this object and affect Equals and GetHashCode. Omitting an
            // argument leaves that property at its default: 0 for Id, null for everything else.
            this.Actions = actions;
            this.Liens = liens;
            this.DateDernierAcces = dateDernierAcces;
            this.Numero = numero;
            this.Intitule = intitule;
            this.DatePrevisionnelleSignature = datePrevisionnelleSignature;
            this.DateOuvertureDossier = dateOuvertureDossier;
            this.Id = id;
            this.ValeurMetierEtat = valeurMetierEtat;
            this.Notaire = notaire;
            this.Clerc = clerc;
            this.ClercSecondaire = clercSecondaire;
            this.Secretaire = secretaire;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Actions
        /// </summary>
        [DataMember(Name="actions", EmitDefaultValue=true)]
        public List<CommonDtoBaseActionDto> Actions { get; set; }

        /// <summary>
        /// Gets or Sets Liens
        /// </summary>
        [DataMember(Name="liens", EmitDefaultValue=true)]
        public List<CommonDtoBaseLienDto> Liens { get; set; }

        /// <summary>
        /// Gets or Sets DateDernierAcces
        /// </summary>
        [DataMember(Name="dateDernierAcces", EmitDefaultValue=true)]
        public DateTime? DateDernierAcces { get; set; }

        /// <summary>
        /// Gets or Sets Numero
        /// </summary>
        [DataMember(Name="numero", EmitDefaultValue=true)]
        public string Numero { get; set; }

        /// <summary>
        /// Gets or Sets ValeurMetierEtat
        /// </summary>
        [DataMember(Name="valeurMetierEtat", EmitDefaultValue=false)]
        public CommonDtoBaseValeurMetierDto ValeurMetierEtat { get; set; }

        /// <summary>
        /// Gets or Sets Intitule
        /// </summary>
        [DataMember(Name="intitule", EmitDefaultValue=true)]
        public string Intitule { get; set; }

        /// <summary>
        /// Gets or Sets DatePrevisionnelleSignature
        /// </summary>
        [DataMember(Name="datePrevisionnelleSignature", EmitDefaultValue=true)]
        public DateTime? DatePrevisionnelleSignature { get; set; }

        /// <summary>
        /// Gets or Sets DateOuvertureDossier
        /// </summary>
        [DataMember(Name="dateOuvertureDossier", EmitDefaultValue=true)]
        public DateTime? DateOuvertureDossier { get; set; }

        /// <summary>
        /// Gets or Sets Notaire
        /// </summary>
        [DataMember(Name="notaire", EmitDefaultValue=false)]
        public CommonDtoCollaborateurCollaborateurDto Notaire { get; set; }

        /// <summary>
        /// Gets or Sets Clerc
        /// </summary>
        [DataMember(Name="clerc", EmitDefaultValue=false)]
        public CommonDtoCollaborateurCollaborateurDto Clerc { get; set; }

        /// <summary>
        /// Gets or Sets ClercSecondaire
        /// </summary>
        [DataMember(Name="clercSecondaire", EmitDefaultValue=false)]
        public CommonDtoCollaborateurCollaborateurDto ClercSecondaire { get; set; }

        /// <summary>
        /// Gets or Sets Secretaire
        /// </summary>
        [DataMember(Name="secretaire", EmitDefaultValue=false)]
        public CommonDtoCollaborateurCollaborateurDto Secretaire { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Produces one labelled line per property inside a class header and closing brace. A
            // null property appends nothing after its label, because StringBuilder.Append ignores
            // null. The two lists print their type name through List<T>.ToString, not their
            // contents, and the dates use the current culture's DateTime formatting.
            StringBuilder sb = new StringBuilder();
            sb.Append("class DossierQueriesSousDossierDto {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Actions: ").Append(Actions).Append("\n");
            sb.Append("  Liens: ").Append(Liens).Append("\n");
            sb.Append("  DateDernierAcces: ").Append(DateDernierAcces).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  ValeurMetierEtat: ").Append(ValeurMetierEtat).Append("\n");
            sb.Append("  Intitule: ").Append(Intitule).Append("\n");
            sb.Append("  DatePrevisionnelleSignature: ").Append(DatePrevisionnelleSignature).Append("\n");
            sb.Append("  DateOuvertureDossier: ").Append(DateOuvertureDossier).Append("\n");
            sb.Append("  Notaire: ").Append(Notaire).Append("\n");
            sb.Append("  Clerc: ").Append(Clerc).Append("\n");
            sb.Append("  ClercSecondaire: ").Append(ClercSecondaire).Append("\n");
            sb.Append("  Secretaire: ").Append(Secretaire).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes this instance to indented JSON with Json.NET. Field names and omitted
            // defaults follow the DataMember attributes, and subclasses can change the result
            // because the method is virtual.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null input or an object of another type becomes null through the as cast, and the
            // typed Equals turns that into false.
            return this.Equals(input as DossierQueriesSousDossierDto);
        }

        /// <summary>
        /// Returns true if DossierQueriesSousDossierDto instances are equal
        /// </summary>
        /// <param name="input">Instance of DossierQueriesSousDossierDto to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(DossierQueriesSousDossierDto input)
        {
            // Returning early here prevents the chained comparisons below from reading properties
            // of a null input.
            if (input == null)
                return false;

            // The thirteen clauses are joined with &&, so the first mismatch ends the check and
            // later nested Equals calls never run. Each clause passes when == holds, which
            // includes two nulls, or when the left side is non-null and its Equals accepts the
            // right. Lists must have the same elements in the same order under SequenceEqual, and
            // a null list differs from an empty one. Dates compare by ticks only, so a UTC and a
            // local value with equal ticks count as equal.
            return 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && 
                (
                    this.Actions == input.Actions ||
                    this.Actions != null &&
                    input.Actions != null &&
                    this.Actions.SequenceEqual(input.Actions)
                ) && 
                (
                    this.Liens == input.Liens ||
                    this.Liens != null &&
                    input.Liens != null &&
                    this.Liens.SequenceEqual(input.Liens)
                ) && 
                (
                    this.DateDernierAcces == input.DateDernierAcces ||
                    (this.DateDernierAcces != null &&
                    this.DateDernierAcces.Equals(input.DateDernierAcces))
                ) && 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
                ) && 
                (
                    this.ValeurMetierEtat == input.ValeurMetierEtat ||
                    (this.ValeurMetierEtat != null &&
                    this.ValeurMetierEtat.Equals(input.ValeurMetierEtat))
                ) && 
                (
                    this.Intitule == input.Intitule ||
                    (this.Intitule != null &&
                    this.Intitule.Equals(input.Intitule))
                ) && 
                (
                    this.DatePrevisionnelleSignature == input.DatePrevisionnelleSignature ||
                    (this.DatePrevisionnelleSignature != null &&
                    this.DatePrevisionnelleSignature.Equals(input.DatePrevisionnelleSignature))
                ) && 
                (
                    this.DateOuvertureDossier == input.DateOuvertureDossier ||
                    (this.DateOuvertureDossier != null &&
                    this.DateOuvertureDossier.Equals(input.DateOuvertureDossier))
                ) && 
                (
                    this.Notaire == input.Notaire ||
                    (this.Notaire != null &&
                    this.Notaire.Equals(input.Notaire))
                ) && 
                (
                    this.Clerc == input.Clerc ||
                    (this.Clerc != null &&
                    this.Clerc.Equals(input.Clerc))
                ) && 
                (
                    this.ClercSecondaire == input.ClercSecondaire ||
                    (this.ClercSecondaire != null &&
                    this.ClercSecondaire.Equals(input.ClercSecondaire))
                ) && 
                (
                    this.Secretaire == input.Secretaire ||
                    (this.Secretaire != null &&
                    this.Secretaire.Equals(input.Secretaire))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the arithmetic below wrap silently on overflow even in a build with
            // overflow checking turned on.
            unchecked // Overflow is fine, just wrap
            {
                // Each property in turn updates the hash as hashCode * 59 + its own hash, starting
                // from 41, and null properties are skipped outright. An instance from the
                // parameterless constructor hashes to 41 * 59 + 0 = 2419. With Id = 7 and all else
                // null, it hashes to 2426. Changing any property after storing the object in a
                // HashSet or as a dictionary key changes this value and strands the entry.
                int hashCode = 41;
                        hashCode = (hashCode * 59) + this.Id.GetHashCode();
                    // ListHash.Of hashes the two lists, instead of List<T>.GetHashCode, which is
                    // inherited from object and differs between separate lists with identical
                    // items.
                    if (this.Actions != null)
                    hashCode = (hashCode * 59) + ListHash.Of(this.Actions);
                    if (this.Liens != null)
                    hashCode = (hashCode * 59) + ListHash.Of(this.Liens);
                    if (this.DateDernierAcces != null)
                    hashCode = (hashCode * 59) + this.DateDernierAcces.GetHashCode();
                    if (this.Numero != null)
                    hashCode = (hashCode * 59) + this.Numero.GetHashCode();
                    if (this.ValeurMetierEtat != null)
                    hashCode = (hashCode * 59) + this.ValeurMetierEtat.GetHashCode();
                    if (this.Intitule != null)
                    hashCode = (hashCode * 59) + this.Intitule.GetHashCode();
                    if (this.DatePrevisionnelleSignature != null)
                    hashCode = (hashCode * 59) + this.DatePrevisionnelleSignature.GetHashCode();
                    if (this.DateOuvertureDossier != null)
                    hashCode = (hashCode * 59) + this.DateOuvertureDossier.GetHashCode();
                    // The four collaborator properties are mixed in one after another, in
                    // declaration order. Because the hash multiplies before each addition,
                    // swapping the same value between Notaire and Clerc usually changes the
                    // result.
                    if (this.Notaire != null)
                    hashCode = (hashCode * 59) + this.Notaire.GetHashCode();
                    if (this.Clerc != null)
                    hashCode = (hashCode * 59) + this.Clerc.GetHashCode();
                    if (this.ClercSecondaire != null)
                    hashCode = (hashCode * 59) + this.ClercSecondaire.GetHashCode();
                    if (this.Secretaire != null)
                    hashCode = (hashCode * 59) + this.Secretaire.GetHashCode();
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
            // As an iterator that yields nothing, this returns an empty sequence. Validator
            // therefore finds no object-level errors, and no property is checked for presence or
            // range.
            yield break;
        }
    }

}
