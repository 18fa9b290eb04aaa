/*
 * Holds the study's settings as one DatabaseItem bound to the PARAM table, with a private field
 * per column exposed through public properties. DBExchange pairs each column name with its field
 * by ref, and the parameterless constructor ties the object to WinnotDB.Connection. The static
 * Current property hands out one shared instance that GetParametres loads on first use with a
 * default DatabaseCriteria and keeps until ResetCache clears it, so every caller of Current reads
 * and changes the same object. Setters update the field and raise NotifyPropertyChanged only when
 * the value differs. A few read-only members derive values: Entetes splits a list, TsDelaiValidite
 * turns a day count into a TimeSpan, and SixMonthsAgo offsets the clock.
 */
namespace Ralbenex.WinNotaires.Mail.Data {
 using System;
 using Ralbenex.Common.Data;
 using ZalsaRen.Common.Extensions;
 using Ralbenex.Common.Demon;
 using System.ComponentModel;
 
 /// <summary>
 /// Description résumée de ParametresEtude.
 /// </summary>
 [DefaultProperty("Current")]
 public class ParametresEtude : DatabaseItem {
  /// <summary>
  /// Shared instance returned by Current; null before the first successful load and again after
  /// ResetCache. Being static, it is one object for the whole AppDomain, so a change made through
  /// Current is seen by every later reader.
  /// </summary>
  private static ParametresEtude _cache;
 
  /// <summary>
  /// String columns start as null until DBExchange assigns them, unlike the bank and REPVIRDEM
  /// fields further down, which start as string.Empty.
  /// </summary>
  private string _pa_intit = null;
  private string _pa_ville = null;
  private string _pa_annee = null;
  private string _pa_notai = null;
  private decimal _pa_pprix; // Decimal (19,4) 
  private decimal _pa_petat; // Decimal (19,4) 
  private string _pa_lstent = null;
  private string _pa_repan = null;
  private string _pa_charchi = null;
  private string _pa_dosref = null;
  private bool _pa_maz; // Bit 
  private decimal _pa_numdep; // Decimal (19,4) 
    /// <summary>
    /// DateTime fields such as this one, _pa_timbre and _rep_dbloc hold default(DateTime) until
    /// DBExchange assigns them.
    /// </summary>
    private DateTime _pa_oldat; // SmallDateTime 
  private bool _pa_chisto; // Bit 
  private bool _pa_ccp; // Bit 
  private bool _pa_cnom; // Bit 
  private bool _pa_cpren; // Bit 
  private decimal _pa_space; // Decimal (19,4) 
  private bool _pa_tabcad; // Bit 
  private bool _pa_avan; // Bit 
  private bool _pa_bord; // Bit 
  private bool _pa_decl; // Bit 
  private bool _pa_extr; // Bit 
  private bool _pa_dhn; // Bit 
  private bool _pa_copi; // Bit 
  private bool _pa_auth; // Bit 
  private bool _pa_autre; // Bit 
  private string _pa_houv = null;
  private string _pa_hfer = null;
  private bool _pa_entacte; // Bit 
  private bool _pa_cour; // Bit 
  private decimal _pa_euro; // Decimal (19,4) 
  private string _pa_adr = null;
  private string _pa_codpo = null;
  private bool _pa_inseuro; // Bit 
  private string _pa_tel = null;
    private DateTime _pa_timbre; // SmallDateTime 
  private bool _pa_frdef; // Bit 
  private bool _pa_cncg; // Bit 
  private bool _pa_pacs; // Bit 
  private string _pa_crpcen = null;
  private bool _pa_dlocal; // Bit 
  private bool _pa_rlocal; // Bit - Is the directory local
  private decimal _pa_delai; // Decimal (19,4) 
  private bool _pa_deseur; // Bit 
  private string _pa_refet = null;
  private string _pa_xmlv1 = null;
  private string _pa_xmlv2 = null;
  private string _pa_xmll1 = null;
  private string _pa_xmll2 = null;
  private bool _pa_taueur; // Bit 
  private bool _pa_perval; // Bit 
  private bool _pa_titdec; // Bit 
    private DateTime _rep_dbloc; // SmallDateTime 
  private decimal _rep_nbloc; // Decimal (19,4) 
  private bool _pa_razref; // bit
  private decimal _pa_numlic; // int
  private bool _pa_repauj; // bit
  private string _pa_etude; // nvarchar(80)
  private decimal _pa_narch; // numeric
  private string _pa_nomta; // nvarchar(30)
  private string _pa_scpnot; // nvarchar(250)
  private string _pa_fax; // nvarchar(15) - numeros de fax de l 'etude
  private string _pa_mel; // nvarchar(100)
  private string _pa_lieudit; // nvarchar
  private string _pa_resid; // nvarchar
  private string _pa_batim; // nvarchar
  private string _pa_adlib; // nvarchar
  private bool _pa_infomel; // bit
  private bool _pa_frais; // bit
  private decimal _pa_reqval; // numeric pour les requetes de validite d ' une piece
  private string _pa_lstmec = null;
  private decimal _pa_teleact;

  private string _pa_repenv = null;  //repertoire d'envoi pour localtadfics et tavfics2005
  private string _pa_reprec = null;  //repertoire de reception pr localtadfics et tavfics2005
  private string _pa_masvirr = null;  //masque des demandes de virement de requis
  private string _pa_masvird = null;  //masque des demandes de virement de depot
  private string _pa_masaor = null;   //masque des demandes d'AO de requis
  private string _pa_masaod = null;   //masque des demandes d'AO de depot

  private string _pa_chksum = null; //Colonne à laquelle est assignée un calcul de somme pour verifier l'intégrité des colonnes de maj auto environnement (maridec, repertoire non)
  private string _url_topad = null; //colonne pour appeler le lien TopAdmin
  private decimal _idwinnot; // ID attribué pour le produit 26

