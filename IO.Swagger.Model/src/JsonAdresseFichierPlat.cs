using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Address in the flat-file layout. Only members marked DataMember reach the JSON, under the
    /// Name given there (camelCase here). Renaming a C# property leaves the wire format unchanged;
    /// changing a Name changes it. Every property has a public setter and takes part in Equals and
    /// GetHashCode. Changing an instance while it is a dictionary key or a hash set entry makes
    /// later lookups miss it.
    /// </summary>
    [DataContract]
    public class JsonAdresseFichierPlat :  IEquatable<JsonAdresseFichierPlat>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonAdresseFichierPlat" /> class.
        /// </summary>
        /// <param name="isResidantEnFrance">Résultat booléen qui indique si l&#39;adresse se situe en France.</param>
        /// <param name="adresse1">Premiere ligne de l&#39;adresse..</param>
        /// <param name="adresse2">2e ligne de l&#39;adresse..</param>
        /// <param name="numeroVoie">Numéro associé à la voie.</param>
        /// <param name="extensionNumeroVoie">Extension de numéro de voie  codifiée par le référentiel ref:extensions-numeros-voies.</param>
        /// <param name="typeVoie">String Type de voie résultant de l&#39;analyse de l&#39;adresse.</param>
        /// <param name="nomVoie">Nom de le voie (ex:Jean Jaurès).</param>
        /// <param name="complement">Complément géographique  (ex: quartier...).</param>
        /// <param name="codePostal">Code postal de l&#39;adresse.</param>
        /// <param name="codeInsee">Code INSEE de la ville.</param>
        /// <param name="ville">Ville.</param>
        /// <param name="departementCode">Valeur du département.</param>
        /// <param name="departementLibelle">Libelle du département..</param>
        /// <param name="paysLibelle">Nom du pays..</param>
        /// <param name="adresseCourrierLigne1">Ligne correspondant à l&#39;adresse dans sa présentation normalisée pour l&#39;envoi de courrier (norme OPTC). Constituée d&#39;un maximum de 6 lignes de 32 caractères..</param>
        /// <param name="adresseCourrierLigne2">Ligne correspondant à l&#39;adresse dans sa présentation normalisée pour l&#39;envoi de courrier (norme OPTC). Constituée d&#39;un maximum de 6 lignes de 32 caractères..</param>
        /// <param name="adresseCourrierLigne3">Ligne correspondant à l&#39;adresse dans sa présentation normalisée pour l&#39;envoi de courrier (norme OPTC). Constituée d&#39;un maximum de 6 lignes de 32 caractères..</param>
        /// <param name="adresseCourrierLigne4">Ligne correspondant à l&#39;adresse dans sa présentation normalisée pour l&#39;envoi de courrier (norme OPTC). Constituée d&#39;un maximum de 6 lignes de 32 caractères..</param>
        /// <param name="adresseCourrierLigne5">Ligne correspondant à l&#39;adresse dans sa présentation normalisée pour l&#39;envoi de courrier (norme OPTC). Constituée d&#39;un maximum de 6 lignes de 32 caractères..</param>
        /// <param name="adresseCourrierLigne6">Ligne correspondant à l&#39;adresse dans sa présentation normalisée pour l&#39;envoi de courrier (norme OPTC). Constituée d&#39;un maximum de 6 lignes de 32 caractères..</param>
        /// <param name="adresseCompactee">The adresseCompactee.</param>
        /// <param name="adresseSiegeSocial">The adresseSiegeSocial.</param>
        /// <param name="telephoneNumero">Numéro de téléphone..</param>
        /// <param name="faxNumero">Numéro de télécopieur..</param>
        public JsonAdresseFichierPlat(bool? isResidantEnFrance = null, string adresse1 = null, string adresse2 = null, string numeroVoie = null, JsonExtensionNumeroVoie extensionNumeroVoie = default(JsonExtensionNumeroVoie), string typeVoie = null, string nomVoie = null, string complement = null, string codePostal = null, string codeInsee = null, string ville = null, string departementCode = null, string departementLibelle = null, string paysLibelle = null, string adresseCourrierLigne1 = null, string adresseCourrierLigne2 = null, string adresseCourrierLigne3 = null, string adresseCourrierLigne4 = null, string adresseCourrierLigne5 = null, string adresseCourrierLigne6 = null, string adresseCompactee = null, string adresseSiegeSocial = null, string telephoneNumero = null, string faxNumero = null)
        {
            // All 24 parameters are optional and default to null, or to the type's default for the
            // extension, so any subset can be given. Most of them are strings, so inserting or
            // reordering a parameter silently shifts positional arguments. Callers are better off
            // passing them by name.
            this.IsResidantEnFrance = isResidantEnFrance;
            this.Adresse1 = adresse1;
            this.Adresse2 = adresse2;
            this.NumeroVoie = numeroVoie;
            // Unlike the string members, ExtensionNumeroVoie is compared and hashed below without
            // a null test.
            this.ExtensionNumeroVoie = extensionNumeroVoie;
            this.TypeVoie = typeVoie;
            this.NomVoie = nomVoie;
            this.Complement = complement;
            this.CodePostal = codePostal;
            this.CodeInsee = codeInsee;
            this.Ville = ville;
            this.DepartementCode = departementCode;
            this.DepartementLibelle = departementLibelle;
            this.PaysLibelle = paysLibelle;
            // The six mail lines are separate members, not a list. An unused line is a null
            // member, which drops out of the JSON and out of the hash.
            this.AdresseCourrierLigne1 = adresseCourrierLigne1;
            this.AdresseCourrierLigne2 = adresseCourrierLigne2;
            this.AdresseCourrierLigne3 = adresseCourrierLigne3;
            this.AdresseCourrierLigne4 = adresseCourrierLigne4;
            this.AdresseCourrierLigne5 = adresseCourrierLigne5;
            this.AdresseCourrierLigne6 = adresseCourrierLigne6;
            this.AdresseCompactee = adresseCompactee;
            this.AdresseSiegeSocial = adresseSiegeSocial;
            this.TelephoneNumero = telephoneNumero;
            this.FaxNumero = faxNumero;
        }
        
        /// <summary>
        /// Résultat booléen qui indique si l&#39;adresse se situe en France
        /// </summary>
        /// <value>Résultat booléen qui indique si l&#39;adresse se situe en France</value>
        [DataMember(Name="isResidantEnFrance", EmitDefaultValue=false)]
        public bool? IsResidantEnFrance { get; set; }

        /// <summary>
        /// Premiere ligne de l&#39;adresse.
        /// </summary>
        /// <value>Premiere ligne de l&#39;adresse.</value>
        [DataMember(Name="adresse1", EmitDefaultValue=false)]
        public string Adresse1 { get; set; }

        /// <summary>
        /// 2e ligne de l&#39;adresse.
        /// </summary>
        /// <value>2e ligne de l&#39;adresse.</value>
        [DataMember(Name="adresse2", EmitDefaultValue=false)]
        public string Adresse2 { get; set; }

        /// <summary>
        /// Numéro associé à la voie
        /// </summary>
        /// <value>Numéro associé à la voie</value>
        [DataMember(Name="numeroVoie", EmitDefaultValue=false)]
        public string NumeroVoie { get; set; }

        /// <summary>
        /// Extension de numéro de voie  codifiée par le référentiel ref:extensions-numeros-voies
        /// </summary>
        /// <value>Extension de numéro de voie  codifiée par le référentiel ref:extensions-numeros-voies</value>
        [DataMember(Name="extensionNumeroVoie", EmitDefaultValue=false)]
        public JsonExtensionNumeroVoie ExtensionNumeroVoie { get; set; }

        /// <summary>
        /// String Type de voie résultant de l&#39;analyse de l&#39;adresse
        /// </summary>
        /// <value>String Type de voie résultant de l&#39;analyse de l&#39;adresse</value>
        [DataMember(Name="typeVoie", EmitDefaultValue=false)]
        public string TypeVoie { get; set; }

        /// <summary>
        /// Nom de le voie (ex:Jean Jaurès)
        /// </summary>
        /// <value>Nom de le voie (ex:Jean Jaurès)</value>
        [DataMember(Name="nomVoie", EmitDefaultValue=false)]
        public string NomVoie { get; set; }

        /// <summary>
        /// Complément géographique  (ex: quartier...)
        /// </summary>
        /// <value>Complément géographique  (ex: quartier...)</value>
        [DataMember(Name="complement", EmitDefaultValue=false)]
        public string Complement { get; set; }

        /// <summary>
        /// Code postal de l&#39;adresse
        /// </summary>
        /// <value>Code postal de l&#39;adresse</value>
        [DataMember(Name="codePostal", EmitDefaultValue=false)]
        public string CodePostal { get; set; }

        /// <summary>
        /// Code INSEE de la ville
        /// </summary>
        /// <value>Code INSEE de la ville</value>
        [DataMember(Name="codeInsee", EmitDefaultValue=false)]
        public string CodeInsee { get; set; }

        /// <summary>
        /// Gets or Sets Ville
        /// </summary>
        [DataMember(Name="ville", EmitDefaultValue=false)]
        public string Ville { get; set; }

        /// <summary>
        /// Valeur du département
        /// </summary>
        /// <value>Valeur du département</value>
        [DataMember(Name="departementCode", EmitDefaultValue=false)]
        public string DepartementCode { get; set; }

        /// <summary>
        /// Libelle du département.
        /// </summary>
        /// <value>Libelle du département.</value>
        [DataMember(Name="departementLibelle", EmitDefaultValue=false)]
        public string DepartementLibelle { get; set; }

        /// <summary>
        /// Nom du pays.
        /// </summary>
        /// <value>Nom du pays.</value>
        [DataMember(Name="paysLibelle", EmitDefaultValue=false)]
        public string PaysLibelle { get; set; }

        /// <summary>
        /// Ligne correspondant à l&#39;adresse dans sa présentation normalisée pour l&#39;envoi de courrier (norme OPTC). Constituée d&#39;un maximum de 6 lignes de 32 caractères.
        /// </summary>
        /// <value>Ligne correspondant à l&#39;adresse dans sa présentation normalisée pour l&#39;envoi de courrier (norme OPTC). Constituée d&#39;un maximum de 6 lignes de 32 caractères.</value>
        [DataMember(Name="adresseCourrierLigne1", EmitDefaultValue=false)]
        public string AdresseCourrierLigne1 { get; set; }

        /// <summary>
        /// Ligne correspondant à l&#39;adresse dans sa présentation normalisée pour l&#39;envoi de courrier (norme OPTC). Constituée d&#39;un maximum de 6 lignes de 32 caractères.
        /// </summary>
        /// <value>Ligne correspondant à l&#39;adresse dans sa présentation normalisée pour l&#39;envoi de courrier (norme OPTC). Constituée d&#39;un maximum de 6 lignes de 32 caractères.</value>
        [DataMember(Name="adresseCourrierLigne2", EmitDefaultValue=false)]
        public string AdresseCourrierLigne2 { get; set; }

        /// <summary>
        /// Ligne correspondant à l&#39;adresse dans sa présentation normalisée pour l&#39;envoi de courrier (norme OPTC). Constituée d&#39;un maximum de 6 lignes de 32 caractères.
        /// </summary>
        /// <value>Ligne correspondant à l&#39;adresse dans sa présentation normalisée pour l&#39;envoi de courrier (norme OPTC). Constituée d&#39;un maximum de 6 lignes de 32 caractères.</value>
        [DataMember(Name="adresseCourrierLigne3", EmitDefaultValue=false)]
        public string AdresseCourrierLigne3 { get; set; }

        /// <summary>
        /// Ligne correspondant à l&#39;adresse dans sa présentation normalisée pour l&#39;envoi de courrier (norme OPTC). Constituée d&#39;un maximum de 6 lignes de 32 caractères.
        /// </summary>
        /// <value>Ligne correspondant à l&#39;adresse dans sa présentation normalisée pour l&#39;envoi de courrier (norme OPTC). Constituée d&#39;un maximum de 6 lignes de 32 caractères.</value>
        [DataMember(Name="adresseCourrierLigne4", EmitDefaultValue=false)]
        public string AdresseCourrierLigne4 { get; set; }

        /// <summary>
        /// Ligne correspondant à l&#39;adresse dans sa présentation normalisée pour l&#39;envoi de courrier (norme OPTC). Constituée d&#39;un maximum de 6 lignes de 32 caractères.
        /// </summary>
        /// <value>Ligne correspondant à l&#39;adresse dans sa présentation normalisée pour l&#39;envoi de courrier (norme OPTC). Constituée d&#39;un maximum de 6 lignes de 32 caractères.</value>
        [DataMember(Name="adresseCourrierLigne5", EmitDefaultValue=false)]
        public string AdresseCourrierLigne5 { get; set; }

        /// <summary>
        /// Ligne correspondant à l&#39;adresse dans sa présentation normalisée pour l&#39;envoi de courrier (norme OPTC). Constituée d&#39;un maximum de 6 lignes de 32 caractères.
        /// </summary>
        /// <value>Ligne correspondant à l&#39;adresse dans sa présentation normalisée pour l&#39;envoi de courrier (norme OPTC). Constituée d&#39;un maximum de 6 lignes de 32 caractères.</value>
        [DataMember(Name="adresseCourrierLigne6", EmitDefaultValue=false)]
        public string AdresseCourrierLigne6 { get; set; }

        /// <summary>
        /// Gets or Sets AdresseCompactee
        /// </summary>
        [DataMember(Name="adresseCompactee", EmitDefaultValue=false)]
        public string AdresseCompactee { get; set; }

        /// <summary>
        /// Gets or Sets AdresseSiegeSocial
        /// </summary>
        [DataMember(Name="adresseSiegeSocial", EmitDefaultValue=false)]
        public string AdresseSiegeSocial { get; set; }

        /// <summary>
        /// Numéro de téléphone.
        /// </summary>
        /// <value>Numéro de téléphone.</value>
        [DataMember(Name="telephoneNumero", EmitDefaultValue=false)]
        public string TelephoneNumero { get; set; }

        /// <summary>
        /// Numéro de télécopieur.
        /// </summary>
        /// <value>Numéro de télécopieur.</value>
        [DataMember(Name="faxNumero", EmitDefaultValue=false)]
        public string FaxNumero { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member prints as nothing after its label, so null and an empty string look
            // the same. Lines end in "\n" on every platform.
            var sb = new StringBuilder();
            sb.Append("class JsonAdresseFichierPlat {\n");
            // Goes through Append(object): it prints True or False, or nothing when null.
            sb.Append("  IsResidantEnFrance: ").Append(IsResidantEnFrance).Append("\n");
            sb.Append("  Adresse1: ").Append(Adresse1).Append("\n");
            sb.Append("  Adresse2: ").Append(Adresse2).Append("\n");
            sb.Append("  NumeroVoie: ").Append(NumeroVoie).Append("\n");
            // Printed through the ToString of JsonExtensionNumeroVoie.
            sb.Append("  ExtensionNumeroVoie: ").Append(ExtensionNumeroVoie).Append("\n");
            sb.Append("  TypeVoie: ").Append(TypeVoie).Append("\n");
            sb.Append("  NomVoie: ").Append(NomVoie).Append("\n");
            sb.Append("  Complement: ").Append(Complement).Append("\n");
            sb.Append("  CodePostal: ").Append(CodePostal).Append("\n");
            sb.Append("  CodeInsee: ").Append(CodeInsee).Append("\n");
            sb.Append("  Ville: ").Append(Ville).Append("\n");
            sb.Append("  DepartementCode: ").Append(DepartementCode).Append("\n");
            sb.Append("  DepartementLibelle: ").Append(DepartementLibelle).Append("\n");
            sb.Append("  PaysLibelle: ").Append(PaysLibelle).Append("\n");
            sb.Append("  AdresseCourrierLigne1: ").Append(AdresseCourrierLigne1).Append("\n");
            sb.Append("  AdresseCourrierLigne2: ").Append(AdresseCourrierLigne2).Append("\n");
            sb.Append("  AdresseCourrierLigne3: ").Append(AdresseCourrierLigne3).Append("\n");
            sb.Append("  AdresseCourrierLigne4: ").Append(AdresseCourrierLigne4).Append("\n");
            sb.Append("  AdresseCourrierLigne5: ").Append(AdresseCourrierLigne5).Append("\n");
            sb.Append("  AdresseCourrierLigne6: ").Append(AdresseCourrierLigne6).Append("\n");
            sb.Append("  AdresseCompactee: ").Append(AdresseCompactee).Append("\n");
            sb.Append("  AdresseSiegeSocial: ").Append(AdresseSiegeSocial).Append("\n");
            sb.Append("  TelephoneNumero: ").Append(TelephoneNumero).Append("\n");
            sb.Append("  FaxNumero: ").Append(FaxNumero).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serialises with Newtonsoft under the DataMember names, indented.
            // EmitDefaultValue=false drops every member equal to its type's default. Null strings
            // are therefore absent from the output rather than written as null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // `as` gives null for null and for any object that is not a JsonAdresseFichierPlat, so
            // those compare unequal. An instance of a derived type is compared on these 24 fields
            // only.
            return this.Equals(input as JsonAdresseFichierPlat);
        }

        /// <summary>
        /// Returns true if JsonAdresseFichierPlat instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonAdresseFichierPlat to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonAdresseFichierPlat input)
        {
            // Only a null argument is rejected up front. Comparing an instance with itself takes
            // no shortcut and still walks every field.
            if (input == null)
                return false;

            // Each term counts two nulls as equal and otherwise uses the field's own Equals. For
            // strings that is ordinal and case-sensitive: "Paris" and "PARIS", or a trailing
            // space, make two addresses differ. All 24 terms must hold. A field added to the class
            // has to be added here, in GetHashCode and in ToString together.
            return 
                (
                    this.IsResidantEnFrance == input.IsResidantEnFrance ||
                    (this.IsResidantEnFrance != null &&
                    this.IsResidantEnFrance.Equals(input.IsResidantEnFrance))
                ) && 
                (
                    this.Adresse1 == input.Adresse1 ||
                    (this.Adresse1 != null &&
                    this.Adresse1.Equals(input.Adresse1))
                ) && 
                (
                    this.Adresse2 == input.Adresse2 ||
                    (this.Adresse2 != null &&
                    this.Adresse2.Equals(input.Adresse2))
                ) && 
                (
                    this.NumeroVoie == input.NumeroVoie ||
                    (this.NumeroVoie != null &&
                    this.NumeroVoie.Equals(input.NumeroVoie))
                ) && 
                (
                    this.ExtensionNumeroVoie == input.ExtensionNumeroVoie ||
                    this.ExtensionNumeroVoie.Equals(input.ExtensionNumeroVoie)
                ) && 
                (
                    this.TypeVoie == input.TypeVoie ||
                    (this.TypeVoie != null &&
                    this.TypeVoie.Equals(input.TypeVoie))
                ) && 
                (
                    this.NomVoie == input.NomVoie ||
                    (this.NomVoie != null &&
                    this.NomVoie.Equals(input.NomVoie))
                ) && 
                (
                    this.Complement == input.Complement ||
                    (this.Complement != null &&
                    this.Complement.Equals(input.Complement))
                ) && 
                (
                    this.CodePostal == input.CodePostal ||
                    (this.CodePostal != null &&
                    this.CodePostal.Equals(input.CodePostal))
                ) && 
                (
                    this.CodeInsee == input.CodeInsee ||
                    (this.CodeInsee != null &&
                    this.CodeInsee.Equals(input.CodeInsee))
                ) && 
                (
                    this.Ville == input.Ville ||
                    (this.Ville != null &&
                    this.Ville.Equals(input.Ville))
                ) && 
                (
                    this.DepartementCode == input.DepartementCode ||
                    (this.DepartementCode != null &&
                    this.DepartementCode.Equals(input.DepartementCode))
                ) && 
                (
                    this.DepartementLibelle == input.DepartementLibelle ||
                    (this.DepartementLibelle != null &&
                    this.DepartementLibelle.Equals(input.DepartementLibelle))
                ) && 
                (
                    this.PaysLibelle == input.PaysLibelle ||
                    (this.PaysLibelle != null &&
                    this.PaysLibelle.Equals(input.PaysLibelle))
                ) && 
                (
                    this.AdresseCourrierLigne1 == input.AdresseCourrierLigne1 ||
                    (this.AdresseCourrierLigne1 != null &&
                    this.AdresseCourrierLigne1.Equals(input.AdresseCourrierLigne1))
                ) && 
                (
                    this.AdresseCourrierLigne2 == input.AdresseCourrierLigne2 ||
                    (this.AdresseCourrierLigne2 != null &&
                    this.AdresseCourrierLigne2.Equals(input.AdresseCourrierLigne2))
                ) && 
                (
                    this.AdresseCourrierLigne3 == input.AdresseCourrierLigne3 ||
                    (this.AdresseCourrierLigne3 != null &&
                    this.AdresseCourrierLigne3.Equals(input.AdresseCourrierLigne3))
                ) && 
                (
                    this.AdresseCourrierLigne4 == input.AdresseCourrierLigne4 ||
                    (this.AdresseCourrierLigne4 != null &&
                    this.AdresseCourrierLigne4.Equals(input.AdresseCourrierLigne4))
                ) && 
                (
                    this.AdresseCourrierLigne5 == input.AdresseCourrierLigne5 ||
                    (this.AdresseCourrierLigne5 != null &&
                    this.AdresseCourrierLigne5.Equals(input.AdresseCourrierLigne5))
                ) && 
                (
                    this.AdresseCourrierLigne6 == input.AdresseCourrierLigne6 ||
                    (this.AdresseCourrierLigne6 != null &&
                    this.AdresseCourrierLigne6.Equals(input.AdresseCourrierLigne6))
                ) && 
                (
                    this.AdresseCompactee == input.AdresseCompactee ||
                    (this.AdresseCompactee != null &&
                    this.AdresseCompactee.Equals(input.AdresseCompactee))
                ) && 
                (
                    this.AdresseSiegeSocial == input.AdresseSiegeSocial ||
                    (this.AdresseSiegeSocial != null &&
                    this.AdresseSiegeSocial.Equals(input.AdresseSiegeSocial))
                ) && 
                (
                    this.TelephoneNumero == input.TelephoneNumero ||
                    (this.TelephoneNumero != null &&
                    this.TelephoneNumero.Equals(input.TelephoneNumero))
                ) && 
                (
                    this.FaxNumero == input.FaxNumero ||
                    (this.FaxNumero != null &&
                    this.FaxNumero.Equals(input.FaxNumero))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The running value leaves the int range after a few fields. In a project built with
            // overflow checking, it would throw here without this block.
            unchecked // Overflow is fine, just wrap
            {
                // Seed 41, then each field present does hash = hash * 59 + fieldHash. With
                // IsResidantEnFrance = true (hash 1), the value after the first step is 41 * 59 +
                // 1 = 2420.
                int hashCode = 41;
                // A null field adds no step at all, not a zero term. Two instances holding the
                // same string in different fields can therefore collide: Adresse1 = "x" alone and
                // Adresse2 = "x" alone give the same hash. Equals still tells them apart.
                if (this.IsResidantEnFrance != null)
                    hashCode = hashCode * 59 + this.IsResidantEnFrance.GetHashCode();
                // String hashes are not stable across processes on every runtime; .NET Core
                // randomises them per process. This value is only meaningful inside the running
                // process and must not be stored or sent elsewhere.
                if (this.Adresse1 != null)
                    hashCode = hashCode * 59 + this.Adresse1.GetHashCode();
                if (this.Adresse2 != null)
                    hashCode = hashCode * 59 + this.Adresse2.GetHashCode();
                if (this.NumeroVoie != null)
                    hashCode = hashCode * 59 + this.NumeroVoie.GetHashCode();
                // This step has no null test and runs even when ExtensionNumeroVoie holds its
                // default, so it shifts every later field. The order of the steps fixes the
                // result; reordering them changes every hash.
                hashCode = hashCode * 59 + this.ExtensionNumeroVoie.GetHashCode();
                if (this.TypeVoie != null)
                    hashCode = hashCode * 59 + this.TypeVoie.GetHashCode();
                if (this.NomVoie != null)
                    hashCode = hashCode * 59 + this.NomVoie.GetHashCode();
                if (this.Complement != null)
                    hashCode = hashCode * 59 + this.Complement.GetHashCode();
                if (this.CodePostal != null)
                    hashCode = hashCode * 59 + this.CodePostal.GetHashCode();
                if (this.CodeInsee != null)
                    hashCode = hashCode * 59 + this.CodeInsee.GetHashCode();
                if (this.Ville != null)
                    hashCode = hashCode * 59 + this.Ville.GetHashCode();
                if (this.DepartementCode != null)
                    hashCode = hashCode * 59 + this.DepartementCode.GetHashCode();
                if (this.DepartementLibelle != null)
                    hashCode = hashCode * 59 + this.DepartementLibelle.GetHashCode();
                if (this.PaysLibelle != null)
                    hashCode = hashCode * 59 + this.PaysLibelle.GetHashCode();
                if (this.AdresseCourrierLigne1 != null)
                    hashCode = hashCode * 59 + this.AdresseCourrierLigne1.GetHashCode();
                if (this.AdresseCourrierLigne2 != null)
                    hashCode = hashCode * 59 + this.AdresseCourrierLigne2.GetHashCode();
                if (this.AdresseCourrierLigne3 != null)
                    hashCode = hashCode * 59 + this.AdresseCourrierLigne3.GetHashCode();
                if (this.AdresseCourrierLigne4 != null)
                    hashCode = hashCode * 59 + this.AdresseCourrierLigne4.GetHashCode();
                if (this.AdresseCourrierLigne5 != null)
                    hashCode = hashCode * 59 + this.AdresseCourrierLigne5.GetHashCode();
                if (this.AdresseCourrierLigne6 != null)
                    hashCode = hashCode * 59 + this.AdresseCourrierLigne6.GetHashCode();
                if (this.AdresseCompactee != null)
                    hashCode = hashCode * 59 + this.AdresseCompactee.GetHashCode();
                if (this.AdresseSiegeSocial != null)
                    hashCode = hashCode * 59 + this.AdresseSiegeSocial.GetHashCode();
                if (this.TelephoneNumero != null)
                    hashCode = hashCode * 59 + this.TelephoneNumero.GetHashCode();
                if (this.FaxNumero != null)
                    hashCode = hashCode * 59 + this.FaxNumero.GetHashCode();
                // Equal instances give equal hashes, because every field used in Equals is hashed
                // here with the same treatment of null.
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
            // Yields no results, so object validation accepts any combination of values. The six
            // lines of 32 characters described on the mail lines are not checked by this class.
            yield break;
        }
    }

}
