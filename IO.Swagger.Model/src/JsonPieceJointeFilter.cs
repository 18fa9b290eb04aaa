using System.Linq;
using System.Text;
using System;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RestSharp;

namespace IO.Swagger.Model {
    /// <summary>
    /// Possède les filtres de recherche des pieces jointes
    /// </summary>
    [DataContract]
    public class JsonPieceJointeFilter : IEquatable<JsonPieceJointeFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPieceJointeFilter" /> class.
        /// </summary>
        /// <param name="elementRepriseId">Identifiant de reprise l&#39;element attaché au piece jointe.</param>
        /// <param name="elementRepriseCrpcen">Type de reprise de l&#39;élément attaché au piece jointe.</param>
        /// <param name="elementRepriseSoft">Soft de reprise de l&#39;élément attaché au piece jointe.</param>
        /// <param name="identifiant">L&#39;identifiant du piece jointe en base..</param>
        /// <param name="sousDossierNumero">Identifiant du sous dossier auquel il est le parent.</param>
        /// <param name="typeList">Liste des types de pieces jointes.</param>
        /// <param name="elementId">Identifiant (id) de l&#39;élément parent à la piece jointe..</param>
        /// <param name="nomFichier">Nom du fichier (contient l&#39;extension du fichier).</param>
        /// <param name="elementIdList">Liste des identifiants de l&#39;élément parent à la piece jointe..</param>
        public JsonPieceJointeFilter(string elementRepriseId = null, string elementRepriseCrpcen = null, string elementRepriseSoft = null, decimal? identifiant = null, decimal? sousDossierNumero = null, List<JsonTypePieceJointe> typeList = null, decimal? elementId = null, string nomFichier = null, List<decimal?> elementIdList = null)
        {
            // Arguments are stored unchecked. Any member left null is omitted from the JSON.
            this.ElementRepriseId = elementRepriseId;
            this.ElementRepriseCrpcen = elementRepriseCrpcen;
            this.ElementRepriseSoft = elementRepriseSoft;
            this.Identifiant = identifiant;
            this.SousDossierNumero = sousDossierNumero;
            // TypeList and ElementIdList keep the caller's list objects, so edits made to those
            // lists afterwards change this filter.
            this.TypeList = typeList;
            this.ElementId = elementId;
            this.NomFichier = nomFichier;
            this.ElementIdList = elementIdList;
        }

        /// <summary>
        /// Identifiant de reprise l&#39;element attaché au piece jointe
        /// </summary>
        /// <value>Identifiant de reprise l&#39;element attaché au piece jointe</value>
        [DataMember(Name="elementRepriseId", EmitDefaultValue=false)]
        public string ElementRepriseId { get; set; }

        /// <summary>
        /// Type de reprise de l&#39;élément attaché au piece jointe
        /// </summary>
        /// <value>Type de reprise de l&#39;élément attaché au piece jointe</value>
        [DataMember(Name="elementRepriseCrpcen", EmitDefaultValue=false)]
        public string ElementRepriseCrpcen { get; set; }

        /// <summary>
        /// Soft de reprise de l&#39;élément attaché au piece jointe
        /// </summary>
        /// <value>Soft de reprise de l&#39;élément attaché au piece jointe</value>
        [DataMember(Name="elementRepriseSoft", EmitDefaultValue=false)]
        public string ElementRepriseSoft { get; set; }

        /// <summary>
        /// L&#39;identifiant du piece jointe en base.
        /// </summary>
        /// <value>L&#39;identifiant du piece jointe en base.</value>
        [DataMember(Name="identifiant", EmitDefaultValue=false)]
        public decimal? Identifiant { get; set; }

        /// <summary>
        /// Identifiant du sous dossier auquel il est le parent
        /// </summary>
        /// <value>Identifiant du sous dossier auquel il est le parent</value>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public decimal? SousDossierNumero { get; set; }

        /// <summary>
        /// Liste des types de pieces jointes
        /// </summary>
        /// <value>Liste des types de pieces jointes</value>
        [DataMember(Name="typeList", EmitDefaultValue=false)]
        public List<JsonTypePieceJointe> TypeList { get; set; }

        /// <summary>
        /// Identifiant (id) de l&#39;élément parent à la piece jointe.
        /// </summary>
        /// <value>Identifiant (id) de l&#39;élément parent à la piece jointe.</value>
        [DataMember(Name="elementId", EmitDefaultValue=false)]
        public decimal? ElementId { get; set; }

        /// <summary>
        /// Nom du fichier (contient l&#39;extension du fichier)
        /// </summary>
        /// <value>Nom du fichier (contient l&#39;extension du fichier)</value>
        [DataMember(Name="nomFichier", EmitDefaultValue=false)]
        public string NomFichier { get; set; }

