/*
 * Represents one acte record as a data-transfer object that Json.NET writes to and reads from
 * JSON, with value equality, hashing and a readable text dump built over the same set of
 * properties. The DataContract and DataMember attributes fix each JSON key, and
 * EmitDefaultValue=false leaves out any property that is null, so an object from the parameterless
 * constructor serializes to an empty JSON object. The long constructor only copies its arguments
 * into properties. ToString, Equals and GetHashCode then walk the constructor's properties in that
 * same order. Nothing here checks ranges or formats: dates and times stay as strings, and Validate
 * reports no errors.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Acte
    /// </summary>
    [DataContract]
    public class JsonActe : IEquatable<JsonActe>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActe" /> class.
        /// </summary>
        public JsonActe()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActe" /> class.
        /// </summary>
        /// <param name="acteId">acteId.</param>
        /// <param name="dossierId">dossierId.</param>
        /// <param name="sousDossierNumero">sousDossierNumero.</param>
        /// <param name="reference">reference.</param>
        /// <param name="natureId">natureId.</param>
        /// <param name="sousNatureId">sousNatureId.</param>
        /// <param name="natureLibelle">natureLibelle.</param>
        /// <param name="ouvertureDate">ouvertureDate.</param>
        /// <param name="isLienParente">isLienParente.</param>
        /// <param name="confrere">confrere.</param>
        /// <param name="confrereNom">confrereNom.</param>
        /// <param name="capital">capital.</param>
        /// <param name="hasMobilier">hasMobilier.</param>
        /// <param name="mobilierValeur">mobilierValeur.</param>
        /// <param name="difficulteCoefficient">difficulteCoefficient.</param>
        /// <param name="honorairePrevisionnel">honorairePrevisionnel.</param>
        /// <param name="datePrevisionnelle">datePrevisionnelle.</param>
        /// <param name="rdvDate">rdvDate.</param>
        /// <param name="situation">situation.</param>
        /// <param name="signatureDate">signatureDate.</param>
        /// <param name="piecesDemandeNombreJours">piecesDemandeNombreJours.</param>
        /// <param name="piecesReceptionNombreJours">piecesReceptionNombreJours.</param>
        /// <param name="preparationProjetActeNombreJours">preparationProjetActeNombreJours.</param>
        /// <param name="preparationActeDefinitifNombreJours">preparationActeDefinitifNombreJours.</param>
        /// <param name="raoCode">raoCode.</param>
        /// <param name="raoCode2">raoCode2.</param>
        /// <param name="isReprise">isReprise.</param>
        /// <param name="repertoireNumero">repertoireNumero.</param>
        /// <param name="confrereVille">confrereVille.</param>
        /// <param name="confrereDepartement">confrereDepartement.</param>
        /// <param name="mettreAuRepertoire">mettreAuRepertoire.</param>
        /// <param name="confrereId">confrereId.</param>
        /// <param name="natureAssocieeCode">natureAssocieeCode.</param>
        /// <param name="modificationValeurDate">modificationValeurDate.</param>
        /// <param name="notaireSignataireId">notaireSignataireId.</param>
        /// <param name="signatureType">signatureType.</param>
        /// <param name="valideTeleacte">valideTeleacte.</param>
        /// <param name="utilisateurAtivationTeleacteId">utilisateurAtivationTeleacteId.</param>
        /// <param name="activationTeleacteDate">activationTeleacteDate.</param>
        /// <param name="isFavori">isFavori.</param>
        /// <param name="rdvHeure">rdvHeure.</param>
        /// <param name="modifApresMiseRepertoireDate">modifApresMiseRepertoireDate.</param>
        /// <param name="modifApresMiseRepertoireUtilisateurId">modifApresMiseRepertoireUtilisateurId.</param>
        /// <param name="repriseSoft">repriseSoft.</param>
        /// <param name="repriseCrpcen">repriseCrpcen.</param>
        /// <param name="repriseId">repriseId.</param>
        /// <param name="mentionPosterieure">mentionPosterieure.</param>
        /// <param name="elementId">elementId.</param>
        /// <param name="interopId">interopId.</param>
        /// <param name="partenairesId">partenairesId.</param>
        /// <param name="sagesSPFPrimaire">sagesSPFPrimaire.</param>
        /// <param name="fichierExiste">fichierExiste.</param>
        /// <param name="repriseElementId">repriseElementId.</param>
        /// <param name="creationDate">creationDate.</param>
        /// <param name="dernierAccesUtilisateurDate">dernierAccesUtilisateurDate.</param>
        public JsonActe(decimal? acteId = default(decimal?), decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), string reference = default(string), decimal? natureId = default(decimal?), decimal? sousNatureId = default(decimal?), string natureLibelle = default(string), string ouvertureDate = default(string), bool? isLienParente = default(bool?), JsonConfrere confrere = default(JsonConfrere), string confrereNom = default(string), decimal? capital = default(decimal?), bool? hasMobilier = default(bool?), decimal? mobilierValeur = default(decimal?), decimal? difficulteCoefficient = default(decimal?), decimal? honorairePrevisionnel = default(decimal?), string datePrevisionnelle = default(string), string rdvDate = default(string), JsonSituation situation = default(JsonSituation), string signatureDate = default(string), decimal? piecesDemandeNombreJours = default(decimal?), decimal? piecesReceptionNombreJours = default(decimal?), decimal? preparationProjetActeNombreJours = default(decimal?), decimal? preparationActeDefinitifNombreJours = default(decimal?), decimal? raoCode = default(decimal?), decimal? raoCode2 = default(decimal?), bool? isReprise = default(bool?), decimal? repertoireNumero = default(decimal?), string confrereVille = default(string), string confrereDepartement = default(string), JsonMettreAuRepertoire mettreAuRepertoire = default(JsonMettreAuRepertoire), decimal? confrereId = default(decimal?), decimal? natureAssocieeCode = default(decimal?), string modificationValeurDate = default(string), decimal? notaireSignataireId = default(decimal?), JsonSignatureType signatureType = default(JsonSignatureType), JsonValideTeleacte valideTeleacte = default(JsonValideTeleacte), decimal? utilisateurAtivationTeleacteId = default(decimal?), string activationTeleacteDate = default(string), bool? isFavori = default(bool?), string rdvHeure = default(string), string modifApresMiseRepertoireDate = default(string), decimal? modifApresMiseRepertoireUtilisateurId = default(decimal?), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string), JsonMentionPosterieure mentionPosterieure = default(JsonMentionPosterieure), decimal? elementId = default(decimal?), string interopId = default(string), List<string> partenairesId = default(List<string>), string sagesSPFPrimaire = default(string), bool? fichierExiste = default(bool?), string repriseElementId = default(string), string creationDate = default(string), decimal? dernierAccesUtilisateurId = default(decimal?), string dernierAccesUtilisateurDate = default(string))
        {
            // Each argument goes into the property of the same name with no conversion or check,
            // and every parameter defaults to null, so named arguments can set any subset. For
            // example, new JsonActe(acteId: 7, reference: "A1") gives an object whose other
            // properties are all null, and those are then left out of ToJson output. Passing null
            // explicitly has the same effect as omitting the argument.
            this.ActeId = acteId;
            // DossierId and SousDossierNumero are separate nullable decimals; setting one never
            // fills the other, and Equals and GetHashCode treat them as independent fields.
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            // Reference is kept as the exact string given, and null and the empty string are
            // different states: null is omitted from the JSON while an empty string is written as
            // "", and Equals treats the two as unequal.
            this.Reference = reference;
            // NatureId, SousNatureId and NatureLibelle are stored side by side, and nothing here
            // ties the label to either id, so a caller that changes NatureId must update
            // NatureLibelle itself if the two are meant to agree.
            this.NatureId = natureId;
            this.SousNatureId = sousNatureId;
            this.NatureLibelle = natureLibelle;
            // Dates such as OuvertureDate are plain strings that this class never parses, so any
            // text is accepted. Equals compares them character by character, so two spellings of
            // the same day, for example with and without a time part, count as different values.
            this.OuvertureDate = ouvertureDate;
            // IsLienParente is a nullable bool with three states. EmitDefaultValue=false only
            // drops the type's default, which for bool? is null, so an explicit false is still
            // written to the JSON while an unset value is omitted.
            this.IsLienParente = isLienParente;
            // Confrere holds the passed object itself and no copy is made here, so later changes
            // through the caller's reference show up in this acte's ToString, Equals and
            // GetHashCode results.
            this.Confrere = confrere;
            // ConfrereNom is stored as its own string beside Confrere; this class does not derive
            // one from the other, so the two can disagree.
            this.ConfrereNom = confrereNom;
            // Capital uses decimal?, so amounts keep exact base-ten digits. 1500.50m and 1500.5m
            // compare equal in Equals because decimal equality is numeric, even though their scale
            // differs and ToString prints them differently.
            this.Capital = capital;
            // HasMobilier and MobilierValeur are set independently; nothing here requires
            // MobilierValeur to be present when HasMobilier is true, or absent when it is false.
            this.HasMobilier = hasMobilier;
            this.MobilierValeur = mobilierValeur;
            // DifficulteCoefficient and HonorairePrevisionnel are taken as given with no range
            // check, so zero or negative values reach the JSON unchanged. A zero is still written,
            // because only null counts as the default for decimal?.
            this.DifficulteCoefficient = difficulteCoefficient;
            this.HonorairePrevisionnel = honorairePrevisionnel;
            this.DatePrevisionnelle = datePrevisionnelle;
            // RdvDate and RdvHeure, assigned further down, are separate strings; this class never
            // combines them into one moment, so each is compared and printed on its own.
            this.RdvDate = rdvDate;
            // Situation, like the other nested Json* objects, is kept by reference; its own Equals
            // and GetHashCode decide how it affects this object's equality and hash.
            this.Situation = situation;
            this.SignatureDate = signatureDate;
            // The four NombreJours counts are nullable decimals with no lower bound, so a negative
            // count or a fraction such as 2.5 is stored and serialized as given.
            this.PiecesDemandeNombreJours = piecesDemandeNombreJours;
            this.PiecesReceptionNombreJours = piecesReceptionNombreJours;
            this.PreparationProjetActeNombreJours = preparationProjetActeNombreJours;
            this.PreparationActeDefinitifNombreJours = preparationActeDefinitifNombreJours;
            // RaoCode and RaoCode2 are two unrelated slots as far as this class goes. Swapping
            // their values gives an object that Equals treats as different, and because hashing
            // depends on order it normally hashes differently too.
            this.RaoCode = raoCode;
            this.RaoCode2 = raoCode2;
            // IsReprise does not gate the Reprise string properties; they are stored, printed and
            // compared whether IsReprise is true, false or null.
            this.IsReprise = isReprise;
            // RepertoireNumero is stored whether or not MettreAuRepertoire is set; this class
            // keeps no rule linking the two.
            this.RepertoireNumero = repertoireNumero;
            this.ConfrereVille = confrereVille;
            this.ConfrereDepartement = confrereDepartement;
            // MettreAuRepertoire is a nested object rather than a bool, so its null state means
            // the whole sub-object is absent and the "mettreAuRepertoire" key is dropped from the
            // JSON.
            this.MettreAuRepertoire = mettreAuRepertoire;
            // ConfrereId is stored apart from the Confrere object, and nothing here relates the
            // two values.
            this.ConfrereId = confrereId;
            this.NatureAssocieeCode = natureAssocieeCode;
            this.ModificationValeurDate = modificationValeurDate;
            this.NotaireSignataireId = notaireSignataireId;
            // SignatureType and ValideTeleacte are nested Json* objects kept by reference; their
            // text in ToString comes from their own ToString.
            this.SignatureType = signatureType;
            this.ValideTeleacte = valideTeleacte;
            // The JSON key for UtilisateurAtivationTeleacteId comes from its DataMember Name, not
            // from the property name. Renaming the property leaves the JSON unchanged, while
            // editing Name changes the key that both reading and writing use.
            this.UtilisateurAtivationTeleacteId = utilisateurAtivationTeleacteId;
            this.ActivationTeleacteDate = activationTeleacteDate;
            this.IsFavori = isFavori;
            this.RdvHeure = rdvHeure;
            // ModifApresMiseRepertoireDate and ModifApresMiseRepertoireUtilisateurId are filled
            // independently; either may be null while the other holds a value.
            this.ModifApresMiseRepertoireDate = modifApresMiseRepertoireDate;
            this.ModifApresMiseRepertoireUtilisateurId = modifApresMiseRepertoireUtilisateurId;
            // RepriseSoft, RepriseCrpcen and RepriseId are free strings that Equals compares with
            // ordinal, case-sensitive string equality, so "abc" and "ABC" differ.
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
            this.MentionPosterieure = mentionPosterieure;
            this.ElementId = elementId;
            this.InteropId = interopId;
            // PartenairesId stores the caller's list instance and no copy is made here, so adding
            // to that list afterwards changes this object. A null list is omitted from the JSON,
            // whereas an empty list is written as [].
            this.PartenairesId = partenairesId;
            this.SagesSPFPrimaire = sagesSPFPrimaire;
            this.FichierExiste = fichierExiste;
            // RepriseElementId is a string while ElementId is a decimal?, so Equals never relates
            // the two, even when they hold the same digits.
            this.RepriseElementId = repriseElementId;
            // CreationDate is whatever string the caller supplies; this constructor does not stamp
            // the current time when it is null.
            this.CreationDate = creationDate;
            // DernierAccesUtilisateurId and DernierAccesUtilisateurDate arrive as separate
            // arguments and are not kept in step here; either can be null while the other has a
            // value.
            this.DernierAccesUtilisateurId = dernierAccesUtilisateurId;
            // Genere has no constructor parameter, so it is still null when this constructor
            // returns and can only be set through its property setter.
            this.DernierAccesUtilisateurDate = dernierAccesUtilisateurDate;
        }
        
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
        /// Gets or Sets Reference
        /// </summary>
        [DataMember(Name="reference", EmitDefaultValue=false)]
        public string Reference { get; set; }

        /// <summary>
        /// Gets or Sets NatureId
        /// </summary>
        [DataMember(Name="natureId", EmitDefaultValue=false)]
        public decimal? NatureId { get; set; }

        /// <summary>
        /// Gets or Sets SousNatureId
        /// </summary>
        [DataMember(Name="sousNatureId", EmitDefaultValue=false)]
        public decimal? SousNatureId { get; set; }

        /// <summary>
        /// Gets or Sets NatureLibelle
        /// </summary>
        [DataMember(Name="natureLibelle", EmitDefaultValue=false)]
        public string NatureLibelle { get; set; }

        /// <summary>
        /// Gets or Sets OuvertureDate
        /// </summary>
        [DataMember(Name="ouvertureDate", EmitDefaultValue=false)]
        public string OuvertureDate { get; set; }

        /// <summary>
        /// Gets or Sets IsLienParente
        /// </summary>
        [DataMember(Name="isLienParente", EmitDefaultValue=false)]
        public bool? IsLienParente { get; set; }

        /// <summary>
        /// Gets or Sets Confrere
        /// </summary>
        [DataMember(Name="confrere", EmitDefaultValue=false)]
        public JsonConfrere Confrere { get; set; }

        /// <summary>
        /// Gets or Sets ConfrereNom
        /// </summary>
        [DataMember(Name="confrereNom", EmitDefaultValue=false)]
        public string ConfrereNom { get; set; }

        /// <summary>
        /// Gets or Sets Capital
        /// </summary>
        [DataMember(Name="capital", EmitDefaultValue=false)]
        public decimal? Capital { get; set; }

        /// <summary>
        /// Gets or Sets HasMobilier
        /// </summary>
        [DataMember(Name="hasMobilier", EmitDefaultValue=false)]
        public bool? HasMobilier { get; set; }

        /// <summary>
        /// Gets or Sets MobilierValeur
        /// </summary>
        [DataMember(Name="mobilierValeur", EmitDefaultValue=false)]
        public decimal? MobilierValeur { get; set; }

        /// <summary>
        /// Gets or Sets DifficulteCoefficient
        /// </summary>
        [DataMember(Name="difficulteCoefficient", EmitDefaultValue=false)]
        public decimal? DifficulteCoefficient { get; set; }

        /// <summary>
        /// Gets or Sets HonorairePrevisionnel
        /// </summary>
        [DataMember(Name="honorairePrevisionnel", EmitDefaultValue=false)]
        public decimal? HonorairePrevisionnel { get; set; }

        /// <summary>
        /// Gets or Sets DatePrevisionnelle
        /// </summary>
        [DataMember(Name="datePrevisionnelle", EmitDefaultValue=false)]
        public string DatePrevisionnelle { get; set; }

        /// <summary>
        /// Gets or Sets RdvDate
        /// </summary>
        [DataMember(Name="rdvDate", EmitDefaultValue=false)]
        public string RdvDate { get; set; }

        /// <summary>
        /// Gets or Sets Situation
        /// </summary>
        [DataMember(Name="situation", EmitDefaultValue=false)]
        public JsonSituation Situation { get; set; }

        /// <summary>
        /// Gets or Sets SignatureDate
        /// </summary>
        [DataMember(Name="signatureDate", EmitDefaultValue=false)]
        public string SignatureDate { get; set; }

        /// <summary>
        /// Gets or Sets PiecesDemandeNombreJours
        /// </summary>
        [DataMember(Name="piecesDemandeNombreJours", EmitDefaultValue=false)]
        public decimal? PiecesDemandeNombreJours { get; set; }

        /// <summary>
        /// Gets or Sets PiecesReceptionNombreJours
        /// </summary>
        [DataMember(Name="piecesReceptionNombreJours", EmitDefaultValue=false)]
        public decimal? PiecesReceptionNombreJours { get; set; }

        /// <summary>
        /// Gets or Sets PreparationProjetActeNombreJours
        /// </summary>
        [DataMember(Name="preparationProjetActeNombreJours", EmitDefaultValue=false)]
        public decimal? PreparationProjetActeNombreJours { get; set; }

        /// <summary>
        /// Gets or Sets PreparationActeDefinitifNombreJours
        /// </summary>
        [DataMember(Name="preparationActeDefinitifNombreJours", EmitDefaultValue=false)]
        public decimal? PreparationActeDefinitifNombreJours { get; set; }

        /// <summary>
        /// Gets or Sets RaoCode
        /// </summary>
        [DataMember(Name="raoCode", EmitDefaultValue=false)]
        public decimal? RaoCode { get; set; }

        /// <summary>
        /// Gets or Sets RaoCode2
        /// </summary>
        [DataMember(Name="raoCode2", EmitDefaultValue=false)]
        public decimal? RaoCode2 { get; set; }

        /// <summary>
        /// Gets or Sets IsReprise
        /// </summary>
        [DataMember(Name="isReprise", EmitDefaultValue=false)]
        public bool? IsReprise { get; set; }

        /// <summary>
        /// Gets or Sets RepertoireNumero
        /// </summary>
        [DataMember(Name="repertoireNumero", EmitDefaultValue=false)]
        public decimal? RepertoireNumero { get; set; }

        /// <summary>
        /// Gets or Sets ConfrereVille
        /// </summary>
        [DataMember(Name="confrereVille", EmitDefaultValue=false)]
        public string ConfrereVille { get; set; }

        /// <summary>
        /// Gets or Sets ConfrereDepartement
        /// </summary>
        [DataMember(Name="confrereDepartement", EmitDefaultValue=false)]
        public string ConfrereDepartement { get; set; }

        /// <summary>
        /// Gets or Sets MettreAuRepertoire
        /// </summary>
        [DataMember(Name="mettreAuRepertoire", EmitDefaultValue=false)]
        public JsonMettreAuRepertoire MettreAuRepertoire { get; set; }

        /// <summary>
        /// Gets or Sets ConfrereId
        /// </summary>
        [DataMember(Name="confrereId", EmitDefaultValue=false)]
        public decimal? ConfrereId { get; set; }

        /// <summary>
        /// Gets or Sets NatureAssocieeCode
        /// </summary>
        [DataMember(Name="natureAssocieeCode", EmitDefaultValue=false)]
        public decimal? NatureAssocieeCode { get; set; }

        /// <summary>
        /// Gets or Sets ModificationValeurDate
        /// </summary>
        [DataMember(Name="modificationValeurDate", EmitDefaultValue=false)]
        public string ModificationValeurDate { get; set; }

        /// <summary>
        /// Gets or Sets NotaireSignataireId
        /// </summary>
        [DataMember(Name="notaireSignataireId", EmitDefaultValue=false)]
        public decimal? NotaireSignataireId { get; set; }

        /// <summary>
        /// Gets or Sets SignatureType
        /// </summary>
        [DataMember(Name="signatureType", EmitDefaultValue=false)]
        public JsonSignatureType SignatureType { get; set; }

        /// <summary>
        /// Gets or Sets ValideTeleacte
        /// </summary>
        [DataMember(Name="valideTeleacte", EmitDefaultValue=false)]
        public JsonValideTeleacte ValideTeleacte { get; set; }

        /// <summary>
        /// Gets or Sets UtilisateurAtivationTeleacteId
        /// </summary>
        [DataMember(Name="utilisateurAtivationTeleacteId", EmitDefaultValue=false)]
        public decimal? UtilisateurAtivationTeleacteId { get; set; }

        /// <summary>
        /// Gets or Sets ActivationTeleacteDate
        /// </summary>
        [DataMember(Name="activationTeleacteDate", EmitDefaultValue=false)]
        public string ActivationTeleacteDate { get; set; }

        /// <summary>
        /// Gets or Sets IsFavori
        /// </summary>
        [DataMember(Name="isFavori", EmitDefaultValue=false)]
        public bool? IsFavori { get; set; }

        /// <summary>
        /// Gets or Sets RdvHeure
        /// </summary>
        [DataMember(Name="rdvHeure", EmitDefaultValue=false)]
        public string RdvHeure { get; set; }

        /// <summary>
        /// Gets or Sets ModifApresMiseRepertoireDate
        /// </summary>
        [DataMember(Name="modifApresMiseRepertoireDate", EmitDefaultValue=false)]
        public string ModifApresMiseRepertoireDate { get; set; }

        /// <summary>
        /// Gets or Sets ModifApresMiseRepertoireUtilisateurId
        /// </summary>
        [DataMember(Name="modifApresMiseRepertoireUtilisateurId", EmitDefaultValue=false)]
        public decimal? ModifApresMiseRepertoireUtilisateurId { get; set; }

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
        /// Gets or Sets MentionPosterieure
        /// </summary>
        [DataMember(Name="mentionPosterieure", EmitDefaultValue=false)]
        public JsonMentionPosterieure MentionPosterieure { get; set; }

        /// <summary>
        /// Gets or Sets ElementId
        /// </summary>
        [DataMember(Name="elementId", EmitDefaultValue=false)]
        public decimal? ElementId { get; set; }

        /// <summary>
        /// Gets or Sets InteropId
        /// </summary>
        [DataMember(Name="interopId", EmitDefaultValue=false)]
        public string InteropId { get; set; }

        /// <summary>
        /// Gets or Sets PartenairesId
        /// </summary>
        [DataMember(Name="partenairesId", EmitDefaultValue=false)]
        public List<string> PartenairesId { get; set; }

        /// <summary>
        /// Gets or Sets SagesSPFPrimaire
        /// </summary>
        [DataMember(Name="sagesSPFPrimaire", EmitDefaultValue=false)]
        public string SagesSPFPrimaire { get; set; }

        /// <summary>
        /// Gets or Sets FichierExiste
        /// </summary>
        [DataMember(Name="fichierExiste", EmitDefaultValue=false)]
        public bool? FichierExiste { get; set; }

        /// <summary>
        /// Gets or Sets Genere
        /// </summary>
        [DataMember(Name="genere", EmitDefaultValue=false)]
        public bool? Genere { get; set; }

        /// <summary>
        /// Gets or Sets RepriseElementId
        /// </summary>
        [DataMember(Name="repriseElementId", EmitDefaultValue=false)]
        public string RepriseElementId { get; set; }

        /// <summary>
        /// Gets or Sets CreationDate
        /// </summary>
        [DataMember(Name="creationDate", EmitDefaultValue=false)]
        public string CreationDate { get; set; }

        /// <summary>
        /// Gets or Sets DernierAccesUtilisateurId
        /// </summary>
        [DataMember(Name="dernierAccesUtilisateurId", EmitDefaultValue=false)]
        public decimal? DernierAccesUtilisateurId { get; set; }

        /// <summary>
        /// Gets or Sets DernierAccesUtilisateurDate
        /// </summary>
        [DataMember(Name="dernierAccesUtilisateurDate", EmitDefaultValue=false)]
        public string DernierAccesUtilisateurDate { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump with one "  Name: value" line per property, listed in
            // constructor order. It is meant for logs and debugging rather than for parsing;
            // ToJson produces the machine-readable form.
            var sb = new StringBuilder();
            // The header opens a block that the footer closes. Nested objects printed through
            // their own ToString appear inside this block with whatever line breaks they produce.
            sb.Append("class JsonActe {\n");
            // A null value appends nothing, so an unset ActeId prints as "  ActeId: " with an
            // empty value. A number goes through decimal.ToString, which follows the current
            // culture, so 12.5 appears as "12,5" under a French culture.
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  Reference: ").Append(Reference).Append("\n");
            sb.Append("  NatureId: ").Append(NatureId).Append("\n");
            sb.Append("  SousNatureId: ").Append(SousNatureId).Append("\n");
            sb.Append("  NatureLibelle: ").Append(NatureLibelle).Append("\n");
            sb.Append("  OuvertureDate: ").Append(OuvertureDate).Append("\n");
            // Nullable bools print as "True" or "False", or as nothing when null.
            sb.Append("  IsLienParente: ").Append(IsLienParente).Append("\n");
            // Nested objects go through their own ToString, and a null Confrere leaves the value
            // empty rather than throwing.
            sb.Append("  Confrere: ").Append(Confrere).Append("\n");
            sb.Append("  ConfrereNom: ").Append(ConfrereNom).Append("\n");
            sb.Append("  Capital: ").Append(Capital).Append("\n");
            sb.Append("  HasMobilier: ").Append(HasMobilier).Append("\n");
            sb.Append("  MobilierValeur: ").Append(MobilierValeur).Append("\n");
            sb.Append("  DifficulteCoefficient: ").Append(DifficulteCoefficient).Append("\n");
            sb.Append("  HonorairePrevisionnel: ").Append(HonorairePrevisionnel).Append("\n");
            sb.Append("  DatePrevisionnelle: ").Append(DatePrevisionnelle).Append("\n");
            sb.Append("  RdvDate: ").Append(RdvDate).Append("\n");
            sb.Append("  Situation: ").Append(Situation).Append("\n");
            sb.Append("  SignatureDate: ").Append(SignatureDate).Append("\n");
            sb.Append("  PiecesDemandeNombreJours: ").Append(PiecesDemandeNombreJours).Append("\n");
            sb.Append("  PiecesReceptionNombreJours: ").Append(PiecesReceptionNombreJours).Append("\n");
            sb.Append("  PreparationProjetActeNombreJours: ").Append(PreparationProjetActeNombreJours).Append("\n");
            sb.Append("  PreparationActeDefinitifNombreJours: ").Append(PreparationActeDefinitifNombreJours).Append("\n");
            sb.Append("  RaoCode: ").Append(RaoCode).Append("\n");
            sb.Append("  RaoCode2: ").Append(RaoCode2).Append("\n");
            sb.Append("  IsReprise: ").Append(IsReprise).Append("\n");
            sb.Append("  RepertoireNumero: ").Append(RepertoireNumero).Append("\n");
            sb.Append("  ConfrereVille: ").Append(ConfrereVille).Append("\n");
            sb.Append("  ConfrereDepartement: ").Append(ConfrereDepartement).Append("\n");
            sb.Append("  MettreAuRepertoire: ").Append(MettreAuRepertoire).Append("\n");
            sb.Append("  ConfrereId: ").Append(ConfrereId).Append("\n");
            sb.Append("  NatureAssocieeCode: ").Append(NatureAssocieeCode).Append("\n");
            sb.Append("  ModificationValeurDate: ").Append(ModificationValeurDate).Append("\n");
            sb.Append("  NotaireSignataireId: ").Append(NotaireSignataireId).Append("\n");
            sb.Append("  SignatureType: ").Append(SignatureType).Append("\n");
            sb.Append("  ValideTeleacte: ").Append(ValideTeleacte).Append("\n");
            sb.Append("  UtilisateurAtivationTeleacteId: ").Append(UtilisateurAtivationTeleacteId).Append("\n");
            sb.Append("  ActivationTeleacteDate: ").Append(ActivationTeleacteDate).Append("\n");
            sb.Append("  IsFavori: ").Append(IsFavori).Append("\n");
            sb.Append("  RdvHeure: ").Append(RdvHeure).Append("\n");
            sb.Append("  ModifApresMiseRepertoireDate: ").Append(ModifApresMiseRepertoireDate).Append("\n");
            sb.Append("  ModifApresMiseRepertoireUtilisateurId: ").Append(ModifApresMiseRepertoireUtilisateurId).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("  MentionPosterieure: ").Append(MentionPosterieure).Append("\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
            sb.Append("  InteropId: ").Append(InteropId).Append("\n");
            // List<string> does not override ToString, so this line shows the list's type name
            // rather than its items; the partner ids have to be read from ToJson output instead.
            sb.Append("  PartenairesId: ").Append(PartenairesId).Append("\n");
            sb.Append("  SagesSPFPrimaire: ").Append(SagesSPFPrimaire).Append("\n");
            sb.Append("  FichierExiste: ").Append(FichierExiste).Append("\n");
            sb.Append("  RepriseElementId: ").Append(RepriseElementId).Append("\n");
            sb.Append("  CreationDate: ").Append(CreationDate).Append("\n");
            sb.Append("  DernierAccesUtilisateurId: ").Append(DernierAccesUtilisateurId).Append("\n");
            sb.Append("  DernierAccesUtilisateurDate: ").Append(DernierAccesUtilisateurDate).Append("\n");
            // The closing brace is followed by a newline, so several dumps joined together each
            // start on their own line.
            sb.Append("}\n");
            // A new string is built on every call and nothing is cached, so the text reflects the
            // property values at the moment of the call.
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes with Json.NET, which honors the DataContract and DataMember attributes
            // here: keys come from each Name, null properties are skipped, and the output is
            // indented across several lines. Genere is included when set because it carries a
            // DataMember attribute, even though ToString leaves it out. The method is virtual, so
            // a subclass can change the format.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null, or any argument that is not a JsonActe, into null, which the
            // typed overload rejects. A subclass instance passes the cast and is compared on these
            // properties only.
            return this.Equals(input as JsonActe);
        }

        /// <summary>
        /// Returns true if JsonActe instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActe to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActe input)
        {
            // Rejects null before any property is read, so comparing with null returns false
            // instead of throwing. This check uses reference comparison, since the class defines
            // no == operator of its own.
            if (input == null)
                return false;

            // Each clause accepts a property when == already matches, which covers both sides null
            // and equal values, or when the left side is non-null and its Equals agrees; && stops
            // at the first mismatch. Strings compare ordinally, decimals numerically (3.0m equals
            // 3.00m), and nested Json* objects through their own Equals. For PartenairesId, both
            // lists must be non-null and pass SequenceEqual, so order counts: ["a","b"] and
            // ["b","a"] differ. Two separate empty lists match, but an empty list and null do not.
            // Genere is not compared.
            return 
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
                    this.Reference == input.Reference ||
                    (this.Reference != null &&
                    this.Reference.Equals(input.Reference))
                ) && 
                (
                    this.NatureId == input.NatureId ||
                    (this.NatureId != null &&
                    this.NatureId.Equals(input.NatureId))
                ) && 
                (
                    this.SousNatureId == input.SousNatureId ||
                    (this.SousNatureId != null &&
                    this.SousNatureId.Equals(input.SousNatureId))
                ) && 
                (
                    this.NatureLibelle == input.NatureLibelle ||
                    (this.NatureLibelle != null &&
                    this.NatureLibelle.Equals(input.NatureLibelle))
                ) && 
                (
                    this.OuvertureDate == input.OuvertureDate ||
                    (this.OuvertureDate != null &&
                    this.OuvertureDate.Equals(input.OuvertureDate))
                ) && 
                (
                    this.IsLienParente == input.IsLienParente ||
                    (this.IsLienParente != null &&
                    this.IsLienParente.Equals(input.IsLienParente))
                ) && 
                (
                    this.Confrere == input.Confrere ||
                    (this.Confrere != null &&
                    this.Confrere.Equals(input.Confrere))
                ) && 
                (
                    this.ConfrereNom == input.ConfrereNom ||
                    (this.ConfrereNom != null &&
                    this.ConfrereNom.Equals(input.ConfrereNom))
                ) && 
                (
                    this.Capital == input.Capital ||
                    (this.Capital != null &&
                    this.Capital.Equals(input.Capital))
                ) && 
                (
                    this.HasMobilier == input.HasMobilier ||
                    (this.HasMobilier != null &&
                    this.HasMobilier.Equals(input.HasMobilier))
                ) && 
                (
                    this.MobilierValeur == input.MobilierValeur ||
                    (this.MobilierValeur != null &&
                    this.MobilierValeur.Equals(input.MobilierValeur))
                ) && 
                (
                    this.DifficulteCoefficient == input.DifficulteCoefficient ||
                    (this.DifficulteCoefficient != null &&
                    this.DifficulteCoefficient.Equals(input.DifficulteCoefficient))
                ) && 
                (
                    this.HonorairePrevisionnel == input.HonorairePrevisionnel ||
                    (this.HonorairePrevisionnel != null &&
                    this.HonorairePrevisionnel.Equals(input.HonorairePrevisionnel))
                ) && 
                (
                    this.DatePrevisionnelle == input.DatePrevisionnelle ||
                    (this.DatePrevisionnelle != null &&
                    this.DatePrevisionnelle.Equals(input.DatePrevisionnelle))
                ) && 
                (
                    this.RdvDate == input.RdvDate ||
                    (this.RdvDate != null &&
                    this.RdvDate.Equals(input.RdvDate))
                ) && 
                (
                    this.Situation == input.Situation ||
                    (this.Situation != null &&
                    this.Situation.Equals(input.Situation))
                ) && 
                (
                    this.SignatureDate == input.SignatureDate ||
                    (this.SignatureDate != null &&
                    this.SignatureDate.Equals(input.SignatureDate))
                ) && 
                (
                    this.PiecesDemandeNombreJours == input.PiecesDemandeNombreJours ||
                    (this.PiecesDemandeNombreJours != null &&
                    this.PiecesDemandeNombreJours.Equals(input.PiecesDemandeNombreJours))
                ) && 
                (
                    this.PiecesReceptionNombreJours == input.PiecesReceptionNombreJours ||
                    (this.PiecesReceptionNombreJours != null &&
                    this.PiecesReceptionNombreJours.Equals(input.PiecesReceptionNombreJours))
                ) && 
                (
                    this.PreparationProjetActeNombreJours == input.PreparationProjetActeNombreJours ||
                    (this.PreparationProjetActeNombreJours != null &&
                    this.PreparationProjetActeNombreJours.Equals(input.PreparationProjetActeNombreJours))
                ) && 
                (
                    this.PreparationActeDefinitifNombreJours == input.PreparationActeDefinitifNombreJours ||
                    (this.PreparationActeDefinitifNombreJours != null &&
                    this.PreparationActeDefinitifNombreJours.Equals(input.PreparationActeDefinitifNombreJours))
                ) && 
                (
                    this.RaoCode == input.RaoCode ||
                    (this.RaoCode != null &&
                    this.RaoCode.Equals(input.RaoCode))
                ) && 
                (
                    this.RaoCode2 == input.RaoCode2 ||
                    (this.RaoCode2 != null &&
                    this.RaoCode2.Equals(input.RaoCode2))
                ) && 
                (
                    this.IsReprise == input.IsReprise ||
                    (this.IsReprise != null &&
                    this.IsReprise.Equals(input.IsReprise))
                ) && 
                (
                    this.RepertoireNumero == input.RepertoireNumero ||
                    (this.RepertoireNumero != null &&
                    this.RepertoireNumero.Equals(input.RepertoireNumero))
                ) && 
                (
                    this.ConfrereVille == input.ConfrereVille ||
                    (this.ConfrereVille != null &&
                    this.ConfrereVille.Equals(input.ConfrereVille))
                ) && 
                (
                    this.ConfrereDepartement == input.ConfrereDepartement ||
                    (this.ConfrereDepartement != null &&
                    this.ConfrereDepartement.Equals(input.ConfrereDepartement))
                ) && 
                (
                    this.MettreAuRepertoire == input.MettreAuRepertoire ||
                    (this.MettreAuRepertoire != null &&
                    this.MettreAuRepertoire.Equals(input.MettreAuRepertoire))
                ) && 
                (
                    this.ConfrereId == input.ConfrereId ||
                    (this.ConfrereId != null &&
                    this.ConfrereId.Equals(input.ConfrereId))
                ) && 
                (
                    this.NatureAssocieeCode == input.NatureAssocieeCode ||
                    (this.NatureAssocieeCode != null &&
                    this.NatureAssocieeCode.Equals(input.NatureAssocieeCode))
                ) && 
                (
                    this.ModificationValeurDate == input.ModificationValeurDate ||
                    (this.ModificationValeurDate != null &&
                    this.ModificationValeurDate.Equals(input.ModificationValeurDate))
                ) && 
                (
                    this.NotaireSignataireId == input.NotaireSignataireId ||
                    (this.NotaireSignataireId != null &&
                    this.NotaireSignataireId.Equals(input.NotaireSignataireId))
                ) && 
                (
                    this.SignatureType == input.SignatureType ||
                    (this.SignatureType != null &&
                    this.SignatureType.Equals(input.SignatureType))
                ) && 
                (
                    this.ValideTeleacte == input.ValideTeleacte ||
                    (this.ValideTeleacte != null &&
                    this.ValideTeleacte.Equals(input.ValideTeleacte))
                ) && 
                (
                    this.UtilisateurAtivationTeleacteId == input.UtilisateurAtivationTeleacteId ||
                    (this.UtilisateurAtivationTeleacteId != null &&
                    this.UtilisateurAtivationTeleacteId.Equals(input.UtilisateurAtivationTeleacteId))
                ) && 
                (
                    this.ActivationTeleacteDate == input.ActivationTeleacteDate ||
                    (this.ActivationTeleacteDate != null &&
                    this.ActivationTeleacteDate.Equals(input.ActivationTeleacteDate))
                ) && 
                (
                    this.IsFavori == input.IsFavori ||
                    (this.IsFavori != null &&
                    this.IsFavori.Equals(input.IsFavori))
                ) && 
                (
                    this.RdvHeure == input.RdvHeure ||
                    (this.RdvHeure != null &&
                    this.RdvHeure.Equals(input.RdvHeure))
                ) && 
                (
                    this.ModifApresMiseRepertoireDate == input.ModifApresMiseRepertoireDate ||
                    (this.ModifApresMiseRepertoireDate != null &&
                    this.ModifApresMiseRepertoireDate.Equals(input.ModifApresMiseRepertoireDate))
                ) && 
                (
                    this.ModifApresMiseRepertoireUtilisateurId == input.ModifApresMiseRepertoireUtilisateurId ||
                    (this.ModifApresMiseRepertoireUtilisateurId != null &&
                    this.ModifApresMiseRepertoireUtilisateurId.Equals(input.ModifApresMiseRepertoireUtilisateurId))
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
                    this.MentionPosterieure == input.MentionPosterieure ||
                    (this.MentionPosterieure != null &&
                    this.MentionPosterieure.Equals(input.MentionPosterieure))
                ) && 
                (
                    this.ElementId == input.ElementId ||
                    (this.ElementId != null &&
                    this.ElementId.Equals(input.ElementId))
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
                ) && 
                (
                    this.SagesSPFPrimaire == input.SagesSPFPrimaire ||
                    (this.SagesSPFPrimaire != null &&
                    this.SagesSPFPrimaire.Equals(input.SagesSPFPrimaire))
                ) && 
                (
                    this.FichierExiste == input.FichierExiste ||
                    (this.FichierExiste != null &&
                    this.FichierExiste.Equals(input.FichierExiste))
                ) && 
                (
                    this.RepriseElementId == input.RepriseElementId ||
                    (this.RepriseElementId != null &&
                    this.RepriseElementId.Equals(input.RepriseElementId))
                ) && 
                (
                    this.CreationDate == input.CreationDate ||
                    (this.CreationDate != null &&
                    this.CreationDate.Equals(input.CreationDate))
                ) && 
                (
                    this.DernierAccesUtilisateurId == input.DernierAccesUtilisateurId ||
                    (this.DernierAccesUtilisateurId != null &&
                    this.DernierAccesUtilisateurId.Equals(input.DernierAccesUtilisateurId))
                ) && 
                (
                    this.DernierAccesUtilisateurDate == input.DernierAccesUtilisateurDate ||
                    (this.DernierAccesUtilisateurDate != null &&
                    this.DernierAccesUtilisateurDate.Equals(input.DernierAccesUtilisateurDate))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Overflow is expected: after a few multiplications by 59 the value passes
            // int.MaxValue. The unchecked block makes it wrap instead of throwing
            // OverflowException, even when the project is built with overflow checking on.
            unchecked // Overflow is fine, just wrap
            {
                // The seed 41 and the multiplier 59 fold the property sequence into one number.
                // With only ActeId set and its hash h, the result is 41 * 59 + h = 2419 + h. Each
                // further non-null property multiplies the running total by 59 before adding its
                // own hash, so position matters.
                var hashCode = 41;
                // Null properties are skipped entirely and add no step. An object with only ActeId
                // = x and one with only DossierId = x both hash to 2419 + hash(x). Such collisions
                // are allowed, because Equals still tells the two apart.
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                // String hashes depend on content, so equal strings in two objects give equal
                // contributions. On .NET Core and later they are randomized per process, so a hash
                // code from this method must not be stored or compared across runs.
                if (this.Reference != null)
                    hashCode = hashCode * 59 + this.Reference.GetHashCode();
                if (this.NatureId != null)
                    hashCode = hashCode * 59 + this.NatureId.GetHashCode();
                if (this.SousNatureId != null)
                    hashCode = hashCode * 59 + this.SousNatureId.GetHashCode();
                if (this.NatureLibelle != null)
                    hashCode = hashCode * 59 + this.NatureLibelle.GetHashCode();
                if (this.OuvertureDate != null)
                    hashCode = hashCode * 59 + this.OuvertureDate.GetHashCode();
                // A false bool? is not skipped, because it is non-null and its hash is 0. The step
                // becomes hashCode * 59 + 0, which differs from the null case, where the
                // multiplication does not happen at all.
                if (this.IsLienParente != null)
                    hashCode = hashCode * 59 + this.IsLienParente.GetHashCode();
                // Nested objects contribute through their own GetHashCode, so this hash stays
                // consistent with Equals only if those types keep their own Equals and GetHashCode
                // in agreement.
                if (this.Confrere != null)
                    hashCode = hashCode * 59 + this.Confrere.GetHashCode();
                if (this.ConfrereNom != null)
                    hashCode = hashCode * 59 + this.ConfrereNom.GetHashCode();
                if (this.Capital != null)
                    hashCode = hashCode * 59 + this.Capital.GetHashCode();
                if (this.HasMobilier != null)
                    hashCode = hashCode * 59 + this.HasMobilier.GetHashCode();
                if (this.MobilierValeur != null)
                    hashCode = hashCode * 59 + this.MobilierValeur.GetHashCode();
                if (this.DifficulteCoefficient != null)
                    hashCode = hashCode * 59 + this.DifficulteCoefficient.GetHashCode();
                if (this.HonorairePrevisionnel != null)
                    hashCode = hashCode * 59 + this.HonorairePrevisionnel.GetHashCode();
                if (this.DatePrevisionnelle != null)
                    hashCode = hashCode * 59 + this.DatePrevisionnelle.GetHashCode();
                if (this.RdvDate != null)
                    hashCode = hashCode * 59 + this.RdvDate.GetHashCode();
                if (this.Situation != null)
                    hashCode = hashCode * 59 + this.Situation.GetHashCode();
                if (this.SignatureDate != null)
                    hashCode = hashCode * 59 + this.SignatureDate.GetHashCode();
                if (this.PiecesDemandeNombreJours != null)
                    hashCode = hashCode * 59 + this.PiecesDemandeNombreJours.GetHashCode();
                if (this.PiecesReceptionNombreJours != null)
                    hashCode = hashCode * 59 + this.PiecesReceptionNombreJours.GetHashCode();
                if (this.PreparationProjetActeNombreJours != null)
                    hashCode = hashCode * 59 + this.PreparationProjetActeNombreJours.GetHashCode();
                if (this.PreparationActeDefinitifNombreJours != null)
                    hashCode = hashCode * 59 + this.PreparationActeDefinitifNombreJours.GetHashCode();
                // RaoCode is mixed in before RaoCode2, in the same order as Equals. Reordering
                // these lines would not break equality, but it would change every hash value
                // produced.
                if (this.RaoCode != null)
                    hashCode = hashCode * 59 + this.RaoCode.GetHashCode();
                if (this.RaoCode2 != null)
                    hashCode = hashCode * 59 + this.RaoCode2.GetHashCode();
                if (this.IsReprise != null)
                    hashCode = hashCode * 59 + this.IsReprise.GetHashCode();
                if (this.RepertoireNumero != null)
                    hashCode = hashCode * 59 + this.RepertoireNumero.GetHashCode();
                if (this.ConfrereVille != null)
                    hashCode = hashCode * 59 + this.ConfrereVille.GetHashCode();
                if (this.ConfrereDepartement != null)
                    hashCode = hashCode * 59 + this.ConfrereDepartement.GetHashCode();
                if (this.MettreAuRepertoire != null)
                    hashCode = hashCode * 59 + this.MettreAuRepertoire.GetHashCode();
                if (this.ConfrereId != null)
                    hashCode = hashCode * 59 + this.ConfrereId.GetHashCode();
                if (this.NatureAssocieeCode != null)
                    hashCode = hashCode * 59 + this.NatureAssocieeCode.GetHashCode();
                if (this.ModificationValeurDate != null)
                    hashCode = hashCode * 59 + this.ModificationValeurDate.GetHashCode();
                if (this.NotaireSignataireId != null)
                    hashCode = hashCode * 59 + this.NotaireSignataireId.GetHashCode();
                if (this.SignatureType != null)
                    hashCode = hashCode * 59 + this.SignatureType.GetHashCode();
                if (this.ValideTeleacte != null)
                    hashCode = hashCode * 59 + this.ValideTeleacte.GetHashCode();
                if (this.UtilisateurAtivationTeleacteId != null)
                    hashCode = hashCode * 59 + this.UtilisateurAtivationTeleacteId.GetHashCode();
                if (this.ActivationTeleacteDate != null)
                    hashCode = hashCode * 59 + this.ActivationTeleacteDate.GetHashCode();
                if (this.IsFavori != null)
                    hashCode = hashCode * 59 + this.IsFavori.GetHashCode();
                if (this.RdvHeure != null)
                    hashCode = hashCode * 59 + this.RdvHeure.GetHashCode();
                if (this.ModifApresMiseRepertoireDate != null)
                    hashCode = hashCode * 59 + this.ModifApresMiseRepertoireDate.GetHashCode();
                if (this.ModifApresMiseRepertoireUtilisateurId != null)
                    hashCode = hashCode * 59 + this.ModifApresMiseRepertoireUtilisateurId.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                if (this.MentionPosterieure != null)
                    hashCode = hashCode * 59 + this.MentionPosterieure.GetHashCode();
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
                if (this.InteropId != null)
                    hashCode = hashCode * 59 + this.InteropId.GetHashCode();
                // PartenairesId is hashed through ListHash.Of instead of the list's own
                // GetHashCode. List<string> inherits the reference-based hash from object, which
                // would give different values for two lists that SequenceEqual in Equals treats as
                // equal.
                if (this.PartenairesId != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.PartenairesId);
                if (this.SagesSPFPrimaire != null)
                    hashCode = hashCode * 59 + this.SagesSPFPrimaire.GetHashCode();
                if (this.FichierExiste != null)
                    hashCode = hashCode * 59 + this.FichierExiste.GetHashCode();
                if (this.RepriseElementId != null)
                    hashCode = hashCode * 59 + this.RepriseElementId.GetHashCode();
                if (this.CreationDate != null)
                    hashCode = hashCode * 59 + this.CreationDate.GetHashCode();
                if (this.DernierAccesUtilisateurId != null)
                    hashCode = hashCode * 59 + this.DernierAccesUtilisateurId.GetHashCode();
                if (this.DernierAccesUtilisateurDate != null)
                    hashCode = hashCode * 59 + this.DernierAccesUtilisateurDate.GetHashCode();
                // Every property has a public setter, so the hash changes whenever a compared
                // property does. An instance used as a dictionary key or HashSet entry must not be
                // modified while stored, or lookups will miss it.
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
            // Returns an empty sequence, so callers going through IValidatableObject, such as the
            // DataAnnotations Validator, get no errors from this object. Because this is an
            // explicit interface implementation, it can be called only through an
            // IValidatableObject reference.
            yield break;
        }
    }
}
