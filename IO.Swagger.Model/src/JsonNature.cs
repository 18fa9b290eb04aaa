/*
 * Defines JsonNature, a mutable record of 27 nullable or object-typed properties that
 * Newtonsoft.Json maps to JSON under the camelCase names given in each DataMember attribute. A
 * caller fills one through the all-optional constructor or the property setters, then renders it
 * with ToString for a readable dump or ToJson for indented JSON. Equals and GetHashCode walk the
 * same 27 properties in the same declaration order, so two records count as equal only when every
 * property matches. A new property therefore has to be added to the constructor, ToString, Equals
 * and GetHashCode together. Validation is wired through IValidatableObject but reports no errors.
 */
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
    /// JsonNature
    /// </summary>
    [DataContract]
        public partial class JsonNature :  IEquatable<JsonNature>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonNature" /> class.
        /// </summary>
        /// <param name="NatureId">NatureId.</param>
        /// <param name="NaturePereId">NaturePereId.</param>
        /// <param name="SousNatureId">SousNatureId.</param>
        /// <param name="Libelle">Libelle.</param>
        /// <param name="IsAvecNumerotation">IsAvecNumerotation.</param>
        /// <param name="IsMiseRepertoireMultiple">IsMiseRepertoireMultiple.</param>
        /// <param name="RegimeFiscal">RegimeFiscal.</param>
        /// <param name="PaiementMontant">PaiementMontant.</param>
        /// <param name="RegistreFormalite">RegistreFormalite.</param>
        /// <param name="IsAvecProprieteOrigine">IsAvecProprieteOrigine.</param>
        /// <param name="IsAvecEffetRelatif">IsAvecEffetRelatif.</param>
        /// <param name="DifficulteCoefficient">DifficulteCoefficient.</param>
        /// <param name="ModuleBible">ModuleBible.</param>
        /// <param name="Reference">Reference.</param>
        /// <param name="IsAvecSousNature">IsAvecSousNature.</param>
        /// <param name="IsPropositionLienParente">IsPropositionLienParente.</param>
        /// <param name="IsDonationPartage">IsDonationPartage.</param>
        /// <param name="CodeSousNatureRao">CodeSousNatureRao.</param>
        /// <param name="CodeSousNatureRao2">CodeSousNatureRao2.</param>
        /// <param name="IsDeclarationRessources">IsDeclarationRessources.</param>
        /// <param name="IsActeUnique">IsActeUnique.</param>
        /// <param name="IsNouvelleNature">IsNouvelleNature.</param>
        /// <param name="IsDesactive">IsDesactive.</param>
        /// <param name="IsAvecSaisieDescriptifImmobilier">IsAvecSaisieDescriptifImmobilier.</param>
        /// <param name="IsWikiExiste">IsWikiExiste.</param>
        /// <param name="ReferenceType">ReferenceType.</param>
        /// <param name="NatureSaferType">NatureSaferType.</param>
        public JsonNature(decimal? natureId = default(decimal?), decimal? naturePereId = default(decimal?), decimal? sousNatureId = default(decimal?), string libelle = default(string), bool? isAvecNumerotation = default(bool?), bool? isMiseRepertoireMultiple = default(bool?), JsonRegimeFiscal regimeFiscal = default(JsonRegimeFiscal), decimal? paiementMontant = default(decimal?), JsonRegistreFormalite registreFormalite = default(JsonRegistreFormalite), bool? isAvecProprieteOrigine = default(bool?), bool? isAvecEffetRelatif = default(bool?), decimal? difficulteCoefficient = default(decimal?), JsonModuleBible moduleBible = default(JsonModuleBible), string reference = default(string), bool? isAvecSousNature = default(bool?), bool? isPropositionLienParente = default(bool?), bool? isDonationPartage = default(bool?), decimal? codeSousNatureRao = default(decimal?), decimal? codeSousNatureRao2 = default(decimal?), bool? isDeclarationRessources = default(bool?), bool? isActeUnique = default(bool?), bool? isNouvelleNature = default(bool?), bool? isDesactive = default(bool?), bool? isAvecSaisieDescriptifImmobilier = default(bool?), bool? isWikiExiste = default(bool?), JsonReferenceType referenceType = default(JsonReferenceType), JsonNatureSaferType natureSaferType = default(JsonNatureSaferType))
        {
            // Every argument is stored exactly as passed, with no null, range or consistency
            // checks. Calling new JsonNature() with no arguments yields a record whose properties
            // all hold their type's default, which for the nullable decimals, nullable bools and
            // strings is null. The assignments do not depend on one another, so their order
            // carries no meaning.
            this.NatureId = natureId;
            this.NaturePereId = naturePereId;
            this.SousNatureId = sousNatureId;
            // An empty string is kept as an empty string rather than turned into null. It differs
            // from null in Equals, and it is still written to JSON as "" while a null Libelle is
            // left out.
            this.Libelle = libelle;
            // For the bool? flags, only null counts as the default that EmitDefaultValue=false
            // suppresses. A flag set to false is still written as false in JSON, so null, false
            // and true stay three distinct states.
            this.IsAvecNumerotation = isAvecNumerotation;
            this.IsMiseRepertoireMultiple = isMiseRepertoireMultiple;
            this.RegimeFiscal = regimeFiscal;
            // A nullable decimal set to 0 is not the default of decimal?. ToJson therefore writes
            // it as 0, and only a null amount is omitted.
            this.PaiementMontant = paiementMontant;
            this.RegistreFormalite = registreFormalite;
            this.IsAvecProprieteOrigine = isAvecProprieteOrigine;
            this.IsAvecEffetRelatif = isAvecEffetRelatif;
            this.DifficulteCoefficient = difficulteCoefficient;
            this.ModuleBible = moduleBible;
            this.Reference = reference;
            this.IsAvecSousNature = isAvecSousNature;
            this.IsPropositionLienParente = isPropositionLienParente;
            this.IsDonationPartage = isDonationPartage;
            this.CodeSousNatureRao = codeSousNatureRao;
            this.CodeSousNatureRao2 = codeSousNatureRao2;
            this.IsDeclarationRessources = isDeclarationRessources;
            this.IsActeUnique = isActeUnique;
            this.IsNouvelleNature = isNouvelleNature;
            this.IsDesactive = isDesactive;
            this.IsAvecSaisieDescriptifImmobilier = isAvecSaisieDescriptifImmobilier;
            this.IsWikiExiste = isWikiExiste;
            // The two trailing object-typed arguments are stored as given, like the other
            // object-typed ones above them. Equals and GetHashCode later call these objects' own
            // Equals and GetHashCode.
            this.ReferenceType = referenceType;
            this.NatureSaferType = natureSaferType;
        }
        
        /// <summary>
        /// Gets or Sets NatureId
        /// </summary>
        [DataMember(Name="natureId", EmitDefaultValue=false)]
        public decimal? NatureId { get; set; }
        /// <summary>
        /// Gets or Sets NaturePereId
        /// </summary>
        [DataMember(Name="naturePereId", EmitDefaultValue=false)]
        public decimal? NaturePereId { get; set; }
        /// <summary>
        /// Gets or Sets SousNatureId
        /// </summary>
        [DataMember(Name="sousNatureId", EmitDefaultValue=false)]
        public decimal? SousNatureId { get; set; }
        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }
        /// <summary>
        /// Gets or Sets IsAvecNumerotation
        /// </summary>
        [DataMember(Name="isAvecNumerotation", EmitDefaultValue=false)]
        public bool? IsAvecNumerotation { get; set; }
        /// <summary>
        /// Gets or Sets IsMiseRepertoireMultiple
        /// </summary>
        [DataMember(Name="isMiseRepertoireMultiple", EmitDefaultValue=false)]
        public bool? IsMiseRepertoireMultiple { get; set; }
        /// <summary>
        /// Gets or Sets RegimeFiscal
        /// </summary>
        [DataMember(Name="regimeFiscal", EmitDefaultValue=false)]
        public JsonRegimeFiscal RegimeFiscal { get; set; }
        /// <summary>
        /// Gets or Sets PaiementMontant
        /// </summary>
        [DataMember(Name="paiementMontant", EmitDefaultValue=false)]
        public decimal? PaiementMontant { get; set; }
        /// <summary>
        /// Gets or Sets RegistreFormalite
        /// </summary>
        [DataMember(Name="registreFormalite", EmitDefaultValue=false)]
        public JsonRegistreFormalite RegistreFormalite { get; set; }
        /// <summary>
        /// Gets or Sets IsAvecProprieteOrigine
        /// </summary>
        [DataMember(Name="isAvecProprieteOrigine", EmitDefaultValue=false)]
        public bool? IsAvecProprieteOrigine { get; set; }
        /// <summary>
        /// Gets or Sets IsAvecEffetRelatif
        /// </summary>
        [DataMember(Name="isAvecEffetRelatif", EmitDefaultValue=false)]
        public bool? IsAvecEffetRelatif { get; set; }
        /// <summary>
        /// Gets or Sets DifficulteCoefficient
        /// </summary>
        [DataMember(Name="difficulteCoefficient", EmitDefaultValue=false)]
        public decimal? DifficulteCoefficient { get; set; }
        /// <summary>
        /// Gets or Sets ModuleBible
        /// </summary>
        [DataMember(Name="moduleBible", EmitDefaultValue=false)]
        public JsonModuleBible ModuleBible { get; set; }
        /// <summary>
        /// Gets or Sets Reference
        /// </summary>
        [DataMember(Name="reference", EmitDefaultValue=false)]
        public string Reference { get; set; }
        /// <summary>
        /// Gets or Sets IsAvecSousNature
        /// </summary>
        [DataMember(Name="isAvecSousNature", EmitDefaultValue=false)]
        public bool? IsAvecSousNature { get; set; }
        /// <summary>
        /// Gets or Sets IsPropositionLienParente
        /// </summary>
        [DataMember(Name="isPropositionLienParente", EmitDefaultValue=false)]
        public bool? IsPropositionLienParente { get; set; }
        /// <summary>
        /// Gets or Sets IsDonationPartage
        /// </summary>
        [DataMember(Name="isDonationPartage", EmitDefaultValue=false)]
        public bool? IsDonationPartage { get; set; }
        /// <summary>
        /// Gets or Sets CodeSousNatureRao
        /// </summary>
        [DataMember(Name="codeSousNatureRao", EmitDefaultValue=false)]
        public decimal? CodeSousNatureRao { get; set; }
        /// <summary>
        /// Gets or Sets CodeSousNatureRao2
        /// </summary>
        [DataMember(Name="codeSousNatureRao2", EmitDefaultValue=false)]
        public decimal? CodeSousNatureRao2 { get; set; }
        /// <summary>
        /// Gets or Sets IsDeclarationRessources
        /// </summary>
        [DataMember(Name="isDeclarationRessources", EmitDefaultValue=false)]
        public bool? IsDeclarationRessources { get; set; }
        /// <summary>
        /// Gets or Sets IsActeUnique
        /// </summary>
        [DataMember(Name="isActeUnique", EmitDefaultValue=false)]
        public bool? IsActeUnique { get; set; }
        /// <summary>
        /// Gets or Sets IsNouvelleNature
        /// </summary>
        [DataMember(Name="isNouvelleNature", EmitDefaultValue=false)]
        public bool? IsNouvelleNature { get; set; }
        /// <summary>
        /// Gets or Sets IsDesactive
        /// </summary>
        [DataMember(Name="isDesactive", EmitDefaultValue=false)]
        public bool? IsDesactive { get; set; }
        /// <summary>
        /// Gets or Sets IsAvecSaisieDescriptifImmobilier
        /// </summary>
        [DataMember(Name="isAvecSaisieDescriptifImmobilier", EmitDefaultValue=false)]
        public bool? IsAvecSaisieDescriptifImmobilier { get; set; }
        /// <summary>
        /// Gets or Sets IsWikiExiste
        /// </summary>
        [DataMember(Name="isWikiExiste", EmitDefaultValue=false)]
        public bool? IsWikiExiste { get; set; }
        /// <summary>
        /// Gets or Sets ReferenceType
        /// </summary>
        [DataMember(Name="referenceType", EmitDefaultValue=false)]
        public JsonReferenceType ReferenceType { get; set; }
        /// <summary>
        /// Gets or Sets NatureSaferType
        /// </summary>
        [DataMember(Name="natureSaferType", EmitDefaultValue=false)]
        public JsonNatureSaferType NatureSaferType { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line, human-readable dump in declaration order, one "  Name: value"
            // line per property, wrapped in "class JsonNature {" and "}".
            // StringBuilder.Append(object) appends nothing for null, so an unset property shows as
            // a name followed by an empty value, for example "  NatureId: " and a newline.
            var sb = new StringBuilder();
            sb.Append("class JsonNature {\n");
            // Nullable decimals are boxed and formatted with the current culture. A NatureId of
            // 12.5 prints as "12.5" under an English culture but "12,5" under a French one, so
            // this text is for display and not for parsing.
            sb.Append("  NatureId: ").Append(NatureId).Append("\n");
            sb.Append("  NaturePereId: ").Append(NaturePereId).Append("\n");
            sb.Append("  SousNatureId: ").Append(SousNatureId).Append("\n");
            // The string is appended raw, without quotes or escaping. A Libelle that contains a
            // newline splits its value across lines of the dump.
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            // A bool? prints as "True" or "False", or as nothing when null.
            sb.Append("  IsAvecNumerotation: ").Append(IsAvecNumerotation).Append("\n");
            sb.Append("  IsMiseRepertoireMultiple: ").Append(IsMiseRepertoireMultiple).Append("\n");
            // For an object-typed property, Append calls that object's own ToString. If that
            // method also writes several lines, the nested text lands inline after "RegimeFiscal:
            // " with no extra indentation.
            sb.Append("  RegimeFiscal: ").Append(RegimeFiscal).Append("\n");
            sb.Append("  PaiementMontant: ").Append(PaiementMontant).Append("\n");
            sb.Append("  RegistreFormalite: ").Append(RegistreFormalite).Append("\n");
            sb.Append("  IsAvecProprieteOrigine: ").Append(IsAvecProprieteOrigine).Append("\n");
            sb.Append("  IsAvecEffetRelatif: ").Append(IsAvecEffetRelatif).Append("\n");
            sb.Append("  DifficulteCoefficient: ").Append(DifficulteCoefficient).Append("\n");
            sb.Append("  ModuleBible: ").Append(ModuleBible).Append("\n");
            sb.Append("  Reference: ").Append(Reference).Append("\n");
            sb.Append("  IsAvecSousNature: ").Append(IsAvecSousNature).Append("\n");
            sb.Append("  IsPropositionLienParente: ").Append(IsPropositionLienParente).Append("\n");
            sb.Append("  IsDonationPartage: ").Append(IsDonationPartage).Append("\n");
            // The two sub-nature codes print on separate lines in the same way as the other
            // decimals, and an unset code shows as an empty value.
            sb.Append("  CodeSousNatureRao: ").Append(CodeSousNatureRao).Append("\n");
            sb.Append("  CodeSousNatureRao2: ").Append(CodeSousNatureRao2).Append("\n");
            sb.Append("  IsDeclarationRessources: ").Append(IsDeclarationRessources).Append("\n");
            sb.Append("  IsActeUnique: ").Append(IsActeUnique).Append("\n");
            sb.Append("  IsNouvelleNature: ").Append(IsNouvelleNature).Append("\n");
            sb.Append("  IsDesactive: ").Append(IsDesactive).Append("\n");
            sb.Append("  IsAvecSaisieDescriptifImmobilier: ").Append(IsAvecSaisieDescriptifImmobilier).Append("\n");
            sb.Append("  IsWikiExiste: ").Append(IsWikiExiste).Append("\n");
            sb.Append("  ReferenceType: ").Append(ReferenceType).Append("\n");
            sb.Append("  NatureSaferType: ").Append(NatureSaferType).Append("\n");
            // The closing brace line ends the dump with a trailing newline, so several dumps
            // concatenated one after another stay visually separate.
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft honours the DataContract and DataMember attributes here: keys are the
            // Name values such as "natureId", not the property names. Members left at their
            // default, which is null for every nullable and string property, are omitted. A record
            // with only NatureId = 3 and IsDesactive = false serialises to an indented object
            // holding just "natureId": 3.0 and "isDesactive": false, because decimals keep their
            // scale. The method is virtual, so a subclass can change the output.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null both for a null argument and for an object of any other
            // type. The typed overload turns that null into false, so a JsonNature is never equal
            // to a non-JsonNature. An instance of a subclass passes the cast and is compared on
            // these 27 properties only.
            return this.Equals(input as JsonNature);
        }

        /// <summary>
        /// Returns true if JsonNature instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonNature to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonNature input)
        {
            // A null argument is unequal by definition. There is no same-reference shortcut, so
            // comparing an instance with itself still walks all 27 terms, each of which then
            // matches.
            if (input == null)
                return false;

            // Each parenthesised term accepts a property when both sides are null, or when they
            // compare equal through == or through the left value's Equals. The terms are joined by
            // &&, so evaluation stops at the first mismatch in declaration order. For decimal? the
            // match is by numeric value, so 1.0m and 1.00m count as equal. For string it is
            // ordinal and case-sensitive, so "Vente" and "vente" differ. For the object-typed
            // properties, the result depends on how those types define == and Equals.
            return 
                (
                    this.NatureId == input.NatureId ||
                    (this.NatureId != null &&
                    this.NatureId.Equals(input.NatureId))
                ) && 
                (
                    this.NaturePereId == input.NaturePereId ||
                    (this.NaturePereId != null &&
                    this.NaturePereId.Equals(input.NaturePereId))
                ) && 
                (
                    this.SousNatureId == input.SousNatureId ||
                    (this.SousNatureId != null &&
                    this.SousNatureId.Equals(input.SousNatureId))
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    this.IsAvecNumerotation == input.IsAvecNumerotation ||
                    (this.IsAvecNumerotation != null &&
                    this.IsAvecNumerotation.Equals(input.IsAvecNumerotation))
                ) && 
                (
                    this.IsMiseRepertoireMultiple == input.IsMiseRepertoireMultiple ||
                    (this.IsMiseRepertoireMultiple != null &&
                    this.IsMiseRepertoireMultiple.Equals(input.IsMiseRepertoireMultiple))
                ) && 
                (
                    this.RegimeFiscal == input.RegimeFiscal ||
                    (this.RegimeFiscal != null &&
                    this.RegimeFiscal.Equals(input.RegimeFiscal))
                ) && 
                (
                    this.PaiementMontant == input.PaiementMontant ||
                    (this.PaiementMontant != null &&
                    this.PaiementMontant.Equals(input.PaiementMontant))
                ) && 
                (
                    this.RegistreFormalite == input.RegistreFormalite ||
                    (this.RegistreFormalite != null &&
                    this.RegistreFormalite.Equals(input.RegistreFormalite))
                ) && 
                (
                    this.IsAvecProprieteOrigine == input.IsAvecProprieteOrigine ||
                    (this.IsAvecProprieteOrigine != null &&
                    this.IsAvecProprieteOrigine.Equals(input.IsAvecProprieteOrigine))
                ) && 
                (
                    this.IsAvecEffetRelatif == input.IsAvecEffetRelatif ||
                    (this.IsAvecEffetRelatif != null &&
                    this.IsAvecEffetRelatif.Equals(input.IsAvecEffetRelatif))
                ) && 
                (
                    this.DifficulteCoefficient == input.DifficulteCoefficient ||
                    (this.DifficulteCoefficient != null &&
                    this.DifficulteCoefficient.Equals(input.DifficulteCoefficient))
                ) && 
                (
                    this.ModuleBible == input.ModuleBible ||
                    (this.ModuleBible != null &&
                    this.ModuleBible.Equals(input.ModuleBible))
                ) && 
                (
                    this.Reference == input.Reference ||
                    (this.Reference != null &&
                    this.Reference.Equals(input.Reference))
                ) && 
                (
                    this.IsAvecSousNature == input.IsAvecSousNature ||
                    (this.IsAvecSousNature != null &&
                    this.IsAvecSousNature.Equals(input.IsAvecSousNature))
                ) && 
                (
                    this.IsPropositionLienParente == input.IsPropositionLienParente ||
                    (this.IsPropositionLienParente != null &&
                    this.IsPropositionLienParente.Equals(input.IsPropositionLienParente))
                ) && 
                (
                    this.IsDonationPartage == input.IsDonationPartage ||
                    (this.IsDonationPartage != null &&
                    this.IsDonationPartage.Equals(input.IsDonationPartage))
                ) && 
                (
                    this.CodeSousNatureRao == input.CodeSousNatureRao ||
                    (this.CodeSousNatureRao != null &&
                    this.CodeSousNatureRao.Equals(input.CodeSousNatureRao))
                ) && 
                (
                    this.CodeSousNatureRao2 == input.CodeSousNatureRao2 ||
                    (this.CodeSousNatureRao2 != null &&
                    this.CodeSousNatureRao2.Equals(input.CodeSousNatureRao2))
                ) && 
                (
                    this.IsDeclarationRessources == input.IsDeclarationRessources ||
                    (this.IsDeclarationRessources != null &&
                    this.IsDeclarationRessources.Equals(input.IsDeclarationRessources))
                ) && 
                (
                    this.IsActeUnique == input.IsActeUnique ||
                    (this.IsActeUnique != null &&
                    this.IsActeUnique.Equals(input.IsActeUnique))
                ) && 
                (
                    this.IsNouvelleNature == input.IsNouvelleNature ||
                    (this.IsNouvelleNature != null &&
                    this.IsNouvelleNature.Equals(input.IsNouvelleNature))
                ) && 
                (
                    this.IsDesactive == input.IsDesactive ||
                    (this.IsDesactive != null &&
                    this.IsDesactive.Equals(input.IsDesactive))
                ) && 
                (
                    this.IsAvecSaisieDescriptifImmobilier == input.IsAvecSaisieDescriptifImmobilier ||
                    (this.IsAvecSaisieDescriptifImmobilier != null &&
                    this.IsAvecSaisieDescriptifImmobilier.Equals(input.IsAvecSaisieDescriptifImmobilier))
                ) && 
                (
                    this.IsWikiExiste == input.IsWikiExiste ||
                    (this.IsWikiExiste != null &&
                    this.IsWikiExiste.Equals(input.IsWikiExiste))
                ) && 
                (
                    this.ReferenceType == input.ReferenceType ||
                    (this.ReferenceType != null &&
                    this.ReferenceType.Equals(input.ReferenceType))
                ) && 
                (
                    this.NatureSaferType == input.NatureSaferType ||
                    (this.NatureSaferType != null &&
                    this.NatureSaferType.Equals(input.NatureSaferType))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // With 27 properties, repeated multiplication by 59 overflows int almost at once. The
            // unchecked block makes the arithmetic wrap instead of throwing OverflowException when
            // the project compiles with checked arithmetic.
            unchecked // Overflow is fine, just wrap
            {
                // Starts from 41 and, for each non-null property in declaration order, multiplies
                // by 59 and adds that property's hash. A record with every property null hashes to
                // 41. With only NatureId set, whose hash is h, the result is 41 × 59 + h = 2419 +
                // h. With NatureId (hash h1) and SousNatureId (hash h2) both set, it is (2419 +
                // h1) × 59 + h2.
                int hashCode = 41;
                // A null property is skipped rather than mixed in as a zero, so later properties
                // shift position. NatureId = null with NaturePereId = 5 hashes the same as
                // NatureId = 5 with NaturePereId = null, even though Equals tells them apart. This
                // is allowed, since only equal records are required to hash alike.
                if (this.NatureId != null)
                    hashCode = hashCode * 59 + this.NatureId.GetHashCode();
                if (this.NaturePereId != null)
                    hashCode = hashCode * 59 + this.NaturePereId.GetHashCode();
                if (this.SousNatureId != null)
                    hashCode = hashCode * 59 + this.SousNatureId.GetHashCode();
                // String hashes can differ between process runs on runtimes that randomise string
                // hashing. The result of this method should not be stored or compared across
                // processes.
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.IsAvecNumerotation != null)
                    hashCode = hashCode * 59 + this.IsAvecNumerotation.GetHashCode();
                if (this.IsMiseRepertoireMultiple != null)
                    hashCode = hashCode * 59 + this.IsMiseRepertoireMultiple.GetHashCode();
                if (this.RegimeFiscal != null)
                    hashCode = hashCode * 59 + this.RegimeFiscal.GetHashCode();
                // decimal hashing agrees with decimal equality, so 2.5m and 2.50m contribute the
                // same value. This keeps GetHashCode consistent with the value-based Equals above.
                if (this.PaiementMontant != null)
                    hashCode = hashCode * 59 + this.PaiementMontant.GetHashCode();
                if (this.RegistreFormalite != null)
                    hashCode = hashCode * 59 + this.RegistreFormalite.GetHashCode();
                if (this.IsAvecProprieteOrigine != null)
                    hashCode = hashCode * 59 + this.IsAvecProprieteOrigine.GetHashCode();
                if (this.IsAvecEffetRelatif != null)
                    hashCode = hashCode * 59 + this.IsAvecEffetRelatif.GetHashCode();
                if (this.DifficulteCoefficient != null)
                    hashCode = hashCode * 59 + this.DifficulteCoefficient.GetHashCode();
                // For object-typed properties, the contribution comes from that type's own
                // GetHashCode. It stays consistent with Equals only as far as that type's Equals
                // and GetHashCode agree with each other.
                if (this.ModuleBible != null)
                    hashCode = hashCode * 59 + this.ModuleBible.GetHashCode();
                if (this.Reference != null)
                    hashCode = hashCode * 59 + this.Reference.GetHashCode();
                if (this.IsAvecSousNature != null)
                    hashCode = hashCode * 59 + this.IsAvecSousNature.GetHashCode();
                if (this.IsPropositionLienParente != null)
                    hashCode = hashCode * 59 + this.IsPropositionLienParente.GetHashCode();
                if (this.IsDonationPartage != null)
                    hashCode = hashCode * 59 + this.IsDonationPartage.GetHashCode();
                if (this.CodeSousNatureRao != null)
                    hashCode = hashCode * 59 + this.CodeSousNatureRao.GetHashCode();
                if (this.CodeSousNatureRao2 != null)
                    hashCode = hashCode * 59 + this.CodeSousNatureRao2.GetHashCode();
                if (this.IsDeclarationRessources != null)
                    hashCode = hashCode * 59 + this.IsDeclarationRessources.GetHashCode();
                if (this.IsActeUnique != null)
                    hashCode = hashCode * 59 + this.IsActeUnique.GetHashCode();
                if (this.IsNouvelleNature != null)
                    hashCode = hashCode * 59 + this.IsNouvelleNature.GetHashCode();
                if (this.IsDesactive != null)
                    hashCode = hashCode * 59 + this.IsDesactive.GetHashCode();
                if (this.IsAvecSaisieDescriptifImmobilier != null)
                    hashCode = hashCode * 59 + this.IsAvecSaisieDescriptifImmobilier.GetHashCode();
                if (this.IsWikiExiste != null)
                    hashCode = hashCode * 59 + this.IsWikiExiste.GetHashCode();
                if (this.ReferenceType != null)
                    hashCode = hashCode * 59 + this.ReferenceType.GetHashCode();
                // Every property has a setter, so the hash changes whenever a property changes. A
                // JsonNature used as a dictionary key or kept in a hash set must not be modified
                // while it is stored there, or lookups will miss it.
                if (this.NatureSaferType != null)
                    hashCode = hashCode * 59 + this.NatureSaferType.GetHashCode();
                // The wrapped value may be negative, which is normal for a hash code.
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
            // The method ends its sequence at once, so it yields no ValidationResult for any
            // combination of values, including an all-null record. It is an explicit interface
            // implementation, so it is reached only through IValidatableObject, for example by
            // Validator.TryValidateObject with validateAllProperties set. None of the properties
            // carries a DataAnnotations attribute, so such a call reports no errors for this type.
            yield break;
        }
    }
}
