using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Text;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;

using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
	/// <summary>
	/// Cadastre rattaché à un bien.
	/// </summary>
	[DataMapTable("cadaact")]
	public class Cadastre : DatabaseItemWithTransac, ISurfaceCadastrale
	{
		private IEnumerable<Edd> _customEddRcp = null;

		[XmlIgnore]
		public IEnumerable<Edd> EDDRcps
		{
			get
			{
				// A list set from outside replaces the lookup through the co-ownership; both paths
				// return the same order: signature date, then publication date, then Id.
				if (_customEddRcp != null)
					return _customEddRcp
						.OrderBy(l => l.DateSignature)
						.ThenBy(l => l.DatePublication)
						.ThenBy(l => l.Id);
				
				IList<Edd> eddRcps = new List<Edd>();

				if (this.Bien != null && this.Bien.Copropriete != null)
				{
					IEnumerable<Edd> edds = this.Bien.Copropriete.GetEDDs();
					if (edds != null)
					{
						foreach (Edd edd in edds)
						{
							// Only receipt-type EDDs that list this parcel among their
							// constituents; the Contains check stops an EDD returned twice from
							// being added twice.
							if (edd.TypeEDD == TypeEdd.EDDRecepisse && edd.CadastresConstituants.Contains(this) && !eddRcps.Contains(edd))
								eddRcps.Add(edd);
						}
					}
				}

				return eddRcps
					.OrderBy(l => l.DateSignature)
					.ThenBy(l => l.DatePublication)
					.ThenBy(l => l.Id);
			}
			set
			{
				_customEddRcp = value;
			}
		}


        private IEnumerable<Edd> _customEddVol = null;

        [XmlIgnore()]
        public IEnumerable<Edd> EDDVolumes
        {
            get
            {
                if (_customEddVol != null)
                    return _customEddVol
						.OrderBy(l => l.DateSignature)
						.ThenBy(l => l.DatePublication)
						.ThenBy(l => l.Id);

                IList<Edd> eddVolumes = new List<Edd>();

                if (this.Bien != null && this.Bien.Copropriete != null)
                {
                    IEnumerable<Edd> edds = this.Bien.Copropriete.GetEDDs();
                    if (edds != null)
                    {
                        foreach (Edd edd in edds)
                        {
                            // Same selection as EDDRcps, but for volume-type EDDs.
                            if (edd.TypeEDD == TypeEdd.EDDVolume && edd.CadastresConstituants.Contains(this) && !eddVolumes.Contains(edd))
                                eddVolumes.Add(edd);
                        }
                    }
                }
				
				return eddVolumes
					.OrderBy(l => l.DateSignature)
					.ThenBy(l => l.DatePublication)
					.ThenBy(l => l.Id);
            }
            set
            {
                _customEddVol = value;
            }
        }

		private decimal _da_num;
		private decimal _cda_num;
		private decimal _cda_sha;
		private decimal _cda_sa;
		private decimal _cda_sca;
		private decimal _assi_num;
		private decimal _spdc_num;
		private decimal _cdanumpere = Decimal.Zero;
		private bool _is_inactif = false;

		private string _cda_numr = String.Empty;
		private string _cda_sec = String.Empty;
		private string _cda_ld = String.Empty;
		private string _cda_nat = String.Empty;
		private string _cda_codpo = String.Empty;
		private string _code_com = String.Empty;
		private string _prefixe = String.Empty;
		private string _quartier = String.Empty;
		private string _num_docarp = String.Empty;
		private string _num_pdl = String.Empty;
		private string _adresse = String.Empty;
		private string _lib_com = String.Empty;
        private bool _pindivise = false;
        private string _cda_text = String.Empty;
        private decimal _pquotep1 = Decimal.Zero;
        private decimal _pquotep2 = Decimal.Zero;

        private string _contenanceEnLettre = String.Empty;
        private string _contenanceEnChiffre = String.Empty;


		protected override void DBExchange(FieldExchange fex)
		{
            // The composite primary key is the Bien number plus the parcel number; GetCadaact
            // opens with them in that order.
            this.DB_PrimaryKey(fex, "CADAACT.DA_NUM AS CDADANM, CADAACT.CDA_NUM AS CDACDNM");			
            this.DB_Decimal(fex, "CADAACT.DA_NUM AS CDADANM", ref _da_num);
            this.DB_Decimal(fex, "CADAACT.CDA_NUM AS CDACDNM", ref _cda_num);
			this.DB_Decimal(fex, "ASSI_NUM", ref _assi_num);
			this.DB_String(fex, "CDA_NUMR", ref _cda_numr, 10, true);
			this.DB_String(fex, "CDA_SEC", ref _cda_sec, 6, true);
			this.DB_String(fex, "CDA_LD", ref _cda_ld, 100, true);
			this.DB_Decimal(fex, "CDA_SHA", ref _cda_sha);
			this.DB_Decimal(fex, "CDA_SA", ref _cda_sa);
			this.DB_Decimal(fex, "CDA_SCA", ref _cda_sca);
			this.DB_String(fex, "CDA_NAT", ref _cda_nat, 80, true);
			this.DB_String(fex, "CDA_CODPO", ref _cda_codpo, 6, true);
			this.DB_String(fex, "PREFIXE", ref _prefixe, 3, true);
			this.DB_String(fex, "CODE_COM", ref _code_com, 3, true);
			this.DB_String(fex, "QUARTIER", ref _quartier, 10, true);
			this.DB_String(fex, "NUM_DOCARP", ref _num_docarp, 7, true);
			this.DB_Decimal(fex, "SPDC_NUM", ref _spdc_num);
			this.DB_String(fex, "NUM_PDL", ref _num_pdl, 3, true);
			this.DB_String(fex, "ADRESSE", ref _adresse, 36, true);
			this.DB_Decimal(fex, "CDANUMPERE", ref _cdanumpere);
			this.DB_Boolean(fex, "IS_INACTIF", ref _is_inactif);
			this.DB_String(fex, "LIB_COM", ref _lib_com, 50, true);
            this.DB_Boolean(fex, "PINDIVISE", ref _pindivise);
            this.DB_String(fex, "cda_text", ref _cda_text, Int32.MaxValue, true);
            this.DB_Decimal(fex, "PQUOTEP1", ref _pquotep1);
            this.DB_Decimal(fex, "PQUOTEP2", ref _pquotep2);
		}

		protected override string DBTable(DatabaseCriteria criteria)
		{
			return "CADAACT";
		}

		public Cadastre() : base(WinnotDB.Connection)
		{
		}

		public Cadastre(Bien bien) : base(WinnotDB.Connection)
		{
			_bien = bien;
			_da_num = _bien.Id;
			RedigerCadastre();
		}

		public static Cadastre GetCadaact(decimal danum, decimal cdanum)
		{
			ArrayList arrCriteria = new ArrayList();
			arrCriteria.Add(danum);
			arrCriteria.Add(cdanum);
			Cadastre cad = new Cadastre();

			if (cad.Open(arrCriteria))
				return cad;

			return null;
		}

		public static Cadastre GetCadaactForDoublon(decimal cdanum)
		{
			CadastresCollection cadCollec = CadastresCollection.FromNumeroCadastre(cdanum);
			if (cadCollec != null && cadCollec.Count > 0)
				return cadCollec[0];
			
			return null;
		}


		public static int Doublon(decimal cle)
		{

			// The key is formatted with the invariant culture so a decimal separator never depends
			// on the user's locale.
			string strReq = "SELECT cda_num FROM cadaact WHERE cda_num=" + cle.ToString(CultureInfo.InvariantCulture);

			return (int)WinnotDB._connection.ExecuteScalarSQL(strReq);
		}	

		#region Properties

		/// <summary>
		/// Numero de dossier dans lequel le cadastre est utilise.
		/// </summary>
		[DataMapLinkID]
		public decimal BienId
		{
			get { return _da_num; }
			set
			{
				if (value != _da_num)
				{
					_da_num = value;
					NotifyPropertyChanged("BienId");
				}
			}
		}

		/// <summary>
		/// Numero de la reference cadastrale.
		/// </summary>
		[DataMapNum("cda_num")]
		public decimal Id
		{
			get { return _cda_num; }
			set
			{
				if (value != _cda_num)
				{
					_cda_num = value;
					NotifyPropertyChanged("Id");
				}
			}
		}

		/// <summary>
		/// Numero de la reference cadastrale. *NUM est le mot clé dans Word. Le second N est la valeur par défaut.
		/// </summary>
		[DataMapField("cda_numr", "*NUM", "N")]
		public string Numero
		{
			get { return _cda_numr; }
			set
			{
				if (value != _cda_numr)
				{
					_cda_numr = value;
					NotifyPropertyChanged("Numero");
				}
			}
		}

		/// <summary>
		/// Section de la reference cadastrale. *SECT est le mot clé dans Word.
		/// </summary>
		[DataMapField("cda_sec", "*SECT")]
		public string Section
		{
			get { return _cda_sec; }
			set
			{
				if (value != _cda_sec)
				{
					_cda_sec = value;
					NotifyPropertyChanged("Section");
				}
			}
		}

		/// <summary>
		/// Lieu dit de la reference cadastrale. *LIEU est le mot clé dans Word.
		/// </summary>
		[DataMapField("cda_ld", "*LIEU")]
		public string LieuDit
		{
			get { return _cda_ld; }
			set
			{
				if (value != _cda_ld)
				{
					_cda_ld = value;
					NotifyPropertyChanged("LieuDit");
				}
			}
		}

		/// <summary>
		/// Contenance en hectare de la reference cadastrale. *HH est le mot clé dans Word. Les deux NU sont la valeur par defaut.
		/// </summary>
		[DataMapField("cda_sha", "*HH", "NU")]
		public decimal Hectares
		{
			get { return _cda_sha; }
			set
			{
				if (value != _cda_sha)
				{
					_cda_sha = value;
					NotifyPropertyChanged("Hectares");
				}
			}
		}

		/// <summary>
		/// Contenance en are de la reference cadastrale. *AA est le mot clé dans Word. Les deux NU sont la valeur par defaut.
		/// </summary>
		[DataMapField("cda_sa", "*AA", "NU")]
		public decimal Ares
		{
			get { return _cda_sa; }
			set
			{
				if (value != _cda_sa)
				{
					_cda_sa = value;
					NotifyPropertyChanged("Ares");
				}
			}
		}

		/// <summary>
		/// Contenance en centiare de la reference cadastrale. *CC est le mot clé dans Word. Les deux NU sont la valeur par defaut.
		/// </summary>
		[DataMapField("cda_sca", "*CC", "NU")]
		public decimal Centiares
		{
			get { return _cda_sca; }
			set
			{
				if (value != _cda_sca)
				{
					_cda_sca = value;
					NotifyPropertyChanged("Centiares");
				}
			}
		}
		#region ISurfaceCadastrale Membres

		[DataMapField("cda_sha_fr", "*LHECTARES", "NFL:*HH")]
		String ISurfaceCadastrale.HectaresEnLettres
		{
			get { return NombreToLettres.Convert(_cda_sha); }
		}

		[DataMapField("cda_sa_fr", "*LARES", "NFL:*AA")]
		String ISurfaceCadastrale.AresEnLettres
		{
			get { return NombreToLettres.Convert(_cda_sa); }
		}

		[DataMapField("cda_sca_fr", "*LCENTIARES", "NFL:*CC")]
		String ISurfaceCadastrale.CentiaresEnLettres
		{
			get { return NombreToLettres.Convert(_cda_sca); }
		}
		#endregion

		/// <summary>
		/// Nature de la reference cadastrale. *NAT est le mot clé dans Word.
		/// </summary>
		[DataMapField("cda_nat", "*NAT")]
		public string Nature
		{
			get { return _cda_nat; }
			set
			{
				if (value != _cda_nat)
				{
					_cda_nat = value;
					NotifyPropertyChanged("Nature");
				}
			}
		}

		/// <summary>
		/// Code postal associe a la reference cadastrale. *CPOST est le mot clé dans Word.
		/// </summary>
		[DataMapField("cda_codpo", "*CPOST")]
		public string CodePostal
		{
			get { return _cda_codpo; }
			set
			{
				if (value != _cda_codpo)
				{
					_cda_codpo = value;
					NotifyPropertyChanged("CodePostal");
				}
			}
		}
		
		public decimal AssiseId
		{
			get { return _assi_num; }
			set
			{
				if (value != _assi_num)
				{
					_assi_num = value;
					NotifyPropertyChanged("AssiseId");
				}
			}
		}
		
		/// <summary>
		/// Code commmune de la reference cadastrale. *CODE_COMMUNE est le mot clé dans Word.
		/// </summary>
		[DataMapField("code_com", "*CODE_COMMUNE")]
		public string CodeCommune
		{
			get { return _code_com; }
			set
			{
				if (value != _code_com)
				{
					_code_com = value;
					NotifyPropertyChanged("CodeCommune");
				}
			}
		}

		/// <summary>
		/// Prefixe de la reference cadastrale. *PREF est le mot clé dans Word.
		/// </summary>
		[DataMapField("prefixe", "*PREF")]
		public string Prefixe
		{
			get { return _prefixe; }
			set
			{
				if (value != _prefixe)
				{
					_prefixe = value;
					NotifyPropertyChanged("Prefixe");
				}
			}
		}

		/// <summary>
		/// Prefixe de la reference cadastrale, format spécifique Alsace Moselle.
		/// </summary>
		public string Quartier
		{
			get { return _quartier; }
			set
			{
				if (value != _quartier)
				{
					_quartier = value;
					NotifyPropertyChanged("Quartier");
				}
			}
		}

		/// <summary>
		/// Document d'arpentage de la reference cadastrale.
		/// </summary>
		public string NumeroDeDocumentArpentage
		{
			get { return _num_docarp; }
			set
			{
				if (value != _num_docarp)
				{
					_num_docarp = value;
					NotifyPropertyChanged("NumeroDeDocumentArpentage");
				}
			}
		}

		public decimal SpdcNum
		{
			get { return _spdc_num; }
			set
			{
				if (value != _spdc_num)
				{
					_spdc_num = value;
					NotifyPropertyChanged("SpdcNum");
				}
			}
		}

		public string NumeroDeParcelleDiviseeEnLots
		{
			get { return _num_pdl; }
			set
			{
				if (value != _num_pdl)
				{
					_num_pdl = value;
					NotifyPropertyChanged("NumeroDeParcelleDiviseeEnLots");
				}
			}
		}

		public string Adresse
		{
			get { return _adresse; }
			set
			{
				if (value != _adresse)
				{
					_adresse = value;
					NotifyPropertyChanged("Adresse");
				}
			}
		}

		public decimal NumeroDeCadastrePere
		{
			get { return _cdanumpere; }
			set
			{
				if (_cdanumpere != value)
				{
					_cdanumpere = value;
					NotifyPropertyChanged("NumeroDeCadastrePere");
				}
			}
		}

		public bool IsInactif
		{
			get { return _is_inactif; }
			set 
			{
				if (_is_inactif != value)
				{
					_is_inactif = value;
					NotifyPropertyChanged("IsInactif");
				}
			}
		}

		public bool IsActif
		{
			get { return !_is_inactif; }
			set 
			{
				if (_is_inactif != !value)
				{
					_is_inactif = !value;
					NotifyPropertyChanged("IsActif");
				}
			}
		}
		
		[DataMapField("lib_com", "*COMMUNE")]
		public string LibelleCommune
		{
			get { return _lib_com; }
			set
			{
				if (_lib_com != value)
				{
					_lib_com = value;
					NotifyPropertyChanged("LibelleCommune");
				}
			}
		}

       
        public bool PIndivise 
        {
            get { return _pindivise; }
            set
            {
                if (_pindivise != value)
                {
                    _pindivise = value;
                    NotifyPropertyChanged("PINDIVISE");
                }
            }
        }


        [DataMapField("Cda_text", "*Cda_text")]
        public string Cda_text
        {
            get { return _cda_text; }
            set
            {
                if (value != _cda_text)
                {
                    _cda_text = value;
                    NotifyPropertyChanged("Cda_text");
                }
            }
        }

        [DataMapField("PQuotep1", "*PQuotep1")]
        public decimal PQuotep1
        {
            get { return _pquotep1; }
            set
            {
                if (value != _pquotep1)
                {
                    _pquotep1 = value;
                    NotifyPropertyChanged("PQUOTEP1");
                }
            }

        }

        [DataMapField("PQuotep2", "*PQuotep2")]
        public decimal PQuotep2
        {
            get { return _pquotep2; }
            set
            {
                if (value != _pquotep2)
                {
                    _pquotep2 = value;
                    NotifyPropertyChanged("PQUOTEP2");
                }
            }
        }

        [DataMapField("cadtqpc", "*QPI", "NFL:*PQuotep2", Protected = true, Editor = "CADASTRE")]
        public string TexteQuotePartComplet
        {
            get
            {
                // A share is written in words only when its two terms sum above zero; otherwise
                // the deed reads "Les droits".
                if ((PQuotep1 + PQuotep2) > Decimal.Zero)
                    return strings.Capitalize(ZalsaRen.Common.Text.NombreToLettres.Tantieme(PQuotep1, PQuotep2));
                else
                    return "Les droits";
            }
        }

        public string PQuotePartText
        {
			get
			{
				StringBuilder sb = new StringBuilder();
				try
				{
					// Both terms must be non-zero, so a half-filled share such as 1/0 gives an
					// empty string rather than a division-like text.
					if (PQuotep1 != decimal.Zero && PQuotep2 != decimal.Zero)
						sb.Append(PQuotep1.ToString() + "/" + PQuotep2.ToString());
					else
						sb.Append("");
				}
				catch(Exception)
				{
					sb.Append("");
				}
				return sb.ToString();
			}
		}


		[DataMapField("cadlettre", "*CadLet", Protected = true)]
		public string ContenanceEnLettre
		{
			get
			{
				// A zero area still produces text ("zéro centiare" style, singular) so the deed
				// never shows an empty merge field.
				if (Hectares + Ares + Centiares == decimal.Zero)
				{
					WinnotTextBuilder<ISurfaceCadastrale> stbZero = new WinnotTextBuilder<ISurfaceCadastrale>(this);
					stbZero.AppendFormField(c => c.CentiaresEnLettres);
					stbZero.Append(" centiare");
					return stbZero.ToString();
				}

				WinnotTextBuilder<ISurfaceCadastrale> stbHectares = new WinnotTextBuilder<ISurfaceCadastrale>(this);
				if (Hectares > decimal.Zero)
				{
					stbHectares.AppendFormField(c => c.HectaresEnLettres);
					stbHectares.Append(" hectare");
					// Plural "s" only above one; an area of exactly 1 stays singular. The trailing
					// space is added only if a later unit follows, so the three parts can simply
					// be concatenated.
					if(Hectares > decimal.One)
						stbHectares.Append("s");
					if (Ares > decimal.Zero || Centiares > decimal.Zero)
						stbHectares.Append(" ");
				}

				WinnotTextBuilder<ISurfaceCadastrale> stbAres = new WinnotTextBuilder<ISurfaceCadastrale>(this);
				if (Ares > decimal.Zero)
				{
					stbAres.AppendFormField(c => c.AresEnLettres);
					stbAres.Append(" are");
					if (Ares > decimal.One)
						stbAres.Append("s");
					if (Centiares > decimal.Zero)
						stbAres.Append(" ");
				}

				WinnotTextBuilder<ISurfaceCadastrale> stbCentiares = new WinnotTextBuilder<ISurfaceCadastrale>(this);
				if (Centiares > decimal.Zero)
				{
					stbCentiares.AppendFormField(c => c.CentiaresEnLettres);
					stbCentiares.Append(" centiare");
					if (Centiares > decimal.One)
						stbCentiares.Append("s");
				}

				return stbHectares.ToString() + stbAres.ToString() + stbCentiares.ToString();
			}
		}

		[DataMapField("cadChiffre", "*CadChif", Protected = true)]
		public string ContenanceEnChiffre
		{
			get
			{
				// Same layout as ContenanceEnLettre but in figures with the ha, a and ca
				// abbreviations; a zero area yields the centiares value followed by " ca".
				if (Hectares + Ares + Centiares == decimal.Zero)
				{
					WinnotTextBuilder<ISurfaceCadastrale> stbZero = new WinnotTextBuilder<ISurfaceCadastrale>(this);
					stbZero.AppendFormField<ISurfaceCadastrale>(this, c => (object)c.Centiares);
					stbZero.Append(" ca");
					return stbZero.ToString();
				}

				WinnotTextBuilder<ISurfaceCadastrale> stbHectares = new WinnotTextBuilder<ISurfaceCadastrale>(this);
				if (Hectares > decimal.Zero)
				{
					stbHectares.AppendFormField(c => (object)c.Hectares);
					stbHectares.Append(" ha");
					if (Ares > decimal.Zero || Centiares > decimal.Zero)
						stbHectares.Append(" ");
				}

				WinnotTextBuilder<ISurfaceCadastrale> stbAres = new WinnotTextBuilder<ISurfaceCadastrale>(this);
				if (Ares > decimal.Zero)
				{
					stbAres.AppendFormField(c => (object)c.Ares);
					stbAres.Append(" a");
					if (Centiares > decimal.Zero)
						stbAres.Append(" ");
				}

				WinnotTextBuilder<ISurfaceCadastrale> stbCentiares = new WinnotTextBuilder<ISurfaceCadastrale>(this);
				if (Centiares > decimal.Zero)
				{
                    stbCentiares.AppendFormField(c => (object)c.Centiares);
                    stbCentiares.Append(" ca");
				}

				return stbHectares.ToString() + stbAres.ToString() + stbCentiares.ToString();
			}
		}

        public string Departement
        {
            get
            {
                string departement = string.Empty;
                // Fewer than two characters of postal code means no département can be derived, so
                // an empty string is returned.
                if (CodePostal == null || CodePostal.Length < 2)
                {
                    return departement;
                }

                departement = ToPad.DepartementFromCodePostal(CodePostal);
                return departement;
            }
        }

        public bool IsAlsaceMoselle
        {
            get
            {
                if (string.IsNullOrEmpty(Departement))
                    return false;

				// Départements 57, 67 and 68 use the local land-register format, which changes how
				// UpdateSection splits the section.
				return Departement.EqualsIgnoreCase("57") || Departement.EqualsIgnoreCase("67") || Departement.EqualsIgnoreCase("68");
            }
        }
		#endregion

		#region Relations

		private Bien _bien;

		[XmlIgnore]
		public Bien Bien
		{
			get
			{
				// Reloads the Bien when none is cached or when BienId has moved away from the
				// cached one. A cached Bien with no saved id yet (BienId zero or less) is kept,
				// and BienId is taken from it instead.
				if(_bien == null || _bien != null && _bien.Id != _da_num)
				{
					if (_bien != null && _da_num <= decimal.Zero) 
						// Le bien associé a été créé sans savoir qu'il serait associé au cadastre, 
						// donc on update le cadastre pour coller avec le bien
					    _da_num = _bien.Id;
					else _bien = Bien.GetBien(this.BienId);
				}
				
				return _bien;
			}
			internal set 
			{
				_bien = value; 
				// BienId is only rewritten when it differs, so no change notification (and no text
				// refresh) fires on a plain reassignment.
				if(_bien != null && _bien.Id != _da_num)
					BienId = _bien.Id;

				NotifyPropertyChanged("Bien");
			}
		}
		#endregion

		public override string ToString()
		{
			if (_cda_sec != null && _cda_numr != null)
				return _cda_sec + " " + _cda_numr + " - " + base.ToString();
			return base.ToString();
		}

		/// <summary>
		/// Duplique l'objet Cadastre pour l'enregistrer avec un nouveau Id.
		/// Pour la suite, l'objet dupliqué simule un nouvel enregistrement en BDD et l'objet d'origine est l'objet déjà enregistré.
		/// </summary>
		/// <param name="bien"></param>
		/// <returns>Objet Cadastre dupliqué</returns>
		public Cadastre Duplicate(Bien bien)
		{
			// The clone starts from this parcel's Bien, then all properties are copied; Id is set
			// to -1 so the clone is treated as not yet stored and gets a new key on save.
			Cadastre cadClone = new Cadastre(this.Bien);
			cadClone.BeginEdit();
			CloneTools.CopyPropertiesOf(cadClone, this);
			cadClone._cda_num = Decimal.MinusOne;

			// Passing a Bien moves the clone to it; passing null keeps the source's Bien.
			if (bien != null)
			{
				cadClone._da_num = bien.Id;
				cadClone.Bien = bien;
			}
			cadClone.EndEdit();
			return cadClone;
		}

		/// <summary>
		/// Duplique l'objet Cadastre pour l'enregistrer avec un nouveau Id.
		/// Pour la suite, l'objet dupliqué simule un nouvel enregistrement en BDD et l'objet d'origine est l'objet déjà enregistré.
		/// </summary>
		/// <returns>Objet Cadastre dupliqué</returns>
		public Cadastre Duplicate()
		{
			return Duplicate(null);
		}

		/// <summary>
		/// Aligns BienId with the given Bien. Returns false while that Bien is new, meaning the
		/// parcel cannot be saved yet; a null Bien returns true.
		/// </summary>
		internal bool VerifyAssign(Bien bien)
		{
			if (bien != null)
			{
				if (_da_num != bien.Id)
					_da_num = bien.Id;
				_bien = bien;

				// Ce n'est pas grave, 
				// le but étant d'initialiser les valeurs à enregistrer 
				// donc pourra être appellée plus tard pour enfin enregistrer
				return !bien.IsNew();
			}

			return true;
		}

		public override bool Save()
		{
			// Initaliser les valeurs avauntd'enregistrer
			if (!VerifyAssign(_bien))
			{   // !VerifyAssign => (Bien == null || _bien.IsNew())
				// Envoyée comme valeur d'édition où comme valeur enregistrée par la base
				// peut importe le `BeginEdit` à la suite
				base.EndEdit();

				// Bien est null ou associé à un bien qui n'es pas encore initialisé (enregistré)
				// donc différé l'enregistrement jusqu'à lors où on va aussi réenregistrer le Bien enfant
				if (_bien != null && _bien.Cadastres != null && !_bien.Cadastres.Contains(this))
				{
					// Garder pour clean-up quand on va enregistrer le Bien enfant
					_bien.Cadastres.Add(this);
				}

				return false;
			}

			// The key must exist before base.Save so that text fields referencing this object
			// carry the right number.
			GetNewPk();

			IList<Cadastre> cadastres = null;
			if (_bien != null)
				cadastres = _bien.Cadastres;

			if (base.Save())
			{
				// Adds the parcel to the Bien's list only after a successful save, and only once.
				if (cadastres != null && !cadastres.Contains(this))
					cadastres.Add(this);
				NotifyPropertyChanged("");
				return true;
			}
			return false;
		}


		protected override void OnCancelEdit()
		{
			base.OnCancelEdit();
			NotifyPropertyChanged("");
		}

		/// <summary>
		/// Initialiser Id pour que l'Id du BeginEdit utilisé par DatamapTools.ChangeDataMapObjectNum aura la bonne valeur 
		/// </summary>
		internal void GetNewPk()
		{
			// Only new parcels without a positive key receive one; calling this again is harmless.
			if (IsNew() && _cda_num <= Decimal.Zero)
				_cda_num = WinnotTools.GetID(WinnotTools.NomObjet.Cadastre);
		}

		public void GetNewID()
		{
			if (IsNew() && _cda_num <= Decimal.Zero)
			{
				// The old number is kept so merge fields in Cda_text that point to it can be
				// renumbered to the new Id.
				decimal previousID = _cda_num;
				_cda_num = WinnotTools.GetID(WinnotTools.NomObjet.Cadastre);
				Cda_text = DataMapTools.ChangeDataMapObjectNum(Cda_text, this, previousID);
			}
		}


		public CPost GetCPost()
		{
			if (!String.IsNullOrEmpty(LibelleCommune) && !String.IsNullOrEmpty(CodePostal))
			{
				IList<CPost> cpostList = CPost.GetCodesPostaux(CodePostal, LibelleCommune);
				// A result is returned only when exactly one postal entry matches both the code
				// and the commune name.
				if (cpostList != null && cpostList.Count == 1)
				{
					return cpostList[0];
				}
			}
			return null;
		}


		/// <summary>
		/// Indique si le cadastre n'est associé a aucun EDD constitutif.
		/// </summary>
		/// <param name="bien"></param>
		/// <returns></returns>
		public bool IsFreeFromEdd(Bien bien)
		{
			// Looks at each constitutive EDD and its amending EDDs; a parcel listed in any of them
			// is not free.
			if (bien.Copropriete != null)
			{
				foreach (Edd edd in bien.Copropriete.EddConstitutifs)
				{
					// On regarde si le cadastre fait partie d'un edd constitutif
					if (edd.CadastresConstituants != null && edd.CadastresConstituants.Contains(this))
						return false;

					if (edd.EddModificatifs != null)
						{
						// Ou d'un edd modificatif
						foreach (Edd eddModificatif in edd.EddModificatifs)
							if (eddModificatif.CadastresConstituants != null && eddModificatif.CadastresConstituants.Contains(this))
								return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Indique si le cadastre n'est associé a aucun EDD modificatif le plus récent de notre bien.
		/// </summary>
		/// <param name="bien"></param>
		/// <returns></returns>
		public bool IsFreeFromLastEddModificatifs(Bien bien)
		{
			if (bien.Copropriete != null)
			{
				foreach (Edd eddModificatif in bien.Copropriete.GetLastEddModificatifs())
					if (eddModificatif.CadastresConstituants != null && eddModificatif.CadastresConstituants.Contains(this))
						return false;
			}
			return true;
		}

		/// <summary>
		/// Indique si le Cadastre a une CommunePerimee
		/// </summary>
		/// <returns>true ou false</returns>
		public bool IsCadastreAvecVillePerimee()
		{
			bool estVillePerimee = false;
			
			// Matches on the département plus the commune code first; if nothing is found, the
			// search is retried without that code. Only a single match counts as an expired
			// commune.
			CPostCollection cpostCol = CPostCollection.FromCodePostalVilleCommunePerimeeUniquement(this.CodePostal, this.LibelleCommune, this.Departement + this.CodeCommune);
			if (!cpostCol.Any())
			{//vérifier si le tri de la ville joue
				cpostCol = CPostCollection.FromCodePostalVilleCommunePerimeeUniquement(this.CodePostal, this.LibelleCommune, "");
			}
			
			if (cpostCol.Any())
			{
				if (cpostCol.Count == 1)
				{
					estVillePerimee = true;
				}
			}
			return estVillePerimee;
		}

		public void UpdateSection()
		{ 
			string str = "";
			string strInt = "";
			// Outside Alsace-Moselle, digits in the section move into the prefix (first three
			// only) and letters stay in the section. Example: "12AB" gives prefix "12" and section
			// "AB". A section without digits leaves the prefix unchanged.
			if (!IsAlsaceMoselle)
			{
				if (!string.IsNullOrEmpty(_cda_sec))
				{
					foreach (char c in _cda_sec)
					{
						if ((c >= '0') && (c <= '9'))
							strInt += c;
						else
							str += c;
					}

					if (!string.IsNullOrEmpty(strInt))
					{
						if (strInt.Length > 3) strInt = strInt.Substring(0, 3);
						_prefixe = strInt;
					}

					_cda_sec = str;
				}
			}
		}

		/// <summary>
		/// Redige le texte du Cadastre
		/// </summary>
		protected override void NotifyPropertyChanged(String propertyName)
		{	
			// Every property change reaches here; a change of PIndivise clears Cda_text and
			// redrafts it from the clause template, because the template differs for indivision.
			// Any other change only refreshes the merge fields inside the existing text, so edits
			// the user made to it survive.
			base.NotifyPropertyChanged(propertyName);
			if (propertyName == "PINDIVISE")
			{
				Cda_text = String.Empty;
				RedigerCadastre();
			}
			else
			{
				// L'utilisateur a la possibilité de modifier le contenu du champ
				if (propertyName != "Cda_text") //Autrement, on écrase ses modifications... C'est mauvais !
					Cda_text = DataMapTools.UpdateTextFields(this, Cda_text);
			}
		}

        private Ralbenex.WinNotaires.Business.BaseJuridique.Clauses _clauses;

        /// <summary>
        /// Recupere le texte d'une clause en fonction d'un numéro de modèle passé en paramètre.
        /// </summary>
        /// <param name="modele">Le numéro du modèle de la clause.</param>
        /// <returns></returns>
        public String GetText(String modele)
        {  
            if (_clauses == null)
                _clauses = Ralbenex.WinNotaires.Business.BaseJuridique.Clauses.GetClauses("GLO", true);
            // Clauses are loaded once per instance and cached; an unknown template number gives
            // empty text.
            Ralbenex.WinNotaires.Business.BaseJuridique.Clause cl = _clauses.FirstOrDefault(o => o.Num == modele);
            return (cl != null ? cl.Texte : "");
        }

        /// <summary>
        /// Renvoie le modèle à appliquer lors de la rédaction du cadastre en fonction de la copropriété.
        /// </summary>
        /// <returns>Le numéro de la clause à appliquer.</returns>
        public String GetModele()
        {
            //default
            TypeGlossaire temp = TypeGlossaire.Cadastre;

            //copro
            if (_pindivise) temp = TypeGlossaire.CAD_COPROP;

            if (_clauses == null)
                _clauses = Ralbenex.WinNotaires.Business.BaseJuridique.Clauses.GetClauses("GLO", true);
            // The first clause of the wanted type wins: the co-ownership type when PIndivise is
            // set, otherwise the plain parcel type.
            foreach (Ralbenex.WinNotaires.Business.BaseJuridique.Clause clause in _clauses)
                if (clause.TypeGlossaire == temp) return clause.Num;
            return "";
        }

        /// <summary>
        /// Permet de rédiger le texte du Cadastre
        /// </summary>
        public void RedigerCadastre()
        {
            String strModele = String.Empty;
            String strTexte = String.Empty;

			// An existing text is never redrafted from the template, only refreshed, so user edits
			// are preserved.
			if (String.IsNullOrEmpty(Cda_text))
			{
				/// Récupérer le modele d'après l'état de la propriété copro
				strModele = GetModele() ;

				/// Récupérer le texte en fonction du modèle retourné
				strTexte = GetText(strModele);

				// transformations des clés pour places les champs
				strTexte = DataMapTools.RedigerGlossaire(strTexte, this);

				// affectation au propriété
				Cda_text = strTexte;
			}
			else
			{
				Cda_text = DataMapTools.UpdateTextFields(this, Cda_text);
			}
		}

		#region Library / Outils

        public decimal Surface
        {
            // Area in square metres. Example: 1 ha 23 a 45 ca gives 10000 + 2300 + 45 = 12345.
            get { return (new decimal(100 * 100) * Hectares + new decimal(100) * Ares + Centiares); } // 1 hectare = 10 000 m2 | 1 are = 100 m2 | 1 centiare = 1 m2
        }

        public string SurfaceForDisplay
        {
            get { return GetSurfaceForDisplay(Surface); }
        }

        public static string GetSurfaceForDisplay(decimal surfaceEnMetresCarre)
        {
            // D'après https://www.centiare.net/metre-carre.html, 1 hectare = 10 000 m2 | 1 are = 100 m2 | 1 centiare = 1 m2
            int surfaceHectares = (int)surfaceEnMetresCarre / 10000;
            int surfaceReste = (int)surfaceEnMetresCarre % 10000;
            int surfaceAres = surfaceReste / 100;
            int surfaceCentiares = surfaceReste % 100;

            string strSurface = string.Empty;
            if (surfaceHectares != 0)
                strSurface += surfaceHectares + " ha ";
            if (surfaceAres != 0)
                strSurface += surfaceAres + " a ";
            // Centiares are always written, even when zero, so an area of 10000 gives "1 ha 0 ca"
            // and an area of 0 gives "0 ca".
            strSurface += surfaceCentiares + " ca";

            return strSurface;
        }

		#endregion


		/// <summary>
		/// Comparer mais à minima sur les critières français.
		/// Pour ce faire, une surcharge de Equals aurait pu être créé,
		/// mais on aime bien garder la surcharge des Équals standard, le temps d'écrire cette fonction personnalisée sans conséquence.
		/// </summary>
		/// <param name="cad1">Le premier Cadastre dont on veut comparer le contenu avec un deuxième</param>
		/// <param name="cad2">Le deuxième Cadastre dont on veut comparer le contenu avec un premier</param>
		/// <returns>Vrai si les Cadastres comparés sont égaux (aucun n'est nul et ils sont équivalents)</returns>
		public static bool IsCadastresEgaux(Cadastre cad1, Cadastre cad2)
		{
			// Field-by-field comparison of number, section, commune code and postal code; null on
			// either side always gives false.
			if (cad1 == null)
				return false;
			if (cad2 == null)
				return false;
			if (cad1.Numero != cad2.Numero)
				return false;
			if (cad1.Section != cad2.Section)
				return false;
			if (cad1.CodeCommune != cad2.CodeCommune)
				return false;
			if (cad1.CodePostal != cad2.CodePostal)
				return false;

			return true;
		}

		public override bool Equals(object obj)
		{
			// Two stored parcels are equal when their Ids match; if either one is new, equality
			// falls back to the base comparison.
			if (obj is Cadastre && !IsNew() && !(obj as Cadastre).IsNew() )
			{
				if ((obj as Cadastre).Id == this.Id)
				{
					return true;
				}
				else
					return false;
			}
			else
			{
				return base.Equals(obj);
			}
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		#region Sous-classes

		public class ComparerByCommune : IEqualityComparer<Cadastre>
		{
			public static ComparerByCommune Instance()
			{
				return new ComparerByCommune();
			}

			#region IEqualityComparer<Cadastre> Membres

			public bool Equals(Cadastre x, Cadastre y)
			{
				// Equality is by commune label while the hash uses the commune code, so two
				// parcels counted as equal may still land in different hash buckets.
				return x.LibelleCommune == y.LibelleCommune;
			}

			public int GetHashCode(Cadastre obj)
			{
				return obj.CodeCommune.GetHashCode();
			}

			#endregion
		}

		#endregion

		public string Libelle
		{
			get
			{
				return string.Format("{0}", this.Numero);
			}
		}
	}
}
