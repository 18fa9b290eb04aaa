using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    public partial class JsonEtude : IEquatable<JsonEtude>, IValidatableObject
    {
        /// <summary>
        /// Taille Critique Actes en Mo
        /// </summary>
        /// <value>Taille Critique Actes en Mo</value>
        [DataMember(Name="micenTailleCritiqueActesEnMo", EmitDefaultValue=false)]
        public decimal? MicenTailleCritiqueActesEnMo { get; set; }

        /// <summary>
        /// Taille Maximale Acte Et Mention en Mo
        /// </summary>
        /// <value>Taille Maximale Acte Et Mention en Mo</value>
        [DataMember(Name="micenTailleMaximaleActeEtMentionEnMo", EmitDefaultValue=false)]
        public decimal? MicenTailleMaximaleActeEtMentionEnMo { get; set; }

        /// <summary>
        /// Gets or Sets ChoixMicenOrdreAnnexes
        /// </summary>
        [DataMember(Name="choixMicenOrdreAnnexes", EmitDefaultValue=false)]
        public JsonChoixMicenOrdreAnnexes ChoixMicenOrdreAnnexes { get; set; }

        /// <summary>
        /// Modification automatique des reférences de l&#39;acte dans les mentions
        /// </summary>
        /// <value>Modification automatique des reférences de l&#39;acte dans les mentions</value>
        [DataMember(Name="modificationReferencesAutomatiques", EmitDefaultValue=false)]
        public bool? ModificationReferencesAutomatiques { get; set; }

        /// <summary>
        /// URL de la nouvelle compta
        /// </summary>
        /// <value>URL de la nouvelle compta</value>
        [DataMember(Name="urlNouvelleCompta", EmitDefaultValue=false)]
        public string UrlNouvelleCompta { get; set; }

        /// <summary>
        /// Gets or Sets LogicielComptaType
        /// </summary>
        [DataMember(Name="logicielComptaType", EmitDefaultValue=false)]
        public JsonLogicielComptaType LogicielComptaType { get; set; }

        /// <summary>
        /// Chemin de Comptaxé
        /// </summary>
        /// <value>Chemin de Comptaxé</value>
        [DataMember(Name="cheminComptaxe", EmitDefaultValue=false)]
        public string CheminComptaxe { get; set; }

        /// <summary>
        /// Date sensible 1 alerte nb jours
        /// </summary>
        /// <value>Date sensible 1 alerte nb jours</value>
        [DataMember(Name="dateSensible1AlerteNbJours", EmitDefaultValue=false)]
        public decimal? DateSensible1AlerteNbJours { get; set; }

        /// <summary>
        /// Date sensible 1 libellé
        /// </summary>
        /// <value>Date sensible 1 libellé</value>
        [DataMember(Name="dateSensible1Libelle", EmitDefaultValue=false)]
        public string DateSensible1Libelle { get; set; }

        /// <summary>
        /// Date sensible 2 alerte nb jours
        /// </summary>
        /// <value>Date sensible 2 alerte nb jours</value>
        [DataMember(Name="dateSensible2AlerteNbJours", EmitDefaultValue=false)]
        public decimal? DateSensible2AlerteNbJours { get; set; }

        /// <summary>
        /// Date sensible 2 libellé
        /// </summary>
        /// <value>Date sensible 2 libellé</value>
        [DataMember(Name="dateSensible2Libelle", EmitDefaultValue=false)]
        public string DateSensible2Libelle { get; set; }

        /// <summary>
        /// Date sensible 3 alerte nb jours
        /// </summary>
        /// <value>Date sensible 3 alerte nb jours</value>
        [DataMember(Name="dateSensible3AlerteNbJours", EmitDefaultValue=false)]
        public decimal? DateSensible3AlerteNbJours { get; set; }

        /// <summary>
        /// Date sensible 3 libellé
        /// </summary>
        /// <value>Date sensible 3 libellé</value>
        [DataMember(Name="dateSensible3Libelle", EmitDefaultValue=false)]
        public string DateSensible3Libelle { get; set; }

        /// <summary>
        /// Dénomination utilisée lors de la création d&#39;un acte de notaire salarié
        /// </summary>
        /// <value>Dénomination utilisée lors de la création d&#39;un acte de notaire salarié</value>
        [DataMember(Name="denominationActeNotaireSalarie", EmitDefaultValue=false)]
        public string DenominationActeNotaireSalarie { get; set; }

        /// <summary>
        /// Répertoire où seront déplacés les documents en cas de rattachement d&#39;un acte diffé en dernière lettre d&#39;un acte répertorié
        /// </summary>
        /// <value>Répertoire où seront déplacés les documents en cas de rattachement d&#39;un acte diffé en dernière lettre d&#39;un acte répertorié</value>
        [DataMember(Name="repertoireDerniereLettreNumeroBis", EmitDefaultValue=false)]
        public string RepertoireDerniereLettreNumeroBis { get; set; }

        /// <summary>
        /// Gets or Sets PrototypeCourrierVueDefaut
        /// </summary>
        [DataMember(Name="prototypeCourrierVueDefaut", EmitDefaultValue=false)]
        public JsonVueType PrototypeCourrierVueDefaut { get; set; }

        /// <summary>
        /// Version de MICEN à utiliser pour l&#39;étude
        /// </summary>
        /// <value>Version de MICEN à utiliser pour l&#39;étude</value>
        [DataMember(Name="micenVersion", EmitDefaultValue=false)]
        public string MicenVersion { get; set; }

        /// <summary>
        /// Taille Notes en Mo
        /// </summary>
        /// <value>Taille Notes en Mo</value>
        [DataMember(Name="micenTailleNoteEnMo", EmitDefaultValue=false)]
        public decimal? MicenTailleNoteEnMo { get; set; }

        /// <summary>
        /// Envoi automatique de la date d&#39;envoi récupérée depuis l&#39;enveloppe Chorus retournée
        /// </summary>
        /// <value>Envoi automatique de la date d&#39;envoi récupérée depuis l&#39;enveloppe Chorus retournée</value>
        [DataMember(Name="dateEnvoiAutoGereDansProduits", EmitDefaultValue=false)]
        public bool? DateEnvoiAutoGereDansProduits { get; set; }

        /// <summary>
        /// Gets or Sets ComptabilisationMotsNuls
        /// </summary>
        [DataMember(Name="comptabilisationMotsNuls", EmitDefaultValue=false)]
        public JsonComptabilisationMotsNulsType ComptabilisationMotsNuls { get; set; }

        /// <summary>
        /// Gets or Sets TableauSignature
        /// </summary>
        [DataMember(Name="tableauSignature", EmitDefaultValue=false)]
        public JsonTableauSignatureType TableauSignature { get; set; }

        /// <summary>
        /// Hébergement géré par Airmail
        /// </summary>
        /// <value>Hébergement géré par Airmail</value>
        [DataMember(Name="hebergeSurCloud", EmitDefaultValue=false)]
        public bool? HebergeSurCloud { get; set; }

        /// <summary>
        /// Alerte modele 1 nb jours
        /// </summary>
        /// <value>Alerte modele 1 nb jours</value>
        [DataMember(Name="alerteModele1NbJours", EmitDefaultValue=false)]
        public decimal? AlerteModele1NbJours { get; set; }

        /// <summary>
        /// Heure de démarrage du traitement de MAJ des produits
        /// </summary>
        /// <value>Heure de démarrage du traitement de MAJ des produits</value>
        [DataMember(Name="majPdgTraitementHeureDemarrage", EmitDefaultValue=false)]
        public string MajPdgTraitementHeureDemarrage { get; set; }

        /// <summary>
        /// Heure de démarrage du traitement des 6èmes sens
        /// </summary>
        /// <value>Heure de démarrage du traitement des 6èmes sens</value>
        [DataMember(Name="sixiemeSensTraitementHeureDemarrage", EmitDefaultValue=false)]
        public string SixiemeSensTraitementHeureDemarrage { get; set; }

        /// <summary>
        /// Date et heure du prochain démarrage du traitement des 6èmes sens
        /// </summary>
        /// <value>Date et heure du prochain démarrage du traitement des 6èmes sens</value>
        [DataMember(Name="sixiemeSensTraitementProchainDemarrage", EmitDefaultValue=false)]
        public string SixiemeSensTraitementProchainDemarrage { get; set; }

        /// <summary>
        /// Gets or Sets SituationChoixParDefaut
        /// </summary>
        [DataMember(Name="situationChoixParDefaut", EmitDefaultValue=false)]
        public JsonSituationChoixParDefaut SituationChoixParDefaut { get; set; }

        /// <summary>
        /// Gets or Sets LotsDesignationAvecTantiemes
        /// </summary>
        [DataMember(Name="lotsDesignationAvecTantiemes", EmitDefaultValue=false)]
        public JsonDesignationLotsType LotsDesignationAvecTantiemes { get; set; }

        /// <summary>
        /// Gets or Sets RequisitionDefautTypeSuivi
        /// </summary>
        [DataMember(Name="requisitionDefautTypeSuivi", EmitDefaultValue=false)]
        public JsonRequisitionTypeSuivi RequisitionDefautTypeSuivi { get; set; }

        /// <summary>
        /// Gets or Sets ActeFormatageNbPages
        /// </summary>
        [DataMember(Name="acteFormatageNbPages", EmitDefaultValue=false)]
        public JsonActeFormatageNbPages ActeFormatageNbPages { get; set; }

        /// <summary>
        /// Confirmer le rendez-vous par SMS automatique
        /// </summary>
        /// <value>Confirmer le rendez-vous par SMS automatique</value>
        [DataMember(Name="airmailConfirmerRdvParSms", EmitDefaultValue=false)]
        public bool? AirmailConfirmerRdvParSms { get; set; }

        /// <summary>
        /// Message SMS de confirmation de rendez-vous
        /// </summary>
        /// <value>Message SMS de confirmation de rendez-vous</value>
        [DataMember(Name="airmailConfirmationRdvMessage", EmitDefaultValue=false)]
        public string AirmailConfirmationRdvMessage { get; set; }

        /// <summary>
        /// Rappeler au client les prochains rendez-vous par SMS 
        /// </summary>
        /// <value>Rappeler au client les prochains rendez-vous par SMS </value>
        [DataMember(Name="airmailRappelerRdvParSms", EmitDefaultValue=false)]
        public bool? AirmailRappelerRdvParSms { get; set; }

        /// <summary>
        /// Message de rappel du rendez-vous
        /// </summary>
        /// <value>Message de rappel du rendez-vous</value>
        [DataMember(Name="airmailRappelMessage", EmitDefaultValue=false)]
        public string AirmailRappelMessage { get; set; }

        /// <summary>
        /// Envoyer le rappel des SMS J-n jours avant
        /// </summary>
        /// <value>Envoyer le rappel des SMS J-n jours avant</value>
        [DataMember(Name="airmailRappelNbJour", EmitDefaultValue=false)]
        public decimal? AirmailRappelNbJour { get; set; }

        /// <summary>
        /// Serveur Airmail
        /// </summary>
        /// <value>Serveur Airmail</value>
        [DataMember(Name="airmailServeur", EmitDefaultValue=false)]
        public string AirmailServeur { get; set; }

        /// <summary>
        /// Envoyer rappel / confirmation par mail aussi
        /// </summary>
        /// <value>Envoyer rappel / confirmation par mail aussi</value>
        [DataMember(Name="micenMailAjout", EmitDefaultValue=false)]
        public string MicenMailAjout { get; set; }

        /// <summary>
        /// Génère un Lieu-dit sur l&#39;étude
        /// </summary>
        /// <value>Génère un Lieu-dit sur l&#39;étude</value>
        [DataMember(Name="genererLieuDitEtude", EmitDefaultValue=false)]
        public bool? GenererLieuDitEtude { get; set; }

        /// <summary>
        /// URL du serveur de stockage de supports dématérialisées
        /// </summary>
        /// <value>URL du serveur de stockage de supports dématérialisées</value>
        [DataMember(Name="urlSupportDematerialiseReal", EmitDefaultValue=false)]
        public string UrlSupportDematerialiseReal { get; set; }

        /// <summary>
        /// Date de la dernière mise à jour de l&#39;annuaire des notaires
        /// </summary>
        /// <value>Date de la dernière mise à jour de l&#39;annuaire des notaires</value>
        [DataMember(Name="annuaireNotairesRmnDerniereMaj", EmitDefaultValue=false)]
        public string AnnuaireNotairesRmnDerniereMaj { get; set; }

        /// <summary>
        /// Nombre de Mentions
        /// </summary>
        /// <value>Nombre de Mentions</value>
        [DataMember(Name="micenNombreMentions", EmitDefaultValue=false)]
        public decimal? MicenNombreMentions { get; set; }

        /// <summary>
        /// Nombre de Notes
        /// </summary>
        /// <value>Nombre de Notes</value>
        [DataMember(Name="micenNombreNotes", EmitDefaultValue=false)]
        public decimal? MicenNombreNotes { get; set; }

        /// <summary>
        /// Gets or Sets MicenTexteMail
        /// </summary>
        [DataMember(Name="micenTexteMail", EmitDefaultValue=false)]
        public string MicenTexteMail { get; set; }

        /// <summary>
        /// Gets or Sets ScanDocActif
        /// </summary>
        [DataMember(Name="scanDocActif", EmitDefaultValue=false)]
        public bool? ScanDocActif { get; set; }

        /// <summary>
        /// Activation du scanner de pages blanches
        /// </summary>
        /// <value>Activation du scanner de pages blanches</value>
        [DataMember(Name="scanBlankPageActif", EmitDefaultValue=false)]
        public bool? ScanBlankPageActif { get; set; }

        /// <summary>
        /// Url de stockage de l&#39;anf
        /// </summary>
        /// <value>Url de stockage de l&#39;anf</value>
        [DataMember(Name="urlStockAnf", EmitDefaultValue=false)]
        public string UrlStockAnf { get; set; }

        /// <summary>
        /// Depot V2 Actif
        /// </summary>
        /// <value>Depot V2 Actif</value>
        [DataMember(Name="depotV2Actif", EmitDefaultValue=false)]
        public bool? DepotV2Actif { get; set; }

        /// <summary>
        /// Date de la dernière demande de fusion à la SPF
        /// </summary>
        /// <value>Date de la dernière demande de fusion à la SPF</value>
        [DataMember(Name="dateDerniereDemandeFusionSPF", EmitDefaultValue=false)]
        public string DateDerniereDemandeFusionSPF { get; set; }

        /// <summary>
        /// Date d\&quot;efficacité des valeurs de la table des communes
        /// </summary>
        /// <value>Date d\&quot;efficacité des valeurs de la table des communes</value>
        [DataMember(Name="dateDeValiditeCommunes", EmitDefaultValue=false)]
        public string DateDeValiditeCommunes { get; set; }

        /// <summary>
        /// Gets or Sets UrlRefSafer
        /// </summary>
        [DataMember(Name="urlRefSafer", EmitDefaultValue=false)]
        public string UrlRefSafer { get; set; }

        /// <summary>
        /// Reprise du numéro au lieu de l&#39;acte diffé lors d&#39;une création d&#39;un nouvel acte.
        /// </summary>
        /// <value>Reprise du numéro au lieu de l&#39;acte diffé lors d&#39;une création d&#39;un nouvel acte.</value>
        [DataMember(Name="repriseLibelleDossierCreationActe", EmitDefaultValue=false)]
        public bool? RepriseLibelleDossierCreationActe { get; set; }

        /// <summary>
        /// Activation du rebalisage automatique des mentions
        /// </summary>
        /// <value>Activation du rebalisage automatique des mentions</value>
        [DataMember(Name="rebalisageAuto", EmitDefaultValue=false)]
        public bool? RebalisageAuto { get; set; }
    }
}