  private string _t2rep = null; // TAV 2007 - Repertoire fics
  private string _t2repvir = null; // TAV 2007 - RepVir généré
  private string _t2masvirr = null; // TAV 2007 - Virement requis dd%02d.fic
  private string _t2masaor = null; // TAV 2007 - Ack requis ack%2s.txt
  private string _t2masvird = null; // TAV 2007 - Virement dépôt ddb%02d.fic
  private string _t2masaod = null; // TAV 2007 - Ack dépôt ackb%2s.txt
  private string _t2masvirpv = null; // TAV 2007 - Virement PVI dd%02d.fic
  private string _t2masaopv = null; // TAV 2007 - Ack PVI ack%2s.txt
  private string _t2masviri = null; // TAV 2007 - Virement inscription dip%02d.fic
  private string _t2masaoi = null; // TAV 2007 - ACK inscription dip%02d.fic
  private string _t2masvirrd = null; // TAV 2007 - Virement radiation dird%02d.fic
  private string _t2masaord = null; // TAV 2007 - Ack radiation dird%02d.fic

  /// <summary>
  /// Initialised to string.Empty rather than null, so reading RepVirDem or any of the four bank
  /// properties before a load yields an empty string.
  /// </summary>
  private string _repvirdem = string.Empty; //emplacement du fichier emetteur dans .\XMLIN
  private string _pa_cbanq = string.Empty;    // code banque
  private string _pa_cguic = string.Empty;  // code guichet
  private string _pa_compt = string.Empty;  // numero de compte
  private string _pa_domic = string.Empty; // domiciliation

  /// <summary>
  /// Every read goes through GetParametres, so the first read performs the database load and later
  /// reads return the same cached object until ResetCache runs.
  /// </summary>
  public static ParametresEtude Current {
   get { return GetParametres(); }
  }

  /// <summary>
  /// Drops only the static reference; instances that callers already hold keep their values, and
  /// the next read of Current builds and opens a new object.
  /// </summary>
  public static void ResetCache() {
   _cache = null;
  }

  /// <summary>
  /// Loads the record lazily with default criteria. The instance is stored in _cache only after Open
  /// succeeds, so if Open throws, nothing is cached and the next call tries again.
  /// </summary>
  internal static ParametresEtude GetParametres() {
   // The null test on the static field decides whether to load; ResetCache is the only member in
   // this class that sets it back to null.
   if (_cache == null) {
    var parametres = new ParametresEtude();
    parametres.Open(new DatabaseCriteria());
    _cache = parametres;
   }
   return _cache;
  }

