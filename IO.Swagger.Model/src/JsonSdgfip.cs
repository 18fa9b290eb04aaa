/*
 * Defines one data record carried over JSON: a service entry with a numeric identifier, labels, a
 * web address, a nested address, nested codes, several dates held as text, a flag and an absorbing
 * code. The constructor fills every property, and any argument left out stays null. ToString and
 * ToJson both read the same properties. Equals and GetHashCode cover the same fifteen fields, so
 * two instances that compare equal also hash alike, provided the nested types keep that same rule.
 * Validation adds no checks of its own.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonSdgfip
    /// </summary>
    [DataContract]
    public class JsonSdgfip :  IEquatable<JsonSdgfip>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSdgfip" /> class.
        /// </summary>
        /// <param name="spfId">spfId.</param>
        /// <param name="libelleDuService">libelleDuService.</param>
        /// <param name="adresseSiteWeb">adresseSiteWeb.</param>
        /// <param name="adresse">adresse.</param>
        /// <param name="codeSages">codeSages.</param>
        /// <param name="libelleTopadDuService">libelleTopadDuService.</param>
        /// <param name="spfPilote">spfPilote.</param>
        /// <param name="codeActivite">codeActivite.</param>
        /// <param name="dateInactivite">dateInactivite.</param>
        /// <param name="datePrevisionelleFusion">datePrevisionelleFusion.</param>
        /// <param name="dateEnregistrement">dateEnregistrement.</param>
        /// <param name="dateFichier">dateFichier.</param>
        /// <param name="indicateurDecisionCh">indicateurDecisionCh.</param>
        /// <param name="sagesAbsorbant">sagesAbsorbant.</param>
        /// <param name="type">type.</param>
        public JsonSdgfip(decimal? spfId = default(decimal?), string libelleDuService = default(string), string adresseSiteWeb = default(string), JsonAdresse adresse = default(JsonAdresse), string codeSages = default(string), string libelleTopadDuService = default(string), JsonSpfPilote spfPilote = default(JsonSpfPilote), JsonCodeActivite codeActivite = default(JsonCodeActivite), string dateInactivite = default(string), string datePrevisionelleFusion = default(string), string dateEnregistrement = default(string), string dateFichier = default(string), bool? indicateurDecisionCh = default(bool?), string sagesAbsorbant = default(string), JsonCodeType type = default(JsonCodeType))
        {
            // Every argument defaults to null, so a parameterless call gives an all-null record.
            // Values are assigned as given, with no checks. Reference-typed arguments are stored
            // by reference, so the caller and this object share them afterwards.
            this.SpfId = spfId;
            this.LibelleDuService = libelleDuService;
            this.AdresseSiteWeb = adresseSiteWeb;
            // Adresse, SpfPilote, CodeActivite and Type are nested model objects. How they compare
            // and hash depends on their own Equals and GetHashCode, which this class calls.
            this.Adresse = adresse;
            this.CodeSages = codeSages;
            this.LibelleTopadDuService = libelleTopadDuService;
            this.SpfPilote = spfPilote;
            this.CodeActivite = codeActivite;
            // The four date properties are plain strings and are never parsed. Equality and
            // hashing compare the exact text, so two different spellings of the same date count as
            // different.
            this.DateInactivite = dateInactivite;
            this.DatePrevisionelleFusion = datePrevisionelleFusion;
            this.DateEnregistrement = dateEnregistrement;
            this.DateFichier = dateFichier;
            // Nullable flag with three states: null, true or false. Null is left out of the hash,
            // while true and false each add their own value.
            this.IndicateurDecisionCh = indicateurDecisionCh;
            this.SagesAbsorbant = sagesAbsorbant;
            this.Type = type;
        }
        
        /// <summary>
        /// Gets or Sets SpfId
        /// </summary>
        [DataMember(Name="spfId", EmitDefaultValue=false)]
        public decimal? SpfId { get; set; }
        /// <summary>
        /// Gets or Sets LibelleDuService
        /// </summary>
        [DataMember(Name="libelleDuService", EmitDefaultValue=false)]
        public string LibelleDuService { get; set; }
        /// <summary>
        /// Gets or Sets AdresseSiteWeb
        /// </summary>
        [DataMember(Name="adresseSiteWeb", EmitDefaultValue=false)]
        public string AdresseSiteWeb { get; set; }
        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public JsonAdresse Adresse { get; set; }
        /// <summary>
        /// Gets or Sets CodeSages
        /// </summary>
        [DataMember(Name="codeSages", EmitDefaultValue=false)]
        public string CodeSages { get; set; }
        /// <summary>
        /// Gets or Sets LibelleTopadDuService
        /// </summary>
        [DataMember(Name="libelleTopadDuService", EmitDefaultValue=false)]
        public string LibelleTopadDuService { get; set; }
        /// <summary>
        /// Gets or Sets SpfPilote
        /// </summary>
        [DataMember(Name="spfPilote", EmitDefaultValue=false)]
        public JsonSpfPilote SpfPilote { get; set; }
        /// <summary>
        /// Gets or Sets CodeActivite
        /// </summary>
        [DataMember(Name="codeActivite", EmitDefaultValue=false)]
        public JsonCodeActivite CodeActivite { get; set; }
        /// <summary>
        /// Gets or Sets DateInactivite
        /// </summary>
        [DataMember(Name="dateInactivite", EmitDefaultValue=false)]
        public string DateInactivite { get; set; }
        /// <summary>
        /// Gets or Sets DatePrevisionelleFusion
        /// </summary>
        [DataMember(Name="datePrevisionelleFusion", EmitDefaultValue=false)]
        public string DatePrevisionelleFusion { get; set; }
        /// <summary>
        /// Gets or Sets DateEnregistrement
        /// </summary>
        [DataMember(Name="dateEnregistrement", EmitDefaultValue=false)]
        public string DateEnregistrement { get; set; }
        /// <summary>
        /// Gets or Sets DateFichier
        /// </summary>
        [DataMember(Name="dateFichier", EmitDefaultValue=false)]
        public string DateFichier { get; set; }
        /// <summary>
        /// Gets or Sets IndicateurDecisionCh
        /// </summary>
        [DataMember(Name="indicateurDecisionCh", EmitDefaultValue=false)]
        public bool? IndicateurDecisionCh { get; set; }
        /// <summary>
        /// Gets or Sets SagesAbsorbant
        /// </summary>
        [DataMember(Name="sagesAbsorbant", EmitDefaultValue=false)]
        public string SagesAbsorbant { get; set; }
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonCodeType Type { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a readable dump with one "Name: value" line per property, in declaration
            // order. StringBuilder.Append writes nothing for null, so an unset field shows as its
            // label followed by a blank value.
            var sb = new StringBuilder();
            sb.Append("class JsonSdgfip {\n");
            sb.Append("  SpfId: ").Append(SpfId).Append("\n");
            sb.Append("  LibelleDuService: ").Append(LibelleDuService).Append("\n");
            sb.Append("  AdresseSiteWeb: ").Append(AdresseSiteWeb).Append("\n");
            // Nested objects are written through their own ToString, so their text lands inline
            // here, including any line breaks it holds.
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  CodeSages: ").Append(CodeSages).Append("\n");
            sb.Append("  LibelleTopadDuService: ").Append(LibelleTopadDuService).Append("\n");
            sb.Append("  SpfPilote: ").Append(SpfPilote).Append("\n");
            sb.Append("  CodeActivite: ").Append(CodeActivite).Append("\n");
            sb.Append("  DateInactivite: ").Append(DateInactivite).Append("\n");
            sb.Append("  DatePrevisionelleFusion: ").Append(DatePrevisionelleFusion).Append("\n");
            sb.Append("  DateEnregistrement: ").Append(DateEnregistrement).Append("\n");
            sb.Append("  DateFichier: ").Append(DateFichier).Append("\n");
            // A set flag prints as "True" or "False". A null flag prints as empty.
            sb.Append("  IndicateurDecisionCh: ").Append(IndicateurDecisionCh).Append("\n");
            sb.Append("  SagesAbsorbant: ").Append(SagesAbsorbant).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft follows the DataContract and DataMember attributes, so the JSON keys are
            // the camelCase names declared above. Because EmitDefaultValue is false, null
            // properties are left out of the output, and an all-null record becomes "{}".
            // Formatting.Indented adds line breaks and indentation.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast yields null for a null argument or an unrelated type, and the typed
            // overload then returns false. A subclass instance passes the cast and is compared
            // field by field.
            return this.Equals(input as JsonSdgfip);
        }

        /// <summary>
        /// Returns true if JsonSdgfip instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSdgfip to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSdgfip input)
        {
            // A null argument is never equal. This check also keeps the field reads below from
            // dereferencing null.
            if (input == null)
                return false;

            // Each clause is true when "==" already matches, which covers both sides being null,
            // or when the left value is non-null and its Equals accepts the right one. If the left
            // value is null and the right is not, the clause is false. The chain of "&&" stops at
            // the first field that differs, checking fields in declaration order.
            return 
                (
                    this.SpfId == input.SpfId ||
                    (this.SpfId != null &&
                    this.SpfId.Equals(input.SpfId))
                ) && 
                (
                    this.LibelleDuService == input.LibelleDuService ||
                    (this.LibelleDuService != null &&
                    this.LibelleDuService.Equals(input.LibelleDuService))
                ) && 
                (
                    this.AdresseSiteWeb == input.AdresseSiteWeb ||
                    (this.AdresseSiteWeb != null &&
                    this.AdresseSiteWeb.Equals(input.AdresseSiteWeb))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null &&
                    this.Adresse.Equals(input.Adresse))
                ) && 
                (
                    this.CodeSages == input.CodeSages ||
                    (this.CodeSages != null &&
                    this.CodeSages.Equals(input.CodeSages))
                ) && 
                (
                    this.LibelleTopadDuService == input.LibelleTopadDuService ||
                    (this.LibelleTopadDuService != null &&
                    this.LibelleTopadDuService.Equals(input.LibelleTopadDuService))
                ) && 
                (
                    this.SpfPilote == input.SpfPilote ||
                    (this.SpfPilote != null &&
                    this.SpfPilote.Equals(input.SpfPilote))
                ) && 
                (
                    this.CodeActivite == input.CodeActivite ||
                    (this.CodeActivite != null &&
                    this.CodeActivite.Equals(input.CodeActivite))
                ) && 
                (
                    this.DateInactivite == input.DateInactivite ||
                    (this.DateInactivite != null &&
                    this.DateInactivite.Equals(input.DateInactivite))
                ) && 
                (
                    this.DatePrevisionelleFusion == input.DatePrevisionelleFusion ||
                    (this.DatePrevisionelleFusion != null &&
                    this.DatePrevisionelleFusion.Equals(input.DatePrevisionelleFusion))
                ) && 
                (
                    this.DateEnregistrement == input.DateEnregistrement ||
                    (this.DateEnregistrement != null &&
                    this.DateEnregistrement.Equals(input.DateEnregistrement))
                ) && 
                (
                    this.DateFichier == input.DateFichier ||
                    (this.DateFichier != null &&
                    this.DateFichier.Equals(input.DateFichier))
                ) && 
                (
                    this.IndicateurDecisionCh == input.IndicateurDecisionCh ||
                    (this.IndicateurDecisionCh != null &&
                    this.IndicateurDecisionCh.Equals(input.IndicateurDecisionCh))
                ) && 
                (
                    this.SagesAbsorbant == input.SagesAbsorbant ||
                    (this.SagesAbsorbant != null &&
                    this.SagesAbsorbant.Equals(input.SagesAbsorbant))
                ) && 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Each non-null field is folded in as hash = hash * 59 + fieldHash, in the same order
            // as Equals. Reordering these lines changes every hash value but not which objects
            // count as equal.
            unchecked // Overflow is fine, just wrap
            {
                // Worked example: with only LibelleDuService set to a string whose hash is h, the
                // result is 41 * 59 + h = 2419 + h. With every field null, the result stays 41.
                // String hashes can differ between process runs on .NET Core, so these values
                // should not be stored.
                var hashCode = 41;
                // Decimal equality ignores scale, so SpfId values of 1.0 and 1.00 compare equal
                // and hash alike. ToString and ToJson still print them differently.
                if (this.SpfId != null)
                    hashCode = hashCode * 59 + this.SpfId.GetHashCode();
                if (this.LibelleDuService != null)
                    hashCode = hashCode * 59 + this.LibelleDuService.GetHashCode();
                if (this.AdresseSiteWeb != null)
                    hashCode = hashCode * 59 + this.AdresseSiteWeb.GetHashCode();
                // Delegates to the nested object's GetHashCode. That hash must agree with the
                // nested type's Equals for this object's hash to stay consistent with Equals.
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + this.Adresse.GetHashCode();
                if (this.CodeSages != null)
                    hashCode = hashCode * 59 + this.CodeSages.GetHashCode();
                if (this.LibelleTopadDuService != null)
                    hashCode = hashCode * 59 + this.LibelleTopadDuService.GetHashCode();
                if (this.SpfPilote != null)
                    hashCode = hashCode * 59 + this.SpfPilote.GetHashCode();
                if (this.CodeActivite != null)
                    hashCode = hashCode * 59 + this.CodeActivite.GetHashCode();
                if (this.DateInactivite != null)
                    hashCode = hashCode * 59 + this.DateInactivite.GetHashCode();
                if (this.DatePrevisionelleFusion != null)
                    hashCode = hashCode * 59 + this.DatePrevisionelleFusion.GetHashCode();
                if (this.DateEnregistrement != null)
                    hashCode = hashCode * 59 + this.DateEnregistrement.GetHashCode();
                if (this.DateFichier != null)
                    hashCode = hashCode * 59 + this.DateFichier.GetHashCode();
                if (this.IndicateurDecisionCh != null)
                    hashCode = hashCode * 59 + this.IndicateurDecisionCh.GetHashCode();
                if (this.SagesAbsorbant != null)
                    hashCode = hashCode * 59 + this.SagesAbsorbant.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                // Any overflow while folding the fields has wrapped around, so the result can be
                // any int value, including a negative one.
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
            // Yields no results, so IValidatableObject validation always reports this object as
            // valid, whatever its field values. No DataAnnotations attributes on the properties
            // add further checks.
            yield break;
        }
    }
}
