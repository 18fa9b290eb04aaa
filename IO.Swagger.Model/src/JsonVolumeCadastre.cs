/*
 * Holds one record of seventeen optional values that Newtonsoft Json reads and writes under the
 * camelCase names given by the DataMember attributes. Every property is a nullable type, so null
 * always means "not set", and the constructor gives null for any argument left out. ToString and
 * ToJson both walk the properties in declaration order. Equals and GetHashCode visit the same
 * seventeen properties and treat null the same way, which keeps the rule that equal instances have
 * equal hash codes. Validate adds no checks.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonVolumeCadastre
    /// </summary>
    [DataContract]
    public class JsonVolumeCadastre : IEquatable<JsonVolumeCadastre>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonVolumeCadastre" /> class.
        /// </summary>
        /// <param name="volumeCadastreId">volumeCadastreId.</param>
        /// <param name="immeubleId">immeubleId.</param>
        /// <param name="volumeCode">volumeCode.</param>
        /// <param name="communeLibelle">communeLibelle.</param>
        /// <param name="communeInseeCode">communeInseeCode.</param>
        /// <param name="departementCode">departementCode.</param>
        /// <param name="adresse">adresse.</param>
        /// <param name="prefixe">prefixe.</param>
        /// <param name="section">section.</param>
        /// <param name="numero">numero.</param>
        /// <param name="nombreHectares">nombreHectares.</param>
        /// <param name="nombreAres">nombreAres.</param>
        /// <param name="nombreCentiares">nombreCentiares.</param>
        /// <param name="nature">nature.</param>
        /// <param name="natureLibelle">natureLibelle.</param>
        /// <param name="ancien">ancien.</param>
        /// <param name="codeSages">codeSages.</param>
        public JsonVolumeCadastre(decimal? volumeCadastreId = default(decimal?), decimal? immeubleId = default(decimal?), string volumeCode = default(string), string communeLibelle = default(string), decimal? communeInseeCode = default(decimal?), string departementCode = default(string), string adresse = default(string), string prefixe = default(string), string section = default(string), string numero = default(string), decimal? nombreHectares = default(decimal?), decimal? nombreAres = default(decimal?), decimal? nombreCentiares = default(decimal?), string nature = default(string), string natureLibelle = default(string), bool? ancien = default(bool?), string codeSages = default(string))
        {
            // Each assignment only stores the argument as given, with no trimming or range check,
            // so `new JsonVolumeCadastre()` gives an instance whose seventeen properties are all
            // null and whose GetHashCode is the seed 41.
            this.VolumeCadastreId = volumeCadastreId;
            this.ImmeubleId = immeubleId;
            this.VolumeCode = volumeCode;
            this.CommuneLibelle = communeLibelle;
            this.CommuneInseeCode = communeInseeCode;
            this.DepartementCode = departementCode;
            this.Adresse = adresse;
            this.Prefixe = prefixe;
            this.Section = section;
            // Numero is a string here, so Equals compares it character by character and
            // case-sensitively: "012" and "12" are different values, and so are "a" and "A".
            this.Numero = numero;
            this.NombreHectares = nombreHectares;
            this.NombreAres = nombreAres;
            this.NombreCentiares = nombreCentiares;
            this.Nature = nature;
            this.NatureLibelle = natureLibelle;
            // Ancien is a bool?, so it has three states; null and false are different values for
            // Equals and GetHashCode.
            this.Ancien = ancien;
            this.CodeSages = codeSages;
        }

        /// <summary>
        /// Gets or Sets VolumeCadastreId
        /// </summary>
        [DataMember(Name = "volumeCadastreId", EmitDefaultValue = false)]
        public decimal? VolumeCadastreId { get; set; }

        /// <summary>
        /// Gets or Sets ImmeubleId
        /// </summary>
        [DataMember(Name = "immeubleId", EmitDefaultValue = false)]
        public decimal? ImmeubleId { get; set; }

        /// <summary>
        /// Gets or Sets VolumeCode
        /// </summary>
        [DataMember(Name = "volumeCode", EmitDefaultValue = false)]
        public string VolumeCode { get; set; }

        /// <summary>
        /// Gets or Sets CommuneLibelle
        /// </summary>
        [DataMember(Name = "communeLibelle", EmitDefaultValue = false)]
        public string CommuneLibelle { get; set; }

        /// <summary>
        /// Gets or Sets CommuneInseeCode
        /// </summary>
        [DataMember(Name = "communeInseeCode", EmitDefaultValue = false)]
        public decimal? CommuneInseeCode { get; set; }

        /// <summary>
        /// Gets or Sets DepartementCode
        /// </summary>
        [DataMember(Name = "departementCode", EmitDefaultValue = false)]
        public string DepartementCode { get; set; }

        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name = "adresse", EmitDefaultValue = false)]
        public string Adresse { get; set; }

        /// <summary>
        /// Gets or Sets Prefixe
        /// </summary>
        [DataMember(Name = "prefixe", EmitDefaultValue = false)]
        public string Prefixe { get; set; }

        /// <summary>
        /// Gets or Sets Section
        /// </summary>
        [DataMember(Name = "section", EmitDefaultValue = false)]
        public string Section { get; set; }

        /// <summary>
        /// Gets or Sets Numero
        /// </summary>
        [DataMember(Name = "numero", EmitDefaultValue = false)]
        public string Numero { get; set; }

        /// <summary>
        /// Gets or Sets NombreHectares
        /// </summary>
        [DataMember(Name = "nombreHectares", EmitDefaultValue = false)]
        public decimal? NombreHectares { get; set; }

        /// <summary>
        /// Gets or Sets NombreAres
        /// </summary>
        [DataMember(Name = "nombreAres", EmitDefaultValue = false)]
        public decimal? NombreAres { get; set; }

        /// <summary>
        /// Gets or Sets NombreCentiares
        /// </summary>
        [DataMember(Name = "nombreCentiares", EmitDefaultValue = false)]
        public decimal? NombreCentiares { get; set; }

        /// <summary>
        /// Gets or Sets Nature
        /// </summary>
        [DataMember(Name = "nature", EmitDefaultValue = false)]
        public string Nature { get; set; }

        /// <summary>
        /// Gets or Sets NatureLibelle
        /// </summary>
        [DataMember(Name = "natureLibelle", EmitDefaultValue = false)]
        public string NatureLibelle { get; set; }

        /// <summary>
        /// Gets or Sets Ancien
        /// </summary>
        [DataMember(Name = "ancien", EmitDefaultValue = false)]
        public bool? Ancien { get; set; }

        /// <summary>
        /// Gets or Sets CodeSages
        /// </summary>
        [DataMember(Name = "codeSages", EmitDefaultValue = false)]
        public string CodeSages { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // StringBuilder.Append(object) writes nothing for a null value, so an unset property
            // shows as its label with nothing after it, for example "  Section: " followed by the
            // newline.
            StringBuilder sb = new StringBuilder();
            sb.Append("class JsonVolumeCadastre {\n");
            sb.Append("  VolumeCadastreId: ").Append(VolumeCadastreId).Append("\n");
            sb.Append("  ImmeubleId: ").Append(ImmeubleId).Append("\n");
            sb.Append("  VolumeCode: ").Append(VolumeCode).Append("\n");
            sb.Append("  CommuneLibelle: ").Append(CommuneLibelle).Append("\n");
            // Decimal values are turned into text by ToString under the current culture, so 2.5
            // can come out as "2,5" on a French system; this text is for reading only and differs
            // from the culture-independent numbers ToJson writes.
            sb.Append("  CommuneInseeCode: ").Append(CommuneInseeCode).Append("\n");
            sb.Append("  DepartementCode: ").Append(DepartementCode).Append("\n");
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  Prefixe: ").Append(Prefixe).Append("\n");
            sb.Append("  Section: ").Append(Section).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  NombreHectares: ").Append(NombreHectares).Append("\n");
            sb.Append("  NombreAres: ").Append(NombreAres).Append("\n");
            sb.Append("  NombreCentiares: ").Append(NombreCentiares).Append("\n");
            sb.Append("  Nature: ").Append(Nature).Append("\n");
            sb.Append("  NatureLibelle: ").Append(NatureLibelle).Append("\n");
            // A set Ancien prints as "True" or "False", and a null one prints as nothing, so in
            // this output null and false can be told apart.
            sb.Append("  Ancien: ").Append(Ancien).Append("\n");
            sb.Append("  CodeSages: ").Append(CodeSages).Append("\n");
            sb.Append("}\n");
            // The result always starts with "class JsonVolumeCadastre {" and ends with "}"
            // followed by a newline, with one line for each of the seventeen properties in
            // between, whether set or not.
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET uses the DataContract and DataMember attributes, so the keys are the
            // camelCase names such as "volumeCadastreId". EmitDefaultValue = false leaves out any
            // property that is null, so an instance with nothing set gives "{}". A set value is
            // still written even when it is 0 or false, because the default of a nullable type is
            // null. The method is virtual so a subclass can change how it serializes.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null for null and for any object that is not a JsonVolumeCadastre
            // (or a subclass of it), and the typed overload then returns false. Mixed types are
            // therefore never equal.
            return this.Equals(input as JsonVolumeCadastre);
        }

        /// <summary>
        /// Returns true if JsonVolumeCadastre instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonVolumeCadastre to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonVolumeCadastre input)
        {
            // A null argument is never equal to an instance, so x.Equals(null) is false even when
            // all of x's properties are null.
            if (input == null)
                return false;

            // Each property passes if `==` holds, which covers both values being null and equal
            // values. Failing that, it passes if this side is non-null and Equals agrees. A null
            // on only one side fails both tests. Decimals compare by value, so 2.50 and 2.5 are
            // equal. Strings compare ordinally and are case-sensitive. The && chain stops at the
            // first property that differs.
            return 
                (
                    this.VolumeCadastreId == input.VolumeCadastreId ||
                    (this.VolumeCadastreId != null &&
                    this.VolumeCadastreId.Equals(input.VolumeCadastreId))
                ) && 
                (
                    this.ImmeubleId == input.ImmeubleId ||
                    (this.ImmeubleId != null &&
                    this.ImmeubleId.Equals(input.ImmeubleId))
                ) && 
                (
                    this.VolumeCode == input.VolumeCode ||
                    (this.VolumeCode != null &&
                    this.VolumeCode.Equals(input.VolumeCode))
                ) && 
                (
                    this.CommuneLibelle == input.CommuneLibelle ||
                    (this.CommuneLibelle != null &&
                    this.CommuneLibelle.Equals(input.CommuneLibelle))
                ) && 
                (
                    this.CommuneInseeCode == input.CommuneInseeCode ||
                    (this.CommuneInseeCode != null &&
                    this.CommuneInseeCode.Equals(input.CommuneInseeCode))
                ) && 
                (
                    this.DepartementCode == input.DepartementCode ||
                    (this.DepartementCode != null &&
                    this.DepartementCode.Equals(input.DepartementCode))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null &&
                    this.Adresse.Equals(input.Adresse))
                ) && 
                (
                    this.Prefixe == input.Prefixe ||
                    (this.Prefixe != null &&
                    this.Prefixe.Equals(input.Prefixe))
                ) && 
                (
                    this.Section == input.Section ||
                    (this.Section != null &&
                    this.Section.Equals(input.Section))
                ) && 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
                ) && 
                (
                    this.NombreHectares == input.NombreHectares ||
                    (this.NombreHectares != null &&
                    this.NombreHectares.Equals(input.NombreHectares))
                ) && 
                (
                    this.NombreAres == input.NombreAres ||
                    (this.NombreAres != null &&
                    this.NombreAres.Equals(input.NombreAres))
                ) && 
                (
                    this.NombreCentiares == input.NombreCentiares ||
                    (this.NombreCentiares != null &&
                    this.NombreCentiares.Equals(input.NombreCentiares))
                ) && 
                (
                    this.Nature == input.Nature ||
                    (this.Nature != null &&
                    this.Nature.Equals(input.Nature))
                ) && 
                (
                    this.NatureLibelle == input.NatureLibelle ||
                    (this.NatureLibelle != null &&
                    this.NatureLibelle.Equals(input.NatureLibelle))
                ) && 
                (
                    this.Ancien == input.Ancien ||
                    (this.Ancien != null &&
                    this.Ancien.Equals(input.Ancien))
                ) && 
                (
                    this.CodeSages == input.CodeSages ||
                    (this.CodeSages != null &&
                    this.CodeSages.Equals(input.CodeSages))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Wrapping is needed because nineteen multiplications by 59 quickly pass int.MaxValue;
            // in a checked build, unchecked keeps that overflow from throwing OverflowException.
            unchecked // Overflow is fine, just wrap
            {
                // The hash starts at 41, and each non-null property multiplies the running value
                // by 59 and then adds its own hash. For example, when only ImmeubleId is set and
                // its hash is h, the result is 41 * 59 + h = 2419 + h. Because each step
                // multiplies first, the same value in a different property gives a different
                // result.
                int hashCode = 41;
                // A null property is skipped rather than mixed in as zero. Since Equals also needs
                // matching nulls, two equal instances always skip the same properties and reach
                // the same hash.
                if (this.VolumeCadastreId != null)
                    hashCode = hashCode * 59 + this.VolumeCadastreId.GetHashCode();
                if (this.ImmeubleId != null)
                    hashCode = hashCode * 59 + this.ImmeubleId.GetHashCode();
                if (this.VolumeCode != null)
                    hashCode = hashCode * 59 + this.VolumeCode.GetHashCode();
                if (this.CommuneLibelle != null)
                    hashCode = hashCode * 59 + this.CommuneLibelle.GetHashCode();
                if (this.CommuneInseeCode != null)
                    hashCode = hashCode * 59 + this.CommuneInseeCode.GetHashCode();
                if (this.DepartementCode != null)
                    hashCode = hashCode * 59 + this.DepartementCode.GetHashCode();
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + this.Adresse.GetHashCode();
                if (this.Prefixe != null)
                    hashCode = hashCode * 59 + this.Prefixe.GetHashCode();
                if (this.Section != null)
                    hashCode = hashCode * 59 + this.Section.GetHashCode();
                if (this.Numero != null)
                    hashCode = hashCode * 59 + this.Numero.GetHashCode();
                if (this.NombreHectares != null)
                    hashCode = hashCode * 59 + this.NombreHectares.GetHashCode();
                if (this.NombreAres != null)
                    hashCode = hashCode * 59 + this.NombreAres.GetHashCode();
                if (this.NombreCentiares != null)
                    hashCode = hashCode * 59 + this.NombreCentiares.GetHashCode();
                if (this.Nature != null)
                    hashCode = hashCode * 59 + this.Nature.GetHashCode();
                if (this.NatureLibelle != null)
                    hashCode = hashCode * 59 + this.NatureLibelle.GetHashCode();
                // Ancien's hash for false and the skip for null are separate steps. Even so, null
                // and false can still produce the same overall hash, because equal hashes do not
                // mean equal instances.
                if (this.Ancien != null)
                    hashCode = hashCode * 59 + this.Ancien.GetHashCode();
                if (this.CodeSages != null)
                    hashCode = hashCode * 59 + this.CodeSages.GetHashCode();
                // String hash codes are not guaranteed to match between processes, so this value
                // should only be used in memory, for example as a dictionary key, and should not
                // be stored.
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
            // The iterator yields nothing, so validating through IValidatableObject always reports
            // no errors for this type. Being an explicit interface member, it is reached only
            // through an IValidatableObject reference.
            yield break;
        }
    }

}