  /// <summary>
  /// Implémentation de la méthode d'attachement de paramètres.
  /// Attachement des paramètres _pa_intit - _pa_ville
  /// </summary>
  /// <param name="fex">
  /// <para>Collection des paires {"Libellé de colonne", Valeur} 
  /// qui sera soumise à l'exécuteur de requêtes de l'objet courant.</para>
  /// </param>
  protected override void DBExchange(FieldExchange fex) {
   // Each call names a PARAM column and passes its backing field by ref, so the exchange can
   // assign the field directly; adding a column means declaring a field and adding a matching call
   // here. The integer given to DB_String varies per column, for instance 35 for PA_VILLE and 5
   // for the two hour columns, with -1 passed for PA_INTIT, PA_LSTENT and the four XML columns.
   DB_String(fex, "PA_INTIT", ref _pa_intit, -1, true);
   DB_String(fex, "PA_VILLE", ref _pa_ville, 35, true);
   DB_String(fex, "PA_ANNEE", ref _pa_annee, 100, true);
   DB_String(fex, "PA_NOTAI", ref _pa_notai, 80, true);
   DB_Decimal(fex, "PA_PPRIX", ref _pa_pprix);
   DB_Decimal(fex, "PA_PETAT", ref _pa_petat);
   DB_String(fex, "PA_LSTENT", ref _pa_lstent, -1, true);
   DB_String(fex, "PA_REPAN", ref _pa_repan, 4, true);
   DB_String(fex, "PA_CHARCHI", ref _pa_charchi, 254, true);
   DB_String(fex, "PA_DOSREF", ref _pa_dosref, 25, true);
   DB_Boolean(fex, "PA_MAZ", ref _pa_maz);
   DB_Decimal(fex, "PA_NUMDEP", ref _pa_numdep);
   DB_DateTime(fex, "PA_OLDAT", ref _pa_oldat);
   DB_Boolean(fex, "PA_CHISTO", ref _pa_chisto);
   DB_Boolean(fex, "PA_CCP", ref _pa_ccp);
   DB_Boolean(fex, "PA_CNOM", ref _pa_cnom);
   DB_Boolean(fex, "PA_CPREN", ref _pa_cpren);
   DB_Decimal(fex, "PA_SPACE", ref _pa_space);
   DB_Boolean(fex, "PA_TABCAD", ref _pa_tabcad);
   DB_Boolean(fex, "PA_AVAN", ref _pa_avan);
   DB_Boolean(fex, "PA_BORD", ref _pa_bord);
   DB_Boolean(fex, "PA_DECL", ref _pa_decl);
   DB_Boolean(fex, "PA_EXTR", ref _pa_extr);
   DB_Boolean(fex, "PA_DHN", ref _pa_dhn);
   DB_Boolean(fex, "PA_COPI", ref _pa_copi);
   DB_Boolean(fex, "PA_AUTH", ref _pa_auth);
   DB_Boolean(fex, "PA_AUTRE", ref _pa_autre);
   DB_String(fex, "PA_HOUV", ref _pa_houv, 5, true);
   DB_String(fex, "PA_HFER", ref _pa_hfer, 5, true);
   DB_Boolean(fex, "PA_ENTACTE", ref _pa_entacte);
   DB_Boolean(fex, "PA_COUR", ref _pa_cour);
   DB_Decimal(fex, "PA_EURO", ref _pa_euro);
   DB_String(fex, "PA_ADR", ref _pa_adr, 250, true);
   DB_String(fex, "PA_CODPO", ref _pa_codpo, 6, true);
   DB_Boolean(fex, "PA_INSEURO", ref _pa_inseuro);
   DB_String(fex, "PA_TEL", ref _pa_tel, 15, true);
   DB_DateTime(fex, "PA_TIMBRE", ref _pa_timbre);
   DB_Boolean(fex, "PA_FRDEF", ref _pa_frdef);
   DB_Boolean(fex, "PA_CNCG", ref _pa_cncg);
   DB_Boolean(fex, "PA_PACS", ref _pa_pacs);
   DB_String(fex, "PA_CRPCEN", ref _pa_crpcen, 10, true);
   DB_Boolean(fex, "PA_DLOCAL", ref _pa_dlocal);
   DB_Boolean(fex, "PA_RLOCAL", ref _pa_rlocal);
   DB_Decimal(fex, "PA_DELAI", ref _pa_delai);
   DB_Boolean(fex, "PA_DESEUR", ref _pa_deseur);
   DB_String(fex, "PA_REFET", ref _pa_refet, 10, true);
   DB_String(fex, "PA_XMLV1", ref _pa_xmlv1, -1, true);
   DB_String(fex, "PA_XMLV2", ref _pa_xmlv2, -1, true);
   DB_String(fex, "PA_XMLL1", ref _pa_xmll1, -1, true);
   DB_String(fex, "PA_XMLL2", ref _pa_xmll2, -1, true);
   DB_Boolean(fex, "PA_TAUEUR", ref _pa_taueur);
   DB_Boolean(fex, "PA_TITDEC", ref _pa_titdec);
   DB_DateTime(fex, "REP_DBLOC", ref _rep_dbloc);
   DB_Decimal(fex, "REP_NBLOC", ref _rep_nbloc);
   DB_Boolean(fex, "PA_RAZREF", ref _pa_razref);
   DB_Decimal(fex, "PA_NUMLIC", ref _pa_numlic);
   DB_Boolean(fex, "PA_REPAUJ", ref _pa_repauj);
   DB_String(fex, "PA_ETUDE", ref _pa_etude, 80, true);
   DB_Decimal(fex, "PA_NARCH", ref _pa_narch);
   DB_String(fex, "PA_NOMTA", ref _pa_nomta, 30, true);
   DB_String(fex, "PA_SCPNOT", ref _pa_scpnot, 3, true);
   DB_String(fex, "PA_FAX", ref _pa_fax, 15, true);
   DB_String(fex, "PA_MEL", ref _pa_mel, 100, true);
   DB_String(fex, "PA_LIEUDIT", ref _pa_lieudit, 32, true);
   DB_String(fex, "PA_RESID", ref _pa_resid, 32, true);
   DB_String(fex, "PA_BATIM", ref _pa_batim, 32, true);
   DB_String(fex, "PA_ADLIB", ref _pa_adlib, 32, true);
   DB_Boolean(fex, "PA_INFOMEL", ref _pa_infomel);
   DB_Boolean(fex, "PA_FRAIS", ref _pa_frais);
   DB_Decimal(fex, "PA_REQVAL", ref _pa_reqval);
   DB_String(fex, "PA_LSTMEC", ref _pa_lstmec, 250, true);
   DB_Decimal(fex, "PA_TELEACT", ref _pa_teleact);
   DB_String(fex, "PA_REPENV", ref _pa_repenv, 80, true);
   DB_String(fex, "PA_REPREC", ref _pa_reprec, 80, true);
   DB_String(fex, "PA_MASVIRR", ref _pa_masvirr, 40, true);
   DB_String(fex, "PA_MASVIRD", ref _pa_masvird, 40, true);
   DB_String(fex, "PA_MASAOR", ref _pa_masaor, 40, true);
   DB_String(fex, "PA_MASAOD", ref _pa_masaod, 40, true);
   DB_String(fex, "PA_CHKSUM", ref _pa_chksum, 50, true);

   DB_String(fex, "URL_TOPAD", ref _url_topad, 250, true); //Url administration winnot
   // IDWINNOT is exchanged with DB_Decimal like the other numeric columns, so IDWinnot exposes it
   // as decimal too.
   DB_Decimal(fex, "IDWINNOT", ref _idwinnot);

   // All twelve T2 columns are still exchanged, even though ten of their properties are marked
   // Obsolete, so their values keep loading.
   DB_String(fex, "T2REP", ref _t2rep, 80, true);
   DB_String(fex, "T2REPVIR", ref _t2repvir, 80, true);
   DB_String(fex, "T2MASVIRR", ref _t2masvirr, 40, true);
   DB_String(fex, "T2MASAOR", ref _t2masaor, 40, true);
   DB_String(fex, "T2MASVIRD", ref _t2masvird, 40, true);
   DB_String(fex, "T2MASAOD", ref _t2masaod, 40, true);
   DB_String(fex, "T2MASVIRPV", ref _t2masvirpv, 40, true);
   DB_String(fex, "T2MASAOPV", ref _t2masaopv, 40, true);
   DB_String(fex, "T2MASVIRI", ref _t2masviri, 40, true);
   DB_String(fex, "T2MASAOI", ref _t2masaoi, 40, true);
   DB_String(fex, "T2MASVIRRD", ref _t2masvirrd, 40, true);
   DB_String(fex, "T2MASAORD", ref _t2masaord, 40, true);

   // These five columns map to fields that start as string.Empty rather than null.
   DB_String(fex, "REPVIRDEM", ref _repvirdem, 254, true);
   DB_String(fex, "PA_CBANQ", ref _pa_cbanq, 254, true);
   DB_String(fex, "PA_CGUIC", ref _pa_cguic, 254, true);
   DB_String(fex, "PA_COMPT", ref _pa_compt, 254, true);
   DB_String(fex, "PA_DOMIC", ref _pa_domic, 254, true);

   // PA_PERVAL is exchanged last, after the bank columns, though its field is declared between
   // _pa_taueur and _pa_titdec.
   DB_Boolean(fex, "PA_PERVAL", ref _pa_perval);
  }
  /// <summary>
  /// Implémentation de la méthode de fourniture du nom de la table de travail.
  /// </summary>
  /// <remarks>
  /// Chaque classe doit fournir ici le nom de la table de travail sur laquelle elle opère.
  /// </remarks>
  /// <returns>
  /// <para>Name of database table associated to item.</para>
  /// </returns>
  protected override string DBTable(DatabaseCriteria criteria) {
   // The table name is fixed; the criteria argument is not consulted.
   return "PARAM";
  }

