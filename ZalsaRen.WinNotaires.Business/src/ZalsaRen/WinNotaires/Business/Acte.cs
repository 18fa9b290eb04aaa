using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Ralbenex.Common.Data;
using Ralbenex.Common.Tools;
using Ralbenex.WinNotaires.Business.BaseJuridique;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Enumerations;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Text;
using ZalsaRen.WinNotaires.Common;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Objet Acte.<br/>
    /// Permet de réaliser les opérations sur un acte en cours.
    /// </summary>
    [DataMapTable("acte")]
    public class Acte : DatabaseItemWithTransac, IWinnotDocumentContainer
    {
        private decimal _dos_num;
        private decimal _act_num;
        private decimal _act_numb;
        private decimal _act_fil;
        private string _act_sufb;
        private decimal _act_numf;
        private string _act_reper;
        private DateTime _act_datp;
        private DateTime _act_dats;
        private decimal _act_emol;
        private string _act_note;
        private string _act_nom1;
        private string _act_nom2;
        private string _act_notc;
        private string _act_pres;
        private bool _act_ins;
        private bool _act_surv;
        private string _act_desc;
        private decimal _act_bm;
        private decimal _act_charge;
        private decimal _act_pt;
        private decimal _act_ppc;
        private decimal _act_ppt;
        private string _act_texte;

        public IEnumerable<Bien> Biens
        {
            get
            {
                // Each property is reloaded by its id, so the result reflects the stored property
                // rather than the copy in the variable.
                var biens = from v in Variables
                            where v.Code == CodesVariableActe.Biens
                            from Bien b in v.Biens
                            select Bien.GetBien(b.Id);
                return biens;
            }
        }

        /// <summary>
        /// Liste des variables de l'acte en cours
        /// </summary>
        public VariablesActe Variables
        {
            get
            {
                // Loaded on first access and kept afterwards; IsDirty, OnCancelEdit and Save only
                // touch this collection after that.
                if (_variables == null)
                    _variables = VariablesActe.GetVariablesActe(this);
                return _variables;
            }
        }

        /// <summary>
        /// Créances liées à l'acte
        /// </summary>
        public Creances Creances
        {
            get
            {
                // Loaded by the current Num on first access; a number change afterwards does not
                // reload it.
                if (_creances == null)
                    _creances = Business.Creances.FromActNum(Num);
                return _creances;
            }
            set
            {
                _creances = value;
            }
        }

        private VariablesActe _variables;
        private Creances _creances;
        private Actes2 _complementsInformationsActe;

        public Actes2 ComplementsInformationsActe
        {
            get
            {
                // Loaded by the current Num on first access and kept, like Creances.
                if(_complementsInformationsActe == null)
                    _complementsInformationsActe = Actes2.GetActes2(Num);
                return _complementsInformationsActe;
            }
            set
            {
                _complementsInformationsActe = value;
            }
        }

        #region Overrides

        /// <summary>
        /// The deed counts as modified if any loaded child collection is, even when its own fields
        /// are unchanged.
        /// </summary>
        public override bool IsDirty()
        {
            if (_variables != null && _variables.IsDirty())
                return true;
            if (_creances != null && _creances.IsDirty())
                return true;
            if (_complementsInformationsActe != null && _complementsInformationsActe.IsDirty())
                return true;
			return base.IsDirty();
        }
        protected override void OnCancelEdit()
        {
            // Children are rolled back only when loaded and modified, so cancelling never triggers
            // a database load.
            base.OnCancelEdit();
            if (_creances != null && _creances.IsDirty())
                _creances.CancelEdit();
            if (_variables != null && _variables.IsDirty())
                _variables.CancelEdit();
            if (_complementsInformationsActe != null && _complementsInformationsActe.IsDirty())
                _complementsInformationsActe.CancelEdit();
        }
        /// <summary>
        /// Enregistrement de l'acte en cours avec ses variables
        /// </summary>
        public override bool Save()
        {
            // A new deed with no number gets one before the base save, so the row and the
            // variables, claims and extra details saved after it share the same key.
            if (IsNew() && Num <= 0)
            {
                Num = WinnotTools.GetID(WinnotTools.NomObjet.Acte);
            }
            // Child collections are saved only after the deed row succeeds; if the base save
            // fails, none of them is written and false is returned.
            bool res = base.Save();
            if (res)
            {
                // Only collections that were loaded are saved, since an unloaded one was never
                // read and so cannot have changes.
                if (_variables != null)
                    _variables.Save();
                if (_creances != null)
                    _creances.Save();
                if(_complementsInformationsActe != null)
                    _complementsInformationsActe.Save();
                return true;
            }
            return false;
        }

        #endregion Overrides
        /// <summary>
        /// Affectation des variables de la vue avec les variables de l'objet
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            // The same aliased column is declared both as primary key and as the source of
            // _act_num, so Num always holds the key.
            DB_PrimaryKey(fex , "ACTES.ACT_NUM AS AACTNUM");
            DB_Decimal(fex, "ACTES.ACT_NUM AS AACTNUM", ref _act_num);
            DB_Decimal(fex, "ACTES.DOS_NUM AS ADOSNUM", ref _dos_num);
            DB_String(fex, "ACT_NOM1", ref _act_nom1, 50 );
            DB_DateTime(fex, "ACT_DATS", ref _act_dats);
            DB_String(fex, "ACT_SUFB", ref _act_sufb, 3 );
			// Only the key, folder number, first name, signature date and type code are read in a
			// partial fetch; other fields keep their default values.
			if (fex.Criteria.FetchOptions == CriteriaFetchOptions.All)
			{
				DB_String(fex, "ACT_NOM2", ref _act_nom2, 50);
				DB_Decimal(fex, "ACT_NUMB", ref _act_numb);
				DB_Decimal(fex, "ACT_FIL", ref _act_fil);
				DB_Decimal(fex, "ACT_NUMF", ref _act_numf);
				DB_String(fex, "ACT_REPER", ref _act_reper, 10);
				DB_DateTime(fex, "ACT_DATP", ref _act_datp);
				DB_Decimal(fex, "ACT_EMOL", ref _act_emol);
				DB_String(fex, "ACT_NOTE", ref _act_note, int.MaxValue);
				DB_String(fex, "ACT_NOTC", ref _act_notc, 100);
				DB_String(fex, "ACT_PRES", ref _act_pres, 50);
				DB_Boolean(fex, "ACT_INS", ref _act_ins);
				DB_Boolean(fex, "ACT_SURV", ref _act_surv);
				DB_String(fex, "ACT_DESC", ref _act_desc, int.MaxValue);
				DB_Decimal(fex, "ACT_BM", ref _act_bm);
				DB_Decimal(fex, "ACT_CHARGE", ref _act_charge);
				DB_Decimal(fex, "ACT_PT", ref _act_pt);
				DB_Decimal(fex, "ACT_PPC", ref _act_ppc);
				DB_Decimal(fex, "ACT_PPT", ref _act_ppt);
				DB_String(fex, "ACT_TEXTE", ref _act_texte);
			}
        }

        /// <summary>
        /// La table concernée
        /// </summary>
        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "ACTES";
        }
        /// <summary>
        /// Constructeur
        /// </summary>
        public Acte() : base(WinnotDB.Connection) { }
        /// <summary>
        /// Ouverture d'un acte avec clé primaire
        /// </summary>
        public static Acte GetActe(decimal num)
        {
            var item = new Acte();
            if (item.Open(num))
                return item;
            return null;
        }

		/// <summary>
		/// Récupérer la description d'un acte
		/// </summary>
	    public static string GetActeDesc(decimal num)
	    {
		    var item = new Acte();
			if (item.Open(num))
			{
				if (!string.IsNullOrEmpty(item.Desc))
					return item.Desc;
			}
		    return string.Empty;
	    }

        /// <summary>
        /// Test existence d'un acte avec sa clé primaire
        /// </summary>
        public static int Doublon(decimal cle)
        {
            string sql = "SELECT act_num FROM actes WHERE act_num=" + cle.ToString();
            return (int)WinnotDB._connection.ExecuteScalarSQL(sql);
        }
		/// <summary>
		/// Numéro de dossier
		/// </summary>
		public decimal Dosnum
		{
			get { return _dos_num; }
			set
			{
				if (_dos_num != value)
				{
					_dos_num = value;
					NotifyPropertyChanged("Dosnum");
				}
			}
		}
		/// <summary>
		/// Numéro d'acte
		/// </summary>
		public decimal Num
		{
			get { return _act_num; }
			set
			{
				if (_act_num != value)
				{
					_act_num = value;
					NotifyPropertyChanged("Num");
				}
			}
		}
		/// <summary>
		/// Numéro d'acte de bible
		/// </summary>
		public decimal Numb
		{
			get { return _act_numb; }
			set
			{
				if (_act_numb != value)
				{
					_act_numb = value;
					NotifyPropertyChanged("Numb");
				}
			}
		}
		/// <summary>
		/// Numéro fil
		/// </summary>
		public decimal Fil
		{
			get { return _act_fil; }
			set
			{
				if (_act_fil != value)
				{
					_act_fil = value;
					NotifyPropertyChanged("Fil");
				}
			}
		}
		/// <summary>
		/// Sufb, type de bible
		/// </summary>
		public string Sufb
		{
			get { return _act_sufb; }
			set
			{
				if (_act_sufb != value)
				{
					_act_sufb = value;
					NotifyPropertyChanged("Sufb");
				}
			}
		}
        /// <summary>
        /// Nom de la bible en focntion du sufb
        /// </summary>
        public string NomBible
        {
            get
            {
                var b = Bibles.FindBible(_act_sufb);

                if (b != null)
                {
                    // A leading underscore is removed from the displayed name, for example
                    // "_Vente" becomes "Vente".
                    if (b.Nom.StartsWith("_")) return b.Nom.Substring(1);
                    else return b.Nom;
                }
                return string.Empty;
            }
        }
		/// <summary>
		/// Numero de relevant de formalité
		/// </summary>
		public decimal Numf
		{
			get { return _act_numf; }
			set
			{
				if (_act_numf != value)
				{
					_act_numf = value;
					NotifyPropertyChanged("Numf");
				}
			}
		}
		/// <summary>
		/// Numero de répertoire
		/// </summary>
		public string Reper
		{
			get { return _act_reper; }
			set
			{
				if (_act_reper != value)
				{
					_act_reper = value;
					NotifyPropertyChanged("Reper");
				}
			}
		}
		/// <summary>
		/// Date de présentation de l'acte
		/// </summary>
		public DateTime Datp
		{
			get { return _act_datp; }
			set
			{
				if (_act_datp != value)
				{
					_act_datp = value;
					NotifyPropertyChanged("Datp");
				}
			}
		}
		/// <summary>
		/// Date de signature
		/// </summary>
		public DateTime Dats
		{
			get { return _act_dats; }
			set
			{
				if (_act_dats != value)
				{
					_act_dats = value;
					NotifyPropertyChanged("Dats");
				}
			}
		}

        public bool IsSigne
        {
            get
            {
                // An unset signature date, DateTime.MinValue, means the deed is not signed;
                // ImageIndex, DocumentCategory and LibelleEtat follow the same rule.
                if (Dats == DateTime.MinValue)
                    return false;
                return true;
            }
        }
		/// <summary>
		/// Montant des émoluments
		/// </summary>
		public decimal Emol
		{
			get { return _act_emol; }
			set
			{
				if (_act_emol != value)
				{
					_act_emol = value;
					NotifyPropertyChanged("Emol");
				}
			}
		}
		/// <summary>
		/// Note de travail
		/// </summary>
		public string Note
		{
			get { return _act_note; }
			set
			{
				if (_act_note != value)
				{
					_act_note = value;
					NotifyPropertyChanged("Note");
				}
			}
		}
		/// <summary>
		/// Premier nom
		/// </summary>
		public string Nom1
		{
			get { return _act_nom1; }
			set
			{
				if (_act_nom1 != value)
				{
					_act_nom1 = value;
					NotifyPropertyChanged("Nom1");
				}
			}
		}
		/// <summary>
		/// Deuxième nom
		/// </summary>
		public string Nom2
		{
			get { return _act_nom2; }
			set
			{
				if (_act_nom2 != value)
				{
					_act_nom2 = value;
					NotifyPropertyChanged("Nom2");
				}
			}
		}
		/// <summary>
		/// Note client
		/// </summary>
		public string Notc
		{
			get { return _act_notc; }
			set
			{
				if (_act_notc != value)
				{
					_act_notc = value;
					NotifyPropertyChanged("Notc");
				}
			}
		}
		public string Pres
		{
			get { return _act_pres; }
			set
			{
				if (_act_pres != value)
				{
					_act_pres = value;
					NotifyPropertyChanged("Pres");
				}
			}
		}
		public bool Ins
		{
			get { return _act_ins; }
			set
			{
				if (_act_ins != value)
				{
					_act_ins = value;
					NotifyPropertyChanged("Ins");
				}
			}
		}
		public bool Surv
		{
			get { return _act_surv; }
			set
			{
				if (_act_surv != value)
				{
					_act_surv = value;
					NotifyPropertyChanged("Surv");
				}
			}
		}
		public string Desc
		{
			get { return _act_desc; }
			set
			{
				if (_act_desc != value)
				{
					_act_desc = value;
					NotifyPropertyChanged("Desc");
				}
			}
		}
		/// <summary>
		/// Bien
		/// </summary>
		public decimal Bm
		{
			get { return _act_bm; }
			set
			{
				if (_act_bm != value)
				{
					_act_bm = value;
					NotifyPropertyChanged("Bm");
				}
			}
		}
        public decimal Charge
        {
            get { return _act_charge; }
            set
            {
                if (_act_charge != value)
                {
                    _act_charge = value;
                    NotifyPropertyChanged("Charge");
                }
            }
        }
		/// <summary>
		/// Prix du terrain
		/// </summary>
		public decimal Pt
		{
			get { return _act_pt; }
			set
			{
				if (_act_pt != value)
				{
					_act_pt = value;
					NotifyPropertyChanged("Pt");
				}
			}
		}
		/// <summary>
		/// Prix des constructions
		/// </summary>
		public decimal Ppc
		{
			get { return _act_ppc; }
			set
			{
				if (_act_ppc != value)
				{
					_act_ppc = value;
					NotifyPropertyChanged("Ppc");
				}
			}
		}
		/// <summary>
		/// Prise en compte de la tva
		/// </summary>
		public decimal Ppt
		{
			get { return _act_ppt; }
			set
			{
				if (_act_ppt != value)
				{
					_act_ppt = value;
					NotifyPropertyChanged("Ppt");
				}
			}
		}

        public int ImageIndex
        {
            get
            {
                if (Dats == DateTime.MinValue)
                    return 43;
                return 42;
            }
        }

        public DesignationActe DesignationActe
        {
            get
            {
                // Only the first designation is returned, or null when there is none.
                var designations = DesignationsActe.GetDesignations(Num);
                return designations.FirstOrDefault();
            }
        }

        /// <summary>
        /// Type de document enregistré avec l'acte
        /// </summary>
        public WinnotDocumentType DocumentType
        {
            get { return WinnotDocumentType.WordDocument; }
        }

        /// <summary>
        /// Catégorie du document enregistré avec l'acte
        /// </summary>
        public string DocumentCategory
        {
            get
            {
                if (Dats == DateTime.MinValue)
                    return "Actes non signés";
                else
                    return "Actes signés";
            }
        }

        /// <summary>
        /// Nom du document enregistré avec l'acte
        /// </summary>
        public string DocumentDisplayName
        {
            get { return _act_nom1; }
        }

        /// <summary>
        /// Nom du fichier du document enregistré avec l'acte
        /// </summary>
        public string DocumentFilename
        {
            get { return WinnotDocumentHelper.GetDocumentName("A", Num); }
        }

        /// <summary>
        /// Extrait le document enregistré avec l'acte vers le dossier de travail (sous forme de fichier Word)
        /// </summary>
        /// <returns>Chemin et nom du fichier créé</returns>
        public string ExtractDocument()
        {
            // The deed number is passed twice: once as the deed key and once as the document key,
            // so the stored Word document is identified by the deed number itself.
            return WinnotDocumentHelper.ExtractDocument("A", (long)Dosnum, (long)Num, (long)Num, "");
        }

        /// <summary>
        /// Extrait le document enregistré avec l'acte vers le dossier de travail (au format XML Word 2003)
        /// </summary>
        /// <returns>Chemin et nom du fichier créé</returns>
        public string ExtractWord2003XmlDocument()
        {
            return WinnotDocumentHelper.ExtractWord2003XmlDocument("A", (long)Dosnum, (long)Num, (long)Num);
        }

        /// <summary>
        /// Sauvegarde le document dans Winnot
        /// </summary>
        /// <param name="filename">Nom et chemin du fichier à extraire</param>
        public bool SaveDocument(string filename)
        {
            if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                // The document is staged in the temporary folder under DocumentFilename, because
                // SaveDocumentWinnot reads it from there rather than from the given path.
                var docToEmbed = Path.Combine(ParametresIni.RepertoireTemporaire, DocumentFilename);
                // S'il existe deja un fichier du meme nom dans le repertoire temporaire, il faut le supprimer
                if (docToEmbed != filename)
                {
                    if (File.Exists(docToEmbed))
                        File.Delete(docToEmbed);
                    File.Copy(filename, docToEmbed);
                }
            }

            // Runs even when filename is empty or missing, in which case whatever is already in
            // the temporary folder under DocumentFilename is what gets stored.
            return WinnotDocumentHelper.SaveDocumentWinnot("A", (long)Dosnum, (long)Num, (long)Num, "");
        }
        #region IWinnotDocumentContainer specific
        /// <summary>
        /// Renvoi la date de signature de l'acte
        /// </summary>
        DateTime IWinnotDocumentContainer.DateCreation
        {
            get { return _act_dats; }
        }
        #endregion IWinnotDocumentContainer specific
        #region Méthodes métiers
            /// <summary>
            /// Retourne le statut de l'acte sous forme d'un libellé
            /// </summary>
            public string LibelleEtat
            {
                get
                {
                    return (IsSigne) ? "Acte signé" : "Acte en cours";
                }
            }
            /// <summary>
            /// Retourne le type de l'acte en récupérant Sufb
            /// </summary>
            public static string TypeBible(int numeroActe)
            {
                var typeBible = string.Empty;
                // Returns an empty string when the deed cannot be opened, so the IsBible checks
                // below are then false.
                var acte = GetActe(numeroActe);

                if (acte != null)
                    typeBible = acte.Sufb;

                return typeBible;
            }

            /// <summary>
            /// Retourne une valeur indiquant si l'acte associé au numéro passé en paramètre est un acte de vente ou vefa
            /// </summary>
            public static bool IsBibleVenteOrVefa(int numeroActe)
            {
                var sufb = TypeBible(numeroActe);

                // Codes are compared exactly, so case or trailing spaces in Sufb prevent a match.
                if (sufb.Equals("VTE") || sufb.Equals("VFA") || sufb.Equals("LIC") || sufb.Equals("JVE"))
                    return true;
                return false;
            }

            /// <summary>
            /// Retourne une valeur indiquant si l'acte est un mlv
            /// </summary>
            public static bool IsBibleMLV(int numeroActe)
            {
                return (TypeBible(numeroActe).Equals("MLV"));
            }

            /// <summary>
            /// Retourne une valeur indiquant si l'acte est une rectification suite à controle fiscal Succession
            /// </summary>
            public static bool IsBibleSUC(int numeroActe)
            {
                return (TypeBible(numeroActe).Equals("SUC"));
            }

            /// <summary>
            /// Retourne une valeur indiquant si l'acte est une rectification suite à controle fiscal Service de publicité foncière
            /// </summary>
            public static bool IsBibleSER(int numeroActe)
            {
                return (TypeBible(numeroActe).Equals("SER"));
            }

            /// <summary>
            /// Retourne une valeur indiquant si l'acte est un acte 'dématérialisé'
            /// </summary>
            public static bool IsTeleacte(decimal numeroActe)
            {
                string description = GetActeDesc(numeroActe);

                if (string.IsNullOrEmpty(description))
                    return false;

                // When the description is not valid XML, a plain text search for teleactes set to
                // oui, with either quote style and any letter case, is used instead.
                try
                {
                    XDocument xmlVariable = XDocument.Parse(description);
                    if (xmlVariable.Root == null)
                        return false;
                    var attributes = from xAttr in xmlVariable.Root.Attributes()
                                     where xAttr.Name == "teleactes"
                                     select xAttr.Value;
                    // Only the root element's attribute counts; a teleactes attribute on a child
                    // element is ignored in the XML branch.
                    if (attributes.Any() && attributes.ElementAt(0).EqualsIgnoreCase("oui"))
                        return true;
                }
                catch
                {
                    if (description.ContainsIgnoreCase("teleactes=\"oui\"") || description.ContainsIgnoreCase("teleactes='oui'"))
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Retourne la valeur d'une variable sur l'acte courant
            /// </summary>
            public string GetVariable(string nomVariable)
            {
                XDocument xmlVariable;

                // An empty, null or malformed description gives an empty string rather than an
                // exception.
                try
                {
                    xmlVariable = XDocument.Parse(Desc);
                }
                catch (Exception)
                {
                    return string.Empty;
                }

                XNamespace ns = "http://schemas.quavodex.fr/datamap";

                // récupération de la première donnée
                XElement data = xmlVariable.Descendants((ns + "data")).FirstOrDefault();
                if (data != null)
                {
                    // recherche de la variable
                    XElement variable = data.Descendants(ns + "field").Where(o => o.Attribute("name").Value == nomVariable).FirstOrDefault();
                    if (variable != null)
                        return variable.Attribute("value").Value;
                }
                return string.Empty;
            }

            /// <summary>
            /// Retourne tous les codes sages d'un acte
            /// </summary>
            public static List<string> GetAllCH(decimal numeroActe)
            {
                // Duplicates and empty codes are dropped, keeping the order in which the
                // properties are first met.
                var codeSages = new List<string>();
                var biensActe = BiensActe.GetBiensActe(numeroActe, string.Empty);

                if (biensActe == null)
                    return codeSages;

                foreach (Bien bien in biensActe)
                {
                    string codeSages1 = GetCodeSagesBien(bien);

                    if (!string.IsNullOrEmpty(codeSages1) && !codeSages.Contains(codeSages1))
                        codeSages.Add(codeSages1);
                }
                return codeSages;
            }

            /// <summary>
            /// Retourne tous les code sages des radiations d'un acte
            /// </summary>
            public static List<string> GetAllCHRadiations(decimal numeroActe)
            {
                var codeSages = new List<string>();
                var radactCollection = RadactCollection.FromActNum(numeroActe);

                // Unlike GetAllCH, empty or null codes are not filtered out here.
                codeSages = radactCollection.Select(p => p.ChCode).Distinct().ToList();

                radactCollection = null;
                return codeSages;
            }

            /// <summary>
            /// Récupère le code sages d'un bien s'il existe
            /// </summary>
            /// <param name="bien">Le bien dont il faut récupèrer le code sages</param>
            /// <returns>La valeur du code sages s'il est trouvé, sinon une chaine vide</returns>
            public static string GetCodeSagesBien(Bien bien)
            {
                if (bien == null)
                    return string.Empty;

                Adresse adresse = bien.Adresses.GetAdressePrincipale();
                if (adresse == null)
                    return string.Empty;

                return adresse.CodeSages;
            }

            /// <summary>
            /// Retourne les parties d'un acte en fonction du type de partie passé en paramètre
            /// </summary>
            /// <param name="acte">L'acte concerné</param>
            /// <param name="codesVariableActe">Le type des parties</param>
            /// <returns>Retourne une liste de parties</returns>
            public static IEnumerable<Client> GetPartiesActe(Acte acte, CodesVariableActe codesVariableActe)
            {
                // Only variables of the requested kind that hold clients are read; parties with no
                // link row for this deed and kind are skipped.
                var variableParties = acte.Variables.Where(v => v.Code == codesVariableActe && v.Clients != null);
                var parties = variableParties.SelectMany(v => v.Clients, (v, c) => c);

                foreach (var partie in parties)
                {
                    var cliaact = Cliaact.GetCliaact(partie.Num, acte.Num, codesVariableActe.GetDescription());

                    if (cliaact == null)
                        continue;
                    
                    // A represented party is replaced by a freshly loaded conjoint when the party
                    // has one with a positive number; otherwise the party itself is returned.
                    if (cliaact.TypeComparution == TypeComparution.Represente && partie.Conjoint != null && partie.Conjoint.Num > 0)
                    {
                        yield return Client.GetClient(partie.Conjoint.Num);
                    }
                    else
                    {
                        yield return partie;
                    }
                }

            }

            /// <summary>
            /// Retourne les parties d'un acte en fonction du type de partie passé en paramètre
            /// </summary>
            /// <param name="codesVariableActe">Le type des parties</param>
            /// <returns>Retourne une liste de parties</returns>
            public IEnumerable<Client> GetPartiesActe(CodesVariableActe codesVariableActe)
            {
                return GetPartiesActe(this, codesVariableActe);
            }

            /// <summary>
            /// Retourne les parties d'un acte avec les conjoints à la place si elles sont représentées
            /// </summary>
            /// <param name="numeroActe">Le numéro de l'acte concerné</param>
            /// <param name="clients">Les parties concernées</param>
            /// <returns>Retourne une liste de client</returns>
            public static IEnumerable<Client> GetClientsAndConjointsDistinct(decimal numeroActe, IEnumerable<Client> clients)
            {
                // Duplicates are removed by client number, keeping the first one met, so a
                // conjoint standing in for a party who also appears alone is listed only once.
                return GetClientsAndConjoints(numeroActe, clients).GroupBy(o => o.Num).Select(o => o.FirstOrDefault());
            }


            /// <summary>
            /// Retourne les parties d'un acte avec les conjoints à la place si elles sont représentées
            /// </summary>
            /// <param name="numeroActe">Le numéro de l'acte concerné</param>
            /// <param name="clients">Les parties concernées</param>
            /// <returns>Retourne une liste de client</returns>
            private static IEnumerable<Client> GetClientsAndConjoints(decimal numeroActe, IEnumerable<Client> clients)
            {
                foreach (var client in clients)
                {
                    // Unlike GetPartiesActe, the link row is looked up without a party kind.
                    var cliaact = Cliaact.GetClientFromCliaact(client.Num,numeroActe);

                    if (cliaact == null)
                        continue;

                    if (cliaact.TypeComparution == TypeComparution.Represente && client.Conjoint != null && client.Conjoint.Num > 0)
                    {
                        yield return Client.GetClient(client.Conjoint.Num);
                    }
                    else
                        yield return client;
                }
            }

            /// <summary>
            /// Retourne les biens de l'acte (si le bien existe dans la table bien)
            /// </summary>
            /// <returns>Liste des biens de l'acte</returns>
            public IEnumerable<Bien> GetBiensFromActe()
            {
                // Each property is reloaded by its id; unlike Biens, variables with a null
                // property list are skipped instead of failing.
                return from v in Variables
                       where v.Code == CodesVariableActe.Biens && v.Biens != null
                       from Bien b in v.Biens
                       select Bien.GetBien(b.Id);
            }

            /// <summary>
            /// Renvoi la dernière transac de l'acte en cours
            /// </summary>
            public Transac GetLastTransac()
            {
                // The last change is searched in the extra details table, not in the deed table.
                return Transac.GetLastModification("ACTES2",Num, Dosnum);
            }

            #endregion Métiers
    }

    #region Classe collection
    /// <summary>
    /// COllection d'actes
    /// </summary>
    public class Actes2Collection : DatabaseCollection<Actes2>
    {
        /// <summary>
        /// Récupération des ActeS avec une liste optimisée de numeros
        /// </summary>
        /// <param name="numList">Num</param>
        /// <returns>Liste des actes2</returns>
        public static Actes2Collection GetFromNumList(decimal[] numList)
        {
            // Only the keys are fetched, so the loaded items carry no other field values.
            var criteria = new DatabaseCriteria(CriteriaOptimizeMode.List, CriteriaFetchOptions.OnlyKeys);

            foreach (var num in numList)
                criteria.AddFilter("ACT_NUM", num);

            return Get(criteria);
        }

        private static Actes2Collection Get(DatabaseCriteria criteria)
        {
            var list = new Actes2Collection();
            // A failed open gives null, not an empty collection.
            if (!list.Open(criteria))
                return null;
            return list;
        }
    }
    #endregion Collections
}
