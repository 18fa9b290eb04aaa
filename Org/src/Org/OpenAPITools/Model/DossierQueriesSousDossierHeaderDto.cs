/*
 * Holds an id, names, a state value, dates, lists of actions and links, and four collaborator
 * records as a mutable data-contract object. Values come in through the all-optional constructor
 * or the public setters. ToString and ToJson render them as text, while Equals and GetHashCode
 * compare instances by value so they can serve as dictionary keys or set members. No state is
 * shared between instances. Because every property stays settable, changing a value after the
 * instance is stored in a hash-based collection files it under a different hash, so the lookup
 * will miss it. Validate adds no rules.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = Org.OpenAPITools.Client.OpenAPIDateConverter;

namespace Org.OpenAPITools.Model
{
    /// <summary>
    /// DossierQueriesSousDossierHeaderDto
    ///</summary>
    [DataContract]
    public class DossierQueriesSousDossierHeaderDto :  IEquatable<DossierQueriesSousDossierHeaderDto>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DossierQueriesSousDossierHeaderDto" /> class.
        /// </summary>
        public DossierQueriesSousDossierHeaderDto() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="DossierQueriesSousDossierHeaderDto" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="nature">nature.</param>
        /// <param name="nom">nom.</param>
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
        public DossierQueriesSousDossierHeaderDto(int id = default(int), string nature = default(string), string nom = default(string), List<CommonDtoBaseActionDto> actions = default(List<CommonDtoBaseActionDto>), List<CommonDtoBaseLienDto> liens = default(List<CommonDtoBaseLienDto>), DateTime? dateDernierAcces = default(DateTime?), string numero = default(string), CommonDtoBaseValeurMetierDto valeurMetierEtat = default(CommonDtoBaseValeurMetierDto), string intitule = default(string), DateTime? datePrevisionnelleSignature = default(DateTime?), DateTime? dateOuvertureDossier = default(DateTime?), CommonDtoCollaborateurCollaborateurDto notaire = default(CommonDtoCollaborateurCollaborateurDto), CommonDtoCollaborateurCollaborateurDto clerc = default(CommonDtoCollaborateurCollaborateurDto), CommonDtoCollaborateurCollaborateurDto clercSecondaire = default(CommonDtoCollaborateurCollaborateurDto), CommonDtoCollaborateurCollaborateurDto secretaire = default(CommonDtoCollaborateurCollaborateurDto))
        {
            // Every parameter is optional, but a bare new DossierQueriesSousDossierHeaderDto()
            // still binds to the empty constructor above, because C# prefers the overload that
            // omits no optional arguments; either way, unset references stay null and Id stays 0.
            // The lists and collaborator objects are stored as the caller's references, so the
            // caller and this instance share them and later edits are seen by both.
            this.Actions = actions;
            this.Nature = nature;
            this.Nom = nom;
            this.Liens = liens;
            this.DateDernierAcces = dateDernierAcces;
            this.DatePrevisionnelleSignature = datePrevisionnelleSignature;
            this.DateOuvertureDossier = dateOuvertureDossier;
            this.Id = id;
            this.Intitule = intitule;
            this.Numero = numero;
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
        /// Gets or Sets Nature
        /// </summary>
        [DataMember(Name="nature", EmitDefaultValue=false)]
        public string Nature { get; set; }

        /// <summary>
        /// Gets or Sets Nom
        /// </summary>
        [DataMember(Name="nom", EmitDefaultValue=false)]
        public string Nom { get; set; }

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
        /// Gets or Sets DateCreation
        /// </summary>
        [DataMember(Name="dateCreation", EmitDefaultValue=true)]
        public DateTime? DateCreation { get; set; }

        /// <summary>
        /// Gets or Sets DateModification
        /// </summary>
        [DataMember(Name="dateModification", EmitDefaultValue=true)]
        public DateTime? DateModification { get; set; }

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
            // Builds a multi-line, human-readable dump with one "  Name: value" line per property,
            // meant for logging and debugging rather than parsing.
            var sb = new StringBuilder();
            sb.Append("class DossierQueriesSousDossierHeaderDto {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Nature: ").Append(Nature).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            // StringBuilder.Append(object) calls the list's own ToString, which for List<T> prints
            // the type name, not the items; a null list appends nothing, leaving "  Actions: "
            // with an empty value.
            sb.Append("  Actions: ").Append(Actions).Append("\n");
            sb.Append("  Liens: ").Append(Liens).Append("\n");
            // A null DateTime? appends nothing; a set date is printed with the current culture's
            // default format, so this text differs between machines and should not be parsed back.
            sb.Append("  DateDernierAcces: ").Append(DateDernierAcces).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  ValeurMetierEtat: ").Append(ValeurMetierEtat).Append("\n");
            sb.Append("  Intitule: ").Append(Intitule).Append("\n");
            sb.Append("  DatePrevisionnelleSignature: ").Append(DatePrevisionnelleSignature).Append("\n");
            sb.Append("  DateOuvertureDossier: ").Append(DateOuvertureDossier).Append("\n");
            // Collaborator and state objects print through their own ToString, whatever form that
            // takes.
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
            // Newtonsoft honours the DataContract and DataMember attributes here, so only marked
            // properties are written, under their camelCase names. Members marked
            // EmitDefaultValue=false are dropped when they hold their default: an Id of 0 and a
            // null nature, nom, valeurMetierEtat, notaire, clerc, clercSecondaire or secretaire do
            // not appear. Null members marked EmitDefaultValue=true, such as numero or the date
            // fields, are written as explicit nulls. Being virtual, a subclass can replace this
            // output.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns a null argument or an object of an unrelated type into null, which
            // the typed overload answers with false instead of throwing.
            return this.Equals(input as DossierQueriesSousDossierHeaderDto);
        }

        /// <summary>
        /// Returns true if DossierQueriesSousDossierHeaderDto instances are equal
        /// </summary>
        /// <param name="input">Instance of DossierQueriesSousDossierHeaderDto to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(DossierQueriesSousDossierHeaderDto input)
        {
            // A null argument is never equal, so x.Equals(null) is false even when every field of
            // x is null.
            if (input == null)
                return false;

            // Each clause accepts either the == shortcut, where two nulls match, or a value Equals
            // call on this side, and all clauses are chained with &&, so the first mismatch ends
            // the comparison. Strings and nullable dates compare by value. Lists use
            // SequenceEqual, so they must hold equal elements in the same order: [a, b] and [b, a]
            // differ, and a null list never equals an empty one. State and collaborator fields
            // rely on those types' own Equals.
            return 
                (
                    this.Id == input.Id ||
                    (this.Id.Equals(input.Id))
                ) && 
                (
                    this.Nature == input.Nature ||
                    (this.Nature != null &&
                    this.Nature.Equals(input.Nature))
                ) && 
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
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
            unchecked // Overflow is fine, just wrap
            {
                // Starts from 41 and folds in each field as hash = hash * 59 + fieldHash, so the
                // field order changes the result. For example, with Id = 3 and every reference
                // field null: 41 * 59 = 2419, then 2419 + 3 = 2422.
                int hashCode = 41;
                
                // Id is not nullable, so it is folded in unconditionally; int.GetHashCode returns
                // the value itself.
                hashCode = hashCode * 59 + this.Id.GetHashCode();
                // Null fields are skipped rather than folded in as zero, so the step count varies
                // with how many fields are set. Two instances that differ only in which fields are
                // null can therefore collide, which is allowed for hash codes.
                if (this.Nature != null)
                    hashCode = hashCode * 59 + this.Nature.GetHashCode();
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                // The lists are hashed through ListHash.Of rather than List<T>.GetHashCode, which
                // is reference-based and would give equal-content lists different codes.
                if (this.Actions != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Actions);
                if (this.Liens != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Liens);
                if (this.DateDernierAcces != null)
                    hashCode = hashCode * 59 + this.DateDernierAcces.GetHashCode();
                // String hash codes are not guaranteed to be stable across processes, so this
                // result should not be persisted or sent between processes.
                if (this.Numero != null)
                    hashCode = hashCode * 59 + this.Numero.GetHashCode();
                if (this.ValeurMetierEtat != null)
                    hashCode = hashCode * 59 + this.ValeurMetierEtat.GetHashCode();
                if (this.Intitule != null)
                    hashCode = hashCode * 59 + this.Intitule.GetHashCode();
                if (this.DatePrevisionnelleSignature != null)
                    hashCode = hashCode * 59 + this.DatePrevisionnelleSignature.GetHashCode();
                if (this.DateOuvertureDossier != null)
                    hashCode = hashCode * 59 + this.DateOuvertureDossier.GetHashCode();
                if (this.Notaire != null)
                    hashCode = hashCode * 59 + this.Notaire.GetHashCode();
                if (this.Clerc != null)
                    hashCode = hashCode * 59 + this.Clerc.GetHashCode();
                if (this.ClercSecondaire != null)
                    hashCode = hashCode * 59 + this.ClercSecondaire.GetHashCode();
                if (this.Secretaire != null)
                    hashCode = hashCode * 59 + this.Secretaire.GetHashCode();
                // Returns the wrapped 32-bit accumulation; negative values are normal after
                // overflow.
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
            // yield break makes this an empty iterator, so Validator reports no errors for this
            // type. Because the method is an explicit interface implementation, it is reachable
            // only through an IValidatableObject reference.
            yield break;
        }
    }
}
