/*
 * Extends the base data object, which carries only Class, with eight optional values: six strings,
 * a decimal and a nested JsonParametrageNatureInscription. The constructor hands _class to the
 * base, and ToString, Equals and GetHashCode each build on the base's handling of Class before
 * adding this class's members. Equals matches only another JsonProduitPlaneteInscData, never a
 * bare base instance or a sibling subclass. Validate is inherited from the base through the
 * re-listed interface and reports nothing.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{ 
    [DataContract]
    public partial class JsonProduitPlaneteInscData : JsonProduitPlaneteData,  IEquatable<JsonProduitPlaneteInscData>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonProduitPlaneteInscData" /> class.
        /// </summary>
        /// <param name="className">className</param>
        /// <param name="natureInscription">natureInscription</param>
        /// <param name="parametrageNatureInscription">parametrageNatureInscription</param>
        /// <param name="dateEffet">dateEffet</param>
        /// <param name="montantPret">montantPret</param>
        /// <param name="modalite">modalite</param>
        /// <param name="phraseDeb">phraseDeb</param>
        /// <param name="phraseMil">phraseMil</param>
        /// <param name="_class">_class</param>
        public JsonProduitPlaneteInscData(string className = null, string natureInscription = null, JsonParametrageNatureInscription parametrageNatureInscription = null, string dateEffet = null, decimal? montantPret = null, string modalite = null, string phraseDeb = null, string phraseMil = null, string _class = null) : base(_class)
        {
            // By the time these assignments run, the base constructor has already stored _class in
            // Class. ClassName is a separate property, serialized as "className", distinct from
            // the inherited "class".
            this.ClassName = className;
            this.NatureInscription = natureInscription;
            // The caller's instance is stored as is, and equality and hashing rely on that
            // object's own Equals and GetHashCode.
            this.ParametrageNatureInscription = parametrageNatureInscription;
            // DateEffet is plain text, so it is compared and hashed as a string, and two spellings
            // of the same day are unequal.
            this.DateEffet = dateEffet;
            // MontantPret is decimal?, so 1500m and 1500.00m compare equal and hash alike.
            this.MontantPret = montantPret;
            this.Modalite = modalite;
            this.PhraseDeb = phraseDeb;
            this.PhraseMil = phraseMil;
        }
        
        /// <summary>
        /// Gets or Sets ClassName
        /// </summary>
        [DataMember(Name="className", EmitDefaultValue=false)]
        public string ClassName { get; set; }

        /// <summary>
        /// Gets or Sets NatureInscription
        /// </summary>
        [DataMember(Name="natureInscription", EmitDefaultValue=false)]
        public string NatureInscription { get; set; }

        /// <summary>
        /// Gets or Sets ParametrageNatureInscription
        /// </summary>
        [DataMember(Name="parametrageNatureInscription", EmitDefaultValue=false)]
        public JsonParametrageNatureInscription ParametrageNatureInscription { get; set; }

        /// <summary>
        /// Gets or Sets DateEffet
        /// </summary>
        [DataMember(Name="dateEffet", EmitDefaultValue=false)]
        public string DateEffet { get; set; }

        /// <summary>
        /// Gets or Sets MontantPret
        /// </summary>
        [DataMember(Name="montantPret", EmitDefaultValue=false)]
        public decimal? MontantPret { get; set; }

        /// <summary>
        /// Gets or Sets Modalite
        /// </summary>
        [DataMember(Name="modalite", EmitDefaultValue=false)]
        public string Modalite { get; set; }

        /// <summary>
        /// Gets or Sets PhraseDeb
        /// </summary>
        [DataMember(Name="phraseDeb", EmitDefaultValue=false)]
        public string PhraseDeb { get; set; }

        /// <summary>
        /// Gets or Sets PhraseMil
        /// </summary>
        [DataMember(Name="phraseMil", EmitDefaultValue=false)]
        public string PhraseMil { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonProduitPlaneteInscData {\n");
            // The base text is indented by turning each "\n" into "\n  ". Since the base text ends
            // in "\n", the last replacement leaves a line of two spaces, which the trailing Append
            // closes. For example, "class JsonProduitPlaneteData {\n  Class: A\n}\n" becomes "
            // class JsonProduitPlaneteData {\n    Class: A\n  }\n  \n".
            sb.Append("  ").Append(base.ToString().Replace("\n", "\n  ")).Append("\n");
            sb.Append("  ClassName: ").Append(ClassName).Append("\n");
            sb.Append("  NatureInscription: ").Append(NatureInscription).Append("\n");
            sb.Append("  ParametrageNatureInscription: ").Append(ParametrageNatureInscription).Append("\n");
            sb.Append("  DateEffet: ").Append(DateEffet).Append("\n");
            sb.Append("  MontantPret: ").Append(MontantPret).Append("\n");
            sb.Append("  Modalite: ").Append(Modalite).Append("\n");
            sb.Append("  PhraseDeb: ").Append(PhraseDeb).Append("\n");
            sb.Append("  PhraseMil: ").Append(PhraseMil).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public override string ToJson()
        {
            // Serializing this instance picks up the inherited "class" member next to this class's
            // own members, and any member that is null is left out.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns a plain JsonProduitPlaneteData, a JsonProduitPlaneteRinsData or
            // null into null, so such an argument is never equal to this object, even when Class
            // matches.
            return this.Equals(input as JsonProduitPlaneteInscData);
        }

        /// <summary>
        /// Returns true if JsonProduitPlaneteInscData instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonProduitPlaneteInscData to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonProduitPlaneteInscData input)
        {
            if (input == null)
                return false;

            // base.Equals(input) binds to the base's Equals(JsonProduitPlaneteData), which
            // compares only Class, so Class must match as well as every member below. Each member
            // clause treats two nulls as equal and a null on one side as unequal, and the chain
            // stops at the first mismatch.
            return base.Equals(input) && 
                (
                    this.ClassName == input.ClassName ||
                    (this.ClassName != null &&
                    this.ClassName.Equals(input.ClassName))
                ) && base.Equals(input) && 
                (
                    this.NatureInscription == input.NatureInscription ||
                    (this.NatureInscription != null &&
                    this.NatureInscription.Equals(input.NatureInscription))
                ) && base.Equals(input) && 
                (
                    this.ParametrageNatureInscription == input.ParametrageNatureInscription ||
                    (this.ParametrageNatureInscription != null &&
                    this.ParametrageNatureInscription.Equals(input.ParametrageNatureInscription))
                ) && base.Equals(input) && 
                (
                    this.DateEffet == input.DateEffet ||
                    (this.DateEffet != null &&
                    this.DateEffet.Equals(input.DateEffet))
                ) && base.Equals(input) && 
                (
                    this.MontantPret == input.MontantPret ||
                    (this.MontantPret != null &&
                    this.MontantPret.Equals(input.MontantPret))
                ) && base.Equals(input) && 
                (
                    this.Modalite == input.Modalite ||
                    (this.Modalite != null &&
                    this.Modalite.Equals(input.Modalite))
                ) && base.Equals(input) && 
                (
                    this.PhraseDeb == input.PhraseDeb ||
                    (this.PhraseDeb != null &&
                    this.PhraseDeb.Equals(input.PhraseDeb))
                ) && base.Equals(input) && 
                (
                    this.PhraseMil == input.PhraseMil ||
                    (this.PhraseMil != null &&
                    this.PhraseMil.Equals(input.PhraseMil))
                );
            
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Seeds the hash with the base hash: 41 when Class is null, otherwise 41*59 plus the
            // Class hash. It then folds in each non-null member in the order Equals checks them.
            // For example, with Class null and only ClassName set, with hash h, the result is 2419
            // + h.
            int hashCode = base.GetHashCode();
                if (this.ClassName != null)
                    hashCode = hashCode * 59 + this.ClassName.GetHashCode();
                if (this.NatureInscription != null)
                    hashCode = hashCode * 59 + this.NatureInscription.GetHashCode();
                if (this.ParametrageNatureInscription != null)
                    hashCode = hashCode * 59 + this.ParametrageNatureInscription.GetHashCode();
                if (this.DateEffet != null)
                    hashCode = hashCode * 59 + this.DateEffet.GetHashCode();
                if (this.MontantPret != null)
                    hashCode = hashCode * 59 + this.MontantPret.GetHashCode();
                if (this.Modalite != null)
                    hashCode = hashCode * 59 + this.Modalite.GetHashCode();
                if (this.PhraseDeb != null)
                    hashCode = hashCode * 59 + this.PhraseDeb.GetHashCode();
                if (this.PhraseMil != null)
                    hashCode = hashCode * 59 + this.PhraseMil.GetHashCode();
                // As in the base, the hash follows member values, so changing a property of an
                // instance held as a hashed key makes later lookups miss it.
                return hashCode;
        }
    }
}
