/*
 * Holds a set of optional search criteria as a serializable data object: dates, file and register
 * numbers, flags, identifiers, two typed lists, a status and a result cap. Callers set them
 * through the constructor or the public properties. The DataMember attributes give each property
 * its JSON name and mark it to be left out when unset. Equals and GetHashCode work on values
 * rather than references, member by member, so two filters with the same criteria match as
 * dictionary keys. Adding a property means adding it in step to the constructor, ToString, Equals
 * and GetHashCode, or equal-looking filters will compare or hash differently.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonSuiviRegistreFilter
    /// </summary>
    [DataContract]
    public class JsonSuiviRegistreFilter : IEquatable<JsonSuiviRegistreFilter>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSuiviRegistreFilter" /> class.
        /// </summary>
        /// <param name="signatureDebutDate">signatureDebutDate</param>
        /// <param name="signatureFinDate">signatureFinDate</param>
        /// <param name="dossierNumero">dossierNumero</param>
        /// <param name="dossierLibelle">dossierLibelle</param>
        /// <param name="repertoireNumero">repertoireNumero</param>
        /// <param name="repertoire">repertoire</param>
        /// <param name="teleactes">teleactes</param>
        /// <param name="archives">archives</param>
        /// <param name="regimeFiscal">regimeFiscal</param>
        /// <param name="bureauIdFilter">bureauIdFilter</param>
        /// <param name="notaireId">notaireId</param>
        /// <param name="clercId">clercId</param>
        /// <param name="statut">statut</param>
        /// <param name="rechercheAvanceeVisible">rechercheAvanceeVisible</param>
        /// <param name="typeFormaliteList">typeFormaliteList</param>
        /// <param name="tousAucunTypeFormalite">tousAucunTypeFormalite</param>
        /// <param name="tousAucunStatutActes">tousAucunStatutActes</param>
        /// <param name="typeRechercheSuiviList">typeRechercheSuiviList</param>
        /// <param name="spfId">spfId</param>
        /// <param name="officeLivreFoncierId">officeLivreFoncierId</param>
        /// <param name="contactGreffeId">contactGreffeId</param>
        /// <param name="contactRecetteId">contactRecetteId</param>
        /// <param name="nombreResultatsMax">nombreResultatsMax</param>
        public JsonSuiviRegistreFilter(string signatureDebutDate = null, string signatureFinDate = null, string dossierNumero = null, string dossierLibelle = null, decimal? repertoireNumero = null, bool? repertoire = null, bool? teleactes = null, bool? archives = null, string regimeFiscal = null, string bureauIdFilter = null, decimal? notaireId = null, decimal? clercId = null, JsonRetourType statut = default(JsonRetourType), bool? rechercheAvanceeVisible = null, List<JsonTypeFormalite> typeFormaliteList = null, bool? tousAucunTypeFormalite = null, bool? tousAucunStatutActes = null, List<JsonTypeRechercheSuivi> typeRechercheSuiviList = null, decimal? spfId = null, decimal? officeLivreFoncierId = null, decimal? contactGreffeId = null, decimal? contactRecetteId = null, decimal? nombreResultatsMax = null)
        {
            // Each parameter is stored as given, with no defaulting, trimming or checks, so a
            // caller that passes nothing gets null in every nullable member.
            this.SignatureDebutDate = signatureDebutDate;
            this.SignatureFinDate = signatureFinDate;
            this.DossierNumero = dossierNumero;
            this.DossierLibelle = dossierLibelle;
            // Numeric identifiers and counts are decimal? rather than int, so a fractional or very
            // large value is accepted here and passed through unchanged.
            this.RepertoireNumero = repertoireNumero;
            this.Repertoire = repertoire;
            this.Teleactes = teleactes;
            this.Archives = archives;
            this.RegimeFiscal = regimeFiscal;
            this.BureauIdFilter = bureauIdFilter;
            this.NotaireId = notaireId;
            this.ClercId = clercId;
            // When omitted, Statut gets default(JsonRetourType), not null-as-unset like the other
            // members. Equals and GetHashCode therefore always include it.
            this.Statut = statut;
            this.RechercheAvanceeVisible = rechercheAvanceeVisible;
            // The list reference is stored, not copied. Adding to or removing from the caller's
            // list later changes this filter, its equality and its hash code.
            this.TypeFormaliteList = typeFormaliteList;
            this.TousAucunTypeFormalite = tousAucunTypeFormalite;
            this.TousAucunStatutActes = tousAucunStatutActes;
            // Same sharing rule as TypeFormaliteList: a filter held in a hashed collection must
            // not have this list mutated, or its hash no longer matches its bucket.
            this.TypeRechercheSuiviList = typeRechercheSuiviList;
            this.SpfId = spfId;
            this.OfficeLivreFoncierId = officeLivreFoncierId;
            this.ContactGreffeId = contactGreffeId;
            this.ContactRecetteId = contactRecetteId;
            // No upper or lower bound is applied to the result cap here or in Validate; zero,
            // negative or null values are stored as given.
            this.NombreResultatsMax = nombreResultatsMax;
        }
        
        /// <summary>
        /// Gets or Sets SignatureDebutDate
        /// </summary>
        [DataMember(Name="signatureDebutDate", EmitDefaultValue=false)]
        public string SignatureDebutDate { get; set; }

        /// <summary>
        /// Gets or Sets SignatureFinDate
        /// </summary>
        [DataMember(Name="signatureFinDate", EmitDefaultValue=false)]
        public string SignatureFinDate { get; set; }

        /// <summary>
        /// Gets or Sets DossierNumero
        /// </summary>
        [DataMember(Name="dossierNumero", EmitDefaultValue=false)]
        public string DossierNumero { get; set; }

        /// <summary>
        /// Gets or Sets DossierLibelle
        /// </summary>
        [DataMember(Name="dossierLibelle", EmitDefaultValue=false)]
        public string DossierLibelle { get; set; }

        /// <summary>
        /// Gets or Sets RepertoireNumero
        /// </summary>
        [DataMember(Name="repertoireNumero", EmitDefaultValue=false)]
        public decimal? RepertoireNumero { get; set; }

        /// <summary>
        /// Gets or Sets Repertoire
        /// </summary>
        [DataMember(Name="repertoire", EmitDefaultValue=false)]
        public bool? Repertoire { get; set; }

        /// <summary>
        /// Gets or Sets Teleactes
        /// </summary>
        [DataMember(Name="teleactes", EmitDefaultValue=false)]
        public bool? Teleactes { get; set; }

        /// <summary>
        /// Gets or Sets Archives
        /// </summary>
        [DataMember(Name="archives", EmitDefaultValue=false)]
        public bool? Archives { get; set; }

        /// <summary>
        /// Gets or Sets RegimeFiscal
        /// </summary>
        [DataMember(Name="regimeFiscal", EmitDefaultValue=false)]
        public string RegimeFiscal { get; set; }

        /// <summary>
        /// Gets or Sets BureauIdFilter
        /// </summary>
        [DataMember(Name="bureauIdFilter", EmitDefaultValue=false)]
        public string BureauIdFilter { get; set; }

        /// <summary>
        /// Gets or Sets NotaireId
        /// </summary>
        [DataMember(Name="notaireId", EmitDefaultValue=false)]
        public decimal? NotaireId { get; set; }

        /// <summary>
        /// Gets or Sets ClercId
        /// </summary>
        [DataMember(Name="clercId", EmitDefaultValue=false)]
        public decimal? ClercId { get; set; }

        /// <summary>
        /// Gets or Sets Statut
        /// </summary>
        [DataMember(Name="statut", EmitDefaultValue=false)]
        public JsonRetourType Statut { get; set; }

        /// <summary>
        /// Gets or Sets RechercheAvanceeVisible
        /// </summary>
        [DataMember(Name="rechercheAvanceeVisible", EmitDefaultValue=false)]
        public bool? RechercheAvanceeVisible { get; set; }

        /// <summary>
        /// Gets or Sets TypeFormaliteList
        /// </summary>
        [DataMember(Name="typeFormaliteList", EmitDefaultValue=false)]
        public List<JsonTypeFormalite> TypeFormaliteList { get; set; }

        /// <summary>
        /// Gets or Sets TousAucunTypeFormalite
        /// </summary>
        [DataMember(Name="tousAucunTypeFormalite", EmitDefaultValue=false)]
        public bool? TousAucunTypeFormalite { get; set; }

        /// <summary>
        /// Gets or Sets TousAucunStatutActes
        /// </summary>
        [DataMember(Name="tousAucunStatutActes", EmitDefaultValue=false)]
        public bool? TousAucunStatutActes { get; set; }

        /// <summary>
        /// Gets or Sets TypeRechercheSuiviList
        /// </summary>
        [DataMember(Name="typeRechercheSuiviList", EmitDefaultValue=false)]
        public List<JsonTypeRechercheSuivi> TypeRechercheSuiviList { get; set; }

        /// <summary>
        /// Gets or Sets SpfId
        /// </summary>
        [DataMember(Name="spfId", EmitDefaultValue=false)]
        public decimal? SpfId { get; set; }

        /// <summary>
        /// Gets or Sets OfficeLivreFoncierId
        /// </summary>
        [DataMember(Name="officeLivreFoncierId", EmitDefaultValue=false)]
        public decimal? OfficeLivreFoncierId { get; set; }

        /// <summary>
        /// Gets or Sets ContactGreffeId
        /// </summary>
        [DataMember(Name="contactGreffeId", EmitDefaultValue=false)]
        public decimal? ContactGreffeId { get; set; }

        /// <summary>
        /// Gets or Sets ContactRecetteId
        /// </summary>
        [DataMember(Name="contactRecetteId", EmitDefaultValue=false)]
        public decimal? ContactRecetteId { get; set; }

        /// <summary>
        /// Gets or Sets NombreResultatsMax
        /// </summary>
        [DataMember(Name="nombreResultatsMax", EmitDefaultValue=false)]
        public decimal? NombreResultatsMax { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a readable multi-line dump, one "Name: value" line per property in
            // declaration order, for logs and debugging rather than for parsing.
            var sb = new StringBuilder();
            sb.Append("class JsonSuiviRegistreFilter {\n");
            // A null string or nullable value goes through StringBuilder.Append(object), which
            // appends nothing, so an unset member prints as "SignatureDebutDate: " with an empty
            // value.
            sb.Append("  SignatureDebutDate: ").Append(SignatureDebutDate).Append("\n");
            sb.Append("  SignatureFinDate: ").Append(SignatureFinDate).Append("\n");
            sb.Append("  DossierNumero: ").Append(DossierNumero).Append("\n");
            sb.Append("  DossierLibelle: ").Append(DossierLibelle).Append("\n");
            // A decimal prints with its stored scale. 5m and 5.00m are equal under Equals but show
            // as "5" and "5.00" here.
            sb.Append("  RepertoireNumero: ").Append(RepertoireNumero).Append("\n");
            sb.Append("  Repertoire: ").Append(Repertoire).Append("\n");
            sb.Append("  Teleactes: ").Append(Teleactes).Append("\n");
            sb.Append("  Archives: ").Append(Archives).Append("\n");
            sb.Append("  RegimeFiscal: ").Append(RegimeFiscal).Append("\n");
            sb.Append("  BureauIdFilter: ").Append(BureauIdFilter).Append("\n");
            sb.Append("  NotaireId: ").Append(NotaireId).Append("\n");
            sb.Append("  ClercId: ").Append(ClercId).Append("\n");
            // Statut is printed through its own ToString, whatever JsonRetourType produces for it.
            sb.Append("  Statut: ").Append(Statut).Append("\n");
            sb.Append("  RechercheAvanceeVisible: ").Append(RechercheAvanceeVisible).Append("\n");
            // A List<T> relies on the default object ToString, which prints the list's type name,
            // not its elements. The dump shows only whether a list is present, not what it holds.
            sb.Append("  TypeFormaliteList: ").Append(TypeFormaliteList).Append("\n");
            sb.Append("  TousAucunTypeFormalite: ").Append(TousAucunTypeFormalite).Append("\n");
            sb.Append("  TousAucunStatutActes: ").Append(TousAucunStatutActes).Append("\n");
            sb.Append("  TypeRechercheSuiviList: ").Append(TypeRechercheSuiviList).Append("\n");
            sb.Append("  SpfId: ").Append(SpfId).Append("\n");
            sb.Append("  OfficeLivreFoncierId: ").Append(OfficeLivreFoncierId).Append("\n");
            sb.Append("  ContactGreffeId: ").Append(ContactGreffeId).Append("\n");
            sb.Append("  ContactRecetteId: ").Append(ContactRecetteId).Append("\n");
            sb.Append("  NombreResultatsMax: ").Append(NombreResultatsMax).Append("\n");
            // The closing brace line ends with a newline like every property line, so concatenated
            // dumps stay one entry per block.
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes with Newtonsoft.Json, indented for readability. Property names come from
            // the DataMember names, for example "signatureDebutDate", and unset members are marked
            // to be omitted rather than written as null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as-cast yields null for null input or any other type, and the typed overload
            // then returns false. Comparing with a string or another model is false rather than an
            // exception.
            return this.Equals(input as JsonSuiviRegistreFilter);
        }

        /// <summary>
        /// Returns true if JsonSuiviRegistreFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSuiviRegistreFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSuiviRegistreFilter input)
        {
            // A null argument is never equal, even when every member of this instance is unset.
            if (input == null)
                return false;

            // Each member must match for the result to be true, and evaluation stops at the first
            // mismatch. For strings and nullable values, == already covers both-null and equal
            // values. The second branch repeats the test through Equals. Strings compare ordinally
            // and case-sensitively, so "abc" and "ABC" in DossierLibelle differ, as do two
            // spellings of the same date in SignatureDebutDate. decimal equality ignores scale:
            // RepertoireNumero 12m equals 12.0m. Lists match only if both are the same reference,
            // or both non-null with equal elements in the same order. [a, b] versus [b, a] is
            // false, and null versus an empty list is false.
            return 
                (
                    this.SignatureDebutDate == input.SignatureDebutDate ||
                    (this.SignatureDebutDate != null &&
                    this.SignatureDebutDate.Equals(input.SignatureDebutDate))
                ) && 
                (
                    this.SignatureFinDate == input.SignatureFinDate ||
                    (this.SignatureFinDate != null &&
                    this.SignatureFinDate.Equals(input.SignatureFinDate))
                ) && 
                (
                    this.DossierNumero == input.DossierNumero ||
                    (this.DossierNumero != null &&
                    this.DossierNumero.Equals(input.DossierNumero))
                ) && 
                (
                    this.DossierLibelle == input.DossierLibelle ||
                    (this.DossierLibelle != null &&
                    this.DossierLibelle.Equals(input.DossierLibelle))
                ) && 
                (
                    this.RepertoireNumero == input.RepertoireNumero ||
                    (this.RepertoireNumero != null &&
                    this.RepertoireNumero.Equals(input.RepertoireNumero))
                ) && 
                (
                    this.Repertoire == input.Repertoire ||
                    (this.Repertoire != null &&
                    this.Repertoire.Equals(input.Repertoire))
                ) && 
                (
                    this.Teleactes == input.Teleactes ||
                    (this.Teleactes != null &&
                    this.Teleactes.Equals(input.Teleactes))
                ) && 
                (
                    this.Archives == input.Archives ||
                    (this.Archives != null &&
                    this.Archives.Equals(input.Archives))
                ) && 
                (
                    this.RegimeFiscal == input.RegimeFiscal ||
                    (this.RegimeFiscal != null &&
                    this.RegimeFiscal.Equals(input.RegimeFiscal))
                ) && 
                (
                    this.BureauIdFilter == input.BureauIdFilter ||
                    (this.BureauIdFilter != null &&
                    this.BureauIdFilter.Equals(input.BureauIdFilter))
                ) && 
                (
                    this.NotaireId == input.NotaireId ||
                    (this.NotaireId != null &&
                    this.NotaireId.Equals(input.NotaireId))
                ) && 
                (
                    this.ClercId == input.ClercId ||
                    (this.ClercId != null &&
                    this.ClercId.Equals(input.ClercId))
                ) && 
                (
                    this.Statut == input.Statut ||
                    this.Statut.Equals(input.Statut)
                ) && 
                (
                    this.RechercheAvanceeVisible == input.RechercheAvanceeVisible ||
                    (this.RechercheAvanceeVisible != null &&
                    this.RechercheAvanceeVisible.Equals(input.RechercheAvanceeVisible))
                ) && 
                (
                    this.TypeFormaliteList == input.TypeFormaliteList ||
                    this.TypeFormaliteList != null &&
                    input.TypeFormaliteList != null &&
                    this.TypeFormaliteList.SequenceEqual(input.TypeFormaliteList)
                ) && 
                (
                    this.TousAucunTypeFormalite == input.TousAucunTypeFormalite ||
                    (this.TousAucunTypeFormalite != null &&
                    this.TousAucunTypeFormalite.Equals(input.TousAucunTypeFormalite))
                ) && 
                (
                    this.TousAucunStatutActes == input.TousAucunStatutActes ||
                    (this.TousAucunStatutActes != null &&
                    this.TousAucunStatutActes.Equals(input.TousAucunStatutActes))
                ) && 
                (
                    this.TypeRechercheSuiviList == input.TypeRechercheSuiviList ||
                    this.TypeRechercheSuiviList != null &&
                    input.TypeRechercheSuiviList != null &&
                    this.TypeRechercheSuiviList.SequenceEqual(input.TypeRechercheSuiviList)
                ) && 
                (
                    this.SpfId == input.SpfId ||
                    (this.SpfId != null &&
                    this.SpfId.Equals(input.SpfId))
                ) && 
                (
                    this.OfficeLivreFoncierId == input.OfficeLivreFoncierId ||
                    (this.OfficeLivreFoncierId != null &&
                    this.OfficeLivreFoncierId.Equals(input.OfficeLivreFoncierId))
                ) && 
                (
                    this.ContactGreffeId == input.ContactGreffeId ||
                    (this.ContactGreffeId != null &&
                    this.ContactGreffeId.Equals(input.ContactGreffeId))
                ) && 
                (
                    this.ContactRecetteId == input.ContactRecetteId ||
                    (this.ContactRecetteId != null &&
                    this.ContactRecetteId.Equals(input.ContactRecetteId))
                ) && 
                (
                    this.NombreResultatsMax == input.NombreResultatsMax ||
                    (this.NombreResultatsMax != null &&
                    this.NombreResultatsMax.Equals(input.NombreResultatsMax))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The running hash is multiplied and added many times and will exceed int range for
            // most inputs. unchecked makes it wrap instead of throwing even when the project
            // enables overflow checking.
            unchecked // Overflow is fine, just wrap
            {
                // The seed is 41, and each present member folds in as hash * 59 + memberHash, so
                // field order affects the result. For example, with only Teleactes set to true and
                // Statut's hash h, the value is ((41 * 59) + 1) * 59 + h = 2420 * 59 + h = 142780
                // + h, since true hashes to 1.
                int hashCode = 41;
                // Null members are skipped rather than hashed as zero, so different sets of unset
                // fields can produce the same code. This is allowed, because Equals still
                // separates them.
                if (this.SignatureDebutDate != null)
                    hashCode = hashCode * 59 + this.SignatureDebutDate.GetHashCode();
                if (this.SignatureFinDate != null)
                    hashCode = hashCode * 59 + this.SignatureFinDate.GetHashCode();
                if (this.DossierNumero != null)
                    hashCode = hashCode * 59 + this.DossierNumero.GetHashCode();
                if (this.DossierLibelle != null)
                    hashCode = hashCode * 59 + this.DossierLibelle.GetHashCode();
                // decimal's hash is computed on the value, not the scale, matching Equals. 12m and
                // 12.0m give the same code.
                if (this.RepertoireNumero != null)
                    hashCode = hashCode * 59 + this.RepertoireNumero.GetHashCode();
                if (this.Repertoire != null)
                    hashCode = hashCode * 59 + this.Repertoire.GetHashCode();
                if (this.Teleactes != null)
                    hashCode = hashCode * 59 + this.Teleactes.GetHashCode();
                if (this.Archives != null)
                    hashCode = hashCode * 59 + this.Archives.GetHashCode();
                if (this.RegimeFiscal != null)
                    hashCode = hashCode * 59 + this.RegimeFiscal.GetHashCode();
                if (this.BureauIdFilter != null)
                    hashCode = hashCode * 59 + this.BureauIdFilter.GetHashCode();
                if (this.NotaireId != null)
                    hashCode = hashCode * 59 + this.NotaireId.GetHashCode();
                if (this.ClercId != null)
                    hashCode = hashCode * 59 + this.ClercId.GetHashCode();
                // Statut is folded in on every call with no null test, matching Equals, which also
                // compares it without a null guard.
                hashCode = hashCode * 59 + this.Statut.GetHashCode();
                if (this.RechercheAvanceeVisible != null)
                    hashCode = hashCode * 59 + this.RechercheAvanceeVisible.GetHashCode();
                // The list's contribution comes from ListHash.Of rather than List.GetHashCode,
                // which is per-reference. To keep hash and Equals consistent, it must give equal
                // values for lists whose elements are equal in the same order, as SequenceEqual
                // demands.
                if (this.TypeFormaliteList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.TypeFormaliteList);
                if (this.TousAucunTypeFormalite != null)
                    hashCode = hashCode * 59 + this.TousAucunTypeFormalite.GetHashCode();
                if (this.TousAucunStatutActes != null)
                    hashCode = hashCode * 59 + this.TousAucunStatutActes.GetHashCode();
                // Same rule as TypeFormaliteList: any two lists that SequenceEqual considers equal
                // must hash alike here.
                if (this.TypeRechercheSuiviList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.TypeRechercheSuiviList);
                if (this.SpfId != null)
                    hashCode = hashCode * 59 + this.SpfId.GetHashCode();
                if (this.OfficeLivreFoncierId != null)
                    hashCode = hashCode * 59 + this.OfficeLivreFoncierId.GetHashCode();
                if (this.ContactGreffeId != null)
                    hashCode = hashCode * 59 + this.ContactGreffeId.GetHashCode();
                if (this.ContactRecetteId != null)
                    hashCode = hashCode * 59 + this.ContactRecetteId.GetHashCode();
                // The result cap is the last member folded in. An instance with every nullable
                // member unset hashes to 41 * 59 + Statut's hash.
                if (this.NombreResultatsMax != null)
                    hashCode = hashCode * 59 + this.NombreResultatsMax.GetHashCode();
                // The hash depends on mutable properties and on list contents held by reference.
                // It changes whenever those change, so store instances in hashed collections only
                // while they are left untouched.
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
            // Yields no results, so data-annotation validation of this object always succeeds.
            // Criteria are not checked for range, format or consistency, such as an end date
            // before a start date.
            yield break;
        }
    }

}
