using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Net.Http.Headers;
using VelveRel.Base.RestClient;


namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonFlux
    /// </summary>
    [DataContract]
    public class JsonFlux :  IEquatable<JsonFlux>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonFlux" /> class.
        /// </summary>
        /// <param name="PersonnePhysique">PersonnePhysique.</param>
        /// <param name="PersonneMorale">PersonneMorale.</param>
        /// <param name="Immeuble">Immeuble.</param>
        /// <param name="Dossier">Dossier.</param>
        /// <param name="Version">Version.</param>
        public JsonFlux(List<JsonPersonnePhysiqueTypeInteroperabilite> personnePhysique = default(List<JsonPersonnePhysiqueTypeInteroperabilite>), List<JsonPersonneMoraleTypeInteroperabilite> personneMorale = default(List<JsonPersonneMoraleTypeInteroperabilite>), List<JsonImmeubleType> immeuble = default(List<JsonImmeubleType>), List<JsonDossierType> dossier = default(List<JsonDossierType>), string version = default(string))
        {
            // All four lists are kept by reference, not copied. Every argument may be omitted,
            // which leaves that property null.
            this.PersonnePhysique = personnePhysique;
            this.PersonneMorale = personneMorale;
            this.Immeuble = immeuble;
            this.Dossier = dossier;
            this.Version = version;
        }
        
        /// <summary>
        /// Gets or Sets PersonnePhysique
        /// </summary>
        [DataMember(Name="personnePhysique", EmitDefaultValue=false)]
        public List<JsonPersonnePhysiqueTypeInteroperabilite> PersonnePhysique { get; set; }

        /// <summary>
        /// Gets or Sets PersonneMorale
        /// </summary>
        [DataMember(Name="personneMorale", EmitDefaultValue=false)]
        public List<JsonPersonneMoraleTypeInteroperabilite> PersonneMorale { get; set; }

        /// <summary>
        /// Gets or Sets Immeuble
        /// </summary>
        [DataMember(Name="immeuble", EmitDefaultValue=false)]
        public List<JsonImmeubleType> Immeuble { get; set; }

        /// <summary>
        /// Gets or Sets Dossier
        /// </summary>
        [DataMember(Name="dossier", EmitDefaultValue=false)]
        public List<JsonDossierType> Dossier { get; set; }

        /// <summary>
        /// Gets or Sets Version
        /// </summary>
        [DataMember(Name="version", EmitDefaultValue=false)]
        public string Version { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonFlux {\n");
            // The four list properties print their type name, not their entries, and a null
            // Version prints as nothing.
            sb.Append("  PersonnePhysique: ").Append(PersonnePhysique).Append("\n");
            sb.Append("  PersonneMorale: ").Append(PersonneMorale).Append("\n");
            sb.Append("  Immeuble: ").Append(Immeuble).Append("\n");
            sb.Append("  Dossier: ").Append(Dossier).Append("\n");
            sb.Append("  Version: ").Append(Version).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // JSON keys come from the DataMember names: personnePhysique, personneMorale,
            // immeuble, dossier and version. A null list is omitted, but an empty list is not null
            // and is written as an empty array, so null and empty stay distinct on the wire.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonFlux);
        }

        /// <summary>
        /// Returns true if JsonFlux instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonFlux to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonFlux input)
        {
            if (input == null)
                return false;

            // Each list must hold equal items in the same order, so the same persons in another
            // order do not match. A null list never equals an empty one. Version is compared as an
            // ordinal, case-sensitive string, so "1.0" and "1.00" differ.
            return 
                (
                    this.PersonnePhysique == input.PersonnePhysique ||
                    this.PersonnePhysique != null &&
                    input.PersonnePhysique != null &&
                    this.PersonnePhysique.SequenceEqual(input.PersonnePhysique)
                ) && 
                (
                    this.PersonneMorale == input.PersonneMorale ||
                    this.PersonneMorale != null &&
                    input.PersonneMorale != null &&
                    this.PersonneMorale.SequenceEqual(input.PersonneMorale)
                ) && 
                (
                    this.Immeuble == input.Immeuble ||
                    this.Immeuble != null &&
                    input.Immeuble != null &&
                    this.Immeuble.SequenceEqual(input.Immeuble)
                ) && 
                (
                    this.Dossier == input.Dossier ||
                    this.Dossier != null &&
                    input.Dossier != null &&
                    this.Dossier.SequenceEqual(input.Dossier)
                ) && 
                (
                    this.Version == input.Version ||
                    (this.Version != null &&
                    this.Version.Equals(input.Version))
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
                // The hash is 41 when every member is null. With only Version set, to hash v, it
                // is 2419 + v. Each further non-null member multiplies the running value by 59
                // before adding its own hash, so member order matters.
                int hashCode = 41;
                if (this.PersonnePhysique != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.PersonnePhysique);
                if (this.PersonneMorale != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.PersonneMorale);
                if (this.Immeuble != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Immeuble);
                if (this.Dossier != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Dossier);
                if (this.Version != null)
                    hashCode = hashCode * 59 + this.Version.GetHashCode();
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
            // No results are ever yielded, so no list content or Version format is checked here.
            yield break;
        }
    }
}
