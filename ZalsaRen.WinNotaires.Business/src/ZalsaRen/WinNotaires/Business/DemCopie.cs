using System;
using System.ComponentModel;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data.Interfaces;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.AaseMicen;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.Common;
using Ralbenex.WinNotaires.AAE.Enumerations;

namespace ZalsaRen.WinNotaires.Business
{
	/// <summary>
	/// Demande de copie de WinNot.
	/// Le nom de classe <see cref="DemCopie"/> permet de continuer à travailler sur les documents WinNot existants.
	/// Son alias au niveau des documents Winnot est inscription dématérialisée. On garde le nom <see cref="DemCopie"/>. 
	/// </summary>
	public class DemCopie : DatabaseItem, IWinnotDocumentContainer, ISuivi, IWinnotEntity, IControleSpf
	{
		/// <summary>
		/// Column names of DDECOPIE for the filters of the collection (qualified where the query joins another table with the same column).
		/// </summary>
		public static class ColMapping
		{
			public const string ACT_NUM = "DDECOPIE.ACT_NUM";
			public const string DAT_CREAT = "DDECOPIE.DAT_CREAT";
			public const string DDE_ENFNUM = "DDECOPIE.DDE_ENFNUM";
			public const string DDE_ETAT = "DDECOPIE.DDE_ETAT";
			public const string DDE_HIDE = "DDECOPIE.DDE_HIDE";
			public const string DDE_MERNUM = "DDECOPIE.DDE_MERNUM";
			public const string DDE_SAGES = "DDECOPIE.DDE_SAGES";
			public const string DDE_TITRE = "DDECOPIE.DDE_TITRE";
			public const string DEP_NUM = "DDECOPIE.DEP_NUM";
			public const string DOC_NUM = "DDECOPIE.DOC_NUM";
			public const string DOS_NUM = "DDECOPIE.DOS_NUM";
			public const string INS_NUM = "DDECOPIE.INS_NUM";
			public const string NUM_ACTION = "DDECOPIE.NUM_ACTION";
			public const string VERSION = "DDECOPIE.VERSION";
			public const string VIR_NUM = "DDECOPIE.VIR_NUM";
		}

        #region Private variables

        private decimal _count, _num_action;
		private string _sag_nom;
		private string _sag_actif;
		private DateTime _act_dats;

		private string _dos_not;
		private DateTime _dateAccept;
		private string _dos_nom;
		private decimal _dos_num;
		private decimal _act_num;
		private decimal _doc_num;
		private decimal _DDE_num;
		private string _DDE_titre;
		private string _DDE_flux;
		private decimal _DDE_etat;
        /// <summary>
        /// Starts empty, so a new object counts as IsWinnot2005 and takes the "TAR" document prefix
        /// until a version is loaded or set.
        /// </summary>
        private string _version = string.Empty;
		private DateTime _dat_creat, _dat_env, _dat_ddev, _dat_aop, _dat_refus, _dat_int;
		private string _DDE_init;
		private string _DDE_sages;
		private string _DDE_ref;
		/// <summary>
		/// DepNum and InsNum start at -1 rather than 0, so an unloaded value stays apart from any
		/// number read from the database.
		/// </summary>
		private decimal _vir_num, _dep_num = -1, _ins_num = -1;
		private DateTime _dat_sign;
		private decimal _DDE_numori;
		private decimal _DDE_corder;
		private decimal _DDE_cannee;
		private decimal _DDE_mernum;
		private string _DDE_cref;
		private decimal _DDE_enfnum;
		private decimal _DDE_cnum;
		private bool _DDE_actsig, _alerte;
		private DateTime _DDE_datval;
		private string _DDE_error;
		private string _DDE_errorLong;
		private string _DDE_ckey;
		private DateTime _dat_renouv, _dat_accept;
		private bool _DDE_hide;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructeur
		/// </summary>
		public DemCopie() : base(Ralbenex.WinNotaires.Data.WinnotDB.Connection) { }

		#endregion

		#region Analyse/Mise-forme-en-base

