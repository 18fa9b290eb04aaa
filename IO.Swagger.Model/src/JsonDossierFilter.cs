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
   /// Search criteria for case files, serialized under the same DataContract rules as JsonDossier.
   /// Only DataMember members are written, under their Name, and null members are left out, so an
   /// unset criterion is absent from the JSON.
   /// </summary>
   [DataContract]
   public class JsonDossierFilter : IEquatable<JsonDossierFilter>, IValidatableObject
   {

      /// <summary>
      /// Gets or Sets NombreResultats
      /// </summary>
      [DataMember(Name = "nombreResultats", EmitDefaultValue = false)]
      public int? NombreResultats { get; set; }

      /// <summary>
      /// Initializes a new instance of the <see cref="JsonDossierFilter" /> class.
      /// </summary>
      /// <param name="repriseSoft">RepriseSoft.</param>
      /// <param name="repriseCrpcen">RepriseCrpcen.</param>
      /// <param name="repriseId">RepriseId.</param>
      /// <param name="libelle">Libelle.</param>
      /// <param name="bureauLettre">BureauLettre.</param>
      /// <param name="numero">Numero.</param>
      /// <param name="reference">Reference.</param>
      public JsonDossierFilter(string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string), string libelle = default(string), string bureauLettre = default(string), decimal? numero = default(decimal?), string reference = default(string))
      {
         // The class has no parameterless constructor. Because every parameter is optional, new
         // JsonDossierFilter() still compiles and leaves every criterion null. Parameter names
         // mirror the JSON keys, which lets Newtonsoft.Json build an instance through this
         // constructor when deserializing. NombreResultats is not among the parameters and is set
         // only through its property.
         this.RepriseSoft = repriseSoft;
         this.RepriseCrpcen = repriseCrpcen;
         this.RepriseId = repriseId;
         this.Libelle = libelle;
         this.BureauLettre = bureauLettre;
         this.Numero = numero;
         this.Reference = reference;
      }

      /// <summary>
      /// Gets or Sets RepriseSoft
      /// </summary>
      [DataMember(Name = "repriseSoft", EmitDefaultValue = false)]
      public string RepriseSoft { get; set; }

      /// <summary>
      /// Gets or Sets RepriseCrpcen
      /// </summary>
      [DataMember(Name = "repriseCrpcen", EmitDefaultValue = false)]
      public string RepriseCrpcen { get; set; }

      /// <summary>
      /// Gets or Sets RepriseId
      /// </summary>
      [DataMember(Name = "repriseId", EmitDefaultValue = false)]
      public string RepriseId { get; set; }

      /// <summary>
      /// Gets or Sets Libelle
      /// </summary>
      [DataMember(Name = "libelle", EmitDefaultValue = false)]
      public string Libelle { get; set; }

      /// <summary>
      /// Gets or Sets BureauLettre
      /// </summary>
      [DataMember(Name = "bureauLettre", EmitDefaultValue = false)]
      public string BureauLettre { get; set; }

      /// <summary>
      /// Gets or Sets Numero
      /// </summary>
      [DataMember(Name = "numero", EmitDefaultValue = false)]
      public decimal? Numero { get; set; }

      /// <summary>
      /// Gets or Sets Reference
      /// </summary>
      [DataMember(Name = "reference", EmitDefaultValue = false)]
      public string Reference { get; set; }


      /// <summary>
      /// Returns the string presentation of the object
      /// </summary>
      /// <returns>String presentation of the object</returns>
      public override string ToString()
      {
         // One line per criterion as "  Name: value". A null criterion leaves the value empty, and
         // Numero prints with the current culture's number format.
         var sb = new StringBuilder();
         sb.Append("class JsonDossierFilter {\n");
         sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
         sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
         sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
         sb.Append("  Libelle: ").Append(Libelle).Append("\n");
         sb.Append("  BureauLettre: ").Append(BureauLettre).Append("\n");
         sb.Append("  Numero: ").Append(Numero).Append("\n");
         sb.Append("  Reference: ").Append(Reference).Append("\n");
         sb.Append("}\n");
         return sb.ToString();
      }

      /// <summary>
      /// Returns the JSON string presentation of the object
      /// </summary>
      /// <returns>JSON string presentation of the object</returns>
      public virtual string ToJson()
      {
         // Indented JSON using the DataMember names, with null members omitted. Virtual so a
         // derived model can replace it.
         return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
      }

      /// <summary>
      /// Returns true if objects are equal
      /// </summary>
      /// <param name="input">Object to be compared</param>
      /// <returns>Boolean</returns>
      public override bool Equals(object input)
      {
         // Null, or an object that is not a filter, gives false through the typed overload.
         return this.Equals(input as JsonDossierFilter);
      }

      /// <summary>
      /// Returns true if JsonDossierFilter instances are equal
      /// </summary>
      /// <param name="input">Instance of JsonDossierFilter to be compared</param>
      /// <returns>Boolean</returns>
      public bool Equals(JsonDossierFilter input)
      {
         // A filter never equals null.
         if (input == null)
            return false;

         // Every listed criterion must match. Strings compare ordinally and case-sensitively, so a
         // Libelle of "Vente" does not equal "vente". Numero compares by value, so 12 and 12.0 are
         // equal. A null criterion equals only another null.
         return
             (
                 this.RepriseSoft == input.RepriseSoft ||
                 (this.RepriseSoft != null &&
                 this.RepriseSoft.Equals(input.RepriseSoft))
             ) &&
             (
                 this.RepriseCrpcen == input.RepriseCrpcen ||
                 (this.RepriseCrpcen != null &&
                 this.RepriseCrpcen.Equals(input.RepriseCrpcen))
             ) &&
             (
                 this.RepriseId == input.RepriseId ||
                 (this.RepriseId != null &&
                 this.RepriseId.Equals(input.RepriseId))
             ) &&
             (
                 this.Libelle == input.Libelle ||
                 (this.Libelle != null &&
                 this.Libelle.Equals(input.Libelle))
             ) &&
             (
                 this.BureauLettre == input.BureauLettre ||
                 (this.BureauLettre != null &&
                 this.BureauLettre.Equals(input.BureauLettre))
             ) &&
             (
                 this.Numero == input.Numero ||
                 (this.Numero != null &&
                 this.Numero.Equals(input.Numero))
             ) &&
             (
                 this.Reference == input.Reference ||
                 (this.Reference != null &&
                 this.Reference.Equals(input.Reference))
             )
         ;
      }

      /// <summary>
      /// Gets the hash code
      /// </summary>
      /// <returns>Hash code</returns>
      public override int GetHashCode()
      {
         // Same 41 and 59 scheme as JsonDossier, over the same criteria Equals compares, so equal
         // filters hash alike. A filter with only Reference set hashes to 41 × 59 + that string's
         // hash. Changing a criterion while the filter is a dictionary key or set member leaves it
         // stored under a stale hash.
         int hashCode = 41;
         if (this.RepriseSoft != null)
            hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
         if (this.RepriseCrpcen != null)
            hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
         if (this.RepriseId != null)
            hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
         if (this.Libelle != null)
            hashCode = hashCode * 59 + this.Libelle.GetHashCode();
         if (this.BureauLettre != null)
            hashCode = hashCode * 59 + this.BureauLettre.GetHashCode();
         if (this.Numero != null)
            hashCode = hashCode * 59 + this.Numero.GetHashCode();
         if (this.Reference != null)
            hashCode = hashCode * 59 + this.Reference.GetHashCode();
         return hashCode;
      }

      /// <summary>
      /// To validate all properties of the instance
      /// </summary>
      /// <param name="validationContext">Validation context</param>
      /// <returns>Validation Result</returns>
      IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
      {
         // No rules: validation of a filter always succeeds.
         yield break;
      }
   }

}
