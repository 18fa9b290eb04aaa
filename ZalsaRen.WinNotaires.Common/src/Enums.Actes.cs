using System;
using System.ComponentModel;
using ZalsaRen.Common;
namespace ZalsaRen.WinNotaires.Common
{
	public enum TypeLot
	{
		[Description("Volume")]
		[IconIndex(207)]
		Vol = 0,
		[Description("Lot Rcp")]
		[IconIndex(210)]
		Rcp = 1,

		/// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
		Partie_Privative = 2,
		Lot = 3,
		LotResultant = 4
	}

	/// <summary>
	/// Values are explicit and skip 18 and 19, so existing members must keep their numbers if new
	/// ones are added.
	/// </summary>
	public enum TypeGlossaire
	{
		Aucun = 0,
		EffetRelatif = 1,
		Edd = 2,
		EffetRelatifEnCoursDePublication = 3,
		EddEnCoursDeRedaction = 4,
		EddEnCoursDePublication = 5,
		Volume = 6,
		LotRcp = 7,
		Bien = 8,
		Cadastre = 9,
		Adresse = 10,
		Batiment = 11,
		EffetRelatifRestreint = 12,
		Garantie = 13,
		Creance = 14,
		EddAlsaceMoselle = 15,
		EtatCivil = 16,
		CadastreIndivis = 17,
		/// <summary>
		/// Numbering jumps from 17 to 20 here; a new member must not reuse a number already stored
		/// elsewhere.
		/// </summary>
		GarantieSansMentionRangHypothecaire = 20,
		EffetRelatifEnCoursDeRedaction = 21,

		/// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
		RedactionLot = 22,
		RedactionVolume = 23,
		CAD_COPROP = 24
	}

	public enum TypeFormalite
	{
		[Description("En cours de publication")]
		EnCoursDePublication = 0,
		[Description("TYPE 1")]
		Type1 = 1,
		[Description("TYPE 2")]
		Type2 = 2,
		[Description("TYPE 3")]
		Type3 = 3,
		[Description("En cours de rédaction")]
		EnCoursDeRedaction = 4,
		[Description("Livre Foncier")]
		MemoAlsaceMoselle = 5,
		[Description("Publication simultanée")]
		PublicationSumultanee = 6,

		/// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
		DivisionReunion = 7,
		/// <summary>Used by 048 (Inscriptions, Depots, Serialisation, Retour); no XML code of its own in the first commit.</summary>
		[Description("Sans type")] SansType = 8,
		[Description("Inconnu valeure constante")] InconnuValeureConstante = 9,
		/// <summary>Used by 048 (Modele1Controleur): the founding statement created from a model 1 import.</summary>
		[Description("Constitution")] Constitution = 10,
		/// <summary>Formalities the first commit names for an EDD (048 XmlDataMapImporter.DataObjects); nothing else sets them.</summary>
		[Description("Modificative")] Modificative = 11,
		[Description("Usage ecrit 2")] UsageEcrit2 = 12,
		[Description("Syndicaliste")] Syndicaliste = 13
	}

	/// <summary>
	/// Aucune is 0 with an empty label, so an unset value shows as blank rather than Inconnue.
	/// </summary>
	public enum SituationMatrimonialeClient
	{
		[Description("")]
		Aucune,
		[Description("Inconnue")]
		Inconnue,
		[Description("Célibataire majeur(e)")]
		CelibataireMajeur,
		[Description("Célibataire mineur(e)")]
		CelibataireMineur,
		[Description("Marié(e)")]
		Marie,
		[Description("Veuf/Veuve")]
		Veuf,
		[Description("Divorcé(e)")]
		Divorce,
		[Description("Séparé(e)")]
		Separe,
		[Description("Vie maritale")]
		VieMaritale,
		[Description("Pacsé(e)")]
		PACS
	}

