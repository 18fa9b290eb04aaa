using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{ 
    [DataContract]
    public partial class JsonProduitPlaneteRinsData : JsonProduitPlaneteData,  IEquatable<JsonProduitPlaneteRinsData>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonProduitPlaneteRinsData" /> class.
        /// </summary>
        /// <param name="className">className</param>
        /// <param name="phraseDeb">phraseDeb</param>
        /// <param name="phraseMil">phraseMil</param>
        /// <param name="typeSurete">typeSurete</param>
        /// <param name="_class">_class</param>
        public JsonProduitPlaneteRinsData(string className = null, string phraseDeb = null, string phraseMil = null, string typeSurete = null, string _class = null) : base(_class)
        {
            // Stores each argument as given. A null value is left out of the JSON because
            // EmitDefaultValue is false.
            this.ClassName = className;
            this.PhraseDeb = phraseDeb;
            this.PhraseMil = phraseMil;
            this.TypeSurete = typeSurete;
        }
        
        /// <summary>
        /// Gets or Sets ClassName
        /// </summary>
        [DataMember(Name="className", EmitDefaultValue=false)]
        public string ClassName { get; set; }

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
        /// Gets or Sets TypeSurete
        /// </summary>
        [DataMember(Name="typeSurete", EmitDefaultValue=false)]
        public string TypeSurete { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonProduitPlaneteRinsData {\n");
            // Nests the base text two spaces deeper by putting two spaces after every newline.
            // Because the base text ends in "\n", a line holding only two spaces appears before
            // ClassName.
            sb.Append("  ").Append(base.ToString().Replace("\n", "\n  ")).Append("\n");
            sb.Append("  ClassName: ").Append(ClassName).Append("\n");
            sb.Append("  PhraseDeb: ").Append(PhraseDeb).Append("\n");
            sb.Append("  PhraseMil: ").Append(PhraseMil).Append("\n");
            sb.Append("  TypeSurete: ").Append(TypeSurete).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public override string ToJson()
        {
            // Gives the same result as the base method, since SerializeObject uses the runtime
            // type. The JSON holds Class together with ClassName, PhraseDeb, PhraseMil and
            // TypeSurete, minus any that are null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast yields null for a plain JsonProduitPlaneteData, a
            // JsonProduitPlaneteInscData or null, so all of these compare unequal from this side.
            return this.Equals(input as JsonProduitPlaneteRinsData);
        }

        /// <summary>
        /// Returns true if JsonProduitPlaneteRinsData instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonProduitPlaneteRinsData to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonProduitPlaneteRinsData input)
        {
            // A null input is never equal. This check also keeps the member accesses below from
            // throwing.
            if (input == null)
                return false;

            // base.Equals(input) binds to the JsonProduitPlaneteData overload and compares Class
            // only. The four string members declared here then compare ordinally and are
            // case-sensitive, with == covering the case where both are null.
            return base.Equals(input) && 
                (
                    this.ClassName == input.ClassName ||
                    (this.ClassName != null &&
                    this.ClassName.Equals(input.ClassName))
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
                ) && base.Equals(input) && 
                (
                    this.TypeSurete == input.TypeSurete ||
                    (this.TypeSurete != null &&
                    this.TypeSurete.Equals(input.TypeSurete))
                );
            
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Starts from the base hash, so Class is folded in first. Then each non-null member is
            // added as hash * 59 + memberHash. With all members null and Class null the result
            // stays 41.
            int hashCode = base.GetHashCode();
                if (this.ClassName != null)
                    hashCode = hashCode * 59 + this.ClassName.GetHashCode();
                if (this.PhraseDeb != null)
                    hashCode = hashCode * 59 + this.PhraseDeb.GetHashCode();
                if (this.PhraseMil != null)
                    hashCode = hashCode * 59 + this.PhraseMil.GetHashCode();
                if (this.TypeSurete != null)
                    hashCode = hashCode * 59 + this.TypeSurete.GetHashCode();
                return hashCode;
        }
    }
}
