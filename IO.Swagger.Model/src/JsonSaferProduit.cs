/*
 * Holds one record as a set of nullable values that Newtonsoft.Json reads and writes under the
 * names given in the [DataMember] attributes, leaving out members that are null. The constructor
 * only copies its optional arguments into public properties, so any member may be null and every
 * member can be changed later. Equals compares all twenty-two members pair by pair, and
 * GetHashCode mixes the non-null ones in the same order. ToString gives one text line per member
 * for logs, ToJson gives indented JSON, and Validate reports nothing.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonSaferProduit
    /// </summary>
    [DataContract]
    public class JsonSaferProduit : IEquatable<JsonSaferProduit>, IValidatableObject
    {
        /// <summary>
        /// Every parameter is optional and defaults to null, so a caller can use named arguments to
        /// set only the members it needs, and new JsonSaferProduit() leaves all of them null;
        /// nothing is checked, so empty strings, negative amounts or null nested objects are kept
        /// exactly as given.
        /// </summary>
        public JsonSaferProduit(decimal? saferProduitId = default(decimal?), string libelle = default(string), decimal? acteId = default(decimal?), decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), string creationDate = default(string), string xmlData = default(string), JsonEtatSafer etatSafer = default(JsonEtatSafer), JsonReponseSafer reponseSafer = default(JsonReponseSafer), string identificationDIA = default(string), string debutDelai = default(string), string finDelai = default(string), string conversationId = default(string), string codeDtr = default(string), decimal? tarifDtr = default(decimal?), string libelleDtr = default(string), string codeSafer = default(string), string preemtionSafer = default(string), decimal? montantDia = default(decimal?), string depts = default(string), decimal? elementId = default(decimal?), string utilisateurId = default(string))
        {
            // Each argument is stored as is; no value is parsed, trimmed or copied, so the nested
            // EtatSafer and ReponseSafer objects are shared with the caller and later changes to
            // them show through this instance, its Equals and its hash.
            SaferProduitId = saferProduitId;
            Libelle = libelle;
            ActeId = acteId;
            DossierId = dossierId;
            SousDossierNumero = sousDossierNumero;
            // CreationDate, like DebutDelai and FinDelai, stays a plain string that is never
            // parsed here, so two spellings of the same moment count as different values in Equals
            // and GetHashCode.
            CreationDate = creationDate;
            // XmlData is kept as raw text; no XML parsing or checking happens in this class, and
            // ToString prints it in full.
            XmlData = xmlData;
            EtatSafer = etatSafer;
            ReponseSafer = reponseSafer;
            IdentificationDIA = identificationDIA;
            DebutDelai = debutDelai;
            FinDelai = finDelai;
            ConversationId = conversationId;
            CodeDtr = codeDtr;
            TarifDtr = tarifDtr;
            LibelleDtr = libelleDtr;
            CodeSafer = codeSafer;
            PreemtionSafer = preemtionSafer;
            MontantDia = montantDia;
            Depts = depts;
            ElementId = elementId;
            UtilisateurId = utilisateurId;
        }

        /// <summary>
        /// Gets or Sets SaferProduitId
        /// </summary>
        [DataMember(Name="saferProduitId", EmitDefaultValue=false)]
        public decimal? SaferProduitId { get; set; }
        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }
        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }
        /// <summary>
        /// Gets or Sets DossierId
        /// </summary>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }
        /// <summary>
        /// Gets or Sets SousDossierNumero
        /// </summary>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public decimal? SousDossierNumero { get; set; }
        /// <summary>
        /// Gets or Sets CreationDate
        /// </summary>
        [DataMember(Name="creationDate", EmitDefaultValue=false)]
        public string CreationDate { get; set; }
        /// <summary>
        /// Gets or Sets XmlData
        /// </summary>
        [DataMember(Name="xmlData", EmitDefaultValue=false)]
        public string XmlData { get; set; }
        /// <summary>
        /// Gets or Sets EtatSafer
        /// </summary>
        [DataMember(Name="etatSafer", EmitDefaultValue=false)]
        public JsonEtatSafer EtatSafer { get; set; }
        /// <summary>
        /// Gets or Sets ReponseSafer
        /// </summary>
        [DataMember(Name="reponseSafer", EmitDefaultValue=false)]
        public JsonReponseSafer ReponseSafer { get; set; }
        /// <summary>
        /// Gets or Sets IdentificationDIA
        /// </summary>
        [DataMember(Name="identificationDIA", EmitDefaultValue=false)]
        public string IdentificationDIA { get; set; }
        /// <summary>
        /// Gets or Sets DebutDelai
        /// </summary>
        [DataMember(Name="debutDelai", EmitDefaultValue=false)]
        public string DebutDelai { get; set; }
        /// <summary>
        /// Gets or Sets FinDelai
        /// </summary>
        [DataMember(Name="finDelai", EmitDefaultValue=false)]
        public string FinDelai { get; set; }
        /// <summary>
        /// Gets or Sets ConversationId
        /// </summary>
        [DataMember(Name="conversationId", EmitDefaultValue=false)]
        public string ConversationId { get; set; }
        /// <summary>
        /// Gets or Sets CodeDtr
        /// </summary>
        [DataMember(Name="codeDtr", EmitDefaultValue=false)]
        public string CodeDtr { get; set; }
        /// <summary>
        /// Gets or Sets TarifDtr
        /// </summary>
        [DataMember(Name="tarifDtr", EmitDefaultValue=false)]
        public decimal? TarifDtr { get; set; }
        /// <summary>
        /// Gets or Sets LibelleDtr
        /// </summary>
        [DataMember(Name="libelleDtr", EmitDefaultValue=false)]
        public string LibelleDtr { get; set; }
        /// <summary>
        /// Gets or Sets CodeSafer
        /// </summary>
        [DataMember(Name="codeSafer", EmitDefaultValue=false)]
        public string CodeSafer { get; set; }
        /// <summary>
        /// Gets or Sets PreemtionSafer
        /// </summary>
        [DataMember(Name="preemtionSafer", EmitDefaultValue=false)]
        public string PreemtionSafer { get; set; }
        /// <summary>
        /// Gets or Sets MontantDia
        /// </summary>
        [DataMember(Name="montantDia", EmitDefaultValue=false)]
        public decimal? MontantDia { get; set; }
        /// <summary>
        /// Gets or Sets Depts
        /// </summary>
        [DataMember(Name="depts", EmitDefaultValue=false)]
        public string Depts { get; set; }
        /// <summary>
        /// Gets or Sets ElementId
        /// </summary>
        [DataMember(Name="elementId", EmitDefaultValue=false)]
        public decimal? ElementId { get; set; }
        /// <summary>
        /// Gets or Sets UtilisateurId
        /// </summary>
        [DataMember(Name="utilisateurId", EmitDefaultValue=false)]
        public string UtilisateurId { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each member gets its own line as "  Name: value". A null member prints nothing after
            // the label, because StringBuilder.Append of a null object appends nothing, so a null
            // string and an empty string look the same. Decimals are formatted with the current
            // culture, so 12.5 prints as "12,5" under a French culture.
            var sb = new StringBuilder();
            sb.Append("class JsonSaferProduit {\n");
            sb.Append("  SaferProduitId: ").Append(SaferProduitId).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  CreationDate: ").Append(CreationDate).Append("\n");
            sb.Append("  XmlData: ").Append(XmlData).Append("\n");
            // Nested objects are appended through their own ToString, so whatever text
            // JsonEtatSafer and JsonReponseSafer produce is spliced in here, line breaks included.
            sb.Append("  EtatSafer: ").Append(EtatSafer).Append("\n");
            sb.Append("  ReponseSafer: ").Append(ReponseSafer).Append("\n");
            sb.Append("  IdentificationDIA: ").Append(IdentificationDIA).Append("\n");
            sb.Append("  DebutDelai: ").Append(DebutDelai).Append("\n");
            sb.Append("  FinDelai: ").Append(FinDelai).Append("\n");
            sb.Append("  ConversationId: ").Append(ConversationId).Append("\n");
            sb.Append("  CodeDtr: ").Append(CodeDtr).Append("\n");
            sb.Append("  TarifDtr: ").Append(TarifDtr).Append("\n");
            sb.Append("  LibelleDtr: ").Append(LibelleDtr).Append("\n");
            sb.Append("  CodeSafer: ").Append(CodeSafer).Append("\n");
            sb.Append("  PreemtionSafer: ").Append(PreemtionSafer).Append("\n");
            sb.Append("  MontantDia: ").Append(MontantDia).Append("\n");
            sb.Append("  Depts: ").Append(Depts).Append("\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
            sb.Append("  UtilisateurId: ").Append(UtilisateurId).Append("\n");
            // The closing brace is followed by a newline, so every line of the result, the last
            // included, ends in "\n".
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft.Json honours [DataContract] here: only the [DataMember] properties are
            // written, under their camelCase names, and EmitDefaultValue=false drops the ones that
            // are null. For example, new JsonSaferProduit(libelle: "a").ToJson() gives an indented
            // object that holds only "libelle": "a". The method is virtual, so a derived class can
            // replace the output.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null both for a null argument and for an object of another type,
            // and the typed Equals then returns false. An instance of a derived class passes
            // through the cast and is compared on these members only.
            return this.Equals(input as JsonSaferProduit);
        }

        /// <summary>
        /// Returns true if JsonSaferProduit instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSaferProduit to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSaferProduit input)
        {
            // Returning false on null keeps every comparison below from dereferencing input.
            if (input == null)
                return false;

            // Each pair is equal when == holds (both null, equal numbers, equal strings, or the
            // same nested object) or when the left side is non-null and its Equals accepts the
            // right side. A null left side with a non-null right side is therefore unequal.
            // Decimals compare by numeric value, so 1.0m equals 1.00m. Strings compare ordinally
            // and case-sensitively, so "Abc" and "abc" differ. The nested objects rely on their
            // own Equals. The && chain stops at the first pair that differs.
            return 
                (
                    this.SaferProduitId == input.SaferProduitId ||
                    (this.SaferProduitId != null &&
                    this.SaferProduitId.Equals(input.SaferProduitId))
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.DossierId == input.DossierId ||
                    (this.DossierId != null &&
                    this.DossierId.Equals(input.DossierId))
                ) && 
                (
                    this.SousDossierNumero == input.SousDossierNumero ||
                    (this.SousDossierNumero != null &&
                    this.SousDossierNumero.Equals(input.SousDossierNumero))
                ) && 
                (
                    this.CreationDate == input.CreationDate ||
                    (this.CreationDate != null &&
                    this.CreationDate.Equals(input.CreationDate))
                ) && 
                (
                    this.XmlData == input.XmlData ||
                    (this.XmlData != null &&
                    this.XmlData.Equals(input.XmlData))
                ) && 
                (
                    this.EtatSafer == input.EtatSafer ||
                    (this.EtatSafer != null &&
                    this.EtatSafer.Equals(input.EtatSafer))
                ) && 
                (
                    this.ReponseSafer == input.ReponseSafer ||
                    (this.ReponseSafer != null &&
                    this.ReponseSafer.Equals(input.ReponseSafer))
                ) && 
                (
                    this.IdentificationDIA == input.IdentificationDIA ||
                    (this.IdentificationDIA != null &&
                    this.IdentificationDIA.Equals(input.IdentificationDIA))
                ) && 
                (
                    this.DebutDelai == input.DebutDelai ||
                    (this.DebutDelai != null &&
                    this.DebutDelai.Equals(input.DebutDelai))
                ) && 
                (
                    this.FinDelai == input.FinDelai ||
                    (this.FinDelai != null &&
                    this.FinDelai.Equals(input.FinDelai))
                ) && 
                (
                    this.ConversationId == input.ConversationId ||
                    (this.ConversationId != null &&
                    this.ConversationId.Equals(input.ConversationId))
                ) && 
                (
                    this.CodeDtr == input.CodeDtr ||
                    (this.CodeDtr != null &&
                    this.CodeDtr.Equals(input.CodeDtr))
                ) && 
                (
                    this.TarifDtr == input.TarifDtr ||
                    (this.TarifDtr != null &&
                    this.TarifDtr.Equals(input.TarifDtr))
                ) && 
                (
                    this.LibelleDtr == input.LibelleDtr ||
                    (this.LibelleDtr != null &&
                    this.LibelleDtr.Equals(input.LibelleDtr))
                ) && 
                (
                    this.CodeSafer == input.CodeSafer ||
                    (this.CodeSafer != null &&
                    this.CodeSafer.Equals(input.CodeSafer))
                ) && 
                (
                    this.PreemtionSafer == input.PreemtionSafer ||
                    (this.PreemtionSafer != null &&
                    this.PreemtionSafer.Equals(input.PreemtionSafer))
                ) && 
                (
                    this.MontantDia == input.MontantDia ||
                    (this.MontantDia != null &&
                    this.MontantDia.Equals(input.MontantDia))
                ) && 
                (
                    this.Depts == input.Depts ||
                    (this.Depts != null &&
                    this.Depts.Equals(input.Depts))
                ) && 
                (
                    this.ElementId == input.ElementId ||
                    (this.ElementId != null &&
                    this.ElementId.Equals(input.ElementId))
                ) && 
                (
                    this.UtilisateurId == input.UtilisateurId ||
                    (this.UtilisateurId != null &&
                    this.UtilisateurId.Equals(input.UtilisateurId))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // With up to twenty-two steps of multiplying by 59, the running value leaves the int
            // range after about five non-null members (41 × 59^5 is about 2.9e10). unchecked makes
            // it wrap instead of throwing OverflowException, even when the project turns on
            // checked arithmetic.
            unchecked // Overflow is fine, just wrap
            {
                // The seed is 41, so an instance with every member null hashes to 41. Null members
                // are skipped rather than counted, so ActeId = 5 with DossierId null, and ActeId
                // null with DossierId = 5, both give 41 × 59 + hash(5) = 2419 + hash(5), although
                // Equals calls them different; such collisions are allowed. Any member hashed here
                // must also be compared in Equals, or two equal instances could hash differently.
                int hashCode = 41;
                // On a non-null decimal? this is the hash of the wrapped decimal, and it is mixed
                // into the result before the next member.
                if (this.SaferProduitId != null)
                    hashCode = hashCode * 59 + this.SaferProduitId.GetHashCode();
                // On .NET Core string hashes are randomized per process, so this result differs
                // between runs and must not be stored or sent elsewhere.
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.CreationDate != null)
                    hashCode = hashCode * 59 + this.CreationDate.GetHashCode();
                if (this.XmlData != null)
                    hashCode = hashCode * 59 + this.XmlData.GetHashCode();
                // The nested objects add whatever their own GetHashCode returns; that hash must
                // agree with their Equals for this hash to agree with this class's Equals.
                if (this.EtatSafer != null)
                    hashCode = hashCode * 59 + this.EtatSafer.GetHashCode();
                if (this.ReponseSafer != null)
                    hashCode = hashCode * 59 + this.ReponseSafer.GetHashCode();
                if (this.IdentificationDIA != null)
                    hashCode = hashCode * 59 + this.IdentificationDIA.GetHashCode();
                if (this.DebutDelai != null)
                    hashCode = hashCode * 59 + this.DebutDelai.GetHashCode();
                if (this.FinDelai != null)
                    hashCode = hashCode * 59 + this.FinDelai.GetHashCode();
                if (this.ConversationId != null)
                    hashCode = hashCode * 59 + this.ConversationId.GetHashCode();
                if (this.CodeDtr != null)
                    hashCode = hashCode * 59 + this.CodeDtr.GetHashCode();
                if (this.TarifDtr != null)
                    hashCode = hashCode * 59 + this.TarifDtr.GetHashCode();
                if (this.LibelleDtr != null)
                    hashCode = hashCode * 59 + this.LibelleDtr.GetHashCode();
                if (this.CodeSafer != null)
                    hashCode = hashCode * 59 + this.CodeSafer.GetHashCode();
                if (this.PreemtionSafer != null)
                    hashCode = hashCode * 59 + this.PreemtionSafer.GetHashCode();
                if (this.MontantDia != null)
                    hashCode = hashCode * 59 + this.MontantDia.GetHashCode();
                if (this.Depts != null)
                    hashCode = hashCode * 59 + this.Depts.GetHashCode();
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
                if (this.UtilisateurId != null)
                    hashCode = hashCode * 59 + this.UtilisateurId.GetHashCode();
                // Every setter is public, so changing a member after the instance is placed in a
                // HashSet or used as a Dictionary key changes this value, and the entry can no
                // longer be found.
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
            // Validate yields an empty sequence, so Validator.TryValidateObject reports success
            // for any values, all nulls included. As an explicit interface member, it can only be
            // called through an IValidatableObject reference.
            yield break;
        }
    }
}