	/// <summary>
	/// Restreint is 0 and declared last, so default(TypeRedaction) is Restreint, not Thema.
	/// </summary>
	public enum TypeRedaction
	{
		[Description("Thêma")]
		Thema = 1,
		[Description("Etude")]
		Etude = 2,
		/// <summary>
		/// Kept at 0 so that a zero or unset value reads as Restreint.
		/// </summary>
		[Description("Restreint")]
		Restreint = 0
	}

	public enum TypeBien
	{
        [Description("Bien")]
        [IconIndex(69)]
        BienClassique = 0,
        [Description("Copropriété")]
        [IconIndex(72)]
        Copropriete = 1,
        /// <summary>
        /// Shares icon 69 with BienClassique and Lotissement; only Copropriete uses a different
        /// icon.
        /// </summary>
        [Description("Lots de copropriété")]
        [IconIndex(69)]
        FicheFille = 2,
        [Description("Lotissement")]
        [IconIndex(69)]
        Lotissement = 3,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        LotissementManuel = 4,
        MANUEL = 5,
        BienDeCopropriete = 6,
        BienSimple = 7,
        Lot = 8,
        // The same kinds as Copropriete, FicheFille and BienClassique, under the names 043's Bien uses.
        CoproMere = Copropriete,
        CoproFille = FicheFille,
        Standard = BienClassique
	}

	public enum TypeAssise
	{
		Parcelle,
		Volume,
		Mixte
	}

	[Serializable]
	public enum TypeTauxCreance
	{
		[Description("PRET A TAUX FIXE")]
		PretATauxFixe,
		[Description("PRET A TAUX VARIABLE")]
		PretATauxVariable,
		[Description("PRET MODULABLE")]
		PretModulable,
		[Description("PRET VIAGER")]
		PretViager,
		[Description("PRET IN FINE")]
		PretInFine,
		[Description("GARANTIE SEULE")]
		GarantieSeule,
	}

	/// <summary>
	/// The first member is 0 with an empty label, so an unset value shows as blank.
	/// </summary>
	public enum NatureBienWinnot
	{
		[Description("")]
		_,
		[Description("Un garage")]
		Garage,   
		[Description("Un local commercial")]
		LocalCommercial,
		[Description("Une maison à usage d'habitation")]
		MaisonUsageHabitation,
		[Description("Une parcelle de bois")]
		ParcelleDeBois,
		[Description("Une parcelle de terre")]
		ParcelleDeTerre,
		[Description("Une parcelle de vigne")]
		ParcelleDeVigne,
		[Description("Un parking")]
		Parking,
		[Description("Un terrain à bâtir")]
		TerrainABatir,
	}

	public enum NatureLotRcpWinnot
	{
		[Description("")]
		_,
		[Description("Appartement")]
        Appartement,
		[Description("Box")]
		Box,
		[Description("Cave")]
		Cave,
		[Description("Chambre de service")]
		ChambreDeService,
		[Description("Combles")]
		Combles,
		[Description("Emplacement de parking")]
		EmplacementDeParking,
		[Description("Garage")]
		Garage,
		[Description("Grenier aménageable")]
		GrenierAmenageable,
		[Description("Grenier non aménageable")]
		GrenierNonAmenageable,
		[Description("Local commercial")]
		LocalCommercial,
		[Description("Local professionnel")]
		LocalProfessionnel,
		[Description("Parking")]
		Parking,
	}

	/// <summary>
	/// Values are implicit, so the order is the stored number: RezDeChaussee is 0 and SousSol is 9.
	/// Basement levels must stay after the upper floors, or every later number shifts.
	/// </summary>
	public enum NumeroEtage
	{
		[Description("Rez-de-chaussée")]
		RezDeChaussee,
		[Description("1er étage")]
		PremierEtage,
		[Description("2ème étage")]
		DeuxiemeEtage,
		[Description("3ème étage")]
		TroisiemeEtage,
		[Description("4ème étage")]
		QuatriemeEtage,
		[Description("5ème étage")]
		CinquiemeEtage,
		[Description("6ème étage")]
		SixiemeEtage,
		[Description("7ème étage")]
		SeptiemeEtage,
		[Description("8ème étage")]
		HuitiemeEtage,
		[Description("Sous-sol")]
		SousSol,
		[Description("2ème sous-sol")]
		DeuxiemeSousSol,
		[Description("3ème sous-sol")]
		TroisiemeSousSol,
		[Description("Entresol")]
		Entresol
	}

