using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Microsoft.Extensions.Logging;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// JsonImmeubleType
    /// </summary>
    [DataContract]
    public class JsonImmeubleType : JsonFicheType, IEquatable<JsonImmeubleType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonImmeubleType" /> class.
        /// </summary>
        /// <param name="localisation">Localisation.</param>
        /// <param name="copropriete">Copropriete.</param>
        /// <param name="lotissement">Lotissement.</param>
        /// <param name="lot">Lot.</param>
        /// <param name="document">Document.</param>
        /// <param name="documentActe">DocumentActe.</param>
        /// <param name="donneeComplementaire">DonneeComplementaire.</param>
        /// <param name="delimiterAndAny">DelimiterAndAny.</param>
        /// <param name="idPartenaire">Identifiant partenaire de la fiche..</param>
        /// <param name="identifiantMetier">Identifiant métier de la fiche..</param>
        /// <param name="dateCreation">Date de création de la fiche..</param>
        /// <param name="dateModification">Date de dernière modification de la fiche..</param>
        /// <param name="intitule">Intitulé de la fiche..</param>
        /// <param name="commentaires">Liste des commentaires associés à la fiche..</param>
        /// <param name="finalite">Liste des finalités associés à la fiche..</param>
        /// <param name="id">Identifiant Base Adresse Nationale de la fiche..</param>
        public JsonImmeubleType(JsonLocalisationType localisation = default(JsonLocalisationType), Object copropriete = default(Object), Object lotissement = default(Object), List<JsonLotType> lot = default(List<JsonLotType>), List<JsonDocumentSimpleType> document = default(List<JsonDocumentSimpleType>), List<JsonDocumentActeType> documentActe = default(List<JsonDocumentActeType>), List<JsonDonneeComplementaireType> donneeComplementaire = default(List<JsonDonneeComplementaireType>), List<Object> delimiterAndAny = default(List<Object>), string idPartenaire = default(string), Object identifiantMetier = default(Object), decimal? dateCreation = default(decimal?), decimal? dateModification = default(decimal?), Object intitule = default(Object), List<JsonCommentaires> commentaires = default(List<JsonCommentaires>), List<JsonFinalite> finalite = default(List<JsonFinalite>), string id = default(string)) : base(identifiantMetier, intitule, dateCreation, dateModification, idPartenaire, id, commentaires, finalite)
        {
            // Values are stored as passed. Lists are kept by reference, so later changes to a
            // caller's list also change this object and what it compares equal to. Copropriete and
            // Lotissement are typed Object and hold whatever was assigned.
            this.Localisation = localisation;
            this.Copropriete = copropriete;
            this.Lotissement = lotissement;
            this.Lot = lot;
            this.Document = document;
            this.DocumentActe = documentActe;
            this.DonneeComplementaire = donneeComplementaire;
            this.DelimiterAndAny = delimiterAndAny;
        }
        
        /// <summary>
        /// Gets or Sets Localisation
        /// </summary>
        [DataMember(Name="localisation", EmitDefaultValue=false)]
        public JsonLocalisationType Localisation { get; set; }

        /// <summary>
        /// Gets or Sets Copropriete
        /// </summary>
        [DataMember(Name="copropriete", EmitDefaultValue=false)]
        public Object Copropriete { get; set; }

        /// <summary>
        /// Gets or Sets Lotissement
        /// </summary>
        [DataMember(Name="lotissement", EmitDefaultValue=false)]
        public Object Lotissement { get; set; }

        /// <summary>
        /// Gets or Sets Lot
        /// </summary>
        [DataMember(Name="lot", EmitDefaultValue=false)]
        public List<JsonLotType> Lot { get; set; }

        /// <summary>
        /// Gets or Sets Document
        /// </summary>
        [DataMember(Name="document", EmitDefaultValue=false)]
        public List<JsonDocumentSimpleType> Document { get; set; }

        /// <summary>
        /// Gets or Sets DocumentActe
        /// </summary>
        [DataMember(Name="documentActe", EmitDefaultValue=false)]
        public List<JsonDocumentActeType> DocumentActe { get; set; }

        /// <summary>
        /// Gets or Sets DonneeComplementaire
        /// </summary>
        [DataMember(Name="donneeComplementaire", EmitDefaultValue=false)]
        public List<JsonDonneeComplementaireType> DonneeComplementaire { get; set; }

        /// <summary>
        /// Gets or Sets DelimiterAndAny
        /// </summary>
        [DataMember(Name="delimiterAndAny", EmitDefaultValue=false)]
        public List<Object> DelimiterAndAny { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonImmeubleType {\n");
            // Nests the parent's text: every newline in base.ToString() gets two extra spaces, so
            // the parent's lines sit one level deeper inside this block.
            sb.Append("  ").Append(base.ToString().Replace("\n", "\n  ")).Append("\n");
            sb.Append("  Localisation: ").Append(Localisation).Append("\n");
            sb.Append("  Copropriete: ").Append(Copropriete).Append("\n");
            sb.Append("  Lotissement: ").Append(Lotissement).Append("\n");
            // List members print through List<T>.ToString, which gives the list's type name and
            // not its items, so ToJson is the way to see their contents.
            sb.Append("  Lot: ").Append(Lot).Append("\n");
            sb.Append("  Document: ").Append(Document).Append("\n");
            sb.Append("  DocumentActe: ").Append(DocumentActe).Append("\n");
            sb.Append("  DonneeComplementaire: ").Append(DonneeComplementaire).Append("\n");
            sb.Append("  DelimiterAndAny: ").Append(DelimiterAndAny).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public override string ToJson()
        {
            // Overrides the parent's ToJson. Serializing this runtime object writes the members
            // declared here along with whatever the parent exposes to the serializer.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A parent-type instance that is not a JsonImmeubleType fails the as cast and compares
            // unequal.
            return this.Equals(input as JsonImmeubleType);
        }

        /// <summary>
        /// Returns true if JsonImmeubleType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonImmeubleType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonImmeubleType input)
        {
            if (input == null)
                return false;

            // Parent members are checked first through base.Equals, so a difference there returns
            // false before any member here is read. Object members use the stored object's own
            // Equals. For lists, two nulls are equal, and null never equals an empty list.
            // Otherwise the lists must have the same length and equal items in the same order, so
            // [a, b] does not equal [b, a].
            return 
                base.Equals(input) && 
                (
                    this.Localisation == input.Localisation ||
                    (this.Localisation != null &&
                    this.Localisation.Equals(input.Localisation))
                ) && 
                base.Equals(input) && 
                (
                    this.Copropriete == input.Copropriete ||
                    (this.Copropriete != null &&
                    this.Copropriete.Equals(input.Copropriete))
                ) && 
                base.Equals(input) && 
                (
                    this.Lotissement == input.Lotissement ||
                    (this.Lotissement != null &&
                    this.Lotissement.Equals(input.Lotissement))
                ) && 
                base.Equals(input) && 
                (
                    this.Lot == input.Lot ||
                    this.Lot != null &&
                    input.Lot != null &&
                    this.Lot.SequenceEqual(input.Lot)
                ) && 
                base.Equals(input) && 
                (
                    this.Document == input.Document ||
                    this.Document != null &&
                    input.Document != null &&
                    this.Document.SequenceEqual(input.Document)
                ) && 
                base.Equals(input) && 
                (
                    this.DocumentActe == input.DocumentActe ||
                    this.DocumentActe != null &&
                    input.DocumentActe != null &&
                    this.DocumentActe.SequenceEqual(input.DocumentActe)
                ) && 
                base.Equals(input) && 
                (
                    this.DonneeComplementaire == input.DonneeComplementaire ||
                    this.DonneeComplementaire != null &&
                    input.DonneeComplementaire != null &&
                    this.DonneeComplementaire.SequenceEqual(input.DonneeComplementaire)
                ) && 
                base.Equals(input) && 
                (
                    this.DelimiterAndAny == input.DelimiterAndAny ||
                    this.DelimiterAndAny != null &&
                    input.DelimiterAndAny != null &&
                    this.DelimiterAndAny.SequenceEqual(input.DelimiterAndAny)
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
                // Seeded from the parent's hash instead of 41, so inherited members count too.
                // Each non-null member declared here then applies hash * 59 + memberHash, wrapping
                // on overflow.
                int hashCode = base.GetHashCode();
                if (this.Localisation != null)
                    hashCode = hashCode * 59 + this.Localisation.GetHashCode();
                if (this.Copropriete != null)
                    hashCode = hashCode * 59 + this.Copropriete.GetHashCode();
                if (this.Lotissement != null)
                    hashCode = hashCode * 59 + this.Lotissement.GetHashCode();
                if (this.Lot != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Lot);
                if (this.Document != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Document);
                if (this.DocumentActe != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DocumentActe);
                if (this.DonneeComplementaire != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DonneeComplementaire);
                if (this.DelimiterAndAny != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DelimiterAndAny);
                return hashCode;
            }
        }
    }
}
