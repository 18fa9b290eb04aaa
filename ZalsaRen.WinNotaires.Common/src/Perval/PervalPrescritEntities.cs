/*
 * Defines closed code lists whose French labels describe premises, orientation, zoning, parties
 * and sale terms. Each member pairs a label in its Description attribute with the short string
 * that XmlSerializer reads and writes through XmlEnum. Some lists also attach a ChoixFormulaire or
 * NomFormFieldFormulaire string to each member. The types hold no state and call nothing; they are
 * values used by whatever serializes them. Every list but one starts with a `_` member at value 0,
 * which an unassigned field takes. Members without XmlEnum are written to XML under their C# name,
 * and each member's integer value comes from declaration order, not from its XML code.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ralbenex.Common;
using Newtonsoft.Json;

namespace ZalsaRen.WinNotaires.Common.Perval
{
	/// <summary>
	/// Kinds of annex premises. XmlSerializer writes each member as its three-letter code, so Cave
	/// round-trips as "CAV", and reading a code not listed here makes deserialization fail. The
	/// codes do not always follow the member names (Escalier is "EXC", AutresCas is "ZZZ"), so a
	/// new member needs its code copied exactly. Inserting a member mid-list shifts the integer
	/// value of every later member.
	/// </summary>
	[Serializable]
	public enum EnumTypeAnnexe
	{
		/// <remarks/>
		[Description("")]
		[XmlEnum(Name = "")]
		_,
		/// <remarks/>
		[Description("Autres cas")]
		[XmlEnum(Name = "ZZZ")]
		AutresCas,
		/// <remarks/>
		[Description("bande de terrain < 10m²")]
		[XmlEnum(Name = "BAN")]
		BandeTerrainInfA10mCarre,
		/// <remarks/>
		[Description("buanderie")]
		[XmlEnum(Name = "BUA")]
		Buanderie,
		/// <remarks/>
		[Description("buchers")]
		[XmlEnum(Name = "BCH")]
		Buchers,
		/// <remarks/>
		[Description("cabanon")]
		[XmlEnum(Name = "CBA")]
		Cabanon,
		/// <remarks/>
		[Description("cage d'ascenseur")]
		[XmlEnum(Name = "CAG")]
		CageDAscenseur,
		/// <remarks/>
		[Description("casier à skis")]
		[XmlEnum(Name = "CAS")]
		CasierASkis,
		/// <remarks/>
		[Description("cave")]
		[XmlEnum(Name = "CAV")]
		Cave,
		/// <remarks/>
		[Description("cellier")]
		[XmlEnum(Name = "CEL")]
		Cellier,
		/// <remarks/>
		[Description("combles")]
		[XmlEnum(Name = "CMB")]
		Combles,
		/// <remarks/>
		[Description("couloir")]
		[XmlEnum(Name = "COL")]
		Couloir,
		/// <remarks/>
		[Description("cour")]
		[XmlEnum(Name = "COU")]
		Cour,
		/// <remarks/>
		[Description("courette")]
		[XmlEnum(Name = "CTT")]
		Courette,
		/// <remarks/>
		[Description("coursive")]
		[XmlEnum(Name = "CRS")]
		Coursive,
		/// <remarks/>
		[Description("courts de tennis")]
		[XmlEnum(Name = "CRT")]
		CourtsDeTennis,
		/// <remarks/>
		[Description("debarras")]
		[XmlEnum(Name = "DEB")]
		Debarras,
		/// <remarks/>
		[Description("degagement")]
		[XmlEnum(Name = "DEG")]
		Degagement,
		/// <remarks/>
		[Description("dependance")]
		[XmlEnum(Name = "DEP")]
		Dependance,
		/// <remarks/>
		[Description("entrée")]
		[XmlEnum(Name = "ENT")]
		Entree,
		/// <remarks/>
		[Description("escalier")]
		[XmlEnum(Name = "EXC")]
		Escalier,
		/// <remarks/>
		[Description("espace sous toiture")]
		[XmlEnum(Name = "ESP")]
		EspaceSousToiture,
		/// <remarks/>
		[Description("grange")]
		[XmlEnum(Name = "GRA")]
		Grange,
		/// <remarks/>
		[Description("grenier")]
		[XmlEnum(Name = "GRE")]
		Grenier,
		/// <remarks/>
		[Description("kiosque")]
		[XmlEnum(Name = "KIO")]
		Kiosque,
		/// <remarks/>
		[Description("lingerie")]
		[XmlEnum(Name = "LNG")]
		Lingerie,
		/// <remarks/>
		[Description("local")]
		[XmlEnum(Name = "LOC")]
		Local,
		/// <remarks/>
		[Description("palier")]
		[XmlEnum(Name = "PAL")]
		Palier,
		/// <remarks/>
		[Description("partie d'atelier")]
		[XmlEnum(Name = "PAA")]
		PartieDAtelier,
		/// <remarks/>
		[Description("partie de combles")]
		[XmlEnum(Name = "PAC")]
		PartieDeCombles,
		/// <remarks/>
		[Description("porche d'acces")]
		[XmlEnum(Name = "PCH")]
		PorcheDAcces,
		/// <remarks/>
		[Description("puit de lumiere")]
		[XmlEnum(Name = "PUI")]
		PuitDeLumiere,
		/// <remarks/>
		[Description("remise")]
		[XmlEnum(Name = "REM")]
		Remise,
		/// <remarks/>
		[Description("reserve")]
		[XmlEnum(Name = "RES")]
		Reserve,
		/// <remarks/>
		[Description("salle d'eau")]
		[XmlEnum(Name = "SDO")]
		SalleDEau,
		/// <remarks/>
		[Description("sechoir")]
		[XmlEnum(Name = "SHE")]
		Sechoir,
		/// <remarks/>
		[Description("soupente")]
		[XmlEnum(Name = "SOP")]
		Soupente,
		/// <remarks/>
		[Description("station de chauffage")]
		[XmlEnum(Name = "SCH")]
		StationDeChauffage,
		/// <remarks/>
		[Description("vente de divers biens, prix global")]
		[XmlEnum(Name = "DIV")]
		VenteDeDiversBiensPrixGlobal,
		/// <remarks/>
		[Description("vente de parties communes.")]
		[XmlEnum(Name = "PCM")]
		VenteDePartiesCommunes,
		/// <remarks/>
		[Description("veranda")]
		[XmlEnum(Name = "VER")]
		Veranda,
		/// <remarks/>
		[Description("wc")]
		[XmlEnum(Name = "WCL")]
		Wc,
	}

	/// <summary>
	/// Compass orientations. Every member other than `_` carries a distinct ChoixFormulaire string,
	/// Choix1 to Choix8. That numbering is independent of both the XML code and the integer value:
	/// Est is value 1, code "E" and "Choix6", while NEst is value 2 and "Choix1". Editing any one
	/// of the three for a member leaves the other two unchanged.
	/// </summary>
	[Serializable]
	public enum EnumOrientation
	{
		/// <remarks/>
		[Description("")]
		[XmlEnum(Name = "")]
		_,
		/// <remarks/>
		[Description("Est")]
		[XmlEnum(Name = "E")]
		[ChoixFormulaire("Choix6")]
		Est,
		/// <remarks/>
		[Description("Nord Est")]
		[XmlEnum(Name = "NE")]
		[ChoixFormulaire("Choix1")]
		NEst,
		/// <remarks/>
		[Description("Nord Ouest")]
		[XmlEnum(Name = "NW")]
		[ChoixFormulaire("Choix3")]
		NOuest,
		/// <remarks/>
		[Description("Nord")]
		[XmlEnum(Name = "N")]
		[ChoixFormulaire("Choix4")]
		Nord,
		/// <remarks/>
		[Description("Ouest")]
		[XmlEnum(Name = "W")]
		[ChoixFormulaire("Choix5")]
		Ouest,
		/// <remarks/>
		[Description("Sud Est")]
		[XmlEnum(Name = "SE")]
		[ChoixFormulaire("Choix7")]
		SEst,
		/// <remarks/>
		[Description("Sud Ouest")]
		[XmlEnum(Name = "SW")]
		[ChoixFormulaire("Choix2")]
		SOuest,
		/// <remarks/>
		[Description("Sud")]
		[XmlEnum(Name = "S")]
		[ChoixFormulaire("Choix8")]
		Sud,
	}

	/// <summary>
	/// Energy equipment kinds. Unlike every other list here, this one has no `_` member, so Autres
	/// is value 0. An unassigned field of this type therefore holds Autres and cannot be told apart
	/// from an explicit choice of it. Each member carries its own NomFormFieldFormulaire path
	/// string rather than a Choix label. The codes A to G are not in declaration order: Autres is
	/// "G".
	/// </summary>
	[Serializable]
	public enum EnumEquipementEnergie
	{
		/// <remarks/>
		[Description("Autres")]
		[XmlEnum(Name = "G")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].ER-autre[0]")]
		Autres,
		/// <remarks/>
		[Description("Chauffe eau solaire")]
		[XmlEnum(Name = "A")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].ER-Chauffe-eau-sol[0]")]
		ChauffeEauSolaire,
		/// <remarks/>
		[Description("Energie bois ou autres biomasses")]
		[XmlEnum(Name = "C")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].ER-bois-biomasse[0]")]
		EnergieBoisOuAutresBiomasse,
		/// <remarks/>
		[Description("Energie hydraulique")]
		[XmlEnum(Name = "E")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].ER-energie-hydrau[0]")]
		EnergieHydraulique,
		/// <remarks/>
		[Description("Eolienne")]
		[XmlEnum(Name = "F")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].ER-energie-eolienne[0]")]
		Eolienne,
		/// <remarks/>
		[Description("Panneaux solaires photovoltaïques")]
		[XmlEnum(Name = "B")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].ER-panneaux-sol[0]")]
		PanneauxSolairesPhotovoltaiques,
		/// <remarks/>
		[Description("Pompe à chaleur")]
		[XmlEnum(Name = "D")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].ER-pompe-chaler[0]")]
		PompeAChaleur,
	}

	/// <summary>
	/// Condition states. EtatInconnu has neither XmlEnum nor ChoixFormulaire, so XmlSerializer
	/// writes it as "EtatInconnu" and it carries no choice string. Names and labels differ:
	/// TravauxAPrevoir is labelled "A rafraîchir" with code "M", and Bon is labelled "Aucun
	/// travaux" with code "B". Matching on the displayed text therefore has to use the Description,
	/// not the member name.
	/// </summary>
	[Serializable]
	public enum EnumEtat
	{
		/// <remarks/>
		[Description("")]
		[XmlEnum(Name = "")]
		_,
		/// <remarks/>
		[Description("Etat inconnu")]
		EtatInconnu,
		/// <remarks/>
		[Description("A rafraîchir")]
		[XmlEnum(Name = "M")]
		[ChoixFormulaire("Choix2")]
		TravauxAPrevoir,
		/// <remarks/>
		[Description("A rénover")]
		[XmlEnum(Name = "V")]
		[ChoixFormulaire("Choix3")]
		ARenover,
		/// <remarks/>
		[Description("Aucun travaux")]
		[XmlEnum(Name = "B")]
		[ChoixFormulaire("Choix1")]
		Bon,
	}

	/// <summary>
	/// Production-right types, each with its own NomFormFieldFormulaire path. The codes A, B and C
	/// are assigned out of declaration order, so Laitiers, value 3, is written as "A".
	/// </summary>
	[Serializable]
	public enum EnumDroitProduire
	{
		/// <remarks/>
		[Description("")]
		[XmlEnum(Name = "")]
		_,
		/// <remarks/>
		[Description("betteraviers")]
		[XmlEnum(Name = "B")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].DaP-betteraviers[0]")]
		Betteraviers,
		/// <remarks/>
		[Description("céréaliers")]
		[XmlEnum(Name = "C")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].DaP-cerealiers[0]")]
		Cerealiers,
		/// <remarks/>
		[Description("laitiers")]
		[XmlEnum(Name = "A")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].DaP-laitiers[0]")]
		Laitiers,
	}

	/// <summary>
	/// Land-use zones. ZoneDUrbanisationFuture uses the positional XmlEnum constructor, which sets
	/// the same Name as the named form used elsewhere, so it is written as "NA". The Choix strings
	/// follow neither declaration order nor code: ZoneUrbaine, the last member at value 6, carries
	/// "Choix1".
	/// </summary>
	[Serializable]
	public enum EnumPOS
	{
		/// <remarks/>
		[Description("")]
		[XmlEnum(Name = "")]
		_,
		/// <remarks/>
		[Description("Carte communale")]
		[XmlEnum(Name = "CC")]
		[ChoixFormulaire("Choix5")]
		CarteCommunale,
		/// <remarks/>
		[Description("Extension des hameaux")]
		[XmlEnum(Name = "NB")]
		[ChoixFormulaire("Choix6")]
		ExtensionDesHameaux,
		/// <remarks/>
		[Description("Zone agricole")]
		[XmlEnum(Name = "NC")]
		[ChoixFormulaire("Choix2")]
		ZoneAgricole,
		/// <remarks/>
		[Description("Zone d’urbanisation future")]
		[XmlEnum("NA")]
		[ChoixFormulaire("Choix3")]
		ZoneDUrbanisationFuture,
		/// <remarks/>
		[Description("Zone protégée et inconstructible")]
		[XmlEnum(Name = "ND")]
		[ChoixFormulaire("Choix4")]
		ZoneProtegeeEtInconstructible,
		/// <remarks/>
		[Description("Zone Urbaine")]
		[XmlEnum(Name = "U")]
		[ChoixFormulaire("Choix1")]
		ZoneUrbaine,
	}

	/// <summary>
	/// Kinds of transfer, each with a two-letter code. Members are ordered neither by code nor by
	/// label, so their integer values are purely positional: Echange is 3 and AutreNatureDeMutation
	/// is 4.
	/// </summary>
	[Serializable]
	public enum EnumNatureMutation
	{
		/// <remarks/>
		[Description("")]
		[XmlEnum(Name = "")]
		_,
		/// <remarks/>
		[Description("Adjudication Notariale")]
		[XmlEnum(Name = "AN")]
		AdjudicationNotariale,
		/// <remarks/>
		[Description("Adjudication Tribunal")]
		[XmlEnum(Name = "AT")]
		AdjudicationTribunal,
		/// <remarks/>
		[Description("Echange")]
		[XmlEnum(Name = "EC")]
		Echange,
		/// <remarks/>
		[Description("Autre nature de mutation")]
		[XmlEnum(Name = "AU")]
		AutreNatureDeMutation,
		/// <remarks/>
		[Description("Expropriation/Préemption")]
		[XmlEnum(Name = "EP")]
		Expropriation_Preemption,
		/// <remarks/>
		[Description("Location-Vente")]
		[XmlEnum(Name = "LV")]
		LocationVente,
		/// <remarks/>
		[Description("Vente de Gré à gré")]
		[XmlEnum(Name = "VG")]
		VenteDeGreAGre,
		/// <remarks/>
		[Description("Vente des Domaines")]
		[XmlEnum(Name = "DO")]
		VenteDesDomaines,
	}

	/// <summary>
	/// Filing natures, written as four-letter codes such as "VEFA" for VenteEnEtatFuturDAchevement.
	/// No form attributes are attached, so each member carries only a label and a code.
	/// </summary>
	[Serializable]
	public enum EnumNatureFormaliteDepotActe
	{
		/// <remarks/>
		[Description("")]
		[XmlEnum(Name = "")]
		_,
		/// <remarks/>
		[Description("Vente")]
		[XmlEnum(Name = "VENT")]
		Vente,
		/// <remarks/>
		[Description("Vente d'immeuble d'habitation")]
		[XmlEnum(Name = "VHAB")]
		VenteDImmeubleDHabitation,
		/// <remarks/>
		[Description("Vente d'immeuble rural")]
		[XmlEnum(Name = "VIMR")]
		VenteDImmeubleRural,
		/// <remarks/>
		[Description("Vente en état futur d'Achevement")]
		[XmlEnum(Name = "VEFA")]
		VenteEnEtatFuturDAchevement,
	}

	/// <summary>
	/// Origins listed for the avant-contrat. The single-letter code does not always match the
	/// initial of the member name: Autres is written as "Z", while Notaire is "N".
	/// </summary>
	[Serializable]
	public enum EnumOrigineAvantContrat
	{
		/// <remarks/>
		[Description("")]
		[XmlEnum(Name = "")]
		_,
		/// <remarks/>
		[Description("Agence")]
		[XmlEnum(Name = "A")]
		Agence,
		/// <remarks/>
		[Description("Autres")]
		[XmlEnum(Name = "Z")]
		Autres,
		/// <remarks/>
		[Description("Notaire")]
		[XmlEnum(Name = "N")]
		Notaire,
	}

	/// <summary>
	/// VAT rate choices. C# identifiers cannot start with a digit, so each rate name gets a leading
	/// underscore and drops its decimal point. For example, _55PctPretsAidesSocial is the 5.5 %
	/// entry and _1960Pct is the 19.60 % one. Only the XmlEnum letter reaches the XML, so
	/// _7PctTauxReduit is written as "N".
	/// </summary>
	[Serializable]
	public enum EnumTauxTVA
	{
		/// <remarks/>
		[Description("")]
		[XmlEnum(Name = "")]
		_,
		/// <remarks/>
		[Description("0 % non soumis a TVA")]
		[XmlEnum(Name = "A")]
		_0PctNonSoumisATVA,
		/// <remarks/>
		[Description("5.5 % (prêts aidés - social)")]
		[XmlEnum(Name = "B")]
		_55PctPretsAidesSocial,
		/// <remarks/>
		[Description("8 % (taux de la CORSE)")]
		[XmlEnum(Name = "E")]
		_8PctTauxDeLaCORSE,
		/// <remarks/>
		[Description("19.60 %")]
		[XmlEnum(Name = "K")]
		_1960Pct,
		/// <remarks/>
		[Description("8.5 % DOM")]
		[XmlEnum(Name = "L")]
		_85PctDOM,
		/// <remarks/>
		[Description("2.10 % (prêts aidés - social) DOM")]
		[XmlEnum(Name = "M")]
		_210PctPretsAidesSocialDOM,
		/// <remarks/>
		[Description("7 % (taux réduit - depuis 01/01/2012)")]
		[XmlEnum(Name = "N")]
		_7PctTauxReduit,
		/// <remarks/>
		[Description("Autres")]
		[XmlEnum(Name = "X")]
		Autres,
		/// <remarks/>
		[Description("Exonéré de TVA")]
		[XmlEnum(Name = "Z")]
		ExonereDeTVA,
	}

	/// <summary>
	/// Currencies. Here each XmlEnum name equals its member name, so the XML output would be the
	/// same without them. `_` is still the value an unassigned field holds.
	/// </summary>
	[Serializable]
	public enum EnumDevise
	{
		/// <remarks/>
		[Description("")]
		[XmlEnum(Name = "")]
		_,
		/// <remarks/>
		[Description("EUR")]
		[XmlEnum(Name = "EUR")]
		EUR,
		/// <remarks/>
		[Description("FRF")]
		[XmlEnum(Name = "FRF")]
		FRF,
	}

	/// <summary>
	/// Quality of a natural-person party. Only Particulier ("PA") is listed besides `_`, so any
	/// other code met while reading XML fails deserialization.
	/// </summary>
	[Serializable]
	public enum EnumQualitePartiePhysique
	{
		/// <remarks/>
		[Description("")]
		[XmlEnum(Name = "")]
		_,
		/// <remarks/>
		[Description("Particulier")]
		[XmlEnum(Name = "PA")]
		Particulier,
	}

	/// <summary>
	/// Civilities. As in the currency list, each XML name equals its member name.
	/// </summary>
	[Serializable]
	public enum EnumCivilite
	{
		/// <remarks/>
		[Description("")]
		[XmlEnum(Name = "")]
		_,
		/// <remarks/>
		[Description("Madame")]
		[XmlEnum(Name = "Madame")]
		Madame,
		/// <remarks/>
		[Description("Mademoiselle")]
		[XmlEnum(Name = "Mademoiselle")]
		Mademoiselle,
		/// <remarks/>
		[Description("Monsieur")]
		[XmlEnum(Name = "Monsieur")]
		Monsieur,
	}

	/// <summary>
	/// Profession categories with single-digit codes. `_` takes value 0 and the nine members are
	/// declared in code order, so each member's integer value equals its code: Retraite is 7 and is
	/// written as "7". Reordering or inserting members breaks that match, although XmlSerializer
	/// itself only uses the XmlEnum string. The ç in Artisan_commerçant_Chef_d_entreprise is a
	/// valid identifier character in C#.
	/// </summary>
	[Serializable]
	public enum EnumProfession2008
	{
		/// <remarks/>
		[Description("")]
		[XmlEnum(Name = "")]
		_,
		/// <remarks/>
		[Description("Agriculteur")]
		[XmlEnum(Name = "1")]
		Agriculteur,
		/// <remarks/>
		[Description("Artisan/commerçant/Chef d'entreprise")]
		[XmlEnum(Name = "2")]
		Artisan_commerçant_Chef_d_entreprise,
		/// <remarks/>
		[Description("Cadre et profession libérale")]
		[XmlEnum(Name = "3")]
		Cadre_et_profession_liberale,
		/// <remarks/>
		[Description("Technicien et profession intermédiaire")]
		[XmlEnum(Name = "4")]
		Technicien_et_profession_intermediaire,
		/// <remarks/>
		[Description("Employé")]
		[XmlEnum(Name = "5")]
		Employe,
		/// <remarks/>
		[Description("Ouvrier")]
		[XmlEnum(Name = "6")]
		Ouvrier,
		/// <remarks/>
		[Description("Retraité")]
		[XmlEnum(Name = "7")]
		Retraite,
		/// <remarks/>
		[Description("Sans activité professionnelle")]
		[XmlEnum(Name = "8")]
		Sans_activite_professionnelle,
		/// <remarks/>
		[Description("Marchand de biens")]
		[XmlEnum(Name = "9")]
		Marchand_de_biens,
	}

	/// <summary>
	/// Finer profession categories with two-digit codes. Members are ordered by label, not code, so
	/// integer value and code differ: AgriculteurExploitant is 1 but written as "10", and Artisan
	/// is 2 but "21". Any conversion between this list and the single-digit one cannot go through
	/// integer values. ContremaîtreAgentDeMaîtrise contains î and must be typed exactly.
	/// </summary>
	[Serializable]
	public enum EnumProfession4_1
	{
		/// <remarks/>
		[Description("")]
		[XmlEnum(Name = "")]
		_,
		/// <remarks/>
		[Description("Agriculteur exploitant")]
		[XmlEnum(Name = "10")]
		AgriculteurExploitant,
		/// <remarks/>
		[Description("Artisan")]
		[XmlEnum(Name = "21")]
		Artisan,
		/// <remarks/>
		[Description("Autre intermédiaire")]
		[XmlEnum(Name = "46")]
		AutreIntermediaire,
		/// <remarks/>
		[Description("Autre sans activité")]
		[XmlEnum(Name = "80")]
		AutreSansActivite,
		/// <remarks/>
		[Description("Cadre administratif, commercial")]
		[XmlEnum(Name = "37")]
		CadreAdministratifCommercial,
		/// <remarks/>
		[Description("Cadre de la fonction publique")]
		[XmlEnum(Name = "33")]
		CadreDeLaFonctionPublique,
		/// <remarks/>
		[Description("Chef d'entreprise +10 salariés")]
		[XmlEnum(Name = "23")]
		ChefDEntreprisePlusDe10Salaries,
		/// <remarks/>
		[Description("Clergé, religieux")]
		[XmlEnum(Name = "44")]
		ClergeReligieux,
		/// <remarks/>
		[Description("Commerçant et assimilé")]
		[XmlEnum(Name = "22")]
		CommerçantEtAssimile,
		/// <remarks/>
		[Description("Contremaître, agent de maîtrise")]
		[XmlEnum(Name = "48")]
		ContremaîtreAgentDeMaîtrise,
		/// <remarks/>
		[Description("Employé")]
		[XmlEnum(Name = "50")]
		Employe,
		/// <remarks/>
		[Description("Employé administratif")]
		[XmlEnum(Name = "54")]
		EmployeAdministratif,
		/// <remarks/>
		[Description("Employé de commerce")]
		[XmlEnum(Name = "55")]
		EmployeDeCommerce,
		/// <remarks/>
		[Description("Employé fonction publique")]
		[XmlEnum(Name = "51")]
		EmployeFonctionPublique,
		/// <remarks/>
		[Description("Information, arts, spectacles")]
		[XmlEnum(Name = "35")]
		InformationArtsSpectacles,
		/// <remarks/>
		[Description("Ingénieur, cadre technique")]
		[XmlEnum(Name = "38")]
		IngenieurCadreTechnique,
		/// <remarks/>
		[Description("Instituteur et assimilé")]
		[XmlEnum(Name = "42")]
		InstituteurEtAssimile,
		/// <remarks/>
		[Description("Interméd. santé, travail social")]
		[XmlEnum(Name = "43")]
		IntermedSanteTravailSocial,
		/// <remarks/>
		[Description("Interméd. fonction publique")]
		[XmlEnum(Name = "45")]
		IntermedFonctionPublique,
		/// <remarks/>
		[Description("Ouvrier")]
		[XmlEnum(Name = "60")]
		Ouvrier,
		/// <remarks/>
		[Description("Professeurs, scientifiques")]
		[XmlEnum(Name = "34")]
		ProfesseursScientifiques,
		/// <remarks/>
		[Description("Profession libérale")]
		[XmlEnum(Name = "31")]
		ProfessionLiberale,
		/// <remarks/>
		[Description("Retraité")]
		[XmlEnum(Name = "70")]
		Retraite,
		/// <remarks/>
		[Description("Service direct aux particuliers")]
		[XmlEnum(Name = "56")]
		ServiceDirectAuxParticuliers,
		/// <remarks/>
		[Description("Technicien")]
		[XmlEnum(Name = "47")]
		Technicien,
	}

	/// <summary>
	/// Matrimonial regimes. The first eleven real members carry codes 11 to 21, but their integer
	/// values do not line up with those codes. Autre is value 1 but written as "21", and
	/// RegDeSeparationDeBiens is value 10 but "14".
	/// </summary>
	[Serializable]
	public enum EnumRegimeMatrimonialPerval
	{
		/// <remarks/>
		[Description("")]
		[XmlEnum(Name = "")]
		_,
		/// <remarks/>
		[Description("Autre")]
		[XmlEnum(Name = "21")]
		Autre,
		/// <remarks/>
		[Description("Cte conventionnelle meubles et acquets")]
		[XmlEnum(Name = "17")]
		CteConventionnelleMeublesEtAcquets,
		/// <remarks/>
		[Description("Cte conventionnelle réduite aux acquets")]
		[XmlEnum(Name = "18")]
		CteConventionnelleReduiteAuxAcquets,
		/// <remarks/>
		[Description("Cte légale meubles et acquets jusqu au 31 01 66")]
		[XmlEnum(Name = "12")]
		CteLegaleMeublesEtAcquetsJusquAu31_01_66,
		/// <remarks/>
		[Description("Cte légale réduite aux acquets AC du 01 02 66")]
		[XmlEnum(Name = "11")]
		CteLegaleReduiteAuxAcquetsACDu01_02_66,
		/// <remarks/>
		[Description("Cte universelle")]
		[XmlEnum(Name = "13")]
		CteUniverselle,
		/// <remarks/>
		[Description("Divorce")]
		[XmlEnum(Name = "20")]
		Divorce,
		/// <remarks/>
		[Description("Pacte civil de solidarité")]
		[XmlEnum(Name = "19")]
		PacteCivilDeSolidarite,
		/// <remarks/>
		[Description("Reg de participation aux acquets")]
		[XmlEnum(Name = "15")]
		RegDeParticipationAuxAcquets,
		/// <remarks/>
		[Description("Reg de séparation de biens")]
		[XmlEnum(Name = "14")]
		RegDeSeparationDeBiens,
		/// <remarks/>
		[Description("Séparation de biens avec société aux acquets")]
		[XmlEnum(Name = "16")]
		SeparationDeBiensAvecSocieteAuxAcquets,
		// The regimes that part 046's Perval 4.1 parties name (no code of their own in this list).
		[Description("Partenaires en communauté")]
		PartenaireCommune,
		/// <summary>
		/// This block of uncoded members continues the consecutive numbering: PartenaireCommune is
		/// 12 and PartenaireReduite is 13, so inserting a member above shifts them all.
		/// </summary>
		[Description("Partenaires en communauté réduite")]
		PartenaireReduite,
		[Description("Partenaire survivant")]
		PartenaireSurvivant,
		[Description("Conjoint survivant")]
		ConjointSurvivant,
		[Description("Séparation de biens partielle")]
		SeparationDeBiensPartielle,
		[Description("Séparation de biens partielle enregistrée")]
		SeparationDeBiensPartielleEnregistree,
		[Description("Séparation de biens partielle non enregistrée")]
		SeparationDeBiensPartielleNonEnregistree,
		[Description("Régime étranger")]
		RegimeEtranger,
		/// <summary>
		/// RegimeDotal is value 20. Like RegimeEtranger before it, it has no XmlEnum and is written
		/// to XML under its member name.
		/// </summary>
		[Description("Régime dotal")]
		RegimeDotal,
		/// <summary>Regimes 046's 4.1 party check names (PersonnePhysiquePerval); nothing in the code sets them.</summary>
		[Description("Communauté commune")]
		COMMUNAUTE_COMMUNE,
		/// <summary>
		/// COMMUNAUTE_COMMUNE is value 21 and COMMUNAUTE_REDUITE value 22. An integer 21 and the
		/// XML code "21" therefore name different members of this list: COMMUNAUTE_COMMUNE versus
		/// Autre.
		/// </summary>
		[Description("Communauté réduite")]
		COMMUNAUTE_REDUITE,
	}

	/// <summary>
	/// Legal-person qualities with two-letter codes. The last two members have no XmlEnum, so they
	/// are written as "ASSURANCE_MUTUELLE" and "ASSOCIATION_A_RESPONSABILITE_LIMITEE". Their
	/// integer values are 7 and 8, following SocieteCivileImmobiliere at 6.
	/// </summary>
	[Serializable]
	public enum EnumQualitePartieMorale
	{
		/// <remarks/>
		[Description("")]
		[XmlEnum(Name = "")]
		_,
		/// <remarks/>
		[Description("Administration")]
		[XmlEnum(Name = "AD")]
		Administration,
		/// <remarks/>
		[Description("Autre Entreprise")]
		[XmlEnum(Name = "EN")]
		AutreEntreprise,
		/// <remarks/>
		[Description("Professionnel de l'immobilier")]
		[XmlEnum(Name = "PR")]
		ProfessionnelDeLImmobilier,
		/// <remarks/>
		[Description("SAFER")]
		[XmlEnum(Name = "SA")]
		SAFER,
		/// <remarks/>
		[Description("Secteur Social")]
		[XmlEnum(Name = "SO")]
		SecteurSocial,
		/// <remarks/>
		[Description("Société Civile Immobilière")]
		[XmlEnum(Name = "SC")]
		SocieteCivileImmobiliere,
		/// <summary>The qualities 046's import gives an insurer and an association or limited company (no code of their own in the files exchanged).</summary>
		[Description("Assurance mutuelle")]
		ASSURANCE_MUTUELLE,
		/// <remarks/>
		[Description("Association à responsabilité limitée")]
		ASSOCIATION_A_RESPONSABILITE_LIMITEE,
	}

	/// <summary>
	/// Marital situations with single-letter codes. Divorce here is a separate type and value from
	/// EnumRegimeMatrimonialPerval.Divorce, so the two need an explicit conversion despite the
	/// shared name.
	/// </summary>
	[Serializable]
	public enum EnumSituationMatrimoniale
	{
		/// <remarks/>
		[Description("")]
		[XmlEnum(Name = "")]
		_,
		/// <remarks/>
		[Description("Célibataire")]
		[XmlEnum(Name = "C")]
		Celibataire,
		/// <remarks/>
		[Description("Divorcé")]
		[XmlEnum(Name = "D")]
		Divorce,
		/// <remarks/>
		[Description("Marié")]
		[XmlEnum(Name = "M")]
		Marie,
		/// <remarks/>
		[Description("Pacsé")]
		[XmlEnum(Name = "P")]
		Pacse,
		/// <remarks/>
		[Description("Remarié")]
		[XmlEnum(Name = "R")]
		Remarie,
		/// <remarks/>
		[Description("Veuf")]
		[XmlEnum(Name = "V")]
		Veuf,
		/// <summary>
		/// UnionLibre, value 7, has no XmlEnum, so XmlSerializer writes "UnionLibre" rather than a
		/// letter code and accepts only that full name when reading.
		/// </summary>
		[Description("Union libre")]
		UnionLibre,
	}
}