        /// <summary>
        /// Liste des identifiants de l&#39;élément parent à la piece jointe.
        /// </summary>
        /// <value>Liste des identifiants de l&#39;élément parent à la piece jointe.</value>
        [DataMember(Name="elementIdList", EmitDefaultValue=false)]
        public List<decimal?> ElementIdList { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member appends nothing, leaving its line empty after the colon.
            var sb = new StringBuilder();
            sb.Append("class JsonPieceJointeFilter {\n");
            sb.Append("  ElementRepriseId: ").Append(ElementRepriseId).Append("\n");
            sb.Append("  ElementRepriseCrpcen: ").Append(ElementRepriseCrpcen).Append("\n");
            sb.Append("  ElementRepriseSoft: ").Append(ElementRepriseSoft).Append("\n");
            sb.Append("  Identifiant: ").Append(Identifiant).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            // TypeList and ElementIdList print through List<T>.ToString, which yields the type
            // name rather than their items.
            sb.Append("  TypeList: ").Append(TypeList).Append("\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
            sb.Append("  NomFichier: ").Append(NomFichier).Append("\n");
            sb.Append("  ElementIdList: ").Append(ElementIdList).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Names follow the DataMember attributes, and null lists are omitted. An empty list is
            // not a default value, so it is still written as [].
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Null, or an object of another type, becomes null through the as cast and yields
            // false.
            return this.Equals(input as JsonPieceJointeFilter);
        }

        /// <summary>
        /// Returns true if JsonPieceJointeFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPieceJointeFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPieceJointeFilter input)
        {
            if (input == null)
                return false;

            // The lists are compared with SequenceEqual, so length, order and duplicates all
            // count: [A, B] does not equal [B, A]. A null list never equals an empty one.
            // ElementIdList items are decimal?, so null entries at the same position match.
            return 
                (
                    this.ElementRepriseId == input.ElementRepriseId ||
                    (this.ElementRepriseId != null &&
                    this.ElementRepriseId.Equals(input.ElementRepriseId))
                ) && 
                (
                    this.ElementRepriseCrpcen == input.ElementRepriseCrpcen ||
                    (this.ElementRepriseCrpcen != null &&
                    this.ElementRepriseCrpcen.Equals(input.ElementRepriseCrpcen))
                ) && 
                (
                    this.ElementRepriseSoft == input.ElementRepriseSoft ||
                    (this.ElementRepriseSoft != null &&
                    this.ElementRepriseSoft.Equals(input.ElementRepriseSoft))
                ) && 
                (
                    this.Identifiant == input.Identifiant ||
                    (this.Identifiant != null &&
                    this.Identifiant.Equals(input.Identifiant))
                ) && 
                (
                    this.SousDossierNumero == input.SousDossierNumero ||
                    (this.SousDossierNumero != null &&
                    this.SousDossierNumero.Equals(input.SousDossierNumero))
                ) && 
                (
                    this.TypeList == input.TypeList ||
                    this.TypeList != null &&
                    input.TypeList != null &&
                    this.TypeList.SequenceEqual(input.TypeList)
                ) && 
                (
                    this.ElementId == input.ElementId ||
                    (this.ElementId != null &&
                    this.ElementId.Equals(input.ElementId))
                ) && 
                (
                    this.NomFichier == input.NomFichier ||
                    (this.NomFichier != null &&
                    this.NomFichier.Equals(input.NomFichier))
                ) && 
                (
                    this.ElementIdList == input.ElementIdList ||
                    this.ElementIdList != null &&
                    input.ElementIdList != null &&
                    this.ElementIdList.SequenceEqual(input.ElementIdList)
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
                // An empty filter hashes to 41. With only NomFichier set to a string hashing to h,
                // the hash is 41 * 59 + h = 2419 + h. Members added to Equals must be added here
                // too.
                int hashCode = 41;
                if (this.ElementRepriseId != null)
                    hashCode = hashCode * 59 + this.ElementRepriseId.GetHashCode();
                if (this.ElementRepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.ElementRepriseCrpcen.GetHashCode();
                if (this.ElementRepriseSoft != null)
                    hashCode = hashCode * 59 + this.ElementRepriseSoft.GetHashCode();
                if (this.Identifiant != null)
                    hashCode = hashCode * 59 + this.Identifiant.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.TypeList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.TypeList);
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
                if (this.NomFichier != null)
                    hashCode = hashCode * 59 + this.NomFichier.GetHashCode();
                if (this.ElementIdList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ElementIdList);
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
            // No rule is checked, so every filter passes validation, including one with no
            // criteria set.
            yield break;
        }
    }
}
