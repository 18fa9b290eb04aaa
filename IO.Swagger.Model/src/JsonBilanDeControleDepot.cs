/*
 * Holds one nested JsonBilanDeControleControl result, a string-keyed map of further such results,
 * two nullable flags and two lists of JsonReferenceProduit, as a serializable data object. The
 * constructor stores what it is given; the members then expose it for Newtonsoft.Json output, a
 * readable ToString, and value equality with a matching hash. Equals and GetHashCode go over the
 * same six properties in the same order. The map is where they differ in method: Equals compares
 * it in enumeration order, while the hash ignores order. Validation yields no results.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// BilanDeControle
    /// </summary>
    [DataContract]
    public class JsonBilanDeControleDepot : IEquatable<JsonBilanDeControleDepot>, IValidatableObject
    { 

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonBilanDeControleDepot" /> class.
        /// </summary>
        /// <param name="bilanDeControleDepot">bilanDeControleDepot.</param>
        /// <param name="bilandeControleProduit">bilandeControleProduit.</param>
        /// <param name="positif">positif.</param>
        /// <param name="avertissement">avertissement.</param>
        /// <param name="listeReferenceProduitAvecErreur">listeReferenceProduitAvecErreur.</param>
        /// <param name="listeReferenceProduitAvecAvertissement">listeReferenceProduitAvecAvertissement.</param>
        public JsonBilanDeControleDepot(JsonBilanDeControleControl bilanDeControleDepot = default(JsonBilanDeControleControl), Dictionary<string, JsonBilanDeControleControl> bilandeControleProduit = default(Dictionary<string, JsonBilanDeControleControl>), bool? positif = default(bool?), bool? avertissement = default(bool?), List<JsonReferenceProduit> listeReferenceProduitAvecErreur = default(List<JsonReferenceProduit>), List<JsonReferenceProduit> listeReferenceProduitAvecAvertissement = default(List<JsonReferenceProduit>))
        {
            // References are stored as given, so the dictionary and the lists are shared with the
            // caller, not copied. Each parameter defaults to null.
            BilanDeControleDepot = bilanDeControleDepot;
            BilandeControleProduit = bilandeControleProduit;
            Positif = positif;
            Avertissement = avertissement;
            ListeReferenceProduitAvecErreur = listeReferenceProduitAvecErreur;
            ListeReferenceProduitAvecAvertissement = listeReferenceProduitAvecAvertissement;
        }
        
        /// <summary>
        /// Gets or Sets BilanDeControleDepot
        /// </summary>
        [DataMember(Name="bilanDeControleDepot", EmitDefaultValue=false)]
        public JsonBilanDeControleControl BilanDeControleDepot { get; set; }

        /// <summary>
        /// Gets or Sets BilandeControleProduit
        /// </summary>
        [DataMember(Name="bilandeControleProduit", EmitDefaultValue=false)]
        public Dictionary<string, JsonBilanDeControleControl> BilandeControleProduit { get; set; }

        /// <summary>
        /// Gets or Sets Positif
        /// </summary>
        [DataMember(Name="positif", EmitDefaultValue=false)]
        public bool? Positif { get; set; }

        /// <summary>
        /// Gets or Sets Avertissement
        /// </summary>
        [DataMember(Name="avertissement", EmitDefaultValue=false)]
        public bool? Avertissement { get; set; }

        /// <summary>
        /// Gets or Sets ListeReferenceProduitAvecErreur
        /// </summary>
        [DataMember(Name="listeReferenceProduitAvecErreur", EmitDefaultValue=false)]
        public List<JsonReferenceProduit> ListeReferenceProduitAvecErreur { get; set; }

        /// <summary>
        /// Gets or Sets ListeReferenceProduitAvecAvertissement
        /// </summary>
        [DataMember(Name="listeReferenceProduitAvecAvertissement", EmitDefaultValue=false)]
        public List<JsonReferenceProduit> ListeReferenceProduitAvecAvertissement { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // For the dictionary and the lists, Append(object) writes the collection's type name,
            // not its entries. The flags print as True or False, and a null property leaves the
            // text after its label empty.
            var sb = new StringBuilder();
            sb.Append("class JsonBilanDeControleDepot {\n");
            sb.Append("  BilanDeControleDepot: ").Append(BilanDeControleDepot).Append("\n");
            sb.Append("  BilandeControleProduit: ").Append(BilandeControleProduit).Append("\n");
            sb.Append("  Positif: ").Append(Positif).Append("\n");
            sb.Append("  Avertissement: ").Append(Avertissement).Append("\n");
            sb.Append("  ListeReferenceProduitAvecErreur: ").Append(ListeReferenceProduitAvecErreur).Append("\n");
            sb.Append("  ListeReferenceProduitAvecAvertissement: ").Append(ListeReferenceProduitAvecAvertissement).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Only DataMember properties are written, and null ones are left out. The dictionary
            // becomes a JSON object whose member names are its keys.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or one of another type becomes null through the as cast, and the
            // typed Equals returns false for it.
            return this.Equals(input as JsonBilanDeControleDepot);
        }

        /// <summary>
        /// Returns true if JsonBilanDeControleDepot instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonBilanDeControleDepot to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonBilanDeControleDepot input)
        {
            // A null input never equals this object, even one with every property null.
            if (input == null)
                return false;

            // For the dictionary, SequenceEqual walks both maps' KeyValuePair entries in
            // enumeration order and compares each key and value. Two maps holding the same entries
            // therefore still differ if they enumerate them in a different order. For the nullable
            // flags, == compares values: null with null or true with true match at once, and null
            // against false fails both tests. The reference lists need equal counts and
            // pairwise-equal items in the same order.
            return 
                (
                    this.BilanDeControleDepot == input.BilanDeControleDepot ||
                    (this.BilanDeControleDepot != null &&
                    this.BilanDeControleDepot.Equals(input.BilanDeControleDepot))
                ) && 
                (
                    this.BilandeControleProduit == input.BilandeControleProduit ||
                    this.BilandeControleProduit != null &&
                    input.BilandeControleProduit != null &&
                    this.BilandeControleProduit.SequenceEqual(input.BilandeControleProduit)
                ) && 
                (
                    this.Positif == input.Positif ||
                    (this.Positif != null &&
                    this.Positif.Equals(input.Positif))
                ) && 
                (
                    this.Avertissement == input.Avertissement ||
                    (this.Avertissement != null &&
                    this.Avertissement.Equals(input.Avertissement))
                ) && 
                (
                    this.ListeReferenceProduitAvecErreur == input.ListeReferenceProduitAvecErreur ||
                    this.ListeReferenceProduitAvecErreur != null &&
                    input.ListeReferenceProduitAvecErreur != null &&
                    this.ListeReferenceProduitAvecErreur.SequenceEqual(input.ListeReferenceProduitAvecErreur)
                ) && 
                (
                    this.ListeReferenceProduitAvecAvertissement == input.ListeReferenceProduitAvecAvertissement ||
                    this.ListeReferenceProduitAvecAvertissement != null &&
                    input.ListeReferenceProduitAvecAvertissement != null &&
                    this.ListeReferenceProduitAvecAvertissement.SequenceEqual(input.ListeReferenceProduitAvecAvertissement)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add steps wrap around instead of throwing when
            // overflow checking is on.
            unchecked // Overflow is fine, just wrap
            {
                // Start from 41, then for each non-null property in the order below set hash =
                // hash * 59 + part. Example: with only Positif set to true the hash is 41 * 59 + 1
                // = 2420; with only Positif false it is 2419; with nothing set it stays 41.
                int hashCode = 41;
                if (this.BilanDeControleDepot != null)
                    hashCode = hashCode * 59 + this.BilanDeControleDepot.GetHashCode();
                // The map's part is the sum, over its entries, of key hash XOR value hash, with a
                // null value counting as zero, so the sum does not depend on entry order. Example:
                // keys hashing to 5 and 2, with values hashing to 3 and null, give (5 ^ 3) + (2 ^
                // 0) = 6 + 2 = 8. A Dictionary holds no null keys, so item.Key.GetHashCode() never
                // meets one.
                if (this.BilandeControleProduit != null)
                    hashCode = hashCode * 59 + this.BilandeControleProduit.Aggregate(0, (h, item) => h + (item.Key.GetHashCode() ^ (item.Value == null ? 0 : item.Value.GetHashCode())));
                if (this.Positif != null)
                    hashCode = hashCode * 59 + this.Positif.GetHashCode();
                if (this.Avertissement != null)
                    hashCode = hashCode * 59 + this.Avertissement.GetHashCode();
                // Each list of product references adds whatever ListHash.Of returns for it.
                if (this.ListeReferenceProduitAvecErreur != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ListeReferenceProduitAvecErreur);
                if (this.ListeReferenceProduitAvecAvertissement != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ListeReferenceProduitAvecAvertissement);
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
            // No checks are made, so every instance validates with no results.
            yield break;
        }
    }
}