	public enum TypeClientWinnot
	{
        [Description("Personne morale")]
        [IconIndex(67)]
        PersonneMorale,
        [Description("Personne physique")]
        [IconIndex(27)]
        PersonnePhysique,
        [Description("Contact")]
        [IconIndex(68)]
        Contact,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        Malade = 3,
        Personne = 4,
        Actionnaire = 5,
        Beneficiaire = 6,
        /// <summary>A party named in the deed without a client record (part 047 skips its names).</summary>
        HorsFichier = 7
	}

	/// <summary>
	/// Member names are single letters; the Description attribute carries the readable label.
	/// </summary>
	public enum SituationRCS
	{
		[Description("")]
		_,
		[Description("Immatriculé")]
		I,
		[Description("En cours immatriculation")]
		C,
		[Description("Non immatriculé")]
		N,

		/// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
		Dispense = 4,
		Creation = 5
	}

	/// <summary>
	/// The description holds a one-letter code, not a display label.
	/// </summary>
	public enum TypeCopieExecutoire
	{
		[Description("N")]
		Nominative,  
		[Description("O")]
		A_Ordre,
	}

	/// <summary>
	/// Values start at 1, so default(TypeActeEffetRelatif) is 0 and matches no member.
	/// </summary>
	public enum TypeActeEffetRelatif
	{
		[Description("Acquisition")]
		Acquisition = 1,
		[Description("Acquisition et construction")]
		AcquisitionEtConstruction = 2,
		[Description("Echange")]
		Echange = 3,
		[Description("Licitation")]
		Licitation = 4,
		[Description("Succession")]
		Succession = 5,
		[Description("Partage, donation, donation-partage")]
		DonationPartage = 6,
		/// <summary>
		/// The blank choice sits at 7 among real deed kinds, not at 0.
		/// </summary>
		[Description("")]
		_ = 7,
		[Description("Attestation rectificative")]
		AttestationRectificative = 8,
        [Description("Acte rectificatif")]
        ActeRectificatif = 9
	}

	/// <summary>
	/// Couple is 3 and no member has 2, so values here are not consecutive.
	/// </summary>
	public enum TypeComparution
	{
		Seul = 1,
		Represente = 2,
		Couple = 3,

		/// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
		Comparant = 4
	}

	public enum TypeEdd
	{
		EddRcp = 0,
		EddVol = 1,

		/// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
		Modificatif_CDC = 2,
		Division = 3,
		Modificatif = 4,
		Ordinaire = 5,
		// Other names of the statement kinds: an EDD with its RCP, and a volume statement.
		Edd = EddRcp,
		EDDRecepisse = EddRcp,
		EDDVolume = EddVol
	}

	public enum TypeEddRcp
	{
		[Description("Edd - Rcp")]
		EddEtRcp,
		[Description("Edd Seul")]
		EddSeul,
		[Description("Rcp Seul")]
		RcpSeul
	}

	public enum TypeOperationEdd
	{
		Aucune,
		Division,
		Reunion,
		DivisionEtReunion,

		/// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
		Mutation = 4
	}

	/// <summary>
	/// Values start at 1, so 0 matches no member.
	/// </summary>
	public enum TypeEddModificatif
	{
		[Description("Modificatif")]
		Modificatif = 1,
		[Description("Attestation rectificative")]
		AttestationRectificative = 2,
        [Description("Autre modificatif")]
        AutreModificatif = 3,
	}
}
