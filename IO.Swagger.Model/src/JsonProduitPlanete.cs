/*
 * Holds one record of eighty optional values and converts it between C# objects and JSON. It also
 * gives value-based equality, a readable text dump and an empty validation hook. A caller fills it
 * through the all-optional constructor or the setters, or a serializer fills it through the
 * [DataMember] names. ToJson, ToString, Equals and GetHashCode then read the same properties in
 * declaration order. A property added to the class has to be added to the constructor, ToString,
 * Equals and GetHashCode together, or these members fall out of step.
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
    /// [DataContract] makes serialization opt-in. DataContractSerializer, and Newtonsoft.Json when
    /// it sees this attribute, handle only members tagged [DataMember], taking the JSON key from
    /// Name, so an untagged property is skipped both when reading and when writing.
    /// EmitDefaultValue=false on every member means a null property is left out of the output
    /// rather than written as null. For the bool? members only null is the default, so false is
    /// still written. A key missing from incoming JSON leaves its property null.
    /// </summary>
    [DataContract]
    public class JsonProduitPlanete : IEquatable<JsonProduitPlanete>, IValidatableObject
    { 


        /// <summary>
        /// Initializes a new instance of the <see cref="JsonProduitPlanete" /> class.
        /// </summary>
        /// <param name="produitPlaneteId">ProduitPlaneteId.</param>
        /// <param name="dossierId">DossierId.</param>
        /// <param name="sousDossierNumero">SousDossierNumero.</param>
        /// <param name="identifiant">Identifiant.</param>
        /// <param name="reference">Reference.</param>
        /// <param name="referencePerval">ReferencePerval.</param>
        /// <param name="avantProduitId">AvantProduitId.</param>
        /// <param name="libelle">Libelle.</param>
        /// <param name="depotSituationType">DepotSituationType.</param>
        /// <param name="requiSituationType">RequiSituationType.</param>
        /// <param name="demandeCopieSituationType">DemandeCopieSituationType.</param>
        /// <param name="pervalSituation">PervalSituation.</param>
        /// <param name="copieSituation">CopieSituation.</param>
        /// <param name="situationLibelle">SituationLibelle.</param>
        /// <param name="situationEnCoursDate">SituationEnCoursDate.</param>
        /// <param name="creationDate">CreationDate.</param>
        /// <param name="finDate">FinDate.</param>
        /// <param name="requisitionCertificationDate">RequisitionCertificationDate.</param>
        /// <param name="requisitionReference">RequisitionReference.</param>
        /// <param name="demandeAopVirementIdentifiant">DemandeAopVirementIdentifiant.</param>
        /// <param name="fichierGenereNom">FichierGenereNom.</param>
        /// <param name="demandeAopXmlFichierNom">DemandeAopXmlFichierNom.</param>
        /// <param name="recuAopXmlFichierNom">RecuAopXmlFichierNom.</param>
        /// <param name="recuAopIdentifiant">RecuAopIdentifiant.</param>
        /// <param name="virementNumero">VirementNumero.</param>
        /// <param name="montant">Montant.</param>
        /// <param name="recuAopLibelle">RecuAopLibelle.</param>
        /// <param name="virementDate">VirementDate.</param>
        /// <param name="externeReference">ExterneReference.</param>
        /// <param name="formaliteId">FormaliteId.</param>
        /// <param name="bureauSpfId">BureauSpfId.</param>
        /// <param name="virementDemandeDate">VirementDemandeDate.</param>
        /// <param name="responsable">Responsable.</param>
        /// <param name="sagesCode">SagesCode.</param>
        /// <param name="virementDemandeClientNumero">VirementDemandeClientNumero.</param>
        /// <param name="virementDemandeMontant">VirementDemandeMontant.</param>
        /// <param name="virementDemandeAffaire">VirementDemandeAffaire.</param>
        /// <param name="virementDemandeLibelle">VirementDemandeLibelle.</param>
        /// <param name="requisitionComplementaire">RequisitionComplementaire.</param>
        /// <param name="refusLibelle">RefusLibelle.</param>
        /// <param name="refusCause">RefusCause.</param>
        /// <param name="produitValide">ProduitValide.</param>
        /// <param name="depotMontantDroits">DepotMontantDroits.</param>
        /// <param name="conservateurSalaireMontant">ConservateurSalaireMontant.</param>
        /// <param name="coutTotal">CoutTotal.</param>
        /// <param name="fraisRenvoi">FraisRenvoi.</param>
        /// <param name="requisitionFichierDate">RequisitionFichierDate.</param>
        /// <param name="teleactesVersion">TeleactesVersion.</param>
        /// <param name="demandeAopMemo">DemandeAopMemo.</param>
        /// <param name="messageId">MessageId.</param>
        /// <param name="etiquetteEditee">EtiquetteEditee.</param>
        /// <param name="etiquetteEditionDate">EtiquetteEditionDate.</param>
        /// <param name="fluxEnvoiDate">FluxEnvoiDate.</param>
        /// <param name="receptionRiArDate">ReceptionRiArDate.</param>
        /// <param name="depotPrimaire">DepotPrimaire.</param>
        /// <param name="acteId">ActeId.</param>
        /// <param name="avantContratDate">AvantContratDate.</param>
        /// <param name="factureEditee">FactureEditee.</param>
        /// <param name="factureEditionDate">FactureEditionDate.</param>
        /// <param name="generationClient">GenerationClient.</param>
        /// <param name="redacteur">Redacteur.</param>
        /// <param name="fichierSiMajDate">FichierSiMajDate.</param>
        /// <param name="requisitionType">RequisitionType.</param>
        /// <param name="requisitionInitialeId">RequisitionInitialeId.</param>
        /// <param name="riIntegrationDate">RiIntegrationDate.</param>
        /// <param name="etatDonneesLitterales">EtatDonneesLitterales.</param>
        /// <param name="data">Data.</param>
        /// <param name="modeExpert">ModeExpert.</param>
        /// <param name="situationDate">SituationDate.</param>
        /// <param name="depotExonerationCsi">DepotExonerationCsi.</param>
        /// <param name="repriseSoft">RepriseSoft.</param>
        /// <param name="repriseCrpcen">RepriseCrpcen.</param>
        /// <param name="repriseId">RepriseId.</param>
        /// <param name="depotId">DepotId.</param>
        /// <param name="montantCsi">MontantCsi.</param>
        /// <param name="montantDroits">MontantDroits.</param>
        /// <param name="depotV2Situation">DepotV2Situation.</param>
        /// <param name="produitIdFils">ProduitIdFils.</param>
        /// <param name="elementId">ElementId.</param>
        /// <param name="depotIdLien">DepotIdLien.</param>
        public JsonProduitPlanete(decimal? produitPlaneteId = default(decimal?), decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), decimal? identifiant = default(decimal?), JsonReferenceProduit reference = default(JsonReferenceProduit), JsonReferencePerval referencePerval = default(JsonReferencePerval), decimal? avantProduitId = default(decimal?), string libelle = default(string), JsonDepotSituationType depotSituationType = default(JsonDepotSituationType), JsonRequiSituationType requiSituationType = default(JsonRequiSituationType), JsonDemandeCopieSituationType demandeCopieSituationType = default(JsonDemandeCopieSituationType), JsonPervalSituation pervalSituation = default(JsonPervalSituation), JsonCopieSituation copieSituation = default(JsonCopieSituation), string situationLibelle = default(string), string situationEnCoursDate = default(string), string creationDate = default(string), string finDate = default(string), string requisitionCertificationDate = default(string), string requisitionReference = default(string), decimal? demandeAopVirementIdentifiant = default(decimal?), string fichierGenereNom = default(string), string demandeAopXmlFichierNom = default(string), string recuAopXmlFichierNom = default(string), decimal? recuAopIdentifiant = default(decimal?), string virementNumero = default(string), string montant = default(string), string recuAopLibelle = default(string), string virementDate = default(string), string externeReference = default(string), decimal? formaliteId = default(decimal?), decimal? bureauSpfId = default(decimal?), string virementDemandeDate = default(string), string responsable = default(string), string sagesCode = default(string), string virementDemandeClientNumero = default(string), string virementDemandeMontant = default(string), string virementDemandeAffaire = default(string), string virementDemandeLibelle = default(string), bool? requisitionComplementaire = default(bool?), string refusLibelle = default(string), string refusCause = default(string), bool? produitValide = default(bool?), decimal? depotMontantDroits = default(decimal?), decimal? conservateurSalaireMontant = default(decimal?), decimal? coutTotal = default(decimal?), decimal? fraisRenvoi = default(decimal?), string requisitionFichierDate = default(string), string teleactesVersion = default(string), string demandeAopMemo = default(string), string messageId = default(string), bool? etiquetteEditee = default(bool?), string etiquetteEditionDate = default(string), string fluxEnvoiDate = default(string), string receptionRiArDate = default(string), bool? depotPrimaire = default(bool?), decimal? acteId = default(decimal?), string avantContratDate = default(string), bool? factureEditee = default(bool?), string factureEditionDate = default(string), bool? generationClient = default(bool?), string redacteur = default(string), string fichierSiMajDate = default(string), JsonRequisitionType requisitionType = default(JsonRequisitionType), decimal? requisitionInitialeId = default(decimal?), string riIntegrationDate = default(string), JsonEtatDonneesLitterales etatDonneesLitterales = default(JsonEtatDonneesLitterales), JsonProduitPlaneteData data = default(JsonProduitPlaneteData), bool? modeExpert = default(bool?), string situationDate = default(string), bool? depotExonerationCsi = default(bool?), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string), decimal? depotId = default(decimal?), decimal? montantCsi = default(decimal?), decimal? montantDroits = default(decimal?), JsonDepotV2Situation depotV2Situation = default(JsonDepotV2Situation), decimal? produitIdFils = default(decimal?), decimal? elementId = default(decimal?), decimal? depotIdLien = default(decimal?))
        {
            // Each argument is assigned to its matching property with no checks, defaults or
            // conversions, so an omitted argument leaves its property null. Callers can use named
            // arguments: new JsonProduitPlanete(dossierId: 12, libelle: "x") sets two properties
            // and leaves the other seventy-eight null. The parameter names match the JSON keys,
            // and the class has no parameterless constructor, so Newtonsoft.Json can bind incoming
            // fields through this constructor.
            this.ProduitPlaneteId = produitPlaneteId;
            // DossierId and SousDossierNumero are decimal? rather than integers, so a value such
            // as 3.5 is accepted and round-trips unchanged. Nothing here requires them to be whole
            // or positive.
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            // Identifiant and ProduitPlaneteId are separate numbers, and no code here keeps them
            // in agreement. Either or both may be null, in which case they are left out of the
            // JSON.
            this.Identifiant = identifiant;
            // Nested objects such as Reference keep the same instance the caller passed, not a
            // copy. Later changes made through the caller's variable therefore show up here, and
            // in Equals, GetHashCode and the JSON output.
            this.Reference = reference;
            this.ReferencePerval = referencePerval;
            // AvantProduitId is a plain decimal? like the other identifiers, and this class
            // neither looks it up nor checks it.
            this.AvantProduitId = avantProduitId;
            this.Libelle = libelle;
            // The five situation objects are stored as given. A null one is omitted from JSON and
            // printed with an empty value by ToString.
            this.DepotSituationType = depotSituationType;
            // Each situation object is held in its own property, so setting one does not clear or
            // update the others, and several can be non-null at once.
            this.RequiSituationType = requiSituationType;
            this.DemandeCopieSituationType = demandeCopieSituationType;
            this.PervalSituation = pervalSituation;
            this.CopieSituation = copieSituation;
            // Dates from here on arrive as strings and are kept verbatim. Nothing parses or
            // normalises them, so two records holding the same instant written in different
            // formats are unequal in Equals.
            this.SituationLibelle = situationLibelle;
            this.SituationEnCoursDate = situationEnCoursDate;
            this.CreationDate = creationDate;
            // FinDate, like CreationDate, is a string, so nothing orders the two or checks that
            // one comes before the other.
            this.FinDate = finDate;
            this.RequisitionCertificationDate = requisitionCertificationDate;
            // RequisitionReference is text and is separate from the Reference object assigned
            // above; the two are not kept in sync.
            this.RequisitionReference = requisitionReference;
            this.DemandeAopVirementIdentifiant = demandeAopVirementIdentifiant;
            this.FichierGenereNom = fichierGenereNom;
            // File names are plain strings, and no path or existence checks happen here.
            this.DemandeAopXmlFichierNom = demandeAopXmlFichierNom;
            this.RecuAopXmlFichierNom = recuAopXmlFichierNom;
            this.RecuAopIdentifiant = recuAopIdentifiant;
            this.VirementNumero = virementNumero;
            // Montant, like the VirementDemande amounts below, is a string, while amounts such as
            // CoutTotal are decimal?. It is therefore neither parsed nor culture-formatted, and
            // Equals compares its text exactly: "10.50" and "10.5" differ.
            this.Montant = montant;
            this.RecuAopLibelle = recuAopLibelle;
            this.VirementDate = virementDate;
            this.ExterneReference = externeReference;
            // FormaliteId and BureauSpfId accept any decimal, including zero and negative values.
            // Zero is not treated as unset: the default of decimal? is null, so 0 is written to
            // JSON while null is omitted.
            this.FormaliteId = formaliteId;
            this.BureauSpfId = bureauSpfId;
            this.VirementDemandeDate = virementDemandeDate;
            this.Responsable = responsable;
            this.SagesCode = sagesCode;
            this.VirementDemandeClientNumero = virementDemandeClientNumero;
            this.VirementDemandeMontant = virementDemandeMontant;
            this.VirementDemandeAffaire = virementDemandeAffaire;
            this.VirementDemandeLibelle = virementDemandeLibelle;
            // Flags are bool? with three states. Null means unset and is left out of JSON, while
            // false is a real value that is written and that changes the hash.
            this.RequisitionComplementaire = requisitionComplementaire;
            this.RefusLibelle = refusLibelle;
            this.RefusCause = refusCause;
            this.ProduitValide = produitValide;
            // From here the decimal amounts are compared numerically in Equals, so 12.5m and
            // 12.50m count as the same amount even though ToString prints each as stored.
            this.DepotMontantDroits = depotMontantDroits;
            this.ConservateurSalaireMontant = conservateurSalaireMontant;
            this.CoutTotal = coutTotal;
            this.FraisRenvoi = fraisRenvoi;
            this.RequisitionFichierDate = requisitionFichierDate;
            // TeleactesVersion is free text. No format is enforced, and Equals compares it
            // exactly, case included.
            this.TeleactesVersion = teleactesVersion;
            this.DemandeAopMemo = demandeAopMemo;
            this.MessageId = messageId;
            this.EtiquetteEditee = etiquetteEditee;
            this.EtiquetteEditionDate = etiquetteEditionDate;
            this.FluxEnvoiDate = fluxEnvoiDate;
            this.ReceptionRiArDate = receptionRiArDate;
            this.DepotPrimaire = depotPrimaire;
            // ActeId follows the same pattern as the other identifiers: null means absent and is
            // omitted, and any number, 0 included, is kept.
            this.ActeId = acteId;
            this.AvantContratDate = avantContratDate;
            this.FactureEditee = factureEditee;
            this.FactureEditionDate = factureEditionDate;
            this.GenerationClient = generationClient;
            this.Redacteur = redacteur;
            this.FichierSiMajDate = fichierSiMajDate;
            // RequisitionType and EtatDonneesLitterales are object-typed. How they compare and
            // hash is decided by their own Equals and GetHashCode, which this class calls but does
            // not define.
            this.RequisitionType = requisitionType;
            this.RequisitionInitialeId = requisitionInitialeId;
            this.RiIntegrationDate = riIntegrationDate;
            this.EtatDonneesLitterales = etatDonneesLitterales;
            // Data holds a nested object by reference. It is serialized as a sub-object under the
            // "data" key and takes part in equality through its own Equals.
            this.Data = data;
            // ModeExpert is a bool? like the other flags. The class attaches no behaviour to it;
            // it is only carried, printed, compared and hashed.
            this.ModeExpert = modeExpert;
            this.SituationDate = situationDate;
            this.DepotExonerationCsi = depotExonerationCsi;
            // The three Reprise values are strings, so even numeric-looking ones such as RepriseId
            // are compared as text: "007" and "7" differ.
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
            // DepotId and DepotIdLien are separate decimal? values, and nothing here links them or
            // checks one against the other.
            this.DepotId = depotId;
            this.MontantCsi = montantCsi;
            this.MontantDroits = montantDroits;
            this.DepotV2Situation = depotV2Situation;
            // ProduitIdFils and ElementId are further independent decimal? values, and setting
            // them has no effect on any other property.
            this.ProduitIdFils = produitIdFils;
            this.ElementId = elementId;
            // The order of these assignments has no effect, since each sets an independent
            // auto-property. Declaration order matters only in the ToString output and in
            // GetHashCode, where it changes the resulting number.
            this.DepotIdLien = depotIdLien;
        }
        
        /// <summary>
        /// Gets or Sets ProduitPlaneteId
        /// </summary>
        [DataMember(Name="produitPlaneteId", EmitDefaultValue=false)]
        public decimal? ProduitPlaneteId { get; set; }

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
        /// Gets or Sets Identifiant
        /// </summary>
        [DataMember(Name="identifiant", EmitDefaultValue=false)]
        public decimal? Identifiant { get; set; }

        /// <summary>
        /// Gets or Sets Reference
        /// </summary>
        [DataMember(Name="reference", EmitDefaultValue=false)]
        public JsonReferenceProduit Reference { get; set; }

        /// <summary>
        /// Gets or Sets ReferencePerval
        /// </summary>
        [DataMember(Name="referencePerval", EmitDefaultValue=false)]
        public JsonReferencePerval ReferencePerval { get; set; }

        /// <summary>
        /// Gets or Sets AvantProduitId
        /// </summary>
        [DataMember(Name="avantProduitId", EmitDefaultValue=false)]
        public decimal? AvantProduitId { get; set; }

        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }

        /// <summary>
        /// Gets or Sets DepotSituationType
        /// </summary>
        [DataMember(Name="depotSituationType", EmitDefaultValue=false)]
        public JsonDepotSituationType DepotSituationType { get; set; }

        /// <summary>
        /// Gets or Sets RequiSituationType
        /// </summary>
        [DataMember(Name="requiSituationType", EmitDefaultValue=false)]
        public JsonRequiSituationType RequiSituationType { get; set; }

        /// <summary>
        /// Gets or Sets DemandeCopieSituationType
        /// </summary>
        [DataMember(Name="demandeCopieSituationType", EmitDefaultValue=false)]
        public JsonDemandeCopieSituationType DemandeCopieSituationType { get; set; }

        /// <summary>
        /// Gets or Sets PervalSituation
        /// </summary>
        [DataMember(Name="pervalSituation", EmitDefaultValue=false)]
        public JsonPervalSituation PervalSituation { get; set; }

        /// <summary>
        /// Gets or Sets CopieSituation
        /// </summary>
        [DataMember(Name="copieSituation", EmitDefaultValue=false)]
        public JsonCopieSituation CopieSituation { get; set; }

        /// <summary>
        /// Gets or Sets SituationLibelle
        /// </summary>
        [DataMember(Name="situationLibelle", EmitDefaultValue=false)]
        public string SituationLibelle { get; set; }

        /// <summary>
        /// Gets or Sets SituationEnCoursDate
        /// </summary>
        [DataMember(Name="situationEnCoursDate", EmitDefaultValue=false)]
        public string SituationEnCoursDate { get; set; }

        /// <summary>
        /// Gets or Sets CreationDate
        /// </summary>
        [DataMember(Name="creationDate", EmitDefaultValue=false)]
        public string CreationDate { get; set; }

        /// <summary>
        /// Gets or Sets FinDate
        /// </summary>
        [DataMember(Name="finDate", EmitDefaultValue=false)]
        public string FinDate { get; set; }

        /// <summary>
        /// Gets or Sets RequisitionCertificationDate
        /// </summary>
        [DataMember(Name="requisitionCertificationDate", EmitDefaultValue=false)]
        public string RequisitionCertificationDate { get; set; }

        /// <summary>
        /// Gets or Sets RequisitionReference
        /// </summary>
        [DataMember(Name="requisitionReference", EmitDefaultValue=false)]
        public string RequisitionReference { get; set; }

        /// <summary>
        /// Gets or Sets DemandeAopVirementIdentifiant
        /// </summary>
        [DataMember(Name="demandeAopVirementIdentifiant", EmitDefaultValue=false)]
        public decimal? DemandeAopVirementIdentifiant { get; set; }

        /// <summary>
        /// Gets or Sets FichierGenereNom
        /// </summary>
        [DataMember(Name="fichierGenereNom", EmitDefaultValue=false)]
        public string FichierGenereNom { get; set; }

        /// <summary>
        /// Gets or Sets DemandeAopXmlFichierNom
        /// </summary>
        [DataMember(Name="demandeAopXmlFichierNom", EmitDefaultValue=false)]
        public string DemandeAopXmlFichierNom { get; set; }

        /// <summary>
        /// Gets or Sets RecuAopXmlFichierNom
        /// </summary>
        [DataMember(Name="recuAopXmlFichierNom", EmitDefaultValue=false)]
        public string RecuAopXmlFichierNom { get; set; }

        /// <summary>
        /// Gets or Sets RecuAopIdentifiant
        /// </summary>
        [DataMember(Name="recuAopIdentifiant", EmitDefaultValue=false)]
        public decimal? RecuAopIdentifiant { get; set; }

        /// <summary>
        /// Gets or Sets VirementNumero
        /// </summary>
        [DataMember(Name="virementNumero", EmitDefaultValue=false)]
        public string VirementNumero { get; set; }

        /// <summary>
        /// Gets or Sets Montant
        /// </summary>
        [DataMember(Name="montant", EmitDefaultValue=false)]
        public string Montant { get; set; }

        /// <summary>
        /// Gets or Sets RecuAopLibelle
        /// </summary>
        [DataMember(Name="recuAopLibelle", EmitDefaultValue=false)]
        public string RecuAopLibelle { get; set; }

        /// <summary>
        /// Gets or Sets VirementDate
        /// </summary>
        [DataMember(Name="virementDate", EmitDefaultValue=false)]
        public string VirementDate { get; set; }

        /// <summary>
        /// Gets or Sets ExterneReference
        /// </summary>
        [DataMember(Name="externeReference", EmitDefaultValue=false)]
        public string ExterneReference { get; set; }

        /// <summary>
        /// Gets or Sets FormaliteId
        /// </summary>
        [DataMember(Name="formaliteId", EmitDefaultValue=false)]
        public decimal? FormaliteId { get; set; }

        /// <summary>
        /// Gets or Sets BureauSpfId
        /// </summary>
        [DataMember(Name="bureauSpfId", EmitDefaultValue=false)]
        public decimal? BureauSpfId { get; set; }

        /// <summary>
        /// Gets or Sets VirementDemandeDate
        /// </summary>
        [DataMember(Name="virementDemandeDate", EmitDefaultValue=false)]
        public string VirementDemandeDate { get; set; }

        /// <summary>
        /// Gets or Sets Responsable
        /// </summary>
        [DataMember(Name="responsable", EmitDefaultValue=false)]
        public string Responsable { get; set; }

        /// <summary>
        /// Gets or Sets SagesCode
        /// </summary>
        [DataMember(Name="sagesCode", EmitDefaultValue=false)]
        public string SagesCode { get; set; }

        /// <summary>
        /// Gets or Sets VirementDemandeClientNumero
        /// </summary>
        [DataMember(Name="virementDemandeClientNumero", EmitDefaultValue=false)]
        public string VirementDemandeClientNumero { get; set; }

        /// <summary>
        /// Gets or Sets VirementDemandeMontant
        /// </summary>
        [DataMember(Name="virementDemandeMontant", EmitDefaultValue=false)]
        public string VirementDemandeMontant { get; set; }

        /// <summary>
        /// Gets or Sets VirementDemandeAffaire
        /// </summary>
        [DataMember(Name="virementDemandeAffaire", EmitDefaultValue=false)]
        public string VirementDemandeAffaire { get; set; }

        /// <summary>
        /// Gets or Sets VirementDemandeLibelle
        /// </summary>
        [DataMember(Name="virementDemandeLibelle", EmitDefaultValue=false)]
        public string VirementDemandeLibelle { get; set; }

        /// <summary>
        /// Gets or Sets RequisitionComplementaire
        /// </summary>
        [DataMember(Name="requisitionComplementaire", EmitDefaultValue=false)]
        public bool? RequisitionComplementaire { get; set; }

        /// <summary>
        /// Gets or Sets RefusLibelle
        /// </summary>
        [DataMember(Name="refusLibelle", EmitDefaultValue=false)]
        public string RefusLibelle { get; set; }

        /// <summary>
        /// Gets or Sets RefusCause
        /// </summary>
        [DataMember(Name="refusCause", EmitDefaultValue=false)]
        public string RefusCause { get; set; }

        /// <summary>
        /// Gets or Sets ProduitValide
        /// </summary>
        [DataMember(Name="produitValide", EmitDefaultValue=false)]
        public bool? ProduitValide { get; set; }

        /// <summary>
        /// Gets or Sets DepotMontantDroits
        /// </summary>
        [DataMember(Name="depotMontantDroits", EmitDefaultValue=false)]
        public decimal? DepotMontantDroits { get; set; }

        /// <summary>
        /// Gets or Sets ConservateurSalaireMontant
        /// </summary>
        [DataMember(Name="conservateurSalaireMontant", EmitDefaultValue=false)]
        public decimal? ConservateurSalaireMontant { get; set; }

        /// <summary>
        /// Gets or Sets CoutTotal
        /// </summary>
        [DataMember(Name="coutTotal", EmitDefaultValue=false)]
        public decimal? CoutTotal { get; set; }

        /// <summary>
        /// Gets or Sets FraisRenvoi
        /// </summary>
        [DataMember(Name="fraisRenvoi", EmitDefaultValue=false)]
        public decimal? FraisRenvoi { get; set; }

        /// <summary>
        /// Gets or Sets RequisitionFichierDate
        /// </summary>
        [DataMember(Name="requisitionFichierDate", EmitDefaultValue=false)]
        public string RequisitionFichierDate { get; set; }

        /// <summary>
        /// Gets or Sets TeleactesVersion
        /// </summary>
        [DataMember(Name="teleactesVersion", EmitDefaultValue=false)]
        public string TeleactesVersion { get; set; }

        /// <summary>
        /// Gets or Sets DemandeAopMemo
        /// </summary>
        [DataMember(Name="demandeAopMemo", EmitDefaultValue=false)]
        public string DemandeAopMemo { get; set; }

        /// <summary>
        /// Gets or Sets MessageId
        /// </summary>
        [DataMember(Name="messageId", EmitDefaultValue=false)]
        public string MessageId { get; set; }

        /// <summary>
        /// Gets or Sets EtiquetteEditee
        /// </summary>
        [DataMember(Name="etiquetteEditee", EmitDefaultValue=false)]
        public bool? EtiquetteEditee { get; set; }

        /// <summary>
        /// Gets or Sets EtiquetteEditionDate
        /// </summary>
        [DataMember(Name="etiquetteEditionDate", EmitDefaultValue=false)]
        public string EtiquetteEditionDate { get; set; }

        /// <summary>
        /// Gets or Sets FluxEnvoiDate
        /// </summary>
        [DataMember(Name="fluxEnvoiDate", EmitDefaultValue=false)]
        public string FluxEnvoiDate { get; set; }

        /// <summary>
        /// Gets or Sets ReceptionRiArDate
        /// </summary>
        [DataMember(Name="receptionRiArDate", EmitDefaultValue=false)]
        public string ReceptionRiArDate { get; set; }

        /// <summary>
        /// Gets or Sets DepotPrimaire
        /// </summary>
        [DataMember(Name="depotPrimaire", EmitDefaultValue=false)]
        public bool? DepotPrimaire { get; set; }

        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Gets or Sets AvantContratDate
        /// </summary>
        [DataMember(Name="avantContratDate", EmitDefaultValue=false)]
        public string AvantContratDate { get; set; }

        /// <summary>
        /// Gets or Sets FactureEditee
        /// </summary>
        [DataMember(Name="factureEditee", EmitDefaultValue=false)]
        public bool? FactureEditee { get; set; }

        /// <summary>
        /// Gets or Sets FactureEditionDate
        /// </summary>
        [DataMember(Name="factureEditionDate", EmitDefaultValue=false)]
        public string FactureEditionDate { get; set; }

        /// <summary>
        /// Gets or Sets GenerationClient
        /// </summary>
        [DataMember(Name="generationClient", EmitDefaultValue=false)]
        public bool? GenerationClient { get; set; }

        /// <summary>
        /// Gets or Sets Redacteur
        /// </summary>
        [DataMember(Name="redacteur", EmitDefaultValue=false)]
        public string Redacteur { get; set; }

        /// <summary>
        /// Gets or Sets FichierSiMajDate
        /// </summary>
        [DataMember(Name="fichierSiMajDate", EmitDefaultValue=false)]
        public string FichierSiMajDate { get; set; }

        /// <summary>
        /// Gets or Sets RequisitionType
        /// </summary>
        [DataMember(Name="requisitionType", EmitDefaultValue=false)]
        public JsonRequisitionType RequisitionType { get; set; }

        /// <summary>
        /// Gets or Sets RequisitionInitialeId
        /// </summary>
        [DataMember(Name="requisitionInitialeId", EmitDefaultValue=false)]
        public decimal? RequisitionInitialeId { get; set; }

        /// <summary>
        /// Gets or Sets RiIntegrationDate
        /// </summary>
        [DataMember(Name="riIntegrationDate", EmitDefaultValue=false)]
        public string RiIntegrationDate { get; set; }

        /// <summary>
        /// Gets or Sets EtatDonneesLitterales
        /// </summary>
        [DataMember(Name="etatDonneesLitterales", EmitDefaultValue=false)]
        public JsonEtatDonneesLitterales EtatDonneesLitterales { get; set; }

        /// <summary>
        /// Gets or Sets Data
        /// </summary>
        [DataMember(Name="data", EmitDefaultValue=false)]
        public JsonProduitPlaneteData Data { get; set; }

        /// <summary>
        /// Gets or Sets ModeExpert
        /// </summary>
        [DataMember(Name="modeExpert", EmitDefaultValue=false)]
        public bool? ModeExpert { get; set; }

        /// <summary>
        /// Gets or Sets SituationDate
        /// </summary>
        [DataMember(Name="situationDate", EmitDefaultValue=false)]
        public string SituationDate { get; set; }

        /// <summary>
        /// Gets or Sets DepotExonerationCsi
        /// </summary>
        [DataMember(Name="depotExonerationCsi", EmitDefaultValue=false)]
        public bool? DepotExonerationCsi { get; set; }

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
        /// Gets or Sets DepotId
        /// </summary>
        [DataMember(Name="depotId", EmitDefaultValue=false)]
        public decimal? DepotId { get; set; }

        /// <summary>
        /// Gets or Sets MontantCsi
        /// </summary>
        [DataMember(Name="montantCsi", EmitDefaultValue=false)]
        public decimal? MontantCsi { get; set; }

        /// <summary>
        /// Gets or Sets MontantDroits
        /// </summary>
        [DataMember(Name="montantDroits", EmitDefaultValue=false)]
        public decimal? MontantDroits { get; set; }

        /// <summary>
        /// Gets or Sets DepotV2Situation
        /// </summary>
        [DataMember(Name="depotV2Situation", EmitDefaultValue=false)]
        public JsonDepotV2Situation DepotV2Situation { get; set; }

        /// <summary>
        /// Gets or Sets ProduitIdFils
        /// </summary>
        [DataMember(Name="produitIdFils", EmitDefaultValue=false)]
        public decimal? ProduitIdFils { get; set; }

        /// <summary>
        /// Gets or Sets ElementId
        /// </summary>
        [DataMember(Name="elementId", EmitDefaultValue=false)]
        public decimal? ElementId { get; set; }

        /// <summary>
        /// Gets or Sets DepotIdLien
        /// </summary>
        [DataMember(Name="depotIdLien", EmitDefaultValue=false)]
        public decimal? DepotIdLien { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump with one "  Name: value" line per property, in declaration
            // order, between a class header line and a closing brace. A single StringBuilder
            // collects the more than two hundred appends without making a new string for each.
            // Append(object) writes nothing for null, so an unset property shows as "  Name: "
            // with an empty value, which looks the same as an empty string.
            StringBuilder sb = new StringBuilder();
            // The header uses the class name as a literal, so it reads "JsonProduitPlanete" even
            // for a derived-class instance.
            sb.Append("class JsonProduitPlanete {\n");
            // StringBuilder has no Append(decimal?) overload, so a nullable decimal goes through
            // Append(object) and prints via decimal.ToString under the current culture. For
            // example, 1234.5m shows as "1234.5" under an English culture and "1234,5" under a
            // French one. The output is for reading in logs, not for parsing back.
            sb.Append("  ProduitPlaneteId: ").Append(ProduitPlaneteId).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  Identifiant: ").Append(Identifiant).Append("\n");
            // Nested objects show whatever their own ToString returns. If that text spans several
            // lines, it is inserted as is, without extra indentation.
            sb.Append("  Reference: ").Append(Reference).Append("\n");
            sb.Append("  ReferencePerval: ").Append(ReferencePerval).Append("\n");
            sb.Append("  AvantProduitId: ").Append(AvantProduitId).Append("\n");
            // Strings are appended verbatim, with no quoting or escaping. A Libelle containing
            // "\n" therefore breaks the one-line-per-property layout, and an empty string looks
            // identical to null.
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  DepotSituationType: ").Append(DepotSituationType).Append("\n");
            sb.Append("  RequiSituationType: ").Append(RequiSituationType).Append("\n");
            sb.Append("  DemandeCopieSituationType: ").Append(DemandeCopieSituationType).Append("\n");
            sb.Append("  PervalSituation: ").Append(PervalSituation).Append("\n");
            // Situation objects appear only as their ToString text, which need not match the JSON
            // that ToJson produces for them.
            sb.Append("  CopieSituation: ").Append(CopieSituation).Append("\n");
            sb.Append("  SituationLibelle: ").Append(SituationLibelle).Append("\n");
            sb.Append("  SituationEnCoursDate: ").Append(SituationEnCoursDate).Append("\n");
            sb.Append("  CreationDate: ").Append(CreationDate).Append("\n");
            sb.Append("  FinDate: ").Append(FinDate).Append("\n");
            sb.Append("  RequisitionCertificationDate: ").Append(RequisitionCertificationDate).Append("\n");
            sb.Append("  RequisitionReference: ").Append(RequisitionReference).Append("\n");
            sb.Append("  DemandeAopVirementIdentifiant: ").Append(DemandeAopVirementIdentifiant).Append("\n");
            sb.Append("  FichierGenereNom: ").Append(FichierGenereNom).Append("\n");
            sb.Append("  DemandeAopXmlFichierNom: ").Append(DemandeAopXmlFichierNom).Append("\n");
            sb.Append("  RecuAopXmlFichierNom: ").Append(RecuAopXmlFichierNom).Append("\n");
            sb.Append("  RecuAopIdentifiant: ").Append(RecuAopIdentifiant).Append("\n");
            sb.Append("  VirementNumero: ").Append(VirementNumero).Append("\n");
            // Montant is already text, so unlike the decimal amounts it is printed exactly as
            // stored, with no culture formatting.
            sb.Append("  Montant: ").Append(Montant).Append("\n");
            sb.Append("  RecuAopLibelle: ").Append(RecuAopLibelle).Append("\n");
            sb.Append("  VirementDate: ").Append(VirementDate).Append("\n");
            sb.Append("  ExterneReference: ").Append(ExterneReference).Append("\n");
            sb.Append("  FormaliteId: ").Append(FormaliteId).Append("\n");
            sb.Append("  BureauSpfId: ").Append(BureauSpfId).Append("\n");
            sb.Append("  VirementDemandeDate: ").Append(VirementDemandeDate).Append("\n");
            sb.Append("  Responsable: ").Append(Responsable).Append("\n");
            sb.Append("  SagesCode: ").Append(SagesCode).Append("\n");
            sb.Append("  VirementDemandeClientNumero: ").Append(VirementDemandeClientNumero).Append("\n");
            sb.Append("  VirementDemandeMontant: ").Append(VirementDemandeMontant).Append("\n");
            sb.Append("  VirementDemandeAffaire: ").Append(VirementDemandeAffaire).Append("\n");
            sb.Append("  VirementDemandeLibelle: ").Append(VirementDemandeLibelle).Append("\n");
            // A bool? value prints as "True" or "False" through bool.ToString, and as nothing when
            // null.
            sb.Append("  RequisitionComplementaire: ").Append(RequisitionComplementaire).Append("\n");
            sb.Append("  RefusLibelle: ").Append(RefusLibelle).Append("\n");
            sb.Append("  RefusCause: ").Append(RefusCause).Append("\n");
            sb.Append("  ProduitValide: ").Append(ProduitValide).Append("\n");
            // Decimal amounts print with their stored scale: 12.50m shows as "12.50" and 12.5m as
            // "12.5". Equals treats these as equal, so two equal records can give different
            // ToString output.
            sb.Append("  DepotMontantDroits: ").Append(DepotMontantDroits).Append("\n");
            sb.Append("  ConservateurSalaireMontant: ").Append(ConservateurSalaireMontant).Append("\n");
            sb.Append("  CoutTotal: ").Append(CoutTotal).Append("\n");
            sb.Append("  FraisRenvoi: ").Append(FraisRenvoi).Append("\n");
            sb.Append("  RequisitionFichierDate: ").Append(RequisitionFichierDate).Append("\n");
            sb.Append("  TeleactesVersion: ").Append(TeleactesVersion).Append("\n");
            sb.Append("  DemandeAopMemo: ").Append(DemandeAopMemo).Append("\n");
            sb.Append("  MessageId: ").Append(MessageId).Append("\n");
            sb.Append("  EtiquetteEditee: ").Append(EtiquetteEditee).Append("\n");
            sb.Append("  EtiquetteEditionDate: ").Append(EtiquetteEditionDate).Append("\n");
            sb.Append("  FluxEnvoiDate: ").Append(FluxEnvoiDate).Append("\n");
            sb.Append("  ReceptionRiArDate: ").Append(ReceptionRiArDate).Append("\n");
            sb.Append("  DepotPrimaire: ").Append(DepotPrimaire).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  AvantContratDate: ").Append(AvantContratDate).Append("\n");
            sb.Append("  FactureEditee: ").Append(FactureEditee).Append("\n");
            sb.Append("  FactureEditionDate: ").Append(FactureEditionDate).Append("\n");
            sb.Append("  GenerationClient: ").Append(GenerationClient).Append("\n");
            sb.Append("  Redacteur: ").Append(Redacteur).Append("\n");
            sb.Append("  FichierSiMajDate: ").Append(FichierSiMajDate).Append("\n");
            sb.Append("  RequisitionType: ").Append(RequisitionType).Append("\n");
            sb.Append("  RequisitionInitialeId: ").Append(RequisitionInitialeId).Append("\n");
            sb.Append("  RiIntegrationDate: ").Append(RiIntegrationDate).Append("\n");
            sb.Append("  EtatDonneesLitterales: ").Append(EtatDonneesLitterales).Append("\n");
            // Data prints through its own ToString, and only when it is non-null.
            sb.Append("  Data: ").Append(Data).Append("\n");
            sb.Append("  ModeExpert: ").Append(ModeExpert).Append("\n");
            sb.Append("  SituationDate: ").Append(SituationDate).Append("\n");
            sb.Append("  DepotExonerationCsi: ").Append(DepotExonerationCsi).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("  DepotId: ").Append(DepotId).Append("\n");
            sb.Append("  MontantCsi: ").Append(MontantCsi).Append("\n");
            sb.Append("  MontantDroits: ").Append(MontantDroits).Append("\n");
            sb.Append("  DepotV2Situation: ").Append(DepotV2Situation).Append("\n");
            sb.Append("  ProduitIdFils: ").Append(ProduitIdFils).Append("\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
            // The last property still gets its own "\n", so the closing brace always sits on its
            // own line.
            sb.Append("  DepotIdLien: ").Append(DepotIdLien).Append("\n");
            sb.Append("}\n");
            // The returned text always ends with "}\n", so a caller writing it to a log gets a
            // trailing newline.
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes through Newtonsoft.Json rather than ToString, so it honours the
            // [DataMember] names and omits null properties. Decimals are written in invariant
            // form, such as 1234.5, whatever the current culture. Formatting.Indented adds line
            // breaks and spaces for display, so a caller needing compact JSON must call
            // JsonConvert itself. No settings are passed, so any JsonConvert.DefaultSettings set
            // by the process also apply. The method is virtual, so a derived class can replace it.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null both for a null argument and for any object that is not a
            // JsonProduitPlanete, and the typed overload turns that null into false. Comparing
            // with a string or a boxed number therefore returns false rather than throwing. A
            // derived-class instance passes the cast and is compared on these eighty properties
            // only.
            return this.Equals(input as JsonProduitPlanete);
        }

        /// <summary>
        /// Returns true if JsonProduitPlanete instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonProduitPlanete to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonProduitPlanete input)
        {
            // The class does not overload ==, so this is a reference test and cannot recurse into
            // Equals. Passing the same instance is not short-cut: it walks every clause below, and
            // each succeeds at its first == test.
            if (input == null)
                return false;

            // Each clause accepts a property when == already holds, or when the left value is
            // non-null and its Equals accepts the right one. && stops at the first failing clause,
            // in declaration order. For strings == compares text ordinally and case-sensitively,
            // so "Abc" and "abc" differ. For decimal? and bool? it is a lifted test, true when
            // both are null or both hold equal values. For nested object types it is a reference
            // test unless those types overload it, after which their Equals decides. For string
            // and nullable properties, a null on one side and a value on the other fails.
            return 
                (
                    this.ProduitPlaneteId == input.ProduitPlaneteId ||
                    (this.ProduitPlaneteId != null &&
                    this.ProduitPlaneteId.Equals(input.ProduitPlaneteId))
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
                    this.Identifiant == input.Identifiant ||
                    (this.Identifiant != null &&
                    this.Identifiant.Equals(input.Identifiant))
                ) && 
                (
                    this.Reference == input.Reference ||
                    (this.Reference != null &&
                    this.Reference.Equals(input.Reference))
                ) && 
                (
                    this.ReferencePerval == input.ReferencePerval ||
                    (this.ReferencePerval != null &&
                    this.ReferencePerval.Equals(input.ReferencePerval))
                ) && 
                (
                    this.AvantProduitId == input.AvantProduitId ||
                    (this.AvantProduitId != null &&
                    this.AvantProduitId.Equals(input.AvantProduitId))
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    this.DepotSituationType == input.DepotSituationType ||
                    (this.DepotSituationType != null &&
                    this.DepotSituationType.Equals(input.DepotSituationType))
                ) && 
                (
                    this.RequiSituationType == input.RequiSituationType ||
                    (this.RequiSituationType != null &&
                    this.RequiSituationType.Equals(input.RequiSituationType))
                ) && 
                (
                    this.DemandeCopieSituationType == input.DemandeCopieSituationType ||
                    (this.DemandeCopieSituationType != null &&
                    this.DemandeCopieSituationType.Equals(input.DemandeCopieSituationType))
                ) && 
                (
                    this.PervalSituation == input.PervalSituation ||
                    (this.PervalSituation != null &&
                    this.PervalSituation.Equals(input.PervalSituation))
                ) && 
                (
                    this.CopieSituation == input.CopieSituation ||
                    (this.CopieSituation != null &&
                    this.CopieSituation.Equals(input.CopieSituation))
                ) && 
                (
                    this.SituationLibelle == input.SituationLibelle ||
                    (this.SituationLibelle != null &&
                    this.SituationLibelle.Equals(input.SituationLibelle))
                ) && 
                (
                    this.SituationEnCoursDate == input.SituationEnCoursDate ||
                    (this.SituationEnCoursDate != null &&
                    this.SituationEnCoursDate.Equals(input.SituationEnCoursDate))
                ) && 
                (
                    this.CreationDate == input.CreationDate ||
                    (this.CreationDate != null &&
                    this.CreationDate.Equals(input.CreationDate))
                ) && 
                (
                    this.FinDate == input.FinDate ||
                    (this.FinDate != null &&
                    this.FinDate.Equals(input.FinDate))
                ) && 
                (
                    this.RequisitionCertificationDate == input.RequisitionCertificationDate ||
                    (this.RequisitionCertificationDate != null &&
                    this.RequisitionCertificationDate.Equals(input.RequisitionCertificationDate))
                ) && 
                (
                    this.RequisitionReference == input.RequisitionReference ||
                    (this.RequisitionReference != null &&
                    this.RequisitionReference.Equals(input.RequisitionReference))
                ) && 
                (
                    this.DemandeAopVirementIdentifiant == input.DemandeAopVirementIdentifiant ||
                    (this.DemandeAopVirementIdentifiant != null &&
                    this.DemandeAopVirementIdentifiant.Equals(input.DemandeAopVirementIdentifiant))
                ) && 
                (
                    this.FichierGenereNom == input.FichierGenereNom ||
                    (this.FichierGenereNom != null &&
                    this.FichierGenereNom.Equals(input.FichierGenereNom))
                ) && 
                (
                    this.DemandeAopXmlFichierNom == input.DemandeAopXmlFichierNom ||
                    (this.DemandeAopXmlFichierNom != null &&
                    this.DemandeAopXmlFichierNom.Equals(input.DemandeAopXmlFichierNom))
                ) && 
                (
                    this.RecuAopXmlFichierNom == input.RecuAopXmlFichierNom ||
                    (this.RecuAopXmlFichierNom != null &&
                    this.RecuAopXmlFichierNom.Equals(input.RecuAopXmlFichierNom))
                ) && 
                (
                    this.RecuAopIdentifiant == input.RecuAopIdentifiant ||
                    (this.RecuAopIdentifiant != null &&
                    this.RecuAopIdentifiant.Equals(input.RecuAopIdentifiant))
                ) && 
                (
                    this.VirementNumero == input.VirementNumero ||
                    (this.VirementNumero != null &&
                    this.VirementNumero.Equals(input.VirementNumero))
                ) && 
                (
                    this.Montant == input.Montant ||
                    (this.Montant != null &&
                    this.Montant.Equals(input.Montant))
                ) && 
                (
                    this.RecuAopLibelle == input.RecuAopLibelle ||
                    (this.RecuAopLibelle != null &&
                    this.RecuAopLibelle.Equals(input.RecuAopLibelle))
                ) && 
                (
                    this.VirementDate == input.VirementDate ||
                    (this.VirementDate != null &&
                    this.VirementDate.Equals(input.VirementDate))
                ) && 
                (
                    this.ExterneReference == input.ExterneReference ||
                    (this.ExterneReference != null &&
                    this.ExterneReference.Equals(input.ExterneReference))
                ) && 
                (
                    this.FormaliteId == input.FormaliteId ||
                    (this.FormaliteId != null &&
                    this.FormaliteId.Equals(input.FormaliteId))
                ) && 
                (
                    this.BureauSpfId == input.BureauSpfId ||
                    (this.BureauSpfId != null &&
                    this.BureauSpfId.Equals(input.BureauSpfId))
                ) && 
                (
                    this.VirementDemandeDate == input.VirementDemandeDate ||
                    (this.VirementDemandeDate != null &&
                    this.VirementDemandeDate.Equals(input.VirementDemandeDate))
                ) && 
                (
                    this.Responsable == input.Responsable ||
                    (this.Responsable != null &&
                    this.Responsable.Equals(input.Responsable))
                ) && 
                (
                    this.SagesCode == input.SagesCode ||
                    (this.SagesCode != null &&
                    this.SagesCode.Equals(input.SagesCode))
                ) && 
                (
                    this.VirementDemandeClientNumero == input.VirementDemandeClientNumero ||
                    (this.VirementDemandeClientNumero != null &&
                    this.VirementDemandeClientNumero.Equals(input.VirementDemandeClientNumero))
                ) && 
                (
                    this.VirementDemandeMontant == input.VirementDemandeMontant ||
                    (this.VirementDemandeMontant != null &&
                    this.VirementDemandeMontant.Equals(input.VirementDemandeMontant))
                ) && 
                (
                    this.VirementDemandeAffaire == input.VirementDemandeAffaire ||
                    (this.VirementDemandeAffaire != null &&
                    this.VirementDemandeAffaire.Equals(input.VirementDemandeAffaire))
                ) && 
                (
                    this.VirementDemandeLibelle == input.VirementDemandeLibelle ||
                    (this.VirementDemandeLibelle != null &&
                    this.VirementDemandeLibelle.Equals(input.VirementDemandeLibelle))
                ) && 
                (
                    this.RequisitionComplementaire == input.RequisitionComplementaire ||
                    (this.RequisitionComplementaire != null &&
                    this.RequisitionComplementaire.Equals(input.RequisitionComplementaire))
                ) && 
                (
                    this.RefusLibelle == input.RefusLibelle ||
                    (this.RefusLibelle != null &&
                    this.RefusLibelle.Equals(input.RefusLibelle))
                ) && 
                (
                    this.RefusCause == input.RefusCause ||
                    (this.RefusCause != null &&
                    this.RefusCause.Equals(input.RefusCause))
                ) && 
                (
                    this.ProduitValide == input.ProduitValide ||
                    (this.ProduitValide != null &&
                    this.ProduitValide.Equals(input.ProduitValide))
                ) && 
                (
                    this.DepotMontantDroits == input.DepotMontantDroits ||
                    (this.DepotMontantDroits != null &&
                    this.DepotMontantDroits.Equals(input.DepotMontantDroits))
                ) && 
                (
                    this.ConservateurSalaireMontant == input.ConservateurSalaireMontant ||
                    (this.ConservateurSalaireMontant != null &&
                    this.ConservateurSalaireMontant.Equals(input.ConservateurSalaireMontant))
                ) && 
                (
                    this.CoutTotal == input.CoutTotal ||
                    (this.CoutTotal != null &&
                    this.CoutTotal.Equals(input.CoutTotal))
                ) && 
                (
                    this.FraisRenvoi == input.FraisRenvoi ||
                    (this.FraisRenvoi != null &&
                    this.FraisRenvoi.Equals(input.FraisRenvoi))
                ) && 
                (
                    this.RequisitionFichierDate == input.RequisitionFichierDate ||
                    (this.RequisitionFichierDate != null &&
                    this.RequisitionFichierDate.Equals(input.RequisitionFichierDate))
                ) && 
                (
                    this.TeleactesVersion == input.TeleactesVersion ||
                    (this.TeleactesVersion != null &&
                    this.TeleactesVersion.Equals(input.TeleactesVersion))
                ) && 
                (
                    this.DemandeAopMemo == input.DemandeAopMemo ||
                    (this.DemandeAopMemo != null &&
                    this.DemandeAopMemo.Equals(input.DemandeAopMemo))
                ) && 
                (
                    this.MessageId == input.MessageId ||
                    (this.MessageId != null &&
                    this.MessageId.Equals(input.MessageId))
                ) && 
                (
                    this.EtiquetteEditee == input.EtiquetteEditee ||
                    (this.EtiquetteEditee != null &&
                    this.EtiquetteEditee.Equals(input.EtiquetteEditee))
                ) && 
                (
                    this.EtiquetteEditionDate == input.EtiquetteEditionDate ||
                    (this.EtiquetteEditionDate != null &&
                    this.EtiquetteEditionDate.Equals(input.EtiquetteEditionDate))
                ) && 
                (
                    this.FluxEnvoiDate == input.FluxEnvoiDate ||
                    (this.FluxEnvoiDate != null &&
                    this.FluxEnvoiDate.Equals(input.FluxEnvoiDate))
                ) && 
                (
                    this.ReceptionRiArDate == input.ReceptionRiArDate ||
                    (this.ReceptionRiArDate != null &&
                    this.ReceptionRiArDate.Equals(input.ReceptionRiArDate))
                ) && 
                (
                    this.DepotPrimaire == input.DepotPrimaire ||
                    (this.DepotPrimaire != null &&
                    this.DepotPrimaire.Equals(input.DepotPrimaire))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.AvantContratDate == input.AvantContratDate ||
                    (this.AvantContratDate != null &&
                    this.AvantContratDate.Equals(input.AvantContratDate))
                ) && 
                (
                    this.FactureEditee == input.FactureEditee ||
                    (this.FactureEditee != null &&
                    this.FactureEditee.Equals(input.FactureEditee))
                ) && 
                (
                    this.FactureEditionDate == input.FactureEditionDate ||
                    (this.FactureEditionDate != null &&
                    this.FactureEditionDate.Equals(input.FactureEditionDate))
                ) && 
                (
                    this.GenerationClient == input.GenerationClient ||
                    (this.GenerationClient != null &&
                    this.GenerationClient.Equals(input.GenerationClient))
                ) && 
                (
                    this.Redacteur == input.Redacteur ||
                    (this.Redacteur != null &&
                    this.Redacteur.Equals(input.Redacteur))
                ) && 
                (
                    this.FichierSiMajDate == input.FichierSiMajDate ||
                    (this.FichierSiMajDate != null &&
                    this.FichierSiMajDate.Equals(input.FichierSiMajDate))
                ) && 
                (
                    this.RequisitionType == input.RequisitionType ||
                    (this.RequisitionType != null &&
                    this.RequisitionType.Equals(input.RequisitionType))
                ) && 
                (
                    this.RequisitionInitialeId == input.RequisitionInitialeId ||
                    (this.RequisitionInitialeId != null &&
                    this.RequisitionInitialeId.Equals(input.RequisitionInitialeId))
                ) && 
                (
                    this.RiIntegrationDate == input.RiIntegrationDate ||
                    (this.RiIntegrationDate != null &&
                    this.RiIntegrationDate.Equals(input.RiIntegrationDate))
                ) && 
                (
                    this.EtatDonneesLitterales == input.EtatDonneesLitterales ||
                    (this.EtatDonneesLitterales != null &&
                    this.EtatDonneesLitterales.Equals(input.EtatDonneesLitterales))
                ) && 
                (
                    this.Data == input.Data ||
                    (this.Data != null &&
                    this.Data.Equals(input.Data))
                ) && 
                (
                    this.ModeExpert == input.ModeExpert ||
                    (this.ModeExpert != null &&
                    this.ModeExpert.Equals(input.ModeExpert))
                ) && 
                (
                    this.SituationDate == input.SituationDate ||
                    (this.SituationDate != null &&
                    this.SituationDate.Equals(input.SituationDate))
                ) && 
                (
                    this.DepotExonerationCsi == input.DepotExonerationCsi ||
                    (this.DepotExonerationCsi != null &&
                    this.DepotExonerationCsi.Equals(input.DepotExonerationCsi))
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
                    this.DepotId == input.DepotId ||
                    (this.DepotId != null &&
                    this.DepotId.Equals(input.DepotId))
                ) && 
                (
                    this.MontantCsi == input.MontantCsi ||
                    (this.MontantCsi != null &&
                    this.MontantCsi.Equals(input.MontantCsi))
                ) && 
                (
                    this.MontantDroits == input.MontantDroits ||
                    (this.MontantDroits != null &&
                    this.MontantDroits.Equals(input.MontantDroits))
                ) && 
                (
                    this.DepotV2Situation == input.DepotV2Situation ||
                    (this.DepotV2Situation != null &&
                    this.DepotV2Situation.Equals(input.DepotV2Situation))
                ) && 
                (
                    this.ProduitIdFils == input.ProduitIdFils ||
                    (this.ProduitIdFils != null &&
                    this.ProduitIdFils.Equals(input.ProduitIdFils))
                ) && 
                (
                    this.ElementId == input.ElementId ||
                    (this.ElementId != null &&
                    this.ElementId.Equals(input.ElementId))
                ) && 
                (
                    this.DepotIdLien == input.DepotIdLien ||
                    (this.DepotIdLien != null &&
                    this.DepotIdLien.Equals(input.DepotIdLien))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked makes the int arithmetic wrap instead of throwing OverflowException when
            // the project compiles with overflow checking on. Overflow is expected here, since a
            // single string hash can already be near int.MaxValue before it is multiplied by 59.
            // Without enough room, even 41 × 59^5 is about 29 billion, far past the int range.
            unchecked // Overflow is fine, just wrap
            {
                // An all-null record returns this seed of 41 unchanged, because none of the steps
                // below runs. Each non-null property then applies hash = hash × 59 + propertyHash,
                // so where a property sits in this sequence affects the result.
                int hashCode = 41;
                // With only ProduitPlaneteId set, to a value whose hash is h, the result is 41 ×
                // 59 + h = 2419 + h. A null property is skipped entirely rather than mixed in as
                // zero. A record with only DossierId = x therefore hashes the same as one with
                // only ProduitPlaneteId = x, and Equals still tells them apart.
                if (this.ProduitPlaneteId != null)
                    hashCode = hashCode * 59 + this.ProduitPlaneteId.GetHashCode();
                // Two set properties chain: ProduitPlaneteId with hash h1 and DossierId with hash
                // h2 give (2419 + h1) × 59 + h2, wrapped to 32 bits.
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                // The same multiply-and-add step repeats for each property in declaration order.
                // Reordering these blocks changes every hash value but keeps the method consistent
                // with Equals, as long as the same set of properties is covered.
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.Identifiant != null)
                    hashCode = hashCode * 59 + this.Identifiant.GetHashCode();
                // Nested objects contribute their own GetHashCode. The rule that equal records
                // hash alike holds only if equal nested objects also hash alike, which depends on
                // those classes.
                if (this.Reference != null)
                    hashCode = hashCode * 59 + this.Reference.GetHashCode();
                if (this.ReferencePerval != null)
                    hashCode = hashCode * 59 + this.ReferencePerval.GetHashCode();
                if (this.AvantProduitId != null)
                    hashCode = hashCode * 59 + this.AvantProduitId.GetHashCode();
                // String hashes come from string.GetHashCode, which on .NET Core and later varies
                // from one process to the next. The result of this method must therefore not be
                // stored, sent or compared across runs; it is only for in-process dictionaries and
                // sets.
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.DepotSituationType != null)
                    hashCode = hashCode * 59 + this.DepotSituationType.GetHashCode();
                if (this.RequiSituationType != null)
                    hashCode = hashCode * 59 + this.RequiSituationType.GetHashCode();
                if (this.DemandeCopieSituationType != null)
                    hashCode = hashCode * 59 + this.DemandeCopieSituationType.GetHashCode();
                if (this.PervalSituation != null)
                    hashCode = hashCode * 59 + this.PervalSituation.GetHashCode();
                if (this.CopieSituation != null)
                    hashCode = hashCode * 59 + this.CopieSituation.GetHashCode();
                if (this.SituationLibelle != null)
                    hashCode = hashCode * 59 + this.SituationLibelle.GetHashCode();
                if (this.SituationEnCoursDate != null)
                    hashCode = hashCode * 59 + this.SituationEnCoursDate.GetHashCode();
                if (this.CreationDate != null)
                    hashCode = hashCode * 59 + this.CreationDate.GetHashCode();
                if (this.FinDate != null)
                    hashCode = hashCode * 59 + this.FinDate.GetHashCode();
                if (this.RequisitionCertificationDate != null)
                    hashCode = hashCode * 59 + this.RequisitionCertificationDate.GetHashCode();
                if (this.RequisitionReference != null)
                    hashCode = hashCode * 59 + this.RequisitionReference.GetHashCode();
                // decimal.GetHashCode gives numerically equal values the same hash, so 12.5m and
                // 12.50m contribute alike. This matches Equals, which also treats them as equal.
                if (this.DemandeAopVirementIdentifiant != null)
                    hashCode = hashCode * 59 + this.DemandeAopVirementIdentifiant.GetHashCode();
                if (this.FichierGenereNom != null)
                    hashCode = hashCode * 59 + this.FichierGenereNom.GetHashCode();
                if (this.DemandeAopXmlFichierNom != null)
                    hashCode = hashCode * 59 + this.DemandeAopXmlFichierNom.GetHashCode();
                if (this.RecuAopXmlFichierNom != null)
                    hashCode = hashCode * 59 + this.RecuAopXmlFichierNom.GetHashCode();
                // A null decimal? contributes nothing, while a set one, even 0m, always takes
                // part. With only RecuAopIdentifiant = 0m the result is 2419 plus the hash of 0m,
                // not 41.
                if (this.RecuAopIdentifiant != null)
                    hashCode = hashCode * 59 + this.RecuAopIdentifiant.GetHashCode();
                if (this.VirementNumero != null)
                    hashCode = hashCode * 59 + this.VirementNumero.GetHashCode();
                // Montant hashes its text, matching the exact-text comparison Equals applies to
                // it.
                if (this.Montant != null)
                    hashCode = hashCode * 59 + this.Montant.GetHashCode();
                if (this.RecuAopLibelle != null)
                    hashCode = hashCode * 59 + this.RecuAopLibelle.GetHashCode();
                if (this.VirementDate != null)
                    hashCode = hashCode * 59 + this.VirementDate.GetHashCode();
                if (this.ExterneReference != null)
                    hashCode = hashCode * 59 + this.ExterneReference.GetHashCode();
                if (this.FormaliteId != null)
                    hashCode = hashCode * 59 + this.FormaliteId.GetHashCode();
                if (this.BureauSpfId != null)
                    hashCode = hashCode * 59 + this.BureauSpfId.GetHashCode();
                if (this.VirementDemandeDate != null)
                    hashCode = hashCode * 59 + this.VirementDemandeDate.GetHashCode();
                if (this.Responsable != null)
                    hashCode = hashCode * 59 + this.Responsable.GetHashCode();
                if (this.SagesCode != null)
                    hashCode = hashCode * 59 + this.SagesCode.GetHashCode();
                if (this.VirementDemandeClientNumero != null)
                    hashCode = hashCode * 59 + this.VirementDemandeClientNumero.GetHashCode();
                if (this.VirementDemandeMontant != null)
                    hashCode = hashCode * 59 + this.VirementDemandeMontant.GetHashCode();
                if (this.VirementDemandeAffaire != null)
                    hashCode = hashCode * 59 + this.VirementDemandeAffaire.GetHashCode();
                if (this.VirementDemandeLibelle != null)
                    hashCode = hashCode * 59 + this.VirementDemandeLibelle.GetHashCode();
                // A bool contributes 1 for true and 0 for false, but false still changes the
                // result, because the running value is multiplied by 59 before the 0 is added.
                // With only RequisitionComplementaire set, false gives 2419, true gives 2420, and
                // unset gives 41.
                if (this.RequisitionComplementaire != null)
                    hashCode = hashCode * 59 + this.RequisitionComplementaire.GetHashCode();
                if (this.RefusLibelle != null)
                    hashCode = hashCode * 59 + this.RefusLibelle.GetHashCode();
                if (this.RefusCause != null)
                    hashCode = hashCode * 59 + this.RefusCause.GetHashCode();
                if (this.ProduitValide != null)
                    hashCode = hashCode * 59 + this.ProduitValide.GetHashCode();
                if (this.DepotMontantDroits != null)
                    hashCode = hashCode * 59 + this.DepotMontantDroits.GetHashCode();
                if (this.ConservateurSalaireMontant != null)
                    hashCode = hashCode * 59 + this.ConservateurSalaireMontant.GetHashCode();
                if (this.CoutTotal != null)
                    hashCode = hashCode * 59 + this.CoutTotal.GetHashCode();
                if (this.FraisRenvoi != null)
                    hashCode = hashCode * 59 + this.FraisRenvoi.GetHashCode();
                if (this.RequisitionFichierDate != null)
                    hashCode = hashCode * 59 + this.RequisitionFichierDate.GetHashCode();
                if (this.TeleactesVersion != null)
                    hashCode = hashCode * 59 + this.TeleactesVersion.GetHashCode();
                if (this.DemandeAopMemo != null)
                    hashCode = hashCode * 59 + this.DemandeAopMemo.GetHashCode();
                if (this.MessageId != null)
                    hashCode = hashCode * 59 + this.MessageId.GetHashCode();
                // Because flags hash as 0 or 1, records differing only in which single flag is
                // true can share a hash. For example, only EtiquetteEditee = true and only
                // FactureEditee = true both give 2420, and Equals separates them.
                if (this.EtiquetteEditee != null)
                    hashCode = hashCode * 59 + this.EtiquetteEditee.GetHashCode();
                if (this.EtiquetteEditionDate != null)
                    hashCode = hashCode * 59 + this.EtiquetteEditionDate.GetHashCode();
                if (this.FluxEnvoiDate != null)
                    hashCode = hashCode * 59 + this.FluxEnvoiDate.GetHashCode();
                if (this.ReceptionRiArDate != null)
                    hashCode = hashCode * 59 + this.ReceptionRiArDate.GetHashCode();
                if (this.DepotPrimaire != null)
                    hashCode = hashCode * 59 + this.DepotPrimaire.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.AvantContratDate != null)
                    hashCode = hashCode * 59 + this.AvantContratDate.GetHashCode();
                if (this.FactureEditee != null)
                    hashCode = hashCode * 59 + this.FactureEditee.GetHashCode();
                if (this.FactureEditionDate != null)
                    hashCode = hashCode * 59 + this.FactureEditionDate.GetHashCode();
                if (this.GenerationClient != null)
                    hashCode = hashCode * 59 + this.GenerationClient.GetHashCode();
                if (this.Redacteur != null)
                    hashCode = hashCode * 59 + this.Redacteur.GetHashCode();
                if (this.FichierSiMajDate != null)
                    hashCode = hashCode * 59 + this.FichierSiMajDate.GetHashCode();
                if (this.RequisitionType != null)
                    hashCode = hashCode * 59 + this.RequisitionType.GetHashCode();
                if (this.RequisitionInitialeId != null)
                    hashCode = hashCode * 59 + this.RequisitionInitialeId.GetHashCode();
                if (this.RiIntegrationDate != null)
                    hashCode = hashCode * 59 + this.RiIntegrationDate.GetHashCode();
                if (this.EtatDonneesLitterales != null)
                    hashCode = hashCode * 59 + this.EtatDonneesLitterales.GetHashCode();
                // Data is hashed through its own GetHashCode at this point in the chain. The
                // object is mutable, so changing Data or any property of this record after using
                // the record as a HashSet entry or Dictionary key changes its hash, and the entry
                // can no longer be found.
                if (this.Data != null)
                    hashCode = hashCode * 59 + this.Data.GetHashCode();
                if (this.ModeExpert != null)
                    hashCode = hashCode * 59 + this.ModeExpert.GetHashCode();
                if (this.SituationDate != null)
                    hashCode = hashCode * 59 + this.SituationDate.GetHashCode();
                if (this.DepotExonerationCsi != null)
                    hashCode = hashCode * 59 + this.DepotExonerationCsi.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                // DepotId is hashed before MontantCsi, so the first value is multiplied by 59
                // before the second is added. Records with DepotId 1 and MontantCsi 2, versus
                // DepotId 2 and MontantCsi 1, therefore usually hash differently.
                if (this.DepotId != null)
                    hashCode = hashCode * 59 + this.DepotId.GetHashCode();
                if (this.MontantCsi != null)
                    hashCode = hashCode * 59 + this.MontantCsi.GetHashCode();
                if (this.MontantDroits != null)
                    hashCode = hashCode * 59 + this.MontantDroits.GetHashCode();
                if (this.DepotV2Situation != null)
                    hashCode = hashCode * 59 + this.DepotV2Situation.GetHashCode();
                if (this.ProduitIdFils != null)
                    hashCode = hashCode * 59 + this.ProduitIdFils.GetHashCode();
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
                // For the last property the value is returned with no final mixing. Records
                // differing only in DepotIdLien, both non-null, differ in hash by exactly the
                // difference of their DepotIdLien hashes, modulo 2^32.
                if (this.DepotIdLien != null)
                    hashCode = hashCode * 59 + this.DepotIdLien.GetHashCode();
                // Records that are equal by Equals reach this return with the same number,
                // provided nested types keep their own Equals and GetHashCode in step. The reverse
                // does not hold, so matching hashes alone prove nothing.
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
            // The iterator yields nothing, so any caller enumerating this method sees no
            // object-level errors whatever the values, including a record with all eighty
            // properties null. None of the properties carries a DataAnnotations attribute such as
            // [Required], so property-level checks find nothing either. The interface is
            // implemented explicitly, so the method is reached only through an IValidatableObject
            // reference, and validationContext is never read.
            yield break;
        }
    }
}
