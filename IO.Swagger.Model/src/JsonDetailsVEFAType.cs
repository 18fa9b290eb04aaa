using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model {
    /// <summary>
    /// Informations communes aux types d&#x27;actes VEFA et VNEF (dans un contrat foncier 6 et 10).
    /// </summary>
    [DataContract]
        public class JsonDetailsVEFAType :  IEquatable<JsonDetailsVEFAType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDetailsVEFAType" /> class.
        /// </summary>
        /// <param name="numeroCommercial">Numéro de programme commercial.</param>
        /// <param name="dateAchevement">Date prévisionelle d&#x27;achèvement des fondations au format AAAAMMJJ.</param>
        /// <param name="dateLivraison">dateLivraison.</param>
        /// <param name="echelonnement">Un minimum de trois échelonnements est requis..</param>
        /// <param name="tauxTVA">Taux en pourcentage entier de la TVA frappant l&#x27;immeuble..</param>
        /// <param name="delimiterAndAny">Début de l&#x27;élément immeuble à trois niveaux de complexité (utilisé pour la TVA ou la localisation pour les immeubles complexes).</param>
        public JsonDetailsVEFAType(string numeroCommercial = default(string), decimal? dateAchevement = default(decimal?), JsonDateAvecPrecisionType dateLivraison = default(JsonDateAvecPrecisionType), List<JsonEchelonnementType> echelonnement = default(List<JsonEchelonnementType>), decimal? tauxTVA = default(decimal?), List<object> delimiterAndAny = default(List<object>))
        {
            // Every argument is optional. Properties not supplied stay at their defaults and are
            // omitted from the JSON, because EmitDefaultValue is false on every member.
            this.NumeroCommercial = numeroCommercial;
            this.DateAchevement = dateAchevement;
            this.DateLivraison = dateLivraison;
            // Both lists are stored by reference, not copied, so the caller and this object share
            // them.
            this.Echelonnement = echelonnement;
            this.TauxTVA = tauxTVA;
            this.DelimiterAndAny = delimiterAndAny;
        }

        /// <summary>
        /// Numéro de programme commercial
        /// </summary>
        /// <value>Numéro de programme commercial</value>
        [DataMember(Name="numeroCommercial", EmitDefaultValue=false)]
        public string NumeroCommercial { get; set; }

        /// <summary>
        /// Date prévisionelle d&#x27;achèvement des fondations au format AAAAMMJJ
        /// </summary>
        /// <value>Date prévisionelle d&#x27;achèvement des fondations au format AAAAMMJJ</value>
        [DataMember(Name="dateAchevement", EmitDefaultValue=false)]
        public decimal? DateAchevement { get; set; }

        /// <summary>
        /// Gets or Sets DateLivraison
        /// </summary>
        [DataMember(Name="dateLivraison", EmitDefaultValue=false)]
        public JsonDateAvecPrecisionType DateLivraison { get; set; }

        /// <summary>
        /// Un minimum de trois échelonnements est requis.
        /// </summary>
        /// <value>Un minimum de trois échelonnements est requis.</value>
        [DataMember(Name="echelonnement", EmitDefaultValue=false)]
        public List<JsonEchelonnementType> Echelonnement { get; set; }

        /// <summary>
        /// Taux en pourcentage entier de la TVA frappant l&#x27;immeuble.
        /// </summary>
        /// <value>Taux en pourcentage entier de la TVA frappant l&#x27;immeuble.</value>
        [DataMember(Name="tauxTVA", EmitDefaultValue=false)]
        public decimal? TauxTVA { get; set; }

        /// <summary>
        /// Début de l&#x27;élément immeuble à trois niveaux de complexité (utilisé pour la TVA ou la localisation pour les immeubles complexes)
        /// </summary>
        /// <value>Début de l&#x27;élément immeuble à trois niveaux de complexité (utilisé pour la TVA ou la localisation pour les immeubles complexes)</value>
        [DataMember(Name="delimiterAndAny", EmitDefaultValue=false)]
        public List<object> DelimiterAndAny { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each property prints on its own indented line. Null values print as an empty value
            // after the label. Echelonnement and DelimiterAndAny print the List<T> type name, not
            // their items.
            var sb = new StringBuilder();
            sb.Append("class JsonDetailsVEFAType {\n");
            sb.Append("  NumeroCommercial: ").Append(NumeroCommercial).Append("\n");
            sb.Append("  DateAchevement: ").Append(DateAchevement).Append("\n");
            sb.Append("  DateLivraison: ").Append(DateLivraison).Append("\n");
            sb.Append("  Echelonnement: ").Append(Echelonnement).Append("\n");
            sb.Append("  TauxTVA: ").Append(TauxTVA).Append("\n");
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
            // The JSON keys follow the DataMember names. Null members are not written. A TauxTVA
            // of 0 is still written, because only null is the default for decimal?.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument, or an argument of another type, fails the "as" cast and is never
            // equal.
            return Equals(input as JsonDetailsVEFAType);
        }

        /// <summary>
        /// Returns true if JsonDetailsVEFAType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDetailsVEFAType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDetailsVEFAType input)
        {
            if (input == null)
                return false;

            // NumeroCommercial uses string.Equals, which is ordinal and case-sensitive, so "A12"
            // does not equal "a12". The decimal fields compare by value, so 20.0m equals 20m. For
            // Echelonnement and DelimiterAndAny, two nulls are equal and exactly one null is
            // unequal. Otherwise the lists need the same length and equal items in the same order;
            // the same steps listed in a different order compare unequal.
            return 
                (
                    this.NumeroCommercial == input.NumeroCommercial ||
                    (this.NumeroCommercial != null &&
                    this.NumeroCommercial.Equals(input.NumeroCommercial))
                ) && 
                (
                    this.DateAchevement == input.DateAchevement ||
                    (this.DateAchevement != null &&
                    this.DateAchevement.Equals(input.DateAchevement))
                ) && 
                (
                    this.DateLivraison == input.DateLivraison ||
                    (this.DateLivraison != null &&
                    this.DateLivraison.Equals(input.DateLivraison))
                ) && 
                (
                    this.Echelonnement == input.Echelonnement ||
                    this.Echelonnement != null &&
                    input.Echelonnement != null &&
                    this.Echelonnement.SequenceEqual(input.Echelonnement)
                ) && 
                (
                    this.TauxTVA == input.TauxTVA ||
                    (this.TauxTVA != null &&
                    this.TauxTVA.Equals(input.TauxTVA))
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
            unchecked // Overflow is fine, just wrap
            {
                // Seed 41, multiplier 59, applied only to fields that are not null. If only
                // TauxTVA is set, the hash is 41*59 + h = 2419 + h. If only DateAchevement is set
                // with the same decimal, the hash is the same 2419 + h, because a null field
                // leaves the hash unchanged.
                int hashCode = 41;
                // NumeroCommercial (string) 
                if (this.NumeroCommercial != null)
                    hashCode = (hashCode * 59) + this.NumeroCommercial.GetHashCode();
                // DateAchevement (decimal?) 
                if (this.DateAchevement != null)
                    hashCode = (hashCode * 59) + this.DateAchevement.GetHashCode();
                // DateLivraison (JsonDateAvecPrecisionType) 
                if (this.DateLivraison != null)
                    hashCode = (hashCode * 59) + this.DateLivraison.GetHashCode();
                // Echelonnement (List<JsonEchelonnementType>) 
                if (this.Echelonnement != null)
                    hashCode = (hashCode * 59) + ListHash.Of(this.Echelonnement);
                // TauxTVA (decimal?) 
                if (this.TauxTVA != null)
                    hashCode = (hashCode * 59) + this.TauxTVA.GetHashCode();
                // DelimiterAndAny (List<object>) 
                if (this.DelimiterAndAny != null)
                    hashCode = (hashCode * 59) + ListHash.Of(this.DelimiterAndAny);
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
            // This method always yields an empty sequence, so this object passes validation
            // whatever its fields hold.
            yield break;
        }
    }

}