  /// <summary>
  /// Constructeur par défaut
  /// </summary>
  /// <remarks>
  /// Le constructeur attribue à l'objet courant 
  /// la connexion sur la base de travail par défaut.
  /// </remarks>
  public ParametresEtude()
   :
   base(WinnotDB.Connection) {
  }

  #region Propriétés membres publiques de l'objet courant

  /// <summary>
  /// Backed by PA_INTIT, one of the columns passed -1 in DBExchange. Setters in this region change
  /// only the in-memory field and raise notification; nothing in this class writes to the database
  /// directly.
  /// </summary>
  public string IntituleEtude {
   get {
    return _pa_intit;
   }

   set {
    // Comparing first means that reassigning an equal value raises no notification, and every
    // setter in this class uses the same guard. For strings != is an ordinal comparison, so a
    // change of letter case alone counts as a change.
    if (_pa_intit != value) {
     _pa_intit = value;
     NotifyPropertyChanged("IntituleEtude");
    }
   }
  }
  public string VilleEtude {
   get {
    return _pa_ville;
   }

   set {
    if (_pa_ville != value) {
     _pa_ville = value;
     NotifyPropertyChanged("VilleEtude");
    }
   }
  }
  /// <summary>
  /// Backed by PA_ANNEE, passed with length 100.
  /// </summary>
  public string AnneeEnLettres {
   get {
    return _pa_annee;
   }

   set {
    if (_pa_annee != value) {
     _pa_annee = value;
     NotifyPropertyChanged("AnneeEnLettres");
    }
   }
  }
  public string Notaire {
   get {
    return _pa_notai;
   }

   set {
    if (_pa_notai != value) {
     _pa_notai = value;
     NotifyPropertyChanged("Notaire");
    }
   }
  }
  /// <summary>
  /// Backed by PA_PPRIX, a Decimal(19,4) column. The != guard compares decimals numerically, so
  /// assigning 1.50 when 1.5 is held counts as equal and raises nothing.
  /// </summary>
  public decimal PrixPage {
   get {
    return _pa_pprix;
   }

   set {
    if (_pa_pprix != value) {
     _pa_pprix = value;
     NotifyPropertyChanged("Papprix");
    }
   }
  }
  public decimal PayementEtat {
   get {
    return _pa_petat;
   }

   set {
    if (_pa_petat != value) {
     _pa_petat = value;
     NotifyPropertyChanged("PayementEtat");
    }
   }
  }
  /// <summary>
  /// Read-only view over PA_LSTENT: the stored string is split on ';' with empty pieces removed, so
  /// "A;;B;" gives {"A","B"}, while "A; ;B" keeps the " " entry. Split is called directly on the
  /// field, so PA_LSTENT must have been loaded with a non-null value before this is read. A new
  /// array is built on each read.
  /// </summary>
  public string[] Entetes {
   get {
    return _pa_lstent.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
   }
  }
  /// <summary>
  /// Backed by PA_REPAN, which DBExchange passes with length 4.
  /// </summary>
  public string AnneeRepertoire {
   get {
    return _pa_repan;
   }

   set {
    if (_pa_repan != value) {
     _pa_repan = value;
     NotifyPropertyChanged("AnneeRepertoire");
    }
   }
  }
  /// <summary>
  /// Backed by PA_CHARCHI, passed with length 254.
  /// </summary>
  public string CheminArchives {
   get {
    return _pa_charchi;
   }

   set {
    if (_pa_charchi != value) {
     _pa_charchi = value;
     NotifyPropertyChanged("CheminArchives");
    }
   }
  }
  public string Padosref {
   get {
    return _pa_dosref;
   }

   set {
    if (_pa_dosref != value) {
     _pa_dosref = value;
     NotifyPropertyChanged("Padosref");
    }
   }
  }
  public bool Pamaz {
   get {
    return _pa_maz;
   }

   set {
    if (_pa_maz != value) {
     _pa_maz = value;
     NotifyPropertyChanged("Pamaz");
    }
   }
  }
  public decimal Panumdep {
   get {
    return _pa_numdep;
   }

   set {
    if (_pa_numdep != value) {
     _pa_numdep = value;
     NotifyPropertyChanged("Panumdep");
    }
   }
  }
    public DateTime Paoldat {
   get {
    return _pa_oldat;
   }

   set {
    if (_pa_oldat != value) {
     _pa_oldat = value;
     NotifyPropertyChanged("Paoldat");
    }
   }
  }
  /// <summary>
  /// Backed by PA_CHISTO. Its notification name comes from the GetPropertyName extension over a
  /// lambda on this property, not from a string literal as elsewhere.
  /// </summary>
  public bool IsHistoriqueMatrimonialComplet {
   get {
    return _pa_chisto;
   }

   set {
    if (_pa_chisto != value) {
     _pa_chisto = value;
     NotifyPropertyChanged(this.GetPropertyName(p => p.IsHistoriqueMatrimonialComplet));
    }
   }
  }
  public bool Paccp {
   get {
    return _pa_ccp;
   }

   set {
    if (_pa_ccp != value) {
     _pa_ccp = value;
     NotifyPropertyChanged("Paccp");
    }
   }
  }
  /// <summary>
  /// Backed by PA_CNOM.
  /// </summary>
  public bool NomAvantPrenoms {
   get {
    return _pa_cnom;
   }

   set {
    if (_pa_cnom != value) {
     _pa_cnom = value;
     NotifyPropertyChanged("Pacnom");
    }
   }
  }
  public bool Pacpren {
   get {
    return _pa_cpren;
   }

   set {
    if (_pa_cpren != value) {
     _pa_cpren = value;
     NotifyPropertyChanged("Pacpren");
    }
   }
  }
  public decimal Paspace {
   get {
    return _pa_space;
   }

   set {
    if (_pa_space != value) {
     _pa_space = value;
     NotifyPropertyChanged("Paspace");
    }
   }
  }
  public bool Patabcad {
   get {
    return _pa_tabcad;
   }

   set {
    if (_pa_tabcad != value) {
     _pa_tabcad = value;
     NotifyPropertyChanged("Patabcad");
    }
   }
  }
  public bool Paavan {
   get {
    return _pa_avan;
   }

   set {
    if (_pa_avan != value) {
     _pa_avan = value;
     NotifyPropertyChanged("Paavan");
    }
   }
  }
  public bool Pabord {
   get {
    return _pa_bord;
   }

   set {
    if (_pa_bord != value) {
     _pa_bord = value;
     NotifyPropertyChanged("Pabord");
    }
   }
  }
  public bool Padecl {
   get {
    return _pa_decl;
   }

   set {
    if (_pa_decl != value) {
     _pa_decl = value;
     NotifyPropertyChanged("Padecl");
    }
   }
  }
  public bool Paextr {
   get {
    return _pa_extr;
   }

   set {
    if (_pa_extr != value) {
     _pa_extr = value;
     NotifyPropertyChanged("Paextr");
    }
   }
  }
  public bool Padhn {
   get {
    return _pa_dhn;
   }

   set {
    if (_pa_dhn != value) {
     _pa_dhn = value;
     NotifyPropertyChanged("Padhn");
    }
   }
  }
  public bool Pacopi {
   get {
    return _pa_copi;
   }

   set {
    if (_pa_copi != value) {
     _pa_copi = value;
     NotifyPropertyChanged("Pacopi");
    }
   }
  }
  public bool Paauth {
   get {
    return _pa_auth;
   }

   set {
    if (_pa_auth != value) {
     _pa_auth = value;
     NotifyPropertyChanged("Paauth");
    }
   }
  }
  public bool Paautre {
   get {
    return _pa_autre;
   }

   set {
    if (_pa_autre != value) {
     _pa_autre = value;
     NotifyPropertyChanged("Paautre");
    }
   }
  }
  /// <summary>
  /// Backed by PA_HOUV; this property and Pahfer (PA_HFER) are both passed with length 5 in
  /// DBExchange.
  /// </summary>
  public string Pahouv {
   get {
    return _pa_houv;
   }

   set {
    if (_pa_houv != value) {
     _pa_houv = value;
     NotifyPropertyChanged("Pahouv");
    }
   }
  }
  public string Pahfer {
   get {
    return _pa_hfer;
   }

   set {
    if (_pa_hfer != value) {
     _pa_hfer = value;
     NotifyPropertyChanged("Pahfer");
    }
   }
  }
  public bool Paentacte {
   get {
    return _pa_entacte;
   }

   set {
    if (_pa_entacte != value) {
     _pa_entacte = value;
     NotifyPropertyChanged("Paentacte");
    }
   }
  }
  public bool Pacour {
   get {
    return _pa_cour;
   }

   set {
    if (_pa_cour != value) {
     _pa_cour = value;
     NotifyPropertyChanged("Pacour");
    }
   }
  }
  /// <summary>
  /// Backed by PA_EURO, a Decimal(19,4) column.
  /// </summary>
  public decimal Euro {
   get {
    return _pa_euro;
   }

   set {
    if (_pa_euro != value) {
     _pa_euro = value;
     NotifyPropertyChanged("Euro");
    }
   }
  }
  public string Adresse {
   get {
    return _pa_adr;
   }

   set {
    if (_pa_adr != value) {
     _pa_adr = value;
     NotifyPropertyChanged("Adresse");
    }
   }
  }
  /// <summary>
  /// Backed by PA_CODPO, passed with length 6.
  /// </summary>
  public string CodePostal {
   get {
    return _pa_codpo;
   }

   set {
    if (_pa_codpo != value) {
     _pa_codpo = value;
     NotifyPropertyChanged("CodePostal");
    }
   }
  }
  public bool Painseuro {
   get {
    return _pa_inseuro;
   }

   set {
    if (_pa_inseuro != value) {
     _pa_inseuro = value;
     NotifyPropertyChanged("Painseuro");
    }
   }
  }
  /// <summary>
  /// Backed by PA_TEL, passed with length 15.
  /// </summary>
  public string Telephone {
   get {
    return _pa_tel;
   }

   set {
    if (_pa_tel != value) {
     _pa_tel = value;
     NotifyPropertyChanged("Patel");
    }
   }
  }
    public DateTime Patimbre {
   get {
    return _pa_timbre;
   }

   set {
    if (_pa_timbre != value) {
     _pa_timbre = value;
     NotifyPropertyChanged("Patimbre");
    }
   }
  }
  public bool Pafrdef {
   get {
    return _pa_frdef;
   }

   set {
    if (_pa_frdef != value) {
     _pa_frdef = value;
     NotifyPropertyChanged("Pafrdef");
    }
   }
  }
  public bool Pacncg {
   get {
    return _pa_cncg;
   }

   set {
    if (_pa_cncg != value) {
     _pa_cncg = value;
     NotifyPropertyChanged("Pacncg");
    }
   }
  }
  public bool Papacs {
   get {
    return _pa_pacs;
   }

   set {
    if (_pa_pacs != value) {
     _pa_pacs = value;
     NotifyPropertyChanged("Papacs");
    }
   }
  }
  /// <summary>
  /// Backed by PA_CRPCEN, passed with length 10.
  /// </summary>
  public string Crpcen {
   get {
    return _pa_crpcen;
   }

   set {
    if (_pa_crpcen != value) {
     _pa_crpcen = value;
     NotifyPropertyChanged("Crpcen");
    }
   }
  }
  public bool Padlocal {
   get {
    return _pa_dlocal;
   }

   set {
    if (_pa_dlocal != value) {
     _pa_dlocal = value;
     NotifyPropertyChanged("Padlocal");
    }
   }
  }
  /// <summary>
  /// Backed by PA_RLOCAL, distinct from Padlocal, which reads PA_DLOCAL.
  /// </summary>
  public bool IsRepertoireLocal {
   get {
    return _pa_rlocal;
   }

   set {
    if (_pa_rlocal != value) {
     _pa_rlocal = value;
     NotifyPropertyChanged("IsRepertoireLocal");
    }
   }
  }
  public decimal Padelai {
   get {
    return _pa_delai;
   }

   set {
    if (_pa_delai != value) {
     _pa_delai = value;
     NotifyPropertyChanged("Padelai");
    }
   }
  }
  public bool Padeseur {
   get {
    return _pa_deseur;
   }

   set {
    if (_pa_deseur != value) {
     _pa_deseur = value;
     NotifyPropertyChanged("Padeseur");
    }
   }
  }
  /// <summary>
  /// Backed by PA_REFET.
  /// </summary>
  public string Efet {
   get {
    return _pa_refet;
   }

   set {
    if (_pa_refet != value) {
     _pa_refet = value;
     NotifyPropertyChanged("Efet");
    }
   }
  }
  public string Paxmlv1 {
   get {
    return _pa_xmlv1;
   }

   set {
    if (_pa_xmlv1 != value) {
     _pa_xmlv1 = value;
     NotifyPropertyChanged("Paxmlv1");
    }
   }
  }
  public string Paxmlv2 {
   get {
    return _pa_xmlv2;
   }

   set {
    if (_pa_xmlv2 != value) {
     _pa_xmlv2 = value;
     NotifyPropertyChanged("Paxmlv2");
    }
   }
  }
  public string Paxmll1 {
   get {
    return _pa_xmll1;
   }

   set {
    if (_pa_xmll1 != value) {
     _pa_xmll1 = value;
     NotifyPropertyChanged("Paxmll1");
    }
   }
  }
  public string Paxmll2 {
   get {
    return _pa_xmll2;
   }

   set {
    if (_pa_xmll2 != value) {
     _pa_xmll2 = value;
     NotifyPropertyChanged("Paxmll2");
    }
   }
  }
  public bool Pataueur {
   get {
    return _pa_taueur;
   }

   set {
    if (_pa_taueur != value) {
     _pa_taueur = value;
     NotifyPropertyChanged("Pataueur");
    }
   }
  }
  public bool PervalActif {
   get {
    return _pa_perval;
   }

   set {
    if (_pa_perval != value) {
     _pa_perval = value;
     NotifyPropertyChanged("PervalActif");
    }
   }
  }
  public bool Patitdec {
   get {
    return _pa_titdec;
   }

   set {
    if (_pa_titdec != value) {
     _pa_titdec = value;
     NotifyPropertyChanged("Patitdec");
    }
   }
  }
    public DateTime Repdbloc {
   get {
    return _rep_dbloc;
   }

   set {
    if (_rep_dbloc != value) {
     _rep_dbloc = value;
     NotifyPropertyChanged("Repdbloc");
    }
   }
  }
  /// <summary>
  /// Backed by REP_NBLOC. This column and Repdbloc (REP_DBLOC) are the only two whose names start
  /// with REP_ instead of PA_.
  /// </summary>
  public decimal Repnbloc {
   get {
    return _rep_nbloc;
   }

   set {
    if (_rep_nbloc != value) {
     _rep_nbloc = value;
     NotifyPropertyChanged("Repnbloc");
    }
   }
  }
  /// <summary>
  /// Backed by PA_RAZREF.
  /// </summary>
  public bool Azref {
   get {
    return _pa_razref;
   }

   set {
    if (_pa_razref != value) {
     _pa_razref = value;
     NotifyPropertyChanged("Azref");
    }
   }
  }
  /// <summary>
  /// Backed by PA_NUMLIC and typed decimal, since DBExchange reads it with DB_Decimal.
  /// </summary>
  public decimal NumeroLicense {
   get {
    return _pa_numlic;
   }

   set {
    if (_pa_numlic != value) {
     _pa_numlic = value;
     NotifyPropertyChanged("Panumlic");
    }
   }
  }
  /// <summary>
  /// Backed by PA_REPAUJ.
  /// </summary>
  public bool Epauj {
   get {
    return _pa_repauj;
   }

   set {
    if (_pa_repauj != value) {
     _pa_repauj = value;
     NotifyPropertyChanged("Epauj");
    }
   }
  }
  /// <summary>
  /// Backed by PA_ETUDE, passed with length 80; NomEtude below is a separate property over
  /// PA_NOMTA.
  /// </summary>
  public string Paetude {
   get {
    return _pa_etude;
   }

   set {
    if (_pa_etude != value) {
     _pa_etude = value;
     NotifyPropertyChanged("Paetude");
    }
   }
  }
  public decimal Panarch {
   get {
    return _pa_narch;
   }

   set {
    if (_pa_narch != value) {
     _pa_narch = value;
     NotifyPropertyChanged("Panarch");
    }
   }
  }
  /// <summary>
  /// Backed by PA_NOMTA, passed with length 30.
  /// </summary>
  public string NomEtude {
   get {
    return _pa_nomta;
   }

   set {
    if (_pa_nomta != value) {
     _pa_nomta = value;
     NotifyPropertyChanged("NomEtude");
    }
   }
  }
  /// <summary>
  /// Backed by PA_SCPNOT, which DBExchange passes with length 3.
  /// </summary>
  public string TypeScpNotaire {
   get {
    return _pa_scpnot;
   }

   set {
    if (_pa_scpnot != value) {
     _pa_scpnot = value;
     NotifyPropertyChanged("TypeScpNotaire");
    }
   }
  }
  public string Fax {
   get {
    return _pa_fax;
   }

   set {
    if (_pa_fax != value) {
     _pa_fax = value;
     NotifyPropertyChanged("Fax");
    }
   }
  }
  /// <summary>
  /// Backed by PA_MEL, passed with length 100.
  /// </summary>
  public string Email {
   get {
    return _pa_mel;
   }

   set {
    if (_pa_mel != value) {
     _pa_mel = value;
     NotifyPropertyChanged("Email");
    }
   }
  }
  /// <summary>
  /// Lieudit, LieuResidence, Batiment and AdresseLibelle map to PA_LIEUDIT, PA_RESID, PA_BATIM and
  /// PA_ADLIB, each passed with length 32.
  /// </summary>
  public string Lieudit {
   get {
    return _pa_lieudit;
   }

   set {
    if (_pa_lieudit != value) {
     _pa_lieudit = value;
     NotifyPropertyChanged("Lieudit");
    }
   }
  }
  public string LieuResidence {
   get {
    return _pa_resid;
   }

   set {
    if (_pa_resid != value) {
     _pa_resid = value;
     NotifyPropertyChanged("LieuResidence");
    }
   }
  }
  public string Batiment {
   get {
    return _pa_batim;
   }

   set {
    if (_pa_batim != value) {
     _pa_batim = value;
     NotifyPropertyChanged("Batiment");
    }
   }
  }
  public string AdresseLibelle {
   get {
    return _pa_adlib;
   }

   set {
    if (_pa_adlib != value) {
     _pa_adlib = value;
     NotifyPropertyChanged("AdresseLibelle");
    }
   }
  }
  /// <summary>
  /// Backed by PA_INFOMEL.
  /// </summary>
  public bool InfoMel {
   get {
    return _pa_infomel;
   }

   set {
    if (_pa_infomel != value) {
     _pa_infomel = value;
     NotifyPropertyChanged("InfoMel");
    }
   }
  }
  /// <summary>
  /// Backed by PA_FRAIS.
  /// </summary>
  public bool FraisDeRenvoi {
   get {
    return _pa_frais;
   }

   set {
    if (_pa_frais != value) {
     _pa_frais = value;
     NotifyPropertyChanged("FraisDeRenvoi");
    }
   }
  }
  /// <summary>
  /// Reads DelaiValidite from Current rather than from this instance. On a separately constructed
  /// object the result therefore follows the cached record, and the first read may trigger the
  /// load. A positive value is truncated to whole days: 90.75 gives 90 days and 0.5 gives 0 days.
  /// Zero or a negative value falls back to 60 days. A value beyond Int32 range makes the cast
  /// throw OverflowException.
  /// </summary>
  public TimeSpan TsDelaiValidite {
   get {
    var delaiInJours = 60;
    if (Current.DelaiValidite > 0) delaiInJours = (Int32)Current.DelaiValidite;
    return new TimeSpan(delaiInJours, 0, 0, 0);
   }
  }
  /// <summary>
  /// Computed on every read as 180 days of 24 hours before the local DateTime.Now, not six calendar
  /// months, and it uses no stored column.
  /// </summary>
  public DateTime SixMonthsAgo
  {
   get {
    return DateTime.Now - new TimeSpan(180, 0, 0, 0);
   }
  }
  /// <summary>
  /// Backed by PA_REQVAL. TsDelaiValidite reads this value through Current, so changing it on the
  /// cached instance changes the TimeSpan that every caller gets.
  /// </summary>
  public decimal DelaiValidite {
   get {
    return _pa_reqval;
   }

   set {
    if (_pa_reqval != value) {
     _pa_reqval = value;
     NotifyPropertyChanged("DelaiValidite");
    }
   }
  }
  /// <summary>
  /// Backed by PA_LSTMEC and returned as the raw string; unlike PA_LSTENT, it is not split into an
  /// array here.
  /// </summary>
  public string Palstmec {
   get {
    return _pa_lstmec;
   }

   set {
    if (_pa_lstmec != value) {
     _pa_lstmec = value;
     NotifyPropertyChanged("Palstmec");
    }
   }
  }
  public decimal Pateleact {
   get {
    return _pa_teleact;
   }

   set {
    if (_pa_teleact != value) {
     _pa_teleact = value;
     NotifyPropertyChanged("Pateleact");
    }
   }
  }
  /// <summary>
  /// Backed by PA_REPENV; RepertoireReceptionTAV2005 below reads PA_REPREC, and both are passed
  /// with length 80.
  /// </summary>
  public string RepertoireEnvoiTAV2005 {
   get {
    return _pa_repenv;
   }

   set {
    if (_pa_repenv != value) {
     _pa_repenv = value;
     NotifyPropertyChanged("RepertoireEnvoiTAV2005");
    }
   }
  }
  public string RepertoireReceptionTAV2005 {
   get {
    return _pa_reprec;
   }

   set {
    if (_pa_reprec != value) {
     _pa_reprec = value;
     NotifyPropertyChanged("RepertoireReceptionTAV2005");
    }
   }
  }
  /// <summary>
  /// When a mask is set, the getter appends an underscore, so a stored "VIRR" is read back as
  /// "VIRR_". Null or empty is returned as it is. Assigning it back drops one trailing underscore,
  /// so a round trip stores "VIRR" again.
  /// </summary>
  public string MasqueDdeVirementRequisTAV2005 {
   get {
    if (!string.IsNullOrEmpty(_pa_masvirr)) {
     return _pa_masvirr + "_";
    }
    return _pa_masvirr;
   }

   set {
    // Only one trailing underscore is removed, so "VIRR__" is stored as "VIRR_" and read back as
    // "VIRR__". A value without an underscore is stored unchanged and read back with one added.
    if (!string.IsNullOrEmpty(value) && value.EndsWith("_"))
     value = value.Substring(0, value.Length - 1);
    if (_pa_masvirr != value) {
     _pa_masvirr = value;
     NotifyPropertyChanged("MasqueDdeVirementRequisTAV2005");
    }
   }
  }
  /// <summary>
  /// Unlike MasqueDdeVirementRequisTAV2005, this mask and the two other TAV2005 masks below pass
  /// their value through unchanged, with no underscore added or stripped.
  /// </summary>
  public string MasqueDdeVirementDepotTAV2005 {
   get {
    return _pa_masvird;
   }

   set {
    if (_pa_masvird != value) {
     _pa_masvird = value;
     NotifyPropertyChanged("MasqueDdeVirementDepotTAV2005");
    }
   }
  }
  public string MasqueAORequisTAV2005 {
   get {
    return _pa_masaor;
   }

   set {
    if (_pa_masaor != value) {
     _pa_masaor = value;
     NotifyPropertyChanged("MasqueAORequisTAV2005");
    }
   }
  }
  public string MasqueAODepotTAV2005 {
   get {
    return _pa_masaod;
   }

   set {
    if (_pa_masaod != value) {
     _pa_masaod = value;
     NotifyPropertyChanged("MasqueAODepotTAV2005");
    }
   }
  }
  /// <summary>
  /// Backed by PA_CHKSUM; this class only stores the value and never computes or checks it.
  /// </summary>
  public string Pachksum {
   get {
    return _pa_chksum;
   }

   set {
    if (_pa_chksum != value) {
     _pa_chksum = value;
     NotifyPropertyChanged("Pachksum");
    }
   }
  }
  /// <summary>
  /// Backed by URL_TOPAD, passed with length 250.
  /// </summary>
  public string Urltopad {
   get {
    return _url_topad;
   }

   set {
    if (_url_topad != value) {
     _url_topad = value;
     NotifyPropertyChanged("Urltopad");
    }
   }
  }
  public decimal IDWinnot {
   get {
    return _idwinnot;
   }

   set {
    if (_idwinnot != value) {
     _idwinnot = value;
     NotifyPropertyChanged("IDWinnot");
    }
   }
  }
  /// <summary>
  /// Backed by T2REP. This property and T2repvir are the only TAV2007 properties not marked
  /// Obsolete.
  /// </summary>
  public string RepertoireTAV2007 {
   get {
    return _t2rep;
   }

   set {
    if (_t2rep != value) {
     _t2rep = value;
     NotifyPropertyChanged("RepertoireTAV2007");
    }
   }
  }

