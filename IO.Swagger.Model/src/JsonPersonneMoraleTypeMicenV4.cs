/*
 * Holds twelve independent properties, a mix of strings, reference-list values, an address and one
 * untyped object, with no base class. They are exchanged as JSON under the DataMember names. The
 * constructor only stores its arguments. ToString, ToJson, Equals and GetHashCode each walk the
 * same twelve properties in the same order. Validation through IValidatableObject yields no
 * results, so any combination of values, including all null, passes.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonPersonneMoraleTypeMicenV4
    /// </summary>
    [DataContract]
    public class JsonPersonneMoraleTypeMicenV4 :  IEquatable<JsonPersonneMoraleTypeMicenV4>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPersonneMoraleTypeMicenV4" /> class.
        /// </summary>
        /// <param name="personneRepresentant">PersonneRepresentant.</param>
        /// <param name="qualite">Qualite.</param>
        /// <param name="raisonSociale">RaisonSociale.</param>
        /// <param name="categorieJuridique">CategorieJuridique.</param>
        /// <param name="immatriculation">Immatriculation.</param>
        /// <param name="villeSiegeSocial">VilleSiegeSocial.</param>
        /// <param name="situationRcs">SituationRcs.</param>
        /// <param name="sigle">Sigle.</param>
        /// <param name="dateDepotStatuts">DateDepotStatuts.</param>
        /// <param name="lieuDepotStatuts">LieuDepotStatuts.</param>
        /// <param name="adresse">Adresse.</param>
        /// <param name="id">Id.</param>
        public JsonPersonneMoraleTypeMicenV4(Object personneRepresentant = null, string qualite = null, string raisonSociale = null, JsonValeurReferentielType categorieJuridique = null, string immatriculation = null, string villeSiegeSocial = null, JsonValeurReferentielType situationRcs = null, string sigle = null, string dateDepotStatuts = null, string lieuDepotStatuts = null, JsonAdresseType adresse = null, string id = null)
        {
            // Every parameter defaults to null, so new JsonPersonneMoraleTypeMicenV4() gives an
            // instance with all twelve properties null. Its ToJson output is then an empty JSON
            // object, because every member has EmitDefaultValue=false.
            this.PersonneRepresentant = personneRepresentant;
            this.Qualite = qualite;
            this.RaisonSociale = raisonSociale;
            this.CategorieJuridique = categorieJuridique;
            this.Immatriculation = immatriculation;
            this.VilleSiegeSocial = villeSiegeSocial;
            this.SituationRcs = situationRcs;
            this.Sigle = sigle;
            // Dates and places are plain strings stored as given, with no parsing, trimming or
            // format check. Any text is accepted, and Equals compares it character for character.
            this.DateDepotStatuts = dateDepotStatuts;
            this.LieuDepotStatuts = lieuDepotStatuts;
            this.Adresse = adresse;
            // Id is written under the lowercase JSON key "id", while the other eleven keys keep
            // their capitalised property names. Both spellings matter when reading or writing JSON
            // for this type.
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
        /// Gets or Sets RaisonSociale
        /// </summary>
        [DataMember(Name="RaisonSociale", EmitDefaultValue=false)]
        public string RaisonSociale { get; set; }

        /// <summary>
        /// Gets or Sets CategorieJuridique
        /// </summary>
        [DataMember(Name="CategorieJuridique", EmitDefaultValue=false)]
        public JsonValeurReferentielType CategorieJuridique { get; set; }

        /// <summary>
        /// Gets or Sets Immatriculation
        /// </summary>
        [DataMember(Name="Immatriculation", EmitDefaultValue=false)]
        public string Immatriculation { get; set; }

        /// <summary>
        /// Gets or Sets VilleSiegeSocial
        /// </summary>
        [DataMember(Name="VilleSiegeSocial", EmitDefaultValue=false)]
        public string VilleSiegeSocial { get; set; }

        /// <summary>
        /// Gets or Sets SituationRcs
        /// </summary>
        [DataMember(Name="SituationRcs", EmitDefaultValue=false)]
        public JsonValeurReferentielType SituationRcs { get; set; }

        /// <summary>
        /// Gets or Sets Sigle
        /// </summary>
        [DataMember(Name="Sigle", EmitDefaultValue=false)]
        public string Sigle { get; set; }

        /// <summary>
        /// Gets or Sets DateDepotStatuts
        /// </summary>
        [DataMember(Name="DateDepotStatuts", EmitDefaultValue=false)]
        public string DateDepotStatuts { get; set; }

        /// <summary>
        /// Gets or Sets LieuDepotStatuts
        /// </summary>
        [DataMember(Name="LieuDepotStatuts", EmitDefaultValue=false)]
        public string LieuDepotStatuts { get; set; }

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
            // Builds a header line, one "Name: value" line per property in declaration order, and
            // a closing brace line. No base part is involved here.
            var sb = new StringBuilder();
            sb.Append("class JsonPersonneMoraleTypeMicenV4 {\n");
            // A null property appends nothing after its label. PersonneRepresentant, being an
            // Object, prints through whatever ToString its runtime type provides. Nested types
            // such as CategorieJuridique and Adresse insert their own dumps without extra
            // indentation.
            sb.Append("  PersonneRepresentant: ").Append(PersonneRepresentant).Append("\n");
            sb.Append("  Qualite: ").Append(Qualite).Append("\n");
            sb.Append("  RaisonSociale: ").Append(RaisonSociale).Append("\n");
            sb.Append("  CategorieJuridique: ").Append(CategorieJuridique).Append("\n");
            sb.Append("  Immatriculation: ").Append(Immatriculation).Append("\n");
            sb.Append("  VilleSiegeSocial: ").Append(VilleSiegeSocial).Append("\n");
            sb.Append("  SituationRcs: ").Append(SituationRcs).Append("\n");
            sb.Append("  Sigle: ").Append(Sigle).Append("\n");
            sb.Append("  DateDepotStatuts: ").Append(DateDepotStatuts).Append("\n");
            sb.Append("  LieuDepotStatuts: ").Append(LieuDepotStatuts).Append("\n");
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            // Id is printed last, matching its position in Equals and GetHashCode.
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
            // Json.NET reads the DataMember attributes, so the keys follow their Name values and
            // null properties are omitted. Being virtual, this method can be overridden by
            // subclasses, and they then change what callers of ToJson get.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns a null argument or an object of an unrelated type into null, and
            // the typed Equals then returns false.
            return this.Equals(input as JsonPersonneMoraleTypeMicenV4);
        }

        /// <summary>
        /// Returns true if JsonPersonneMoraleTypeMicenV4 instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPersonneMoraleTypeMicenV4 to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPersonneMoraleTypeMicenV4 input)
        {
            // A null argument is never equal, even to an instance whose properties are all null.
            if (input == null)
                return false;

            // Strings are compared with == and then string.Equals, both ordinal and
            // case-sensitive, so "Abc" and "ABC" differ. PersonneRepresentant is an Object, so its
            // == is reference equality, and the fallback uses the runtime type's Equals. The
            // nested types rely on their own Equals. The chain stops at the first mismatching
            // property.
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
                    this.RaisonSociale == input.RaisonSociale ||
                    (this.RaisonSociale != null &&
                    this.RaisonSociale.Equals(input.RaisonSociale))
                ) && 
                (
                    this.CategorieJuridique == input.CategorieJuridique ||
                    (this.CategorieJuridique != null &&
                    this.CategorieJuridique.Equals(input.CategorieJuridique))
                ) && 
                (
                    this.Immatriculation == input.Immatriculation ||
                    (this.Immatriculation != null &&
                    this.Immatriculation.Equals(input.Immatriculation))
                ) && 
                (
                    this.VilleSiegeSocial == input.VilleSiegeSocial ||
                    (this.VilleSiegeSocial != null &&
                    this.VilleSiegeSocial.Equals(input.VilleSiegeSocial))
                ) && 
                (
                    this.SituationRcs == input.SituationRcs ||
                    (this.SituationRcs != null &&
                    this.SituationRcs.Equals(input.SituationRcs))
                ) && 
                (
                    this.Sigle == input.Sigle ||
                    (this.Sigle != null &&
                    this.Sigle.Equals(input.Sigle))
                ) && 
                (
                    this.DateDepotStatuts == input.DateDepotStatuts ||
                    (this.DateDepotStatuts != null &&
                    this.DateDepotStatuts.Equals(input.DateDepotStatuts))
                ) && 
                (
                    this.LieuDepotStatuts == input.LieuDepotStatuts ||
                    (this.LieuDepotStatuts != null &&
                    this.LieuDepotStatuts.Equals(input.LieuDepotStatuts))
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
            unchecked // Overflow is fine, just wrap
            {
                // The value starts at 41 and, for each non-null property in order, becomes value *
                // 59 + that property's hash. With only Qualite set and hashing to 7, the result is
                // 41 * 59 + 7 = 2426. The same 2426 comes from only Sigle set with hash 7, because
                // null properties add no step.
                int hashCode = 41;
                // PersonneRepresentant's hash comes from its runtime type. It is consistent with
                // Equals only as far as that type keeps the two in step.
                if (this.PersonneRepresentant != null)
                    hashCode = hashCode * 59 + this.PersonneRepresentant.GetHashCode();
                // String hash codes are not fixed across process runs in .NET Core and later.
                // Results that include strings should not be persisted or compared between
                // processes.
                if (this.Qualite != null)
                    hashCode = hashCode * 59 + this.Qualite.GetHashCode();
                if (this.RaisonSociale != null)
                    hashCode = hashCode * 59 + this.RaisonSociale.GetHashCode();
                if (this.CategorieJuridique != null)
                    hashCode = hashCode * 59 + this.CategorieJuridique.GetHashCode();
                if (this.Immatriculation != null)
                    hashCode = hashCode * 59 + this.Immatriculation.GetHashCode();
                if (this.VilleSiegeSocial != null)
                    hashCode = hashCode * 59 + this.VilleSiegeSocial.GetHashCode();
                if (this.SituationRcs != null)
                    hashCode = hashCode * 59 + this.SituationRcs.GetHashCode();
                if (this.Sigle != null)
                    hashCode = hashCode * 59 + this.Sigle.GetHashCode();
                if (this.DateDepotStatuts != null)
                    hashCode = hashCode * 59 + this.DateDepotStatuts.GetHashCode();
                if (this.LieuDepotStatuts != null)
                    hashCode = hashCode * 59 + this.LieuDepotStatuts.GetHashCode();
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + this.Adresse.GetHashCode();
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                // Equal instances give equal results, since each property feeding the hash is also
                // compared by Equals.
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
            // yield break returns an empty sequence. Validator calls that reach this method
            // therefore report no errors for any property values.
            yield break;
        }
    }
}
