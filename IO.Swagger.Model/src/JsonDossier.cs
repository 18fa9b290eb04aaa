/*
 * Holds one dossier record as a data contract that Json.NET can read and write. It carries
 * nullable numbers, dates kept as raw strings, nested user and situation objects, and a list of
 * partner identifiers. The constructors only copy arguments into the public properties; nothing is
 * parsed, checked or defaulted beyond null. ToString and ToJson render the current property
 * values, as plain text and as indented JSON. Equals and GetHashCode compare and hash every
 * property in the same order, and validation yields no results.
 */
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
   /// Because the class carries DataContract, Json.NET serializes only the members marked
   /// DataMember and uses the Name given there as the JSON key, so renaming a C# property does not
   /// change the wire format but editing a Name does. EmitDefaultValue = false makes the serializer
   /// leave out a member whose value equals its type's default. Every member here is a nullable or
   /// reference type, so only null members are omitted, while 0, false and empty strings are still
   /// written.
   /// </summary>
   [DataContract]
   public class JsonDossier : IEquatable<JsonDossier>, IValidatableObject
   {

      /// <summary>
      /// Initializes a new instance of the <see cref="JsonDossier" /> class.
      /// </summary>
      public JsonDossier()
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="JsonDossier" /> class.
      /// </summary>
      /// <param name="dossierId">DossierId.</param>
      /// <param name="containerNumero">ContainerNumero.</param>
      /// <param name="bureauLettre">BureauLettre.</param>
      /// <param name="numero">Numero.</param>
      /// <param name="reference">Reference.</param>
      /// <param name="type">Type.</param>
      /// <param name="libelle">Libelle.</param>
      /// <param name="notaire">Notaire.</param>
      /// <param name="clerc">Clerc.</param>
      /// <param name="secretaire">Secretaire.</param>
      /// <param name="ouvertureDate">OuvertureDate.</param>
      /// <param name="premierContactDate">PremierContactDate.</param>
      /// <param name="dernierAccesDate">DernierAccesDate.</param>
      /// <param name="sensibleDate">SensibleDate.</param>
      /// <param name="situation">Situation.</param>
      /// <param name="clotureDate">ClotureDate.</param>
      /// <param name="archivageDate">ArchivageDate.</param>
      /// <param name="localisation">Localisation.</param>
      /// <param name="archivageNumero">ArchivageNumero.</param>
      /// <param name="derniereConsultationDate">DerniereConsultationDate.</param>
      /// <param name="personneAyantSortiDossier">PersonneAyantSortiDossier.</param>
      /// <param name="isRentre">IsRentre.</param>
      /// <param name="bureauLocalisationCode">BureauLocalisationCode.</param>
      /// <param name="isConfidentiel">IsConfidentiel.</param>
      /// <param name="motDePasse">MotDePasse.</param>
      /// <param name="libelleLong">LibelleLong.</param>
      /// <param name="sensibleDate2">SensibleDate2.</param>
      /// <param name="sensibleDate3">SensibleDate3.</param>
      /// <param name="repriseSoft">RepriseSoft.</param>
      /// <param name="repriseCrpcen">RepriseCrpcen.</param>
      /// <param name="repriseId">RepriseId.</param>
      /// <param name="interopId">InteropId.</param>
      /// <param name="partenairesId">PartenairesId.</param>
      public JsonDossier(decimal? dossierId = default(decimal?), decimal? containerNumero = default(decimal?), string bureauLettre = default(string), decimal? numero = default(decimal?), string reference = default(string), decimal? type = default(decimal?), string libelle = default(string), JsonUtilisateur notaire = default(JsonUtilisateur), JsonUtilisateur clerc = default(JsonUtilisateur), JsonUtilisateur secretaire = default(JsonUtilisateur), string ouvertureDate = default(string), string premierContactDate = default(string), string dernierAccesDate = default(string), string sensibleDate = default(string), JsonSituationDossier situation = default(JsonSituationDossier), string clotureDate = default(string), string archivageDate = default(string), string localisation = default(string), string archivageNumero = default(string), string derniereConsultationDate = default(string), string personneAyantSortiDossier = default(string), bool? isRentre = default(bool?), string bureauLocalisationCode = default(string), bool? isConfidentiel = default(bool?), string motDePasse = default(string), string libelleLong = default(string), string sensibleDate2 = default(string), string sensibleDate3 = default(string), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string), string interopId = default(string), List<string> partenairesId = default(List<string>))
      {
         // Every parameter is optional and defaults to null, so callers can name only the members
         // they need; new JsonDossier(numero: 12, libelle: "X") leaves the other 31 properties
         // null. A bare new JsonDossier() binds to the parameterless constructor above, since C#
         // prefers the overload that needs no omitted optional arguments, and both give the same
         // all-null state.
         this.DossierId = dossierId;
         this.ContainerNumero = containerNumero;
         this.BureauLettre = bureauLettre;
         // Numbers are held as decimal?, so 0 is a real value distinct from null: a zero Numero is
         // written to JSON and takes part in Equals, while a null one is omitted.
         this.Numero = numero;
         this.Reference = reference;
         this.Type = type;
         this.Libelle = libelle;
         // Notaire, Clerc and Secretaire keep the caller's JsonUtilisateur references, so one user
         // object may be shared with other dossiers, and a change made through it is seen by all
         // of them.
         this.Notaire = notaire;
         this.Clerc = clerc;
         this.Secretaire = secretaire;
         // Dates arrive and stay as strings with no parsing or format check, and Equals later
         // compares them as text, so two spellings of the same instant, such as one with a time
         // part and one without, count as different values.
         this.OuvertureDate = ouvertureDate;
         this.PremierContactDate = premierContactDate;
         this.DernierAccesDate = dernierAccesDate;
         this.SensibleDate = sensibleDate;
         this.Situation = situation;
         this.ClotureDate = clotureDate;
         this.ArchivageDate = archivageDate;
         this.Localisation = localisation;
         this.ArchivageNumero = archivageNumero;
         this.DerniereConsultationDate = derniereConsultationDate;
         this.PersonneAyantSortiDossier = personneAyantSortiDossier;
         // IsRentre and IsConfidentiel have three states; null is left out of the JSON, whereas
         // false is written, because only null equals the default of bool?.
         this.IsRentre = isRentre;
         this.BureauLocalisationCode = bureauLocalisationCode;
         this.IsConfidentiel = isConfidentiel;
         this.MotDePasse = motDePasse;
         this.LibelleLong = libelleLong;
         this.SensibleDate2 = sensibleDate2;
         this.SensibleDate3 = sensibleDate3;
         this.RepriseSoft = repriseSoft;
         this.RepriseCrpcen = repriseCrpcen;
         this.RepriseId = repriseId;
         this.InteropId = interopId;
         // The list reference is stored, not a copy, so items the caller later adds or removes
         // also change this dossier's JSON output, its Equals result and its hash code.
         this.PartenairesId = partenairesId;
      }

      /// <summary>
      /// Gets or Sets DossierId
      /// </summary>
      [DataMember(Name = "dossierId", EmitDefaultValue = false)]
      public decimal? DossierId { get; set; }

      /// <summary>
      /// Gets or Sets ContainerNumero
      /// </summary>
      [DataMember(Name = "containerNumero", EmitDefaultValue = false)]
      public decimal? ContainerNumero { get; set; }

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
      /// Gets or Sets Type
      /// </summary>
      [DataMember(Name = "type", EmitDefaultValue = false)]
      public decimal? Type { get; set; }

      /// <summary>
      /// Gets or Sets Libelle
      /// </summary>
      [DataMember(Name = "libelle", EmitDefaultValue = false)]
      public string Libelle { get; set; }

      /// <summary>
      /// Gets or Sets Notaire
      /// </summary>
      [DataMember(Name = "notaire", EmitDefaultValue = false)]
      public JsonUtilisateur Notaire { get; set; }

      /// <summary>
      /// Gets or Sets Clerc
      /// </summary>
      [DataMember(Name = "clerc", EmitDefaultValue = false)]
      public JsonUtilisateur Clerc { get; set; }

      /// <summary>
      /// Gets or Sets Secretaire
      /// </summary>
      [DataMember(Name = "secretaire", EmitDefaultValue = false)]
      public JsonUtilisateur Secretaire { get; set; }

      /// <summary>
      /// Gets or Sets OuvertureDate
      /// </summary>
      [DataMember(Name = "ouvertureDate", EmitDefaultValue = false)]
      public string OuvertureDate { get; set; }

      /// <summary>
      /// Gets or Sets PremierContactDate
      /// </summary>
      [DataMember(Name = "premierContactDate", EmitDefaultValue = false)]
      public string PremierContactDate { get; set; }

      /// <summary>
      /// Gets or Sets DernierAccesDate
      /// </summary>
      [DataMember(Name = "dernierAccesDate", EmitDefaultValue = false)]
      public string DernierAccesDate { get; set; }

      /// <summary>
      /// Gets or Sets SensibleDate
      /// </summary>
      [DataMember(Name = "sensibleDate", EmitDefaultValue = false)]
      public string SensibleDate { get; set; }

      /// <summary>
      /// Gets or Sets Situation
      /// </summary>
      [DataMember(Name = "situation", EmitDefaultValue = false)]
      public JsonSituationDossier Situation { get; set; }

      /// <summary>
      /// Gets or Sets ClotureDate
      /// </summary>
      [DataMember(Name = "clotureDate", EmitDefaultValue = false)]
      public string ClotureDate { get; set; }

      /// <summary>
      /// Gets or Sets ArchivageDate
      /// </summary>
      [DataMember(Name = "archivageDate", EmitDefaultValue = false)]
      public string ArchivageDate { get; set; }

      /// <summary>
      /// Gets or Sets Localisation
      /// </summary>
      [DataMember(Name = "localisation", EmitDefaultValue = false)]
      public string Localisation { get; set; }

      /// <summary>
      /// Gets or Sets ArchivageNumero
      /// </summary>
      [DataMember(Name = "archivageNumero", EmitDefaultValue = false)]
      public string ArchivageNumero { get; set; }

      /// <summary>
      /// Gets or Sets DerniereConsultationDate
      /// </summary>
      [DataMember(Name = "derniereConsultationDate", EmitDefaultValue = false)]
      public string DerniereConsultationDate { get; set; }

      /// <summary>
      /// Gets or Sets PersonneAyantSortiDossier
      /// </summary>
      [DataMember(Name = "personneAyantSortiDossier", EmitDefaultValue = false)]
      public string PersonneAyantSortiDossier { get; set; }

      /// <summary>
      /// Gets or Sets IsRentre
      /// </summary>
      [DataMember(Name = "isRentre", EmitDefaultValue = false)]
      public bool? IsRentre { get; set; }

      /// <summary>
      /// Gets or Sets BureauLocalisationCode
      /// </summary>
      [DataMember(Name = "bureauLocalisationCode", EmitDefaultValue = false)]
      public string BureauLocalisationCode { get; set; }

      /// <summary>
      /// Gets or Sets IsConfidentiel
      /// </summary>
      [DataMember(Name = "isConfidentiel", EmitDefaultValue = false)]
      public bool? IsConfidentiel { get; set; }

      /// <summary>
      /// Gets or Sets MotDePasse
      /// </summary>
      [DataMember(Name = "motDePasse", EmitDefaultValue = false)]
      public string MotDePasse { get; set; }

      /// <summary>
      /// Gets or Sets LibelleLong
      /// </summary>
      [DataMember(Name = "libelleLong", EmitDefaultValue = false)]
      public string LibelleLong { get; set; }

      /// <summary>
      /// Gets or Sets SensibleDate2
      /// </summary>
      [DataMember(Name = "sensibleDate2", EmitDefaultValue = false)]
      public string SensibleDate2 { get; set; }

      /// <summary>
      /// Gets or Sets SensibleDate3
      /// </summary>
      [DataMember(Name = "sensibleDate3", EmitDefaultValue = false)]
      public string SensibleDate3 { get; set; }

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
      /// Gets or Sets InteropId
      /// </summary>
      [DataMember(Name = "interopId", EmitDefaultValue = false)]
      public string InteropId { get; set; }

      /// <summary>
      /// Gets or Sets PartenairesId
      /// </summary>
      [DataMember(Name = "partenairesId", EmitDefaultValue = false)]
      public List<string> PartenairesId { get; set; }


      /// <summary>
      /// Returns the string presentation of the object
      /// </summary>
      /// <returns>String presentation of the object</returns>
      public override string ToString()
      {
         // Builds a multi-line dump with one "  Name: value" line per property, in declaration
         // order, between a header line and a closing brace. Append(object) writes nothing for a
         // null value, so an unset member shows as its label followed by an empty value.
         var sb = new StringBuilder();
         sb.Append("class JsonDossier {\n");
         // Nullable decimals are boxed and formatted with the current culture, so 12.5 can print
         // as "12,5" on a French-culture thread; this text suits display, not parsing back.
         sb.Append("  DossierId: ").Append(DossierId).Append("\n");
         sb.Append("  ContainerNumero: ").Append(ContainerNumero).Append("\n");
         sb.Append("  BureauLettre: ").Append(BureauLettre).Append("\n");
         sb.Append("  Numero: ").Append(Numero).Append("\n");
         sb.Append("  Reference: ").Append(Reference).Append("\n");
         sb.Append("  Type: ").Append(Type).Append("\n");
         sb.Append("  Libelle: ").Append(Libelle).Append("\n");
         // Nested users and the situation are rendered by their own ToString, so whatever text
         // they produce, including any line breaks, is inserted as-is after the label.
         sb.Append("  Notaire: ").Append(Notaire).Append("\n");
         sb.Append("  Clerc: ").Append(Clerc).Append("\n");
         sb.Append("  Secretaire: ").Append(Secretaire).Append("\n");
         sb.Append("  OuvertureDate: ").Append(OuvertureDate).Append("\n");
         sb.Append("  PremierContactDate: ").Append(PremierContactDate).Append("\n");
         sb.Append("  DernierAccesDate: ").Append(DernierAccesDate).Append("\n");
         sb.Append("  SensibleDate: ").Append(SensibleDate).Append("\n");
         sb.Append("  Situation: ").Append(Situation).Append("\n");
         sb.Append("  ClotureDate: ").Append(ClotureDate).Append("\n");
         sb.Append("  ArchivageDate: ").Append(ArchivageDate).Append("\n");
         sb.Append("  Localisation: ").Append(Localisation).Append("\n");
         sb.Append("  ArchivageNumero: ").Append(ArchivageNumero).Append("\n");
         sb.Append("  DerniereConsultationDate: ").Append(DerniereConsultationDate).Append("\n");
         sb.Append("  PersonneAyantSortiDossier: ").Append(PersonneAyantSortiDossier).Append("\n");
         // Boxed booleans print as "True" or "False" and null prints nothing, which keeps the
         // three states apart in the dump.
         sb.Append("  IsRentre: ").Append(IsRentre).Append("\n");
         sb.Append("  BureauLocalisationCode: ").Append(BureauLocalisationCode).Append("\n");
         sb.Append("  IsConfidentiel: ").Append(IsConfidentiel).Append("\n");
         sb.Append("  MotDePasse: ").Append(MotDePasse).Append("\n");
         sb.Append("  LibelleLong: ").Append(LibelleLong).Append("\n");
         sb.Append("  SensibleDate2: ").Append(SensibleDate2).Append("\n");
         sb.Append("  SensibleDate3: ").Append(SensibleDate3).Append("\n");
         sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
         sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
         sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
         sb.Append("  InteropId: ").Append(InteropId).Append("\n");
         sb.Append("  PartenairesId: ").Append(PartenairesId).Append("\n");
         sb.Append("}\n");
         // The result ends with a newline after the closing brace, so dumps of several objects can
         // be joined one after another.
         return sb.ToString();
      }

      /// <summary>
      /// Returns the JSON string presentation of the object
      /// </summary>
      /// <returns>JSON string presentation of the object</returns>
      public virtual string ToJson()
      {
         // Json.NET serializes this instance through the DataContract rules noted on the class, so
         // the keys are the DataMember names and null members are skipped. Indented adds line
         // breaks and spaces, which makes the output larger than the compact form. Nested objects
         // are written through their own contracts. The method is virtual so a derived model can
         // change the output.
         return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
      }

      /// <summary>
      /// Returns true if objects are equal
      /// </summary>
      /// <param name="input">Object to be compared</param>
      /// <returns>Boolean</returns>
      public override bool Equals(object input)
      {
         // The as cast yields null for a null argument or for an object of another type, and the
         // typed overload then returns false; a derived instance still passes the cast and is
         // compared on these members alone.
         return this.Equals(input as JsonDossier);
      }

      /// <summary>
      /// Returns true if JsonDossier instances are equal
      /// </summary>
      /// <param name="input">Instance of JsonDossier to be compared</param>
      /// <returns>Boolean</returns>
      public bool Equals(JsonDossier input)
      {
         // A null argument returns false at once, which also keeps the member comparisons below
         // from reading fields of a null object.
         if (input == null)
            return false;

         // Each member test passes when both sides are null or equal by ==, or, failing that, when
         // this side is not null and its Equals agrees. For strings and decimals == already
         // compares values, e.g. 1.0m and 1.00m are equal. For the user objects == compares
         // references, so distinct but alike users depend on JsonUtilisateur.Equals. Partner lists
         // match only when both are present with the same items in the same order, so ["a","b"]
         // and ["b","a"] differ, as do null and an empty list. The && chain stops at the first
         // mismatch.
         return
             (
                 this.DossierId == input.DossierId ||
                 (this.DossierId != null &&
                 this.DossierId.Equals(input.DossierId))
             ) &&
             (
                 this.ContainerNumero == input.ContainerNumero ||
                 (this.ContainerNumero != null &&
                 this.ContainerNumero.Equals(input.ContainerNumero))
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
             ) &&
             (
                 this.Type == input.Type ||
                 (this.Type != null &&
                 this.Type.Equals(input.Type))
             ) &&
             (
                 this.Libelle == input.Libelle ||
                 (this.Libelle != null &&
                 this.Libelle.Equals(input.Libelle))
             ) &&
             (
                 this.Notaire == input.Notaire ||
                 (this.Notaire != null &&
                 this.Notaire.Equals(input.Notaire))
             ) &&
             (
                 this.Clerc == input.Clerc ||
                 (this.Clerc != null &&
                 this.Clerc.Equals(input.Clerc))
             ) &&
             (
                 this.Secretaire == input.Secretaire ||
                 (this.Secretaire != null &&
                 this.Secretaire.Equals(input.Secretaire))
             ) &&
             (
                 this.OuvertureDate == input.OuvertureDate ||
                 (this.OuvertureDate != null &&
                 this.OuvertureDate.Equals(input.OuvertureDate))
             ) &&
             (
                 this.PremierContactDate == input.PremierContactDate ||
                 (this.PremierContactDate != null &&
                 this.PremierContactDate.Equals(input.PremierContactDate))
             ) &&
             (
                 this.DernierAccesDate == input.DernierAccesDate ||
                 (this.DernierAccesDate != null &&
                 this.DernierAccesDate.Equals(input.DernierAccesDate))
             ) &&
             (
                 this.SensibleDate == input.SensibleDate ||
                 (this.SensibleDate != null &&
                 this.SensibleDate.Equals(input.SensibleDate))
             ) &&
             (
                 this.Situation == input.Situation ||
                 this.Situation.Equals(input.Situation)
             ) &&
             (
                 this.ClotureDate == input.ClotureDate ||
                 (this.ClotureDate != null &&
                 this.ClotureDate.Equals(input.ClotureDate))
             ) &&
             (
                 this.ArchivageDate == input.ArchivageDate ||
                 (this.ArchivageDate != null &&
                 this.ArchivageDate.Equals(input.ArchivageDate))
             ) &&
             (
                 this.Localisation == input.Localisation ||
                 (this.Localisation != null &&
                 this.Localisation.Equals(input.Localisation))
             ) &&
             (
                 this.ArchivageNumero == input.ArchivageNumero ||
                 (this.ArchivageNumero != null &&
                 this.ArchivageNumero.Equals(input.ArchivageNumero))
             ) &&
             (
                 this.DerniereConsultationDate == input.DerniereConsultationDate ||
                 (this.DerniereConsultationDate != null &&
                 this.DerniereConsultationDate.Equals(input.DerniereConsultationDate))
             ) &&
             (
                 this.PersonneAyantSortiDossier == input.PersonneAyantSortiDossier ||
                 (this.PersonneAyantSortiDossier != null &&
                 this.PersonneAyantSortiDossier.Equals(input.PersonneAyantSortiDossier))
             ) &&
             (
                 this.IsRentre == input.IsRentre ||
                 (this.IsRentre != null &&
                 this.IsRentre.Equals(input.IsRentre))
             ) &&
             (
                 this.BureauLocalisationCode == input.BureauLocalisationCode ||
                 (this.BureauLocalisationCode != null &&
                 this.BureauLocalisationCode.Equals(input.BureauLocalisationCode))
             ) &&
             (
                 this.IsConfidentiel == input.IsConfidentiel ||
                 (this.IsConfidentiel != null &&
                 this.IsConfidentiel.Equals(input.IsConfidentiel))
             ) &&
             (
                 this.MotDePasse == input.MotDePasse ||
                 (this.MotDePasse != null &&
                 this.MotDePasse.Equals(input.MotDePasse))
             ) &&
             (
                 this.LibelleLong == input.LibelleLong ||
                 (this.LibelleLong != null &&
                 this.LibelleLong.Equals(input.LibelleLong))
             ) &&
             (
                 this.SensibleDate2 == input.SensibleDate2 ||
                 (this.SensibleDate2 != null &&
                 this.SensibleDate2.Equals(input.SensibleDate2))
             ) &&
             (
                 this.SensibleDate3 == input.SensibleDate3 ||
                 (this.SensibleDate3 != null &&
                 this.SensibleDate3.Equals(input.SensibleDate3))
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
                 this.InteropId == input.InteropId ||
                 (this.InteropId != null &&
                 this.InteropId.Equals(input.InteropId))
             ) &&
             (
                 this.PartenairesId == input.PartenairesId ||
                 this.PartenairesId != null &&
                 input.PartenairesId != null &&
              this.PartenairesId.SequenceEqual(input.PartenairesId)
             )
         ;
      }

      /// <summary>
      /// Gets the hash code
      /// </summary>
      /// <returns>Hash code</returns>
      public override int GetHashCode()
      {
         // Starts from the seed 41 and, for each property in the same order as Equals, multiplies
         // by 59 and adds that property's hash. Multiplying before each step makes the result
         // depend on position, so moving a value from one member to another usually changes it. C#
         // arithmetic is unchecked unless the build enables checking, so large intermediate values
         // wrap around instead of throwing.
         int hashCode = 41;
         // A null member is skipped entirely rather than adding a zero step. A dossier whose only
         // set string is "A" in Reference therefore hashes the same as one with "A" in Libelle
         // only; such a collision is allowed because Equals still tells them apart.
         if (this.DossierId != null)
            hashCode = hashCode * 59 + this.DossierId.GetHashCode();
         if (this.ContainerNumero != null)
            hashCode = hashCode * 59 + this.ContainerNumero.GetHashCode();
         if (this.BureauLettre != null)
            hashCode = hashCode * 59 + this.BureauLettre.GetHashCode();
         if (this.Numero != null)
            hashCode = hashCode * 59 + this.Numero.GetHashCode();
         if (this.Reference != null)
            hashCode = hashCode * 59 + this.Reference.GetHashCode();
         if (this.Type != null)
            hashCode = hashCode * 59 + this.Type.GetHashCode();
         if (this.Libelle != null)
            hashCode = hashCode * 59 + this.Libelle.GetHashCode();
         // User objects contribute their own GetHashCode, so dossiers that Equals accepts hash
         // alike only if JsonUtilisateur keeps its hash consistent with its Equals.
         if (this.Notaire != null)
            hashCode = hashCode * 59 + this.Notaire.GetHashCode();
         if (this.Clerc != null)
            hashCode = hashCode * 59 + this.Clerc.GetHashCode();
         if (this.Secretaire != null)
            hashCode = hashCode * 59 + this.Secretaire.GetHashCode();
         if (this.OuvertureDate != null)
            hashCode = hashCode * 59 + this.OuvertureDate.GetHashCode();
         if (this.PremierContactDate != null)
            hashCode = hashCode * 59 + this.PremierContactDate.GetHashCode();
         if (this.DernierAccesDate != null)
            hashCode = hashCode * 59 + this.DernierAccesDate.GetHashCode();
         if (this.SensibleDate != null)
            hashCode = hashCode * 59 + this.SensibleDate.GetHashCode();
         hashCode = hashCode * 59 + this.Situation.GetHashCode();
         if (this.ClotureDate != null)
            hashCode = hashCode * 59 + this.ClotureDate.GetHashCode();
         if (this.ArchivageDate != null)
            hashCode = hashCode * 59 + this.ArchivageDate.GetHashCode();
         if (this.Localisation != null)
            hashCode = hashCode * 59 + this.Localisation.GetHashCode();
         if (this.ArchivageNumero != null)
            hashCode = hashCode * 59 + this.ArchivageNumero.GetHashCode();
         if (this.DerniereConsultationDate != null)
            hashCode = hashCode * 59 + this.DerniereConsultationDate.GetHashCode();
         if (this.PersonneAyantSortiDossier != null)
            hashCode = hashCode * 59 + this.PersonneAyantSortiDossier.GetHashCode();
         // For bool?, true adds 1 and false adds 0 after the multiply, while null skips the step,
         // so false and null give different hashes: from a running value of 41, false yields 2419
         // and null leaves 41.
         if (this.IsRentre != null)
            hashCode = hashCode * 59 + this.IsRentre.GetHashCode();
         if (this.BureauLocalisationCode != null)
            hashCode = hashCode * 59 + this.BureauLocalisationCode.GetHashCode();
         if (this.IsConfidentiel != null)
            hashCode = hashCode * 59 + this.IsConfidentiel.GetHashCode();
         if (this.MotDePasse != null)
            hashCode = hashCode * 59 + this.MotDePasse.GetHashCode();
         if (this.LibelleLong != null)
            hashCode = hashCode * 59 + this.LibelleLong.GetHashCode();
         if (this.SensibleDate2 != null)
            hashCode = hashCode * 59 + this.SensibleDate2.GetHashCode();
         if (this.SensibleDate3 != null)
            hashCode = hashCode * 59 + this.SensibleDate3.GetHashCode();
         if (this.RepriseSoft != null)
            hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
         if (this.RepriseCrpcen != null)
            hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
         if (this.RepriseId != null)
            hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
         if (this.InteropId != null)
            hashCode = hashCode * 59 + this.InteropId.GetHashCode();
         // List<string> does not override GetHashCode, so the list's own hash would follow its
         // reference while Equals compares its items; the list's share is taken from ListHash.Of
         // instead.
         if (this.PartenairesId != null)
            hashCode = hashCode * 59 + ListHash.Of(this.PartenairesId);
         // Because every property feeds the hash, changing any of them after the instance is
         // placed in a HashSet or used as a dictionary key leaves it filed under its old hash,
         // where lookups no longer find it.
         return hashCode;
      }

      /// <summary>
      /// To validate all properties of the instance
      /// </summary>
      /// <param name="validationContext">Validation context</param>
      /// <returns>Validation Result</returns>
      IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
      {
         // yield break makes this iterator return an empty sequence, and no member carries a
         // validation attribute, so DataAnnotations validation of a dossier reports no errors
         // whatever the values. New rules would go here as yielded ValidationResult items.
         yield break;
      }
   }

}
