/*
 * Holds the values of one legal-entity client record: thirty-one settable properties on top of
 * those inherited from JsonClientFichierPlat, four of Json-prefixed model types, five decimal? and
 * twenty-two strings. The constructor copies each optional argument into its property. ToJson then
 * hands the whole object to Newtonsoft's JsonConvert, which reads the DataContract and DataMember
 * attributes for key names. Equals and GetHashCode both start from the base class's result and
 * walk the properties in the same declared order. ToString builds an indented text dump that nests
 * the base text, so adding a property means updating the constructor, ToString, Equals and
 * GetHashCode together.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonClientMoraleFichierPlat
    /// </summary>
    [DataContract]
    public class JsonClientMoraleFichierPlat : JsonClientFichierPlat, IEquatable<JsonClientMoraleFichierPlat>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonClientMoraleFichierPlat" /> class.
        /// </summary>
        /// <param name="categorie">Categorie.</param>
        /// <param name="societeType">SocieteType.</param>
        /// <param name="libelleTypeAbrege">LibelleTypeAbrege.</param>
        /// <param name="libelleTypeComplet">LibelleTypeComplet.</param>
        /// <param name="denominationSociale">DenominationSociale.</param>
        /// <param name="sigle">Sigle.</param>
        /// <param name="formeCapital">FormeCapital.</param>
        /// <param name="capitalSocial">CapitalSocial.</param>
        /// <param name="capitalDeviseCode">CapitalDeviseCode.</param>
        /// <param name="nombrePart">NombrePart.</param>
        /// <param name="montantNominal">MontantNominal.</param>
        /// <param name="rcsNumero">RcsNumero.</param>
        /// <param name="rcsPostalCode">RcsPostalCode.</param>
        /// <param name="rcsVille">RcsVille.</param>
        /// <param name="siretNumero">SiretNumero.</param>
        /// <param name="depotStatutsDate">DepotStatutsDate.</param>
        /// <param name="depotStatutsLieu">DepotStatutsLieu.</param>
        /// <param name="centreImpotsCode">CentreImpotsCode.</param>
        /// <param name="procedureCollective">ProcedureCollective.</param>
        /// <param name="apeCode">ApeCode.</param>
        /// <param name="capitalSocialLettre">CapitalSocialLettre.</param>
        /// <param name="montantNominalLettre">MontantNominalLettre.</param>
        /// <param name="rcsSituation">RcsSituation.</param>
        /// <param name="codeCategorieINSEE">CodeCategorieINSEE.</param>
        /// <param name="numeroTel">NumeroTel.</param>
        /// <param name="numeroPortable">NumeroPortable.</param>
        /// <param name="numeroFax">NumeroFax.</param>
        /// <param name="mail">Mail.</param>
        /// <param name="numeroComptable">NumeroComptable.</param>
        /// <param name="objetSocial">ObjetSocial.</param>
        /// <param name="tvaIntracommunautaireNumero">TvaIntracommunautaireNumero.</param>
        public JsonClientMoraleFichierPlat(JsonCategorie categorie = default(JsonCategorie), decimal? societeType = default(decimal?), string libelleTypeAbrege = default(string), string libelleTypeComplet = default(string), string denominationSociale = default(string), string sigle = default(string), JsonFormeCapital formeCapital = default(JsonFormeCapital), decimal? capitalSocial = default(decimal?), decimal? capitalDeviseCode = default(decimal?), decimal? nombrePart = default(decimal?), decimal? montantNominal = default(decimal?), string rcsNumero = default(string), string rcsPostalCode = default(string), string rcsVille = default(string), string siretNumero = default(string), string depotStatutsDate = default(string), string depotStatutsLieu = default(string), string centreImpotsCode = default(string), JsonProcedureCollective procedureCollective = default(JsonProcedureCollective), string apeCode = default(string), string capitalSocialLettre = default(string), string montantNominalLettre = default(string), JsonSituationRcs rcsSituation = default(JsonSituationRcs), string codeCategorieINSEE = default(string), string numeroTel = default(string), string numeroPortable = default(string), string numeroFax = default(string), string mail = default(string), string numeroComptable = default(string), string objetSocial = default(string), string tvaIntracommunautaireNumero = default(string))
        {
            // Every parameter is optional and defaults to null, so calling the constructor with no
            // arguments gives an instance whose own properties are all unset. The inherited part
            // is set up by the base class's parameterless constructor, which runs before this
            // body. Nothing here validates or normalises an argument; each one is assigned to its
            // property as passed.
            this.Categorie = categorie;
            // SocieteType is a decimal? rather than a string or enum, so any numeric value,
            // including fractions and negatives, is accepted without a range check.
            this.SocieteType = societeType;
            this.LibelleTypeAbrege = libelleTypeAbrege;
            this.LibelleTypeComplet = libelleTypeComplet;
            this.DenominationSociale = denominationSociale;
            this.Sigle = sigle;
            // FormeCapital is one of the four members typed with a Json-prefixed model class;
            // later equality and hashing defer to that type's own Equals and GetHashCode.
            this.FormeCapital = formeCapital;
            // The five decimal? members keep null apart from zero: an omitted capitalSocial stays
            // null, which ToJson leaves out of the output and GetHashCode skips, while 0m counts
            // as a real value in all three places.
            this.CapitalSocial = capitalSocial;
            // CapitalDeviseCode is held as a number, not as text, so it is compared and hashed by
            // numeric value.
            this.CapitalDeviseCode = capitalDeviseCode;
            this.NombrePart = nombrePart;
            // MontantNominal is stored independently of NombrePart and CapitalSocial; nothing in
            // this class derives one from the others or checks that they agree.
            this.MontantNominal = montantNominal;
            // RcsNumero, RcsPostalCode and RcsVille are plain strings with no format or length
            // checks, so any text, including an empty string, is kept as given.
            this.RcsNumero = rcsNumero;
            this.RcsPostalCode = rcsPostalCode;
            this.RcsVille = rcsVille;
            this.SiretNumero = siretNumero;
            // DepotStatutsDate is kept as a string and never parsed, so whatever text the caller
            // passes is exactly what gets serialized, printed and compared.
            this.DepotStatutsDate = depotStatutsDate;
            this.DepotStatutsLieu = depotStatutsLieu;
            this.CentreImpotsCode = centreImpotsCode;
            this.ProcedureCollective = procedureCollective;
            this.ApeCode = apeCode;
            // The two Lettre strings are set separately from CapitalSocial and MontantNominal;
            // this class never generates or checks them against the numeric amounts.
            this.CapitalSocialLettre = capitalSocialLettre;
            this.MontantNominalLettre = montantNominalLettre;
            this.RcsSituation = rcsSituation;
            // CodeCategorieINSEE is a free string, unrelated in this code to the Categorie object
            // set above.
            this.CodeCategorieINSEE = codeCategorieINSEE;
            this.NumeroTel = numeroTel;
            this.NumeroPortable = numeroPortable;
            this.NumeroFax = numeroFax;
            // Mail and the three phone-style numbers are stored unvalidated.
            this.Mail = mail;
            this.NumeroComptable = numeroComptable;
            this.ObjetSocial = objetSocial;
            // TvaIntracommunautaireNumero is the last assignment; its property is also the last
            // member folded into Equals and GetHashCode.
            this.TvaIntracommunautaireNumero = tvaIntracommunautaireNumero;
        }
        
        /// <summary>
        /// Gets or Sets Categorie
        /// </summary>
        [DataMember(Name="categorie", EmitDefaultValue=false)]
        public JsonCategorie Categorie { get; set; }

        /// <summary>
        /// Gets or Sets SocieteType
        /// </summary>
        [DataMember(Name="societeType", EmitDefaultValue=false)]
        public decimal? SocieteType { get; set; }

        /// <summary>
        /// Gets or Sets LibelleTypeAbrege
        /// </summary>
        [DataMember(Name="libelleTypeAbrege", EmitDefaultValue=false)]
        public string LibelleTypeAbrege { get; set; }

        /// <summary>
        /// Gets or Sets LibelleTypeComplet
        /// </summary>
        [DataMember(Name="libelleTypeComplet", EmitDefaultValue=false)]
        public string LibelleTypeComplet { get; set; }

        /// <summary>
        /// Gets or Sets DenominationSociale
        /// </summary>
        [DataMember(Name="denominationSociale", EmitDefaultValue=false)]
        public string DenominationSociale { get; set; }

        /// <summary>
        /// Gets or Sets Sigle
        /// </summary>
        [DataMember(Name="sigle", EmitDefaultValue=false)]
        public string Sigle { get; set; }

        /// <summary>
        /// Gets or Sets FormeCapital
        /// </summary>
        [DataMember(Name="formeCapital", EmitDefaultValue=false)]
        public JsonFormeCapital FormeCapital { get; set; }

        /// <summary>
        /// Gets or Sets CapitalSocial
        /// </summary>
        [DataMember(Name="capitalSocial", EmitDefaultValue=false)]
        public decimal? CapitalSocial { get; set; }

        /// <summary>
        /// Gets or Sets CapitalDeviseCode
        /// </summary>
        [DataMember(Name="capitalDeviseCode", EmitDefaultValue=false)]
        public decimal? CapitalDeviseCode { get; set; }

        /// <summary>
        /// Gets or Sets NombrePart
        /// </summary>
        [DataMember(Name="nombrePart", EmitDefaultValue=false)]
        public decimal? NombrePart { get; set; }

        /// <summary>
        /// Gets or Sets MontantNominal
        /// </summary>
        [DataMember(Name="montantNominal", EmitDefaultValue=false)]
        public decimal? MontantNominal { get; set; }

        /// <summary>
        /// Gets or Sets RcsNumero
        /// </summary>
        [DataMember(Name="rcsNumero", EmitDefaultValue=false)]
        public string RcsNumero { get; set; }

        /// <summary>
        /// Gets or Sets RcsPostalCode
        /// </summary>
        [DataMember(Name="rcsPostalCode", EmitDefaultValue=false)]
        public string RcsPostalCode { get; set; }

        /// <summary>
        /// Gets or Sets RcsVille
        /// </summary>
        [DataMember(Name="rcsVille", EmitDefaultValue=false)]
        public string RcsVille { get; set; }

        /// <summary>
        /// Gets or Sets SiretNumero
        /// </summary>
        [DataMember(Name="siretNumero", EmitDefaultValue=false)]
        public string SiretNumero { get; set; }

        /// <summary>
        /// Gets or Sets DepotStatutsDate
        /// </summary>
        [DataMember(Name="depotStatutsDate", EmitDefaultValue=false)]
        public string DepotStatutsDate { get; set; }

        /// <summary>
        /// Gets or Sets DepotStatutsLieu
        /// </summary>
        [DataMember(Name="depotStatutsLieu", EmitDefaultValue=false)]
        public string DepotStatutsLieu { get; set; }

        /// <summary>
        /// Gets or Sets CentreImpotsCode
        /// </summary>
        [DataMember(Name="centreImpotsCode", EmitDefaultValue=false)]
        public string CentreImpotsCode { get; set; }

        /// <summary>
        /// Gets or Sets ProcedureCollective
        /// </summary>
        [DataMember(Name="procedureCollective", EmitDefaultValue=false)]
        public JsonProcedureCollective ProcedureCollective { get; set; }

        /// <summary>
        /// Gets or Sets ApeCode
        /// </summary>
        [DataMember(Name="apeCode", EmitDefaultValue=false)]
        public string ApeCode { get; set; }

        /// <summary>
        /// Gets or Sets CapitalSocialLettre
        /// </summary>
        [DataMember(Name="capitalSocialLettre", EmitDefaultValue=false)]
        public string CapitalSocialLettre { get; set; }

        /// <summary>
        /// Gets or Sets MontantNominalLettre
        /// </summary>
        [DataMember(Name="montantNominalLettre", EmitDefaultValue=false)]
        public string MontantNominalLettre { get; set; }

        /// <summary>
        /// Gets or Sets RcsSituation
        /// </summary>
        [DataMember(Name="rcsSituation", EmitDefaultValue=false)]
        public JsonSituationRcs RcsSituation { get; set; }

        /// <summary>
        /// Gets or Sets CodeCategorieINSEE
        /// </summary>
        [DataMember(Name="codeCategorieINSEE", EmitDefaultValue=false)]
        public string CodeCategorieINSEE { get; set; }

        /// <summary>
        /// Gets or Sets NumeroTel
        /// </summary>
        [DataMember(Name="numeroTel", EmitDefaultValue=false)]
        public string NumeroTel { get; set; }

        /// <summary>
        /// Gets or Sets NumeroPortable
        /// </summary>
        [DataMember(Name="numeroPortable", EmitDefaultValue=false)]
        public string NumeroPortable { get; set; }

        /// <summary>
        /// Gets or Sets NumeroFax
        /// </summary>
        [DataMember(Name="numeroFax", EmitDefaultValue=false)]
        public string NumeroFax { get; set; }

        /// <summary>
        /// Gets or Sets Mail
        /// </summary>
        [DataMember(Name="mail", EmitDefaultValue=false)]
        public string Mail { get; set; }

        /// <summary>
        /// Gets or Sets NumeroComptable
        /// </summary>
        [DataMember(Name="numeroComptable", EmitDefaultValue=false)]
        public string NumeroComptable { get; set; }

        /// <summary>
        /// Gets or Sets ObjetSocial
        /// </summary>
        [DataMember(Name="objetSocial", EmitDefaultValue=false)]
        public string ObjetSocial { get; set; }

        /// <summary>
        /// Gets or Sets TvaIntracommunautaireNumero
        /// </summary>
        [DataMember(Name="tvaIntracommunautaireNumero", EmitDefaultValue=false)]
        public string TvaIntracommunautaireNumero { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds the dump one line per property, in declaration order, after the inherited
            // part. A null string or null decimal? appends nothing, so an unset property shows as
            // its label with nothing after it, for example a line reading "  Sigle: ".
            var sb = new StringBuilder();
            sb.Append("class JsonClientMoraleFichierPlat {\n");
            // Indents the base class's text by two spaces: a leading "  " is added and every
            // newline inside it becomes a newline plus two spaces. For example, a base result of
            // "a\nb" becomes "  a\n  b", followed by the newline appended here.
            sb.Append("  ").Append(base.ToString().Replace("\n", "\n  ")).Append("\n");
            // The Json-typed members go through Append(object), which uses each value's own
            // ToString, so their text depends on how those types override it.
            sb.Append("  Categorie: ").Append(Categorie).Append("\n");
            // Decimal members are formatted by decimal.ToString under the current culture, so
            // 1234.5 can print as "1234,5" when a French culture is active; this output is for
            // reading, not for parsing back.
            sb.Append("  SocieteType: ").Append(SocieteType).Append("\n");
            sb.Append("  LibelleTypeAbrege: ").Append(LibelleTypeAbrege).Append("\n");
            sb.Append("  LibelleTypeComplet: ").Append(LibelleTypeComplet).Append("\n");
            sb.Append("  DenominationSociale: ").Append(DenominationSociale).Append("\n");
            sb.Append("  Sigle: ").Append(Sigle).Append("\n");
            sb.Append("  FormeCapital: ").Append(FormeCapital).Append("\n");
            // CapitalSocial prints with the scale it was given, so 10.00m shows as "10.00" while
            // Equals still treats it as equal to 10m.
            sb.Append("  CapitalSocial: ").Append(CapitalSocial).Append("\n");
            sb.Append("  CapitalDeviseCode: ").Append(CapitalDeviseCode).Append("\n");
            sb.Append("  NombrePart: ").Append(NombrePart).Append("\n");
            sb.Append("  MontantNominal: ").Append(MontantNominal).Append("\n");
            sb.Append("  RcsNumero: ").Append(RcsNumero).Append("\n");
            sb.Append("  RcsPostalCode: ").Append(RcsPostalCode).Append("\n");
            sb.Append("  RcsVille: ").Append(RcsVille).Append("\n");
            sb.Append("  SiretNumero: ").Append(SiretNumero).Append("\n");
            sb.Append("  DepotStatutsDate: ").Append(DepotStatutsDate).Append("\n");
            sb.Append("  DepotStatutsLieu: ").Append(DepotStatutsLieu).Append("\n");
            sb.Append("  CentreImpotsCode: ").Append(CentreImpotsCode).Append("\n");
            // ProcedureCollective and RcsSituation, like Categorie and FormeCapital, print through
            // their own ToString.
            sb.Append("  ProcedureCollective: ").Append(ProcedureCollective).Append("\n");
            sb.Append("  ApeCode: ").Append(ApeCode).Append("\n");
            sb.Append("  CapitalSocialLettre: ").Append(CapitalSocialLettre).Append("\n");
            sb.Append("  MontantNominalLettre: ").Append(MontantNominalLettre).Append("\n");
            sb.Append("  RcsSituation: ").Append(RcsSituation).Append("\n");
            sb.Append("  CodeCategorieINSEE: ").Append(CodeCategorieINSEE).Append("\n");
            sb.Append("  NumeroTel: ").Append(NumeroTel).Append("\n");
            sb.Append("  NumeroPortable: ").Append(NumeroPortable).Append("\n");
            sb.Append("  NumeroFax: ").Append(NumeroFax).Append("\n");
            sb.Append("  Mail: ").Append(Mail).Append("\n");
            sb.Append("  NumeroComptable: ").Append(NumeroComptable).Append("\n");
            sb.Append("  ObjetSocial: ").Append(ObjetSocial).Append("\n");
            // TvaIntracommunautaireNumero is printed last, matching its position in the
            // constructor and in the equality and hash code.
            sb.Append("  TvaIntracommunautaireNumero: ").Append(TvaIntracommunautaireNumero).Append("\n");
            // The dump ends with a closing brace and a newline, the same shape the base text is
            // expected to have when it is indented above.
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public override string ToJson()
        {
            // Newtonsoft honours the DataContract and DataMember attributes, so the JSON keys are
            // the camelCase names given in each DataMember. Because EmitDefaultValue is false,
            // members left null are omitted rather than written as null. Formatting.Indented adds
            // line breaks and indentation for readability.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for null input and for any object that is not this type or a
            // subclass of it. Either way the typed overload's null test returns false, so
            // comparing with a string or with the base type alone never matches.
            return this.Equals(input as JsonClientMoraleFichierPlat);
        }

        /// <summary>
        /// Returns true if JsonClientMoraleFichierPlat instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonClientMoraleFichierPlat to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonClientMoraleFichierPlat input)
        {
            // A null argument is never equal, and this test keeps the member accesses below from
            // being reached with null input.
            if (input == null)
                return false;

            // Each clause ANDs base.Equals(input) with one property check, so base equality is
            // required and && stops at the first failing clause. For strings and decimal? values,
            // == decides first: two nulls match, while a null and a value fail both the == and the
            // follow-up test. Two values match by content, for example CapitalSocial 10.0m against
            // 10.00m is equal because decimal comparison ignores trailing zeros. The four
            // Json-typed members fall back to those types' own Equals when == is false.
            return 
                (
                    base.Equals(input) && 
                    (this.Categorie == input.Categorie ||
                    this.Categorie.Equals(input.Categorie))
                ) && 
                (
                    base.Equals(input) && 
                    (this.SocieteType == input.SocieteType ||
                    (this.SocieteType != null &&
                    this.SocieteType.Equals(input.SocieteType)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.LibelleTypeAbrege == input.LibelleTypeAbrege ||
                    (this.LibelleTypeAbrege != null &&
                    this.LibelleTypeAbrege.Equals(input.LibelleTypeAbrege)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.LibelleTypeComplet == input.LibelleTypeComplet ||
                    (this.LibelleTypeComplet != null &&
                    this.LibelleTypeComplet.Equals(input.LibelleTypeComplet)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.DenominationSociale == input.DenominationSociale ||
                    (this.DenominationSociale != null &&
                    this.DenominationSociale.Equals(input.DenominationSociale)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.Sigle == input.Sigle ||
                    (this.Sigle != null &&
                    this.Sigle.Equals(input.Sigle)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.FormeCapital == input.FormeCapital ||
                    this.FormeCapital.Equals(input.FormeCapital))
                ) && 
                (
                    base.Equals(input) && 
                    (this.CapitalSocial == input.CapitalSocial ||
                    (this.CapitalSocial != null &&
                    this.CapitalSocial.Equals(input.CapitalSocial)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.CapitalDeviseCode == input.CapitalDeviseCode ||
                    (this.CapitalDeviseCode != null &&
                    this.CapitalDeviseCode.Equals(input.CapitalDeviseCode)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.NombrePart == input.NombrePart ||
                    (this.NombrePart != null &&
                    this.NombrePart.Equals(input.NombrePart)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.MontantNominal == input.MontantNominal ||
                    (this.MontantNominal != null &&
                    this.MontantNominal.Equals(input.MontantNominal)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.RcsNumero == input.RcsNumero ||
                    (this.RcsNumero != null &&
                    this.RcsNumero.Equals(input.RcsNumero)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.RcsPostalCode == input.RcsPostalCode ||
                    (this.RcsPostalCode != null &&
                    this.RcsPostalCode.Equals(input.RcsPostalCode)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.RcsVille == input.RcsVille ||
                    (this.RcsVille != null &&
                    this.RcsVille.Equals(input.RcsVille)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.SiretNumero == input.SiretNumero ||
                    (this.SiretNumero != null &&
                    this.SiretNumero.Equals(input.SiretNumero)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.DepotStatutsDate == input.DepotStatutsDate ||
                    (this.DepotStatutsDate != null &&
                    this.DepotStatutsDate.Equals(input.DepotStatutsDate)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.DepotStatutsLieu == input.DepotStatutsLieu ||
                    (this.DepotStatutsLieu != null &&
                    this.DepotStatutsLieu.Equals(input.DepotStatutsLieu)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.CentreImpotsCode == input.CentreImpotsCode ||
                    (this.CentreImpotsCode != null &&
                    this.CentreImpotsCode.Equals(input.CentreImpotsCode)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.ProcedureCollective == input.ProcedureCollective ||
                    this.ProcedureCollective.Equals(input.ProcedureCollective))
                ) && 
                (
                    base.Equals(input) && 
                    (this.ApeCode == input.ApeCode ||
                    (this.ApeCode != null &&
                    this.ApeCode.Equals(input.ApeCode)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.CapitalSocialLettre == input.CapitalSocialLettre ||
                    (this.CapitalSocialLettre != null &&
                    this.CapitalSocialLettre.Equals(input.CapitalSocialLettre)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.MontantNominalLettre == input.MontantNominalLettre ||
                    (this.MontantNominalLettre != null &&
                    this.MontantNominalLettre.Equals(input.MontantNominalLettre)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.RcsSituation == input.RcsSituation ||
                    this.RcsSituation.Equals(input.RcsSituation))
                ) && 
                (
                    base.Equals(input) && 
                    (this.CodeCategorieINSEE == input.CodeCategorieINSEE ||
                    (this.CodeCategorieINSEE != null &&
                    this.CodeCategorieINSEE.Equals(input.CodeCategorieINSEE)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.NumeroTel == input.NumeroTel ||
                    (this.NumeroTel != null &&
                    this.NumeroTel.Equals(input.NumeroTel)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.NumeroPortable == input.NumeroPortable ||
                    (this.NumeroPortable != null &&
                    this.NumeroPortable.Equals(input.NumeroPortable)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.NumeroFax == input.NumeroFax ||
                    (this.NumeroFax != null &&
                    this.NumeroFax.Equals(input.NumeroFax)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.Mail == input.Mail ||
                    (this.Mail != null &&
                    this.Mail.Equals(input.Mail)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.NumeroComptable == input.NumeroComptable ||
                    (this.NumeroComptable != null &&
                    this.NumeroComptable.Equals(input.NumeroComptable)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.ObjetSocial == input.ObjetSocial ||
                    (this.ObjetSocial != null &&
                    this.ObjetSocial.Equals(input.ObjetSocial)))
                ) && 
                (
                    base.Equals(input) && 
                    (this.TvaIntracommunautaireNumero == input.TvaIntracommunautaireNumero ||
                    (this.TvaIntracommunautaireNumero != null &&
                    this.TvaIntracommunautaireNumero.Equals(input.TvaIntracommunautaireNumero)))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The running value is multiplied by 59 for each member, which soon exceeds int range.
            // unchecked makes it wrap around instead of throwing, even in a build with overflow
            // checking turned on.
            unchecked // Overflow is fine, just wrap
            {
                // Seeding with the base class's hash ties the inherited properties into the
                // result, mirroring the base.Equals requirement in Equals.
                int hashCode = base.GetHashCode();
                // Each step computes hash = hash * 59 + memberHash. For example, a base hash of 1
                // and a Categorie hash of 2 give 1 * 59 + 2 = 61, which then becomes the
                // multiplier input for the next member.
                hashCode = hashCode * 59 + this.Categorie.GetHashCode();
                // Null members are skipped rather than folded in as zero, so the result depends
                // only on the members that are set, taken in order. As a result, two records
                // differing only in that one has LibelleTypeAbrege "x" and the other
                // LibelleTypeComplet "x" get the same hash while Equals reports them different,
                // which hash tables tolerate.
                if (this.SocieteType != null)
                    hashCode = hashCode * 59 + this.SocieteType.GetHashCode();
                if (this.LibelleTypeAbrege != null)
                    hashCode = hashCode * 59 + this.LibelleTypeAbrege.GetHashCode();
                if (this.LibelleTypeComplet != null)
                    hashCode = hashCode * 59 + this.LibelleTypeComplet.GetHashCode();
                if (this.DenominationSociale != null)
                    hashCode = hashCode * 59 + this.DenominationSociale.GetHashCode();
                if (this.Sigle != null)
                    hashCode = hashCode * 59 + this.Sigle.GetHashCode();
                // FormeCapital is folded in unconditionally, like Categorie, ProcedureCollective
                // and RcsSituation, using its own type's GetHashCode.
                hashCode = hashCode * 59 + this.FormeCapital.GetHashCode();
                // Decimal members hash through Nullable<decimal>.GetHashCode, which delegates to
                // the decimal value's hash once the null check has passed.
                if (this.CapitalSocial != null)
                    hashCode = hashCode * 59 + this.CapitalSocial.GetHashCode();
                if (this.CapitalDeviseCode != null)
                    hashCode = hashCode * 59 + this.CapitalDeviseCode.GetHashCode();
                if (this.NombrePart != null)
                    hashCode = hashCode * 59 + this.NombrePart.GetHashCode();
                if (this.MontantNominal != null)
                    hashCode = hashCode * 59 + this.MontantNominal.GetHashCode();
                // String members use string.GetHashCode, so the result is consistent within one
                // process but is not meant to be stored or compared across runs, because string
                // hashing is randomized on .NET Core.
                if (this.RcsNumero != null)
                    hashCode = hashCode * 59 + this.RcsNumero.GetHashCode();
                if (this.RcsPostalCode != null)
                    hashCode = hashCode * 59 + this.RcsPostalCode.GetHashCode();
                if (this.RcsVille != null)
                    hashCode = hashCode * 59 + this.RcsVille.GetHashCode();
                if (this.SiretNumero != null)
                    hashCode = hashCode * 59 + this.SiretNumero.GetHashCode();
                if (this.DepotStatutsDate != null)
                    hashCode = hashCode * 59 + this.DepotStatutsDate.GetHashCode();
                if (this.DepotStatutsLieu != null)
                    hashCode = hashCode * 59 + this.DepotStatutsLieu.GetHashCode();
                if (this.CentreImpotsCode != null)
                    hashCode = hashCode * 59 + this.CentreImpotsCode.GetHashCode();
                // ProcedureCollective sits in the same position here as in Equals and ToString;
                // keeping that shared order makes it easy to check that a new member has been
                // added to all three.
                hashCode = hashCode * 59 + this.ProcedureCollective.GetHashCode();
                if (this.ApeCode != null)
                    hashCode = hashCode * 59 + this.ApeCode.GetHashCode();
                if (this.CapitalSocialLettre != null)
                    hashCode = hashCode * 59 + this.CapitalSocialLettre.GetHashCode();
                if (this.MontantNominalLettre != null)
                    hashCode = hashCode * 59 + this.MontantNominalLettre.GetHashCode();
                // RcsSituation is folded in with no null test, in the same way as the other
                // Json-typed members.
                hashCode = hashCode * 59 + this.RcsSituation.GetHashCode();
                if (this.CodeCategorieINSEE != null)
                    hashCode = hashCode * 59 + this.CodeCategorieINSEE.GetHashCode();
                if (this.NumeroTel != null)
                    hashCode = hashCode * 59 + this.NumeroTel.GetHashCode();
                if (this.NumeroPortable != null)
                    hashCode = hashCode * 59 + this.NumeroPortable.GetHashCode();
                if (this.NumeroFax != null)
                    hashCode = hashCode * 59 + this.NumeroFax.GetHashCode();
                if (this.Mail != null)
                    hashCode = hashCode * 59 + this.Mail.GetHashCode();
                if (this.NumeroComptable != null)
                    hashCode = hashCode * 59 + this.NumeroComptable.GetHashCode();
                if (this.ObjetSocial != null)
                    hashCode = hashCode * 59 + this.ObjetSocial.GetHashCode();
                // The last member folded in, matching the final clause of Equals.
                if (this.TvaIntracommunautaireNumero != null)
                    hashCode = hashCode * 59 + this.TvaIntracommunautaireNumero.GetHashCode();
                // Because several properties have public setters, the hash changes whenever one of
                // them changes, so an instance must not be modified while it is a key in a
                // dictionary or set.
                return hashCode;
            }
        }

    }
}
