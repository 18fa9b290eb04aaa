/*
 * Holds one repertoire record of an acte as a mutable set of nullable properties, each mapped to a
 * camelCase JSON key through DataContract and DataMember attributes. The constructor copies its
 * optional arguments straight into the properties, and callers may then read or overwrite any of
 * them. ToString builds a text dump with one line per property, and ToJson hands the instance to
 * Json.NET. Equals and GetHashCode walk the same property list field by field, so records that
 * compare equal also hash alike. Validation through IValidatableObject yields no results, and no
 * call order is required.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Repertoire complete des actes
    /// </summary>
    [DataContract]
    public class JsonRepertoire : IEquatable<JsonRepertoire>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonRepertoire" /> class.
        /// </summary>
        /// <param name="repertoireId">Identifiant</param>
        /// <param name="parapheurId">ParapheurId</param>
        /// <param name="dossierId">Identifiant Dossier</param>
        /// <param name="sousDossierNumero">SousDossierNumero</param>
        /// <param name="acteId">ActeId</param>
        /// <param name="acteMetaType">ActeMetaType</param>
        /// <param name="suiteCode">d&#39;état de l&#39;acte: &lt;br&gt; 1 : En cours &lt;br&gt; 2 : Supprimé &lt;br&gt; 3 : Clos &lt;br&gt; 4 : Définitif &lt;br&gt; 5 : Archivé &lt;br&gt; 6 : Nouveau acte en cours</param>
        /// <param name="signatureDate">SignatureDate</param>
        /// <param name="isAvecNumero">IsAvecNumero</param>
        /// <param name="numero">Numero</param>
        /// <param name="acteEspece">ActeEspece</param>
        /// <param name="regimeFiscal">RegimeFiscal</param>
        /// <param name="droitsMontant">DroitsMontant</param>
        /// <param name="droitsPaiementDate">DroitsPaiementDate</param>
        /// <param name="minuteNombrePages">MinuteNombrePages</param>
        /// <param name="minuteMontantImpots">MinuteMontantImpots</param>
        /// <param name="copieAuthentiqueNombreCopies">CopieAuthentiqueNombreCopies</param>
        /// <param name="copieAuthentiqueNombrePages">CopieAuthentiqueNombrePages</param>
        /// <param name="copieAuthentiqueMontantImpots">CopieAuthentiqueMontantImpots</param>
        /// <param name="copieAuthentique2NombreCopies">CopieAuthentique2NombreCopies</param>
        /// <param name="copieAuthentique2NombrePages">CopieAuthentique2NombrePages</param>
        /// <param name="copieAuthentic2MontantImpots">CopieAuthentic2MontantImpots</param>
        /// <param name="copieAuthentic3NombreCopies">CopieAuthentic3NombreCopies</param>
        /// <param name="copieAuthentic3NombrePages">CopieAuthentic3NombrePages</param>
        /// <param name="copieAuthentic3MontantImpots">CopieAuthentic3MontantImpots</param>
        /// <param name="isValide">IsValide</param>
        /// <param name="isEdite">IsEdite</param>
        /// <param name="isRegistreFormalites">IsRegistreFormalites</param>
        /// <param name="isClotureRegistreFormalites">IsClotureRegistreFormalites</param>
        /// <param name="registreFormalitesClotureDate">RegistreFormalitesClotureDate</param>
        /// <param name="isRegistreFormalitesEdite">IsRegistreFormalitesEdite</param>
        /// <param name="editionRepertoireId">EditionRepertoireId</param>
        /// <param name="gestionNumeroBisLettre">GestionNumeroBisLettre</param>
        /// <param name="repriseSoft">RepriseSoft</param>
        /// <param name="repriseCrpcen">RepriseCrpcen</param>
        /// <param name="repriseId">RepriseId</param>
        public JsonRepertoire(decimal? repertoireId = default(decimal?), decimal? parapheurId = default(decimal?), decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), decimal? acteId = default(decimal?), JsonActeMetaType acteMetaType = default(JsonActeMetaType), JsonSuiteCode suiteCode = default(JsonSuiteCode), string signatureDate = default(string), bool? isAvecNumero = default(bool?), decimal? numero = default(decimal?), JsonEspeceActe acteEspece = default(JsonEspeceActe), JsonRegimeFiscal regimeFiscal = default(JsonRegimeFiscal), decimal? droitsMontant = default(decimal?), string droitsPaiementDate = default(string), decimal? minuteNombrePages = default(decimal?), decimal? minuteMontantImpots = default(decimal?), decimal? copieAuthentiqueNombreCopies = default(decimal?), decimal? copieAuthentiqueNombrePages = default(decimal?), decimal? copieAuthentiqueMontantImpots = default(decimal?), decimal? copieAuthentique2NombreCopies = default(decimal?), decimal? copieAuthentique2NombrePages = default(decimal?), decimal? copieAuthentic2MontantImpots = default(decimal?), decimal? copieAuthentic3NombreCopies = default(decimal?), decimal? copieAuthentic3NombrePages = default(decimal?), decimal? copieAuthentic3MontantImpots = default(decimal?), bool? isValide = default(bool?), bool? isEdite = default(bool?), bool? isRegistreFormalites = default(bool?), bool? isClotureRegistreFormalites = default(bool?), string registreFormalitesClotureDate = default(string), bool? isRegistreFormalitesEdite = default(bool?), decimal? editionRepertoireId = default(decimal?), string gestionNumeroBisLettre = default(string), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string))
        {
            // Every argument defaults to null or to its type's default, so any subset can be
            // passed by name. For example, new JsonRepertoire(repertoireId: 7, numero: 3) leaves
            // the other 34 properties at their defaults. No argument is checked or converted; each
            // value is assigned exactly as given.
            this.RepertoireId = repertoireId;
            // ParapheurId, DossierId, SousDossierNumero and ActeId are decimal? identifiers stored
            // as passed. None is required, so a record may be built with any of them null, and no
            // link between them is checked.
            this.ParapheurId = parapheurId;
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.ActeId = acteId;
            // ActeMetaType, SuiteCode, ActeEspece and RegimeFiscal use types declared elsewhere in
            // the model. The constructor stores whatever value arrives, including the type's
            // default when the argument is omitted.
            this.ActeMetaType = acteMetaType;
            // SuiteCode is not range-checked against the state list in the parameter
            // documentation, so any value the caller supplies is kept.
            this.SuiteCode = suiteCode;
            // SignatureDate, DroitsPaiementDate and RegistreFormalitesClotureDate are plain
            // strings. No parsing or format check happens, so Equals and GetHashCode later compare
            // the exact text, and two spellings of the same moment count as different.
            this.SignatureDate = signatureDate;
            // IsAvecNumero and Numero are set independently. Nothing ties a null or false flag to
            // a null Numero, or the reverse.
            this.IsAvecNumero = isAvecNumero;
            this.Numero = numero;
            this.ActeEspece = acteEspece;
            this.RegimeFiscal = regimeFiscal;
            // DroitsMontant and the MontantImpots amounts are decimal?, so a value such as 125.50
            // keeps its exact base-10 digits and its scale rather than being rounded as a double
            // would be.
            this.DroitsMontant = droitsMontant;
            this.DroitsPaiementDate = droitsPaiementDate;
            // Page and copy counts are decimal? as well, and no range is enforced. Zero, negative
            // or fractional counts are stored as given.
            this.MinuteNombrePages = minuteNombrePages;
            this.MinuteMontantImpots = minuteMontantImpots;
            // The copy groups CopieAuthentique, CopieAuthentique2 and CopieAuthentic3 each carry a
            // copy count, a page count and a tax amount. All nine are filled without relating them
            // to each other or to the Minute fields.
            this.CopieAuthentiqueNombreCopies = copieAuthentiqueNombreCopies;
            this.CopieAuthentiqueNombrePages = copieAuthentiqueNombrePages;
            this.CopieAuthentiqueMontantImpots = copieAuthentiqueMontantImpots;
            this.CopieAuthentique2NombreCopies = copieAuthentique2NombreCopies;
            this.CopieAuthentique2NombrePages = copieAuthentique2NombrePages;
            this.CopieAuthentic2MontantImpots = copieAuthentic2MontantImpots;
            this.CopieAuthentic3NombreCopies = copieAuthentic3NombreCopies;
            this.CopieAuthentic3NombrePages = copieAuthentic3NombrePages;
            this.CopieAuthentic3MontantImpots = copieAuthentic3MontantImpots;
            // The flags from IsValide onward are bool?, which gives three states: true, false and
            // null. Equals and GetHashCode treat only null as absent, so false is a real value
            // that takes part in comparison and hashing.
            this.IsValide = isValide;
            this.IsEdite = isEdite;
            this.IsRegistreFormalites = isRegistreFormalites;
            this.IsClotureRegistreFormalites = isClotureRegistreFormalites;
            this.RegistreFormalitesClotureDate = registreFormalitesClotureDate;
            this.IsRegistreFormalitesEdite = isRegistreFormalitesEdite;
            // EditionRepertoireId is another decimal? identifier, stored without any check against
            // RepertoireId or any other record.
            this.EditionRepertoireId = editionRepertoireId;
            // GestionNumeroBisLettre and the three Reprise strings are kept verbatim, with no
            // trimming or case change. Later comparisons of these strings are therefore exact and
            // case-sensitive.
            this.GestionNumeroBisLettre = gestionNumeroBisLettre;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            // The assignment order carries no meaning. Each target is an auto-property with no
            // side effects, so these lines could be reordered without changing the resulting
            // instance.
            this.RepriseId = repriseId;
        }

        /// <summary>
        /// Identifiant
        /// </summary>
        /// <value>Identifiant</value>
        [DataMember(Name="repertoireId", EmitDefaultValue=false)]
        public decimal? RepertoireId { get; set; }

        /// <summary>
        /// ParapheurId
        /// </summary>
        /// <value>ParapheurId</value>
        [DataMember(Name="parapheurId", EmitDefaultValue=false)]
        public decimal? ParapheurId { get; set; }

        /// <summary>
        /// Identifiant Dossier
        /// </summary>
        /// <value>Identifiant Dossier</value>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// SousDossierNumero
        /// </summary>
        /// <value>SousDossierNumero</value>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public decimal? SousDossierNumero { get; set; }

        /// <summary>
        /// ActeId
        /// </summary>
        /// <value>ActeId</value>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// ActeMetaType
        /// </summary>
        /// <value>ActeMetaType</value>
        [DataMember(Name="acteMetaType", EmitDefaultValue=false)]
        public JsonActeMetaType ActeMetaType { get; set; }

        /// <summary>
        /// d&#39;état de l&#39;acte: &lt;br&gt; 1 : En cours &lt;br&gt; 2 : Supprimé &lt;br&gt; 3 : Clos &lt;br&gt; 4 : Définitif &lt;br&gt; 5 : Archivé &lt;br&gt; 6 : Nouveau acte en cours
        /// </summary>
        /// <value>d&#39;état de l&#39;acte: &lt;br&gt; 1 : En cours &lt;br&gt; 2 : Supprimé &lt;br&gt; 3 : Clos &lt;br&gt; 4 : Définitif &lt;br&gt; 5 : Archivé &lt;br&gt; 6 : Nouveau acte en cours</value>
        [DataMember(Name="suiteCode", EmitDefaultValue=false)]
        public JsonSuiteCode SuiteCode { get; set; }

        /// <summary>
        /// SignatureDate
        /// </summary>
        /// <value>SignatureDate</value>
        [DataMember(Name="signatureDate", EmitDefaultValue=false)]
        public string SignatureDate { get; set; }

        /// <summary>
        /// IsAvecNumero
        /// </summary>
        /// <value>IsAvecNumero</value>
        [DataMember(Name="isAvecNumero", EmitDefaultValue=false)]
        public bool? IsAvecNumero { get; set; }

        /// <summary>
        /// Numero
        /// </summary>
        /// <value>Numero</value>
        [DataMember(Name="numero", EmitDefaultValue=false)]
        public decimal? Numero { get; set; }

        /// <summary>
        /// ActeEspece
        /// </summary>
        /// <value>ActeEspece</value>
        [DataMember(Name="acteEspece", EmitDefaultValue=false)]
        public JsonEspeceActe ActeEspece { get; set; }

        /// <summary>
        /// RegimeFiscal
        /// </summary>
        /// <value>RegimeFiscal</value>
        [DataMember(Name="regimeFiscal", EmitDefaultValue=false)]
        public JsonRegimeFiscal RegimeFiscal { get; set; }

        /// <summary>
        /// DroitsMontant
        /// </summary>
        /// <value>DroitsMontant</value>
        [DataMember(Name="droitsMontant", EmitDefaultValue=false)]
        public decimal? DroitsMontant { get; set; }

        /// <summary>
        /// DroitsPaiementDate
        /// </summary>
        /// <value>DroitsPaiementDate</value>
        [DataMember(Name="droitsPaiementDate", EmitDefaultValue=false)]
        public string DroitsPaiementDate { get; set; }

        /// <summary>
        /// MinuteNombrePages
        /// </summary>
        /// <value>MinuteNombrePages</value>
        [DataMember(Name="minuteNombrePages", EmitDefaultValue=false)]
        public decimal? MinuteNombrePages { get; set; }

        /// <summary>
        /// MinuteMontantImpots
        /// </summary>
        /// <value>MinuteMontantImpots</value>
        [DataMember(Name="minuteMontantImpots", EmitDefaultValue=false)]
        public decimal? MinuteMontantImpots { get; set; }

        /// <summary>
        /// CopieAuthentiqueNombreCopies
        /// </summary>
        /// <value>CopieAuthentiqueNombreCopies</value>
        [DataMember(Name="copieAuthentiqueNombreCopies", EmitDefaultValue=false)]
        public decimal? CopieAuthentiqueNombreCopies { get; set; }

        /// <summary>
        /// CopieAuthentiqueNombrePages
        /// </summary>
        /// <value>CopieAuthentiqueNombrePages</value>
        [DataMember(Name="copieAuthentiqueNombrePages", EmitDefaultValue=false)]
        public decimal? CopieAuthentiqueNombrePages { get; set; }

        /// <summary>
        /// CopieAuthentiqueMontantImpots
        /// </summary>
        /// <value>CopieAuthentiqueMontantImpots</value>
        [DataMember(Name="copieAuthentiqueMontantImpots", EmitDefaultValue=false)]
        public decimal? CopieAuthentiqueMontantImpots { get; set; }

        /// <summary>
        /// CopieAuthentique2NombreCopies
        /// </summary>
        /// <value>CopieAuthentique2NombreCopies</value>
        [DataMember(Name="copieAuthentique2NombreCopies", EmitDefaultValue=false)]
        public decimal? CopieAuthentique2NombreCopies { get; set; }

        /// <summary>
        /// CopieAuthentique2NombrePages
        /// </summary>
        /// <value>CopieAuthentique2NombrePages</value>
        [DataMember(Name="copieAuthentique2NombrePages", EmitDefaultValue=false)]
        public decimal? CopieAuthentique2NombrePages { get; set; }

        /// <summary>
        /// CopieAuthentic2MontantImpots
        /// </summary>
        /// <value>CopieAuthentic2MontantImpots</value>
        [DataMember(Name="copieAuthentic2MontantImpots", EmitDefaultValue=false)]
        public decimal? CopieAuthentic2MontantImpots { get; set; }

        /// <summary>
        /// CopieAuthentic3NombreCopies
        /// </summary>
        /// <value>CopieAuthentic3NombreCopies</value>
        [DataMember(Name="copieAuthentic3NombreCopies", EmitDefaultValue=false)]
        public decimal? CopieAuthentic3NombreCopies { get; set; }

        /// <summary>
        /// CopieAuthentic3NombrePages
        /// </summary>
        /// <value>CopieAuthentic3NombrePages</value>
        [DataMember(Name="copieAuthentic3NombrePages", EmitDefaultValue=false)]
        public decimal? CopieAuthentic3NombrePages { get; set; }

        /// <summary>
        /// CopieAuthentic3MontantImpots
        /// </summary>
        /// <value>CopieAuthentic3MontantImpots</value>
        [DataMember(Name="copieAuthentic3MontantImpots", EmitDefaultValue=false)]
        public decimal? CopieAuthentic3MontantImpots { get; set; }

        /// <summary>
        /// IsValide
        /// </summary>
        /// <value>IsValide</value>
        [DataMember(Name="isValide", EmitDefaultValue=false)]
        public bool? IsValide { get; set; }

        /// <summary>
        /// IsEdite
        /// </summary>
        /// <value>IsEdite</value>
        [DataMember(Name="isEdite", EmitDefaultValue=false)]
        public bool? IsEdite { get; set; }

        /// <summary>
        /// IsRegistreFormalites
        /// </summary>
        /// <value>IsRegistreFormalites</value>
        [DataMember(Name="isRegistreFormalites", EmitDefaultValue=false)]
        public bool? IsRegistreFormalites { get; set; }

        /// <summary>
        /// IsClotureRegistreFormalites
        /// </summary>
        /// <value>IsClotureRegistreFormalites</value>
        [DataMember(Name="isClotureRegistreFormalites", EmitDefaultValue=false)]
        public bool? IsClotureRegistreFormalites { get; set; }

        /// <summary>
        /// RegistreFormalitesClotureDate
        /// </summary>
        /// <value>RegistreFormalitesClotureDate</value>
        [DataMember(Name="registreFormalitesClotureDate", EmitDefaultValue=false)]
        public string RegistreFormalitesClotureDate { get; set; }

        /// <summary>
        /// IsRegistreFormalitesEdite
        /// </summary>
        /// <value>IsRegistreFormalitesEdite</value>
        [DataMember(Name="isRegistreFormalitesEdite", EmitDefaultValue=false)]
        public bool? IsRegistreFormalitesEdite { get; set; }

        /// <summary>
        /// EditionRepertoireId
        /// </summary>
        /// <value>EditionRepertoireId</value>
        [DataMember(Name="editionRepertoireId", EmitDefaultValue=false)]
        public decimal? EditionRepertoireId { get; set; }

        /// <summary>
        /// GestionNumeroBisLettre
        /// </summary>
        /// <value>GestionNumeroBisLettre</value>
        [DataMember(Name="gestionNumeroBisLettre", EmitDefaultValue=false)]
        public string GestionNumeroBisLettre { get; set; }

        /// <summary>
        /// RepriseSoft
        /// </summary>
        /// <value>RepriseSoft</value>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }

        /// <summary>
        /// RepriseCrpcen
        /// </summary>
        /// <value>RepriseCrpcen</value>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }

        /// <summary>
        /// RepriseId
        /// </summary>
        /// <value>RepriseId</value>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Emits one line per property in declaration order between a class header and a
            // closing brace. Each line ends with a bare line feed rather than Environment.NewLine,
            // so the output looks the same on every platform.
            var sb = new StringBuilder();
            sb.Append("class JsonRepertoire {\n");
            // The nullable value reaches StringBuilder.Append boxed as an object, and a null
            // appends nothing, so an unset RepertoireId prints as its label with an empty value. A
            // set decimal such as 42.10 prints with its scale kept, using the current culture's
            // decimal separator.
            sb.Append("  RepertoireId: ").Append(RepertoireId).Append("\n");
            sb.Append("  ParapheurId: ").Append(ParapheurId).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            // ActeMetaType and the other model-typed members print through their own ToString. If
            // that type has no override, its type name appears here instead of its contents.
            sb.Append("  ActeMetaType: ").Append(ActeMetaType).Append("\n");
            sb.Append("  SuiteCode: ").Append(SuiteCode).Append("\n");
            sb.Append("  SignatureDate: ").Append(SignatureDate).Append("\n");
            // Booleans print as True or False with a capital letter, and as nothing when null.
            // This differs from the lowercase true and false that ToJson writes.
            sb.Append("  IsAvecNumero: ").Append(IsAvecNumero).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  ActeEspece: ").Append(ActeEspece).Append("\n");
            sb.Append("  RegimeFiscal: ").Append(RegimeFiscal).Append("\n");
            sb.Append("  DroitsMontant: ").Append(DroitsMontant).Append("\n");
            // Date strings are appended exactly as stored, with no formatting, so the dump shows
            // the same text that Equals compares.
            sb.Append("  DroitsPaiementDate: ").Append(DroitsPaiementDate).Append("\n");
            sb.Append("  MinuteNombrePages: ").Append(MinuteNombrePages).Append("\n");
            sb.Append("  MinuteMontantImpots: ").Append(MinuteMontantImpots).Append("\n");
            // The copy-group labels repeat the property names exactly, including the mixed
            // Authentique and Authentic spellings, so any search on this dump must use those
            // spellings.
            sb.Append("  CopieAuthentiqueNombreCopies: ").Append(CopieAuthentiqueNombreCopies).Append("\n");
            sb.Append("  CopieAuthentiqueNombrePages: ").Append(CopieAuthentiqueNombrePages).Append("\n");
            sb.Append("  CopieAuthentiqueMontantImpots: ").Append(CopieAuthentiqueMontantImpots).Append("\n");
            sb.Append("  CopieAuthentique2NombreCopies: ").Append(CopieAuthentique2NombreCopies).Append("\n");
            sb.Append("  CopieAuthentique2NombrePages: ").Append(CopieAuthentique2NombrePages).Append("\n");
            sb.Append("  CopieAuthentic2MontantImpots: ").Append(CopieAuthentic2MontantImpots).Append("\n");
            sb.Append("  CopieAuthentic3NombreCopies: ").Append(CopieAuthentic3NombreCopies).Append("\n");
            sb.Append("  CopieAuthentic3NombrePages: ").Append(CopieAuthentic3NombrePages).Append("\n");
            sb.Append("  CopieAuthentic3MontantImpots: ").Append(CopieAuthentic3MontantImpots).Append("\n");
            sb.Append("  IsValide: ").Append(IsValide).Append("\n");
            sb.Append("  IsEdite: ").Append(IsEdite).Append("\n");
            sb.Append("  IsRegistreFormalites: ").Append(IsRegistreFormalites).Append("\n");
            sb.Append("  IsClotureRegistreFormalites: ").Append(IsClotureRegistreFormalites).Append("\n");
            sb.Append("  RegistreFormalitesClotureDate: ").Append(RegistreFormalitesClotureDate).Append("\n");
            sb.Append("  IsRegistreFormalitesEdite: ").Append(IsRegistreFormalitesEdite).Append("\n");
            // EditionRepertoireId prints as a plain decimal, like RepertoireId. The dump does not
            // resolve it to any other record.
            sb.Append("  EditionRepertoireId: ").Append(EditionRepertoireId).Append("\n");
            sb.Append("  GestionNumeroBisLettre: ").Append(GestionNumeroBisLettre).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            // RepriseId is the last property line. Nothing enumerates properties automatically, so
            // a new property must be appended by hand to appear in the dump.
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            // The closing brace line also ends with a line feed, so the result ends in a newline
            // even when every property is null.
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET honours the DataContract attributes. Only DataMember properties are
            // written, under their Name values such as repertoireId, and EmitDefaultValue=false
            // drops each member still at its default, so null properties are left out rather than
            // written as null. Formatting.Indented adds line breaks and indentation, and the
            // method is virtual so a derived type can replace this output.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null, and any object that is neither a JsonRepertoire nor derived
            // from it, into null, which the typed overload answers with false. A derived instance
            // passes the cast and is compared on these properties only.
            return this.Equals(input as JsonRepertoire);
        }

        /// <summary>
        /// Returns true if JsonRepertoire instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonRepertoire to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonRepertoire input)
        {
            // A null argument is never equal, even to an instance whose properties are all null.
            // The check also keeps the member accesses below from being made on a null reference.
            if (input == null)
                return false;

            // Each property is first compared with ==, which is true when both sides are null,
            // when two strings hold the same characters, or when two decimals have equal values
            // (1.0 equals 1.00). If == fails, Equals is tried only when this side is non-null, so
            // a null on just one side gives false. The && chain stops at the first differing
            // property, and all 36 must match for true. String comparison is ordinal and
            // case-sensitive.
            return 
                (
                    this.RepertoireId == input.RepertoireId ||
                    (this.RepertoireId != null &&
                    this.RepertoireId.Equals(input.RepertoireId))
                ) && 
                (
                    this.ParapheurId == input.ParapheurId ||
                    (this.ParapheurId != null &&
                    this.ParapheurId.Equals(input.ParapheurId))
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
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.ActeMetaType == input.ActeMetaType ||
                    (this.ActeMetaType != null &&
                    this.ActeMetaType.Equals(input.ActeMetaType))
                ) && 
                (
                    this.SuiteCode == input.SuiteCode ||
                    (this.SuiteCode != null &&
                    this.SuiteCode.Equals(input.SuiteCode))
                ) && 
                (
                    this.SignatureDate == input.SignatureDate ||
                    (this.SignatureDate != null &&
                    this.SignatureDate.Equals(input.SignatureDate))
                ) && 
                (
                    this.IsAvecNumero == input.IsAvecNumero ||
                    (this.IsAvecNumero != null &&
                    this.IsAvecNumero.Equals(input.IsAvecNumero))
                ) && 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
                ) && 
                (
                    this.ActeEspece == input.ActeEspece ||
                    (this.ActeEspece != null &&
                    this.ActeEspece.Equals(input.ActeEspece))
                ) && 
                (
                    this.RegimeFiscal == input.RegimeFiscal ||
                    (this.RegimeFiscal != null &&
                    this.RegimeFiscal.Equals(input.RegimeFiscal))
                ) && 
                (
                    this.DroitsMontant == input.DroitsMontant ||
                    (this.DroitsMontant != null &&
                    this.DroitsMontant.Equals(input.DroitsMontant))
                ) && 
                (
                    this.DroitsPaiementDate == input.DroitsPaiementDate ||
                    (this.DroitsPaiementDate != null &&
                    this.DroitsPaiementDate.Equals(input.DroitsPaiementDate))
                ) && 
                (
                    this.MinuteNombrePages == input.MinuteNombrePages ||
                    (this.MinuteNombrePages != null &&
                    this.MinuteNombrePages.Equals(input.MinuteNombrePages))
                ) && 
                (
                    this.MinuteMontantImpots == input.MinuteMontantImpots ||
                    (this.MinuteMontantImpots != null &&
                    this.MinuteMontantImpots.Equals(input.MinuteMontantImpots))
                ) && 
                (
                    this.CopieAuthentiqueNombreCopies == input.CopieAuthentiqueNombreCopies ||
                    (this.CopieAuthentiqueNombreCopies != null &&
                    this.CopieAuthentiqueNombreCopies.Equals(input.CopieAuthentiqueNombreCopies))
                ) && 
                (
                    this.CopieAuthentiqueNombrePages == input.CopieAuthentiqueNombrePages ||
                    (this.CopieAuthentiqueNombrePages != null &&
                    this.CopieAuthentiqueNombrePages.Equals(input.CopieAuthentiqueNombrePages))
                ) && 
                (
                    this.CopieAuthentiqueMontantImpots == input.CopieAuthentiqueMontantImpots ||
                    (this.CopieAuthentiqueMontantImpots != null &&
                    this.CopieAuthentiqueMontantImpots.Equals(input.CopieAuthentiqueMontantImpots))
                ) && 
                (
                    this.CopieAuthentique2NombreCopies == input.CopieAuthentique2NombreCopies ||
                    (this.CopieAuthentique2NombreCopies != null &&
                    this.CopieAuthentique2NombreCopies.Equals(input.CopieAuthentique2NombreCopies))
                ) && 
                (
                    this.CopieAuthentique2NombrePages == input.CopieAuthentique2NombrePages ||
                    (this.CopieAuthentique2NombrePages != null &&
                    this.CopieAuthentique2NombrePages.Equals(input.CopieAuthentique2NombrePages))
                ) && 
                (
                    this.CopieAuthentic2MontantImpots == input.CopieAuthentic2MontantImpots ||
                    (this.CopieAuthentic2MontantImpots != null &&
                    this.CopieAuthentic2MontantImpots.Equals(input.CopieAuthentic2MontantImpots))
                ) && 
                (
                    this.CopieAuthentic3NombreCopies == input.CopieAuthentic3NombreCopies ||
                    (this.CopieAuthentic3NombreCopies != null &&
                    this.CopieAuthentic3NombreCopies.Equals(input.CopieAuthentic3NombreCopies))
                ) && 
                (
                    this.CopieAuthentic3NombrePages == input.CopieAuthentic3NombrePages ||
                    (this.CopieAuthentic3NombrePages != null &&
                    this.CopieAuthentic3NombrePages.Equals(input.CopieAuthentic3NombrePages))
                ) && 
                (
                    this.CopieAuthentic3MontantImpots == input.CopieAuthentic3MontantImpots ||
                    (this.CopieAuthentic3MontantImpots != null &&
                    this.CopieAuthentic3MontantImpots.Equals(input.CopieAuthentic3MontantImpots))
                ) && 
                (
                    this.IsValide == input.IsValide ||
                    (this.IsValide != null &&
                    this.IsValide.Equals(input.IsValide))
                ) && 
                (
                    this.IsEdite == input.IsEdite ||
                    (this.IsEdite != null &&
                    this.IsEdite.Equals(input.IsEdite))
                ) && 
                (
                    this.IsRegistreFormalites == input.IsRegistreFormalites ||
                    (this.IsRegistreFormalites != null &&
                    this.IsRegistreFormalites.Equals(input.IsRegistreFormalites))
                ) && 
                (
                    this.IsClotureRegistreFormalites == input.IsClotureRegistreFormalites ||
                    (this.IsClotureRegistreFormalites != null &&
                    this.IsClotureRegistreFormalites.Equals(input.IsClotureRegistreFormalites))
                ) && 
                (
                    this.RegistreFormalitesClotureDate == input.RegistreFormalitesClotureDate ||
                    (this.RegistreFormalitesClotureDate != null &&
                    this.RegistreFormalitesClotureDate.Equals(input.RegistreFormalitesClotureDate))
                ) && 
                (
                    this.IsRegistreFormalitesEdite == input.IsRegistreFormalitesEdite ||
                    (this.IsRegistreFormalitesEdite != null &&
                    this.IsRegistreFormalitesEdite.Equals(input.IsRegistreFormalitesEdite))
                ) && 
                (
                    this.EditionRepertoireId == input.EditionRepertoireId ||
                    (this.EditionRepertoireId != null &&
                    this.EditionRepertoireId.Equals(input.EditionRepertoireId))
                ) && 
                (
                    this.GestionNumeroBisLettre == input.GestionNumeroBisLettre ||
                    (this.GestionNumeroBisLettre != null &&
                    this.GestionNumeroBisLettre.Equals(input.GestionNumeroBisLettre))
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
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Starts from 41 and folds in each non-null property as hashCode * 59 + propertyHash,
            // in the same order as Equals. As a result, two instances that Equals calls equal
            // produce the same number. Under C#'s default unchecked arithmetic, large intermediate
            // products wrap around instead of throwing.
            int hashCode = 41;
                // Worked example: with only RepertoireId set and its hash h, the result is 41 * 59
                // + h = 2419 + h. With every property null, nothing is folded in and 41 is
                // returned.
                if (this.RepertoireId != null)
                    hashCode = hashCode * 59 + this.RepertoireId.GetHashCode();
                // Because nulls are skipped, a record with only ParapheurId set to a value of hash
                // h gives the same 2419 + h as a record with only RepertoireId of hash h. Such
                // collisions are allowed, since only equal objects are required to share a hash.
                if (this.ParapheurId != null)
                    hashCode = hashCode * 59 + this.ParapheurId.GetHashCode();
                // Every property has a public setter, so changing any of them after the instance
                // is used as a dictionary key or stored in a hash set changes this value. That can
                // make the entry unreachable, so set all values before the instance is hashed.
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                // Two non-null properties with hashes h1 and h2 give (2419 + h1) * 59 + h2.
                // Swapping the two values between properties changes the result, so the order of
                // these checks is part of the outcome.
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                // For ActeMetaType and the other model-typed members, the contribution comes from
                // their own GetHashCode. That method must agree with their Equals for this method
                // to stay consistent with Equals above.
                if (this.ActeMetaType != null)
                    hashCode = hashCode * 59 + this.ActeMetaType.GetHashCode();
                if (this.SuiteCode != null)
                    hashCode = hashCode * 59 + this.SuiteCode.GetHashCode();
                // String contributions come from string.GetHashCode, which on .NET Core can differ
                // between process runs. The final value should therefore not be stored or sent
                // elsewhere for later comparison.
                if (this.SignatureDate != null)
                    hashCode = hashCode * 59 + this.SignatureDate.GetHashCode();
                // A set bool? contributes the hash of its bool. False and null still differ: false
                // multiplies the running value by 59 and adds its hash, while null leaves the
                // running value unchanged.
                if (this.IsAvecNumero != null)
                    hashCode = hashCode * 59 + this.IsAvecNumero.GetHashCode();
                if (this.Numero != null)
                    hashCode = hashCode * 59 + this.Numero.GetHashCode();
                if (this.ActeEspece != null)
                    hashCode = hashCode * 59 + this.ActeEspece.GetHashCode();
                if (this.RegimeFiscal != null)
                    hashCode = hashCode * 59 + this.RegimeFiscal.GetHashCode();
                // Decimal hashes follow value, not scale, so 10.0 and 10.00 in DroitsMontant give
                // the same contribution. This matches the == test that Equals applies to the same
                // property.
                if (this.DroitsMontant != null)
                    hashCode = hashCode * 59 + this.DroitsMontant.GetHashCode();
                if (this.DroitsPaiementDate != null)
                    hashCode = hashCode * 59 + this.DroitsPaiementDate.GetHashCode();
                if (this.MinuteNombrePages != null)
                    hashCode = hashCode * 59 + this.MinuteNombrePages.GetHashCode();
                if (this.MinuteMontantImpots != null)
                    hashCode = hashCode * 59 + this.MinuteMontantImpots.GetHashCode();
                // The copy-group properties enter in the same order as in Equals. A new property
                // should be added to the constructor, ToString, Equals and here together so the
                // four stay aligned.
                if (this.CopieAuthentiqueNombreCopies != null)
                    hashCode = hashCode * 59 + this.CopieAuthentiqueNombreCopies.GetHashCode();
                if (this.CopieAuthentiqueNombrePages != null)
                    hashCode = hashCode * 59 + this.CopieAuthentiqueNombrePages.GetHashCode();
                if (this.CopieAuthentiqueMontantImpots != null)
                    hashCode = hashCode * 59 + this.CopieAuthentiqueMontantImpots.GetHashCode();
                if (this.CopieAuthentique2NombreCopies != null)
                    hashCode = hashCode * 59 + this.CopieAuthentique2NombreCopies.GetHashCode();
                if (this.CopieAuthentique2NombrePages != null)
                    hashCode = hashCode * 59 + this.CopieAuthentique2NombrePages.GetHashCode();
                if (this.CopieAuthentic2MontantImpots != null)
                    hashCode = hashCode * 59 + this.CopieAuthentic2MontantImpots.GetHashCode();
                if (this.CopieAuthentic3NombreCopies != null)
                    hashCode = hashCode * 59 + this.CopieAuthentic3NombreCopies.GetHashCode();
                if (this.CopieAuthentic3NombrePages != null)
                    hashCode = hashCode * 59 + this.CopieAuthentic3NombrePages.GetHashCode();
                if (this.CopieAuthentic3MontantImpots != null)
                    hashCode = hashCode * 59 + this.CopieAuthentic3MontantImpots.GetHashCode();
                if (this.IsValide != null)
                    hashCode = hashCode * 59 + this.IsValide.GetHashCode();
                if (this.IsEdite != null)
                    hashCode = hashCode * 59 + this.IsEdite.GetHashCode();
                if (this.IsRegistreFormalites != null)
                    hashCode = hashCode * 59 + this.IsRegistreFormalites.GetHashCode();
                if (this.IsClotureRegistreFormalites != null)
                    hashCode = hashCode * 59 + this.IsClotureRegistreFormalites.GetHashCode();
                if (this.RegistreFormalitesClotureDate != null)
                    hashCode = hashCode * 59 + this.RegistreFormalitesClotureDate.GetHashCode();
                if (this.IsRegistreFormalitesEdite != null)
                    hashCode = hashCode * 59 + this.IsRegistreFormalitesEdite.GetHashCode();
                // EditionRepertoireId is hashed like the other decimal identifiers. Only its
                // numeric value matters, not which record it may refer to.
                if (this.EditionRepertoireId != null)
                    hashCode = hashCode * 59 + this.EditionRepertoireId.GetHashCode();
                if (this.GestionNumeroBisLettre != null)
                    hashCode = hashCode * 59 + this.GestionNumeroBisLettre.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                // RepriseId is the last term. A property may be compared in Equals without being
                // hashed here and equality stays correct, but any property hashed here must also
                // be compared in Equals.
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                // The result has no guaranteed sign or range, because wrapping can make it
                // negative. It is meaningful only within one process and for one set of property
                // values.
                return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Reachable only through an IValidatableObject reference, as the DataAnnotations
            // Validator uses it. The yield break returns an empty sequence on every call, so this
            // type adds no object-level results. The properties carry no validation attributes,
            // only DataMember, so a Validator check of an instance reports nothing.
            yield break;
        }
    }
}
