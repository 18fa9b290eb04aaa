using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// acte + infos formalités
    /// </summary>
    [DataContract]
    public partial class JsonActeRegistreFormalite : IEquatable<JsonActeRegistreFormalite>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActeRegistreFormalite" /> class.
        /// </summary>
        /// <param name="acteMeta">acteMeta.</param>
        /// <param name="parapheur">parapheur.</param>
        /// <param name="acte">acte (required).</param>
        /// <param name="dossier">dossier.</param>
        /// <param name="repertoire">repertoire.</param>
        /// <param name="formalites">formalites (required).</param>
        /// <param name="typeRechercheSuivi">A réaliser Rapport rapide calcul à partir précédent.</param>
        /// <param name="bureaux">liste identifiants (libellé + id) de formalités sur les bureaux.</param>
        /// <param name="teleacte">teleacte.</param>
        public JsonActeRegistreFormalite(JsonActeMeta acteMeta = default(JsonActeMeta), JsonParapheur parapheur = default(JsonParapheur), JsonActe acte = default(JsonActe), JsonDossier dossier = default(JsonDossier), JsonRepertoire repertoire = default(JsonRepertoire), List<JsonFormalite> formalites = default(List<JsonFormalite>), JsonTypeRechercheSuivi typeRechercheSuivi = default(JsonTypeRechercheSuivi), List<string> bureaux = default(List<string>), string teleacte = default(string))
        {
            // Arguments default to null, acte and formalites included, and are stored as given.
            // The two lists are kept by reference, so later changes the caller makes to them show
            // up in this model, its JSON and its equality.
            this.ActeMeta = acteMeta;
            this.Parapheur = parapheur;
            this.Acte = acte;
            this.Dossier = dossier;
            this.Repertoire = repertoire;
            this.Formalites = formalites;
            this.TypeRechercheSuivi = typeRechercheSuivi;
            this.Bureaux = bureaux;
            this.Teleacte = teleacte;
        }
        
        /// <summary>
        /// Gets or Sets ActeMeta
        /// </summary>
        [DataMember(Name="acteMeta", EmitDefaultValue=false)]
        public JsonActeMeta ActeMeta { get; set; }

        /// <summary>
        /// Gets or Sets Parapheur
        /// </summary>
        [DataMember(Name="parapheur", EmitDefaultValue=false)]
        public JsonParapheur Parapheur { get; set; }

        /// <summary>
        /// Gets or Sets Acte
        /// </summary>
        [DataMember(Name="acte", EmitDefaultValue=false)]
        public JsonActe Acte { get; set; }

        /// <summary>
        /// Gets or Sets Dossier
        /// </summary>
        [DataMember(Name="dossier", EmitDefaultValue=false)]
        public JsonDossier Dossier { get; set; }

        /// <summary>
        /// Gets or Sets Repertoire
        /// </summary>
        [DataMember(Name="repertoire", EmitDefaultValue=false)]
        public JsonRepertoire Repertoire { get; set; }

        /// <summary>
        /// Gets or Sets Formalites
        /// </summary>
        [DataMember(Name="formalites", EmitDefaultValue=false)]
        public List<JsonFormalite> Formalites { get; set; }

        /// <summary>
        /// A réaliser Rapport rapide calcul à partir précédent
        /// </summary>
        /// <value>A réaliser Rapport rapide calcul à partir précédent</value>
        [DataMember(Name="typeRechercheSuivi", EmitDefaultValue=false)]
        public JsonTypeRechercheSuivi TypeRechercheSuivi { get; set; }

        /// <summary>
        /// liste identifiants (libellé + id) de formalités sur les bureaux
        /// </summary>
        /// <value>liste identifiants (libellé + id) de formalités sur les bureaux</value>
        [DataMember(Name="bureaux", EmitDefaultValue=false)]
        public List<string> Bureaux { get; set; }

        /// <summary>
        /// Gets or Sets Teleacte
        /// </summary>
        [DataMember(Name="teleacte", EmitDefaultValue=false)]
        public string Teleacte { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonActeRegistreFormalite {\n");
            sb.Append("  ActeMeta: ").Append(ActeMeta).Append("\n");
            sb.Append("  Parapheur: ").Append(Parapheur).Append("\n");
            sb.Append("  Acte: ").Append(Acte).Append("\n");
            sb.Append("  Dossier: ").Append(Dossier).Append("\n");
            sb.Append("  Repertoire: ").Append(Repertoire).Append("\n");
            // List<T>.ToString returns the type name, so Formalites and Bureaux print as their
            // type, not their elements. A null list prints nothing.
            sb.Append("  Formalites: ").Append(Formalites).Append("\n");
            sb.Append("  TypeRechercheSuivi: ").Append(TypeRechercheSuivi).Append("\n");
            sb.Append("  Bureaux: ").Append(Bureaux).Append("\n");
            sb.Append("  Teleacte: ").Append(Teleacte).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Keys follow the DataMember names. Null properties, null lists included, are omitted,
            // while an empty list is written as []. Nested objects are serialized by Newtonsoft
            // from their own types.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Anything that is not a JsonActeRegistreFormalite, or is null, compares unequal.
            return this.Equals(input as JsonActeRegistreFormalite);
        }

        /// <summary>
        /// Returns true if JsonActeRegistreFormalite instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActeRegistreFormalite to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActeRegistreFormalite input)
        {
            // A null argument is never equal.
            if (input == null)
                return false;

            // Single-valued fields match when both are null or when this side Equals the other.
            // The two lists match when they are the same reference, or when both are non-null and
            // hold equal elements in the same order. Two empty lists are equal, an empty list and
            // a null one are not, and ["A","B"] differs from ["B","A"].
            return 
                (
                    this.ActeMeta == input.ActeMeta ||
                    (this.ActeMeta != null &&
                    this.ActeMeta.Equals(input.ActeMeta))
                ) && 
                (
                    this.Parapheur == input.Parapheur ||
                    (this.Parapheur != null &&
                    this.Parapheur.Equals(input.Parapheur))
                ) && 
                (
                    this.Acte == input.Acte ||
                    (this.Acte != null &&
                    this.Acte.Equals(input.Acte))
                ) && 
                (
                    this.Dossier == input.Dossier ||
                    (this.Dossier != null &&
                    this.Dossier.Equals(input.Dossier))
                ) && 
                (
                    this.Repertoire == input.Repertoire ||
                    (this.Repertoire != null &&
                    this.Repertoire.Equals(input.Repertoire))
                ) && 
                (
                    this.Formalites == input.Formalites ||
                    this.Formalites != null &&
                    input.Formalites != null &&
                    this.Formalites.SequenceEqual(input.Formalites)
                ) && 
                (
                    this.TypeRechercheSuivi == input.TypeRechercheSuivi ||
                    (this.TypeRechercheSuivi != null &&
                    this.TypeRechercheSuivi.Equals(input.TypeRechercheSuivi))
                ) && 
                (
                    this.Bureaux == input.Bureaux ||
                    this.Bureaux != null &&
                    input.Bureaux != null &&
                    this.Bureaux.SequenceEqual(input.Bureaux)
                ) && 
                (
                    this.Teleacte == input.Teleacte ||
                    (this.Teleacte != null &&
                    this.Teleacte.Equals(input.Teleacte))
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
                // The hash uses the same scheme as the other models: 41, then hash * 59 +
                // fieldHash for each non-null field in declaration order. With one non-null field
                // of hash h the result is 2419 + h.
                int hashCode = 41;
                if (this.ActeMeta != null)
                    hashCode = hashCode * 59 + this.ActeMeta.GetHashCode();
                if (this.Parapheur != null)
                    hashCode = hashCode * 59 + this.Parapheur.GetHashCode();
                if (this.Acte != null)
                    hashCode = hashCode * 59 + this.Acte.GetHashCode();
                if (this.Dossier != null)
                    hashCode = hashCode * 59 + this.Dossier.GetHashCode();
                if (this.Repertoire != null)
                    hashCode = hashCode * 59 + this.Repertoire.GetHashCode();
                if (this.Formalites != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Formalites);
                if (this.TypeRechercheSuivi != null)
                    hashCode = hashCode * 59 + this.TypeRechercheSuivi.GetHashCode();
                if (this.Bureaux != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Bureaux);
                if (this.Teleacte != null)
                    hashCode = hashCode * 59 + this.Teleacte.GetHashCode();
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
            // Reports no errors, so acte and formalites may be null and the instance still
            // validates.
            yield break;
        }
    }

}
