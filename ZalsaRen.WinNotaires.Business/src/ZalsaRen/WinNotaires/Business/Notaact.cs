/*
 * Maps one NOTAACT row, a notary linked to an act, onto properties that raise change
 * notifications. DBExchange binds each column to its backing field for reads and writes. The
 * Clients collection is loaded on first access, and listening to it lets IsDirty and Save cover
 * the clients along with the row. Save assigns a new number before writing and saves the clients
 * only after the row itself is written. GetLibelle and CrpcenPourMicen build display and export
 * strings from the loaded fields.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Ralbenex.Common.Data;
using Ralbenex.Common.Tools;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common.Text;
using static Ralbenex.Common.Log;
using Ralbenex.WinNotaires.Data.Model;
using strings = ZalsaRen.Common.strings;

namespace ZalsaRen.WinNotaires.Business
{
	[DebuggerDisplay("Nom = {Nom}, Prenom = {Prenom}")]
	[DataMapTable("notaact")]
	public class Notaact : DatabaseItemWithTransac, INotifyPropertyChanged
	{
		private decimal _not_num;
		private decimal _act_num;
		private string _nom;
		private string _prenom;
		private string _adresse1;
		private string _adresse2;
		private string _adresse3;
		private string _cp;
		private string _ville;
		private string _crpcen;
		private decimal _lien;
		private string _intitule;
		private string _idSacre;
		private decimal _not_num_signature;
		/// <summary>
		/// Defaults to true. The constructor sets it to true again, so a new record counts as
		/// signed externally until told otherwise.
		/// </summary>
		private bool _signeRecueilExt = true;
        private string _civilite;

		/// <summary>
		/// Stays null until Clients is read or assigned. IsDirty and Save only look at it when it
		/// is non-null.
		/// </summary>
		private ClientsAssistes _clients;

		/// <summary>
		/// Cached after the first read of ActeLie. Changing ActNum later does not clear it.
		/// </summary>
		private Acte _acteLie;

		#region DataBase
		[DataMapNum("NOT_NUM")]
		public decimal Numero
		{
			get { return _not_num; }
			// Each setter raises the event only when the value really changes. Assigning the
			// current value does nothing.
			set { if (_not_num != value) { _not_num = value; NotifyPropertyChanged("Numero"); } }
		}

		[DataMapNum("ACT_NUM")]
		public decimal ActNum
		{
			get { return _act_num; }
			set { if (_act_num != value) { _act_num = value; NotifyPropertyChanged("ActNum"); } }
		}

		[DataMapField("NOM")]
		public string Nom
		{
			get { return _nom; }
			set { if (_nom != value) { _nom = value; NotifyPropertyChanged("Nom"); } }
		}

		[DataMapField("PRENOM")]
		public string Prenom
		{
			get { return _prenom; }
			set { if (_prenom != value) { _prenom = value; NotifyPropertyChanged("Prenom"); } }
		}

		[DataMapField("ADRESSE1")]
		public string Adresse1
		{
			get { return _adresse1; }
			set { if (_adresse1 != value) { _adresse1 = value; NotifyPropertyChanged("Adresse1"); } }
		}

		[DataMapField("ADRESSE2")]
		public string Adresse2
		{
			get { return _adresse2; }
			set { if (_adresse2 != value) { _adresse2 = value; NotifyPropertyChanged("Adresse2"); } }
		}

		[DataMapField("ADRESSE3")]
		public string Adresse3
		{
			get { return _adresse3; }
			set { if (_adresse3 != value) { _adresse3 = value; NotifyPropertyChanged("Adresse3"); } }
		}

		[DataMapField("CP")]
		public string Cp
		{
			get { return _cp; }
			set { if (_cp != value) { _cp = value; NotifyPropertyChanged("Cp"); } }
		}

		[DataMapField("VILLE")]
		public string Ville
		{
			get { return _ville; }
			set { if (_ville != value) { _ville = value; NotifyPropertyChanged("Ville"); } }
		}

		[DataMapField("CRPCEN")]
		public string CRPCEN
		{
			get { return _crpcen; }
			set { if (_crpcen != value) { _crpcen = value; NotifyPropertyChanged("CRPCEN"); } }
		}

        /// <summary>
        /// Renvoi soit le CRPCEN soit "X" suivi du numéro de l'acte associé.
        /// </summary>
        /// <returns></returns>
        public string CrpcenPourMicen()
        {
            // Blank CRPCEN falls back to this record's own Numero (NOT_NUM), not ActNum. Example:
            // CRPCEN "  " with Numero 12 gives "X12".
            if (String.IsNullOrWhiteSpace(this.CRPCEN))
                return String.Format("X{0}", this.Numero);
            else
                return Parametres.CrpcenPourMicen(this.CRPCEN);
        }

		[DataMapNum("LIEN")]
		public decimal Lien
		{
			get { return _lien; }
			set { if (_lien != value) { _lien = value; NotifyPropertyChanged("Lien"); } }
		}

		public bool isParticipation
		{
			// LIEN 0, 1 and 2 select the three kinds. Any other value makes all three properties
			// false.
			get { return _lien == 0; }
		}

		public bool isConcours
		{
			get { return _lien == 1; }
		}

		public bool isConseil
		{
			get { return _lien == 2; }
		}

		[DataMapField("INTITULE")]
		public string Intitule
		{
			get { return _intitule; }
			set { if (_intitule != value) { _intitule = value; NotifyPropertyChanged("Intitule"); } }
		}

		[DataMapField("IDSACRE")]
		public string idSacre
		{
			get { return _idSacre; }
			set { if (_idSacre != value) { _idSacre = value; NotifyPropertyChanged("idSacre"); } }
		}

		[DataMapNum("NOT_NUMS")]
		public decimal NumeroNotaireSignature
		{
			get { return _not_num_signature; }
			set { if (_not_num_signature != value) { _not_num_signature = value; NotifyPropertyChanged("NumeroNotaireSignature"); } }
		}

		[DataMapNum("SIGNATAIRE")]
		public bool SigneRecueilExt
		{
			get { return _signeRecueilExt; }
			set { if (_signeRecueilExt != value) { _signeRecueilExt = value; NotifyPropertyChanged("SigneRecueilExt"); } }
		}

        /// <summary>
        /// Civilité du client
        /// </summary>
        public string Civilite
        {
            get { return _civilite; }
            set
            {
                if (_civilite != value)
                {
                    _civilite = value;

                    NotifyPropertyChanged("Civilite");
                }
            }
        }
		#endregion

		#region Constructors
		/// <summary>
		/// Every instance is bound to WinnotDB.Connection.
		/// </summary>
		public Notaact()
			: base(WinnotDB.Connection)
		{
			_signeRecueilExt = true;
		}

		public static Notaact GetNotaact(decimal num)
		{
			Notaact a = new Notaact();
			// Open loads by primary key. A failed load returns null instead of a half-filled
			// object.
			if (a.Open(num))
				return a;

			return null;
		}

		/// <summary>
		/// Renvoi le premier notaire associé à un acte
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static Notaact GetNotaactFromActNum(decimal id)
		{
			// Takes the first item in the collection's order. Returns null when the act has no
			// notary or the query fails.
			NotaactCollection a = NotaactCollection.FromActNum(id);
			if (a != null && a.Count > 0)
				return a[0];

			return null;
		}

		#endregion

		/// <summary>
		/// Verifie si la collection notaact contient 
		/// plusieurs actes ayant le même numéro pour num
		/// </summary>
		/// <param name="cle">num notaire</param>
		/// <returns></returns>
		static public int Doublon(decimal cle)
		{
			string SQL = "SELECT NOT_NUM FROM NOTAACT WHERE NOT_NUM=" + cle.ToString();
			// A null scalar (no matching row) gives 0. The
			// result is the first NOT_NUM found, not a count of duplicates.
			return Convert.ToInt32(WinnotDB._connection.ExecuteScalarSQL(SQL));
		}

        #region Proprietés
		/// <summary>
		/// Renvoi seulement les clients associés d'un acte
		/// Pas les clients environnements
		/// </summary>
		public ClientsAssistes Clients
		{
			// A record with _not_num > 0 loads its clients once and starts listening to them. A
			// loaded but empty collection is swapped for a fresh empty one. Unsaved records
			// (_not_num <= 0) fall through to the ?? and get an empty collection. Only the loaded
			// collection is passed to StartListening.
			get
			{
				// Premier ajout ?
				if( _clients == null && _not_num > 0 ) 
				{
					// Récupère les clients associés
					_clients = ClientsAssistes.FromNotaire(_not_num, _act_num);

					// Ecoute les modifs pour que le MasterDirty fonctionne bien
					StartListening( _clients );
				}

				// Supprimé ?
				else if(_clients != null && _clients.Count == 0 && _not_num > 0)
					_clients = new ClientsAssistes(_not_num, _act_num);

				return _clients ?? (_clients = new ClientsAssistes(_not_num, _act_num));
			}
			set
			{
				// The old collection is detached before the new one is attached, so changes to a
				// discarded collection no longer reach this object.
				StopListening( _clients );
				_clients = value;
				StartListening( _clients );
			}
		}

		public Acte ActeLie
		{
			get
			{
				// If GetActe returns null, the field stays null and the next read queries again.
				if (_acteLie == null)
				{
					_acteLie = Acte.GetActe(ActNum);
				}

				return _acteLie;
			}
		}

		#endregion

		#region DatabaseItem Members

		protected override void DBExchange( FieldExchange fex )
		{
			// The primary key and the _not_num exchange use the same aliased expression, so the
			// key column is read as NOTAACT_NOT_NUM.
			DB_PrimaryKey(fex, "NOTAACT.NOT_NUM AS NOTAACT_NOT_NUM");
			DB_Decimal(fex, "NOTAACT.NOT_NUM AS NOTAACT_NOT_NUM", ref _not_num);
			DB_Decimal(fex, "ACT_NUM", ref _act_num);
			DB_String(fex, "NOM", ref _nom, 200);
			DB_String(fex, "PRENOM", ref _prenom, 200);
			DB_String(fex, "ADRESSE1", ref _adresse1, 254);
			DB_String(fex, "ADRESSE2", ref _adresse2, 254);
			DB_String(fex, "ADRESSE3", ref _adresse3, 254);
			DB_String(fex, "CP", ref _cp, 5);
			DB_String(fex, "VILLE", ref _ville, 100);
			DB_Decimal(fex, "LIEN", ref _lien);
			DB_String(fex, "CRPCEN", ref _crpcen, 50);
			DB_String(fex, "INTITULE", ref _intitule, 250);
			DB_String(fex, "IDSACRE", ref _idSacre, 10);
			DB_Decimal(fex, "NOT_NUMS", ref _not_num_signature);
			DB_Boolean(fex, "SIGNATAIRE", ref _signeRecueilExt);
            // CIVILITE is exchanged here even though Civilite carries no DataMap attribute.
            DB_String(fex, "CIVILITE", ref _civilite, 50);
		}

		protected override string DBTable( DatabaseCriteria criteria )
		{
			return "NOTAACT";
		}

		public override bool IsDirty()
		{
			// Pending client changes make the notary dirty even when its own fields are unchanged.
			// Clients that were never loaded are not checked.
			if( _clients != null && _clients.IsDirty() )
				return true;

			return base.IsDirty();
		}

		/// <summary>
		/// Order: assign a number if needed, write the row, then save the clients. If the row write
		/// fails, the clients are not saved. The clients' own Save result is ignored.
		/// </summary>
		public override bool Save()
		{
			// Génère le numéro
			if (IsNew() && Numero <= 0)
				Numero = WinnotTools.GetID(WinnotTools.NomObjet.NotaireActe);

            // If GetID returned 0, or an existing record has Numero 0, nothing is written and
            // false is returned.
            if (Numero == 0)
                return false;

			if( base.Save() )
			{
				if( _clients != null )
					_clients.Save();

				return true;
			}

			return false;
		}
        #endregion

		public string GetLibelle()
		{
			// Example: Prenom "jean", Nom "Dupont", Ville "Lyon", Cp "69000" gives Proper("jean")
			// + " DUPONT notaire à LYON (69000)". Cp appears only when Ville is filled. The result
			// is "" when all fields are blank.
			string sRet = "";

			if (!string.IsNullOrWhiteSpace(Prenom))
				sRet += strings.Proper(string.Format("{0}", Prenom));

			if (!string.IsNullOrWhiteSpace(Nom))
			{
				if (!string.IsNullOrEmpty(sRet))
				{
					sRet += " ";
				}

				sRet += Nom.ToUpper();
			}

			if (!string.IsNullOrWhiteSpace(Ville))
			{
				sRet += " notaire à " + Ville.ToUpper();
				if (!string.IsNullOrWhiteSpace(Cp))
					sRet += " (" + Cp + ")";
			}

			return sRet;
		}

		/// <summary>
		/// Sauvegarde en DB la signature du notaire en local
		/// </summary>
		internal void SetSignatureLocale()
		{
			// -1 is the value stored for a local signature. Save writes it immediately, and its
			// result is ignored.
			this.NumeroNotaireSignature = -1;
            this.Save();
		}
	}
}
