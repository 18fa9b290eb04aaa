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
    /// Représente un  piece jointe d&#39;un dossier, un sousdossier ou d&#39;un acte.
    /// </summary>
    [DataContract]
    public class JsonPieceJointe : IEquatable<JsonPieceJointe>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPieceJointe" /> class.
        /// </summary>
        public JsonPieceJointe() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPieceJointe" /> class.
        /// </summary>
        /// <param name="pieceJointeId">Identifiant du piece jointe en base.</param>
        /// <param name="date">Date de creation du piece jointe.</param>
        /// <param name="type">Type de piece jointe rattaché au piece jointe..</param>
        /// <param name="identifiant">L&#39;identifiant du piece jointe en base..</param>
        /// <param name="nomFichier">Nom du fichier (contient l&#39;extension du fichier).</param>
        /// <param name="libelle">Libelle du piece jointe.</param>
        /// <param name="sousDossierNumero">Identifiant du sous dossier auquel il est le parent.</param>
        /// <param name="arboPjCode">Code du rattachement du piece jointe dans l&#39;arborescence pour les pieces jointes versées par l&#39;usager..</param>
        /// <param name="elementId">Identifiant (id) de l&#39;élément parent à la piece jointe..</param>
        /// <param name="interopId">Référence du piece jointe pour la transversalité..</param>
        /// <param name="partenairesId">Identifiant des partenaires avec qui le piece jointe est partagé..</param>
        /// <param name="utilisateurId">Identifiant de l&#39;utilisateur qui a déposé la piece jointe..</param>
        /// <param name="arborescenceId">Identifiant de l&#39;arborescence à laquelle la pj est rattachée..</param>
        public JsonPieceJointe(decimal? pieceJointeId = null, string date = null, JsonTypePieceJointe type = default(JsonTypePieceJointe), decimal? identifiant = null, string nomFichier = null, string libelle = null, decimal? sousDossierNumero = null, decimal? arboPjCode = null, decimal? elementId = null, string interopId = null, List<string> partenairesId = null, string utilisateurId = null, decimal? arborescenceId = null, string size = null)
        {
            // Calling new JsonPieceJointe() with no arguments binds to the parameterless
            // constructor, not this one. IsPdfA has no parameter here and can only be set through
            // its property.
            this.PieceJointeId = pieceJointeId;
            this.Date = date;
            // Type is always assigned. When the argument is omitted it takes
            // default(JsonTypePieceJointe), and because of EmitDefaultValue=false that default is
            // not written to JSON.
            this.Type = type;
            this.Identifiant = identifiant;
            this.NomFichier = nomFichier;
            this.Libelle = libelle;
            this.SousDossierNumero = sousDossierNumero;
            this.ArboPjCode = arboPjCode;
            this.ElementId = elementId;
            this.InteropId = interopId;
            // The caller's list object is kept as is, so later changes the caller makes to it show
            // through this instance.
            this.PartenairesId = partenairesId;
            this.UtilisateurId = utilisateurId;
            this.ArborescenceId = arborescenceId;
            this.Size = size;
        }

        /// <summary>
        /// Identifiant du piece jointe en base
        /// </summary>
        /// <value>Identifiant du piece jointe en base</value>
        [DataMember(Name="pieceJointeId", EmitDefaultValue=false)]
        public decimal? PieceJointeId { get; set; }

        /// <summary>
        /// Date de creation du piece jointe
        /// </summary>
        /// <value>Date de creation du piece jointe</value>
        [DataMember(Name="date", EmitDefaultValue=false)]
        public string Date { get; set; }

        /// <summary>
        /// Type de piece jointe rattaché au piece jointe.
        /// </summary>
        /// <value>Type de piece jointe rattaché au piece jointe.</value>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonTypePieceJointe Type { get; set; }

        /// <summary>
        /// L&#39;identifiant du piece jointe en base.
        /// </summary>
        /// <value>L&#39;identifiant du piece jointe en base.</value>
        [DataMember(Name="identifiant", EmitDefaultValue=false)]
        public decimal? Identifiant { get; set; }

        /// <summary>
        /// Nom du fichier (contient l&#39;extension du fichier)
        /// </summary>
        /// <value>Nom du fichier (contient l&#39;extension du fichier)</value>
        [DataMember(Name="nomFichier", EmitDefaultValue=false)]
        public string NomFichier { get; set; }

        /// <summary>
        /// Libelle du piece jointe
        /// </summary>
        /// <value>Libelle du piece jointe</value>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }

        /// <summary>
        /// Identifiant du sous dossier auquel il est le parent
        /// </summary>
        /// <value>Identifiant du sous dossier auquel il est le parent</value>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public decimal? SousDossierNumero { get; set; }

        /// <summary>
        /// Code du rattachement du piece jointe dans l&#39;arborescence pour les pieces jointes versées par l&#39;usager.
        /// </summary>
        /// <value>Code du rattachement du piece jointe dans l&#39;arborescence pour les pieces jointes versées par l&#39;usager.</value>
        [DataMember(Name="arboPjCode", EmitDefaultValue=false)]
        public decimal? ArboPjCode { get; set; }

        /// <summary>
        /// Identifiant de l&#39;element sur lequel est déposé la pj (PJs attendues ou versées)
        /// </summary>
        /// <value>Identifiant de l&#39;element sur lequel est déposé la pj (PJs attendues ou versées)</value>
        [DataMember(Name="arborescenceId", EmitDefaultValue = false)]
        public decimal? ArborescenceId { get; set; }

        /// <summary>
        /// Taille de la pj
        /// </summary>
        /// <value>Taille de la pj</value>
        [DataMember(Name="size", EmitDefaultValue = false)]
        public string Size { get; set; }

        /// <summary>
        /// Un binaire représentant si le fichier a été convertie en PdfA ou non
        /// </summary>
        /// <value>Un binaire représentant si le fichier a été convertie en PdfA ou non</value>
        [DataMember(Name="isPdfA", EmitDefaultValue=false)]
        public bool? IsPdfA { get; set; }

        /// <summary>
        /// Identifiant (id) de l&#39;élément parent à la piece jointe.
        /// </summary>
        /// <value>Identifiant (id) de l&#39;élément parent à la piece jointe.</value>
        [DataMember(Name="elementId", EmitDefaultValue=false)]
        public decimal? ElementId { get; set; }

        /// <summary>
        /// Référence du piece jointe pour la transversalité.
        /// </summary>
        /// <value>Référence du piece jointe pour la transversalité.</value>
        [DataMember(Name="interopId", EmitDefaultValue=false)]
        public string InteropId { get; set; }

        /// <summary>
        /// Identifiant des partenaires avec qui le piece jointe est partagé.
        /// </summary>
        /// <value>Identifiant des partenaires avec qui le piece jointe est partagé.</value>
        [DataMember(Name="partenairesId", EmitDefaultValue=false)]
        public List<string> PartenairesId { get; set; }

        /// <summary>
        /// Identifiant de l&#39;utilisateur qui a déposé la piece jointe.
        /// </summary>
        /// <value>Identifiant de l&#39;utilisateur qui a déposé la piece jointe.</value>
        [DataMember(Name="utilisateurId", EmitDefaultValue=false)]
        public string UtilisateurId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member leaves its line empty after the colon.
            var sb = new StringBuilder();
            sb.Append("class JsonPieceJointe {\n");
            sb.Append("  PieceJointeId: ").Append(PieceJointeId).Append("\n");
            sb.Append("  Date: ").Append(Date).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  Identifiant: ").Append(Identifiant).Append("\n");
            sb.Append("  NomFichier: ").Append(NomFichier).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  ArboPjCode: ").Append(ArboPjCode).Append("\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
            sb.Append("  InteropId: ").Append(InteropId).Append("\n");
            // PartenairesId goes through List<string>.ToString, which yields the type name rather
            // than the identifiers. ToJson shows the actual values.
            sb.Append("  PartenairesId: ").Append(PartenairesId).Append("\n");
            sb.Append("  UtilisateurId: ").Append(UtilisateurId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Names come from the DataMember attributes, and null members are omitted. IsPdfA set
            // to false is still written, since the default of bool? is null, not false.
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
            return this.Equals(input as JsonPieceJointe);
        }

        /// <summary>
        /// Returns true if JsonPieceJointe instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPieceJointe to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPieceJointe input)
        {
            if (input == null)
                return false;

            // Strings and decimals match when both are null or equal in value. PartenairesId
            // matches only when both lists are null, or both hold the same items in the same
            // order. A null list never equals an empty one.
            return 
                (
                    this.PieceJointeId == input.PieceJointeId ||
                    (this.PieceJointeId != null &&
                    this.PieceJointeId.Equals(input.PieceJointeId))
                ) && 
                (
                    this.Date == input.Date ||
                    (this.Date != null &&
                    this.Date.Equals(input.Date))
                ) && 
                (
                    this.Type == input.Type ||
                    this.Type.Equals(input.Type)
                ) && 
                (
                    this.Identifiant == input.Identifiant ||
                    (this.Identifiant != null &&
                    this.Identifiant.Equals(input.Identifiant))
                ) && 
                (
                    this.NomFichier == input.NomFichier ||
                    (this.NomFichier != null &&
                    this.NomFichier.Equals(input.NomFichier))
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    this.SousDossierNumero == input.SousDossierNumero ||
                    (this.SousDossierNumero != null &&
                    this.SousDossierNumero.Equals(input.SousDossierNumero))
                ) && 
                (
                    this.ArboPjCode == input.ArboPjCode ||
                    (this.ArboPjCode != null &&
                    this.ArboPjCode.Equals(input.ArboPjCode))
                ) && 
                (
                    this.ElementId == input.ElementId ||
                    (this.ElementId != null &&
                    this.ElementId.Equals(input.ElementId))
                ) && 
                (
                    this.InteropId == input.InteropId ||
                    (this.InteropId != null &&
                    this.InteropId.Equals(input.InteropId))
                ) && 
                (
                    this.PartenairesId == input.PartenairesId ||
                    this.PartenairesId != null &&
                    input.PartenairesId != null &&
                    this.PartenairesId.SequenceEqual(input.PartenairesId)
                ) && 
                (
                    this.UtilisateurId == input.UtilisateurId ||
                    (this.UtilisateurId != null &&
                    this.UtilisateurId.Equals(input.UtilisateurId))
                ) &&
                (
                    this.Size == input.Size ||
                    (this.Size != null &&
                    this.Size.Equals(input.Size))
                ) &&
                (
                    this.ArborescenceId == input.ArborescenceId ||
                    (this.ArborescenceId != null &&
                    this.ArborescenceId.Equals(input.ArborescenceId))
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
                // Type always contributes to the hash, so the lowest possible value is not 41.
                // With every nullable member null, the hash is 41 * 59 + Type.GetHashCode() = 2419
                // + that hash.
                int hashCode = 41;
                if (this.PieceJointeId != null)
                    hashCode = hashCode * 59 + this.PieceJointeId.GetHashCode();
                if (this.Date != null)
                    hashCode = hashCode * 59 + this.Date.GetHashCode();
                // Type is added without a null check, even when it holds its default value.
                hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.Identifiant != null)
                    hashCode = hashCode * 59 + this.Identifiant.GetHashCode();
                if (this.NomFichier != null)
                    hashCode = hashCode * 59 + this.NomFichier.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.ArboPjCode != null)
                    hashCode = hashCode * 59 + this.ArboPjCode.GetHashCode();
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
                if (this.InteropId != null)
                    hashCode = hashCode * 59 + this.InteropId.GetHashCode();
                if (this.PartenairesId != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.PartenairesId);
                if (this.UtilisateurId != null)
                    hashCode = hashCode * 59 + this.UtilisateurId.GetHashCode();
                if (this.Size != null)
                    hashCode = hashCode * 59 + this.Size.GetHashCode();
                if (this.ArborescenceId != null)
                    hashCode = hashCode * 59 + this.ArborescenceId.GetHashCode();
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
            // Nothing is checked, so every instance is valid whatever its members hold.
            yield break;
        }
    }
}
