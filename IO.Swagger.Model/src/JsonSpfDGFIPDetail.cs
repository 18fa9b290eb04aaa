using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Résultat de l&#39;appel à la brique DGFIP pour la recherche par nom, prénom et date de naissances pour le calcule du SPF
    /// </summary>
    [DataContract]
    public class JsonSpfDGFIPDetail :  IEquatable<JsonSpfDGFIPDetail>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSpfDGFIPDetail" /> class.
        /// </summary>
        /// <param name="sages">fHeader identifiant de la SAGE.</param>
        /// <param name="libelleSages">fHeader libelle de la sage.</param>
        /// <param name="codeActivite">fHeader code de activité.</param>
        /// <param name="dateInactivite">fHeader date d’inactivité.</param>
        /// <param name="datePrevisionnelleFusion">f fHeader date de fin de fusion.</param>
        /// <param name="dateTraitementDonnees">fHeader date de traitement des données.</param>
        /// <param name="dateEnregistrement">date d’enregistrement.</param>
        /// <param name="dateFichier">date du fichier.</param>
        /// <param name="indicateurDecisionCH">indicateur de décision.</param>
        /// <param name="sagesAbsorbant">sage absorbant.</param>
        public JsonSpfDGFIPDetail(string sages = default(string), string libelleSages = default(string), string codeActivite = default(string), string dateInactivite = default(string), string datePrevisionnelleFusion = default(string), string dateTraitementDonnees = default(string), string dateEnregistrement = default(string), string dateFichier = default(string), bool? indicateurDecisionCH = default(bool?), string sagesAbsorbant = default(string))
        {
            // All ten values are optional. A detail built from no arguments has every property
            // null, serialises to an empty JSON object and hashes to 41.
            this.Sages = sages;
            this.LibelleSages = libelleSages;
            this.CodeActivite = codeActivite;
            // Every date in this class is a string kept exactly as received. Nothing parses these
            // dates or compares them as dates.
            this.DateInactivite = dateInactivite;
            this.DatePrevisionnelleFusion = datePrevisionnelleFusion;
            this.DateTraitementDonnees = dateTraitementDonnees;
            this.DateEnregistrement = dateEnregistrement;
            this.DateFichier = dateFichier;
            // IndicateurDecisionCH is the only property that is not a string. It holds null, true
            // or false, and null is omitted from the JSON rather than sent as false.
            this.IndicateurDecisionCH = indicateurDecisionCH;
            this.SagesAbsorbant = sagesAbsorbant;
        }
        
        /// <summary>
        /// fHeader identifiant de la SAGE
        /// </summary>
        /// <value>fHeader identifiant de la SAGE</value>
        [DataMember(Name="sages", EmitDefaultValue=false)]
        public string Sages { get; set; }

        /// <summary>
        /// fHeader libelle de la sage
        /// </summary>
        /// <value>fHeader libelle de la sage</value>
        [DataMember(Name="libelleSages", EmitDefaultValue=false)]
        public string LibelleSages { get; set; }

        /// <summary>
        /// fHeader code de activité
        /// </summary>
        /// <value>fHeader code de activité</value>
        [DataMember(Name="codeActivite", EmitDefaultValue=false)]
        public string CodeActivite { get; set; }

        /// <summary>
        /// fHeader date d’inactivité
        /// </summary>
        /// <value>fHeader date d’inactivité</value>
        [DataMember(Name="dateInactivite", EmitDefaultValue=false)]
        public string DateInactivite { get; set; }

        /// <summary>
        /// f fHeader date de fin de fusion
        /// </summary>
        /// <value>f fHeader date de fin de fusion</value>
        [DataMember(Name="datePrevisionnelleFusion", EmitDefaultValue=false)]
        public string DatePrevisionnelleFusion { get; set; }

        /// <summary>
        /// fHeader date de traitement des données
        /// </summary>
        /// <value>fHeader date de traitement des données</value>
        [DataMember(Name="dateTraitementDonnees", EmitDefaultValue=false)]
        public string DateTraitementDonnees { get; set; }

        /// <summary>
        /// date d’enregistrement
        /// </summary>
        /// <value>date d’enregistrement</value>
        [DataMember(Name="dateEnregistrement", EmitDefaultValue=false)]
        public string DateEnregistrement { get; set; }

        /// <summary>
        /// date du fichier
        /// </summary>
        /// <value>date du fichier</value>
        [DataMember(Name="dateFichier", EmitDefaultValue=false)]
        public string DateFichier { get; set; }

        /// <summary>
        /// indicateur de décision
        /// </summary>
        /// <value>indicateur de décision</value>
        [DataMember(Name="indicateurDecisionCH", EmitDefaultValue=false)]
        public bool? IndicateurDecisionCH { get; set; }

        /// <summary>
        /// sage absorbant
        /// </summary>
        /// <value>sage absorbant</value>
        [DataMember(Name="sagesAbsorbant", EmitDefaultValue=false)]
        public string SagesAbsorbant { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The layout is a header, one "  Name: value" line per property, then "}". A null
            // prints as nothing, and IndicateurDecisionCH prints as "True" or "False".
            var sb = new StringBuilder();
            sb.Append("class JsonSpfDGFIPDetail {\n");
            sb.Append("  Sages: ").Append(Sages).Append("\n");
            sb.Append("  LibelleSages: ").Append(LibelleSages).Append("\n");
            sb.Append("  CodeActivite: ").Append(CodeActivite).Append("\n");
            sb.Append("  DateInactivite: ").Append(DateInactivite).Append("\n");
            sb.Append("  DatePrevisionnelleFusion: ").Append(DatePrevisionnelleFusion).Append("\n");
            sb.Append("  DateTraitementDonnees: ").Append(DateTraitementDonnees).Append("\n");
            sb.Append("  DateEnregistrement: ").Append(DateEnregistrement).Append("\n");
            sb.Append("  DateFichier: ").Append(DateFichier).Append("\n");
            sb.Append("  IndicateurDecisionCH: ").Append(IndicateurDecisionCH).Append("\n");
            sb.Append("  SagesAbsorbant: ").Append(SagesAbsorbant).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Keys take the names written in DataMember, including the mixed-case
            // "indicateurDecisionCH". Null properties are dropped.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Anything that is not a JsonSpfDGFIPDetail, including null, compares unequal.
            return this.Equals(input as JsonSpfDGFIPDetail);
        }

        /// <summary>
        /// Returns true if JsonSpfDGFIPDetail instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSpfDGFIPDetail to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSpfDGFIPDetail input)
        {
            if (input == null)
                return false;

            // JsonSpfDGFIP relies on this method when it compares its Spf lists, since
            // SequenceEqual uses the IEquatable implementation. Strings compare ordinally and
            // case-sensitively, so dates count as equal only when their text matches exactly. Two
            // nulls are equal, but a null against a value is not.
            return 
                (
                    this.Sages == input.Sages ||
                    (this.Sages != null &&
                    this.Sages.Equals(input.Sages))
                ) && 
                (
                    this.LibelleSages == input.LibelleSages ||
                    (this.LibelleSages != null &&
                    this.LibelleSages.Equals(input.LibelleSages))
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
                    this.DatePrevisionnelleFusion == input.DatePrevisionnelleFusion ||
                    (this.DatePrevisionnelleFusion != null &&
                    this.DatePrevisionnelleFusion.Equals(input.DatePrevisionnelleFusion))
                ) && 
                (
                    this.DateTraitementDonnees == input.DateTraitementDonnees ||
                    (this.DateTraitementDonnees != null &&
                    this.DateTraitementDonnees.Equals(input.DateTraitementDonnees))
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
                    this.IndicateurDecisionCH == input.IndicateurDecisionCH ||
                    (this.IndicateurDecisionCH != null &&
                    this.IndicateurDecisionCH.Equals(input.IndicateurDecisionCH))
                ) && 
                (
                    this.SagesAbsorbant == input.SagesAbsorbant ||
                    (this.SagesAbsorbant != null &&
                    this.SagesAbsorbant.Equals(input.SagesAbsorbant))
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
                // The hash starts at 41 and becomes hash * 59 + the field hash for each non-null
                // field in declaration order. With only Sages set, the result is 2419 plus the
                // string's hash. Null fields add nothing, so equal hashes do not imply equal
                // objects.
                int hash = 41;
                // Suitable nullity checks etc, of course :)
                    if (this.Sages != null)
                    hash = hash * 59 + this.Sages.GetHashCode();
                    if (this.LibelleSages != null)
                    hash = hash * 59 + this.LibelleSages.GetHashCode();
                    if (this.CodeActivite != null)
                    hash = hash * 59 + this.CodeActivite.GetHashCode();
                    if (this.DateInactivite != null)
                    hash = hash * 59 + this.DateInactivite.GetHashCode();
                    if (this.DatePrevisionnelleFusion != null)
                    hash = hash * 59 + this.DatePrevisionnelleFusion.GetHashCode();
                    if (this.DateTraitementDonnees != null)
                    hash = hash * 59 + this.DateTraitementDonnees.GetHashCode();
                    if (this.DateEnregistrement != null)
                    hash = hash * 59 + this.DateEnregistrement.GetHashCode();
                    if (this.DateFichier != null)
                    hash = hash * 59 + this.DateFichier.GetHashCode();
                    if (this.IndicateurDecisionCH != null)
                    hash = hash * 59 + this.IndicateurDecisionCH.GetHashCode();
                    if (this.SagesAbsorbant != null)
                    hash = hash * 59 + this.SagesAbsorbant.GetHashCode();
                // All properties are settable. Changing one after the detail has been stored in a
                // hash-based collection changes this value, and lookups for it then miss it.
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rule is declared, so validation always succeeds.
            yield break;
        }
    }
}
