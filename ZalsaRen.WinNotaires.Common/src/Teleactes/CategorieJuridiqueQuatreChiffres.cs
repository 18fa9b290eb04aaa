/*
 * Lists French four-digit legal-form categories as a single enum. Each coded member carries three
 * attributes: a Libelle grouping label that many members share, a Description that repeats the
 * code before its French wording, and an XmlEnum name equal to the bare four-digit code. The
 * integer values are a running index from 0 to 278, not the codes, so casting a member to int
 * gives its position. The code itself is carried only by the attributes and the member name.
 * XmlSerializer reads and writes the code text for attributed members, and the member name for the
 * trailing members that have no attributes.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
	using ZalsaRen.Common.Validation;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
	/// <summary>
	/// With [Serializable], runtime binary serialization stores a member as its underlying int. A
	/// persisted _1100 is therefore the number 1, not the text 1100. Inserting a member in the
	/// middle and renumbering the rest would make every stored integer after that point decode to a
	/// different category.
	/// </summary>
	[System.Serializable()]
	public enum CategorieJuridiqueQuatreChiffres
    {
		
		/// <summary>
		/// Member 0 is also the value of any unset field and of
		/// default(CategorieJuridiqueQuatreChiffres). The @ is only a C# verbatim marker, so the
		/// member's name, and its ToString() result, is a single underscore. Its attribute texts
		/// are empty, unlike those of every other attributed member.
		/// </summary>
		[Libelle("")]
		[Description("")]
		[XmlEnum("")]
		@_ = 0,
		
		/// <summary>
		/// Every attributed member follows the pattern traced here. The int value is 1, ToString()
		/// gives "_1100", XmlSerializer writes "1100", and the Description starts with "1100 - ".
		/// The leading underscore is needed because a C# identifier cannot start with a digit.
		/// Enum.Parse on the text "1100" does not return this member. A numeric string is read as
		/// the underlying integer, which gives the undefined value 1100, so Enum.IsDefined is
		/// false. Code text must therefore be mapped through the XmlEnum or Description attribute.
		/// </summary>
		[Libelle("ARCS")]
		[Description("1100 - Artisan Commerçant")]
		[XmlEnum("1100")]
		_1100 = 1,
		
		[Libelle("ARCS")]
		[Description("1200 - Commerçant")]
		[XmlEnum("1200")]
		_1200 = 2,
		
		[Libelle("ARCS")]
		[Description("1300 - Artisan")]
		[XmlEnum("1300")]
		_1300 = 3,
		
		[Libelle("ARCS")]
		[Description("1400 - Officier public ou ministériel")]
		[XmlEnum("1400")]
		_1400 = 4,
		
		[Libelle("ARCS")]
		[Description("1500 - Profession libérale")]
		[XmlEnum("1500")]
		_1500 = 5,
		
		[Libelle("ARCS")]
		[Description("1600 - Exploitant agricole")]
		[XmlEnum("1600")]
		_1600 = 6,
		
		[Libelle("ARCS")]
		[Description("1700 - Agent commercial")]
		[XmlEnum("1700")]
		_1700 = 7,
		
		[Libelle("ARCS")]
		[Description("1800 - Associé Gérant de société")]
		[XmlEnum("1800")]
		_1800 = 8,
		
		/// <summary>
		/// _1900 at 9 closes the 1xxx block, which is the only run of members in the ARCS label
		/// with consecutive int values from 1.
		/// </summary>
		[Libelle("ARCS")]
		[Description("1900 - (Autre) personne physique")]
		[XmlEnum("1900")]
		_1900 = 9,
		
		/// <summary>
		/// The 21xx to 23xx codes come in pairs that all carry the ASS label. A code ending in 10
		/// covers natural persons only, and the matching code ending in 20 includes a legal person,
		/// as with 2110 and 2120. _2385 then breaks the pairing.
		/// </summary>
		[Libelle("ASS")]
		[Description("2110 - Indivision entre personnes physiques")]
		[XmlEnum("2110")]
		_2110 = 10,
		
		[Libelle("ASS")]
		[Description("2120 - Indivision avec personne morale")]
		[XmlEnum("2120")]
		_2120 = 11,
		
		[Libelle("ASS")]
		[Description("2210 - Société créée de fait entre personnes physiques")]
		[XmlEnum("2210")]
		_2210 = 12,
		
		[Libelle("ASS")]
		[Description("2220 - Société créée de fait avec personne morale")]
		[XmlEnum("2220")]
		_2220 = 13,
		
		[Libelle("ASS")]
		[Description("2310 - Société en participation entre personnes physiques")]
		[XmlEnum("2310")]
		_2310 = 14,
		
		[Libelle("ASS")]
		[Description("2320 - Société en participation avec personne morale")]
		[XmlEnum("2320")]
		_2320 = 15,
		
		[Libelle("ASS")]
		[Description("2385 - Société en participation de professions libérales")]
		[XmlEnum("2385")]
		_2385 = 16,
		
		/// <summary>
		/// FIDU appears on this member only. Other labels, such as ASS or SA, are shared by dozens
		/// of members across distant code ranges.
		/// </summary>
		[Libelle("FIDU")]
		[Description("2400 - Fiducie")]
		[XmlEnum("2400")]
		_2400 = 17,
		
		/// <summary>
		/// The ASS label here and the ARCS label on the next member show that Libelle does not
		/// follow the first digit of the code. ARCS also appears on the 1xxx members and on 6901,
		/// 9900 and 9970, so a code range and a label have to be tested separately.
		/// </summary>
		[Libelle("ASS")]
		[Description("2700 - Paroisse hors zone concordataire")]
		[XmlEnum("2700")]
		_2700 = 18,
		
		[Libelle("ARCS")]
		[Description("2900 - Autre groupement de droit privé non doté de la personnalité morale")]
		[XmlEnum("2900")]
		_2900 = 19,
		
		/// <summary>
		/// All six 3xxx members share the SDE label. Their int values run from 20 to 25 while the
		/// codes jump between 3120, 3205 and 3210, so neither number can be computed from the
		/// other.
		/// </summary>
		[Libelle("SDE")]
		[Description("3110 - Représentation ou agence commerciale d\'état ou organisme public étranger immatriculé au RCS")]
		[XmlEnum("3110")]
		_3110 = 20,
		
		[Libelle("SDE")]
		[Description("3120 - Société étrangère immatriculée au RCS")]
		[XmlEnum("3120")]
		_3120 = 21,
		
		[Libelle("SDE")]
		[Description("3205 - Organisation internationale")]
		[XmlEnum("3205")]
		_3205 = 22,
		
		[Libelle("SDE")]
		[Description("3210 - État collectivité ou établissement public étranger")]
		[XmlEnum("3210")]
		_3210 = 23,
		
		[Libelle("SDE")]
		[Description("3220 - Société étrangère non immatriculée au RCS")]
		[XmlEnum("3220")]
		_3220 = 24,
		
		[Libelle("SDE")]
		[Description("3290 - (Autre) personne morale de droit étranger")]
		[XmlEnum("3290")]
		_3290 = 25,
		
		/// <summary>
		/// The 41xx members share the EPIC label. The codes step by ten while the int values step
		/// by one: 4110 is 26 and 4160 is 31. No arithmetic links the two.
		/// </summary>
		[Libelle("EPIC")]
		[Description("4110 - Établissement public national à caractère industriel ou commercial doté d\'un comptable public")]
		[XmlEnum("4110")]
		_4110 = 26,
		
		[Libelle("EPIC")]
		[Description("4120 - Établissement public national à caractère industriel ou commercial non doté d\'un comptable public")]
		[XmlEnum("4120")]
		_4120 = 27,
		
		[Libelle("EPIC")]
		[Description("4130 - Exploitant public")]
		[XmlEnum("4130")]
		_4130 = 28,
		
		[Libelle("EPIC")]
		[Description("4140 - Établissement public local à caractère industriel ou commercial")]
		[XmlEnum("4140")]
		_4140 = 29,
		
		[Libelle("EPIC")]
		[Description("4150 - Régie d\'une collectivité locale à caractère industriel ou commercial")]
		[XmlEnum("4150")]
		_4150 = 30,
		
		[Libelle("EPIC")]
		[Description("4160 - Institution Banque de France")]
		[XmlEnum("4160")]
		_4160 = 31,
		
		/// <summary>
		/// In the 519x block the codes step by one and so do the int values: 5191 is 32 and 5196 is
		/// 37. This follows from the order of declaration alone and is not a formula that holds
		/// elsewhere in the enum.
		/// </summary>
		[Libelle("SCCP")]
		[Description("5191 - Société de caution mutuelle")]
		[XmlEnum("5191")]
		_5191 = 32,
		
		[Libelle("SCCP")]
		[Description("5192 - Société coopérative de banque populaire")]
		[XmlEnum("5192")]
		_5192 = 33,
		
		[Libelle("SCCP")]
		[Description("5193 - Caisse de crédit maritime mutuel")]
		[XmlEnum("5193")]
		_5193 = 34,
		
		[Libelle("SCCP")]
		[Description("5194 - Caisse (fédérale) de crédit mutuel")]
		[XmlEnum("5194")]
		_5194 = 35,
		
		[Libelle("SCCP")]
		[Description("5195 - Association coopérative inscrite ( droit local Alsace Moselle )")]
		[XmlEnum("5195")]
		_5195 = 36,
		
		[Libelle("SCCP")]
		[Description("5196 - Caisse d\'épargne et de prévoyance à forme coopérative")]
		[XmlEnum("5196")]
		_5196 = 37,
		
		/// <summary>
		/// SNC covers only 5202 and 5203. The next label, SCOM, covers the four 530x codes.
		/// </summary>
		[Libelle("SNC")]
		[Description("5202 - Société en nom collectif")]
		[XmlEnum("5202")]
		_5202 = 38,
		
		[Libelle("SNC")]
		[Description("5203 - Société en nom collectif coopérative")]
		[XmlEnum("5203")]
		_5203 = 39,
		
		/// <summary>
		/// The SCOM members alternate between a plain form and its cooperative form. 5306 and 5307
		/// are the simple form, 5308 and 5309 are by shares, and each pair sits at consecutive int
		/// values 40 to 43.
		/// </summary>
		[Libelle("SCOM")]
		[Description("5306 - Société en commandite simple")]
		[XmlEnum("5306")]
		_5306 = 40,
		
		[Libelle("SCOM")]
		[Description("5307 - Société en commandite simple coopérative")]
		[XmlEnum("5307")]
		_5307 = 41,
		
		[Libelle("SCOM")]
		[Description("5308 - Société en commandite par actions")]
		[XmlEnum("5308")]
		_5308 = 42,
		
		[Libelle("SCOM")]
		[Description("5309 - Société en commandite par actions coopérative")]
		[XmlEnum("5309")]
		_5309 = 43,
		
		/// <summary>
		/// SEL gathers the liberal-profession companies of several legal forms: 5385 here, then
		/// 5585, 5685 and 5785. The closely related 5485 has its own SELARL label instead.
		/// </summary>
		[Libelle("SEL")]
		[Description("5385 - Société d\'exercice libéral en commandite par action")]
		[XmlEnum("5385")]
		_5385 = 44,
		
		/// <summary>
		/// The 54xx block is mostly labelled SARL, with three exceptions: 5432 (SICA), 5485
		/// (SELARL) and 5498 (EURL). Code alone is not enough to infer the label here either.
		/// </summary>
		[Libelle("SARL")]
		[Description("5410 - SARL nationale")]
		[XmlEnum("5410")]
		_5410 = 45,
		
		[Libelle("SARL")]
		[Description("5415 - SARL d\'économie mixte")]
		[XmlEnum("5415")]
		_5415 = 46,
		
		[Libelle("SARL")]
		[Description("5422 - SARL immobilière pour le commerce et l\'industrie (SICOMI)")]
		[XmlEnum("5422")]
		_5422 = 47,
		
		[Libelle("SARL")]
		[Description("5426 - Société immobilière de gestion")]
		[XmlEnum("5426")]
		_5426 = 48,
		
		[Libelle("SARL")]
		[Description("5430 - Safer en SARL")]
		[XmlEnum("5430")]
		_5430 = 49,
		
		[Libelle("SARL")]
		[Description("5431 - SARL mixte d\'intérêt agricole (SMIA)")]
		[XmlEnum("5431")]
		_5431 = 50,
		
		/// <summary>
		/// The SICA label crosses four code blocks: 5432 here, then 5532, 5632 and 6532. It
		/// therefore spans the SARL, SA and civil-company ranges.
		/// </summary>
		[Libelle("SICA")]
		[Description("5432 - SARL d\'intérêt collectif agricole (SICA)")]
		[XmlEnum("5432")]
		_5432 = 51,
		
		[Libelle("SARL")]
		[Description("5442 - SARL d\'attribution")]
		[XmlEnum("5442")]
		_5442 = 52,
		
		[Libelle("SARL")]
		[Description("5443 - SARL coopérative de construction")]
		[XmlEnum("5443")]
		_5443 = 53,
		
		[Libelle("SARL")]
		[Description("5451 - SARL coopérative de consommation")]
		[XmlEnum("5451")]
		_5451 = 54,
		
		[Libelle("SARL")]
		[Description("5453 - SARL coopérative artisanale")]
		[XmlEnum("5453")]
		_5453 = 55,
		
		[Libelle("SARL")]
		[Description("5454 - SARL coopérative d\'intérêt maritime")]
		[XmlEnum("5454")]
		_5454 = 56,
		
		[Libelle("SARL")]
		[Description("5455 - SARL coopérative de transports")]
		[XmlEnum("5455")]
		_5455 = 57,
		
		[Libelle("SARL")]
		[Description("5458 - SARL coopérative ouvrière de production et de crédit (SCOP)")]
		[XmlEnum("5458")]
		_5458 = 58,
		
		[Libelle("SARL")]
		[Description("5459 - SARL union de sociétés coopératives")]
		[XmlEnum("5459")]
		_5459 = 59,
		
		[Libelle("SARL")]
		[Description("5460 - Autre SARL coopérative")]
		[XmlEnum("5460")]
		_5460 = 60,
		
		/// <summary>
		/// SELARL appears on this member only.
		/// </summary>
		[Libelle("SELARL")]
		[Description("5485 - Société d\'exercice libéral à responsabilité limitée")]
		[XmlEnum("5485")]
		_5485 = 61,
		
		/// <summary>
		/// EURL appears on this member only. Traced through, _5498 has int value 62, XmlSerializer
		/// writes "5498", Enum.Parse("_5498") returns it, and its Libelle is EURL rather than the
		/// SARL carried by its neighbours.
		/// </summary>
		[Libelle("EURL")]
		[Description("5498 - SARL unipersonnelle")]
		[XmlEnum("5498")]
		_5498 = 62,
		
		[Libelle("SARL")]
		[Description("5499 - Autre société à responsabilité limitée")]
		[XmlEnum("5499")]
		_5499 = 63,
		
		/// <summary>
		/// The 55xx block and the 56xx block below mirror each other by suffix. For example, 5546
		/// and 5646 name the same kind of company, one with a conseil d'administration and one with
		/// a directoire.
		/// </summary>
		[Libelle("SA")]
		[Description("5505 - SA à participation ouvrière à conseil d\'administration")]
		[XmlEnum("5505")]
		_5505 = 64,
		
		[Libelle("SA")]
		[Description("5510 - SA nationale à conseil d\'administration")]
		[XmlEnum("5510")]
		_5510 = 65,
		
		[Libelle("SA")]
		[Description("5515 - SA d\'économie mixte à conseil d\'administration")]
		[XmlEnum("5515")]
		_5515 = 66,
		
		[Libelle("SA")]
		[Description("5520 - Société d\'investissement à capital variable (SICAV) à conseil d\'administration")]
		[XmlEnum("5520")]
		_5520 = 67,
		
		[Libelle("SA")]
		[Description("5522 - Société anonyme immobilière pour le commerce et l\'industrie (SICOMI) à conseil d\'administration")]
		[XmlEnum("5522")]
		_5522 = 68,
		
		[Libelle("SA")]
		[Description("5525 - Société anonyme immobilière d\'investissement à conseil d\'administration")]
		[XmlEnum("5525")]
		_5525 = 69,
		
		[Libelle("SA")]
		[Description("5530 - Safer anonyme à conseil d\'administration")]
		[XmlEnum("5530")]
		_5530 = 70,
		
		[Libelle("SA")]
		[Description("5531 - Société anonyme mixte d\'intérêt agricole (SMIA) à conseil d\'administration")]
		[XmlEnum("5531")]
		_5531 = 71,
		
		/// <summary>
		/// Inside the SA blocks, only the x532 suffix takes the SICA label and only the x585 suffix
		/// takes SEL. The same exceptions recur at 5632 and 5685.
		/// </summary>
		[Libelle("SICA")]
		[Description("5532 - Société anonyme mixte d\'intérêt collectif agricole (SICA) à conseil d\'administration")]
		[XmlEnum("5532")]
		_5532 = 72,
		
		[Libelle("SA")]
		[Description("5542 - Société anonyme d\'attribution à conseil d\'administration")]
		[XmlEnum("5542")]
		_5542 = 73,
		
		[Libelle("SA")]
		[Description("5543 - Société anonyme coopérative de construction à conseil d\'administration")]
		[XmlEnum("5543")]
		_5543 = 74,
		
		[Libelle("SA")]
		[Description("5546 - SA de HLM à conseil d\'administration")]
		[XmlEnum("5546")]
		_5546 = 75,
		
		[Libelle("SA")]
		[Description("5547 - SA coopérative de production de HLM à conseil d\'administration")]
		[XmlEnum("5547")]
		_5547 = 76,
		
		[Libelle("SA")]
		[Description("5548 - SA de crédit immobilier à conseil d\'administration")]
		[XmlEnum("5548")]
		_5548 = 77,
		
		[Libelle("SA")]
		[Description("5551 - SA coopérative de consommation à conseil d\'administration")]
		[XmlEnum("5551")]
		_5551 = 78,
		
		[Libelle("SA")]
		[Description("5552 - SA coopérative de commerçants détaillants à conseil d\'administration")]
		[XmlEnum("5552")]
		_5552 = 79,
		
		[Libelle("SA")]
		[Description("5553 - SA coopérative artisanale à conseil d\'administration")]
		[XmlEnum("5553")]
		_5553 = 80,
		
		[Libelle("SA")]
		[Description("5554 - SA coopérative (d\'intérêt) maritime à conseil d\'administration")]
		[XmlEnum("5554")]
		_5554 = 81,
		
		[Libelle("SA")]
		[Description("5555 - SA coopérative de transports à conseil d\'administration")]
		[XmlEnum("5555")]
		_5555 = 82,
		
		[Libelle("SA")]
		[Description("5558 - SA coopérative ouvrière de production et de crédit (SCOP) à conseil d\'administration")]
		[XmlEnum("5558")]
		_5558 = 83,
		
		[Libelle("SA")]
		[Description("5559 - SA union de sociétés coopératives à conseil d\'administration")]
		[XmlEnum("5559")]
		_5559 = 84,
		
		[Libelle("SA")]
		[Description("5560 - Autre SA coopérative à conseil d\'administration")]
		[XmlEnum("5560")]
		_5560 = 85,
		
		/// <summary>
		/// This x585 member carries SEL, as does its counterpart 5685 in the next block.
		/// </summary>
		[Libelle("SEL")]
		[Description("5585 - Société d\'exercice libéral à forme anonyme à conseil d\'administration")]
		[XmlEnum("5585")]
		_5585 = 86,
		
		[Libelle("SA")]
		[Description("5599 - Autre SA à conseil d\'administration")]
		[XmlEnum("5599")]
		_5599 = 87,
		
		/// <summary>
		/// Both SA blocks hold the same 24 suffixes in the same order. Each 56xx member's int value
		/// is therefore exactly 24 above its 55xx counterpart: 5505 is 64 and 5605 is 88, 5546 is
		/// 75 and 5646 is 99. Adding a member to only one block would break this offset.
		/// </summary>
		[Libelle("SA")]
		[Description("5605 - SA à participation ouvrière à directoire")]
		[XmlEnum("5605")]
		_5605 = 88,
		
		[Libelle("SA")]
		[Description("5610 - SA nationale à directoire")]
		[XmlEnum("5610")]
		_5610 = 89,
		
		[Libelle("SA")]
		[Description("5615 - SA d\'économie mixte à directoire")]
		[XmlEnum("5615")]
		_5615 = 90,
		
		[Libelle("SA")]
		[Description("5620 - Société d\'investissement à capital variable (SICAV) à directoire")]
		[XmlEnum("5620")]
		_5620 = 91,
		
		[Libelle("SA")]
		[Description("5622 - Société immobilière pour le commerce et l\'industrie (SICOMI) anonyme à directoire")]
		[XmlEnum("5622")]
		_5622 = 92,
		
		[Libelle("SA")]
		[Description("5625 - Société immobilière d\'investissement anonyme à directoire")]
		[XmlEnum("5625")]
		_5625 = 93,
		
		[Libelle("SA")]
		[Description("5630 - Safer anonyme à directoire")]
		[XmlEnum("5630")]
		_5630 = 94,
		
		/// <summary>
		/// This Description omits the "à directoire" wording that its neighbours carry. Its code
		/// and position still mirror 5531 at 71, since 95 minus 71 is 24.
		/// </summary>
		[Libelle("SA")]
		[Description("5631 - Société anonyme mixte d\'intérêt agricole (SMIA)")]
		[XmlEnum("5631")]
		_5631 = 95,
		
		[Libelle("SICA")]
		[Description("5632 - Société anonyme d\'intérêt collectif agricole (SICA)")]
		[XmlEnum("5632")]
		_5632 = 96,
		
		[Libelle("SA")]
		[Description("5642 - Société anonyme d\'attribution à directoire")]
		[XmlEnum("5642")]
		_5642 = 97,
		
		[Libelle("SA")]
		[Description("5643 - Société anonyme coopérative de construction à directoire")]
		[XmlEnum("5643")]
		_5643 = 98,
		
		[Libelle("SA")]
		[Description("5646 - Société anonyme de HLM à directoire")]
		[XmlEnum("5646")]
		_5646 = 99,
		
		[Libelle("SA")]
		[Description("5647 - Société coopérative de production de HLM anonyme à directoire")]
		[XmlEnum("5647")]
		_5647 = 100,
		
		[Libelle("SA")]
		[Description("5648 - SA de crédit immobilier à directoire")]
		[XmlEnum("5648")]
		_5648 = 101,
		
		[Libelle("SA")]
		[Description("5651 - SA coopérative de consommation à directoire")]
		[XmlEnum("5651")]
		_5651 = 102,
		
		[Libelle("SA")]
		[Description("5652 - SA coopérative de commerçants détaillants à directoire")]
		[XmlEnum("5652")]
		_5652 = 103,
		
		[Libelle("SA")]
		[Description("5653 - SA coopérative artisanale à directoire")]
		[XmlEnum("5653")]
		_5653 = 104,
		
		[Libelle("SA")]
		[Description("5654 - SA coopérative (d\'intérêt) maritime à directoire")]
		[XmlEnum("5654")]
		_5654 = 105,
		
		[Libelle("SA")]
		[Description("5655 - SA coopérative de transport à directoire")]
		[XmlEnum("5655")]
		_5655 = 106,
		
		[Libelle("SA")]
		[Description("5658 - SA coopérative ouvrière de production et de crédit (SCOP) à directoire")]
		[XmlEnum("5658")]
		_5658 = 107,
		
		[Libelle("SA")]
		[Description("5659 - SA union de sociétés coopératives à directoire")]
		[XmlEnum("5659")]
		_5659 = 108,
		
		[Libelle("SA")]
		[Description("5660 - (Autre) SA coopérative à directoire")]
		[XmlEnum("5660")]
		_5660 = 109,
		
		[Libelle("SEL")]
		[Description("5685 - Société d\'exercice libéral à forme anonyme à directoire")]
		[XmlEnum("5685")]
		_5685 = 110,
		
		[Libelle("SA")]
		[Description("5699 - (Autre) SA à directoire")]
		[XmlEnum("5699")]
		_5699 = 111,
		
		/// <summary>
		/// SAS labels only 5710 and 5720. The 57xx liberal-profession member after them uses SEL.
		/// </summary>
		[Libelle("SAS")]
		[Description("5710 - Société par actions simplifiée (SAS)")]
		[XmlEnum("5710")]
		_5710 = 112,
		
		[Libelle("SAS")]
		[Description("5720 - Société par actions simplifiée à associé unique ou société par actions simplifiée unipersonnelle")]
		[XmlEnum("5720")]
		_5720 = 113,
		
		/// <summary>
		/// The apostrophe in this Description is a typographic character written directly, while
		/// earlier entries write a plain apostrophe as the escape \'. Both are valid C# string
		/// text, but they are different characters, so a text search must account for both.
		/// </summary>
		[Libelle("SEL")]
		[Description("5785 - Société d’exercice libéral par action simplifiée")]
		[XmlEnum("5785")]
		_5785 = 114,
		
		/// <summary>
		/// SEUR appears on this member only.
		/// </summary>
		[Libelle("SEUR")]
		[Description("5800 - Société européenne")]
		[XmlEnum("5800")]
		_5800 = 115,
		
		/// <summary>
		/// CEP appears on this member only. The cooperative savings bank at 5196 carries SCCP
		/// instead.
		/// </summary>
		[Libelle("CEP")]
		[Description("6100 - Caisse d’épargne et de prévoyance")]
		[XmlEnum("6100")]
		_6100 = 116,
		
		/// <summary>
		/// GIE labels both 6210 and 6220, at int values 117 and 118.
		/// </summary>
		[Libelle("GIE")]
		[Description("6210 - Groupement européen d’intérêt économique (GEIE)")]
		[XmlEnum("6210")]
		_6210 = 117,
		
		[Libelle("GIE")]
		[Description("6220 - Groupement d’intérêt économique (GIE)")]
		[XmlEnum("6220")]
		_6220 = 118,
		
		/// <summary>
		/// SCA covers the three 631x agricultural cooperative codes, 6316 to 6318.
		/// </summary>
		[Libelle("SCA")]
		[Description("6316 - Coopérative d’utilisation de matériel agricole en commun (CUMA)")]
		[XmlEnum("6316")]
		_6316 = 119,
		
		[Libelle("SCA")]
		[Description("6317 - Société coopérative agricole")]
		[XmlEnum("6317")]
		_6317 = 120,
		
		[Libelle("SCA")]
		[Description("6318 - Union de sociétés coopératives agricoles")]
		[XmlEnum("6318")]
		_6318 = 121,
		
		/// <summary>
		/// SAM appears on this member only, and SCPI on the next member only.
		/// </summary>
		[Libelle("SAM")]
		[Description("6411 - Société d’assurance mutuelle")]
		[XmlEnum("6411")]
		_6411 = 122,
		
		[Libelle("SCPI")]
		[Description("6521 - Société civile de placement collectif immobilier (SCPI)")]
		[XmlEnum("6521")]
		_6521 = 123,
		
		[Libelle("SICA")]
		[Description("6532 - Société civile d’intérêt collectif agricole (SICA)")]
		[XmlEnum("6532")]
		_6532 = 124,
		
		/// <summary>
		/// GAEC appears only on 6533. The next labels, GFA on 6534 and 6535 and GFO on 6536, are
		/// each limited to the codes shown.
		/// </summary>
		[Libelle("GAEC")]
		[Description("6533 - Groupement agricole d’exploitation en commun (GAEC)")]
		[XmlEnum("6533")]
		_6533 = 125,
		
		[Libelle("GFA")]
		[Description("6534 - Groupement foncier agricole")]
		[XmlEnum("6534")]
		_6534 = 126,
		
		[Libelle("GFA")]
		[Description("6535 - Groupement agricole foncier")]
		[XmlEnum("6535")]
		_6535 = 127,
		
		[Libelle("GFO")]
		[Description("6536 - Groupement forestier")]
		[XmlEnum("6536")]
		_6536 = 128,
		
		/// <summary>
		/// SC is a broad label. It covers 6537 to 6539, 6542, 6595 to 6597 and 6599, with other
		/// labels interleaved between them.
		/// </summary>
		[Libelle("SC")]
		[Description("6537 - Groupement pastoral")]
		[XmlEnum("6537")]
		_6537 = 129,
		
		[Libelle("SC")]
		[Description("6538 - Groupement foncier rural")]
		[XmlEnum("6538")]
		_6538 = 130,
		
		[Libelle("SC")]
		[Description("6539 - Société civile foncière")]
		[XmlEnum("6539")]
		_6539 = 131,
		
		/// <summary>
		/// SCI labels 6540 and 6541 only.
		/// </summary>
		[Libelle("SCI")]
		[Description("6540 - Société civile immobilière")]
		[XmlEnum("6540")]
		_6540 = 132,
		
		[Libelle("SCI")]
		[Description("6541 - Société civile immobilière de construction vente")]
		[XmlEnum("6541")]
		_6541 = 133,
		
		[Libelle("SC")]
		[Description("6542 - Société civile d’attribution")]
		[XmlEnum("6542")]
		_6542 = 134,
		
		/// <summary>
		/// SCCO covers the five civil cooperative codes from 6543 to 6560. The codes are not
		/// consecutive, but the int values are (135 to 139).
		/// </summary>
		[Libelle("SCCO")]
		[Description("6543 - Société civile coopérative de construction")]
		[XmlEnum("6543")]
		_6543 = 135,
		
		[Libelle("SCCO")]
		[Description("6551 - Société civile coopérative de consommation")]
		[XmlEnum("6551")]
		_6551 = 136,
		
		[Libelle("SCCO")]
		[Description("6554 - Société civile coopérative (d’intérêt) maritime")]
		[XmlEnum("6554")]
		_6554 = 137,
		
		[Libelle("SCCO")]
		[Description("6558 - Société civile coopérative entre médecins")]
		[XmlEnum("6558")]
		_6558 = 138,
		
		[Libelle("SCCO")]
		[Description("6560 - Autre société civile coopérative")]
		[XmlEnum("6560")]
		_6560 = 139,
		
		/// <summary>
		/// SCP runs from 6561 to 6589 without interruption, 20 members at int values 140 to 159.
		/// This run includes 6588 and 6589, whose descriptions are not professional partnerships.
		/// </summary>
		[Libelle("SCP")]
		[Description("6561 - SCP d’avocats")]
		[XmlEnum("6561")]
		_6561 = 140,
		
		[Libelle("SCP")]
		[Description("6562 - SCP d’avocats aux conseil")]
		[XmlEnum("6562")]
		_6562 = 141,
		
		[Libelle("SCP")]
		[Description("6563 - SCP d’avoués d’appel")]
		[XmlEnum("6563")]
		_6563 = 142,
		
		[Libelle("SCP")]
		[Description("6564 - SCP d’huissiers")]
		[XmlEnum("6564")]
		_6564 = 143,
		
		[Libelle("SCP")]
		[Description("6565 - SCP de notaires")]
		[XmlEnum("6565")]
		_6565 = 144,
		
		[Libelle("SCP")]
		[Description("6566 - SCP de commissaires-priseurs")]
		[XmlEnum("6566")]
		_6566 = 145,
		
		[Libelle("SCP")]
		[Description("6567 - SCP de greffiers de tribunal de commerce")]
		[XmlEnum("6567")]
		_6567 = 146,
		
		[Libelle("SCP")]
		[Description("6568 - SCP de conseils juridiques")]
		[XmlEnum("6568")]
		_6568 = 147,
		
		[Libelle("SCP")]
		[Description("6569 - SCP de commissaires aux comptes")]
		[XmlEnum("6569")]
		_6569 = 148,
		
		[Libelle("SCP")]
		[Description("6571 - SCP de médecins")]
		[XmlEnum("6571")]
		_6571 = 149,
		
		[Libelle("SCP")]
		[Description("6572 - SCP de dentistes")]
		[XmlEnum("6572")]
		_6572 = 150,
		
		[Libelle("SCP")]
		[Description("6573 - SCP d’infirmiers")]
		[XmlEnum("6573")]
		_6573 = 151,
		
		[Libelle("SCP")]
		[Description("6574 - SCP de masseurs kinésithérapeutes")]
		[XmlEnum("6574")]
		_6574 = 152,
		
		[Libelle("SCP")]
		[Description("6575 - SCP de directeurs de laboratoire d’analyse médicale")]
		[XmlEnum("6575")]
		_6575 = 153,
		
		[Libelle("SCP")]
		[Description("6576 - SCP de vétérinaires")]
		[XmlEnum("6576")]
		_6576 = 154,
		
		[Libelle("SCP")]
		[Description("6577 - SCP de géomètres-experts")]
		[XmlEnum("6577")]
		_6577 = 155,
		
		[Libelle("SCP")]
		[Description("6578 - SCP d’architectes")]
		[XmlEnum("6578")]
		_6578 = 156,
		
		[Libelle("SCP")]
		[Description("6585 - (Autres) Société Civile professionnelle")]
		[XmlEnum("6585")]
		_6585 = 157,
		
		[Libelle("SCP")]
		[Description("6588 - Société civile laitière")]
		[XmlEnum("6588")]
		_6588 = 158,
		
		[Libelle("SCP")]
		[Description("6589 - Société civile de moyens")]
		[XmlEnum("6589")]
		_6589 = 159,
		
		/// <summary>
		/// These two mutual credit banks carry SC, while the 519x mutual banks carry SCCP. The
		/// label depends on the code block rather than the wording.
		/// </summary>
		[Libelle("SC")]
		[Description("6595 - Caisse (locale) de crédit mutuel")]
		[XmlEnum("6595")]
		_6595 = 160,
		
		[Libelle("SC")]
		[Description("6596 - Caisse de crédit agricole mutuel")]
		[XmlEnum("6596")]
		_6596 = 161,
		
		[Libelle("SC")]
		[Description("6597 - Société civile d’exploitation agricole")]
		[XmlEnum("6597")]
		_6597 = 162,
		
		/// <summary>
		/// EARL appears on this member only. It sits between two SC members, 6597 and 6599.
		/// </summary>
		[Libelle("EARL")]
		[Description("6598 - Exploitation agricole à responsabilité limitée")]
		[XmlEnum("6598")]
		_6598 = 163,
		
		[Libelle("SC")]
		[Description("6599 - Autre société civile")]
		[XmlEnum("6599")]
		_6599 = 164,
		
		/// <summary>
		/// 6901 takes the ARCS label, so ARCS occurs in the 1xxx, 2xxx, 6xxx and 9xxx ranges.
		/// </summary>
		[Libelle("ARCS")]
		[Description("6901 - Autres personnes de droit privé inscrites au registre du commerce et des sociétés")]
		[XmlEnum("6901")]
		_6901 = 165,
		
		/// <summary>
		/// ETAT covers every 71xx code from 7111 to 7190, at int values 166 to 175.
		/// </summary>
		[Libelle("ETAT")]
		[Description("7111 - Autorité constitutionnelle")]
		[XmlEnum("7111")]
		_7111 = 166,
		
		[Libelle("ETAT")]
		[Description("7112 - Autorité administrative indépendante")]
		[XmlEnum("7112")]
		_7112 = 167,
		
		[Libelle("ETAT")]
		[Description("7113 - Ministère")]
		[XmlEnum("7113")]
		_7113 = 168,
		
		[Libelle("ETAT")]
		[Description("7120 - Service central d’un ministère")]
		[XmlEnum("7120")]
		_7120 = 169,
		
		[Libelle("ETAT")]
		[Description("7150 - Service du ministère de la Défense")]
		[XmlEnum("7150")]
		_7150 = 170,
		
		[Libelle("ETAT")]
		[Description("7160 - Service déconcentré à compétence nation. D’un ministère (hors Défense)")]
		[XmlEnum("7160")]
		_7160 = 171,
		
		[Libelle("ETAT")]
		[Description("7171 - Service déconcentré de l’État à compétence (inter) régionale")]
		[XmlEnum("7171")]
		_7171 = 172,
		
		[Libelle("ETAT")]
		[Description("7172 - Service déconcentré de l’État à compétence (inter) départementale")]
		[XmlEnum("7172")]
		_7172 = 173,
		
		[Libelle("ETAT")]
		[Description("7179 - (Autre) Service déconcentré de l’État à compétence territoriale")]
		[XmlEnum("7179")]
		_7179 = 174,
		
		[Libelle("ETAT")]
		[Description("7190 - Ecole nationale non dotée de la personnalité morale")]
		[XmlEnum("7190")]
		_7190 = 175,
		
		/// <summary>
		/// COLL covers the five 72xx codes. The Description for 7225 uses the typographic
		/// apostrophe.
		/// </summary>
		[Libelle("COLL")]
		[Description("7210 - Commune")]
		[XmlEnum("7210")]
		_7210 = 176,
		
		[Libelle("COLL")]
		[Description("7220 - Département")]
		[XmlEnum("7220")]
		_7220 = 177,
		
		[Libelle("COLL")]
		[Description("7225 - Territoire d’Outre-mer")]
		[XmlEnum("7225")]
		_7225 = 178,
		
		[Libelle("COLL")]
		[Description("7229 - (Autre) Collectivité territoriale")]
		[XmlEnum("7229")]
		_7229 = 179,
		
		[Libelle("COLL")]
		[Description("7230 - Région")]
		[XmlEnum("7230")]
		_7230 = 180,
		
		/// <summary>
		/// EPA spans all 38 codes from 7312 to 7389, at int values 181 to 218. It is the longest
		/// single-label run in the enum.
		/// </summary>
		[Libelle("EPA")]
		[Description("7312 - Commune associée")]
		[XmlEnum("7312")]
		_7312 = 181,
		
		[Libelle("EPA")]
		[Description("7313 - Section de commune")]
		[XmlEnum("7313")]
		_7313 = 182,
		
		[Libelle("EPA")]
		[Description("7314 - Ensemble urbain")]
		[XmlEnum("7314")]
		_7314 = 183,
		
		[Libelle("EPA")]
		[Description("7321 - Association syndicale autorisée")]
		[XmlEnum("7321")]
		_7321 = 184,
		
		[Libelle("EPA")]
		[Description("7322 - Association foncière urbaine")]
		[XmlEnum("7322")]
		_7322 = 185,
		
		[Libelle("EPA")]
		[Description("7323 - Association foncière de remembrement")]
		[XmlEnum("7323")]
		_7323 = 186,
		
		[Libelle("EPA")]
		[Description("7331 - Établissement public local d’enseignement")]
		[XmlEnum("7331")]
		_7331 = 187,
		
		[Libelle("EPA")]
		[Description("7341 - Secteur de commune")]
		[XmlEnum("7341")]
		_7341 = 188,
		
		[Libelle("EPA")]
		[Description("7342 - District urbain")]
		[XmlEnum("7342")]
		_7342 = 189,
		
		[Libelle("EPA")]
		[Description("7343 - Communauté urbaine")]
		[XmlEnum("7343")]
		_7343 = 190,
		
		[Libelle("EPA")]
		[Description("7345 - Syndicat intercommunal à vocation multiple (SIVOM)")]
		[XmlEnum("7345")]
		_7345 = 191,
		
		[Libelle("EPA")]
		[Description("7346 - Communauté de communes")]
		[XmlEnum("7346")]
		_7346 = 192,
		
		[Libelle("EPA")]
		[Description("7347 - Communauté de villes")]
		[XmlEnum("7347")]
		_7347 = 193,
		
		[Libelle("EPA")]
		[Description("7348 - Communauté d\'agglomération")]
		[XmlEnum("7348")]
		_7348 = 194,
		
		[Libelle("EPA")]
		[Description("7349 - Autre établissement public local de coopération non spécialisé ou entente")]
		[XmlEnum("7349")]
		_7349 = 195,
		
		[Libelle("EPA")]
		[Description("7351 - Institution interdépartemental ou entente")]
		[XmlEnum("7351")]
		_7351 = 196,
		
		[Libelle("EPA")]
		[Description("7352 - Institution interrégionale ou entente")]
		[XmlEnum("7352")]
		_7352 = 197,
		
		[Libelle("EPA")]
		[Description("7353 - Syndicat intercommunal à vocation unique (SIVU)")]
		[XmlEnum("7353")]
		_7353 = 198,
		
		[Libelle("EPA")]
		[Description("7354 - Syndicat mixte communal")]
		[XmlEnum("7354")]
		_7354 = 199,
		
		[Libelle("EPA")]
		[Description("7355 - Autre syndicat mixte")]
		[XmlEnum("7355")]
		_7355 = 200,
		
		[Libelle("EPA")]
		[Description("7356 - Commission syndicale pour la gestion des biens indivis des communes")]
		[XmlEnum("7356")]
		_7356 = 201,
		
		[Libelle("EPA")]
		[Description("7361 - Centre communal d\'action sociale")]
		[XmlEnum("7361")]
		_7361 = 202,
		
		[Libelle("EPA")]
		[Description("7362 - Caisse des écoles")]
		[XmlEnum("7362")]
		_7362 = 203,
		
		[Libelle("EPA")]
		[Description("7363 - Caisse de crédit municipal")]
		[XmlEnum("7363")]
		_7363 = 204,
		
		[Libelle("EPA")]
		[Description("7364 - Établissement d\'hospitalisation")]
		[XmlEnum("7364")]
		_7364 = 205,
		
		[Libelle("EPA")]
		[Description("7365 - Syndicat inter hospitalier")]
		[XmlEnum("7365")]
		_7365 = 206,
		
		[Libelle("EPA")]
		[Description("7366 - Établissement public local social et médico-social")]
		[XmlEnum("7366")]
		_7366 = 207,
		
		[Libelle("EPA")]
		[Description("7371 - Office public d\'habitation à loyer modéré (OPHLM)")]
		[XmlEnum("7371")]
		_7371 = 208,
		
		[Libelle("EPA")]
		[Description("7372 - Service départemental d\'incendie")]
		[XmlEnum("7372")]
		_7372 = 209,
		
		[Libelle("EPA")]
		[Description("7373 - Établissement public local culturel")]
		[XmlEnum("7373")]
		_7373 = 210,
		
		[Libelle("EPA")]
		[Description("7378 - Régie d\'une collectivité locale à caractère administratif")]
		[XmlEnum("7378")]
		_7378 = 211,
		
		[Libelle("EPA")]
		[Description("7379 - (Autre) Établissement public administratif local")]
		[XmlEnum("7379")]
		_7379 = 212,
		
		[Libelle("EPA")]
		[Description("7381 - Organisme consulaire")]
		[XmlEnum("7381")]
		_7381 = 213,
		
		[Libelle("EPA")]
		[Description("7382 - Établissement public national ayant fonction d\'administration centrale")]
		[XmlEnum("7382")]
		_7382 = 214,
		
		[Libelle("EPA")]
		[Description("7383 - Établissement public national à caractère scientifique culturel et professionnel")]
		[XmlEnum("7383")]
		_7383 = 215,
		
		[Libelle("EPA")]
		[Description("7384 - Autre établissement public national d\'enseignement")]
		[XmlEnum("7384")]
		_7384 = 216,
		
		[Libelle("EPA")]
		[Description("7385 - Autre établissement public national administratif à compétence territoriale limitée")]
		[XmlEnum("7385")]
		_7385 = 217,
		
		[Libelle("EPA")]
		[Description("7389 - Établissement public national à caractère administratif")]
		[XmlEnum("7389")]
		_7389 = 218,
		
		/// <summary>
		/// GIP appears on this member only. The other 74xx codes that follow use ADPA.
		/// </summary>
		[Libelle("GIP")]
		[Description("7410 - Groupement d\'intérêt public (GIP)")]
		[XmlEnum("7410")]
		_7410 = 219,
		
		/// <summary>
		/// ADPA covers the four remaining 74xx codes, 7430 to 7490.
		/// </summary>
		[Libelle("ADPA")]
		[Description("7430 - Établissement public des cultes d\'Alsace-Lorraine")]
		[XmlEnum("7430")]
		_7430 = 220,
		
		[Libelle("ADPA")]
		[Description("7450 - Établissement public administratif, cercle et foyer dans les armées")]
		[XmlEnum("7450")]
		_7450 = 221,
		
		[Libelle("ADPA")]
		[Description("7470 - Groupement de coopération sanitaire à gestion publique")]
		[XmlEnum("7470")]
		_7470 = 222,
		
		[Libelle("ADPA")]
		[Description("7490 - Autre personne morale de droit administratif")]
		[XmlEnum("7490")]
		_7490 = 223,
		
		/// <summary>
		/// OPS covers every 81xx code, from 8110 to 8190.
		/// </summary>
		[Libelle("OPS")]
		[Description("8110 - Régime général de la sécurité sociale")]
		[XmlEnum("8110")]
		_8110 = 224,
		
		[Libelle("OPS")]
		[Description("8120 - Régime spécial de sécurité sociale")]
		[XmlEnum("8120")]
		_8120 = 225,
		
		[Libelle("OPS")]
		[Description("8130 - Institution de retraite complémentaire")]
		[XmlEnum("8130")]
		_8130 = 226,
		
		[Libelle("OPS")]
		[Description("8140 - Mutualité sociale agricole")]
		[XmlEnum("8140")]
		_8140 = 227,
		
		[Libelle("OPS")]
		[Description("8150 - Régime maladie des non-salariés non agricoles")]
		[XmlEnum("8150")]
		_8150 = 228,
		
		[Libelle("OPS")]
		[Description("8160 - Régime vieillesse ne dépendant pas du régime général de la sécurité sociale")]
		[XmlEnum("8160")]
		_8160 = 229,
		
		[Libelle("OPS")]
		[Description("8170 - Régime d\'assurance chômage")]
		[XmlEnum("8170")]
		_8170 = 230,
		
		[Libelle("OPS")]
		[Description("8190 - Autre régime de prévoyance sociale")]
		[XmlEnum("8190")]
		_8190 = 231,
		
		/// <summary>
		/// MUT covers the three 82xx codes, and COME the two 83xx codes that follow.
		/// </summary>
		[Libelle("MUT")]
		[Description("8210 - Mutuelle")]
		[XmlEnum("8210")]
		_8210 = 232,
		
		[Libelle("MUT")]
		[Description("8250 - Assurance mutuelle agricole")]
		[XmlEnum("8250")]
		_8250 = 233,
		
		[Libelle("MUT")]
		[Description("8290 - Autre organisme mutualiste")]
		[XmlEnum("8290")]
		_8290 = 234,
		
		[Libelle("COME")]
		[Description("8310 - Comité central d\'entreprise")]
		[XmlEnum("8310")]
		_8310 = 235,
		
		[Libelle("COME")]
		[Description("8311 - Comité d\'établissement")]
		[XmlEnum("8311")]
		_8311 = 236,
		
		/// <summary>
		/// OPRO covers the five 84xx codes, 8410 to 8490.
		/// </summary>
		[Libelle("OPRO")]
		[Description("8410 - Syndicat de salariés")]
		[XmlEnum("8410")]
		_8410 = 237,
		
		[Libelle("OPRO")]
		[Description("8420 - Syndicat patronal")]
		[XmlEnum("8420")]
		_8420 = 238,
		
		[Libelle("OPRO")]
		[Description("8450 - Ordre professionnel ou assimilé")]
		[XmlEnum("8450")]
		_8450 = 239,
		
		[Libelle("OPRO")]
		[Description("8470 - Centre technique industriel ou comité professionnel du développement économique")]
		[XmlEnum("8470")]
		_8470 = 240,
		
		[Libelle("OPRO")]
		[Description("8490 - Autre organisme professionnel")]
		[XmlEnum("8490")]
		_8490 = 241,
		
		/// <summary>
		/// SYCO appears on this member only. The next member, 9150, returns to ASS.
		/// </summary>
		[Libelle("SYCO")]
		[Description("9110 - Syndicat de copropriété")]
		[XmlEnum("9110")]
		_9110 = 242,
		
		/// <summary>
		/// ASS resumes here and runs from 9150 to 9260 (int values 243 to 251). The same label is
		/// used for the 21xx to 27xx groupings much earlier.
		/// </summary>
		[Libelle("ASS")]
		[Description("9150 - Association syndicale libre")]
		[XmlEnum("9150")]
		_9150 = 243,
		
		[Libelle("ASS")]
		[Description("9210 - Association non déclarée")]
		[XmlEnum("9210")]
		_9210 = 244,
		
		[Libelle("ASS")]
		[Description("9220 - Association déclarée")]
		[XmlEnum("9220")]
		_9220 = 245,
		
		[Libelle("ASS")]
		[Description("9221 - Association déclarée entreprises d\'insertion par l\'économique")]
		[XmlEnum("9221")]
		_9221 = 246,
		
		[Libelle("ASS")]
		[Description("9222 - Association intermédiaire")]
		[XmlEnum("9222")]
		_9222 = 247,
		
		[Libelle("ASS")]
		[Description("9223 - Groupement d\'employeurs")]
		[XmlEnum("9223")]
		_9223 = 248,
		
		[Libelle("ASS")]
		[Description("9230 - Association déclarée reconnue d\'utilité publique")]
		[XmlEnum("9230")]
		_9230 = 249,
		
		[Libelle("ASS")]
		[Description("9240 - Congrégation")]
		[XmlEnum("9240")]
		_9240 = 250,
		
		[Libelle("ASS")]
		[Description("9260 - Association de droit local")]
		[XmlEnum("9260")]
		_9260 = 251,
		
		/// <summary>
		/// FON appears on this member only.
		/// </summary>
		[Libelle("FON")]
		[Description("9300 - Fondation")]
		[XmlEnum("9300")]
		_9300 = 252,
		
		/// <summary>
		/// The last two coded members both carry ARCS.
		/// </summary>
		[Libelle("ARCS")]
		[Description("9900 - Autre personne morale de droit privé")]
		[XmlEnum("9900")]
		_9900 = 253,
		
		/// <summary>
		/// _9970 at 254 is the last member with attributes and a four-digit code. Numbering
		/// continues at 255 without a gap.
		/// </summary>
		[Libelle("ARCS")]
		[Description("9970 - Groupement de coopération sanitaire à gestion privée")]
		[XmlEnum("9970")]
		_9970 = 254,

		/// <summary>
		/// Categories the rules of the Télé@ctes objects test by name (the 2009 additions, the
		/// bodies exempt from the place of filing of the statutes, the other public bodies); they
		/// have no code of their own in this list.
		/// </summary>
		AmendesDiversesPront2 = 255,
		/// <summary>
		/// This member has no XmlEnum, Description or Libelle attribute, so XmlSerializer writes
		/// the member name itself, accented letter included, as "DroitsRépartiteur1960". Only that
		/// exact text is read back as this member.
		/// </summary>
		DroitsRépartiteur1960 = 256,
		/// <summary>
		/// The int value (257) is one above the member named for 1960 (256). The number in the name
		/// does not follow the order of the values.
		/// </summary>
		DroitsRépartiteur1959 = 257,
		BaisseLoyerRepris = 258,
		ParticipationPatronaleCIE = 259,
		FraisJuridictionnelsAvecRemboursement = 260,
		/// <summary>
		/// Capitalised names are serialized in capitals, as "CANOT". Enum.Parse matches non-numeric
		/// text against member names case-sensitively by default, so "Canot" is rejected unless
		/// ignoreCase is passed.
		/// </summary>
		CANOT = 261,
		W_FRATERNELLES = 262,
		W_BIBLIOTHEQUES = 263,
		W_PATRO = 264,
		/// <summary>
		/// ONG has int value 265. Like the other unattributed members, its ToString() and its XML
		/// text are the same string.
		/// </summary>
		ONG = 265,
		MISES_EN_REAUX = 266,
		RESEAU_ECHANGE = 267,
		CENTRES_AIDE_SOCIALE = 268,
		PARTI_POLITIQUE = 269,
		CLUBS_SPORTIFS = 270,
		/// <summary>
		/// Underscores are part of these member names and are written unchanged into XML text and
		/// ToString() results.
		/// </summary>
		CR_BRI_ORDRE_PROF_BARREAU = 271,
		ORDRE_PROF_ARCHITECTS = 272,
		CS_ORDRE_AVRIF = 273,
		ORDRE = 274,
		PRIVEES_MISES_EN_REUS = 275,
		/// <summary>
		/// PUBL_NATIO and PUBL_NATIO2 are distinct members with values 276 and 277, and they
		/// serialize as two different strings.
		/// </summary>
		PUBL_NATIO = 276,
		PUBL_NATIO2 = 277,
		/// <summary>
		/// CPIP at 278 is the highest value. The trailing comma after it is legal C#. A member
		/// added after it would take 279 without changing any existing value or any stored integer.
		/// </summary>
		CPIP = 278,
	}
}
