/*
 * Holds the metadata of one acte as a data model that is read and written as JSON. The constructor
 * stores its optional arguments in public settable properties, so an instance can be built in one
 * call or filled in afterwards. ToString and ToJson give a text view and an indented JSON view of
 * the same thirteen properties. Equals and GetHashCode both walk those properties in the same
 * order, so that equal instances hash alike. Validation reports nothing, and the methods need no
 * particular call order.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// With DataContract on the class, Json.NET serializes only the members marked DataMember,
    /// under the camelCase names given there. EmitDefaultValue=false leaves a property out of the
    /// output while it holds its type's default, which is null for every string, decimal? and bool?
    /// property here.
    /// </summary>
    [DataContract]
    public class JsonActeMeta : IEquatable<JsonActeMeta>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActeMeta" /> class.
        /// </summary>
        /// <param name="acteId">acteId.</param>
        /// <param name="acteMetaType">acteMetaType.</param>
        /// <param name="registreCopieExecutoireDate">registreCopieExecutoireDate.</param>
        /// <param name="registreCopieAuthentiqueDate">registreCopieAuthentiqueDate.</param>
        /// <param name="registreCopieExecutoireDestinataire">registreCopieExecutoireDestinataire.</param>
        /// <param name="registreCopieAuthentiqueDestinataire">registreCopieAuthentiqueDestinataire.</param>
        /// <param name="registreCommentaires">registreCommentaires.</param>
        /// <param name="registreRegimeFiscal">registreRegimeFiscal.</param>
        /// <param name="registreArchive">registreArchive.</param>
        /// <param name="registreDateCloture">registreDateCloture.</param>
        /// <param name="minuteBrevet">minuteBrevet.</param>
        /// <param name="registreDroitSurEtat">registreDroitSurEtat.</param>
        /// <param name="registreDateDroitSurEtat">registreDateDroitSurEtat.</param>
        public JsonActeMeta(decimal? acteId = default(decimal?), JsonActeMetaType acteMetaType = default(JsonActeMetaType), string registreCopieExecutoireDate = default(string), string registreCopieAuthentiqueDate = default(string), string registreCopieExecutoireDestinataire = default(string), string registreCopieAuthentiqueDestinataire = default(string), string registreCommentaires = default(string), JsonRegimeFiscal registreRegimeFiscal = default(JsonRegimeFiscal), bool? registreArchive = default(bool?), string registreDateCloture = default(string), JsonTYPEBREVETMINUTE minuteBrevet = default(JsonTYPEBREVETMINUTE), decimal? registreDroitSurEtat = default(decimal?), string registreDateDroitSurEtat = default(string))
        {
            // Every parameter is optional and defaults to its type's default, so new
            // JsonActeMeta() gives an instance whose string, decimal? and bool? properties are all
            // null. The assignments check nothing: empty strings, negative numbers or dates in any
            // text format are stored exactly as passed.
            this.ActeId = acteId;
            this.ActeMetaType = acteMetaType;
            this.RegistreCopieExecutoireDate = registreCopieExecutoireDate;
            this.RegistreCopieAuthentiqueDate = registreCopieAuthentiqueDate;
            this.RegistreCopieExecutoireDestinataire = registreCopieExecutoireDestinataire;
            this.RegistreCopieAuthentiqueDestinataire = registreCopieAuthentiqueDestinataire;
            this.RegistreCommentaires = registreCommentaires;
            this.RegistreRegimeFiscal = registreRegimeFiscal;
            this.RegistreArchive = registreArchive;
            this.RegistreDateCloture = registreDateCloture;
            this.MinuteBrevet = minuteBrevet;
            this.RegistreDroitSurEtat = registreDroitSurEtat;
            this.RegistreDateDroitSurEtat = registreDateDroitSurEtat;
        }
        
        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Gets or Sets ActeMetaType
        /// </summary>
        [DataMember(Name="acteMetaType", EmitDefaultValue=false)]
        public JsonActeMetaType ActeMetaType { get; set; }

        /// <summary>
        /// Gets or Sets RegistreCopieExecutoireDate
        /// </summary>
        [DataMember(Name="registreCopieExecutoireDate", EmitDefaultValue=false)]
        public string RegistreCopieExecutoireDate { get; set; }

        /// <summary>
        /// Gets or Sets RegistreCopieAuthentiqueDate
        /// </summary>
        [DataMember(Name="registreCopieAuthentiqueDate", EmitDefaultValue=false)]
        public string RegistreCopieAuthentiqueDate { get; set; }

        /// <summary>
        /// Gets or Sets RegistreCopieExecutoireDestinataire
        /// </summary>
        [DataMember(Name="registreCopieExecutoireDestinataire", EmitDefaultValue=false)]
        public string RegistreCopieExecutoireDestinataire { get; set; }

        /// <summary>
        /// Gets or Sets RegistreCopieAuthentiqueDestinataire
        /// </summary>
        [DataMember(Name="registreCopieAuthentiqueDestinataire", EmitDefaultValue=false)]
        public string RegistreCopieAuthentiqueDestinataire { get; set; }

        /// <summary>
        /// Gets or Sets RegistreCommentaires
        /// </summary>
        [DataMember(Name="registreCommentaires", EmitDefaultValue=false)]
        public string RegistreCommentaires { get; set; }

        /// <summary>
        /// Gets or Sets RegistreRegimeFiscal
        /// </summary>
        [DataMember(Name="registreRegimeFiscal", EmitDefaultValue=false)]
        public JsonRegimeFiscal RegistreRegimeFiscal { get; set; }

        /// <summary>
        /// Gets or Sets RegistreArchive
        /// </summary>
        [DataMember(Name="registreArchive", EmitDefaultValue=false)]
        public bool? RegistreArchive { get; set; }

        /// <summary>
        /// Gets or Sets RegistreDateCloture
        /// </summary>
        [DataMember(Name="registreDateCloture", EmitDefaultValue=false)]
        public string RegistreDateCloture { get; set; }

        /// <summary>
        /// Gets or Sets MinuteBrevet
        /// </summary>
        [DataMember(Name="minuteBrevet", EmitDefaultValue=false)]
        public JsonTYPEBREVETMINUTE MinuteBrevet { get; set; }

        /// <summary>
        /// Gets or Sets RegistreDroitSurEtat
        /// </summary>
        [DataMember(Name="registreDroitSurEtat", EmitDefaultValue=false)]
        public decimal? RegistreDroitSurEtat { get; set; }

        /// <summary>
        /// Gets or Sets RegistreDateDroitSurEtat
        /// </summary>
        [DataMember(Name="registreDateDroitSurEtat", EmitDefaultValue=false)]
        public string RegistreDateDroitSurEtat { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a readable multi-line dump, one "  Name: value" line per property, wrapped in
            // "class JsonActeMeta {" and "}". A null property appends nothing, so it shows as the
            // label followed by an empty value rather than the word null.
            var sb = new StringBuilder();
            sb.Append("class JsonActeMeta {\n");
            // The decimal? value is formatted through its own ToString, which follows the current
            // culture, so an ActeId of 12.5 prints as "12.5" under an English culture but "12,5"
            // under a French one.
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            // Nested model values such as ActeMetaType print through their own ToString, so their
            // shape in this dump depends on that type.
            sb.Append("  ActeMetaType: ").Append(ActeMetaType).Append("\n");
            sb.Append("  RegistreCopieExecutoireDate: ").Append(RegistreCopieExecutoireDate).Append("\n");
            sb.Append("  RegistreCopieAuthentiqueDate: ").Append(RegistreCopieAuthentiqueDate).Append("\n");
            sb.Append("  RegistreCopieExecutoireDestinataire: ").Append(RegistreCopieExecutoireDestinataire).Append("\n");
            sb.Append("  RegistreCopieAuthentiqueDestinataire: ").Append(RegistreCopieAuthentiqueDestinataire).Append("\n");
            sb.Append("  RegistreCommentaires: ").Append(RegistreCommentaires).Append("\n");
            sb.Append("  RegistreRegimeFiscal: ").Append(RegistreRegimeFiscal).Append("\n");
            // A bool? prints as "True" or "False" with a capital letter, unlike the lowercase true
            // and false that ToJson writes.
            sb.Append("  RegistreArchive: ").Append(RegistreArchive).Append("\n");
            sb.Append("  RegistreDateCloture: ").Append(RegistreDateCloture).Append("\n");
            sb.Append("  MinuteBrevet: ").Append(MinuteBrevet).Append("\n");
            sb.Append("  RegistreDroitSurEtat: ").Append(RegistreDroitSurEtat).Append("\n");
            sb.Append("  RegistreDateDroitSurEtat: ").Append(RegistreDateDroitSurEtat).Append("\n");
            // The trailing newline after the closing brace means several dumps appended one after
            // another each start on a fresh line.
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes with the DataMember names and indentation, so a property that is still
            // null is omitted rather than written as null. The method is virtual, so a subclass
            // can change the JSON it produces.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null, or any object that is not a JsonActeMeta, into null, and the
            // typed overload then returns false. An instance of a subclass passes the cast and is
            // compared on these thirteen properties only.
            return this.Equals(input as JsonActeMeta);
        }

        /// <summary>
        /// Returns true if JsonActeMeta instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActeMeta to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActeMeta input)
        {
            // A null argument is never equal. Even when input is this same instance, the
            // comparison below still runs through every property.
            if (input == null)
                return false;
            // Each property clause first tries ==, which is true when both sides are null and
            // compares strings by value and nullable numbers by value. Otherwise it calls Equals
            // on this side, guarded against null. For example, ActeId 5 against null fails both
            // tests, so the instances differ. String comparison is ordinal and case-sensitive, so
            // "Paris" and "paris" differ. The && chain stops at the first mismatching property.
            return 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.ActeMetaType == input.ActeMetaType ||
                    (this.ActeMetaType != null &&
                    this.ActeMetaType.Equals(input.ActeMetaType))
                ) && 
                (
                    this.RegistreCopieExecutoireDate == input.RegistreCopieExecutoireDate ||
                    (this.RegistreCopieExecutoireDate != null &&
                    this.RegistreCopieExecutoireDate.Equals(input.RegistreCopieExecutoireDate))
                ) && 
                (
                    this.RegistreCopieAuthentiqueDate == input.RegistreCopieAuthentiqueDate ||
                    (this.RegistreCopieAuthentiqueDate != null &&
                    this.RegistreCopieAuthentiqueDate.Equals(input.RegistreCopieAuthentiqueDate))
                ) && 
                (
                    this.RegistreCopieExecutoireDestinataire == input.RegistreCopieExecutoireDestinataire ||
                    (this.RegistreCopieExecutoireDestinataire != null &&
                    this.RegistreCopieExecutoireDestinataire.Equals(input.RegistreCopieExecutoireDestinataire))
                ) && 
                (
                    this.RegistreCopieAuthentiqueDestinataire == input.RegistreCopieAuthentiqueDestinataire ||
                    (this.RegistreCopieAuthentiqueDestinataire != null &&
                    this.RegistreCopieAuthentiqueDestinataire.Equals(input.RegistreCopieAuthentiqueDestinataire))
                ) && 
                (
                    this.RegistreCommentaires == input.RegistreCommentaires ||
                    (this.RegistreCommentaires != null &&
                    this.RegistreCommentaires.Equals(input.RegistreCommentaires))
                ) && 
                (
                    this.RegistreRegimeFiscal == input.RegistreRegimeFiscal ||
                    (this.RegistreRegimeFiscal != null &&
                    this.RegistreRegimeFiscal.Equals(input.RegistreRegimeFiscal))
                ) && 
                (
                    this.RegistreArchive == input.RegistreArchive ||
                    (this.RegistreArchive != null &&
                    this.RegistreArchive.Equals(input.RegistreArchive))
                ) && 
                (
                    this.RegistreDateCloture == input.RegistreDateCloture ||
                    (this.RegistreDateCloture != null &&
                    this.RegistreDateCloture.Equals(input.RegistreDateCloture))
                ) && 
                (
                    this.MinuteBrevet == input.MinuteBrevet ||
                    (this.MinuteBrevet != null &&
                    this.MinuteBrevet.Equals(input.MinuteBrevet))
                ) && 
                (
                    this.RegistreDroitSurEtat == input.RegistreDroitSurEtat ||
                    (this.RegistreDroitSurEtat != null &&
                    this.RegistreDroitSurEtat.Equals(input.RegistreDroitSurEtat))
                ) && 
                (
                    this.RegistreDateDroitSurEtat == input.RegistreDateDroitSurEtat ||
                    (this.RegistreDateDroitSurEtat != null &&
                    this.RegistreDateDroitSurEtat.Equals(input.RegistreDateDroitSurEtat))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The unchecked block makes the repeated multiply-and-add wrap around on int overflow
            // instead of throwing OverflowException when the project is built with overflow
            // checking.
            unchecked // Overflow is fine, just wrap
            {
                // Starts from 41, and for each non-null property multiplies by 59 and adds that
                // property's hash, in the same order as Equals. With all properties null the
                // result is 41. With only ActeId set to a value whose hash is h, the result is 41
                // * 59 + h = 2419 + h. Because the properties are settable, changing one after the
                // instance is stored as a dictionary key or set member changes its hash, and that
                // entry can then no longer be found.
                var hashCode = 41;
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.ActeMetaType != null)
                    hashCode = hashCode * 59 + this.ActeMetaType.GetHashCode();
                if (this.RegistreCopieExecutoireDate != null)
                    hashCode = hashCode * 59 + this.RegistreCopieExecutoireDate.GetHashCode();
                if (this.RegistreCopieAuthentiqueDate != null)
                    hashCode = hashCode * 59 + this.RegistreCopieAuthentiqueDate.GetHashCode();
                if (this.RegistreCopieExecutoireDestinataire != null)
                    hashCode = hashCode * 59 + this.RegistreCopieExecutoireDestinataire.GetHashCode();
                if (this.RegistreCopieAuthentiqueDestinataire != null)
                    hashCode = hashCode * 59 + this.RegistreCopieAuthentiqueDestinataire.GetHashCode();
                if (this.RegistreCommentaires != null)
                    hashCode = hashCode * 59 + this.RegistreCommentaires.GetHashCode();
                // Null properties are skipped entirely rather than adding a fixed value, so the
                // hash depends on which properties are set as well as their values.
                if (this.RegistreRegimeFiscal != null)
                    hashCode = hashCode * 59 + this.RegistreRegimeFiscal.GetHashCode();
                // A bool? that holds false still counts as set and adds its hash of 0, so it still
                // multiplies the running value by 59. This keeps it apart from a null
                // RegistreArchive, which is skipped.
                if (this.RegistreArchive != null)
                    hashCode = hashCode * 59 + this.RegistreArchive.GetHashCode();
                if (this.RegistreDateCloture != null)
                    hashCode = hashCode * 59 + this.RegistreDateCloture.GetHashCode();
                if (this.MinuteBrevet != null)
                    hashCode = hashCode * 59 + this.MinuteBrevet.GetHashCode();
                if (this.RegistreDroitSurEtat != null)
                    hashCode = hashCode * 59 + this.RegistreDroitSurEtat.GetHashCode();
                if (this.RegistreDateDroitSurEtat != null)
                    hashCode = hashCode * 59 + this.RegistreDateDroitSurEtat.GetHashCode();
                // Equal instances get equal hashes only as long as the nested model types used
                // above keep their own Equals and GetHashCode in agreement.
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
            // Yields no results, so this explicit IValidatableObject implementation adds no errors
            // for any instance, including one whose properties are all null. It runs only when
            // called through the interface, for example by a validator that checks
            // IValidatableObject.
            yield break;
        }
    }
}
