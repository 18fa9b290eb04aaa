/*
 * Batiment maps one row of the BATIMENT table and is tied both to an Edd through EDD_NUM and to
 * that Edd's bien through DA_NUM. The public constructor copies both ids from the Edd. The Edd
 * getter loads the Edd lazily, and VerifyAssign keeps the two ids in step. Save mirrors Adresse:
 * while the Edd is unsaved it only adds itself to the Edd's Batiments list. Otherwise it takes a
 * key, writes the row and then joins that list. GetText and GetModele search the "GLO" clauses,
 * which are loaded once per instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Business.BaseJuridique;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common.Text;
using ZalsaRen.WinNotaires.Common;

namespace ZalsaRen.WinNotaires.Business
{
	/// <summary>
	/// Classe représentant un bâtiment (uniquement dans le cadre d'un EDD avec utilisation de la nomenclature des Règles d'Usage)
	/// </summary>
	[DataMapTable("batiment")]
	public class Batiment : DatabaseItemWithTransac
	{
		decimal _bat_num;
		string _descript;
		decimal _tant_parti;
		/// <summary>
		/// Bien id taken from the Edd's BienId, never set independently of it except through
		/// BienId.
		/// </summary>
		decimal _da_num;
		decimal _edd_num;
		string _nom;

		#region Constructeurs
		Batiment()
			: base(WinnotDB.Connection)
		{}

		public Batiment(Edd edd) : base(WinnotDB.Connection)
		{
			// The assert checks the EDD type only in debug builds; in every build a null edd fails
			// on edd.Id just below.
			Debug.Assert(edd.TypeEDD == TypeEdd.EddRcp,  "Un bâtiment ne peut être ajouté qu'à un edd de type RCP");
			
			_edd_num = edd.Id;
			_edd = edd;
			_da_num = edd.BienId;
		}
		/// <summary>
		/// Fabrique un objet Batiment qui correspond à un Batiment de la base.
		/// </summary>
		/// <param name="id">Id du Batiment</param>
		/// <returns></returns>
		internal static Batiment GetBatiment(decimal id)
        {
            Batiment bat = new Batiment();
            if (bat.Open(id))
                return bat;
            else
                return null;
        }
		#endregion

		#region Echange avec la base de données

		/// <summary>
		/// DESCRIPT is bound with Int32.MaxValue as its length, so the description has no practical
		/// limit, while NOM is limited to 30.
		/// </summary>
		protected override void DBExchange(FieldExchange fex)
		{
			DB_PrimaryKey(fex, "BAT_NUM");
			DB_Decimal(fex, "BAT_NUM", ref _bat_num);
			DB_String(fex, "DESCRIPT", ref _descript, Int32.MaxValue, true);
			DB_Decimal(fex, "TANT_PARTI", ref _tant_parti);
			DB_Decimal(fex, "DA_NUM", ref _da_num);
			DB_Decimal(fex, "EDD_NUM", ref _edd_num);
			DB_String(fex, "NOM", ref _nom, 30, true);
		}
		/// <summary>
		/// Donne le nom de la table sur laquelle faire l'acces
		/// </summary>
		/// <returns></returns>
		protected override string DBTable(DatabaseCriteria criteria)
		{
			return "BATIMENT";
		}
		#endregion
		#region Propriétés

		[DataMapNum("bat_num")]
        public decimal Id
        {
            set
            {
                if (_bat_num != value)
                {
                    _bat_num = value;
                    NotifyPropertyChanged();
                }
            }
            get { return _bat_num; }
        }

		[DataMapField("descript", "*DESCRIPTION")]
		public string Description
        {
            set
            {
                if (_descript != value)
                {
                    _descript = value;
                    NotifyPropertyChanged();
                }
            }
            get { return _descript; }
        }

		[DataMapField("tant_parti", "*TOTAL_TANT_PART", "N")]
		public decimal TantiemesParticuliers
        {
            set
            {
                if (_tant_parti != value)
                {
                    _tant_parti = value;
                    NotifyPropertyChanged();
                }
            }
            get { return _tant_parti; }
        }
		#region Lien avec le bien

		[DataMapLinkID]
		public decimal BienId
        {
            set
            {
                if (_da_num != value)
                {
                    _da_num = value;
                    NotifyPropertyChanged();
                }
            }
            get { return _da_num; }
        }

		public decimal EddNum
        {
            set
            {
                // Changing the number drops a cached Edd with another id, so the Edd getter
                // reloads the right one.
                if (_edd_num != value)
                {
                    _edd_num = value;
                    if (_edd != null && _edd.Id != _edd_num)
                        _edd = null;
                    NotifyPropertyChanged();
                }
            }
            get { return _edd_num; }
        }
		#endregion
		[DataMapField("nom", "*DENOMINATION")]
		public string Denomination
        {
            set
            {
                if (_nom != value)
                {
                    _nom = value;
                    NotifyPropertyChanged();
                }
            }
            get { return _nom; }
        }
		#endregion
		Edd _edd;
		/// <summary>
		/// Retourne (le fabrique) l'Edd associé avec le bâtiment
		/// </summary>
		public Edd Edd
        {
            get
            {
                // Loads the Edd once, and only for a positive EddNum; otherwise it returns null.
                if (_edd == null && EddNum > 0)
                    _edd = Edd.GetEdd(EddNum);
                return _edd;
            }
            internal set
            {
                // Setting a non-null Edd copies its id through EddNum, which notifies; a null
                // value clears the cache but keeps EddNum.
                _edd = value;
                if (_edd != null)
                    EddNum = _edd.Id;
                NotifyPropertyChanged();
            }
        }
		#region Méthodes utilitaires
		/// <summary>
		/// Aligns both the Edd id and the bien id with the given Edd. It returns false only while
		/// that Edd is new, so Save can wait for it; a null Edd returns true.
		/// </summary>
		internal bool VerifyAssign(Edd edd)
		{
			if (edd != null)
			{
				if (_edd_num != edd.Id)
					_edd_num = edd.Id;
				if (_da_num != edd.BienId)
					_da_num = edd.BienId;
				_edd = edd;
				return !edd.IsNew();
			}
			return true;
		}
		private void GetNewPk()
        {
            // Only a new building without a positive key gets an id from WinnotTools.GetID.
            if (IsNew() && _bat_num <= 0)
                _bat_num = (decimal)WinnotTools.GetID(WinnotTools.NomObjet.Adresse);
        }

		public override bool Save()
        {
            //Assure que le bâtiment a une bonne référence à l'edd
            //Si pas d'edd => on ne peut pas sauvegarder
            if (!VerifyAssign(_edd))
            {
                EndEdit();
                // With an unsaved Edd, the edit is closed in memory and the building is listed
                // once in the Edd's Batiments, and nothing is written.
                if (_edd != null && _edd.Batiments != null && !_edd.Batiments.Contains(this))
                    _edd.Batiments.Add(this);
                return false;
            }
            // The key is set before base.Save so the inserted row has a BAT_NUM.
            GetNewPk();
            IList<Batiment> al = null;
            if (_edd != null)
                al = _edd.Batiments;

            bool saved = base.Save();
            if (saved)
            {
                if (al != null && !al.Contains(this))
                    al.Add(this);
                // An empty name tells listeners that every property may have changed after the
                // save.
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

		public override string ToString()
		{
			// Prefixes the description when there is one, as in "Aile nord - " followed by the
			// base text.
			if (!string.IsNullOrEmpty(Description))
				return Description + " - " + base.ToString();
			else
				return base.ToString();
		}

		/// <summary>
		/// Glossary clauses loaded once with GetClauses("GLO", true) and reused by GetText and
		/// GetModele.
		/// </summary>
		Clauses _clauses;

		/// <summary>
		/// Returns the text of the first clause whose Num equals modele, or "" when none matches.
		/// </summary>
		public string GetText(string modele)
		{
			if (_clauses == null)
				_clauses = Clauses.GetClauses("GLO", true);
			foreach (Clause c in _clauses)
				if (c.Num == modele)
					return c.Texte;
			return "";
		}

		/// <summary>
		/// Returns the Num of the first clause of the Batiment glossary type, or "" when there is
		/// none.
		/// </summary>
		public string GetModele()
		{
			TypeGlossaire type = TypeGlossaire.Batiment;
			if (_clauses == null)
				_clauses = Clauses.GetClauses("GLO", true);
			foreach (Clause c in _clauses)
				if (c.TypeGlossaire == type)
					return c.Num;
			return "";
		}
		#endregion
	}
}