		protected override void DBExchange(FieldExchange fex)
		{
			// A count query maps only the COUNT(*) column into Count; every other field keeps its
			// default, so no other property is meaningful on such a row.
			if (fex.Criteria.FetchOptions == CriteriaFetchOptions.Count)
				DB_Decimal(fex, "COUNT(*) AS CNT", ref _count);
			else
			{
				// DDE_NUM is the key used by Open(num) in GetDemCopie, and it is also mapped into
				// Numero just below.
				DB_PrimaryKey(fex, "DDE_NUM");
				// Columns shared with joined tables are qualified with DDECOPIE and aliased back
				// to their bare name, so the join query reads this table's value.
				DB_Decimal(fex, "DDECOPIE.DOC_NUM AS DOC_NUM", ref _doc_num);
				DB_Decimal(fex, "DDE_NUM", ref _DDE_num);
				DB_String(fex, "DDE_TITRE", ref _DDE_titre, 32, true);
				DB_Decimal(fex, "DDE_ETAT", ref _DDE_etat);
				DB_String(fex, "DDECOPIE.VERSION AS VERSION", ref _version, 10, true);
				DB_Decimal(fex, "DDECOPIE.DOS_NUM AS DOS_NUM", ref _dos_num);
				DB_DateTime(fex, "DAT_CREAT", ref _dat_creat);
				DB_Decimal(fex, "DDECOPIE.ACT_NUM AS ACT_NUM", ref _act_num);
				DB_String(fex, "DDE_SAGES", ref _DDE_sages, 7, true);
				DB_DateTime(fex, "DAT_ENV", ref _dat_env);
				DB_DateTime(fex, "DAT_DDEV", ref _dat_ddev);
				DB_DateTime(fex, "DAT_AOP", ref _dat_aop);
				DB_DateTime(fex, "DAT_SIGN", ref _dat_sign);
                
				// The dossier, office and deed columns come from other tables, so they are only
				// mapped under JoinWithDossierAndSage; otherwise NomDossier, Notaire,
				// NomConservation, IsSagesActif and DateSignatureActe stay at their defaults.
				if (fex.Criteria.FetchOptions == CriteriaFetchOptions.JoinWithDossierAndSage)
				{
					DB_String(fex, "DOS_NOM", ref _dos_nom, 50, true);
					DB_String(fex, "DOS_NOT", ref _dos_not, 5, true);
					DB_String(fex, "SAGES.NOM AS NOM", ref _sag_nom, 80, true);
					DB_String(fex, "SAGESINFO.CODEACTIV AS CODEACTIV", ref _sag_actif, 1, true);
                    DB_DateTime(fex, "ACTES.ACT_DATS AS ACT_DATS", ref _act_dats);

				}
				// OnlyFirstLine skips this block, so a row loaded that way leaves Flux, the error
				// texts, the transfer and queue numbers, DepNum, InsNum and the flags unread;
				// DepNum and InsNum then keep -1.
				if (fex.Criteria.FetchOptions != CriteriaFetchOptions.OnlyFirstLine)
				{
					DB_String(fex, "DDE_FLUX", ref _DDE_flux, 250, true);
					DB_DateTime(fex, "DAT_REFUS", ref _dat_refus);
					DB_DateTime(fex, "DAT_INT", ref _dat_int);
					DB_String(fex, "DDE_INIT", ref _DDE_init, 5, true);
					DB_String(fex, "DDE_REF", ref _DDE_ref, 32, true);
					DB_Decimal(fex, "VIR_NUM", ref _vir_num);
					DB_Decimal(fex, "DDE_NUMORI", ref _DDE_numori);
					DB_Decimal(fex, "DDE_CORDER", ref _DDE_corder);
					DB_Decimal(fex, "DDE_CANNEE", ref _DDE_cannee);
					DB_Decimal(fex, "DDE_MERNUM", ref _DDE_mernum);
					DB_String(fex, "DDE_CREF", ref _DDE_cref, 1, true);
					DB_Decimal(fex, "DDE_ENFNUM", ref _DDE_enfnum);
					DB_Decimal(fex, "DDE_CNUM", ref _DDE_cnum);
					DB_Boolean(fex, "DDE_ACTSIG", ref _DDE_actsig);
					DB_DateTime(fex, "DDE_DATVAL", ref _DDE_datval);
					DB_String(fex, "DDE_ERROR", ref _DDE_error, -1, true);
					DB_String(fex, "DDE_ERRLG", ref _DDE_errorLong, -1, true);
					DB_String(fex, "DDE_CKEY", ref _DDE_ckey, 2, true);
					DB_DateTime(fex, "DAT_RENOUV", ref _dat_renouv);
					DB_DateTime(fex, "DAT_ACCEPT", ref _dat_accept);
					DB_Decimal(fex, "DEP_NUM", ref _dep_num);
					DB_Decimal(fex, "INS_NUM", ref _ins_num);
					DB_Decimal(fex, "NUM_ACTION", ref _num_action);
					DB_Boolean(fex, "DDE_HIDE", ref _DDE_hide);
                    DB_Boolean(fex, "ALERTE", ref _alerte);
                }
			}
		}

