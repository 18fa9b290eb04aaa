namespace VelveRel.Inot.Domain.Auto
{
	/// <summary>
	/// Country codes. The values are stored, so never renumber them. The sequence has gaps: 200009,
	/// 200077, 200148 to 200150, 200202 to 200440, and others.
	/// </summary>
	public enum Pays_COUNEnum
	{
		/// <summary>
		/// AFGHANISTAN
		/// </summary>
		AFGHANISTAN = 200001,
		/// <summary>
		/// AFRIQUE DU SUD
		/// </summary>
		AFRIQUE_DU_SUD = 200002,
		/// <summary>
		/// ALBANIE
		/// </summary>
		ALBANIE = 200003,
		/// <summary>
		/// ALGERIE
		/// </summary>
		ALGERIE = 200004,
		/// <summary>
		/// ALLEMAGNE
		/// </summary>
		ALLEMAGNE = 200005,
		/// <summary>
		/// ALLEMAGNE (DE L'EST)
		/// </summary>
		ALLEMAGNE_DE_LEST = 200006,
		/// <summary>
		/// ALLEMAGNE (DE L'OUEST)
		/// </summary>
		ALLEMAGNE_DE_LOUEST = 200007,
		/// <summary>
		/// ANDORRE
		/// </summary>
		ANDORRE = 200008,
		/// <summary>
		/// ANTILLES NEERLANDAISES
		/// </summary>
		ANTILLES_NEERLANDAISES = 200010,
		/// <summary>
		/// ARABIE SAOUDITE
		/// </summary>
		ARABIE_SAOUDITE = 200011,
		/// <summary>
		/// ARGENTINE
		/// </summary>
		ARGENTINE = 200012,
		/// <summary>
		/// ARMENIE
		/// </summary>
		ARMENIE = 200013,
		/// <summary>
		/// AUSTRALIE
		/// </summary>
		AUSTRALIE = 200014,
		/// <summary>
		/// AUTRICHE
		/// </summary>
		AUTRICHE = 200015,
		/// <summary>
		/// AZERBAIDJAN
		/// </summary>
		AZERBAIDJAN = 200016,
		/// <summary>
		/// BANGLADESH
		/// </summary>
		BANGLADESH = 200017,
		/// <summary>
		/// BAHREIN
		/// </summary>
		BAHREIN = 200018,
		/// <summary>
		/// BELGIQUE
		/// </summary>
		BELGIQUE = 200019,
		/// <summary>
		/// BELIZE
		/// </summary>
		BELIZE = 200020,
		/// <summary>
		/// BENIN
		/// </summary>
		BENIN = 200021,
		/// <summary>
		/// BIELORUSSIE
		/// </summary>
		BIELORUSSIE = 200022,
		/// <summary>
		/// BIRMANIE
		/// </summary>
		BIRMANIE = 200023,
		/// <summary>
		/// BOLIVIE
		/// </summary>
		BOLIVIE = 200024,
		/// <summary>
		/// BOSNIE-HERZEGOVINE
		/// </summary>
		BOSNIE_HERZEGOVINE = 200025,
		/// <summary>
		/// BOTSWANA
		/// </summary>
		BOTSWANA = 200026,
		/// <summary>
		/// BHOUTAN
		/// </summary>
		BHOUTAN = 200027,
		/// <summary>
		/// BRESIL
		/// </summary>
		BRESIL = 200028,
		/// <summary>
		/// BRUNEI
		/// </summary>
		BRUNEI = 200029,
		/// <summary>
		/// Bulgarie
		/// </summary>
		BULGARIE = 200030,
		/// <summary>
		/// BURUNDI
		/// </summary>
		BURUNDI = 200031,
		/// <summary>
		/// CAMBODGE
		/// </summary>
		CAMBODGE = 200032,
		/// <summary>
		/// CAMEROUN
		/// </summary>
		CAMEROUN = 200033,
		/// <summary>
		/// CANADA
		/// </summary>
		CANADA = 200034,
		/// <summary>
		/// CHILI
		/// </summary>
		CHILI = 200035,
		/// <summary>
		/// CHINE
		/// </summary>
		CHINE = 200036,
		/// <summary>
		/// CHYPRE
		/// </summary>
		CHYPRE = 200037,
		/// <summary>
		/// COLOMBIE
		/// </summary>
		COLOMBIE = 200038,
		/// <summary>
		/// COMORES
		/// </summary>
		COMORES = 200039,
		/// <summary>
		/// COREE
		/// </summary>
		COREE = 200040,
		/// <summary>
		/// COREE DU NORD
		/// </summary>
		COREE_DU_NORD = 200041,
		/// <summary>
		/// COREE DU SUD
		/// </summary>
		COREE_DU_SUD = 200042,
		/// <summary>
		/// COTE D' IVOIRE (CÔTE)
		/// </summary>
		COTE_DIVOIRE = 200043,
		/// <summary>
		/// CROATIE
		/// </summary>
		CROATIE = 200044,
		/// <summary>
		/// CUBA
		/// </summary>
		CUBA = 200045,
		/// <summary>
		/// COSTA RICA
		/// </summary>
		COSTA_RICA = 200046,
		/// <summary>
		/// DANEMARK
		/// </summary>
		DANEMARK = 200047,
		/// <summary>
		/// DJIBOUTI
		/// </summary>
		DJIBOUTI = 200048,
		/// <summary>
		/// EGYPTE
		/// </summary>
		EGYPTE = 200049,
		/// <summary>
		/// EMIRATS ARABES UNIS
		/// </summary>
		EMIRATS_ARABES_UNIS = 200050,
		/// <summary>
		/// REPUBLIQUE CENTRAFRICAINE
		/// </summary>
		REPUBLIQUE_CENTRAFRICAINE = 200051,
		/// <summary>
		/// EQUATEUR
		/// </summary>
		EQUATEUR = 200052,
		/// <summary>
		/// ESPAGNE
		/// </summary>
		ESPAGNE = 200053,
		/// <summary>
		/// ESTONIE
		/// </summary>
		ESTONIE = 200054,
		/// <summary>
		/// ETATS-UNIS
		/// </summary>
		ETATS_UNIS = 200055,
		/// <summary>
		/// ETHIOPIE
		/// </summary>
		ETHIOPIE = 200056,
		/// <summary>
		/// RUSSIE
		/// </summary>
		RUSSIE = 200057,
		/// <summary>
		/// FINLANDE
		/// </summary>
		FINLANDE = 200058,
		/// <summary>
		/// FRANCE
		/// </summary>
		FRANCE = 200059,
		/// <summary>
		/// GABON
		/// </summary>
		GABON = 200060,
		/// <summary>
		/// GAMBIE
		/// </summary>
		GAMBIE = 200061,
		/// <summary>
		/// GEORGIE
		/// </summary>
		GEORGIE = 200062,
		/// <summary>
		/// GHANA
		/// </summary>
		GHANA = 200063,
		/// <summary>
		/// GIBRALTAR
		/// </summary>
		GIBRALTAR = 200064,
		/// <summary>
		/// ROYAUME-UNI
		/// </summary>
		ROYAUME_UNI = 200065,
		/// <summary>
		/// GRECE
		/// </summary>
		GRECE = 200066,
		/// <summary>
		/// GUATEMALA
		/// </summary>
		GUATEMALA = 200067,
		/// <summary>
		/// GUINEE
		/// </summary>
		GUINEE = 200068,
		/// <summary>
		/// GRENADE
		/// </summary>
		GRENADE = 200069,
		/// <summary>
		/// GROENLAND
		/// </summary>
		GROENLAND = 200070,
		/// <summary>
		/// GUINEE BISSAU
		/// </summary>
		GUINEE_BISSAU = 200071,
		/// <summary>
		/// GUYANA
		/// </summary>
		GUYANA = 200072,
		/// <summary>
		/// HAITI
		/// </summary>
		HAITI = 200073,
		/// <summary>
		/// HAUTE VOLTA
		/// </summary>
		HAUTE_VOLTA = 200074,
		/// <summary>
		/// HOLLANDE
		/// </summary>
		HOLLANDE = 200075,
		/// <summary>
		/// HONDURAS
		/// </summary>
		HONDURAS = 200076,
		/// <summary>
		/// HONGRIE
		/// </summary>
		HONGRIE = 200078,
		/// <summary>
		/// ANTIGUA ET BARBUDA
		/// </summary>
		ANTIGUA_ET_BARBUDA = 200079,
		/// <summary>
		/// BARBADE
		/// </summary>
		BARBADE = 200080,
		/// <summary>
		/// DOMINIQUE
		/// </summary>
		DOMINIQUE = 200081,
		/// <summary>
		/// MAURICE
		/// </summary>
		MAURICE = 200082,
		/// <summary>
		/// SAINT-VINCENT-ET-LES-GRENADINES
		/// </summary>
		SAINT_VINCENT_ET_LES_GRENADINES = 200083,
		/// <summary>
		/// ILE SAINTE HELENE
		/// </summary>
		ILE_SAINTE_HELENE = 200084,
		/// <summary>
		/// BAHAMAS
		/// </summary>
		BAHAMAS = 200085,
		/// <summary>
		/// CAP VERT
		/// </summary>
		CAP_VERT = 200086,
		/// <summary>
		/// FIDJI
		/// </summary>
		FIDJI = 200087,
		/// <summary>
		/// MALDIVES
		/// </summary>
		MALDIVES = 200088,
		/// <summary>
		/// SEYCHELLES
		/// </summary>
		SEYCHELLES = 200089,
		/// <summary>
		/// TONGA
		/// </summary>
		TONGA = 200090,
		/// <summary>
		/// ILE VIERGES
		/// </summary>
		ILES_VIERGES = 200091,
		/// <summary>
		/// INDE
		/// </summary>
		INDE = 200092,
		/// <summary>
		/// INDONESIE
		/// </summary>
		INDONESIE = 200093,
		/// <summary>
		/// IRAQ
		/// </summary>
		IRAQ = 200094,
		/// <summary>
		/// IRAN
		/// </summary>
		IRAN = 200095,
		/// <summary>
		/// IRLANDE
		/// </summary>
		IRLANDE = 200096,
		/// <summary>
		/// ISRAEL
		/// </summary>
		ISRAEL = 200097,
		/// <summary>
		/// ITALIE
		/// </summary>
		ITALIE = 200098,
		/// <summary>
		/// JAMAIQUE
		/// </summary>
		JAMAIQUE = 200099,
		/// <summary>
		/// JAPON
		/// </summary>
		JAPON = 200100,
		/// <summary>
		/// JORDANIE
		/// </summary>
		JORDANIE = 200101,
		/// <summary>
		/// KAZAKHSTAN
		/// </summary>
		KAZAKHSTAN = 200102,
		/// <summary>
		/// KENYA
		/// </summary>
		KENYA = 200103,
		/// <summary>
		/// KIRIBATI
		/// </summary>
		KIRIBATI = 200104,
		/// <summary>
		/// KOWEIT
		/// </summary>
		KOWEIT = 200105,
		/// <summary>
		/// LAOS
		/// </summary>
		LAOS = 200106,
		/// <summary>
		/// EL SALVADOR
		/// </summary>
		EL_SALVADOR = 200107,
		/// <summary>
		/// LESOTHO
		/// </summary>
		LESOTHO = 200108,
		/// <summary>
		/// LETTONIE
		/// </summary>
		LETTONIE = 200109,
		/// <summary>
		/// LIBAN
		/// </summary>
		LIBAN = 200110,
		/// <summary>
		/// LIBERIA
		/// </summary>
		LIBERIA = 200111,
		/// <summary>
		/// LIBYE
		/// </summary>
		LIBYE = 200112,
		/// <summary>
		/// LIECHTENSTEIN
		/// </summary>
		LIECHTENSTEIN = 200113,
		/// <summary>
		/// LITUANIE
		/// </summary>
		LITUANIE = 200114,
		/// <summary>
		/// LUXEMBOURG
		/// </summary>
		LUXEMBOURG = 200115,
		/// <summary>
		/// MACAO through VENEZUELA follow one by one from 200116 up to 200147. 200148 to 200150 are
		/// skipped, and numbering resumes at PRESIDES.
		/// </summary>
		MACAO = 200116,
		MACEDOINE = 200117,
		MADAGASCAR = 200118,
		MALAISIE = 200119,
		MALAWI = 200120,
		MALI = 200121,
		MALTE = 200122,
		MAROC = 200123,
		MAURITANIE = 200124,
		MEXIQUE = 200125,
		MONACO = 200126,
		MONGOLIE = 200127,
		MOZAMBIQUE = 200128,
		MYANMAR = 200129,
		NAURU = 200130,
		NEPAL = 200131,
		NICARAGUA = 200132,
		NIGER = 200133,
		NIGERIA = 200134,
		NORVEGE = 200135,
		NOUVELLE_ZELANDE = 200136,
		OUGANDA = 200137,
		OUZBEKISTAN = 200138,
		PAKISTAN = 200139,
		PANAMA = 200140,
		PAPOUASIE_NOUVELLE_GUINEE = 200141,
		PARAGUAY = 200142,
		PAYS_BAS = 200143,
		PEROU = 200144,
		PHILIPPINES = 200145,
		POLOGNE = 200146,
		PORTUGAL = 200147,
		/// <summary>
		/// PRESIDES
		/// </summary>
		PRESIDES = 200151,
		QATAR = 200152,
		/// <summary>
		/// RAE
		/// </summary>
		RAE = 200153,
		REPUBLIQUE_DEMOCRATIQUE_DU_CONGO = 200154,
		REPUBLIQUE_POPULAIRE_DU_CONGO = 200155,
		REPUBLIQUE_TCHEQUE = 200156,
		ROUMANIE = 200157,
		RWANDA = 200158,
		SAINT_CHRISTOPHE_ET_NIEVES = 200159,
		REPUBLIQUE_DOMINICAINE = 200160,
		SAINT_MARIN = 200161,
		SAINTE_LUCIE = 200162,
		ILES_SALOMON = 200163,
		SAMOA_OCCIDENTALES = 200164,
		SAO_TOME_ET_PRINCIPE = 200165,
		SENEGAL = 200166,
		SIERRA_LEONE = 200167,
		SINGAPOUR = 200168,
		SLOVAQUIE = 200169,
		SLOVENIE = 200170,
		SOUDAN = 200171,
		SRI_LANKA = 200172,
		SUD_OUEST_AFRICAIN = 200173,
		SUEDE = 200174,
		SUISSE = 200175,
		OMAN = 200176,
		SURINAME = 200177,
		SWAZILAND = 200178,
		SYRIE = 200179,
		TANZANIE = 200180,
		TCHAD = 200181,
		TCHECOSLOVAQUIE = 200182,
		THAILANDE = 200183,
		TOGO = 200184,
		TRINITE_ET_TOBAGO = 200185,
		TUNISIE = 200186,
		TURKMENISTAN = 200187,
		TURQUIE = 200188,
		TUVALU = 200189,
		URSS = 200190,
		URUGUAY = 200191,
		VANUATU = 200192,
		VATICAN = 200193,
		VENEZUELA = 200194,
		/// <summary>
		/// VIET NAM
		/// </summary>
		VIETNAM = 200195,
		/// <summary>
		/// YEMEN
		/// </summary>
		YEMEN = 200196,
		/// <summary>
		/// YEMEN DU SUD
		/// </summary>
		YEMEN_DU_SUD = 200197,
		/// <summary>
		/// YOUGOSLAVIE
		/// </summary>
		YOUGOSLAVIE = 200198,
		/// <summary>
		/// ZAIRE
		/// </summary>
		ZAIRE = 200199,
		/// <summary>
		/// ZAMBIE
		/// </summary>
		ZAMBIE = 200200,
		/// <summary>
		/// ZIMBABWE
		/// </summary>
		ZIMBABWE = 200201,
		/// <summary>
		/// ILES FEROE
		/// </summary>
		ILES_FEROE = 200441,
		/// <summary>
		/// ISLANDE
		/// </summary>
		ISLANDE = 200442,
		/// <summary>
		/// ILE BOUVET
		/// </summary>
		ILE_BOUVET = 200443,
		/// <summary>
		/// SVALBARD ET ILE JAN MAYEN
		/// </summary>
		SVALBARD_ET_ILE_JAN_MAYEN = 200444,
		/// <summary>
		/// MONTENEGRO
		/// </summary>
		MONTENEGRO = 200445,
		/// <summary>
		/// SERBIE
		/// </summary>
		SERBIE = 200446,
		/// <summary>
		/// TURQUIE D EUROPE
		/// </summary>
		TURQUIE_DEUROPE = 200447,
		/// <summary>
		/// CHYPRE-MALTE
		/// </summary>
		CHYPRE_MALTE = 200448,
		/// <summary>
		/// RDA
		/// </summary>
		RDA = 200449,
		/// <summary>
		/// RFA
		/// </summary>
		RFA = 200450,
		/// <summary>
		/// MOLDAVIE
		/// </summary>
		MOLDAVIE = 200451,
		/// <summary>
		/// UKRAINE
		/// </summary>
		UKRAINE = 200452,
		/// <summary>
		/// EX REP.YOUGOSLAVE DE MACEDOINE
		/// </summary>
		EX_REP_YOUGOSLAVE_DE_MACEDOINE = 200453,
		/// <summary>
		/// REPUBLIQUE ARABE DU YEMEN
		/// </summary>
		REPUBLIQUE_ARABE_DU_YEMEN = 200454,
		/// <summary>
		/// SIBERIE
		/// </summary>
		SIBERIE = 200455,
		/// <summary>
		/// KAMTCHATKA
		/// </summary>
		KAMTCHATKA = 200457,
		/// <summary>
		/// MANDCHOURIE
		/// </summary>
		MANDCHOURIE = 200458,
		/// <summary>
		/// GOA
		/// </summary>
		GOA = 200460,
		/// <summary>
		/// ETATS MALAIS NON FEDERES
		/// </summary>
		ETATS_MALAIS_NON_FEDERES = 200461,
		/// <summary>
		/// YEMEN DEMOCRATIQUE
		/// </summary>
		YEMEN_DEMOCRATIQUE = 200462,
		/// <summary>
		/// TAIWAN
		/// </summary>
		TAIWAN = 200463,
		/// <summary>
		/// REPUBLIQUE POPULAIRE DEMOCRATIQUE DE COREE
		/// </summary>
		REPUBLIQUE_POPULAIRE_DEMOCRATIQUE_DE_COREE = 200464,
		/// <summary>
		/// REPUBLIQUE DE COREE
		/// </summary>
		REPUBLIQUE_DE_COREE = 200465,
		/// <summary>
		/// VIET NAM DU NORD
		/// </summary>
		VIET_NAM_DU_NORD = 200466,
		/// <summary>
		/// VIET NAM DU SUD
		/// </summary>
		VIET_NAM_DU_SUD = 200467,
		/// <summary>
		/// Kirghizistan
		/// </summary>
		KIRGHIZISTAN = 200469,
		/// <summary>
		/// Tadjikistan
		/// </summary>
		TADJIKISTAN = 200470,
		/// <summary>
		/// Territoires israélo-palestinien de Gaza et Cisjordanie
		/// </summary>
		TERRITOIRES_ISRAELO_PALESTINIEN_DE_GAZA_ET_CISJORDANIE = 200471,
		/// <summary>
		/// Timor oriental
		/// </summary>
		TIMOR_ORIENTAL = 200472,
		/// <summary>
		/// Cameroun et Togo
		/// </summary>
		CAMEROUN_ET_TOGO = 200473,
		/// <summary>
		/// Zanzibar
		/// </summary>
		ZANZIBAR = 200474,
		/// <summary>
		/// Namibie
		/// </summary>
		NAMIBIE = 200475,
		/// <summary>
		/// Iles Canaries
		/// </summary>
		ILES_CANARIES = 200476,
		/// <summary>
		/// Provinces espagnoles d'Afrique
		/// </summary>
		PROVINCES_ESPAGNOLES_DAFRIQUE = 200477,
		/// <summary>
		/// GUINEE EQUATORIALE
		/// </summary>
		GUINEE_EQUATORIALE = 200478,
		/// <summary>
		/// ERYTHREE
		/// </summary>
		ERYTHREE = 200479,
		/// <summary>
		/// SOMALIE
		/// </summary>
		SOMALIE = 200480,
		/// <summary>
		/// Açores, Madère
		/// </summary>
		ACORESCOMAMADERE = 200481,
		/// <summary>
		/// Territoires portugais d'outre-mer
		/// </summary>
		TERRITOIRES_PORTUGAIS_DOM = 200482,
		/// <summary>
		/// Iles portugaises de l'océan Indien
		/// </summary>
		ILES_PORTUGAISES_DE_LOCEAN_INDIEN = 200483,
		/// <summary>
		/// Congo
		/// </summary>
		CONGO = 200484,
		/// <summary>
		/// Tanger
		/// </summary>
		TANGER = 200485,
		/// <summary>
		/// Burkina
		/// </summary>
		BURKINA = 200486,
		/// <summary>
		/// Sahara occidental
		/// </summary>
		SAHARA_OCCIDENTAL = 200487,
		/// <summary>
		/// Angola
		/// </summary>
		ANGOLA = 200488,
		/// <summary>
		/// Terre Neuve (ex Colonie de)
		/// </summary>
		TERRE_NEUVE = 200489,
		/// <summary>
		/// Labrador
		/// </summary>
		LABRADOR = 200490,
		/// <summary>
		/// Alaska
		/// </summary>
		ALASKA = 200491,
		/// <summary>
		/// Bermudes
		/// </summary>
		BERMUDES = 200492,
		/// <summary>
		/// Iles Caïmanes
		/// </summary>
		ILES_CAIMANES = 200493,
		/// <summary>
		/// Anguilla
		/// </summary>
		ANGUILLA = 200494,
		/// <summary>
		/// Montserrat
		/// </summary>
		MONTSERRAT = 200495,
		/// <summary>
		/// Iles Turks et Caiques
		/// </summary>
		ILES_TURKS_ET_CAIQUES = 200496,
		/// <summary>
		/// Iles Vierges britanniques
		/// </summary>
		ILES_VIERGES_BRITANNIQUES = 200497,
		/// <summary>
		/// Géorgie du Sud et les îles Sandwich du Sud
		/// </summary>
		GEORGIE_DU_SUD_ET_LES_ILES_SANDWICH_DU_SUD = 200498,
		/// <summary>
		/// Iles Falkland
		/// </summary>
		ILES_FALKLAND = 200499,
		/// <summary>
		/// Malouines
		/// </summary>
		MALOUINES = 200500,
		/// <summary>
		/// ARUBA. 200501 is not used.
		/// </summary>
		ARUBA = 200502,
		/// <summary>
		/// Porto-Rico
		/// </summary>
		PORTO_RICO = 200503,
		/// <summary>
		/// Ile Christmas (Australie)
		/// </summary>
		ILE_CHRISTMAS = 200506,
		/// <summary>
		/// Iles Cocos
		/// </summary>
		ILES_COCOS = 200507,
		/// <summary>
		/// Iles Heard et McDonald
		/// </summary>
		ILES_HEARD_ET_MACDONALD = 200508,
		/// <summary>
		/// Iles Keeling
		/// </summary>
		ILES_KEELING = 200509,
		/// <summary>
		/// Norfolk (île)
		/// </summary>
		ILE_NORFOLK = 200510,
		/// <summary>
		/// Iles Cook
		/// </summary>
		ILES_COOK = 200511,
		/// <summary>
		/// Nioué
		/// </summary>
		NIUE = 200512,
		/// <summary>
		/// Tokelaou
		/// </summary>
		TOKELAU = 200513,
		/// <summary>
		/// Ile Pitcairn
		/// </summary>
		ILE_PITCAIRN = 200514,
		/// <summary>
		/// Hawaï
		/// </summary>
		HAWAII = 200515,
		/// <summary>
		/// Iles Marshall
		/// </summary>
		ILES_MARSHALL = 200520,
		/// <summary>
		/// Etats fédérés de Micronésie
		/// </summary>
		ETATS_FEDERES_DE_MICRONESIE = 200521,
		/// <summary>
		/// Iles Palaos
		/// </summary>
		ILES_PALAOS = 200522
	}

}
