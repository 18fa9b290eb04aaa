/*
 * Holds an electronic document's id, title, state value, several dates, parent folder id, two file
 * hash strings, an upload-finished flag, and lists of actions and links as a mutable data-contract
 * object. Data flows in through the all-optional constructor or the setters, and out through
 * ToString for diagnostics and ToJson for indented JSON. Equals and GetHashCode both cover all
 * fourteen properties, in the same order, so instances can be compared by value and used as hash
 * keys as long as they are not modified while stored. Validate adds no rules.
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
    /// EDocumentQueriesEDocumentDto
    ///</summary>
    [DataContract]
    public class EDocumentQueriesEDocumentDto :  IEquatable<EDocumentQueriesEDocumentDto>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EDocumentQueriesEDocumentDto" /> class.
        /// </summary>
        public EDocumentQueriesEDocumentDto() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="EDocumentQueriesEDocumentDto" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="actions">actions.</param>
        /// <param name="liens">liens.</param>
        /// <param name="dateCreation">dateCreation.</param>
        /// <param name="dateModification">dateModification.</param>
        /// <param name="dateDernierAcces">dateDernierAcces.</param>
        /// <param name="intitule">intitule.</param>
        /// <param name="etatEDocument">etatEDocument.</param>
        /// <param name="dateReception">dateReception.</param>
        /// <param name="dateDemande">dateDemande.</param>
        /// <param name="idClasseurParent">idClasseurParent.</param>
        /// <param name="hashFichier">hashFichier.</param>
        /// <param name="hashFichierUpload">hashFichierUpload.</param>
        /// <param name="uploadTermine">uploadTermine.</param>
        public EDocumentQueriesEDocumentDto(int id = default(int), List<CommonDtoBaseActionDto> actions = default(List<CommonDtoBaseActionDto>), List<CommonDtoBaseLienDto> liens = default(List<CommonDtoBaseLienDto>), DateTime? dateCreation = default(DateTime?), DateTime? dateModification = default(DateTime?), DateTime? dateDernierAcces = default(DateTime?), string intitule = default(string), CommonDtoBaseValeurMetierDto etatEDocument = default(CommonDtoBaseValeurMetierDto), DateTime? dateReception = default(DateTime?), DateTime? dateDemande = default(DateTime?), int? idClasseurParent = default(int?), string hashFichier = default(string), string hashFichierUpload = default(string), bool uploadTermine = default(bool))
        {
            // The constructor copies every argument straight into its property, so the lists and
            // the state object are shared with the caller rather than copied. Calling new
            // EDocumentQueriesEDocumentDto() with no arguments binds to the empty constructor
            // instead, leaving references null, Id at 0 and UploadTermine false.
            this.Actions = actions;
            this.Liens = liens;
            this.DateCreation = dateCreation;
            this.DateModification = dateModification;
            this.DateDernierAcces = dateDernierAcces;
            this.Intitule = intitule;
            this.DateReception = dateReception;
            this.DateDemande = dateDemande;
            this.IdClasseurParent = idClasseurParent;
            this.HashFichier = hashFichier;
            this.HashFichierUpload = hashFichierUpload;
            this.Id = id;
            this.EtatEDocument = etatEDocument;
            this.UploadTermine = uploadTermine;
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
        /// Gets or Sets DateDernierAcces
        /// </summary>
        [DataMember(Name="dateDernierAcces", EmitDefaultValue=true)]
        public DateTime? DateDernierAcces { get; set; }

        /// <summary>
        /// Gets or Sets Intitule
        /// </summary>
        [DataMember(Name="intitule", EmitDefaultValue=true)]
        public string Intitule { get; set; }

        /// <summary>
        /// Gets or Sets EtatEDocument
        /// </summary>
        [DataMember(Name="etatEDocument", EmitDefaultValue=false)]
        public CommonDtoBaseValeurMetierDto EtatEDocument { get; set; }

        /// <summary>
        /// Gets or Sets DateReception
        /// </summary>
        [DataMember(Name="dateReception", EmitDefaultValue=true)]
        public DateTime? DateReception { get; set; }

        /// <summary>
        /// Gets or Sets DateDemande
        /// </summary>
        [DataMember(Name="dateDemande", EmitDefaultValue=true)]
        public DateTime? DateDemande { get; set; }

        /// <summary>
        /// Gets or Sets IdClasseurParent
        /// </summary>
        [DataMember(Name="idClasseurParent", EmitDefaultValue=true)]
        public int? IdClasseurParent { get; set; }

        /// <summary>
        /// Gets or Sets HashFichier
        /// </summary>
        [DataMember(Name="hashFichier", EmitDefaultValue=true)]
        public string HashFichier { get; set; }

        /// <summary>
        /// Gets or Sets HashFichierUpload
        /// </summary>
        [DataMember(Name="hashFichierUpload", EmitDefaultValue=true)]
        public string HashFichierUpload { get; set; }

        /// <summary>
        /// Gets or Sets UploadTermine
        /// </summary>
        [DataMember(Name="uploadTermine", EmitDefaultValue=false)]
        public bool UploadTermine { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Produces one "  Name: value" line per property between a class header and a closing
            // brace, intended for logs only.
            var sb = new StringBuilder();
            sb.Append("class EDocumentQueriesEDocumentDto {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            // List<T>.ToString prints the list's type name rather than its items, and null values
            // append nothing after the label.
            sb.Append("  Actions: ").Append(Actions).Append("\n");
            sb.Append("  Liens: ").Append(Liens).Append("\n");
            sb.Append("  DateCreation: ").Append(DateCreation).Append("\n");
            sb.Append("  DateModification: ").Append(DateModification).Append("\n");
            sb.Append("  DateDernierAcces: ").Append(DateDernierAcces).Append("\n");
            sb.Append("  Intitule: ").Append(Intitule).Append("\n");
            sb.Append("  EtatEDocument: ").Append(EtatEDocument).Append("\n");
            sb.Append("  DateReception: ").Append(DateReception).Append("\n");
            sb.Append("  DateDemande: ").Append(DateDemande).Append("\n");
            sb.Append("  IdClasseurParent: ").Append(IdClasseurParent).Append("\n");
            sb.Append("  HashFichier: ").Append(HashFichier).Append("\n");
            sb.Append("  HashFichierUpload: ").Append(HashFichierUpload).Append("\n");
            // A bool prints as True or False.
            sb.Append("  UploadTermine: ").Append(UploadTermine).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft follows the DataMember attributes. Id is omitted when 0, UploadTermine
            // when false, and EtatEDocument when null, because they are marked
            // EmitDefaultValue=false. The other null members, such as hashFichier or dateDemande,
            // are written as explicit JSON nulls.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Anything that is not this type, or null, becomes null through the as cast and
            // compares as unequal.
            return this.Equals(input as EDocumentQueriesEDocumentDto);
        }

        /// <summary>
        /// Returns true if EDocumentQueriesEDocumentDto instances are equal
        /// </summary>
        /// <param name="input">Instance of EDocumentQueriesEDocumentDto to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(EDocumentQueriesEDocumentDto input)
        {
            // A null argument yields false rather than throwing.
            if (input == null)
                return false;

            // Compares all fourteen properties with && so the first mismatch ends it. Value-type
            // fields (Id, UploadTermine) compare directly. Nullable dates and IdClasseurParent
            // match when both are null or both hold the same value. Strings compare ordinally by
            // content. Actions and Liens need the same elements in the same order via
            // SequenceEqual, and a null list does not equal an empty list. EtatEDocument relies on
            // its own type's Equals.
            return 
                (
                    this.Id == input.Id ||
                    (this.Id.Equals(input.Id))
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
                    this.DateCreation == input.DateCreation ||
                    (this.DateCreation != null &&
                    this.DateCreation.Equals(input.DateCreation))
                ) && 
                (
                    this.DateModification == input.DateModification ||
                    (this.DateModification != null &&
                    this.DateModification.Equals(input.DateModification))
                ) && 
                (
                    this.DateDernierAcces == input.DateDernierAcces ||
                    (this.DateDernierAcces != null &&
                    this.DateDernierAcces.Equals(input.DateDernierAcces))
                ) && 
                (
                    this.Intitule == input.Intitule ||
                    (this.Intitule != null &&
                    this.Intitule.Equals(input.Intitule))
                ) && 
                (
                    this.EtatEDocument == input.EtatEDocument ||
                    (this.EtatEDocument != null &&
                    this.EtatEDocument.Equals(input.EtatEDocument))
                ) && 
                (
                    this.DateReception == input.DateReception ||
                    (this.DateReception != null &&
                    this.DateReception.Equals(input.DateReception))
                ) && 
                (
                    this.DateDemande == input.DateDemande ||
                    (this.DateDemande != null &&
                    this.DateDemande.Equals(input.DateDemande))
                ) && 
                (
                    this.IdClasseurParent == input.IdClasseurParent ||
                    (this.IdClasseurParent != null &&
                    this.IdClasseurParent.Equals(input.IdClasseurParent))
                ) && 
                (
                    this.HashFichier == input.HashFichier ||
                    (this.HashFichier != null &&
                    this.HashFichier.Equals(input.HashFichier))
                ) && 
                (
                    this.HashFichierUpload == input.HashFichierUpload ||
                    (this.HashFichierUpload != null &&
                    this.HashFichierUpload.Equals(input.HashFichierUpload))
                ) && 
                (
                    this.UploadTermine == input.UploadTermine ||
                    (this.UploadTermine.Equals(input.UploadTermine))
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
                // Seeds with 41 and applies hash = hash * 59 + fieldHash for each field in
                // declaration order. Overflow wraps inside the unchecked block instead of
                // throwing.
                int hashCode = 41;
                
                // Id is folded in even when it is 0, because an int cannot be null. With Id = 7,
                // 41 * 59 = 2419 becomes 2426.
                hashCode = hashCode * 59 + this.Id.GetHashCode();
                // Null reference and nullable fields are skipped entirely, so they add no multiply
                // step. List contents go through ListHash.Of because List<T>.GetHashCode is based
                // on identity, not contents.
                if (this.Actions != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Actions);
                if (this.Liens != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Liens);
                if (this.DateCreation != null)
                    hashCode = hashCode * 59 + this.DateCreation.GetHashCode();
                if (this.DateModification != null)
                    hashCode = hashCode * 59 + this.DateModification.GetHashCode();
                if (this.DateDernierAcces != null)
                    hashCode = hashCode * 59 + this.DateDernierAcces.GetHashCode();
                if (this.Intitule != null)
                    hashCode = hashCode * 59 + this.Intitule.GetHashCode();
                if (this.EtatEDocument != null)
                    hashCode = hashCode * 59 + this.EtatEDocument.GetHashCode();
                if (this.DateReception != null)
                    hashCode = hashCode * 59 + this.DateReception.GetHashCode();
                if (this.DateDemande != null)
                    hashCode = hashCode * 59 + this.DateDemande.GetHashCode();
                if (this.IdClasseurParent != null)
                    hashCode = hashCode * 59 + this.IdClasseurParent.GetHashCode();
                if (this.HashFichier != null)
                    hashCode = hashCode * 59 + this.HashFichier.GetHashCode();
                if (this.HashFichierUpload != null)
                    hashCode = hashCode * 59 + this.HashFichierUpload.GetHashCode();
                // UploadTermine is always folded in, as a non-nullable bool whose hash is 1 for
                // true and 0 for false. Continuing the example with every other field null: 2426 *
                // 59 = 143134, giving 143135 when true and 143134 when false.
                hashCode = hashCode * 59 + this.UploadTermine.GetHashCode();
                // The result can be negative once the arithmetic wraps.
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
            // The empty iterator means validation through IValidatableObject always succeeds for
            // this type. Any checks on dates, hashes or ids must happen elsewhere.
            yield break;
        }
    }
}
