/*
 * Stores one PREFEREN row per user and key, holding either a most-recent-first list of record ids
 * or a free text value. AjouterFiche pushes an id onto the current user's list for a type and
 * saves it. The GetDerniers methods read that list, load the matching records with one IN query
 * and reorder them to match the list. The same table also holds named custom variables and a
 * welcome-screen configuration, in the short text column or the memo column. Each static entry
 * point uses Utilisateur.Current and returns null or an empty array, or does nothing, when there
 * is no user.
 */
using System;
using System.Collections.Generic;

using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Business
{
	/// <summary>
	/// Classe représentant les dernières fiches utilisées par un utilisateurr, sur une fonction donnée.
	/// </summary>
	public class DernieresFichesUtilisateur : DatabaseItem
	{
		public DernieresFichesUtilisateur()
			: base(WinnotDB.Connection)
		{
		}

		/// <summary>
		/// Ids of zero or less are ignored, and nothing is saved when id is already first, so
		/// reopening the same record writes nothing.
		/// </summary>
		public static void AjouterFiche(TypeDernieresFichesUtilisateur type, decimal id)
		{
			DernieresFichesUtilisateur derniereFicheUtilisateur =
				GetDernieresFichesUtilisateur(Utilisateur.Current, type);
			if (derniereFicheUtilisateur != null && id > 0)
			{
				var ids = derniereFicheUtilisateur.Ids;
				if (ids.Length == 0 || (ids.Length > 0 && ids[0] != id))
				{
					derniereFicheUtilisateur.PushId(id);
					derniereFicheUtilisateur.Save();
				}
			}
		}

		/// <summary>
		/// Returns the stored row, or a new unsaved row with its key set and an empty list; only a
		/// null user gives null. The enum is stored as its description in the 5-character PRE_TYPE
		/// column.
		/// </summary>
		public static DernieresFichesUtilisateur GetDernieresFichesUtilisateur(
			Utilisateur user, TypeDernieresFichesUtilisateur type)
		{
			if (user == null)
				return null;

			string typeStringValue = type.GetDescriptionOfEnum();
			var t = new Query<DernieresFichesUtilisateur>();
			t.AddFilter(d => d.Initiales, user.Initiales);
			t.AddFilter(d => d.Type, typeStringValue);
			var dfu = t.First();
			if (dfu == null)
			{
				dfu = new DernieresFichesUtilisateur();
				dfu.Initiales = user.Initiales;
				dfu.Type = typeStringValue;
			}
			return dfu;
		}

		private string _ut_init;
		public string Initiales
		{
			get { return _ut_init; }
			set
			{
				if (_ut_init != value)
				{ _ut_init = value; NotifyPropertyChanged(); }
			}
		}

		private string _pre_type;
		public string Type
		{
			get { return _pre_type; }
			set
			{
				if (_pre_type != value)
				{ _pre_type = value; NotifyPropertyChanged(); }
			}
		}

		private string _pre_memo;

		/// <summary>
		/// Starts empty so a new row has no ids; Ids also treats null as empty.
		/// </summary>
		private string _pre_texte = string.Empty;

		/// <summary>
		/// Splits on '^' and skips empty pieces: "42^7^13" gives [42, 7, 13], newest first, and ""
		/// gives an empty array.
		/// </summary>
		public decimal[] Ids
		{
			get
			{
				if (_pre_texte == null)
					_pre_texte = "";
				var l = new List<decimal>();
				foreach (var t in _pre_texte.Split(new char[] { '^' }, StringSplitOptions.RemoveEmptyEntries))
					l.Add(t.ToDecimal());
				return l.ToArray();
			}
		}

		/// <summary>
		/// Drops any copy of id, puts it first and keeps at most 10 entries, losing the oldest. For
		/// example, PushId(7) on "42^7^13" gives "7^42^13". Callers must Save.
		/// </summary>
		public void PushId(decimal id)
		{
			var l = new List<string>();
			if (!string.IsNullOrEmpty(_pre_texte))
			{
				foreach (var t in _pre_texte.Split(new char[] { '^' }, StringSplitOptions.RemoveEmptyEntries))
				{
					if (t.ToDecimal() != id)
						l.Add(t);
				}
			}
			l.Insert(0, id.ToString());
			while (l.Count > 10)
				l.RemoveAt(l.Count - 1);
			_pre_texte = string.Join("^", l.ToArray());
			NotifyPropertyChanged("Ids");
		}

		/// <summary>
		/// Only clients with Type "P" are returned, so listed ids of other client types drop out.
		/// </summary>
		public static Client[] GetDerniersClientsPP()
		{
			var rfu = GetDernieresFichesUtilisateur(Utilisateur.Current,
				TypeDernieresFichesUtilisateur.ClientPP);
			if (rfu == null)
				return new Client[0];
			var t = new Query<Client>();
			t.AsReadOnly();
			t.WithFetchOptions(CriteriaFetchOptions.NoLovs);
			var ids = new List<decimal>(rfu.Ids);
			t.AddFilter(d => d.Num, ids, CompareMode.In);
			t.AddFilter(d => d.Type, "P");

			return ToReOrderedArray(t, rfu.Ids, (o, id) => o.Num == id);
		}

		/// <summary>
		/// Same as GetDerniersClientsPP, for the ClientPM list and Type "M".
		/// </summary>
		public static Client[] GetDerniersClientsPM()
		{
			var rfu = GetDernieresFichesUtilisateur(Utilisateur.Current,
				TypeDernieresFichesUtilisateur.ClientPM);
			if (rfu == null)
				return new Client[0];
			var t = new Query<Client>();
			t.AsReadOnly();
			t.WithFetchOptions(CriteriaFetchOptions.NoLovs);
			var ids = new List<decimal>(rfu.Ids);
			t.AddFilter(d => d.Num, ids, CompareMode.In);
			t.AddFilter(d => d.Type, "M");

			return ToReOrderedArray(t, rfu.Ids, (o, id) => o.Num == id);
		}

		public static Client[] GetDerniersContacts()
		{
			var rfu = GetDernieresFichesUtilisateur(Utilisateur.Current,
				TypeDernieresFichesUtilisateur.Contact);
			if (rfu == null)
				return new Client[0];
			var t = new Query<Client>();
			t.AsReadOnly();
			t.WithFetchOptions(CriteriaFetchOptions.NoLovs);
			var ids = new List<decimal>(rfu.Ids);
			t.AddFilter(d => d.Num, ids, CompareMode.In);
			t.AddFilter(d => d.Type, "A");
			return ToReOrderedArray(t, rfu.Ids, (o, id) => o.Num == id);
		}

		/// <summary>
		/// Properties are matched on Id, and only those with TypeFond 0 are kept.
		/// </summary>
		public static Bien[] GetDerniersBiens()
		{
			var rfu = GetDernieresFichesUtilisateur(Utilisateur.Current,
				TypeDernieresFichesUtilisateur.Bien);
			if (rfu == null)
				return new Bien[0];
			var t = new Query<Bien>();
			t.AsReadOnly();
			t.WithFetchOptions(CriteriaFetchOptions.NoLovs);
			var ids = new List<decimal>(rfu.Ids);
			t.AddFilter(d => d.Id, ids, CompareMode.In);
			t.AddFilter(d => d.TypeFond, 0, CompareMode.Equal);
			return ToReOrderedArray(t, rfu.Ids, (o, id) => o.Id == id);
		}

		/// <summary>
		/// Depots, requis, dossiers and inscriptions follow the same pattern with no extra filter.
		/// </summary>
		public static Depot[] GetDerniersDepots()
		{
			var rfu = GetDernieresFichesUtilisateur(Utilisateur.Current, TypeDernieresFichesUtilisateur.Depot);
			if (rfu == null)
				return new Depot[0];
			var t = new Query<Depot>();
			t.AsReadOnly();
			t.WithFetchOptions(CriteriaFetchOptions.NoLovs);
			var ids = new List<decimal>(rfu.Ids);
			t.AddFilter(d => d.Numero, ids, CompareMode.In);

			return ToReOrderedArray(t, rfu.Ids, (o, id) => o.Numero == id);
		}

		public static Requis[] GetDerniersRequis()
		{
			var rfu = GetDernieresFichesUtilisateur(Utilisateur.Current, TypeDernieresFichesUtilisateur.Requis);
			if (rfu == null)
				return new Requis[0];
			var t = new Query<Requis>();
			t.AsReadOnly();
			t.WithFetchOptions(CriteriaFetchOptions.NoLovs);
			var ids = new List<decimal>(rfu.Ids);
			t.AddFilter(d => d.Numero, ids, CompareMode.In);

			return ToReOrderedArray(t, rfu.Ids, (o, id) => o.Numero == id);
		}

		public static Dossier[] GetDerniersDossiers()
		{
			var rfu = GetDernieresFichesUtilisateur(Utilisateur.Current, TypeDernieresFichesUtilisateur.Dossier);
			if (rfu == null)
				return new Dossier[0];
			var t = new Query<Dossier>();
			t.AsReadOnly();
			var ids = new List<decimal>(rfu.Ids);
			t.AddFilter(d => d.Num, ids, CompareMode.In);

			return ToReOrderedArray(t, rfu.Ids, (o, id) => o.Num == id);
		}

		public static Inscript[] GetDernieresInscriptions()
		{
			var rfu = GetDernieresFichesUtilisateur(Utilisateur.Current,
				TypeDernieresFichesUtilisateur.Inscription);
			if (rfu == null)
				return new Inscript[0];
			var t = new Query<Inscript>();
			t.AsReadOnly();
			t.WithFetchOptions(CriteriaFetchOptions.NoLovs);
			var ids = new List<decimal>(rfu.Ids);
			t.AddFilter(d => d.Numero, ids, CompareMode.In);

			return ToReOrderedArray(t, rfu.Ids, (o, id) => o.Numero == id);
		}

		private delegate bool IdPredicate<T>(T obj, decimal val);

		/// <summary>
		/// The IN query sets no order, so this walks ids in list order and takes the first matching
		/// row for each, giving newest-first output. Ids with no returned row are skipped.
		/// </summary>
		private static T[] ToReOrderedArray<T>(Query<T> t, decimal[] ids, IdPredicate<T> isId)
			where T : DatabaseItem, new()
		{
			var list = t.ToArray();
			var ldrf = new List<T>();
			foreach (var i in ids)
				foreach (var il in list)
					if (isId(il, i))
					{ ldrf.Add(il); break; }

			return ldrf.ToArray();
		}

		/// <summary>
		/// UT_INIT and PRE_TYPE form the key, so each user has one row per type or variable name,
		/// within 5 characters.
		/// </summary>
		protected override void DBExchange(FieldExchange fex)
		{
			DB_PrimaryKey(fex, "UT_INIT, PRE_TYPE");
			DB_String(fex, "UT_INIT", ref _ut_init, 5, true);
			DB_String(fex, "PRE_TYPE", ref _pre_type, 5, true);
			DB_String(fex, "PRE_TEXTE", ref _pre_texte, 120, true);
			DB_String(fex, "PRE_MEMO", ref _pre_memo, -1, true);
		}

		protected override string DBTable(DatabaseCriteria criteria)
		{
			return "PREFEREN";
		}

		/// <summary>
		/// Prefers the memo when the short text is empty and the memo is not; otherwise returns the
		/// short text. Null when there is no user or row.
		/// </summary>
		public static string LoadCustomVariable(string name)
		{
			Utilisateur user = Utilisateur.Current;
			if (user == null)
				return null;

			var t = new Query<DernieresFichesUtilisateur>();
			t.AddFilter(d => d.Initiales, user.Initiales);
			t.AddFilter(d => d.Type, name);
			DernieresFichesUtilisateur pref = t.First();
			if (pref == null)
				return null;
			if (string.IsNullOrEmpty(pref._pre_texte)
				&& !string.IsNullOrEmpty(pref._pre_memo))
				return pref._pre_memo;
			return pref._pre_texte;
		}
		
		/// <summary>
		/// Values longer than 120 characters go to PRE_MEMO; shorter, empty or null ones go to
		/// PRE_TEXTE. The other column is cleared so LoadCustomVariable reads the right one.
		/// </summary>
		public static void SaveCustomVariable(string name, string contents)
		{
			Utilisateur user = Utilisateur.Current;
			if (user == null)
				return;

			var t = new Query<DernieresFichesUtilisateur>();
			t.AddFilter(d => d.Initiales, user.Initiales);
			t.AddFilter(d => d.Type, name);
			DernieresFichesUtilisateur pref = t.First();
			if (pref == null)
			{
				pref = new DernieresFichesUtilisateur();
				pref.Initiales = user.Initiales;
				pref.Type = name;
			}
			if(!string.IsNullOrEmpty(contents) && contents.Length > 120)
			{
				pref._pre_texte = "";
				pref._pre_memo = contents;
			}
			else
			{
				pref._pre_memo = "";
				pref._pre_texte = contents;
			}
			pref.Save();
		}

		/// <summary>
		/// The configuration lives in the memo of the user's "WELCO" row.
		/// </summary>
		public static string LoadWelcomeScreenConfig()
		{
			Utilisateur user = Utilisateur.Current;
			if (user == null)
				return null;

			var t = new Query<DernieresFichesUtilisateur>();
			t.AddFilter(d => d.Initiales, user.Initiales);
			t.AddFilter(d => d.Type, "WELCO");
			DernieresFichesUtilisateur pref = t.First();
			if (pref == null)
				return null;
			return pref._pre_memo;
		}

		/// <summary>
		/// Only the memo is written; PRE_TEXTE keeps its loaded value.
		/// </summary>
		public static void SaveWelcomeScreenConfig(string contents)
		{
			Utilisateur user = Utilisateur.Current;
			if (user == null)
				return;

			var t = new Query<DernieresFichesUtilisateur>();
			t.AddFilter(d => d.Initiales, user.Initiales);
			t.AddFilter(d => d.Type, "WELCO");
			DernieresFichesUtilisateur pref = t.First();
			if (pref == null)
			{
				pref = new DernieresFichesUtilisateur();
				pref.Initiales = user.Initiales;
				pref.Type = "WELCO";
			}
			pref._pre_memo = contents;
			pref.Save();
		}
	}
}
