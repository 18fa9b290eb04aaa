/*
 * Adresse maps one row of the ADRESSE table to fields through DBExchange. It exposes the street
 * parts, three free lines, postal code, commune and country as properties that raise change
 * notifications. It builds display strings from these parts and links to a Bien through DA_NUM,
 * loading that Bien only when first asked for. Save refuses to write while the linked Bien is
 * still new and only queues itself in that Bien's Adresses list. Otherwise it assigns a key, saves
 * and, for the main address of a copropriété, pushes the address to every child bien. Changing the
 * postal code, commune or country calls UpdateCodeSages, and the getters of the SAGES-derived
 * values call it lazily when no SAGES code is set yet.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Ralbenex.Common.Data;
using Ralbenex.Common.Tools.Linq;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common;
using ZalsaRen.Common.Adresse;
using ZalsaRen.Common.Text;
using ZalsaRen.WinNotaires.Common;

namespace ZalsaRen.WinNotaires.Business
{
	#region Adresse

	/// <summary>
	/// Classe représentant un objet contenant des adresses postales
	/// </summary>
	[DataMapTable("adresse")]
	public partial class Adresse : DatabaseItemWithTransac
	{
		#region Membres

		/// <summary>
		/// Primary key; it stays at zero or below for a new address until GetNewPk draws one from
		/// WinnotTools.GetID during Save.
		/// </summary>
		decimal _adr_num;

		string _voie_num;
		string _voie_ext;
		string _voie_type;
		string _voie_nom;
		string _ligne1;
		string _ligne2;
		string _ligne3;
		string _code_postal;
		string _libellecom;
		string _pays;
		bool _principale;
		/// <summary>
		/// Id of the linked Bien; -1 means no bien, which keeps the Bien getter from querying the
		/// database.
		/// </summary>
		internal decimal _da_num = -1;
		string _code_com = "";

		/// <summary>
		/// Cached linked Bien, filled by the constructor, VerifyAssign, the internal Bien setter or
		/// the lazy Bien getter.
		/// </summary>
		Bien _bien;

		string _code_sages;
        /// <summary>
        ///  le libellé complet : sage - topad
        /// </summary>
		string _villetopad;
		string _lib_sages;

		#endregion
		/// <summary>
		/// Declares ADR_NUM as the key, then binds each column to its field; the numbers are column
		/// lengths, such as 5 for CODEPOSTAL and 13 for the codes. DA_NUM is read under the alias
		/// ADRDANUM.
		/// </summary>
		protected override void DBExchange(FieldExchange fex)
		{
			DB_PrimaryKey(fex, "ADR_NUM");

			DB_Decimal(fex, "ADR_NUM", ref _adr_num);
			DB_String(fex, "VOIE_NUM", ref _voie_num, 10, false);
			DB_String(fex, "VOIE_EXT", ref _voie_ext, 10, false);
			DB_String(fex, "VOIE_TYPE", ref _voie_type, 20, false);
			DB_String(fex, "VOIE_NOM", ref _voie_nom, 50, false);
			DB_String(fex, "LIGNE1", ref _ligne1, 50, false);
			DB_String(fex, "LIGNE2", ref _ligne2, 50, false);
			DB_String(fex, "LIGNE3", ref _ligne3, 50, false);
			DB_String(fex, "CODEPOSTAL", ref _code_postal, 5, false);
            DB_String(fex, "LIBELLECOM", ref _libellecom, 50, false);
			DB_String(fex, "PAYS", ref _pays, 30, false);
			DB_Boolean(fex, "PRINCIPALE", ref _principale);
            DB_String(fex, "CODE_SAGES", ref _code_sages, 13, false);
            DB_String(fex, "LIB_SAGES", ref _lib_sages, 50, false);
            DB_String(fex, "CODE_COM", ref _code_com, 13, false);
            DB_String(fex, "VILLETOPAD", ref _villetopad, 50, false);
			//Ajoute manuellement _da_num pour recup num bien depuis aide index
			DB_Decimal(fex, "ADRESSE.DA_NUM AS ADRDANUM", ref _da_num);
		}

		protected override string DBTable(DatabaseCriteria criteria)
		{
			return "ADRESSE";
		}

		#region Constructeurs

		/// <summary>
		/// Constructeur vide
		/// </summary>
		Adresse()
			: base(WinnotDB.Connection)
		{ }

		/// <summary>
		/// Constructeur pour création d'une nouvelle adresse
		/// </summary>
		/// <param name="bien"></param>
		public Adresse(Bien bien)
			: this()
		{
			// Debug.Assert only fires in debug builds; in release a null bien falls through the
			// check below and leaves _da_num at -1.
			Debug.Assert(bien != null, "Aucun bien");
			if (bien != null)
			{
				_bien = bien;
				// An address given to a child lot of a copropriété is attached to the mother
				// property instead, so _da_num takes the mother's id, not the lot's.
				if (_bien.IsFilleCopropriete && _bien.Copropriete != null)
					_bien = _bien.Copropriete.CoproprieteMere;
				_da_num = _bien.Id;
			}
		}

		/// <summary>
		/// Récupère une adresse dans la base de données
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static Adresse GetAdresse(decimal id)
		{
			Adresse t = new Adresse();
			// Open returns false when no row has this key, and the caller then gets null.
			if (t.Open(id))
				return t;
			else
				return null;
		}
        /// <summary>
        /// Loads an address by its bien id instead of its own key and returns null when no row
        /// matches DA_NUM.
        /// </summary>
        public static Adresse GetAdresseFromDanum(decimal danum)
        {
            Adresse t = new Adresse();
            DatabaseCriteria c = new DatabaseCriteria();
            c.AddFilter("DA_NUM", danum);
            if (t.Open(c))
                return t;
            else
                return null;
        }
		#endregion

		#region Propriétés

		/// <summary>
		///  Numéro de l'adresse
		/// </summary>
		[DataMapNum("adr_num")]
		public decimal Id
		{
			get { return _adr_num; }
			set
			{
				// Like the other simple setters, the notification fires only when the value
				// actually changes, so assigning the same value twice raises nothing.
				if (_adr_num != value)
				{
					_adr_num = value;
					NotifyPropertyChanged("Id");
				}
			}
		}
        /// <summary>
        /// chaine représentant l'adresse : voie num + voie extension + voie type + voie nom
        /// </summary>
		[DataMapField("adr_ligne1", "*ADRESSE1", "ADR")]
		public string LigneAdresseSimple
		{
			// Trims and joins number and extension with a space, then a comma and the trimmed type
			// and name from GetSbVoie. For example "12", "bis", "rue", "de la Paix" gives "12 bis,
			// rue de la Paix".
			get
			{
				StringBuilder sb = new StringBuilder();
				if (!string.IsNullOrEmpty(_voie_num))
					sb.Append(_voie_num.Trim());
                if (!string.IsNullOrEmpty(_voie_ext))
                {
                    if (sb.Length > 0)
                        sb.Append(" ");
					sb.Append(_voie_ext.Trim());
                }
				StringBuilder st = GetSbVoie();
					if (sb.Length > 0)
					sb.Append(", ");
				sb.Append(st.ToString().Trim());
				return sb.ToString();
			}
		}
        /// <summary>
        /// Joins the trimmed street type and name with a single space, as in "rue de la Paix", and
        /// returns an empty builder when both are empty.
        /// </summary>
        public StringBuilder GetSbVoie()
        {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(_voie_type))
                sb.Append(_voie_type.Trim());
            if (!string.IsNullOrEmpty(_voie_nom))
            {
                if (sb.Length > 0)
                    sb.Append(" ");
                sb.Append(_voie_nom.Trim());
            }
            return sb;
        }
		/// <summary>
		/// chaine représentant la 1ère ligne d'adresse de l'acte
		/// </summary>
		[DataMapField("adresse", "*ADRESSEACTE", "ADR")]
		public string LigneAdresse1Acte
		{
			// Starts from LigneAdresseSimple and appends Ligne1 to Ligne3 untrimmed, each after ",
			// " and skipping empty ones. For example it gives "12 bis, rue de la Paix, Bâtiment
			// A".
			get
			{
				StringBuilder sb = new StringBuilder();
                string s1 = LigneAdresseSimple;
                if (!string.IsNullOrEmpty(s1))
                    sb.Append(s1);
                if (!string.IsNullOrEmpty(Ligne1))
                {
                    if (sb.Length != 0)
                        sb.Append(", ");
                    sb.Append(Ligne1);
                }
				if (!string.IsNullOrEmpty(Ligne2))
				{
					if (sb.Length != 0)
						sb.Append(", ");
					sb.Append(Ligne2);
				}
				if (!string.IsNullOrEmpty(Ligne3))
				{
					if (sb.Length != 0)
						sb.Append(", ");
					sb.Append(Ligne3);
				}
				return sb.ToString();
			}
		}

		/// <summary>
		/// numéro de voie
		/// </summary>
		[DataMapField("voie_num", "*VOIE_NUM", "ADR")]
		public string VoieNumero
		{
			get { return _voie_num; }
			set
			{
				if (_voie_num != value)
				{
					_voie_num = value;
					NotifyPropertyChanged("VoieNumero");
				}
			}
		}
		/// <summary>
		/// extension de voie : bis, ter...
		/// </summary>
		[DataMapField("voie_ext", "*VOIE_EXTENSION", "ADR")]
		public string VoieExtension
		{
			get { return _voie_ext; }
			set
			{
				if (_voie_ext != value)
				{
					_voie_ext = value;
					NotifyPropertyChanged("VoieExtension");
				}
			}
		}
		/// <summary>
		/// type de voie : rue, avenue...
		/// </summary>
		[DataMapField("voie_type", "*VOIE_TYPE", "ADR")]
		public string VoieType
		{
			get { return _voie_type; }
			set
			{
				if (_voie_type != value)
				{
					_voie_type = value;
					NotifyPropertyChanged("VoieType");
				}
			}
		}
		/// <summary>
		/// nom de voie
		/// </summary>
		[DataMapField("voie_nom", "*VOIE_NOM", "ADR")]
		public string VoieNom
		{
			get { return _voie_nom; }
			set
			{
				if (_voie_nom != value)
				{
					_voie_nom = value;
					NotifyPropertyChanged("VoieNom");
				}
			}
		}

		/// <summary>
		/// ligne libre 1
		/// </summary>
		[DataMapField("ligne1", "*ADRLIGNE1", "ADR")]
		public string Ligne1
		{
			get { return _ligne1; }
			set
			{
				if (_ligne1 != value)
				{
					_ligne1 = value;
					NotifyPropertyChanged("Ligne1");
				}
			}
		}
		/// <summary>
		/// ligne libre 2
		/// </summary>
		[DataMapField("ligne2", "*ADRLIGNE2", "ADR")]
		public string Ligne2
		{
			get { return _ligne2; }
			set
			{
				if (_ligne2 != value)
				{
					_ligne2 = value;
					NotifyPropertyChanged("Ligne2");
				}
			}
		}
		/// <summary>
		/// ligne libre 3
		/// </summary>
		[DataMapField("ligne3", "*ADRLIGNE3", "ADR")]
		public string Ligne3
		{
			get { return _ligne3; }
			set
			{
				if (_ligne3 != value)
				{
					_ligne3 = value;
					NotifyPropertyChanged("Ligne3");
				}
			}
		}

		/// <summary>
		/// code postal
		/// </summary>
		[DataMapField("codepostal", "*CODEPOSTAL", "ADR")]
		public string CodePostal
		{
			get { return _code_postal; }
			set
			{
				if (_code_postal != value)
				{
					_code_postal = value;
					NotifyPropertyChanged("CodePostal");
					// A new postal code, commune or country recomputes the SAGES code, commune
					// code and related labels through UpdateCodeSages.
					UpdateCodeSages();
				}
			}
		}
		/// <summary>
		/// libelle de commune
		/// </summary>
		[DataMapField("libellecom", "*VILLE", "ADR")]
		public string LibelleCommune
		{
			get { return _libellecom; }
			set
			{
				if (_libellecom != value)
				{
					_libellecom = value;
					NotifyPropertyChanged("LibelleCommune");
                    UpdateCodeSages();
				}
			}
		}

		public string Pays
		{
			get { return _pays; }
			set
			{
				if (_pays != value)
				{
					_pays = value;
					NotifyPropertyChanged("Pays");
                    UpdateCodeSages();
				}
			}
		}

        /// <summary>
        /// si true : ligne adresse principale
        /// sinon c'est une ligne secondaire ( ex. quand plusieurs adresses ( secondaires ou principales )
        /// </summary>
		public bool Principale
		{
			get { return _principale; }
			set
			{
				if (_principale != value)
				{
					_principale = value;
					NotifyPropertyChanged("Principale");
				}
			}
		}

		/// <summary>
		/// Marked as the link column to the bien; it reads and writes the same _da_num as the Bien
		/// property.
		/// </summary>
		[DataMapLinkID]
		public decimal BienId
		{
			get { return _da_num; }
			set
			{
				if (_da_num != value)
				{
					_da_num = value;
					NotifyPropertyChanged("BienId");
				}
			}
		}
        [XmlIgnore]
		public Bien Bien
		{
			get 
			{
                // Loads the bien once, only when none is cached and _da_num is 0 or more; with the
                // default -1 it returns null without a query.
                if (_bien == null && _da_num >= 0)
                    _bien = Bien.GetBien(_da_num);
                return _bien;
            }
			internal set
			{
				_bien = value;
				// Syncs BienId only when the ids differ, so no BienId notification fires
				// needlessly; a null value clears the cache but keeps _da_num.
				if ( _bien != null && _da_num != _bien.Id)
					BienId = _bien.Id;
				NotifyPropertyChanged("Bien");
			}
		}

		/// <summary>
		/// Code SAGES
		/// </summary>
		public string CodeSages
		{
			get
			{
                // Computes the SAGES data on first read when no SAGES code is stored but both
                // postal code and commune are known. CodeCommune, LibelleCommuneFromTopad and
                // LibelleSages use the same test on _code_sages, not on their own field.
                if (string.IsNullOrEmpty(_code_sages) && !string.IsNullOrEmpty(_code_postal) && !string.IsNullOrEmpty(_libellecom))
                    UpdateCodeSages();
				return _code_sages;
			}
			set
			{
				if (_code_sages != value)
				{
					_code_sages = value;
					NotifyPropertyChanged("CodeSages");
				}
			}
		}

		public string CodeCommune
		{
			get
			{
                if (string.IsNullOrEmpty(_code_sages) && !string.IsNullOrEmpty(_code_postal) && !string.IsNullOrEmpty(_libellecom))
                    UpdateCodeSages();
				return _code_com;
			}
			set
			{
				if (_code_com != value)
				{
					_code_com = value;
					NotifyPropertyChanged("CodeCommune");
				}
			}
		}


		public string LibelleCommuneFromTopad
		{
			get
			{
                if (string.IsNullOrEmpty(_code_sages) && !string.IsNullOrEmpty(_code_postal) && !string.IsNullOrEmpty(_libellecom))
                    UpdateCodeSages();
                return _villetopad;
			}
			set
			{
				if (_villetopad != value)
				{
					_villetopad = value;
					NotifyPropertyChanged("LibelleCommuneFromTopad");
				}
			}
		}

		public string LibelleSages
		{
			get
			{
                if (string.IsNullOrEmpty(_code_sages) && !string.IsNullOrEmpty(_code_postal) && !string.IsNullOrEmpty(_libellecom))
                    UpdateCodeSages();
				return _lib_sages;
			}
			set
			{
				if (_lib_sages != value)
				{
					_lib_sages = value;
					NotifyPropertyChanged("LibelleSages");
				}
			}
		}
        //Adresse est en France : pays null ou pays == France ?
        public bool IsFrance
        {
            get
            {
                // An empty country counts as France, and the comparison ignores case and
                // surrounding spaces, so " france " gives true.
                return string.IsNullOrEmpty(_pays) || _pays.ToUpper().Trim() == "FRANCE";
            }
        }

		#endregion

		/// <summary>
		/// Copies the bien's id into _da_num and caches the bien. It returns false only when that
		/// bien is still new, so Save can wait for it; a null bien returns true.
		/// </summary>
		internal bool VerifyAssign(Bien bien)
		{
			if (bien != null)
			{
				if (_da_num != bien.Id)
					_da_num = bien.Id;
				_bien = bien;
				return !bien.IsNew();
			}
			return true;
		}
		public override bool Save()
		{
			//Assure que l'adresse à une bonne référence au bien
			//Si pas de bien => on ne peut pas sauvegarder
			if (!VerifyAssign(_bien))
			{
				// When the bien is unsaved, the edit is closed in memory and the address is added
				// once to the bien's Adresses list, then Save reports false without writing.
				EndEdit();
				if (_bien != null && _bien.Adresses != null && !_bien.Adresses.Contains(this))
					_bien.Adresses.Add(this);
				return false;
			}
			// The key must exist before base.Save so the new row is written with an ADR_NUM.
			GetNewPk();
			IList<Adresse> al = null;
			if (_bien != null)
				al = _bien.Adresses;

			bool saved = base.Save();
			if (saved)
			{
				if (al != null && !al.Contains(this))
					al.Add(this);
				// If Adresse principale, modification de toutes les copro filles.
				// Si nouveau bien alors on enregistrera les nouvelles copro filles...
				if (BienId > 0)
				{
					// The bien is reloaded by id. For a main address of a saved copropriété, each
					// child from GetBiensEnfants gets this address through UpdateOldWinnotAdresse,
					// and the whole collection is then saved in one call.
					Bien b = Bien.GetBien(BienId);
					if (b!= null && Principale && b.IsCopropriete && b.Id >0)
					{
						BienCollection bc = BienCollection.GetBiensEnfants(b.Id, false);
						if (bc != null)
						{
							foreach (Bien bb in bc)
							{
								bb.UpdateOldWinnotAdresse(this);
							}
							bc.Save();
						}
					}
				}
				// Raised with an empty name, the INotifyPropertyChanged convention for "all
				// properties may have changed", so bound views refresh everything after the save.
				NotifyPropertyChanged("");
				return true;
			}
			return false;
		}

		protected override void OnCancelEdit()
		{
			base.OnCancelEdit();
			// Cancelling restores earlier values in many fields at once, so every property is
			// announced as changed.
			NotifyPropertyChanged("");
		}

		internal void GetNewPk()
		{
			// Keeps an existing key; only a new address with no positive key gets a fresh id.
			if (IsNew() && _adr_num <= 0)
				_adr_num = (decimal)WinnotTools.GetID(WinnotTools.NomObjet.Adresse);
		}

        /// <summary>
        /// dupliquer l'adresse par reférénce au bien ( pièce rattachée )
        /// </summary>
        /// <returns></returns>
        public Adresse Duplicate(Bien bien)
        {
			// Built from this address's own bien, so the copropriété redirection in the
			// constructor applies again. After the copy, Id is reset to -1 so that GetNewPk gives
			// the duplicate its own key on save.
			Adresse adr = new Adresse(_bien);
			adr.BeginEdit();
			CloneTools.CopyPropertiesOf(adr, this);
			adr.Id = -1;
			if (bien != null)
			{
				// The Bien setter updates BienId only when the ids differ, and _da_num is then
				// forced to the new bien's id.
				adr.Bien = bien;
				adr._da_num = bien.Id;
			}
            adr.EndEdit(); //comme ça cela marque l'objet comme en modif pour sauvegarde au final
            return adr;
        }
        /// <summary>
        /// dupliquer l'adresse par reférénce au bien de l'adresse ( pièce rattachée )
        /// </summary>
        /// <returns></returns>
        public Adresse Duplicate()
        {
            // Keeps the bien of the source address.
            return Duplicate(null);
        }

        public bool IsValid()
        { 
        	// A commune label is the only field an address needs to count as valid.
        	return !string.IsNullOrEmpty(LibelleCommune);
        }
		/// <summary>
		/// retourner le code postal le plus probable pour l'adresse
		/// </summary>
		/// <returns></returns>
		public CPost GetCPost()
		{
			// Looks up the postal code entry matching both this postal code and commune label.
			return CPost.GetCodePostalExact(CodePostal, LibelleCommune);
		}

		public string GetAdresseLibelle()
		{
			// Joins the filled parts with single spaces, including postal code and commune but not
			// Ligne3 or country, as in "12 bis rue de la Paix 75002 Paris".
			string trans = VoieNumero;
			if (!string.IsNullOrEmpty(VoieExtension))
				trans = trans + ' ' + VoieExtension;
			if (!string.IsNullOrEmpty(VoieType))
				trans = trans + ' ' + VoieType;
			if (!string.IsNullOrEmpty(VoieNom))
				trans = trans + ' ' + VoieNom;
			if (!string.IsNullOrEmpty(Ligne1))
				trans = trans + ' ' + Ligne1;
			if (!string.IsNullOrEmpty(Ligne2))
				trans = trans + ' ' + Ligne2;
			if (!string.IsNullOrEmpty(CodePostal))
				trans = trans + ' ' + CodePostal;
			if (!string.IsNullOrEmpty(LibelleCommune))
				trans = trans + ' ' + LibelleCommune;
			return trans;
		}

		#region ResolveToPads : EVENT

        /// <summary>
        /// Evènement appelé pour résoudre la sélection des code Topad
        /// </summary>
        public event ResolveTopadEventHandler ResolveToPads;
		#endregion

		#region Classe ResolveTopadEventArgs

		/// <summary>
		/// Carries the ToPad codes found for an address. The first one is preselected, so a handler
		/// that does not choose still leaves a selection. Count() walks the whole sequence once.
		/// </summary>
		public class ResolveTopadEventArgs : EventArgs
		{
            //Codes Topad trouvés...
			IEnumerable<ToPad> _items;
			
            //on crée l'object avec les codes T_Pad trouvé ( enchainant )
            public ResolveTopadEventArgs(IEnumerable<ToPad> items)
			{
				_items = items;
				if (_items != null && _items.Count() > 0)
					SelectedTopad = _items.First();
			}

            //codes T_PAD concernés
			public IEnumerable<ToPad> CodesTopad
			{ get { return _items; } }

            // code T_PAD choisi
			public ToPad SelectedTopad
            { get; set; }
		}
		#endregion

		#region ResolveTopadEventHandler : DELEGATE

		/// <summary>
		/// Signature of handlers for ResolveToPads; they read CodesTopad and may set SelectedTopad.
		/// </summary>
		public delegate void ResolveTopadEventHandler(object sender, ResolveTopadEventArgs e);
		#endregion

		public string Departement
		{
			get
			{
				// The first two characters of the postal code, so "75002" gives "75"; a code
				// shorter than two characters gives an empty string.
				if (!string.IsNullOrEmpty(CodePostal) && CodePostal.Length>1)
					return CodePostal.Substring(0, 2);
				else
					return string.Empty;
			}
		}
		public string Libelle
		{
            get 
            {
                // Formats number, type and name as "{0}, {1} {2}", such as "12, rue de la Paix",
                // leaving out the extension; it returns null when all three are empty.
                if ((!string.IsNullOrEmpty(VoieNumero) || !string.IsNullOrEmpty(VoieType)
                     || !string.IsNullOrEmpty(VoieNom)))
                    return String.Format("{0}, {1} {2}",
                        VoieNumero,
                        VoieType,
                        VoieNom);
                else
                    return null;
            }
		}

		/// <summary>
		/// Compares field by field with ordinal string equality, so null and "" count as different.
		/// Reading CodeCommune may trigger UpdateCodeSages on either address, and BienId and
		/// Principale are not compared.
		/// </summary>
		public static bool IsAdresseEgales(Adresse adr1, Adresse adr2)
		{
			if (adr1.CodePostal != adr2.CodePostal)
				return false;
			if (adr1.CodeCommune != adr2.CodeCommune)
				return false;
			if (adr1.Ligne1 != adr2.Ligne1)
				return false;
			if (adr1.Ligne2 != adr2.Ligne2)
				return false;
			if (adr1.Ligne3 != adr2.Ligne3)
				return false;
			if (adr1.VoieExtension != adr2.VoieExtension)
				return false;
			if (adr1.VoieNom != adr2.VoieNom)
				return false;
			if (adr1.VoieNumero != adr2.VoieNumero)
				return false;
			if (adr1.VoieType != adr2.VoieType)
				return false;
			if (adr1.Pays != adr2.Pays)
				return false;
			if (adr1.Departement != adr2.Departement)
				return false;
			if (adr1.LibelleCommune != adr2.LibelleCommune)
				return false;
			return true;
		}
	}
	#endregion
}
