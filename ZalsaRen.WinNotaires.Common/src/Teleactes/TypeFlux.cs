/*
 * Lists the kinds of flux event, each with a fixed number, an optional Description label and an
 * optional IconIndex attribute that takes an img value. The number is the member's identity,
 * because labels repeat across members ("Mention de rejet" is on 78, 95 and 200), so a lookup by
 * label can return several members. Members are grouped by topic rather than by value, with gaps
 * between the groups. Enum.GetValues sorts by unsigned value, so _ at -1 comes after Temoin at
 * 303. From 201 upward, only Envoi has an IconIndex, and many members also have no Description.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes {
    using System.ComponentModel;
    using ZalsaRen.Common;

    /// <summary>
    /// Values are explicit and not contiguous; members are also not declared in numeric order, so
    /// keep each number unchanged when moving a member.
    /// </summary>
    public enum TypeFlux {
        /// <summary>
        /// Sentinel with an empty label, set to -1 so that it stays apart from Indetermine at 0.
        /// </summary>
        [Description("")]
        _ = -1,

        /// <summary>
        /// Has no Description or IconIndex, unlike most members; code reading those attributes must
        /// cope with their absence.
        /// </summary>
        Indetermine = 0,

        /// <summary>
        /// Opens the transfer group; the notice outcomes that follow take 3 to 7 in declaration
        /// order, and AOAttente at 5 uses img.Send, the same icon as this request, rather than an
        /// accept or refusal icon.
        /// </summary>
        [Description("Envoi de la demande de virement")]
        [IconIndex(img.Send)]
        DemandeDeVirement = 1,

        /// <summary>
        /// Value 2 is not assigned, so a stored 2 does not map to any named member.
        /// </summary>
        [Description("Réception d'une preuve de virement")]
        [IconIndex(img.Accept)]
        AOP = 3,

        [Description("Réception d'un avis négatif")]
        [IconIndex(img.Refus)]
        AON = 4,

        [Description("Réception d'un avis 'En attente'")]
        [IconIndex(img.Send)]
        AOAttente = 5,

        /// <summary>
        /// img.AccepEnAlerte is shared with RefusDepot (59), FluxDejaEnvoye (73), RefusATTR (155)
        /// and RefusBorr (165), so an icon does not identify a single outcome.
        /// </summary>
        [Description("Réception d'un avis 'Base Alerte'")]
        [IconIndex(img.AccepEnAlerte)]
        AOBaseAlerte = 6,

        [Description("Réception d'un avis 'En erreur'")]
        [IconIndex(img.Refus)]
        AOErreur = 7,

        /// <summary>
        /// IntegrationRequisition at 8 and IntegrationRequisition2005 at 14 differ only in label
        /// wording and number, so the stored value decides which one is meant.
        /// </summary>
        [Description("Réquisition prise en compte par FIDJI")]
        [IconIndex(img.Accept)]
        IntegrationRequisition = 8,

        /// <summary>
        /// The text "Réception d'un AR dossier inexploitable" also labels 15, 42, 61, 156 and 166,
        /// so a reverse lookup by this text matches six members.
        /// </summary>
        [Description("Réception d'un AR dossier inexploitable")]
        [IconIndex(img.Refus)]
        RefusIntegrationRequis = 9,

        [Description("Acceptation de la réquisition")]
        [IconIndex(img.Accept)]
        AcceptationRequisInitiale = 10,

        [Description("Refus de la réquisition")]
        [IconIndex(img.Refus)]
        RefusRequis = 11,

        /// <summary>
        /// This label is reused unchanged by AcceptationInscriptionInitialeProrogee (44) and
        /// AcceptationDepotInitialeProroge (57), so an inscription or deposit event shows a
        /// requisition label.
        /// </summary>
        [Description("Acceptation de la réquisition complémentaire")]
        [IconIndex(img.Accept)]
        AcceptationRequisInitialeProrogée = 12,

        /// <summary>
        /// Same label and icon as DemandeDeVirement; only the numeric value tells the two apart.
        /// </summary>
        [Description("Envoi de la demande de virement")]
        [IconIndex(img.Send)]
        DemandeDeVirement2005 = 13,

        [Description("Réquisition intégrée à FIDJI")]
        [IconIndex(img.Accept)]
        IntegrationRequisition2005 = 14,

        [Description("Réception d'un AR dossier inexploitable")]
        [IconIndex(img.Refus)]
        RefusIntegrationRequis2005 = 15,

        /// <summary>
        /// RefusRequis2005 repeats the label and icon of RefusRequis; only the values 11 and 16
        /// tell them apart.
        /// </summary>
        [Description("Refus de la réquisition")]
        [IconIndex(img.Refus)]
        RefusRequis2005 = 16,

        /// <summary>
        /// Values 17 to 22 have no Description or IconIndex attributes.
        /// </summary>
        AROKDepot2005 = 17,

        RefusIntegrationDepot2005 = 18,

        PublicationRegularisationDepot2005 = 19,

        RejetDefinitifDepot2005 = 20,

        RefusDepot2005 = 21,

        /// <summary>
        /// IntegrationDepot2005 (22), RefusIntegrationDepot2005 (18), RefusDepot2005 (21) and
        /// PublicationRegularisationDepot2005 (19) have same-named members without the suffix at
        /// 55, 61, 59 and 58. No single offset links the two sets (22 to 55 is +33, 18 to 61 is
        /// +43), so converting between them needs an explicit mapping.
        /// </summary>
        IntegrationDepot2005 = 22,

        [Description("Réquisition en cours de renouvellement")]
        [IconIndex(img.Send)]
        RequisitionEnCoursDeRenouvellement = 23,

        /// <summary>
        /// Values 25 to 29 and 31 to 39 are unassigned.
        /// </summary>
        [Description("Réception automatique de l’acceptation de la réquisition non imputée")]
        [IconIndex(img.Refus)]
        NonImputation = 24,

        /// <summary>
        /// Uses img.Send even though its label says the requisition was taken into account, unlike
        /// IntegrationRequisition at 8, which uses img.Accept.
        /// </summary>
        [Description("Réquisition prise en compte par FIDJI avec réponse différée")]
        [IconIndex(img.Send)]
        ReponseRequisitionDifferee = 30,

        /// <summary>
        /// ImportManuelAO at 40 opens the 40s. The inscription members follow at 41 to 47, with 76
        /// and 78 declared among them.
        /// </summary>
        [Description("Import manuel de l'Avis d'Opéré")]
        [IconIndex(img.Send)]
        ImportManuelAO = 40,

        [Description("Inscription prise en compte par FIDJI")]
        [IconIndex(img.Accept)]
        IntegrationInscription = 41,

        [Description("Réception d'un AR dossier inexploitable")]
        [IconIndex(img.Refus)]
        RefusIntegrationInscription = 42,

        [Description("Acceptation de l'inscription")]
        [IconIndex(img.Accept)]
        AcceptationInscriptionInitiale = 43,

        [Description("Acceptation de la réquisition complémentaire")]
        [IconIndex(img.Accept)]
        AcceptationInscriptionInitialeProrogee = 44,

        /// <summary>
        /// RefusInscription (45) and RefusDefinitifInscription (46) share both label and icon, as
        /// RefusRadiation (52) and RefusDefinitifRadiation (53) do, so the label alone cannot show
        /// which refusal is final.
        /// </summary>
        [Description("Refus de l'inscription")]
        [IconIndex(img.Refus)]
        RefusInscription = 45,

        [Description("Refus de l'inscription")]
        [IconIndex(img.Refus)]
        RefusDefinitifInscription = 46,

        /// <summary>
        /// Value 76 sits among the 40s inscription members; keep the number, since values are not
        /// in declaration order.
        /// </summary>
        [Description("Rejet partiel de l'inscription")]
        [IconIndex(img.Refus)]
        RejetPartielInscription = 76,
        
        [Description("Régularisation de l'inscription")]
        [IconIndex(img.Accept)]
        RegularisationInscription = 47,

        /// <summary>
        /// 78 is listed here next to the inscription members, out of numeric order.
        /// </summary>
        [Description("Mention de rejet")]
        [IconIndex(img.Refus)]
        MentionRejetInscription = 78,

        [Description("Radiation prise en compte par FIDJI")]
        [IconIndex(img.Accept)]
        IntegrationRadiation = 48,

        /// <summary>
        /// This label ends with an extra apostrophe, so an exact string comparison with the other
        /// "dossier inexploitable" labels does not match it.
        /// </summary>
        [Description("Réception d'un AR dossier inexploitable'")]
        [IconIndex(img.Refus)]
        RefusIntegrationRadiation = 49,

        [Description("Acceptation de la radiation")]
        [IconIndex(img.Accept)]
        AcceptationRadiationInitiale = 50,

        /// <summary>
        /// Shares its label and icon with 50. Unlike 44 and 57, this prorogated member does not
        /// reuse the requisition label.
        /// </summary>
        [Description("Acceptation de la radiation")]
        [IconIndex(img.Accept)]
        AcceptationRadiationInitialeProrogee = 51,

        [Description("Refus de la radiation")]
        [IconIndex(img.Refus)]
        RefusRadiation = 52,

        [Description("Refus de la radiation")]
        [IconIndex(img.Refus)]
        RefusDefinitifRadiation = 53,

        /// <summary>
        /// 77 is declared among the radiation members between 53 and 54.
        /// </summary>
        [Description("Rejet partiel de la radiation")]
        [IconIndex(img.Refus)]
        RejetPartielRadiation = 77,
        
        [Description("Régularisation de la radiation")]
        [IconIndex(img.Accept)]
        RegularisationRadiation = 54,

        /// <summary>
        /// The deposit members run 55 to 61. The label "Dépôt pris en compte par FIDJI" is shared
        /// with IntegrationPerval (67).
        /// </summary>
        [Description("Dépôt pris en compte par FIDJI")]
        [IconIndex(img.Accept)]
        IntegrationDepot = 55,

        [Description("Dépôt publié - Mention intégrée")]
        [IconIndex(img.Accept)]
        AcceptationDepotInitial = 56,

        [Description("Acceptation de la réquisition complémentaire")]
        [IconIndex(img.Accept)]
        AcceptationDepotInitialeProroge = 57,

        [Description("Régularisation du dépôt")]
        [IconIndex(img.Accept)]
        PublicationRegularisationDepot = 58,

        /// <summary>
        /// This refusal uses the alert icon, not img.Refus; RefusATTR and RefusBorr follow the same
        /// pattern.
        /// </summary>
        [Description("Refus du dépôt")]
        [IconIndex(img.AccepEnAlerte)]
        RefusDepot = 59,

        [Description("Rejet du dépôt")]
        [IconIndex(img.Refus)]
        RefusDefinitifDepot = 60,

        /// <summary>
        /// 75 and 95 are declared here among the deposit members, out of numeric order.
        /// </summary>
        [Description("Rejet partiel du dépôt")]
        [IconIndex(img.Refus)]
        RejetPartielDepot = 75,

        [Description("Mention de rejet")]
        [IconIndex(img.Refus)]
        MentionRejetDepot = 95,

        [Description("Réception d'un AR dossier inexploitable")]
        [IconIndex(img.Refus)]
        RefusIntegrationDepot = 61,

        /// <summary>
        /// CopieAuthentiqueSignee (62) and CopieAuthentiquePervalSignee (65) carry the same label
        /// and icon, so only the number tells them apart.
        /// </summary>
        [Description("Copie authentique signée")]
        [IconIndex(img.Send)]
        CopieAuthentiqueSignee = 62,

        [Description("Formalités postérieures signées")]
        [IconIndex(img.Send)]
        FormalitePostSigne = 63,

        [Description("Dépôt signé")]
        [IconIndex(img.Send)]
        FluxDepotSigne = 64,

        [Description("Copie authentique signée")]
        [IconIndex(img.Send)]
        CopieAuthentiquePervalSignee = 65,

        /// <summary>
        /// The Perval members 66 to 70 line up with the avant-contrat members 167 to 171 at an
        /// offset of 101: DepotPervalEnvoye 66 + 101 gives AvantContratEnvoye 167, and
        /// RefusPervalATN 70 + 101 gives AvantContratRefusATN 171. This holds for these five pairs
        /// only, and nothing in the enum computes one from the other.
        /// </summary>
        [Description("Dépôt envoyé")]
        [IconIndex(img.Send)]
        DepotPervalEnvoye = 66,

        [Description("Dépôt pris en compte par FIDJI")]
        [IconIndex(img.Accept)]
        IntegrationPerval = 67,

        [Description("Dépôt accepté")]
        [IconIndex(img.Accept)]
        AcceptationPervalAR = 68,

        /// <summary>
        /// One of two members with img.DemandeDeRenseignement. The other,
        /// AvantContratDemandeDeReseignementsComplentairesDRC at 170, also reuses this label.
        /// </summary>
        [Description("Demande de renseignements complémentaires")]
        [IconIndex(img.DemandeDeRenseignement)]
        DemandeDeReseignementsComplentairesDRC = 69,

        [Description("Depot perval refusé")]
        [IconIndex(img.Refus)]
        RefusPervalATN = 70,

        [Description("Acceptation sans état réponse dématérialisé")]
        [IconIndex(img.Accept)]
        AcceptationRequisInitialeSansER = 71,

        /// <summary>
        /// FluxAONonTraite is the only member with img.Question, just as AaseSupprime (92) is the
        /// only one with img.Erreur. The enum uses seven img values in all: Send, Accept, Refus,
        /// AccepEnAlerte, DemandeDeRenseignement, Question and Erreur.
        /// </summary>
        [Description("Flux AO non traité")]
        [IconIndex(img.Question)]
        FluxAONonTraite = 72,

        /// <summary>
        /// The label refers to error 240 while the member name is FluxDejaEnvoye; they describe the
        /// same value.
        /// </summary>
        [Description("Réception d'une erreur 240")]
        [IconIndex(img.AccepEnAlerte)]
        FluxDejaEnvoye = 73,

        /// <summary>
        /// PVIValidee at 74 is followed by 75 to 78, which are the partial-rejection and mention
        /// members declared earlier in the deposit, inscription and radiation groups.
        /// </summary>
        [Description("PVI Validée")]
        [IconIndex(img.Send)]
        PVIValidee = 74,

        /// <summary>
        /// The Aase members occupy 79 to 93 except 87. Name and label do not always agree on Micen:
        /// AaseActeDepose (89) has it only in its label, while AaseMICENOkCopie (90) and
        /// AaseMICENSignatureOkPreuve (93) have it only in their names.
        /// </summary>
        [Description("En cours de préparation")]
        [IconIndex(img.Send)]
        AaseEnCoursDePreparation = 79,

        [Description("Prêt à être signé")]
        [IconIndex(img.Send)]
		AaseValidePourSignature = 80,

        [Description("La séance de signature a débuté (OSF)")]
        [IconIndex(img.Send)]
        AaseSeanceDebute = 81,

        [Description("La séance de signature est annulée (OSF)")]
		[IconIndex(img.Send)]
        AaseSeanceAnnule = 82,

        [Description("La séance de signature est terminée (OSF)")]
        [IconIndex(img.Send)]
        AaseSeanceTermine = 83,

        [Description("Flux prêt à être signé (Micen)")]
		[IconIndex(img.Send)]
        AaseMICENValidePourSignature = 84,

        [Description("Erreur de conformité du flux (Micen)")]
		[IconIndex(img.Refus)]
        AaseMICENErreurConformite = 85,

        [Description("Erreur de signature du flux (Micen)")]
		[IconIndex(img.Refus)]
        AaseMICENErreurSignature = 86,

        /// <summary>
        /// Value 87 is unassigned between 86 and 88.
        /// </summary>
        [Description("Erreur de dépôt (Micen)")]
		[IconIndex(img.Refus)]
        AaseMICENErreurDepot = 88,

        [Description("Déposé au MICEN")]
		[IconIndex(img.Accept)]
        AaseActeDepose = 89,

        [Description("Copie reçue")]
		[IconIndex(img.Send)]
        AaseMICENOkCopie = 90,

        [Description("A déposer (Micen)")]
        [IconIndex(img.Send)]
        AaseMICENSigneADeposer = 91,

		[Description("AAE supprimé")]
		[IconIndex(img.Erreur)]
        AaseSupprime = 92,

		/// <summary>
		/// Uses img.Accept although its label says signed but not deposited, the same icon as
		/// AaseActeDepose (89) for a completed deposit.
		/// </summary>
		[Description("AAE signé non déposé")]
		[IconIndex(img.Accept)]
		AaseMICENSignatureOkPreuve = 93,

        /// <summary>
        /// Values 94 and 96 to 99 are unassigned; 95 is MentionRejetDepot.
        /// </summary>
        [Description("Facture dématérialisée reçue")]
        [IconIndex(img.Send)]
        FactureDematerialiseeV4 = 100,

        /// <summary>
        /// Values 101 to 149 are unassigned. The ATTR members 150 to 156 and the Borr members 160
        /// to 166 follow the same order, 10 apart; for example, RefusATTR 155 + 10 gives RefusBorr
        /// 165, and RefusIntegrationATTR 156 + 10 gives RefusIntegrationBorr 166.
        /// </summary>
        [Description("Attestation rectificative publiée prise en compte par FIDJI")]
        [IconIndex(img.Accept)]
        IntegrationATTR = 150,

        [Description("Régularisation de l'attestation rectificative")]
        [IconIndex(img.Accept)]
        PublicationRegularisationATTR = 151,

        [Description("Rejet de l'attestation rectificative")]
        [IconIndex(img.Refus)]
        RefusDefinitifATTR = 152,

        [Description("Rejet partiel de l'attestation rectificative")]
        [IconIndex(img.Refus)]
        RejetPartielATTR = 153,

        [Description("Attestation rectificative publiée - Mention intégrée")]
        [IconIndex(img.Accept)]
        AcceptationATTRInitial = 154,

        [Description("Refus de l'attestation rectificative")]
        [IconIndex(img.AccepEnAlerte)]
        RefusATTR = 155,

        [Description("Réception d'un AR dossier inexploitable")]
        [IconIndex(img.Refus)]
        RefusIntegrationATTR = 156,

        /// <summary>
        /// Values 157 to 159 are unassigned between the ATTR and Borr members.
        /// </summary>
        [Description("Bordereau rectificatif pris en compte par FIDJI")]
        [IconIndex(img.Accept)]
        IntegrationBorr = 160,

        [Description("Régularisation du bordereau rectificatif")]
        [IconIndex(img.Accept)]
        PublicationRegularisationBorr = 161,

        [Description("Rejet du bordereau rectificatif")]
        [IconIndex(img.Refus)]
        RefusDefinitifBorr = 162,

        [Description("Rejet partiel du bordereau rectificatif")]
        [IconIndex(img.Refus)]
        RejetPartielBorr = 163,

        [Description("Bordereau rectificatif publié - Mention intégrée")]
        [IconIndex(img.Accept)]
        AcceptationBorrInitial = 164,

        [Description("Refus du bordereau rectificatif")]
        [IconIndex(img.AccepEnAlerte)]
        RefusBorr = 165,

        [Description("Réception d'un AR dossier inexploitable")]
        [IconIndex(img.Refus)]
        RefusIntegrationBorr = 166,

        /// <summary>
        /// 200 appears before 167 in declaration order; code that lists members in order will not
        /// get ascending values.
        /// </summary>
        [Description("Mention de rejet")]
        [IconIndex(img.Refus)]
        MentionRejetBorr = 200,

        /// <summary>
        /// Each avant-contrat value is 101 above its Perval counterpart; for example,
        /// AvantContratIntegration is 168 and IntegrationPerval is 67.
        /// </summary>
        [Description("Avant-contrat envoyé")]
        [IconIndex(img.Send)]
        AvantContratEnvoye = 167,

        [Description("Avant-contrat pris en compte par FIDJI")]
        [IconIndex(img.Accept)]
        AvantContratIntegration = 168,

        [Description("Avant-contrat accepté")]
        [IconIndex(img.Accept)]
        AvantContratAcceptationAR = 169,

        [Description("Demande de renseignements complémentaires")]
        [IconIndex(img.DemandeDeRenseignement)]
        AvantContratDemandeDeReseignementsComplentairesDRC = 170,

        [Description("Avant-contrat refusé")]
        [IconIndex(img.Refus)]
        AvantContratRefusATN = 171,

        /// <summary>
        /// Values 172 to 179 are unassigned. The civil-status request states take 180 to 187,
        /// followed by the copy-request acceptances at 188 and 189.
        /// </summary>
        [Description("Demande etat civil signée")]
        [IconIndex(img.Send)]
        DemandeEtatCivilSigne = 180,

        [Description("Demande etat civil envoyée")]
        [IconIndex(img.Send)]
        DemandeEtatCivilEnvoyeeEnCoursDeTraitement = 181,

        [Description("Demande etat civil Erreur")]
        [IconIndex(img.Refus)]
        DemandeEtatCivilEnvoyeeErreur = 182,

        [Description("Demande etat civil réponse reçue positive")]
        [IconIndex(img.Accept)]
        DemandeEtatCivilReponseOk = 183,

        /// <summary>
        /// A negative civil-status reply uses the send icon rather than img.Refus.
        /// </summary>
        [Description("Demande etat civil réponse reçue négative")]
        [IconIndex(img.Send)]
        DemandeEtatCivilReponsePasOk = 184,

        /// <summary>
        /// The purge, rejection and error statuses (185 to 187) all use img.Refus, as does the
        /// earlier sending error at 182.
        /// </summary>
        [Description("Demande etat civil statut Purgé")]
        [IconIndex(img.Refus)]
        DemandeEtatCivilStatutPurge = 185,

        [Description("Demande etat civil statut Rejet")]
        [IconIndex(img.Refus)]
        DemandeEtatCivilStatutRejet = 186,

        [Description("Demande etat civil statut Erreur")]
        [IconIndex(img.Refus)]
        DemandeEtatCivilStatutErreur = 187,

        /// <summary>
        /// The two copy acceptances differ only in whether the label says a PDF came with the
        /// reply; both use img.Accept.
        /// </summary>
        [Description("Demande de copie acceptée avec pdf")]
        [IconIndex(img.Accept)]
        AcceptationDdeCopieAvecPDF = 188,

        [Description("Demande de copie acceptée sans pdf")]
        [IconIndex(img.Accept)]
        AcceptationDdeCopieSansPDF = 189,

        [Description("Demande casier judiciaire envoyée")]
        [IconIndex(img.Send)]
        DemandeCasierJudiciaireEnvoyeeEnCoursDeTraitement = 190,

        [Description("Demande casier judiciaire réponse aucune condamnation")]
        [IconIndex(img.Accept)]
        DemandeCasierJudiciaireAucuneCondamnation = 191,

        /// <summary>
        /// A reply reporting a conviction letter uses img.Send, neither accept nor refusal, unlike
        /// the no-conviction reply at 191, which uses img.Accept.
        /// </summary>
        [Description("Demande casier judiciaire réponse courrier condamnation")]
        [IconIndex(img.Send)]
        DemandeCasierJudiciaireCondamnation = 192,

        [Description("Demande casier judiciaire Rejet fonctionnel")]
        [IconIndex(img.Refus)]
        DemandeCasierJudiciaireRejetFonctionnel = 193,

        [Description("Demande casier judiciaire Rejet technique")]
        [IconIndex(img.Refus)]
        DemandeCasierJudiciaireRejetTechnique = 194,

        /// <summary>
        /// The state update (195) and the deletion (196) use img.Refus like the two rejections at
        /// 193 and 194, so the icon alone does not mark a failure.
        /// </summary>
        [Description("Demande casier judiciaire mise à jour de l'etat de la demande")]
        [IconIndex(img.Refus)]
        DemandeCasierJudiciaireMajEtat = 195,

        [Description("Demande casier judiciaire suppression")]
        [IconIndex(img.Refus)]
        DemandeCasierJudiciaireSuppression = 196,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        RIDemandeAvecRequisFin = 201,
        RIRequisAvecDemandeFin = 202,
        RIDemandeSeule = 203,
        RIRequisSeul = 204,
        RIAnnulationDemande = 205,
        /// <summary>
        /// TypeDepot also has a member named Normal, at 20, so converting between the two enums
        /// works by name through Enum.Parse, not by casting the number.
        /// </summary>
        Normal = 206,
        SignatureElectronique = 207,
        SIDemandeSeule = 208,
        SIDemandeAvecRequisFin = 209,
        SIANNULDEMANDETASEUL = 210,
        SignatureElectroniqueEtapeIntermediaire = 211,
        /// <summary>
        /// Values 201 to 228 form one contiguous run across this block and the ones that follow.
        /// </summary>
        SIAutresFormalites = 212,

        // Request and return flows that part 043's flow history keeps under their own file name.
        Requete = 213,
        RetourEtudeLocaleDepotArchive = 214,
        RetourILD = 215,
        RetourNegatifELD2011 = 216,
        RetourPositifELD2011 = 217,
        RetourPositifELD2012 = 218,

        // Flows that part 048's flux history (Historique.SauvegardeFlux) stores under their own file name, and the send itself.
        [Description("Envoi")]
        [IconIndex(img.Send)]
        Envoi = 219,
        LM = 220,
        MiseAjourPJ = 221,
        ReceptionDPC = 222,
        ReceptionEDIMeres = 223,
        ReceptionCopieExecutoir = 224,
        ReceptionEDIFichier = 225,
        /// <summary>
        /// Envoi (219) is the only member from 201 upward with an IconIndex; 220 to 227 carry
        /// neither attribute.
        /// </summary>
        ReceptionFichierEDIMere = 226,

        // Default kind of an AO (transfer notice) return before its state is read (048's DataAO).
        NOTAIRE = 227,
        /// <summary>Flux kinds that 048's filings code (Retour, Virement, Depots, Inscriptions) records in the history.</summary>
        [Description("AO NON TRAITABLE")] AO_NON_TRAITABLE = 228,
        /// <summary>
        /// Values 229 to 254 are unassigned, so 228 ends the last contiguous run.
        /// </summary>
        [Description("AVIS OPERATION NEGATIF NON TRAITABLE")] AVIS_OPERATION_NEGATIF_NON_TRAITABLE = 255,
        [Description("AVIS OPERATION NEGATIF TRAITABLE")] AVIS_OPERATION_NEGATIF_TRAITABLE = 256,
        [Description("AVIS OPERATION RECEPTION")] AVIS_OPERATION_RECEPTION = 257,
        /// <summary>
        /// Value 258 is unassigned before CreerProrogation. The other gaps above 254 are 272, 275,
        /// 276, 284 to 286 and 290 to 293.
        /// </summary>
        [Description("Creer prorogation")] CreerProrogation = 259,
        [Description("DDEF67")] DDEF67 = 260,
        [Description("DDEP67")] DDEP67 = 261,
        [Description("DDOF67")] DDOF67 = 262,
        /// <summary>
        /// The label differs from the name only by spaces in place of underscores, so the label
        /// "DEMANDE COPIE AUTHENTIQUE" is not accepted by Enum.Parse, which needs
        /// DEMANDE_COPIE_AUTHENTIQUE.
        /// </summary>
        [Description("DEMANDE COPIE AUTHENTIQUE")] DEMANDE_COPIE_AUTHENTIQUE = 263,
        [Description("DEMANDE COPIE EXECUTOIRE")] DEMANDE_COPIE_EXECUTOIRE = 264,
        [Description("DEMANDE COPIE TA2009")] DEMANDE_COPIE_TA2009 = 265,
        [Description("Erreur")] Erreur = 266,
        [Description("Flux AOC comp")] FluxAOCComp = 267,
        [Description("Flux err AOSC")] FluxErrAOSC = 268,
        [Description("Flux err AOSH")] FluxErrAOSH = 269,
        [Description("INC ERREUR VIR")] INC_ERREUR_VIR = 270,
        [Description("INC ERREUR VIR NON TRAITE")] INC_ERREUR_VIR_NON_TRAITE = 271,
        [Description("MRP60")] MRP60 = 273,
        [Description("PROPOSITION DIRECTE")] PROPOSITION_DIRECTE = 274,
        [Description("REQUISACCEPTATION")] REQUISACCEPTATION = 277,
        [Description("REQUISACCEPTATIONPDF")] REQUISACCEPTATIONPDF = 278,
        [Description("REQUISRETOUR")] REQUISRETOUR = 279,
        [Description("REQUIS CHORUS AUTHENTIQUE")] REQUIS_CHORUS_AUTHENTIQUE = 280,
        [Description("REQUIS CHORUS VALANT")] REQUIS_CHORUS_VALANT = 281,
        [Description("Retour papier prorogation")] RetourPapierProrogation = 282,
        [Description("Retour papier requisition")] RetourPapierRequisition = 283,
        [Description("Virement perm solicite")] VirementPermSolicite = 287,
        [Description("m flux papier")] m_fluxPapier = 288,
        [Description("m flux papier regul")] m_fluxPapierRegul = 289,
        // Added for 042's reply list (Edition): requisition reply "incomplete", deposit pre-registration done.
        [Description("Réception d'un AR dossier incomplet")] Incomplet = 294,
        /// <summary>
        /// The identifier PreenregistrementTerminé contains an accented letter, so code that names
        /// it must keep the é exactly.
        /// </summary>
        [Description("Pré-enregistrement du dépôt terminé")] PreenregistrementTerminé = 295,
        // The other flux kinds that 042's reply list (Edition) and flux browser name; nothing in 048 records them.
        [Description("Depot petici pieces")] DepotPeticiPieces = 296,
        [Description("Rejet susp depot inscrip")] RejetSuspDepotInscrip = 297,
        [Description("Demande edition")] DemandeEdition = 298,
        [Description("Erreur depot pieces")] ErreurDepotPieces = 299,
        /// <summary>
        /// SuiviTypeRetourDetaille also has members named ResultatDepot and Incomplet, at 17 and
        /// 11, with other labels, so those pairs line up by name only and not by value.
        /// </summary>
        [Description("Resultat depot")] ResultatDepot = 300,
        [Description("Registre interne")] RegistreInterne = 301,
        [Description("Demande erreur indexation")] DemandeErreurIndexation = 302,
        /// <summary>
        /// Temoin at 303 is both the highest value and the last one declared, so every value above
        /// 303 is free.
        /// </summary>
        [Description("Temoin")] Temoin = 303
    }
}
