/*
 * Holds the data for duplicating an acte: a reference acte, lists of labels, intervenants,
 * immeubles and products, and a flag on copying files, every member optional. The constructor
 * stores whatever it receives, and ToJson hands the object to Json.NET, which reads the DataMember
 * names and leaves out null members. ToString gives a plain line-per-member text dump. Equals and
 * GetHashCode walk the same nine members in the same order, so they stay in step when a member is
 * added or removed in both. Validation adds no rules of its own.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonActeDuplicationInformation
    /// </summary>
    [DataContract]
    public class JsonActeDuplicationInformation :  IEquatable<JsonActeDuplicationInformation>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActeDuplicationInformation" /> class.
        /// </summary>
        /// <param name="acteReference">acteReference.</param>
        /// <param name="acteLibelleList">acteLibelleList.</param>
        /// <param name="acteIntervenantList">acteIntervenantList.</param>
        /// <param name="sousDossierIntervenantList">sousDossierIntervenantList.</param>
        /// <param name="acteImmeubleList">acteImmeubleList.</param>
        /// <param name="sousDossierImmeubleList">sousDossierImmeubleList.</param>
        /// <param name="avantList">avantList.</param>
        /// <param name="courrierList">courrierList.</param>
        /// <param name="copierFichiersActe">copierFichiersActe.</param>
        public JsonActeDuplicationInformation(JsonActe acteReference = null, List<string> acteLibelleList = null, List<JsonActeIntervenant> acteIntervenantList = null, List<JsonSousDossierIntervenant> sousDossierIntervenantList = null, List<JsonActeImmeuble> acteImmeubleList = null, List<JsonSousDossierImmeuble> sousDossierImmeubleList = null, List<JsonProduit> avantList = null, List<JsonProduit> courrierList = null, bool? copierFichiersActe = null)
        {
            // Every argument defaults to null and is stored as given; no list is copied here, so
            // later changes to a list the caller still holds show up in this object, including in
            // Equals and GetHashCode.
            this.ActeReference = acteReference;
            this.ActeLibelleList = acteLibelleList;
            this.ActeIntervenantList = acteIntervenantList;
            this.SousDossierIntervenantList = sousDossierIntervenantList;
            this.ActeImmeubleList = acteImmeubleList;
            this.SousDossierImmeubleList = sousDossierImmeubleList;
            // AvantList and CourrierList share the JsonProduit element type but are separate
            // members, each compared and hashed on its own.
            this.AvantList = avantList;
            this.CourrierList = courrierList;
            this.CopierFichiersActe = copierFichiersActe;
        }

        /// <summary>
        /// Gets or Sets ActeReference
        /// </summary>
        [DataMember(Name="acteReference", EmitDefaultValue=false)]
        public JsonActe ActeReference { get; set; }

        /// <summary>
        /// Gets or Sets ActeLibelleList
        /// </summary>
        [DataMember(Name="acteLibelleList", EmitDefaultValue=false)]
        public List<string> ActeLibelleList { get; set; }

        /// <summary>
        /// Gets or Sets ActeIntervenantList
        /// </summary>
        [DataMember(Name="acteIntervenantList", EmitDefaultValue=false)]
        public List<JsonActeIntervenant> ActeIntervenantList { get; set; }

        /// <summary>
        /// Gets or Sets SousDossierIntervenantList
        /// </summary>
        [DataMember(Name="sousDossierIntervenantList", EmitDefaultValue=false)]
        public List<JsonSousDossierIntervenant> SousDossierIntervenantList { get; set; }

        /// <summary>
        /// Gets or Sets ActeImmeubleList
        /// </summary>
        [DataMember(Name="acteImmeubleList", EmitDefaultValue=false)]
        public List<JsonActeImmeuble> ActeImmeubleList { get; set; }

        /// <summary>
        /// Gets or Sets SousDossierImmeubleList
        /// </summary>
        [DataMember(Name="sousDossierImmeubleList", EmitDefaultValue=false)]
        public List<JsonSousDossierImmeuble> SousDossierImmeubleList { get; set; }

        /// <summary>
        /// Gets or Sets AvantList
        /// </summary>
        [DataMember(Name="avantList", EmitDefaultValue=false)]
        public List<JsonProduit> AvantList { get; set; }

        /// <summary>
        /// Gets or Sets CourrierList
        /// </summary>
        [DataMember(Name="courrierList", EmitDefaultValue=false)]
        public List<JsonProduit> CourrierList { get; set; }

        /// <summary>
        /// Gets or Sets CopierFichiersActe
        /// </summary>
        [DataMember(Name="copierFichiersActe", EmitDefaultValue=false)]
        public bool? CopierFichiersActe { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // StringBuilder.Append(object) writes nothing for a null member, so an unset member
            // leaves an empty value after its label.
            var sb = new StringBuilder();
            sb.Append("class JsonActeDuplicationInformation {\n");
            sb.Append("  ActeReference: ").Append(ActeReference).Append("\n");
            // Lists are appended through their own ToString, which for List<T> gives the type name
            // rather than the elements, so this dump does not show list contents.
            sb.Append("  ActeLibelleList: ").Append(ActeLibelleList).Append("\n");
            sb.Append("  ActeIntervenantList: ").Append(ActeIntervenantList).Append("\n");
            sb.Append("  SousDossierIntervenantList: ").Append(SousDossierIntervenantList).Append("\n");
            sb.Append("  ActeImmeubleList: ").Append(ActeImmeubleList).Append("\n");
            sb.Append("  SousDossierImmeubleList: ").Append(SousDossierImmeubleList).Append("\n");
            sb.Append("  AvantList: ").Append(AvantList).Append("\n");
            sb.Append("  CourrierList: ").Append(CourrierList).Append("\n");
            // A set nullable flag prints as True or False; a null one prints nothing.
            sb.Append("  CopierFichiersActe: ").Append(CopierFichiersActe).Append("\n");
            sb.Append("}\n");
            // The text ends with a closing brace and newline, giving a multi-line block for each
            // instance.
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET honours the DataContract attributes: members are written under their
            // DataMember names, and EmitDefaultValue=false drops null members, so an object with
            // only CopierFichiersActe set to true serializes to a single copierFichiersActe
            // property.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null or an object of any other type into null, which the typed
            // overload answers with false.
            return this.Equals(input as JsonActeDuplicationInformation);
        }

        /// <summary>
        /// Returns true if JsonActeDuplicationInformation instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActeDuplicationInformation to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActeDuplicationInformation input)
        {
            // An instance never equals null.
            if (input == null)
                return false;

            // All nine members must match. For lists, two nulls match, but null against an empty
            // list does not, and SequenceEqual compares element by element in order, so ["a","b"]
            // and ["b","a"] differ. For the nullable flag, the lifted == treats two nulls as equal
            // and compares set values directly.
            return 
                (
                    this.ActeReference == input.ActeReference ||
                    (this.ActeReference != null &&
                    this.ActeReference.Equals(input.ActeReference))
                ) && 
                (
                    this.ActeLibelleList == input.ActeLibelleList ||
                    this.ActeLibelleList != null &&
                    input.ActeLibelleList != null &&
                    this.ActeLibelleList.SequenceEqual(input.ActeLibelleList)
                ) && 
                (
                    this.ActeIntervenantList == input.ActeIntervenantList ||
                    this.ActeIntervenantList != null &&
                    input.ActeIntervenantList != null &&
                    this.ActeIntervenantList.SequenceEqual(input.ActeIntervenantList)
                ) && 
                (
                    this.SousDossierIntervenantList == input.SousDossierIntervenantList ||
                    this.SousDossierIntervenantList != null &&
                    input.SousDossierIntervenantList != null &&
                    this.SousDossierIntervenantList.SequenceEqual(input.SousDossierIntervenantList)
                ) && 
                (
                    this.ActeImmeubleList == input.ActeImmeubleList ||
                    this.ActeImmeubleList != null &&
                    input.ActeImmeubleList != null &&
                    this.ActeImmeubleList.SequenceEqual(input.ActeImmeubleList)
                ) && 
                (
                    this.SousDossierImmeubleList == input.SousDossierImmeubleList ||
                    this.SousDossierImmeubleList != null &&
                    input.SousDossierImmeubleList != null &&
                    this.SousDossierImmeubleList.SequenceEqual(input.SousDossierImmeubleList)
                ) && 
                (
                    this.AvantList == input.AvantList ||
                    this.AvantList != null &&
                    input.AvantList != null &&
                    this.AvantList.SequenceEqual(input.AvantList)
                ) && 
                (
                    this.CourrierList == input.CourrierList ||
                    this.CourrierList != null &&
                    input.CourrierList != null &&
                    this.CourrierList.SequenceEqual(input.CourrierList)
                ) && 
                (
                    this.CopierFichiersActe == input.CopierFichiersActe ||
                    (this.CopierFichiersActe != null &&
                    this.CopierFichiersActe.Equals(input.CopierFichiersActe))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add wrap around on overflow instead of throwing,
            // even if the project enables checked arithmetic.
            unchecked // Overflow is fine, just wrap
            {
                // With every member null none of the checks below adds anything, and the result
                // stays 41.
                int hashCode = 41;
                // Each non-null member multiplies the running value by 59 and adds its own hash; a
                // null member is skipped entirely, neither multiplying nor adding.
                if (this.ActeReference != null)
                    hashCode = hashCode * 59 + this.ActeReference.GetHashCode();
                // List members are hashed through ListHash.Of rather than List<T>.GetHashCode,
                // which reflects only the list reference and would not follow the
                // element-by-element comparison in Equals.
                if (this.ActeLibelleList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ActeLibelleList);
                if (this.ActeIntervenantList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ActeIntervenantList);
                if (this.SousDossierIntervenantList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.SousDossierIntervenantList);
                if (this.ActeImmeubleList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ActeImmeubleList);
                if (this.SousDossierImmeubleList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.SousDossierImmeubleList);
                if (this.AvantList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.AvantList);
                if (this.CourrierList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.CourrierList);
                // Worked example: with only CopierFichiersActe set to true, the result is 41 * 59
                // + true.GetHashCode(), that is 2419 + 1 = 2420.
                if (this.CopierFichiersActe != null)
                    hashCode = hashCode * 59 + this.CopierFichiersActe.GetHashCode();
                // The checks run in a fixed order with a multiply at each step, so reordering them
                // changes every value produced; equal instances still get equal codes as long as
                // each member's hash agrees with the way Equals compares it.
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
            // Yields no results, so validation through IValidatableObject always succeeds for this
            // type; being an explicit interface implementation, it is reached only through that
            // interface, as the DataAnnotations Validator does.
            yield break;
        }
    }
}
