/*
 * Holds the data of one dossier header: an id, lists of actions and links, three nullable
 * timestamps, a number, a keyword string, two value objects, an address and a service object.
 * Values come in through the all-optional constructor or the public setters. They go out through
 * ToJson, which Json.NET writes using the DataMember names, or through ToString as a readable
 * dump. Equals and GetHashCode read the same twelve properties, so instances with matching content
 * behave as one key in hash-based collections, and Validate adds no checks.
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
    /// Because of [DataContract], serialization is opt-in: only [DataMember] properties are
    /// written, under the lowercase names given there, and Json.NET reads these attributes too when
    /// ToJson runs. A member with EmitDefaultValue=false is left out while it holds its default, so
    /// an Id of 0 or a null Nature, TypeBien, Adresse or ServicePubliciteFonciere vanishes from the
    /// JSON. The lists, dates, Numero and MotsCles are written even when null.
    /// </summary>
    [DataContract]
    public class DossierQueriesImmeubleDossierHeaderDto :  IEquatable<DossierQueriesImmeubleDossierHeaderDto>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DossierQueriesImmeubleDossierHeaderDto" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="actions">actions.</param>
        /// <param name="liens">liens.</param>
        /// <param name="dateCreation">dateCreation.</param>
        /// <param name="dateModification">dateModification.</param>
        /// <param name="dateDernierAcces">dateDernierAcces.</param>
        /// <param name="numero">numero.</param>
        /// <param name="motsCles">motsCles.</param>
        /// <param name="nature">nature.</param>
        /// <param name="typeBien">typeBien.</param>
        /// <param name="adresse">adresse.</param>
        /// <param name="servicePubliciteFonciere">servicePubliciteFonciere.</param>
        public DossierQueriesImmeubleDossierHeaderDto(int id = default(int), List<CommonDtoBaseActionDto> actions = default(List<CommonDtoBaseActionDto>), List<CommonDtoBaseLienDto> liens = default(List<CommonDtoBaseLienDto>), DateTime? dateCreation = default(DateTime?), DateTime? dateModification = default(DateTime?), DateTime? dateDernierAcces = default(DateTime?), string numero = default(string), string motsCles = default(string), CommonDtoBaseValeurMetierDto nature = default(CommonDtoBaseValeurMetierDto), CommonDtoBaseValeurMetierDto typeBien = default(CommonDtoBaseValeurMetierDto), CommonDtoAdresseQueriesAdresseDto adresse = default(CommonDtoAdresseQueriesAdresseDto), ImmeubleQueriesServicePubliciteFonciereDto servicePubliciteFonciere = default(ImmeubleQueriesServicePubliciteFonciereDto))
        {
            // Every parameter is optional, so calling the constructor with no arguments gives Id 0
            // and every other property null. Arguments are stored as passed, with no checks. The
            // list arguments keep the caller's own List instances, so later edits to those lists
            // show up here and change what Equals and GetHashCode see.
            this.Actions = actions;
            this.Liens = liens;
            this.DateCreation = dateCreation;
            this.DateModification = dateModification;
            this.DateDernierAcces = dateDernierAcces;
            this.Numero = numero;
            this.MotsCles = motsCles;
            this.Id = id;
            this.Actions = actions;
            this.Liens = liens;
            this.DateCreation = dateCreation;
            this.DateModification = dateModification;
            this.DateDernierAcces = dateDernierAcces;
            this.Numero = numero;
            this.MotsCles = motsCles;
            this.Nature = nature;
            this.TypeBien = typeBien;
            this.Adresse = adresse;
            this.ServicePubliciteFonciere = servicePubliciteFonciere;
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
        /// Gets or Sets Numero
        /// </summary>
        [DataMember(Name="numero", EmitDefaultValue=true)]
        public string Numero { get; set; }

        /// <summary>
        /// Gets or Sets MotsCles
        /// </summary>
        [DataMember(Name="motsCles", EmitDefaultValue=true)]
        public string MotsCles { get; set; }

        /// <summary>
        /// Gets or Sets Nature
        /// </summary>
        [DataMember(Name="nature", EmitDefaultValue=false)]
        public CommonDtoBaseValeurMetierDto Nature { get; set; }

        /// <summary>
        /// Gets or Sets TypeBien
        /// </summary>
        [DataMember(Name="typeBien", EmitDefaultValue=false)]
        public CommonDtoBaseValeurMetierDto TypeBien { get; set; }

        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public CommonDtoAdresseQueriesAdresseDto Adresse { get; set; }

        /// <summary>
        /// Gets or Sets ServicePubliciteFonciere
        /// </summary>
        [DataMember(Name="servicePubliciteFonciere", EmitDefaultValue=false)]
        public ImmeubleQueriesServicePubliciteFonciereDto ServicePubliciteFonciere { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump with one labelled property per line and a two-space indent.
            // StringBuilder.Append writes nothing for null, so a null property leaves its label
            // followed by an empty value. The lists print through List<T>.ToString, which gives
            // the type name rather than the items. Nested objects print whatever their own
            // ToString returns.
            StringBuilder sb = new StringBuilder();
            sb.Append("class DossierQueriesImmeubleDossierHeaderDto {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Actions: ").Append(Actions).Append("\n");
            sb.Append("  Liens: ").Append(Liens).Append("\n");
            sb.Append("  DateCreation: ").Append(DateCreation).Append("\n");
            sb.Append("  DateModification: ").Append(DateModification).Append("\n");
            sb.Append("  DateDernierAcces: ").Append(DateDernierAcces).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  MotsCles: ").Append(MotsCles).Append("\n");
            sb.Append("  Nature: ").Append(Nature).Append("\n");
            sb.Append("  TypeBien: ").Append(TypeBien).Append("\n");
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  ServicePubliciteFonciere: ").Append(ServicePubliciteFonciere).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Writes the whole object as indented JSON with Json.NET. Property names and the
            // dropping of default values follow the DataMember attributes on the class. The method
            // is virtual, so a subclass may change this output.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null when input is null or is not a
            // DossierQueriesImmeubleDossierHeaderDto, and the typed overload returns false for
            // null, so such comparisons give false instead of throwing.
            return this.Equals(input as DossierQueriesImmeubleDossierHeaderDto);
        }

        /// <summary>
        /// Returns true if DossierQueriesImmeubleDossierHeaderDto instances are equal
        /// </summary>
        /// <param name="input">Instance of DossierQueriesImmeubleDossierHeaderDto to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(DossierQueriesImmeubleDossierHeaderDto input)
        {
            // This guard keeps the member-by-member comparison below from reading properties of a
            // null input.
            if (input == null)
                return false;

            // All twelve properties must match, and && stops at the first mismatch. Each clause
            // accepts the pair when == holds, which covers two nulls; otherwise it needs a
            // non-null left side whose Equals accepts the right. The lists go through
            // SequenceEqual, element by element in order. The same items in another order make the
            // objects unequal, and so does a null list against an empty one.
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
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
                ) && 
                (
                    this.MotsCles == input.MotsCles ||
                    (this.MotsCles != null &&
                    this.MotsCles.Equals(input.MotsCles))
                ) && 
                (
                    this.Nature == input.Nature ||
                    (this.Nature != null &&
                    this.Nature.Equals(input.Nature))
                ) && 
                (
                    this.TypeBien == input.TypeBien ||
                    (this.TypeBien != null &&
                    this.TypeBien.Equals(input.TypeBien))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null &&
                    this.Adresse.Equals(input.Adresse))
                ) && 
                (
                    this.ServicePubliciteFonciere == input.ServicePubliciteFonciere ||
                    (this.ServicePubliciteFonciere != null &&
                    this.ServicePubliciteFonciere.Equals(input.ServicePubliciteFonciere))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // With unchecked, the multiply-and-add wraps around on overflow instead of throwing
            // when the build enables overflow checking.
            unchecked // Overflow is fine, just wrap
            {
                // Starts at 41, then for each property in turn multiplies by 59 and adds that
                // property's hash. A null property is skipped, multiply included. With Id = 1 and
                // everything else null, the result is 41 * 59 + 1 = 2420. Since the hash reads
                // mutable properties, changing one after the object is used as a dictionary key or
                // HashSet entry leaves it filed under a stale hash.
                int hashCode = 41;
                        hashCode = (hashCode * 59) + this.Id.GetHashCode();
                    // The lists are passed to ListHash.Of rather than hashed with
                    // List<T>.GetHashCode, which comes from object and differs between two lists
                    // holding the same items.
                    if (this.Actions != null)
                    hashCode = (hashCode * 59) + ListHash.Of(this.Actions);
                    if (this.Liens != null)
                    hashCode = (hashCode * 59) + ListHash.Of(this.Liens);
                    if (this.DateCreation != null)
                    hashCode = (hashCode * 59) + this.DateCreation.GetHashCode();
                    if (this.DateModification != null)
                    hashCode = (hashCode * 59) + this.DateModification.GetHashCode();
                    if (this.DateDernierAcces != null)
                    hashCode = (hashCode * 59) + this.DateDernierAcces.GetHashCode();
                    if (this.Numero != null)
                    hashCode = (hashCode * 59) + this.Numero.GetHashCode();
                    if (this.MotsCles != null)
                    hashCode = (hashCode * 59) + this.MotsCles.GetHashCode();
                    if (this.Nature != null)
                    hashCode = (hashCode * 59) + this.Nature.GetHashCode();
                    if (this.TypeBien != null)
                    hashCode = (hashCode * 59) + this.TypeBien.GetHashCode();
                    if (this.Adresse != null)
                    hashCode = (hashCode * 59) + this.Adresse.GetHashCode();
                    if (this.ServicePubliciteFonciere != null)
                    hashCode = (hashCode * 59) + this.ServicePubliciteFonciere.GetHashCode();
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
            // yield break makes this an iterator that returns an empty sequence. Validator
            // therefore gets no object-level errors from this type, and nothing here checks ranges
            // or required values.
            yield break;
        }
    }

}