		protected override string DBTable(DatabaseCriteria criteria)
		{
			return "DDECOPIE";
		}

		#endregion

		#region Get methods

		/// <summary>
		/// Obtention d'une demande de copie à partir de son numéro
		/// </summary>
		/// <param name="num">Le numéro</param>
		/// <returns>La demande de copie</returns>
		public static DemCopie GetDemCopie(decimal num)
		{
			var dem = new DemCopie();
			return dem.Open(num) ? dem : null;
		}

		/// <summary>
		/// Obtention d'une demande de copie à partir de son numéro de document
		/// </summary>
		/// <param name="id">Le numéro de document</param>
		/// <returns>La demande de copie</returns>
		public static DemCopie GetDemCopieFromDocNum(decimal id)
		{
			var demCopieCol = DemCopieCollection.FromDocNum(id);
			// Only the number of the first match is taken, then the full row is reloaded through
			// GetDemCopie; with several matches the others are ignored, and a null or empty
			// collection gives null.
			return demCopieCol != null && demCopieCol.Count > 0 ? GetDemCopie(demCopieCol[0].Numero) : null;
		}

		/// <summary>
		/// Obtention d'une demande de copie à partir de son numéroe d'enfile
		/// </summary>
		/// <param name="id">Le numéro d'enfile</param>
		/// <returns>La demande de copie</returns>
		public static DemCopie GetDemCopieFromEnfNum(decimal id)
		{
			var demCopieCol = DemCopieCollection.FromEnfNum(id);
			return demCopieCol != null && demCopieCol.Count > 0 ? GetDemCopie(demCopieCol[0].Numero) : null;
		}

		/// <summary>
		/// Obtention d'une demande de copie à partir de son numéro de virement
		/// </summary>
		/// <param name="id">Le numéro de virement</param>
		/// <returns>La demande de copie</returns>
		public static DemCopie GetDemCopieFromVirNum(decimal id)
		{
			var demCopieCol = DemCopieCollection.FromVirNum(id);
			return demCopieCol != null && demCopieCol.Count > 0 ? GetDemCopie(demCopieCol[0].Numero) : null;
		}


		/// <summary>
		/// Ramener une demande de copie à partir du docnum de l'inscription générée et du numéro d'action
		/// </summary>
		public static DemCopie GetInscriptFromDepDocNumActionNum(decimal docNum, decimal actionNum)
		{
			// Same first-match lookup as above, here keyed on the generated deposit's document
			// number and the action number.
			var demCopieCol = DemCopieCollection.FromDepDocNumActionNum(docNum, actionNum);
			return demCopieCol != null && demCopieCol.Count > 0 ? GetDemCopie(demCopieCol[0].Numero) : null;
		}

