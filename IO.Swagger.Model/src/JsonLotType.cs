using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Lot décrivant un bien immobilier au travers de caractéristiques propres. Le lot peut être activé pour communiquer certaines informations (ex : situation 1, situation 2, situation 3, donnée adresse, etc.).  Les types élémentaires utilisés sont explicités dans le ISO/CD 19156.
    /// </summary>
    [DataContract]
        public partial class JsonLotType :  IEquatable<JsonLotType>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonLotType" /> class.
        /// </summary>
        /// <param name="description">Qualité que l&#39;on attribue à un lot ou à la réunion de plusieurs lots pour le désigner. Par exemple : appartement, parking, terre, prairie, etc.  Le choix est restreint à une liste fermée. Pour les immeubles à l&#39;état de projet, une description spécifique est proposée. .</param>
        /// <param name="numero">Numéro ou identifiant du lot attribué par le rédacteur de l&#39;acte et permettant de distinguer un lot d&#39;un autre au sein d&#39;un article. Exemple : Lot A, Lot 1, lot parking n°2, parcelle A.</param>
        /// <param name="assise">assise.</param>
        /// <param name="situation">situation.</param>
        /// <param name="quotesParts">quotesParts.</param>
        /// <param name="appartement">appartement.</param>
        /// <param name="maison">maison.</param>
        /// <param name="garage">garage.</param>
        /// <param name="terrainNonAgricole">terrainNonAgricole.</param>
        /// <param name="localActivite">localActivite.</param>
        /// <param name="bienAgricole">bienAgricole.</param>
        /// <param name="bienViticole">bienViticole.</param>
        /// <param name="immeubleEntier">immeubleEntier.</param>
        /// <param name="divers">divers.</param>
        /// <param name="servitude">Si le rédacteur le juge utile, il peut écrire les servitude(s) dont bénéficie ou est grevé le lot.</param>
        /// <param name="document">Liste des documents joints au formulaire.</param>
        /// <param name="documentActe">Liste des documents concernant, ou issu de l&#39;acte.</param>
        /// <param name="commentaires">commentaires.</param>
        /// <param name="donneeComplementaire">Liste des données complémentaires des lots.</param>
        /// <param name="delimiterAndAny">delimiterAndAny.</param>
        public JsonLotType(object description = default(object), string numero = default(string), object assise = default(object), object situation = default(object), object quotesParts = default(object), object appartement = default(object), object maison = default(object), object garage = default(object), object terrainNonAgricole = default(object), object localActivite = default(object), object bienAgricole = default(object), object bienViticole = default(object), object immeubleEntier = default(object), object divers = default(object), string servitude = default(string), List<JsonDocumentSimpleType> document = default(List<JsonDocumentSimpleType>), List<JsonDocumentActeType> documentActe = default(List<JsonDocumentActeType>), object commentaires = default(object), List<JsonDonneeComplementaireType> donneeComplementaire = default(List<JsonDonneeComplementaireType>), List<object> delimiterAndAny = default(List<object>))
        {
            // Every argument is optional and defaults to null. ToJson drops null members, so a lot
            // built with no arguments serializes as an empty object.
            this.Description = description;
            this.Numero = numero;
            this.Assise = assise;
            this.Situation = situation;
            this.QuotesParts = quotesParts;
            this.Appartement = appartement;
            this.Maison = maison;
            this.Garage = garage;
            this.TerrainNonAgricole = terrainNonAgricole;
            this.LocalActivite = localActivite;
            this.BienAgricole = bienAgricole;
            this.BienViticole = bienViticole;
            this.ImmeubleEntier = immeubleEntier;
            this.Divers = divers;
            this.Servitude = servitude;
            // The four lists are kept by reference, not copied. Adding to the caller's list after
            // construction changes this lot, its JSON output and its equality with other lots.
            this.Document = document;
            this.DocumentActe = documentActe;
            this.Commentaires = commentaires;
            this.DonneeComplementaire = donneeComplementaire;
            this.DelimiterAndAny = delimiterAndAny;
        }
        
        /// <summary>
        /// Qualité que l&#39;on attribue à un lot ou à la réunion de plusieurs lots pour le désigner. Par exemple : appartement, parking, terre, prairie, etc.  Le choix est restreint à une liste fermée. Pour les immeubles à l&#39;état de projet, une description spécifique est proposée. 
        /// </summary>
        /// <value>Qualité que l&#39;on attribue à un lot ou à la réunion de plusieurs lots pour le désigner. Par exemple : appartement, parking, terre, prairie, etc.  Le choix est restreint à une liste fermée. Pour les immeubles à l&#39;état de projet, une description spécifique est proposée. </value>
        [DataMember(Name="description", EmitDefaultValue=false)]
        public object Description { get; set; }

        /// <summary>
        /// Numéro ou identifiant du lot attribué par le rédacteur de l&#39;acte et permettant de distinguer un lot d&#39;un autre au sein d&#39;un article. Exemple : Lot A, Lot 1, lot parking n°2, parcelle A.
        /// </summary>
        /// <value>Numéro ou identifiant du lot attribué par le rédacteur de l&#39;acte et permettant de distinguer un lot d&#39;un autre au sein d&#39;un article. Exemple : Lot A, Lot 1, lot parking n°2, parcelle A.</value>
        [DataMember(Name="numero", EmitDefaultValue=false)]
        public string Numero { get; set; }

        /// <summary>
        /// Gets or Sets Assise
        /// </summary>
        [DataMember(Name="assise", EmitDefaultValue=false)]
        public object Assise { get; set; }

        /// <summary>
        /// Gets or Sets Situation
        /// </summary>
        [DataMember(Name="situation", EmitDefaultValue=false)]
        public object Situation { get; set; }

        /// <summary>
        /// Gets or Sets QuotesParts
        /// </summary>
        [DataMember(Name="quotesParts", EmitDefaultValue=false)]
        public object QuotesParts { get; set; }

        /// <summary>
        /// Gets or Sets Appartement
        /// </summary>
        [DataMember(Name="appartement", EmitDefaultValue=false)]
        public object Appartement { get; set; }

        /// <summary>
        /// Gets or Sets Maison
        /// </summary>
        [DataMember(Name="maison", EmitDefaultValue=false)]
        public object Maison { get; set; }

        /// <summary>
        /// Gets or Sets Garage
        /// </summary>
        [DataMember(Name="garage", EmitDefaultValue=false)]
        public object Garage { get; set; }

        /// <summary>
        /// Gets or Sets TerrainNonAgricole
        /// </summary>
        [DataMember(Name="terrainNonAgricole", EmitDefaultValue=false)]
        public object TerrainNonAgricole { get; set; }

        /// <summary>
        /// Gets or Sets LocalActivite
        /// </summary>
        [DataMember(Name="localActivite", EmitDefaultValue=false)]
        public object LocalActivite { get; set; }

        /// <summary>
        /// Gets or Sets BienAgricole
        /// </summary>
        [DataMember(Name="bienAgricole", EmitDefaultValue=false)]
        public object BienAgricole { get; set; }

        /// <summary>
        /// Gets or Sets BienViticole
        /// </summary>
        [DataMember(Name="bienViticole", EmitDefaultValue=false)]
        public object BienViticole { get; set; }

        /// <summary>
        /// Gets or Sets ImmeubleEntier
        /// </summary>
        [DataMember(Name="immeubleEntier", EmitDefaultValue=false)]
        public object ImmeubleEntier { get; set; }

        /// <summary>
        /// Gets or Sets Divers
        /// </summary>
        [DataMember(Name="divers", EmitDefaultValue=false)]
        public object Divers { get; set; }

        /// <summary>
        /// Si le rédacteur le juge utile, il peut écrire les servitude(s) dont bénéficie ou est grevé le lot
        /// </summary>
        /// <value>Si le rédacteur le juge utile, il peut écrire les servitude(s) dont bénéficie ou est grevé le lot</value>
        [DataMember(Name="servitude", EmitDefaultValue=false)]
        public string Servitude { get; set; }

        /// <summary>
        /// Liste des documents joints au formulaire
        /// </summary>
        /// <value>Liste des documents joints au formulaire</value>
        [DataMember(Name="document", EmitDefaultValue=false)]
        public List<JsonDocumentSimpleType> Document { get; set; }

        /// <summary>
        /// Liste des documents concernant, ou issu de l&#39;acte
        /// </summary>
        /// <value>Liste des documents concernant, ou issu de l&#39;acte</value>
        [DataMember(Name="documentActe", EmitDefaultValue=false)]
        public List<JsonDocumentActeType> DocumentActe { get; set; }

        /// <summary>
        /// Gets or Sets Commentaires
        /// </summary>
        [DataMember(Name="commentaires", EmitDefaultValue=false)]
        public object Commentaires { get; set; }

        /// <summary>
        /// Liste des données complémentaires des lots
        /// </summary>
        /// <value>Liste des données complémentaires des lots</value>
        [DataMember(Name="donneeComplementaire", EmitDefaultValue=false)]
        public List<JsonDonneeComplementaireType> DonneeComplementaire { get; set; }

        /// <summary>
        /// Gets or Sets DelimiterAndAny
        /// </summary>
        [DataMember(Name="delimiterAndAny", EmitDefaultValue=false)]
        public List<object> DelimiterAndAny { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonLotType {\n");
            // Object-typed members print through their runtime type's ToString. A null member
            // prints nothing after its label.
            sb.Append("  Description: ").Append(Description).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  Assise: ").Append(Assise).Append("\n");
            sb.Append("  Situation: ").Append(Situation).Append("\n");
            sb.Append("  QuotesParts: ").Append(QuotesParts).Append("\n");
            sb.Append("  Appartement: ").Append(Appartement).Append("\n");
            sb.Append("  Maison: ").Append(Maison).Append("\n");
            sb.Append("  Garage: ").Append(Garage).Append("\n");
            sb.Append("  TerrainNonAgricole: ").Append(TerrainNonAgricole).Append("\n");
            sb.Append("  LocalActivite: ").Append(LocalActivite).Append("\n");
            sb.Append("  BienAgricole: ").Append(BienAgricole).Append("\n");
            sb.Append("  BienViticole: ").Append(BienViticole).Append("\n");
            sb.Append("  ImmeubleEntier: ").Append(ImmeubleEntier).Append("\n");
            sb.Append("  Divers: ").Append(Divers).Append("\n");
            sb.Append("  Servitude: ").Append(Servitude).Append("\n");
            // List members print through List<T>.ToString, which gives the list's type name, not
            // its elements or count.
            sb.Append("  Document: ").Append(Document).Append("\n");
            sb.Append("  DocumentActe: ").Append(DocumentActe).Append("\n");
            sb.Append("  Commentaires: ").Append(Commentaires).Append("\n");
            sb.Append("  DonneeComplementaire: ").Append(DonneeComplementaire).Append("\n");
            sb.Append("  DelimiterAndAny: ").Append(DelimiterAndAny).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // With [DataContract], only [DataMember] properties are written, under their declared
            // camelCase names. A member left null is dropped from the output, but an empty list is
            // still written as [].
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null for a null argument or for an instance of any other type, and
            // the typed overload then returns false.
            return this.Equals(input as JsonLotType);
        }

        /// <summary>
        /// Returns true if JsonLotType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonLotType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonLotType input)
        {
            if (input == null)
                return false;

            // Members are checked in declaration order, and the first mismatch ends the check. For
            // object-typed members, == is a reference test; the fallback calls the runtime type's
            // Equals, so two distinct objects match only if that type defines value equality.
            // Servitude and Numero are compared as ordinal, case-sensitive strings, so "Lot A"
            // differs from "lot A". The four lists match when both are null, or when both hold
            // equal elements in the same order, each compared with its element type's Equals. A
            // null list never equals an empty one, and [a, b] differs from [b, a].
            return 
                (
                    this.Description == input.Description ||
                    (this.Description != null &&
                    this.Description.Equals(input.Description))
                ) && 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
                ) && 
                (
                    this.Assise == input.Assise ||
                    (this.Assise != null &&
                    this.Assise.Equals(input.Assise))
                ) && 
                (
                    this.Situation == input.Situation ||
                    (this.Situation != null &&
                    this.Situation.Equals(input.Situation))
                ) && 
                (
                    this.QuotesParts == input.QuotesParts ||
                    (this.QuotesParts != null &&
                    this.QuotesParts.Equals(input.QuotesParts))
                ) && 
                (
                    this.Appartement == input.Appartement ||
                    (this.Appartement != null &&
                    this.Appartement.Equals(input.Appartement))
                ) && 
                (
                    this.Maison == input.Maison ||
                    (this.Maison != null &&
                    this.Maison.Equals(input.Maison))
                ) && 
                (
                    this.Garage == input.Garage ||
                    (this.Garage != null &&
                    this.Garage.Equals(input.Garage))
                ) && 
                (
                    this.TerrainNonAgricole == input.TerrainNonAgricole ||
                    (this.TerrainNonAgricole != null &&
                    this.TerrainNonAgricole.Equals(input.TerrainNonAgricole))
                ) && 
                (
                    this.LocalActivite == input.LocalActivite ||
                    (this.LocalActivite != null &&
                    this.LocalActivite.Equals(input.LocalActivite))
                ) && 
                (
                    this.BienAgricole == input.BienAgricole ||
                    (this.BienAgricole != null &&
                    this.BienAgricole.Equals(input.BienAgricole))
                ) && 
                (
                    this.BienViticole == input.BienViticole ||
                    (this.BienViticole != null &&
                    this.BienViticole.Equals(input.BienViticole))
                ) && 
                (
                    this.ImmeubleEntier == input.ImmeubleEntier ||
                    (this.ImmeubleEntier != null &&
                    this.ImmeubleEntier.Equals(input.ImmeubleEntier))
                ) && 
                (
                    this.Divers == input.Divers ||
                    (this.Divers != null &&
                    this.Divers.Equals(input.Divers))
                ) && 
                (
                    this.Servitude == input.Servitude ||
                    (this.Servitude != null &&
                    this.Servitude.Equals(input.Servitude))
                ) && 
                (
                    this.Document == input.Document ||
                    this.Document != null &&
                    input.Document != null &&
                    this.Document.SequenceEqual(input.Document)
                ) && 
                (
                    this.DocumentActe == input.DocumentActe ||
                    this.DocumentActe != null &&
                    input.DocumentActe != null &&
                    this.DocumentActe.SequenceEqual(input.DocumentActe)
                ) && 
                (
                    this.Commentaires == input.Commentaires ||
                    (this.Commentaires != null &&
                    this.Commentaires.Equals(input.Commentaires))
                ) && 
                (
                    this.DonneeComplementaire == input.DonneeComplementaire ||
                    this.DonneeComplementaire != null &&
                    input.DonneeComplementaire != null &&
                    this.DonneeComplementaire.SequenceEqual(input.DonneeComplementaire)
                ) && 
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
            // Wrapping happens routinely here. With the first five members set, the seed part
            // alone is 41 * 59^5 = 29,311,896,259, well past int.MaxValue (2,147,483,647). In a
            // checked context this would throw OverflowException.
            unchecked // Overflow is fine, just wrap
            {
                // Each non-null member is folded in as hash * 59 + member hash, in declaration
                // order. A lot with every member null hashes to 41, and one with only Description
                // set hashes to 2419 plus Description's hash. Reordering these steps changes every
                // resulting value but not which lots are equal.
                int hashCode = 41;
                // Object-typed members contribute their runtime type's GetHashCode, so the result
                // depends on what was stored in them, for example a string or a parsed JSON value.
                if (this.Description != null)
                    hashCode = hashCode * 59 + this.Description.GetHashCode();
                if (this.Numero != null)
                    hashCode = hashCode * 59 + this.Numero.GetHashCode();
                if (this.Assise != null)
                    hashCode = hashCode * 59 + this.Assise.GetHashCode();
                if (this.Situation != null)
                    hashCode = hashCode * 59 + this.Situation.GetHashCode();
                if (this.QuotesParts != null)
                    hashCode = hashCode * 59 + this.QuotesParts.GetHashCode();
                if (this.Appartement != null)
                    hashCode = hashCode * 59 + this.Appartement.GetHashCode();
                if (this.Maison != null)
                    hashCode = hashCode * 59 + this.Maison.GetHashCode();
                if (this.Garage != null)
                    hashCode = hashCode * 59 + this.Garage.GetHashCode();
                if (this.TerrainNonAgricole != null)
                    hashCode = hashCode * 59 + this.TerrainNonAgricole.GetHashCode();
                if (this.LocalActivite != null)
                    hashCode = hashCode * 59 + this.LocalActivite.GetHashCode();
                if (this.BienAgricole != null)
                    hashCode = hashCode * 59 + this.BienAgricole.GetHashCode();
                if (this.BienViticole != null)
                    hashCode = hashCode * 59 + this.BienViticole.GetHashCode();
                if (this.ImmeubleEntier != null)
                    hashCode = hashCode * 59 + this.ImmeubleEntier.GetHashCode();
                if (this.Divers != null)
                    hashCode = hashCode * 59 + this.Divers.GetHashCode();
                // String hashes can differ from one process to the next (they do on .NET Core), so
                // the combined value is only meaningful within a single run and is not suited for
                // storing.
                if (this.Servitude != null)
                    hashCode = hashCode * 59 + this.Servitude.GetHashCode();
                if (this.Document != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Document);
                if (this.DocumentActe != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DocumentActe);
                if (this.Commentaires != null)
                    hashCode = hashCode * 59 + this.Commentaires.GetHashCode();
                if (this.DonneeComplementaire != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DonneeComplementaire);
                if (this.DelimiterAndAny != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DelimiterAndAny);
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // No results are ever produced, so every lot validates. This includes a lot with no
            // description or numero, and one with several property kinds such as Appartement and
            // Maison set at once.
            yield break;
        }
    }
}
