/*
 * Holds the optional search values sent to select JsonVolumeCadastre-like records: single values
 * such as ImmeubleId, Section and Numero, a JsonOrigineTable value, and ImmeubleIdList, a list of
 * ids. It is serialized by Newtonsoft Json under the camelCase DataMember names, and null members
 * are left out of the JSON. Equals compares the list element by element and in order, while the
 * other nine members are compared one value at a time. GetHashCode uses the same 41 seed and 59
 * multiplier as the other model classes and hashes the list with ListHash.Of.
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
    /// JsonVolumeCadastreFilter
    /// </summary>
    [DataContract]
    public class JsonVolumeCadastreFilter : IEquatable<JsonVolumeCadastreFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonVolumeCadastreFilter" /> class.
        /// </summary>
        /// <param name="immeubleId">immeubleId.</param>
        /// <param name="section">section.</param>
        /// <param name="numero">numero.</param>
        /// <param name="nombreHectares">nombreHectares.</param>
        /// <param name="nombreAres">nombreAres.</param>
        /// <param name="nombreCentiares">nombreCentiares.</param>
        /// <param name="origineTable">origineTable.</param>
        /// <param name="volumeCode">volumeCode.</param>
        /// <param name="prefixe">prefixe.</param>
        /// <param name="immeubleIdList">immeubleIdList.</param>
        public JsonVolumeCadastreFilter(decimal? immeubleId = default(decimal?), string section = default(string), string numero = default(string), decimal? nombreHectares = default(decimal?), decimal? nombreAres = default(decimal?), decimal? nombreCentiares = default(decimal?), JsonOrigineTable origineTable = default(JsonOrigineTable), string volumeCode = default(string), string prefixe = default(string), List<decimal?> immeubleIdList = default(List<decimal?>))
        {
            // All ten parameters are optional and default to null, so an argument left out simply
            // leaves that member unset.
            this.ImmeubleId = immeubleId;
            this.Section = section;
            this.Numero = numero;
            this.NombreHectares = nombreHectares;
            this.NombreAres = nombreAres;
            this.NombreCentiares = nombreCentiares;
            this.OrigineTable = origineTable;
            this.VolumeCode = volumeCode;
            this.Prefixe = prefixe;
            // The list reference itself is stored, not a copy, so a later change the caller makes
            // to that list also changes this filter's Equals, GetHashCode and JSON output.
            this.ImmeubleIdList = immeubleIdList;
        }

        /// <summary>
        /// Gets or Sets ImmeubleId
        /// </summary>
        [DataMember(Name = "immeubleId", EmitDefaultValue = false)]
        public decimal? ImmeubleId { get; set; }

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
        /// Gets or Sets OrigineTable
        /// </summary>
        [DataMember(Name = "origineTable", EmitDefaultValue = false)]
        public JsonOrigineTable OrigineTable { get; set; }

        /// <summary>
        /// Gets or Sets VolumeCode
        /// </summary>
        [DataMember(Name = "volumeCode", EmitDefaultValue = false)]
        public string VolumeCode { get; set; }

        /// <summary>
        /// Gets or Sets Prefixe
        /// </summary>
        [DataMember(Name = "prefixe", EmitDefaultValue = false)]
        public string Prefixe { get; set; }

        /// <summary>
        /// Gets or Sets ImmeubleIdList
        /// </summary>
        [DataMember(Name = "immeubleIdList", EmitDefaultValue = false)]
        public List<decimal?> ImmeubleIdList { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each member goes on its own line in declaration order, and a null member prints its
            // label with nothing after it.
            StringBuilder sb = new StringBuilder();
            sb.Append("class JsonVolumeCadastreFilter {\n");
            sb.Append("  ImmeubleId: ").Append(ImmeubleId).Append("\n");
            sb.Append("  Section: ").Append(Section).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  NombreHectares: ").Append(NombreHectares).Append("\n");
            sb.Append("  NombreAres: ").Append(NombreAres).Append("\n");
            sb.Append("  NombreCentiares: ").Append(NombreCentiares).Append("\n");
            // OrigineTable is printed through its own ToString.
            sb.Append("  OrigineTable: ").Append(OrigineTable).Append("\n");
            sb.Append("  VolumeCode: ").Append(VolumeCode).Append("\n");
            sb.Append("  Prefixe: ").Append(Prefixe).Append("\n");
            // Append(object) calls List<T>.ToString, which gives the list's type name rather than
            // its elements, so the ids themselves never show up in this text.
            sb.Append("  ImmeubleIdList: ").Append(ImmeubleIdList).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET writes ImmeubleIdList as a JSON array, and null entries inside the list are
            // written as null. A null list, like any other null member, is left out because
            // EmitDefaultValue is false. An empty list is not null, so it is written as [].
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Anything that is not a JsonVolumeCadastreFilter becomes null here and compares as
            // not equal.
            return this.Equals(input as JsonVolumeCadastreFilter);
        }

        /// <summary>
        /// Returns true if JsonVolumeCadastreFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonVolumeCadastreFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonVolumeCadastreFilter input)
        {
            // A null argument gives false before any member is read.
            if (input == null)
                return false;

            // Scalar members pass on `==` (both null or equal), or on a non-null Equals.
            // ImmeubleIdList passes when both sides are the same reference, or when both are
            // non-null and SequenceEqual finds the same length and equal elements in the same
            // order. So [1, 2] and [2, 1] differ, two empty lists are equal, and a null list is
            // not equal to an empty one.
            return 
                (
                    this.ImmeubleId == input.ImmeubleId ||
                    (this.ImmeubleId != null &&
                    this.ImmeubleId.Equals(input.ImmeubleId))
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
                    this.OrigineTable == input.OrigineTable ||
                    (this.OrigineTable != null &&
                    this.OrigineTable.Equals(input.OrigineTable))
                ) && 
                (
                    this.VolumeCode == input.VolumeCode ||
                    (this.VolumeCode != null &&
                    this.VolumeCode.Equals(input.VolumeCode))
                ) && 
                (
                    this.Prefixe == input.Prefixe ||
                    (this.Prefixe != null &&
                    this.Prefixe.Equals(input.Prefixe))
                ) && 
                (
                    this.ImmeubleIdList == input.ImmeubleIdList ||
                    this.ImmeubleIdList != null &&
                    input.ImmeubleIdList != null &&
                    this.ImmeubleIdList.SequenceEqual(input.ImmeubleIdList)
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
                // The seed is 41 and each non-null member adds itself as hash * 59 + member hash,
                // so an empty filter hashes to 41. Equal filters have the same members set, so
                // they take the same steps.
                int hashCode = 41;
                if (this.ImmeubleId != null)
                    hashCode = hashCode * 59 + this.ImmeubleId.GetHashCode();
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
                if (this.OrigineTable != null)
                    hashCode = hashCode * 59 + this.OrigineTable.GetHashCode();
                if (this.VolumeCode != null)
                    hashCode = hashCode * 59 + this.VolumeCode.GetHashCode();
                if (this.Prefixe != null)
                    hashCode = hashCode * 59 + this.Prefixe.GetHashCode();
                // The list's contribution comes from ListHash.Of and not from List<T>.GetHashCode.
                // It is mixed in with the same * 59 step as the scalar members.
                if (this.ImmeubleIdList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ImmeubleIdList);
                // The result should not be stored or compared across processes, because it
                // includes string hash codes.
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
            // No rules are checked here, so any mix of filter values, including all null, passes
            // validation through IValidatableObject.
            yield break;
        }
    }

}
