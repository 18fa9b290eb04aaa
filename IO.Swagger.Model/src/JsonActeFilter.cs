/*
 * Holds a set of optional filter criteria, one nullable member each, so any subset can be set and
 * the rest left null. Values come in through the constructor's optional arguments or the property
 * setters. They go out as JSON through ToJson, which uses the DataMember names, and as a readable
 * multi-line dump through ToString. Equals and GetHashCode walk the same members in the same
 * declaration order, and Validate adds no errors. No method depends on another being called first,
 * and an instance holds no state beyond its public properties.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model {
  /// <summary>
  /// Marked as a data contract, so Newtonsoft.Json writes only the members tagged DataMember and
  /// uses their Name values as JSON keys. EmitDefaultValue=false on each member makes a null member
  /// drop out of the output. Every member is nullable, so its default is null, which means false
  /// and 0 are still written. For example, Perval = false emits "perval": false, while an unset
  /// Perval emits no key at all.
  /// </summary>
  [DataContract]
  public class JsonActeFilter : IEquatable<JsonActeFilter>, IValidatableObject
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="JsonActeFilter" /> class.
    /// </summary>
    /// <param name="acteId">ActeId.</param>
    /// <param name="notaireId">NotaireId.</param>
    /// <param name="numeroDossier">NumeroDossier.</param>
    /// <param name="perval">Perval.</param>
    /// <param name="teleacte">Teleacte.</param>
    /// <param name="micen">Micen.</param>
    /// <param name="safer">Safer.</param>
    /// <param name="participation">Participation.</param>
    /// <param name="libelleDossierActe">LibelleDossierActe.</param>
    /// <param name="critereDossier">CritereDossier.</param>
    /// <param name="reponseCritere">ReponseCritere.</param>
    /// <param name="numeroArchivage">NumeroArchivage.</param>
    /// <param name="repertoire">Repertoire.</param>
    /// <param name="numeroRepertoire">NumeroRepertoire.</param>
    /// <param name="dateSignInf">DateSignInf.</param>
    /// <param name="dateSignSup">DateSignSup.</param>
    /// <param name="datePrevInf">DatePrevInf.</param>
    /// <param name="datePrevSup">DatePrevSup.</param>
    /// <param name="dateArchInf">DateArchInf.</param>
    /// <param name="dateArchSup">DateArchSup.</param>
    /// <param name="clercId">ClercId.</param>
    /// <param name="natureLibelle">NatureLibelle.</param>
    /// <param name="dossierId">DossierId.</param>
    /// <param name="sousDossierNumero">SousDossierNumero.</param>
    /// <param name="depotId">DepotId.</param>
    /// <param name="situation">Situation.</param>
    /// <param name="repriseSoft">RepriseSoft.</param>
    /// <param name="repriseCrpcen">RepriseCrpcen.</param>
    /// <param name="repriseId">RepriseId.</param>
    /// <param name="situationList">SituationList.</param>
    /// <param name="elementId">ElementId.</param>
    /// <param name="isFavori">IsFavori.</param>
    /// <param name="remiseCopieExecutoire">RemiseCopieExecutoire.</param>
    /// <param name="remiseExpedition">RemiseExpedition.</param>
    public JsonActeFilter(decimal? acteId = default(decimal?), decimal? notaireId = default(decimal?), decimal? numeroDossier = default(decimal?), bool? perval = default(bool?), bool? teleacte = default(bool?), bool? micen = default(bool?), bool? safer = default(bool?), bool? participation = default(bool?), string libelleDossierActe = default(string), decimal? critereDossier = default(decimal?), decimal? reponseCritere = default(decimal?), string numeroArchivage = default(string), bool? repertoire = default(bool?), string numeroRepertoire = default(string), string dateSignInf = default(string), string dateSignSup = default(string), string datePrevInf = default(string), string datePrevSup = default(string), string dateArchInf = default(string), string dateArchSup = default(string), decimal? clercId = default(decimal?), string natureLibelle = default(string), decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), decimal? depotId = default(decimal?), JsonSituation situation = default(JsonSituation), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string), List<JsonSituation> situationList = default(List<JsonSituation>), decimal? elementId = default(decimal?), bool? isFavori = default(bool?), bool? remiseCopieExecutoire = default(bool?), bool? remiseExpedition = default(bool?))
    {
      // Each argument is assigned straight to its property with no checks, so any omitted argument
      // leaves that member null and the instance still serializes, printing and comparing without
      // error on those members.
      this.ActeId = acteId;
      this.NotaireId = notaireId;
      this.NumeroDossier = numeroDossier;
      this.Perval = perval;
      this.Teleacte = teleacte;
      this.Micen = micen;
      this.Safer = safer;
      this.Participation = participation;
      this.LibelleDossierActe = libelleDossierActe;
      this.CritereDossier = critereDossier;
      this.ReponseCritere = reponseCritere;
      this.NumeroArchivage = numeroArchivage;
      this.Repertoire = repertoire;
      this.NumeroRepertoire = numeroRepertoire;
      // The date bounds are kept as plain strings: nothing here parses them, checks their format,
      // or compares an Inf value with its Sup partner. They are serialized and compared exactly as
      // given, so "2020-01-01" and "2020-1-1" are different values.
      this.DateSignInf = dateSignInf;
      this.DateSignSup = dateSignSup;
      this.DatePrevInf = datePrevInf;
      this.DatePrevSup = datePrevSup;
      this.DateArchInf = dateArchInf;
      this.DateArchSup = dateArchSup;
      this.ClercId = clercId;
      this.NatureLibelle = natureLibelle;
      this.DossierId = dossierId;
      this.SousDossierNumero = sousDossierNumero;
      this.DepotId = depotId;
      // Situation is a nested JsonSituation object: it is serialized as a nested JSON object and
      // compared and hashed through JsonSituation's own members.
      this.Situation = situation;
      this.RepriseSoft = repriseSoft;
      this.RepriseCrpcen = repriseCrpcen;
      this.RepriseId = repriseId;
      // Only the caller's list reference is stored. Items added to or removed from that list later
      // show up in this filter's JSON, its ToString output and its equality with other filters.
      this.SituationList = situationList;
      this.ElementId = elementId;
      this.IsFavori = isFavori;
      this.RemiseCopieExecutoire = remiseCopieExecutoire;
      this.RemiseExpedition = remiseExpedition;
    }
    
    /// <summary>
    /// Gets or Sets ActeId
    /// </summary>
    [DataMember(Name="acteId", EmitDefaultValue=false)]
    public decimal? ActeId { get; set; }

    /// <summary>
    /// Gets or Sets NotaireId
    /// </summary>
    [DataMember(Name="notaireId", EmitDefaultValue=false)]
    public decimal? NotaireId { get; set; }

    /// <summary>
    /// Gets or Sets NumeroDossier
    /// </summary>
    [DataMember(Name="numeroDossier", EmitDefaultValue=false)]
    public decimal? NumeroDossier { get; set; }

    /// <summary>
    /// Gets or Sets Perval
    /// </summary>
    [DataMember(Name="perval", EmitDefaultValue=false)]
    public bool? Perval { get; set; }

    /// <summary>
    /// Gets or Sets Teleacte
    /// </summary>
    [DataMember(Name="teleacte", EmitDefaultValue=false)]
    public bool? Teleacte { get; set; }

    /// <summary>
    /// Gets or Sets Micen
    /// </summary>
    [DataMember(Name="micen", EmitDefaultValue=false)]
    public bool? Micen { get; set; }

    /// <summary>
    /// Gets or Sets Safer
    /// </summary>
    [DataMember(Name="safer", EmitDefaultValue=false)]
    public bool? Safer { get; set; }

    /// <summary>
    /// Gets or Sets Participation
    /// </summary>
    [DataMember(Name="participation", EmitDefaultValue=false)]
    public bool? Participation { get; set; }

    /// <summary>
    /// Gets or Sets LibelleDossierActe
    /// </summary>
    [DataMember(Name="libelleDossierActe", EmitDefaultValue=false)]
    public string LibelleDossierActe { get; set; }

    /// <summary>
    /// Gets or Sets CritereDossier
    /// </summary>
    [DataMember(Name="critereDossier", EmitDefaultValue=false)]
    public decimal? CritereDossier { get; set; }

    /// <summary>
    /// Gets or Sets ReponseCritere
    /// </summary>
    [DataMember(Name="reponseCritere", EmitDefaultValue=false)]
    public decimal? ReponseCritere { get; set; }

    /// <summary>
    /// Gets or Sets NumeroArchivage
    /// </summary>
    [DataMember(Name="numeroArchivage", EmitDefaultValue=false)]
    public string NumeroArchivage { get; set; }

    /// <summary>
    /// Gets or Sets Repertoire
    /// </summary>
    [DataMember(Name="repertoire", EmitDefaultValue=false)]
    public bool? Repertoire { get; set; }

    /// <summary>
    /// Gets or Sets NumeroRepertoire
    /// </summary>
    [DataMember(Name="numeroRepertoire", EmitDefaultValue=false)]
    public string NumeroRepertoire { get; set; }

    /// <summary>
    /// Gets or Sets DateSignInf
    /// </summary>
    [DataMember(Name="dateSignInf", EmitDefaultValue=false)]
    public string DateSignInf { get; set; }

    /// <summary>
    /// Gets or Sets DateSignSup
    /// </summary>
    [DataMember(Name="dateSignSup", EmitDefaultValue=false)]
    public string DateSignSup { get; set; }

    /// <summary>
    /// Gets or Sets DatePrevInf
    /// </summary>
    [DataMember(Name="datePrevInf", EmitDefaultValue=false)]
    public string DatePrevInf { get; set; }

    /// <summary>
    /// Gets or Sets DatePrevSup
    /// </summary>
    [DataMember(Name="datePrevSup", EmitDefaultValue=false)]
    public string DatePrevSup { get; set; }

    /// <summary>
    /// Gets or Sets DateArchInf
    /// </summary>
    [DataMember(Name="dateArchInf", EmitDefaultValue=false)]
    public string DateArchInf { get; set; }

    /// <summary>
    /// Gets or Sets DateArchSup
    /// </summary>
    [DataMember(Name="dateArchSup", EmitDefaultValue=false)]
    public string DateArchSup { get; set; }

    /// <summary>
    /// Gets or Sets ClercId
    /// </summary>
    [DataMember(Name="clercId", EmitDefaultValue=false)]
    public decimal? ClercId { get; set; }

    /// <summary>
    /// Gets or Sets NatureLibelle
    /// </summary>
    [DataMember(Name="natureLibelle", EmitDefaultValue=false)]
    public string NatureLibelle { get; set; }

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
    /// Gets or Sets DepotId
    /// </summary>
    [DataMember(Name="depotId", EmitDefaultValue=false)]
    public decimal? DepotId { get; set; }

    /// <summary>
    /// Gets or Sets Situation
    /// </summary>
    [DataMember(Name="situation", EmitDefaultValue=false)]
    public JsonSituation Situation { get; set; }

    /// <summary>
    /// Gets or Sets RepriseSoft
    /// </summary>
    [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
    public string RepriseSoft { get; set; }

    /// <summary>
    /// Gets or Sets RepriseCrpcen
    /// </summary>
    [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
    public string RepriseCrpcen { get; set; }

    /// <summary>
    /// Gets or Sets RepriseId
    /// </summary>
    [DataMember(Name="repriseId", EmitDefaultValue=false)]
    public string RepriseId { get; set; }

    /// <summary>
    /// Gets or Sets SituationList
    /// </summary>
    [DataMember(Name="situationList", EmitDefaultValue=false)]
    public List<JsonSituation> SituationList { get; set; }

    /// <summary>
    /// Gets or Sets ElementId
    /// </summary>
    [DataMember(Name="elementId", EmitDefaultValue=false)]
    public decimal? ElementId { get; set; }

    /// <summary>
    /// Gets or Sets IsFavori
    /// </summary>
    [DataMember(Name="isFavori", EmitDefaultValue=false)]
    public bool? IsFavori { get; set; }

    /// <summary>
    /// Gets or Sets RemiseCopieExecutoire
    /// </summary>
    [DataMember(Name="remiseCopieExecutoire", EmitDefaultValue=false)]
    public bool? RemiseCopieExecutoire { get; set; }

    /// <summary>
    /// Gets or Sets RemiseExpedition
    /// </summary>
    [DataMember(Name="remiseExpedition", EmitDefaultValue=false)]
    public bool? RemiseExpedition { get; set; }
    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
      // Builds one "Name: value" line per property in declaration order, wrapped between "class
      // JsonActeFilter {" and a closing "}" line.
      var sb = new StringBuilder();
      sb.Append("class JsonActeFilter {\n");
      // A decimal? is boxed and passed to Append(object), so a null member appends nothing and
      // leaves an empty value after "ActeId: ". A set decimal is formatted with the current
      // culture, so 1.5 prints as 1,5 under a French culture.
      sb.Append("  ActeId: ").Append(ActeId).Append("\n");
      sb.Append("  NotaireId: ").Append(NotaireId).Append("\n");
      sb.Append("  NumeroDossier: ").Append(NumeroDossier).Append("\n");
      // Set bool? members print as True or False, and unset ones print as an empty value, so null
      // and false stay distinguishable in the dump.
      sb.Append("  Perval: ").Append(Perval).Append("\n");
      sb.Append("  Teleacte: ").Append(Teleacte).Append("\n");
      sb.Append("  Micen: ").Append(Micen).Append("\n");
      sb.Append("  Safer: ").Append(Safer).Append("\n");
      sb.Append("  Participation: ").Append(Participation).Append("\n");
      sb.Append("  LibelleDossierActe: ").Append(LibelleDossierActe).Append("\n");
      sb.Append("  CritereDossier: ").Append(CritereDossier).Append("\n");
      sb.Append("  ReponseCritere: ").Append(ReponseCritere).Append("\n");
      sb.Append("  NumeroArchivage: ").Append(NumeroArchivage).Append("\n");
      sb.Append("  Repertoire: ").Append(Repertoire).Append("\n");
      sb.Append("  NumeroRepertoire: ").Append(NumeroRepertoire).Append("\n");
      sb.Append("  DateSignInf: ").Append(DateSignInf).Append("\n");
      sb.Append("  DateSignSup: ").Append(DateSignSup).Append("\n");
      sb.Append("  DatePrevInf: ").Append(DatePrevInf).Append("\n");
      sb.Append("  DatePrevSup: ").Append(DatePrevSup).Append("\n");
      sb.Append("  DateArchInf: ").Append(DateArchInf).Append("\n");
      sb.Append("  DateArchSup: ").Append(DateArchSup).Append("\n");
      sb.Append("  ClercId: ").Append(ClercId).Append("\n");
      sb.Append("  NatureLibelle: ").Append(NatureLibelle).Append("\n");
      sb.Append("  DossierId: ").Append(DossierId).Append("\n");
      sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
      sb.Append("  DepotId: ").Append(DepotId).Append("\n");
      // Situation is written through JsonSituation's own ToString, so the shape of this line
      // depends on that type.
      sb.Append("  Situation: ").Append(Situation).Append("\n");
      sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
      sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
      sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
      // SituationList is written through List<T>.ToString, which gives the list's type name rather
      // than its elements, so the items themselves do not appear in this dump.
      sb.Append("  SituationList: ").Append(SituationList).Append("\n");
      sb.Append("  ElementId: ").Append(ElementId).Append("\n");
      sb.Append("  IsFavori: ").Append(IsFavori).Append("\n");
      sb.Append("  RemiseCopieExecutoire: ").Append(RemiseCopieExecutoire).Append("\n");
      sb.Append("  RemiseExpedition: ").Append(RemiseExpedition).Append("\n");
      sb.Append("}\n");
      return sb.ToString();
    }
  
    /// <summary>
    /// Returns the JSON string presentation of the object
    /// </summary>
    /// <returns>JSON string presentation of the object</returns>
    public virtual string ToJson()
    {
      // Serializes this instance with Newtonsoft.Json, using indented output. Keys are the
      // DataMember names such as acteId, and null members are left out as set on the class. The
      // method is virtual, so a derived type can replace the output.
      return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
    }

    /// <summary>
    /// Returns true if objects are equal
    /// </summary>
    /// <param name="input">Object to be compared</param>
    /// <returns>Boolean</returns>
    public override bool Equals(object input)
    {
      // The as cast turns null, and any argument that is not a JsonActeFilter, into null, and the
      // typed overload answers null with false. An instance of a derived type passes the cast and
      // is compared on these members only.
      return this.Equals(input as JsonActeFilter);
    }

    /// <summary>
    /// Returns true if JsonActeFilter instances are equal
    /// </summary>
    /// <param name="input">Instance of JsonActeFilter to be compared</param>
    /// <returns>Boolean</returns>
    public bool Equals(JsonActeFilter input)
    {
      // A null argument is never equal, even to a filter whose members are all null. Further down,
      // SituationList needs both lists to be non-null, with the same elements in the same order
      // under JsonSituation equality. So two empty lists match, a null list and an empty list do
      // not, and [a, b] differs from [b, a].
      if (input == null)
        return false;

      // Each member pair matches when == holds (for nullables this is also true when both are
      // null) or when the left side is set and its Equals agrees. The && chain stops at the first
      // mismatch. Strings compare ordinally and case-sensitively, so "abc" and "ABC" differ.
      // Decimals compare by value, so 1.0 and 1.00 match. Situation is tested first by reference
      // and then by JsonSituation.Equals.
      return 
        (
          this.ActeId == input.ActeId ||
          (this.ActeId != null &&
          this.ActeId.Equals(input.ActeId))
        ) && 
        (
          this.NotaireId == input.NotaireId ||
          (this.NotaireId != null &&
          this.NotaireId.Equals(input.NotaireId))
        ) && 
        (
          this.NumeroDossier == input.NumeroDossier ||
          (this.NumeroDossier != null &&
          this.NumeroDossier.Equals(input.NumeroDossier))
        ) && 
        (
          this.Perval == input.Perval ||
          (this.Perval != null &&
          this.Perval.Equals(input.Perval))
        ) && 
        (
          this.Teleacte == input.Teleacte ||
          (this.Teleacte != null &&
          this.Teleacte.Equals(input.Teleacte))
        ) && 
        (
          this.Micen == input.Micen ||
          (this.Micen != null &&
          this.Micen.Equals(input.Micen))
        ) && 
        (
          this.Safer == input.Safer ||
          (this.Safer != null &&
          this.Safer.Equals(input.Safer))
        ) && 
        (
          this.Participation == input.Participation ||
          (this.Participation != null &&
          this.Participation.Equals(input.Participation))
        ) && 
        (
          this.LibelleDossierActe == input.LibelleDossierActe ||
          (this.LibelleDossierActe != null &&
          this.LibelleDossierActe.Equals(input.LibelleDossierActe))
        ) && 
        (
          this.CritereDossier == input.CritereDossier ||
          (this.CritereDossier != null &&
          this.CritereDossier.Equals(input.CritereDossier))
        ) && 
        (
          this.ReponseCritere == input.ReponseCritere ||
          (this.ReponseCritere != null &&
          this.ReponseCritere.Equals(input.ReponseCritere))
        ) && 
        (
          this.NumeroArchivage == input.NumeroArchivage ||
          (this.NumeroArchivage != null &&
          this.NumeroArchivage.Equals(input.NumeroArchivage))
        ) && 
        (
          this.Repertoire == input.Repertoire ||
          (this.Repertoire != null &&
          this.Repertoire.Equals(input.Repertoire))
        ) && 
        (
          this.NumeroRepertoire == input.NumeroRepertoire ||
          (this.NumeroRepertoire != null &&
          this.NumeroRepertoire.Equals(input.NumeroRepertoire))
        ) && 
        (
          this.DateSignInf == input.DateSignInf ||
          (this.DateSignInf != null &&
          this.DateSignInf.Equals(input.DateSignInf))
        ) && 
        (
          this.DateSignSup == input.DateSignSup ||
          (this.DateSignSup != null &&
          this.DateSignSup.Equals(input.DateSignSup))
        ) && 
        (
          this.DatePrevInf == input.DatePrevInf ||
          (this.DatePrevInf != null &&
          this.DatePrevInf.Equals(input.DatePrevInf))
        ) && 
        (
          this.DatePrevSup == input.DatePrevSup ||
          (this.DatePrevSup != null &&
          this.DatePrevSup.Equals(input.DatePrevSup))
        ) && 
        (
          this.DateArchInf == input.DateArchInf ||
          (this.DateArchInf != null &&
          this.DateArchInf.Equals(input.DateArchInf))
        ) && 
        (
          this.DateArchSup == input.DateArchSup ||
          (this.DateArchSup != null &&
          this.DateArchSup.Equals(input.DateArchSup))
        ) && 
        (
          this.ClercId == input.ClercId ||
          (this.ClercId != null &&
          this.ClercId.Equals(input.ClercId))
        ) && 
        (
          this.NatureLibelle == input.NatureLibelle ||
          (this.NatureLibelle != null &&
          this.NatureLibelle.Equals(input.NatureLibelle))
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
          this.DepotId == input.DepotId ||
          (this.DepotId != null &&
          this.DepotId.Equals(input.DepotId))
        ) && 
        (
          this.Situation == input.Situation ||
          this.Situation.Equals(input.Situation)
        ) && 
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
          this.SituationList == input.SituationList ||
          this.SituationList != null &&
          input.SituationList != null &&
          this.SituationList.SequenceEqual(input.SituationList)
        ) && 
        (
          this.ElementId == input.ElementId ||
          (this.ElementId != null &&
          this.ElementId.Equals(input.ElementId))
        ) && 
        (
          this.IsFavori == input.IsFavori ||
          (this.IsFavori != null &&
          this.IsFavori.Equals(input.IsFavori))
        ) && 
        (
          this.RemiseCopieExecutoire == input.RemiseCopieExecutoire ||
          (this.RemiseCopieExecutoire != null &&
          this.RemiseCopieExecutoire.Equals(input.RemiseCopieExecutoire))
        ) && 
        (
          this.RemiseExpedition == input.RemiseExpedition ||
          (this.RemiseExpedition != null &&
          this.RemiseExpedition.Equals(input.RemiseExpedition))
        );
    }

    /// <summary>
    /// Gets the hash code
    /// </summary>
    /// <returns>Hash code</returns>
    public override int GetHashCode()
    {
      // Five multiplications by 59 are enough to take the running value past int.MaxValue: 41 ×
      // 59^5 is 29,311,896,259. Marking the block unchecked keeps that from throwing even when the
      // project builds with overflow checking on.
      unchecked // Overflow is fine, just wrap
      {
        // Starts from 41, then for each member in declaration order multiplies by 59 and adds that
        // member's hash. Null members are skipped, not folded in as zero. With ActeId set to a
        // value hashing to h, the running value after that step is 41 × 59 + h = 2419 + h. Because
        // nulls are skipped, two filters that differ only in which of ActeId or NotaireId holds
        // the same value hash alike; Equals still tells them apart. Decimal hashes follow value,
        // so 1.0 and 1.00 hash alike, matching Equals.
        int hashCode = 41;
        if (this.ActeId != null)
          hashCode = hashCode * 59 + this.ActeId.GetHashCode();
        if (this.NotaireId != null)
          hashCode = hashCode * 59 + this.NotaireId.GetHashCode();
        if (this.NumeroDossier != null)
          hashCode = hashCode * 59 + this.NumeroDossier.GetHashCode();
        if (this.Perval != null)
          hashCode = hashCode * 59 + this.Perval.GetHashCode();
        if (this.Teleacte != null)
          hashCode = hashCode * 59 + this.Teleacte.GetHashCode();
        if (this.Micen != null)
          hashCode = hashCode * 59 + this.Micen.GetHashCode();
        if (this.Safer != null)
          hashCode = hashCode * 59 + this.Safer.GetHashCode();
        if (this.Participation != null)
          hashCode = hashCode * 59 + this.Participation.GetHashCode();
        if (this.LibelleDossierActe != null)
          hashCode = hashCode * 59 + this.LibelleDossierActe.GetHashCode();
        if (this.CritereDossier != null)
          hashCode = hashCode * 59 + this.CritereDossier.GetHashCode();
        if (this.ReponseCritere != null)
          hashCode = hashCode * 59 + this.ReponseCritere.GetHashCode();
        if (this.NumeroArchivage != null)
          hashCode = hashCode * 59 + this.NumeroArchivage.GetHashCode();
        if (this.Repertoire != null)
          hashCode = hashCode * 59 + this.Repertoire.GetHashCode();
        if (this.NumeroRepertoire != null)
          hashCode = hashCode * 59 + this.NumeroRepertoire.GetHashCode();
        if (this.DateSignInf != null)
          hashCode = hashCode * 59 + this.DateSignInf.GetHashCode();
        if (this.DateSignSup != null)
          hashCode = hashCode * 59 + this.DateSignSup.GetHashCode();
        if (this.DatePrevInf != null)
          hashCode = hashCode * 59 + this.DatePrevInf.GetHashCode();
        if (this.DatePrevSup != null)
          hashCode = hashCode * 59 + this.DatePrevSup.GetHashCode();
        if (this.DateArchInf != null)
          hashCode = hashCode * 59 + this.DateArchInf.GetHashCode();
        if (this.DateArchSup != null)
          hashCode = hashCode * 59 + this.DateArchSup.GetHashCode();
        if (this.ClercId != null)
          hashCode = hashCode * 59 + this.ClercId.GetHashCode();
        if (this.NatureLibelle != null)
          hashCode = hashCode * 59 + this.NatureLibelle.GetHashCode();
        if (this.DossierId != null)
          hashCode = hashCode * 59 + this.DossierId.GetHashCode();
        if (this.SousDossierNumero != null)
          hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
        if (this.DepotId != null)
          hashCode = hashCode * 59 + this.DepotId.GetHashCode();
        // Situation is folded in unconditionally, with its hash taken from
        // JsonSituation.GetHashCode.
        hashCode = hashCode * 59 + this.Situation.GetHashCode();
        if (this.RepriseSoft != null)
          hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
        if (this.RepriseCrpcen != null)
          hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
        if (this.RepriseId != null)
          hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
        // The list's share comes from ListHash.Of, not from the list object's own GetHashCode,
        // which List<T> inherits from object and which is reference-based. Equals compares the
        // lists element by element, so a reference-based hash would split apart lists that Equals
        // treats as equal.
        if (this.SituationList != null)
          hashCode = hashCode * 59 + ListHash.Of(this.SituationList);
        if (this.ElementId != null)
          hashCode = hashCode * 59 + this.ElementId.GetHashCode();
        if (this.IsFavori != null)
          hashCode = hashCode * 59 + this.IsFavori.GetHashCode();
        if (this.RemiseCopieExecutoire != null)
          hashCode = hashCode * 59 + this.RemiseCopieExecutoire.GetHashCode();
        if (this.RemiseExpedition != null)
          hashCode = hashCode * 59 + this.RemiseExpedition.GetHashCode();
        // The result depends on the order of the steps above. Reordering them changes every stored
        // hash value, even though Equals gives the same answers.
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
      // yield break makes Validate an iterator that returns an empty sequence, so object-level
      // DataAnnotations validation of this filter adds no errors. It is an explicit interface
      // member, so it can only be reached through an IValidatableObject reference, which is how
      // Validator calls it.
      yield break;
    }
  }

}
