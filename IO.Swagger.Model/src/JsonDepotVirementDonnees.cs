/*
 * Holds one set of transfer data as eighteen nullable properties, each mapped to a JSON member
 * name by its DataMember attribute. EmitDefaultValue is false on each one, so serializers that
 * honour it leave null members out. The constructor copies each optional argument straight into
 * its property, and the other methods only read those properties. Equals and GetHashCode walk the
 * properties in the same declared order, so the two agree as long as each property type's own
 * Equals and GetHashCode agree. ToString gives a readable dump, ToJson gives an indented
 * Newtonsoft string, and Validate reports nothing.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model

{
    /// <summary>
    /// JsonDepotVirementDonnees
    /// </summary>
    [DataContract]
    public class JsonDepotVirementDonnees : IEquatable<JsonDepotVirementDonnees>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDepotVirementDonnees" /> class.
        /// </summary>
        /// <param name="date">date.</param>
        /// <param name="numero">numero.</param>
        /// <param name="montant">montant.</param>
        /// <param name="reference">reference.</param>
        /// <param name="responsable">responsable.</param>
        /// <param name="libelleSPF">libelleSPF.</param>
        /// <param name="_client">_client.</param>
        /// <param name="compte">compte.</param>
        /// <param name="codeSages">codeSages.</param>
        /// <param name="codeClient">codeClient.</param>
        /// <param name="codeSagesOrigine">codeSagesOrigine.</param>
        /// <param name="eligibiliteAnf">eligibiliteAnf.</param>
        /// <param name="version">version.</param>
        /// <param name="clientInt">clientInt.</param>
        /// <param name="montantDouble">montantDouble.</param>
        /// <param name="affaire">affaire.</param>
        /// <param name="libelle">libelle.</param>
        /// <param name="memo">memo.</param>
        public JsonDepotVirementDonnees(string date = default(string), string numero = default(string), string montant = default(string), string reference = default(string), string responsable = default(string), string libelleSPF = default(string), string _client = default(string), string compte = default(string), string codeSages = default(string), decimal? codeClient = default(decimal?), string codeSagesOrigine = default(string), JsonDonneePaireOfBooleanAndString eligibiliteAnf = default(JsonDonneePaireOfBooleanAndString), string version = default(string), decimal? clientInt = default(decimal?), decimal? montantDouble = default(decimal?), string affaire = default(string), string libelle = default(string), string memo = default(string))
        {
            // Every argument defaults to null and none is checked or converted, so an instance
            // built with no arguments has all eighteen properties null and hashes to 41.
            this.Date = date;
            this.Numero = numero;
            // Montant is kept as text while MontantDouble is a decimal; the constructor sets them
            // separately and nothing in this class derives one from the other, so a caller who
            // needs both must fill both.
            this.Montant = montant;
            this.Reference = reference;
            this.Responsable = responsable;
            this.LibelleSPF = libelleSPF;
            // The parameter is named _client but feeds the Client property, which is serialized
            // under the member name "client".
            this.Client = _client;
            this.Compte = compte;
            this.CodeSages = codeSages;
            this.CodeClient = codeClient;
            this.CodeSagesOrigine = codeSagesOrigine;
            // EligibiliteAnf is the only property of a class type, so its part in equality and
            // hashing comes from that type's own Equals and GetHashCode.
            this.EligibiliteAnf = eligibiliteAnf;
            this.Version = version;
            this.ClientInt = clientInt;
            this.MontantDouble = montantDouble;
            this.Affaire = affaire;
            this.Libelle = libelle;
            this.Memo = memo;
        }
        
        /// <summary>
        /// Gets or Sets Date
        /// </summary>
        [DataMember(Name="date", EmitDefaultValue=false)]
        public string Date { get; set; }

        /// <summary>
        /// Gets or Sets Numero
        /// </summary>
        [DataMember(Name="numero", EmitDefaultValue=false)]
        public string Numero { get; set; }

        /// <summary>
        /// Gets or Sets Montant
        /// </summary>
        [DataMember(Name="montant", EmitDefaultValue=false)]
        public string Montant { get; set; }

        /// <summary>
        /// Gets or Sets Reference
        /// </summary>
        [DataMember(Name="reference", EmitDefaultValue=false)]
        public string Reference { get; set; }

        /// <summary>
        /// Gets or Sets Responsable
        /// </summary>
        [DataMember(Name="responsable", EmitDefaultValue=false)]
        public string Responsable { get; set; }

        /// <summary>
        /// Gets or Sets LibelleSPF
        /// </summary>
        [DataMember(Name="libelleSPF", EmitDefaultValue=false)]
        public string LibelleSPF { get; set; }

        /// <summary>
        /// Gets or Sets Client
        /// </summary>
        [DataMember(Name="client", EmitDefaultValue=false)]
        public string Client { get; set; }

        /// <summary>
        /// Gets or Sets Compte
        /// </summary>
        [DataMember(Name="compte", EmitDefaultValue=false)]
        public string Compte { get; set; }

        /// <summary>
        /// Gets or Sets CodeSages
        /// </summary>
        [DataMember(Name="codeSages", EmitDefaultValue=false)]
        public string CodeSages { get; set; }

        /// <summary>
        /// Gets or Sets CodeClient
        /// </summary>
        [DataMember(Name="codeClient", EmitDefaultValue=false)]
        public decimal? CodeClient { get; set; }

        /// <summary>
        /// Gets or Sets CodeSagesOrigine
        /// </summary>
        [DataMember(Name="codeSagesOrigine", EmitDefaultValue=false)]
        public string CodeSagesOrigine { get; set; }

        /// <summary>
        /// Gets or Sets EligibiliteAnf
        /// </summary>
        [DataMember(Name="eligibiliteAnf", EmitDefaultValue=false)]
        public JsonDonneePaireOfBooleanAndString EligibiliteAnf { get; set; }

        /// <summary>
        /// Gets or Sets Version
        /// </summary>
        [DataMember(Name="version", EmitDefaultValue=false)]
        public string Version { get; set; }

        /// <summary>
        /// Gets or Sets ClientInt
        /// </summary>
        [DataMember(Name="clientInt", EmitDefaultValue=false)]
        public decimal? ClientInt { get; set; }

        /// <summary>
        /// Gets or Sets MontantDouble
        /// </summary>
        [DataMember(Name="montantDouble", EmitDefaultValue=false)]
        public decimal? MontantDouble { get; set; }

        /// <summary>
        /// Gets or Sets Affaire
        /// </summary>
        [DataMember(Name="affaire", EmitDefaultValue=false)]
        public string Affaire { get; set; }

        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }

        /// <summary>
        /// Gets or Sets Memo
        /// </summary>
        [DataMember(Name="memo", EmitDefaultValue=false)]
        public string Memo { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            // The header holds the class name as a literal, so renaming the class does not change
            // this text.
            sb.Append("class JsonDepotVirementDonnees {\n");
            // StringBuilder.Append writes nothing for a null argument, so an unset property shows
            // as its label with an empty value, for example "  Date: " on its own line.
            sb.Append("  Date: ").Append(Date).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  Montant: ").Append(Montant).Append("\n");
            sb.Append("  Reference: ").Append(Reference).Append("\n");
            sb.Append("  Responsable: ").Append(Responsable).Append("\n");
            sb.Append("  LibelleSPF: ").Append(LibelleSPF).Append("\n");
            sb.Append("  Client: ").Append(Client).Append("\n");
            sb.Append("  Compte: ").Append(Compte).Append("\n");
            sb.Append("  CodeSages: ").Append(CodeSages).Append("\n");
            sb.Append("  CodeClient: ").Append(CodeClient).Append("\n");
            sb.Append("  CodeSagesOrigine: ").Append(CodeSagesOrigine).Append("\n");
            // The nested object's own ToString supplies this text; when EligibiliteAnf is null the
            // line is left empty like the others.
            sb.Append("  EligibiliteAnf: ").Append(EligibiliteAnf).Append("\n");
            sb.Append("  Version: ").Append(Version).Append("\n");
            sb.Append("  ClientInt: ").Append(ClientInt).Append("\n");
            // Nullable decimals are boxed and formatted with the current culture, so a
            // MontantDouble of 1234.5 prints as "1234,5" under a French culture; this dump is for
            // reading, not for parsing back.
            sb.Append("  MontantDouble: ").Append(MontantDouble).Append("\n");
            sb.Append("  Affaire: ").Append(Affaire).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  Memo: ").Append(Memo).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft.Json honours the DataContract and DataMember attributes, so the JSON uses
            // the member names declared above, such as "client" for Client; Indented adds line
            // breaks and spaces but no other change.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null, or an object of any other type, into null, which the typed
            // overload rejects at once, so comparing with a string or a different model always
            // gives false.
            return this.Equals(input as JsonDepotVirementDonnees);
        }

        /// <summary>
        /// Returns true if JsonDepotVirementDonnees instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDepotVirementDonnees to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDepotVirementDonnees input)
        {
            // A null argument is never equal; without this check the first access to input.Date
            // below would throw.
            if (input == null)
                return false;

            // Each clause is true when both values are null or equal: == covers two nulls and
            // matching strings or decimals, and the Equals call covers types whose == compares
            // references. The clauses are joined with &&, so comparison stops at the first
            // property that differs. Decimal equality ignores trailing zeros, so MontantDouble 1.0
            // and 1.00 count as equal, while Montant "1.0" and "1.00" do not, because strings
            // compare ordinally character by character.
            return 
                (
                    this.Date == input.Date ||
                    (this.Date != null &&
                    this.Date.Equals(input.Date))
                ) && 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
                ) && 
                (
                    this.Montant == input.Montant ||
                    (this.Montant != null &&
                    this.Montant.Equals(input.Montant))
                ) && 
                (
                    this.Reference == input.Reference ||
                    (this.Reference != null &&
                    this.Reference.Equals(input.Reference))
                ) && 
                (
                    this.Responsable == input.Responsable ||
                    (this.Responsable != null &&
                    this.Responsable.Equals(input.Responsable))
                ) && 
                (
                    this.LibelleSPF == input.LibelleSPF ||
                    (this.LibelleSPF != null &&
                    this.LibelleSPF.Equals(input.LibelleSPF))
                ) && 
                (
                    this.Client == input.Client ||
                    (this.Client != null &&
                    this.Client.Equals(input.Client))
                ) && 
                (
                    this.Compte == input.Compte ||
                    (this.Compte != null &&
                    this.Compte.Equals(input.Compte))
                ) && 
                (
                    this.CodeSages == input.CodeSages ||
                    (this.CodeSages != null &&
                    this.CodeSages.Equals(input.CodeSages))
                ) && 
                (
                    this.CodeClient == input.CodeClient ||
                    (this.CodeClient != null &&
                    this.CodeClient.Equals(input.CodeClient))
                ) && 
                (
                    this.CodeSagesOrigine == input.CodeSagesOrigine ||
                    (this.CodeSagesOrigine != null &&
                    this.CodeSagesOrigine.Equals(input.CodeSagesOrigine))
                ) && 
                (
                    this.EligibiliteAnf == input.EligibiliteAnf ||
                    (this.EligibiliteAnf != null &&
                    this.EligibiliteAnf.Equals(input.EligibiliteAnf))
                ) && 
                (
                    this.Version == input.Version ||
                    (this.Version != null &&
                    this.Version.Equals(input.Version))
                ) && 
                (
                    this.ClientInt == input.ClientInt ||
                    (this.ClientInt != null &&
                    this.ClientInt.Equals(input.ClientInt))
                ) && 
                (
                    this.MontantDouble == input.MontantDouble ||
                    (this.MontantDouble != null &&
                    this.MontantDouble.Equals(input.MontantDouble))
                ) && 
                (
                    this.Affaire == input.Affaire ||
                    (this.Affaire != null &&
                    this.Affaire.Equals(input.Affaire))
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    this.Memo == input.Memo ||
                    (this.Memo != null &&
                    this.Memo.Equals(input.Memo))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets hashCode * 59 wrap around past int.MaxValue instead of throwing when
            // the project compiles with overflow checking on.
            unchecked // Overflow is fine, just wrap
            {
                // Worked example: with every property null the method returns 41; with only Date
                // set and its hash h, it returns 41 * 59 + h, that is 2419 + h.
                int hashCode = 41;
                // Null properties are skipped rather than folded in as zero, so an instance with
                // only Date "x" and one with only Numero "x" get the same hash; that is allowed,
                // since unequal objects may share a hash code.
                if (this.Date != null)
                    hashCode = hashCode * 59 + this.Date.GetHashCode();
                if (this.Numero != null)
                    hashCode = hashCode * 59 + this.Numero.GetHashCode();
                if (this.Montant != null)
                    hashCode = hashCode * 59 + this.Montant.GetHashCode();
                if (this.Reference != null)
                    hashCode = hashCode * 59 + this.Reference.GetHashCode();
                if (this.Responsable != null)
                    hashCode = hashCode * 59 + this.Responsable.GetHashCode();
                if (this.LibelleSPF != null)
                    hashCode = hashCode * 59 + this.LibelleSPF.GetHashCode();
                // On .NET Core and later, string hash codes differ from one process to the next,
                // so this result must not be stored or compared across runs.
                if (this.Client != null)
                    hashCode = hashCode * 59 + this.Client.GetHashCode();
                if (this.Compte != null)
                    hashCode = hashCode * 59 + this.Compte.GetHashCode();
                if (this.CodeSages != null)
                    hashCode = hashCode * 59 + this.CodeSages.GetHashCode();
                if (this.CodeClient != null)
                    hashCode = hashCode * 59 + this.CodeClient.GetHashCode();
                if (this.CodeSagesOrigine != null)
                    hashCode = hashCode * 59 + this.CodeSagesOrigine.GetHashCode();
                if (this.EligibiliteAnf != null)
                    hashCode = hashCode * 59 + this.EligibiliteAnf.GetHashCode();
                if (this.Version != null)
                    hashCode = hashCode * 59 + this.Version.GetHashCode();
                if (this.ClientInt != null)
                    hashCode = hashCode * 59 + this.ClientInt.GetHashCode();
                // Decimal hashing ignores trailing zeros just as decimal equality does, so
                // MontantDouble 1.0 and 1.00 give the same hash, which keeps this method in line
                // with Equals.
                if (this.MontantDouble != null)
                    hashCode = hashCode * 59 + this.MontantDouble.GetHashCode();
                if (this.Affaire != null)
                    hashCode = hashCode * 59 + this.Affaire.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.Memo != null)
                    hashCode = hashCode * 59 + this.Memo.GetHashCode();
                // Every property has a public setter, so changing one after the object is used as
                // a dictionary key or set member changes this value and the entry can no longer be
                // found.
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
            // Validate yields no results, so a validator using IValidatableObject accepts every
            // instance whatever its properties hold, including one where all eighteen are null.
            yield break;
        }
    }

}
