/*
 * Holds a fixed list of country and territory names in uppercase, unaccented French, and walks it
 * with a forward-only cursor. The constructor fills the array once and puts the cursor at the
 * start. Callers then call first(), read getCurrentPays() and advance with next() until
 * getCurrentPays() returns null, which marks the end. The cursor is the only state that changes
 * after construction, so two interleaved walks over one instance disturb each other; getNbPays()
 * gives the total without moving the cursor.
 */
namespace ZalsaRen.Common.Adresse
{

public class DataPays
{

	/// <summary>
	/// Cursor into listePays. It starts at 0, only next() raises it and only first() resets it, so
	/// it never goes negative but can run past nbPays.
	/// </summary>
	private int index;

	/// <summary>
	/// Names in a fixed order. Once the constructor ends, its length equals nbPays and every slot
	/// holds a name.
	/// </summary>
	private string[] listePays;

	/// <summary>
	/// Number of names the cursor may read; getCurrentPays() treats any index at or above it as the
	/// end of the list.
	/// </summary>
	private int nbPays;

	public DataPays()
	{

		// Must equal the number of assignments below: 192 before the blank line plus 15 after it
		// make 207. Adding a name without raising this throws IndexOutOfRangeException during
		// construction. Raising it without adding a name leaves null slots at the end, and
		// getCurrentPays() returns the first of them as if the list had ended there.
		int tabSize = 207;


		string[] paysTmp = new string[tabSize];
		// Write position shared by every assignment; the i++ after each one makes the order of the
		// lines the order of the list.
		int i = 0;

		//OutreMers

		paysTmp[i++] = "TERRES AUSTRALES FRANCAISES";
		paysTmp[i++] = "WALLIS ET FUTUNA";
		paysTmp[i++] = "POLYNESIE FRANCAISE";
		paysTmp[i++] = "NOUVELLE CALEDONIE";
		paysTmp[i++] = "DANEMARK";
		paysTmp[i++] = "ISLANDE";
		paysTmp[i++] = "NORVEGE";
		paysTmp[i++] = "SUEDE";
		paysTmp[i++] = "FINLANDE";
		paysTmp[i++] = "ESTONIE";
		paysTmp[i++] = "LETTONIE";
		paysTmp[i++] = "LITUANIE";
		paysTmp[i++] = "ALLEMAGNE";
		paysTmp[i++] = "AUTRICHE";
		paysTmp[i++] = "BULGARIE";
		paysTmp[i++] = "HONGRIE";
		paysTmp[i++] = "LIECHTENSTEIN";
		paysTmp[i++] = "ROUMANIE";
		paysTmp[i++] = "REPUBLIQUE TCHEQUE";
		paysTmp[i++] = "SLOVAQUIE";
		paysTmp[i++] = "BOSNIE HERZEGOVINE";
		paysTmp[i++] = "CROATIE";
		paysTmp[i++] = "YOUGOSLAVIE";
		paysTmp[i++] = "POLOGNE";
		paysTmp[i++] = "RUSSIE";
		paysTmp[i++] = "ALBANIE";
		paysTmp[i++] = "GRECE";
		paysTmp[i++] = "ITALIE";
		paysTmp[i++] = "SAINT MARIN";
		paysTmp[i++] = "VATICAN";
		paysTmp[i++] = "BELGIQUE";
		paysTmp[i++] = "ROYAUME UNI";
		paysTmp[i++] = "GIBRALTAR";
		paysTmp[i++] = "ESPAGNE";
		paysTmp[i++] = "PAYS BAS";
		paysTmp[i++] = "IRLANDE";
		paysTmp[i++] = "LUXEMBOURG";
		paysTmp[i++] = "PORTUGAL";
		paysTmp[i++] = "SUISSE";
		paysTmp[i++] = "MALTE";
		paysTmp[i++] = "SLOVENIE";
		paysTmp[i++] = "BIELORUSSIE";
		paysTmp[i++] = "MOLDAVIE";
		paysTmp[i++] = "UKRAINE";
		paysTmp[i++] = "MACEDOINE";
		paysTmp[i++] = "ARABIE SAOUDITE";
		paysTmp[i++] = "IRAQ";
		paysTmp[i++] = "IRAN";
		paysTmp[i++] = "LIBAN";
		paysTmp[i++] = "SYRIE";
		paysTmp[i++] = "ISRAEL";
		paysTmp[i++] = "TURQUIE";
		paysTmp[i++] = "AFGHANISTAN";
		paysTmp[i++] = "PAKISTAN";
		paysTmp[i++] = "BHOUTAN";
		paysTmp[i++] = "NEPAL";
		paysTmp[i++] = "CHINE";
		paysTmp[i++] = "JAPON";
		paysTmp[i++] = "THAILANDE";
		paysTmp[i++] = "PHILIPPINES";
		paysTmp[i++] = "JORDANIE";
		paysTmp[i++] = "INDE";
		paysTmp[i++] = "MYANMAR";
		paysTmp[i++] = "BRUNEI";
		paysTmp[i++] = "SINGAPOUR";
		paysTmp[i++] = "MALAISIE";
		paysTmp[i++] = "MALDIVES";
		paysTmp[i++] = "HONG KONG";
		paysTmp[i++] = "INDONESIE";
		paysTmp[i++] = "MACAO";
		paysTmp[i++] = "CAMBODGE";
		paysTmp[i++] = "SRI LANKA";
		paysTmp[i++] = "TAIWAN";
		paysTmp[i++] = "COREE DU NORD";
		paysTmp[i++] = "COREE DU SUD";
		paysTmp[i++] = "KOWEIT";
		paysTmp[i++] = "LAOS";
		paysTmp[i++] = "MONGOLIE";
		paysTmp[i++] = "VIETNAM";
		paysTmp[i++] = "BANGLADESH";
		paysTmp[i++] = "EMIRATS ARABES UNIS";
		paysTmp[i++] = "QATAR";
		paysTmp[i++] = "BAHREIN";
		paysTmp[i++] = "OMAN";
		paysTmp[i++] = "YEMEN";
		paysTmp[i++] = "ARMENIE";
		paysTmp[i++] = "AZERBAIDJAN";
		paysTmp[i++] = "CHYPRE";
		paysTmp[i++] = "GEORGIE";
		paysTmp[i++] = "KAZAKHSTAN";
		paysTmp[i++] = "KIRGHIZISTAN";
		paysTmp[i++] = "OUZBEKISTAN";
		paysTmp[i++] = "TADJIKISTAN";
		paysTmp[i++] = "TURKMENISTAN";
		paysTmp[i++] = "PALESTINE";
		paysTmp[i++] = "EGYPTE";
		paysTmp[i++] = "LIBERIA";
		paysTmp[i++] = "AFRIQUE DU SUD";
		paysTmp[i++] = "GAMBIE";
		paysTmp[i++] = "SAINTE HELENE";
		paysTmp[i++] = "ILES CHAGOS";
		paysTmp[i++] = "TANZANIE";
		paysTmp[i++] = "ZIMBABWE";
		paysTmp[i++] = "NAMIBIE";
		// Names keep spaces where apostrophes and hyphens would be, as in "COTE D IVOIRE", and
		// several long ones stop mid-word at 29 characters, as this one does; a caller comparing
		// against the list must use the same forms.
		paysTmp[i++] = "REPUBLIQUE DEMOCRATIQUE DU CO";
		paysTmp[i++] = "PROVINCES ESPAGNOLES D AFRIQU";
		paysTmp[i++] = "GUINEE EQUATORIALE";
		paysTmp[i++] = "ETHIOPIE";
		paysTmp[i++] = "LIBYE";
		paysTmp[i++] = "ERYTHREE";
		paysTmp[i++] = "SOMALIE";
		paysTmp[i++] = "REGIONS AUTONOMES PORTUGAISES";
		paysTmp[i++] = "BURUNDI";
		paysTmp[i++] = "CAMEROUN";
		paysTmp[i++] = "REPUBLIQUE CENTRAFRICAINE";
		paysTmp[i++] = "REPUBLIQUE POPULAIRE DU CONGO";
		paysTmp[i++] = "COTE D IVOIRE";
		paysTmp[i++] = "BENIN";
		paysTmp[i++] = "GABON";
		paysTmp[i++] = "GHANA";
		paysTmp[i++] = "GUINEE";
		paysTmp[i++] = "BURKINA";
		paysTmp[i++] = "KENYA";
		paysTmp[i++] = "MADAGASCAR";
		paysTmp[i++] = "MALAWI";
		paysTmp[i++] = "MALI";
		paysTmp[i++] = "MAURITANIE";
		paysTmp[i++] = "NIGER";
		paysTmp[i++] = "NIGERIA";
		paysTmp[i++] = "OUGANDA";
		paysTmp[i++] = "RWANDA";
		paysTmp[i++] = "SENEGAL";
		paysTmp[i++] = "SIERRA LEONE";
		paysTmp[i++] = "SOUDAN";
		paysTmp[i++] = "TCHAD";
		paysTmp[i++] = "TOGO";
		paysTmp[i++] = "ZAMBIE";
		paysTmp[i++] = "BOTSWANA";
		paysTmp[i++] = "LESOTHO";
		paysTmp[i++] = "MAROC";
		paysTmp[i++] = "TUNISIE";
		paysTmp[i++] = "ALGERIE";
		paysTmp[i++] = "MAURICE";
		paysTmp[i++] = "SWAZILAND";
		paysTmp[i++] = "GUINEE BISSAU";
		paysTmp[i++] = "MOZAMBIQUE";
		paysTmp[i++] = "SAO TOME ET PRINCIPE";
		paysTmp[i++] = "ANGOLA";
		paysTmp[i++] = "CAP VERT";
		paysTmp[i++] = "COMORES";
		paysTmp[i++] = "SEYCHELLES";
		paysTmp[i++] = "DJIBOUTI";
		paysTmp[i++] = "CANADA";
		paysTmp[i++] = "ETATS UNIS D AMERIQUE";
		paysTmp[i++] = "MEXIQUE";
		paysTmp[i++] = "COSTA RICA";
		paysTmp[i++] = "CUBA";
		paysTmp[i++] = "REPUBLIQUE DOMINICAINE";
		paysTmp[i++] = "GUATEMALA";
		paysTmp[i++] = "HAITI";
		paysTmp[i++] = "HONDURAS";
		paysTmp[i++] = "NICARAGUA";
		paysTmp[i++] = "PANAMA";
		paysTmp[i++] = "SALVADOR";
		paysTmp[i++] = "ARGENTINE";
		paysTmp[i++] = "BRESIL";
		paysTmp[i++] = "CHILI";
		paysTmp[i++] = "BOLIVIE";
		paysTmp[i++] = "COLOMBIE";
		paysTmp[i++] = "EQUATEUR";
		paysTmp[i++] = "PARAGUAY";
		paysTmp[i++] = "PEROU";
		paysTmp[i++] = "URUGUAY";
		paysTmp[i++] = "VENEZUELA";
		paysTmp[i++] = "TERRIT DU ROYAUME UNI AUX ANT";
		paysTmp[i++] = "JAMAIQUE";
		paysTmp[i++] = "ILES MALOUINES";
		paysTmp[i++] = "GUYANA";
		paysTmp[i++] = "BELIZE";
		paysTmp[i++] = "GROENLAND";
		paysTmp[i++] = "TERRIT DES PAYS BAS AUX ANTIL";
		paysTmp[i++] = "PORTO RICO";
		paysTmp[i++] = "TRINITE ET TOBAGO";
		paysTmp[i++] = "BARBADE";
		paysTmp[i++] = "GRENADE";
		paysTmp[i++] = "BAHAMAS";
		paysTmp[i++] = "SURINAME";
		paysTmp[i++] = "DOMINIQUE";
		paysTmp[i++] = "SAINTE LUCIE";
		paysTmp[i++] = "SAINT VINCENT ET LES GRENADIN";
		paysTmp[i++] = "ANTIGUA ET BARBUDA";
		paysTmp[i++] = "SAINT CHRISTOPHE ET NIEVES";

		paysTmp[i++] = "AUSTRALIE";
		paysTmp[i++] = "NOUVELLE ZELANDE";
		paysTmp[i++] = "ILE PITCAIRN";
		paysTmp[i++] = "TERRITOIRES DES ETATS UNIS EN";
		paysTmp[i++] = "SAMOA OCCIDENTALES";
		paysTmp[i++] = "NAURU";
		paysTmp[i++] = "ILES FIDJI";
		paysTmp[i++] = "TONGA";
		paysTmp[i++] = "PAPOUASIE NOUVELLE GUINEE";
		paysTmp[i++] = "TUVALU";
		paysTmp[i++] = "ILES SALOMON";
		paysTmp[i++] = "KIRIBATI";
		paysTmp[i++] = "VANUATU";
		paysTmp[i++] = "ILES MARSHALL";
		paysTmp[i++] = "ILES PALAOS";

		// The filled array becomes the list as is, and the cursor starts on the first name, so a
		// walk on a new instance may begin without calling first().
		listePays = paysTmp;
		nbPays = tabSize;
		index = 0;
	}

	/// <summary>
	/// Rewinds the cursor so a new walk starts from the first name; an instance that has already
	/// been walked needs this before it is reused.
	/// </summary>
	public virtual void first()
	{
		index = 0;
	}

	/// <summary>
	/// Returns the name under the cursor without moving it, so repeated calls give the same value
	/// until next() is called. Example: after first() and two next() calls, index is 2 and the
	/// result is "POLYNESIE FRANCAISE"; after 207 next() calls, index equals nbPays and the result
	/// is null.
	/// </summary>
	public virtual string getCurrentPays()
	{
		if (index >= this.nbPays)
		{
			return null;
		}
		else
		{
			return listePays[index];
		}
	}

	/// <summary>
	/// Total number of names, whatever the cursor position.
	/// </summary>
	public virtual int getNbPays()
	{
		return nbPays;
	}

	/// <summary>
	/// Advances without a bounds check; past the end, getCurrentPays() keeps returning null, so
	/// extra calls still read as the end of the list.
	/// </summary>
	public virtual void next()
	{
		index++;
	}
}
}