		/// <summary>
		/// Ramener une demande de copie à partir du docnum de l'inscription générée et du numéro d'action
		/// </summary>
		public static DemCopie GetInscriptFromInsDocNumActionNum(decimal docNum, decimal actionNum)
		{
			// Same first-match lookup, keyed on the generated registration's document number and
			// the action number.
			var demCopieCol = DemCopieCollection.FromInsDocNumActionNum(docNum, actionNum);
			return demCopieCol != null && demCopieCol.Count > 0 ? GetDemCopie(demCopieCol[0].Numero) : null;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Lire ou modifier la valeur du Count
		/// </summary>
		public decimal Count
		{
			get { return _count; }
			set
			{
				if (_count == value) return;
				_count = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du NumAction
		/// </summary>
		public decimal NumAction
		{
			get { return _num_action; }
			set
			{
				if (_num_action == value) return;
				_num_action = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du NomConservation
		/// </summary>
		public string NomConservation
		{
			get { return _sag_nom; }
			set
			{
				if (_sag_nom == value) return;
				_sag_nom = value;
				NotifyPropertyChanged("NomConservation");
			}
		}

		/// <summary>
		/// Only the exact code "A" counts as active; null, empty or any other value gives false, as
		/// it does on rows loaded without the office join.
		/// </summary>
		public bool IsSagesActif { get { return _sag_actif == "A"; } }

		/// <summary>
		/// Lire ou modifier la valeur du DateSignatureActe
		/// </summary>
		public DateTime DateSignatureActe
		{
			get { return _act_dats; }
			set
			{
				if (_act_dats == value) return;
				_act_dats = value;
				NotifyPropertyChanged();
			}
		}


		/// <summary>
		/// Lire ou modifier la valeur du Notaire
		/// </summary>
		public string Notaire
		{
			get { return _dos_not; }
			set
			{
				if (_dos_not == value) return;
				_dos_not = value;
				NotifyPropertyChanged();
			}
		}


		/// <summary>
		/// Lire ou modifier la valeur du DateAccept
		/// </summary>
		public DateTime DateAccept
		{
			// Backed by _dateAccept, which DBExchange never maps; the loaded DAT_ACCEPT value is
			// exposed through DatAccept instead.
			get { return _dateAccept; }
			set
			{
				if (_dateAccept == value) return;
				_dateAccept = value;
				NotifyPropertyChanged("DateAccept");
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du NomDossier
		/// </summary>
		public string NomDossier
		{
			get { return _dos_nom; }
			set
			{
				if (_dos_nom == value) return;
				_dos_nom = value;
				NotifyPropertyChanged("NomDossier");
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du NumeroDossier
		/// </summary>
		public decimal NumeroDossier
		{
			get { return _dos_num; }
			set
			{
				if (_dos_num == value) return;
				_dos_num = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du NumeroActe
		/// </summary>
		public decimal NumeroActe
		{
			get { return _act_num; }
			set
			{
				if (_act_num == value) return;
				_act_num = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du NumeroDocument
		/// </summary>
		[Description("Numéro de document")]
		public decimal NumeroDocument
		{
			get { return _doc_num; }
			set
			{
				if (_doc_num == value) return;
				_doc_num = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Numero
		/// </summary>
		public decimal Numero
		{
			get { return _DDE_num; }
			set
			{
				if (_DDE_num == value) return;
				_DDE_num = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Titre
		/// </summary>
		public string Titre
		{
			get { return _DDE_titre; }
			set
			{
				if (_DDE_titre == value) return;
				_DDE_titre = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Flux
		/// </summary>
		public string Flux
		{
			get { return _DDE_flux; }
			set
			{
				if (_DDE_flux == value) return;
				_DDE_flux = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire la valeur de l'état converti dans une énum
		/// </summary>
		public EtatDemCopie EtatDemCop
		{
			// A plain cast: a stored value with no matching enum member still converts without
			// error, and GetDescription and GetIconIndex then receive it.
			get { return (EtatDemCopie)_DDE_etat; }
		}

		/// <summary>
		/// Lire ou modifier la valeur de l'état brute enregistré dans l'enregistrement de base de données
		/// </summary>
		public decimal Etat
		{
			get { return _DDE_etat; }
			set
			{
				if (_DDE_etat == value) return;
				_DDE_etat = value;
				NotifyPropertyChanged();
			}
		}


		/// <summary>
		/// Lire ou modifier la valeur du DateCreation
		/// </summary>
		public DateTime DateCreation
		{
			get { return _dat_creat; }
			set
			{
				if (_dat_creat == value) return;
				_dat_creat = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du DateEnvoiFlux
		/// </summary>
		public DateTime DateEnvoiFlux
		{
			get { return _dat_env; }
			set
			{
				if (_dat_env == value) return;
				_dat_env = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du DateDemandeVirement
		/// </summary>
		public DateTime DateDemandeVirement
		{
			get { return _dat_ddev; }
			set
			{
				if (_dat_ddev == value) return;
				_dat_ddev = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du DateAOPositif
		/// </summary>
		public DateTime DateAOPositif
		{
			get { return _dat_aop; }
			set
			{
				if (_dat_aop == value) return;
				_dat_aop = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Datrefus
		/// </summary>
		public DateTime Datrefus
		{
			get { return _dat_refus; }
			set
			{
				if (_dat_refus == value) return;
				_dat_refus = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Datint
		/// </summary>
		public DateTime Datint
		{
			get { return _dat_int; }
			set
			{
				if (_dat_int == value) return;
				_dat_int = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Init
		/// </summary>
		public string Init
		{
			get { return _DDE_init; }
			set
			{
				if (_DDE_init == value) return;
				_DDE_init = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Sages
		/// </summary>
		public string Sages
		{
			get { return _DDE_sages; }
			set
			{
				if (_DDE_sages == value) return;
				_DDE_sages = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Ref
		/// </summary>
		public string Ref
		{
			get { return _DDE_ref; }
			set
			{
				if (_DDE_ref == value) return;
				_DDE_ref = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Virnum
		/// </summary>
		public decimal Virnum
		{
			get { return _vir_num; }
			set
			{
				if (_vir_num == value) return;
				_vir_num = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du DateSignatureFlux
		/// </summary>
		public DateTime DateSignatureFlux
		{
			get { return _dat_sign; }
			set
			{
				if (_dat_sign == value) return;
				_dat_sign = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Numori
		/// </summary>
		public decimal Numori
		{
			get { return _DDE_numori; }
			set
			{
				if (_DDE_numori == value) return;
				_DDE_numori = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Corder
		/// </summary>
		public decimal Corder
		{
			get { return _DDE_corder; }
			set
			{
				if (_DDE_corder == value) return;
				_DDE_corder = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Cannee
		/// </summary>
		public decimal Cannee
		{
			get { return _DDE_cannee; }
			set
			{
				if (_DDE_cannee == value) return;
				_DDE_cannee = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Mernum
		/// </summary>
		public decimal Mernum
		{
			get { return _DDE_mernum; }
			set
			{
				if (_DDE_mernum == value) return;
				_DDE_mernum = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Cref
		/// </summary>
		public string Cref
		{
			get { return _DDE_cref; }
			set
			{
				if (_DDE_cref == value) return;
				_DDE_cref = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Enfnum
		/// </summary>
		public decimal Enfnum
		{
			get { return _DDE_enfnum; }
			set
			{
				if (_DDE_enfnum == value) return;
				_DDE_enfnum = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Cnum
		/// </summary>
		public decimal Cnum
		{
			get { return _DDE_cnum; }
			set
			{
				if (_DDE_cnum == value) return;
				_DDE_cnum = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Actsig
		/// </summary>
		public bool Actsig
		{
			get { return _DDE_actsig; }
			set
			{
				if (_DDE_actsig == value) return;
				_DDE_actsig = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Alerte
		/// </summary>
		public bool Alerte
		{
			get { return _alerte; }
			set
			{
				if (_alerte == value) return;
				_alerte = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Datval
		/// </summary>
		public DateTime Datval
		{
			get { return _DDE_datval; }
			set
			{
				if (_DDE_datval == value) return;
				_DDE_datval = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Error
		/// </summary>
		public string Error
		{
			get { return _DDE_error; }
			set
			{
				if (_DDE_error == value) return;
				_DDE_error = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du ErrorLong
		/// </summary>
		public string ErrorLong
		{
			get { return _DDE_errorLong; }
			set
			{
				if (_DDE_errorLong == value) return;
				_DDE_errorLong = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Ckey
		/// </summary>
		public string Ckey
		{
			get { return _DDE_ckey; }
			set
			{
				if (_DDE_ckey == value) return;
				_DDE_ckey = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du Datrenouv
		/// </summary>
		public DateTime Datrenouv
		{
			get { return _dat_renouv; }
			set
			{
				if (_dat_renouv == value) return;
				_dat_renouv = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du DatAccept
		/// </summary>
		public DateTime DatAccept
		{
			get { return _dat_accept; }
			set
			{
				if (_dat_accept == value) return;
				_dat_accept = value;
				NotifyPropertyChanged();
			}
		}
		/// <summary>
		/// IsWinnot2005 and Is2005 compare this value, and through them it selects the document
		/// prefix, so changing it changes which file is read and written.
		/// </summary>
		public string Version
		{
			get { return _version; }
			set
			{
				if (_version == value) return;
				_version = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du DepNum
		/// </summary>
		public decimal DepNum
		{
			get { return _dep_num; }
			set
			{
				if (_dep_num == value) return;
				_dep_num = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du InsNum
		/// </summary>
		public decimal InsNum
		{
			get { return _ins_num; }
			set
			{
				if (_ins_num == value) return;
				_ins_num = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Lire ou modifier la valeur du HideInSuivi
		/// </summary>
		public bool HideInSuivi
		{
			get { return _DDE_hide; }
			set
			{
				if (_DDE_hide == value) return;
				_DDE_hide = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Intervenu en 2005 (version "2005") ?
		/// </summary>
		public bool Is2005 { get { return _version == "2005"; } }

		/// <summary>
		/// Est ce que la demande a été faite sous Winnot 2005 (version vide dans la table DDECOPIE)
		/// </summary>
		public bool IsWinnot2005 { get { return string.IsNullOrEmpty(_version); } }

		#endregion

		#region ISuivi

		/// <summary>
		/// These ISuivi members return fixed values, so this entity never supplies a reference, a
		/// recipient or eligibility.
		/// </summary>
		public string ReferencePlanete { get { return string.Empty; } }

		public string Destinataire { get { return string.Empty; } }

		public bool IsEligibleANF { get { return false; } }

		public string AADSeanceId { get; set; }

		public string AADObjet { get; set; }

		public string AADDateMaj { get; set; }

		public string AADCrpcenNI { get; set; }

		/// <summary>
		/// This property has no setter, so its value is never assigned and always stays null.
		/// </summary>
		public string AADCrpcenNPs { get; }

		public string AADDateInitialisation { get; set; }

		public string AADDateCloture { get; set; }

		public string AADDatePurge { get; set; }

		public string AADDateDemarrage { get; set; }

		public EnvironnementType AADEnvironnement { get; set; }

		public EtatAaseDistance AADEtat { get; set; }

		#endregion

		#region DocumentContainer

		public WinnotDocumentType DocumentType { get { return WinnotDocumentType.XmlDocument; } }

		public string DocumentCategory
		{
			get { return "Réquisitions dématerialisées"; }
		}

		public string DocumentDisplayName
		{
			get { return Titre; }
		}

		public string DocumentFilename
		{
			get
			{
				return WinnotDocumentHelper.GetDocumentName(PrefixeDocName(), NumeroDocument);
			}
		}

		String PrefixeDocName()
		{
			// The prefix depends only on IsWinnot2005, so an empty version gives "TAR" and any
			// other value gives "D"; DocumentFilename, ExtractDocument and SaveDocument all rely
			// on it.
			return IsWinnot2005 ? "TAR" : "D";
		}

		public string ExtractDocument()
		{
			// The decimal numbers are cast to long, so any fractional part is dropped before the
			// helper is called.
			return WinnotDocumentHelper.ExtractDocument(PrefixeDocName(), (long)NumeroDossier, (long)NumeroDocument, (long)NumeroActe, "");
		}

		public bool SaveDocument(String filename)
		{
			// The copy only runs when the file exists; with a null, empty or missing name the save
			// still runs on whatever is already in the temporary folder.
			if (!string.IsNullOrEmpty(filename) && System.IO.File.Exists(filename))
			{
				// The target name comes from DocumentFilename, so the prefix and NumeroDocument
				// must be set before saving.
				var dest = System.IO.Path.Combine(Ralbenex.WinNotaires.Data.ParametresIni.RepertoireTemporaire, DocumentFilename);
				// When the source is already the target path the copy is skipped; otherwise an
				// existing target is deleted first, since File.Copy without overwrite throws if
				// the target exists.
				if (dest != filename)
				{
					if (System.IO.File.Exists(dest)) System.IO.File.Delete(dest);
					System.IO.File.Copy(filename, dest);
				}
			}
			return WinnotDocumentHelper.SaveDocumentWinnot(PrefixeDocName(), (long)NumeroDossier, (long)NumeroDocument, (long)NumeroActe, "");
		}
		#endregion

		public string LibelleEtat { get { return EtatDemCop.GetDescription(); } }


		int IWinnotDocumentContainer.ImageIndex
		{
			get { return EtatDemCop.GetIconIndex(); }
		}

		/// <summary>
		/// The entity id is the request number, not the document number.
		/// </summary>
		decimal IWinnotEntity.Id
		{
			get { return Numero; }
		}

		/// <summary>
		/// Teste si DDE_SAGES contient un code Sages actif, valable pour 2005 et pour 2008.
		/// </summary>
		public bool IsSPFToujoursActif()
		{
			// Checks the raw DDE_SAGES value, which is loaded in every fetch mode except a count
			// query.
			return CodeSages.CheckSagesValide(Sages);
		}
	}
}
