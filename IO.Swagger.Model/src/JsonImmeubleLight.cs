/*
 * Holds fourteen optional values, including a list of JsonImmeubleRechercheCadastre entries, on
 * top of what JsonGenericLightModel holds. The constructor stores the values, and ToString nests
 * the base class's text inside its own. ToJson serializes the whole runtime object with Json.NET.
 * Equals and GetHashCode both begin from the base class's result before adding each local field in
 * declaration order. The list is kept by reference and compared element by element.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
namespace IO.Swagger.Model
{
    /// <summary>
    /// The data-contract attribute makes Json.NET use only DataMember-tagged properties under their
    /// given names; equality and text output also involve JsonGenericLightModel through the base
    /// calls below.
    /// </summary>
    [DataContract]
    public class JsonImmeubleLight : JsonGenericLightModel,  IEquatable<JsonImmeubleLight>, IValidatableObject
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonImmeubleLight" /> class.
        /// </summary>
        /// <param name="id">Id.</param>
        /// <param name="libelle">Libelle.</param>
        /// <param name="type">Type.</param>
        /// <param name="adresseNomVoie">AdresseNomVoie.</param>
        /// <param name="adresseNumeroVoie">AdresseNumeroVoie.</param>
        /// <param name="adresseExtensionNumeroVoie">AdresseExtensionNumeroVoie.</param>
        /// <param name="adresseTypeVoieLong">AdresseTypeVoieLong.</param>
        /// <param name="adresseComplement">AdresseComplement.</param>
        /// <param name="adresseCodePostal">AdresseCodePostal.</param>
        /// <param name="adresseVille">AdresseVille.</param>
        /// <param name="isCadastre">IsCadastre.</param>
        /// <param name="isCopropriete">IsCopropriete.</param>
        /// <param name="edrCoproprieteDescription">EdrCoproprieteDescription.</param>
        /// <param name="immeubleRechercheCadastreList">ImmeubleRechercheCadastreList.</param>
        public JsonImmeubleLight(decimal? id = null, string libelle = null, JsonTypeImmeuble type = default(JsonTypeImmeuble), string adresseNomVoie = null, string adresseNumeroVoie = null, string adresseExtensionNumeroVoie = null, string adresseTypeVoieLong = null, string adresseComplement = null, string adresseCodePostal = null, string adresseVille = null, bool? isCadastre = null, bool? isCopropriete = null, string edrCoproprieteDescription = null, List<JsonImmeubleRechercheCadastre> immeubleRechercheCadastreList = null)
        {
            // Every parameter is optional and there is no base(...) call, so the base part is
            // built by its parameterless constructor and none of these arguments reaches it.
            this.Id = id;
            this.Libelle = libelle;
            this.Type = type;
            this.AdresseNomVoie = adresseNomVoie;
            this.AdresseNumeroVoie = adresseNumeroVoie;
            this.AdresseExtensionNumeroVoie = adresseExtensionNumeroVoie;
            this.AdresseTypeVoieLong = adresseTypeVoieLong;
            this.AdresseComplement = adresseComplement;
            this.AdresseCodePostal = adresseCodePostal;
            this.AdresseVille = adresseVille;
            this.IsCadastre = isCadastre;
            this.IsCopropriete = isCopropriete;
            this.EdrCoproprieteDescription = edrCoproprieteDescription;
            // Stores the caller's list reference, not a copy, so later Add or Remove calls through
            // that reference change this object's contents and the result of Equals.
            this.ImmeubleRechercheCadastreList = immeubleRechercheCadastreList;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public decimal? Id { get; set; }

        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonTypeImmeuble Type { get; set; }

        /// <summary>
        /// Gets or Sets AdresseNomVoie
        /// </summary>
        [DataMember(Name="adresseNomVoie", EmitDefaultValue=false)]
        public string AdresseNomVoie { get; set; }

        /// <summary>
        /// Gets or Sets AdresseNumeroVoie
        /// </summary>
        [DataMember(Name="adresseNumeroVoie", EmitDefaultValue=false)]
        public string AdresseNumeroVoie { get; set; }

        /// <summary>
        /// Gets or Sets AdresseExtensionNumeroVoie
        /// </summary>
        [DataMember(Name="adresseExtensionNumeroVoie", EmitDefaultValue=false)]
        public string AdresseExtensionNumeroVoie { get; set; }

        /// <summary>
        /// Gets or Sets AdresseTypeVoieLong
        /// </summary>
        [DataMember(Name="adresseTypeVoieLong", EmitDefaultValue=false)]
        public string AdresseTypeVoieLong { get; set; }

        /// <summary>
        /// Gets or Sets AdresseComplement
        /// </summary>
        [DataMember(Name="adresseComplement", EmitDefaultValue=false)]
        public string AdresseComplement { get; set; }

        /// <summary>
        /// Gets or Sets AdresseCodePostal
        /// </summary>
        [DataMember(Name="adresseCodePostal", EmitDefaultValue=false)]
        public string AdresseCodePostal { get; set; }

        /// <summary>
        /// Gets or Sets AdresseVille
        /// </summary>
        [DataMember(Name="adresseVille", EmitDefaultValue=false)]
        public string AdresseVille { get; set; }

        /// <summary>
        /// Gets or Sets IsCadastre
        /// </summary>
        [DataMember(Name="isCadastre", EmitDefaultValue=false)]
        public bool? IsCadastre { get; set; }

        /// <summary>
        /// Gets or Sets IsCopropriete
        /// </summary>
        [DataMember(Name="isCopropriete", EmitDefaultValue=false)]
        public bool? IsCopropriete { get; set; }

        /// <summary>
        /// Gets or Sets EdrCoproprieteDescription
        /// </summary>
        [DataMember(Name="edrCoproprieteDescription", EmitDefaultValue=false)]
        public string EdrCoproprieteDescription { get; set; }

        /// <summary>
        /// Gets or Sets ImmeubleRechercheCadastreList
        /// </summary>
        [DataMember(Name="immeubleRechercheCadastreList", EmitDefaultValue=false)]
        public List<JsonImmeubleRechercheCadastre> ImmeubleRechercheCadastreList { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonImmeubleLight {\n");
            // Nests base.ToString() as an indented block by turning each "\n" into "\n  "; a base
            // text such as "class B {\n  X: 1\n}\n" becomes "  class B {\n    X: 1\n  }\n  "
            // followed by "\n", leaving one line of only spaces before Id.
            sb.Append("  ").Append(base.ToString().Replace("\n", "\n  ")).Append("\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  AdresseNomVoie: ").Append(AdresseNomVoie).Append("\n");
            sb.Append("  AdresseNumeroVoie: ").Append(AdresseNumeroVoie).Append("\n");
            sb.Append("  AdresseExtensionNumeroVoie: ").Append(AdresseExtensionNumeroVoie).Append("\n");
            sb.Append("  AdresseTypeVoieLong: ").Append(AdresseTypeVoieLong).Append("\n");
            sb.Append("  AdresseComplement: ").Append(AdresseComplement).Append("\n");
            sb.Append("  AdresseCodePostal: ").Append(AdresseCodePostal).Append("\n");
            sb.Append("  AdresseVille: ").Append(AdresseVille).Append("\n");
            sb.Append("  IsCadastre: ").Append(IsCadastre).Append("\n");
            sb.Append("  IsCopropriete: ").Append(IsCopropriete).Append("\n");
            sb.Append("  EdrCoproprieteDescription: ").Append(EdrCoproprieteDescription).Append("\n");
            // Append(object) writes the list's own ToString, which for List<T> is its type name,
            // so the entries themselves do not appear in this dump; a null list prints nothing
            // after the colon.
            sb.Append("  ImmeubleRechercheCadastreList: ").Append(ImmeubleRechercheCadastreList).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public override string ToJson()
        {
            // Overrides the base ToJson and serializes this instance with indentation; a null list
            // is omitted because of EmitDefaultValue=false, while an empty list is written as [].
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null for a null argument or an object of an unrelated type, and
            // the typed overload then returns false.
            return this.Equals(input as JsonImmeubleLight);
        }

        /// <summary>
        /// Returns true if JsonImmeubleLight instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonImmeubleLight to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonImmeubleLight input)
        {
            // A null input is unequal by rule, and the check also keeps base.Equals and the field
            // reads below from being reached with null.
            if (input == null)
                return false;

            // Requires base.Equals to hold and then each local field, using the same null-aware
            // test as the other models: == first, then this side's Equals when it is non-null. The
            // list clause accepts two null lists or the same instance and rejects a null on one
            // side only. Otherwise it compares element by element, in order, with each element's
            // Equals, so [a, b] and [b, a] differ and two empty lists match.
            return base.Equals(input) && 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && base.Equals(input) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && base.Equals(input) && 
                (
                    this.Type == input.Type ||
                    this.Type.Equals(input.Type)
                ) && base.Equals(input) && 
                (
                    this.AdresseNomVoie == input.AdresseNomVoie ||
                    (this.AdresseNomVoie != null &&
                    this.AdresseNomVoie.Equals(input.AdresseNomVoie))
                ) && base.Equals(input) && 
                (
                    this.AdresseNumeroVoie == input.AdresseNumeroVoie ||
                    (this.AdresseNumeroVoie != null &&
                    this.AdresseNumeroVoie.Equals(input.AdresseNumeroVoie))
                ) && base.Equals(input) && 
                (
                    this.AdresseExtensionNumeroVoie == input.AdresseExtensionNumeroVoie ||
                    (this.AdresseExtensionNumeroVoie != null &&
                    this.AdresseExtensionNumeroVoie.Equals(input.AdresseExtensionNumeroVoie))
                ) && base.Equals(input) && 
                (
                    this.AdresseTypeVoieLong == input.AdresseTypeVoieLong ||
                    (this.AdresseTypeVoieLong != null &&
                    this.AdresseTypeVoieLong.Equals(input.AdresseTypeVoieLong))
                ) && base.Equals(input) && 
                (
                    this.AdresseComplement == input.AdresseComplement ||
                    (this.AdresseComplement != null &&
                    this.AdresseComplement.Equals(input.AdresseComplement))
                ) && base.Equals(input) && 
                (
                    this.AdresseCodePostal == input.AdresseCodePostal ||
                    (this.AdresseCodePostal != null &&
                    this.AdresseCodePostal.Equals(input.AdresseCodePostal))
                ) && base.Equals(input) && 
                (
                    this.AdresseVille == input.AdresseVille ||
                    (this.AdresseVille != null &&
                    this.AdresseVille.Equals(input.AdresseVille))
                ) && base.Equals(input) && 
                (
                    this.IsCadastre == input.IsCadastre ||
                    (this.IsCadastre != null &&
                    this.IsCadastre.Equals(input.IsCadastre))
                ) && base.Equals(input) && 
                (
                    this.IsCopropriete == input.IsCopropriete ||
                    (this.IsCopropriete != null &&
                    this.IsCopropriete.Equals(input.IsCopropriete))
                ) && base.Equals(input) && 
                (
                    this.EdrCoproprieteDescription == input.EdrCoproprieteDescription ||
                    (this.EdrCoproprieteDescription != null &&
                    this.EdrCoproprieteDescription.Equals(input.EdrCoproprieteDescription))
                ) && base.Equals(input) && 
                (
                    this.ImmeubleRechercheCadastreList == input.ImmeubleRechercheCadastreList ||
                    this.ImmeubleRechercheCadastreList != null &&
                    input.ImmeubleRechercheCadastreList != null &&
                    this.ImmeubleRechercheCadastreList.SequenceEqual(input.ImmeubleRechercheCadastreList)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add steps wrap around the int range instead of
            // throwing when overflow checking is enabled for the build.
            unchecked // Overflow is fine, just wrap
            {
                // Starts from the base class's hash rather than a constant, then for each non-null
                // field replaces the total with total * 59 + field hash in declaration order; Type
                // is mixed in every time without a null test.
                int hashCode = base.GetHashCode();
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.AdresseNomVoie != null)
                    hashCode = hashCode * 59 + this.AdresseNomVoie.GetHashCode();
                if (this.AdresseNumeroVoie != null)
                    hashCode = hashCode * 59 + this.AdresseNumeroVoie.GetHashCode();
                if (this.AdresseExtensionNumeroVoie != null)
                    hashCode = hashCode * 59 + this.AdresseExtensionNumeroVoie.GetHashCode();
                if (this.AdresseTypeVoieLong != null)
                    hashCode = hashCode * 59 + this.AdresseTypeVoieLong.GetHashCode();
                if (this.AdresseComplement != null)
                    hashCode = hashCode * 59 + this.AdresseComplement.GetHashCode();
                if (this.AdresseCodePostal != null)
                    hashCode = hashCode * 59 + this.AdresseCodePostal.GetHashCode();
                if (this.AdresseVille != null)
                    hashCode = hashCode * 59 + this.AdresseVille.GetHashCode();
                if (this.IsCadastre != null)
                    hashCode = hashCode * 59 + this.IsCadastre.GetHashCode();
                if (this.IsCopropriete != null)
                    hashCode = hashCode * 59 + this.IsCopropriete.GetHashCode();
                if (this.EdrCoproprieteDescription != null)
                    hashCode = hashCode * 59 + this.EdrCoproprieteDescription.GetHashCode();
                // The list adds a step with ListHash.Of's value only when the reference is
                // non-null; a null list leaves the running total unchanged, while an empty list
                // still adds a step.
                if (this.ImmeubleRechercheCadastreList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ImmeubleRechercheCadastreList);
                return hashCode;
            }
        }

    }
}
