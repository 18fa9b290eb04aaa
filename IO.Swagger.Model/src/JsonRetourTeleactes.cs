using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using IO.Swagger.Client;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// JsonRetourTeleactes
    /// </summary>
    [DataContract]
    public class JsonRetourTeleactes : IEquatable<JsonRetourTeleactes>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonRetourTeleactes" /> class.
        /// </summary>
        /// <param name="retourTeleactesId">RetourTeleactesId.</param>
        /// <param name="typeRetour">TypeRetour.</param>
        /// <param name="nomFicRetour">NomFicRetour.</param>
        /// <param name="typeProduit">TypeProduit.</param>
        /// <param name="produitId">ProduitId.</param>
        /// <param name="dateMajFichier">DateMajFichier.</param>
        /// <param name="dateIntegration">DateIntegration.</param>
        /// <param name="redacteur">Redacteur.</param>
        /// <param name="message">Message.</param>
        public JsonRetourTeleactes(decimal? retourTeleactesId = null, JsonTypeRetour typeRetour = default(JsonTypeRetour), string nomFicRetour = null, string typeProduit = null, decimal? produitId = null, string dateMajFichier = null, string dateIntegration = null, string redacteur = null, string message = null)
        {
            // TypeRetour falls back to default(JsonTypeRetour) rather than null when not passed.
            // The two dates stay plain strings with no parsing, so their format is whatever the
            // caller or the service supplies.
            RetourTeleactesId = retourTeleactesId;
            TypeRetour = typeRetour;
            NomFicRetour = nomFicRetour;
            TypeProduit = typeProduit;
            ProduitId = produitId;
            DateMajFichier = dateMajFichier;
            DateIntegration = dateIntegration;
            Redacteur = redacteur;
            Message = message;
        }
        
        /// <summary>
        /// Gets or Sets RetourTeleactesId
        /// </summary>
        [DataMember(Name="retourTeleactesId", EmitDefaultValue=false)]
        public decimal? RetourTeleactesId { get; set; }

        /// <summary>
        /// Gets or Sets TypeRetour
        /// </summary>
        [DataMember(Name="typeRetour", EmitDefaultValue=false)]
        public JsonTypeRetour TypeRetour { get; set; }

        /// <summary>
        /// Gets or Sets NomFicRetour
        /// </summary>
        [DataMember(Name="nomFicRetour", EmitDefaultValue=false)]
        public string NomFicRetour { get; set; }

        /// <summary>
        /// Gets or Sets TypeProduit
        /// </summary>
        [DataMember(Name="typeProduit", EmitDefaultValue=false)]
        public string TypeProduit { get; set; }

        /// <summary>
        /// Gets or Sets ProduitId
        /// </summary>
        [DataMember(Name="produitId", EmitDefaultValue=false)]
        public decimal? ProduitId { get; set; }

        /// <summary>
        /// Gets or Sets DateMajFichier
        /// </summary>
        [DataMember(Name="dateMajFichier", EmitDefaultValue=false)]
        public string DateMajFichier { get; set; }

        /// <summary>
        /// Gets or Sets DateIntegration
        /// </summary>
        [DataMember(Name="dateIntegration", EmitDefaultValue=false)]
        public string DateIntegration { get; set; }

        /// <summary>
        /// Gets or Sets Redacteur
        /// </summary>
        [DataMember(Name="redacteur", EmitDefaultValue=false)]
        public string Redacteur { get; set; }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [DataMember(Name="message", EmitDefaultValue=false)]
        public string Message { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null members append nothing. Decimals print with their own scale, so 5.0m shows as
            // "5.0" and 5m as "5".
            var sb = new StringBuilder();
            sb.Append("class JsonRetourTeleactes {\n");
            sb.Append("  RetourTeleactesId: ").Append(RetourTeleactesId).Append("\n");
            sb.Append("  TypeRetour: ").Append(TypeRetour).Append("\n");
            sb.Append("  NomFicRetour: ").Append(NomFicRetour).Append("\n");
            sb.Append("  TypeProduit: ").Append(TypeProduit).Append("\n");
            sb.Append("  ProduitId: ").Append(ProduitId).Append("\n");
            sb.Append("  DateMajFichier: ").Append(DateMajFichier).Append("\n");
            sb.Append("  DateIntegration: ").Append(DateIntegration).Append("\n");
            sb.Append("  Redacteur: ").Append(Redacteur).Append("\n");
            sb.Append("  Message: ").Append(Message).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
        
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Members equal to their type's default are omitted. That covers null strings and ids,
            // and also a TypeRetour left at default(JsonTypeRetour), which then does not appear in
            // the JSON at all.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Objects of any other type become null through the as cast and compare unequal.
            return this.Equals(input as JsonRetourTeleactes);
        }

        /// <summary>
        /// Returns true if JsonRetourTeleactes instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonRetourTeleactes to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonRetourTeleactes input)
        {
            // A null argument is never equal.
            if (input == null)
                return false;

            // Ids compare as decimals by value, so 12m and 12.0m are equal. Dates are compared as
            // raw text, so two spellings of the same day are unequal. TypeRetour is compared
            // through its own == and then Equals.
            return 
                (
                    this.RetourTeleactesId == input.RetourTeleactesId ||
                    (this.RetourTeleactesId != null &&
                    this.RetourTeleactesId.Equals(input.RetourTeleactesId))
                ) && 
                (
                    this.TypeRetour == input.TypeRetour ||
                    this.TypeRetour.Equals(input.TypeRetour)
                ) && 
                (
                    this.NomFicRetour == input.NomFicRetour ||
                    (this.NomFicRetour != null &&
                    this.NomFicRetour.Equals(input.NomFicRetour))
                ) && 
                (
                    this.TypeProduit == input.TypeProduit ||
                    (this.TypeProduit != null &&
                    this.TypeProduit.Equals(input.TypeProduit))
                ) && 
                (
                    this.ProduitId == input.ProduitId ||
                    (this.ProduitId != null &&
                    this.ProduitId.Equals(input.ProduitId))
                ) && 
                (
                    this.DateMajFichier == input.DateMajFichier ||
                    (this.DateMajFichier != null &&
                    this.DateMajFichier.Equals(input.DateMajFichier))
                ) && 
                (
                    this.DateIntegration == input.DateIntegration ||
                    (this.DateIntegration != null &&
                    this.DateIntegration.Equals(input.DateIntegration))
                ) && 
                (
                    this.Redacteur == input.Redacteur ||
                    (this.Redacteur != null &&
                    this.Redacteur.Equals(input.Redacteur))
                ) && 
                (
                    this.Message == input.Message ||
                    (this.Message != null &&
                    this.Message.Equals(input.Message))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-add wrap instead of throwing under builds with overflow
            // checking on.
            unchecked // Overflow is fine, just wrap
            {
                // TypeRetour is always mixed in, unlike the nullable members. With every other
                // member null, the result is 41 * 59 + t = 2419 + t, where t is TypeRetour's hash.
                // Equal decimals such as 12m and 12.0m hash alike, as Equals requires.
                int hashCode = 41;
                if (this.RetourTeleactesId != null)
                    hashCode = hashCode * 59 + this.RetourTeleactesId.GetHashCode();
                hashCode = hashCode * 59 + this.TypeRetour.GetHashCode();
                if (this.NomFicRetour != null)
                    hashCode = hashCode * 59 + this.NomFicRetour.GetHashCode();
                if (this.TypeProduit != null)
                    hashCode = hashCode * 59 + this.TypeProduit.GetHashCode();
                if (this.ProduitId != null)
                    hashCode = hashCode * 59 + this.ProduitId.GetHashCode();
                if (this.DateMajFichier != null)
                    hashCode = hashCode * 59 + this.DateMajFichier.GetHashCode();
                if (this.DateIntegration != null)
                    hashCode = hashCode * 59 + this.DateIntegration.GetHashCode();
                if (this.Redacteur != null)
                    hashCode = hashCode * 59 + this.Redacteur.GetHashCode();
                if (this.Message != null)
                    hashCode = hashCode * 59 + this.Message.GetHashCode();
                // String hashes can change between process runs, so the result is only good in
                // memory.
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rule is checked and no member has a validation attribute, so validation always
            // succeeds.
            yield break;
        }
    }

}