  public string T2repvir {
   get {
    return _t2repvir;
   }

   set {
    if (_t2repvir != value) {
     _t2repvir = value;
     NotifyPropertyChanged("T2repvir");
    }
   }
  }

  /// <summary>
  /// Obsolete makes the compiler warn at each use, but the field is still exchanged with T2MASVIRR,
  /// so the value still loads and the setter still raises notification. The same holds for the nine
  /// masks that follow.
  /// </summary>
  [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
  public string MasqueDdeVirRequisTAV2007 {
   get {
    return _t2masvirr;
   }

   set {
    if (_t2masvirr != value) {
     _t2masvirr = value;
     NotifyPropertyChanged("MasqueDdeVirRequisTAV2007");
    }
   }
  }
  [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
  public string MasqueAORequisTAV2007 {
   get {
    return _t2masaor;
   }

   set {
    if (_t2masaor != value) {
     _t2masaor = value;
     NotifyPropertyChanged("MasqueAORequisTAV2007");
    }
   }
  }
  [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
  public string MasqueDdeVirDepotTAV2007 {
   get {
    return _t2masvird;
   }

   set {
    if (_t2masvird != value) {
     _t2masvird = value;
     NotifyPropertyChanged("MasqueDdeVirDepotTAV2007");
    }
   }
  }
  [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
  public string MasqueAODepotTAV2007 {
   get {
    return _t2masaod;
   }

   set {
    if (_t2masaod != value) {
     _t2masaod = value;
     NotifyPropertyChanged("MasqueAODepotTAV2007");
    }
   }
  }
  [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
  public string MasqueDdeVirPVITAV2007 {
   get {
    return _t2masvirpv;
   }

   set {
    if (_t2masvirpv != value) {
     _t2masvirpv = value;
     NotifyPropertyChanged("MasqueDdeVirPVITAV2007");
    }
   }
  }
  [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
  public string MasqueAOPVITAV2007 {
   get {
    return _t2masaopv;
   }

   set {
    if (_t2masaopv != value) {
     _t2masaopv = value;
     NotifyPropertyChanged("MasqueAOPVITAV2007");
    }
   }
  }
  [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
  public string MasqueDdeVirInscriptionTAV2007 {
   get {
    return _t2masviri;
   }

   set {
    if (_t2masviri != value) {
     _t2masviri = value;
     NotifyPropertyChanged("MasqueDdeVirInscriptionTAV2007");
    }
   }
  }
  [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
  public string MasqueAOInscriptionTAV2007 {
   get {
    return _t2masaoi;
   }

   set {
    if (_t2masaoi != value) {
     _t2masaoi = value;
     NotifyPropertyChanged("MasqueAOInscriptionTAV2007");
    }
   }
  }
  [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
  public string MasqueDdeVirRadiationTAV2007 {
   get {
    return _t2masvirrd;
   }

   set {
    if (_t2masvirrd != value) {
     _t2masvirrd = value;
     NotifyPropertyChanged("MasqueDdeVirRadiationTAV2007");
    }
   }
  }
  [Obsolete("Ne plus utiliser. Utiliser TeleMask")]
  public string MasqueAORadiationTAV2007 {
   get {
    return _t2masaord;
   }

   set {
    if (_t2masaord != value) {
     _t2masaord = value;
     NotifyPropertyChanged("MasqueAORadiationTAV2007");
    }
   }
  }
  /// <summary>
  /// Backed by REPVIRDEM; it starts as string.Empty, so it reads empty rather than null before a
  /// load.
  /// </summary>
  public string RepVirDem {
   get {
    return _repvirdem;
   }
   set {
    if (_repvirdem != value) {
     _repvirdem = value;
     NotifyPropertyChanged("RepVirDem");
    }
   }
  }
  /// <summary>
  /// Backed by PA_CBANQ. This field, CodeGuichet, NumeroCompte and Domiciliation all start as
  /// string.Empty and are passed to DBExchange with length 254.
  /// </summary>
  public string Codebanque {
   get {
    return _pa_cbanq;
   }
   set {
    if (_pa_cbanq != value) {
     _pa_cbanq = value;
     NotifyPropertyChanged("Codebanque");
    }
   }
  }
  public string CodeGuichet {
   get {
    return _pa_cguic;
   }
   set {
    if (_pa_cguic != value) {
     _pa_cguic = value;
     NotifyPropertyChanged("CodeGuichet");
    }
   }
  }
  public string NumeroCompte {
   get {
    return _pa_compt;
   }
   set {
    if (_pa_compt != value) {
     _pa_compt = value;
     NotifyPropertyChanged("NumeroCompte");
    }
   }
  }
  /// <summary>
  /// Backed by PA_DOMIC, the last of the four bank columns.
  /// </summary>
  public string Domiciliation {
   get {
    return _pa_domic;
   }
   set {
    if (_pa_domic != value) {
     _pa_domic = value;
     NotifyPropertyChanged("Domiciliation");
    }
   }
  }
  #endregion
 }
}
