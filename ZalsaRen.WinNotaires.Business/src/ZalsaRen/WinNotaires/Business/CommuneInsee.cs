/*
 * Maps one row of the COMMUNE table onto string fields through the DBExchange column map used by
 * the DatabaseItem base class, and exposes those fields as properties that raise PropertyChanged.
 * GetCommune builds an instance and asks the base class to Open the row for a key, returning null
 * when that fails. DBExchange binds the backing fields by ref, so values moved by the exchange
 * bypass the setters and raise no change events; only assignments through the properties notify
 * listeners.
 */
using System.ComponentModel;
using Ralbenex.WinNotaires.Data;
using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
	public class CommuneInsee: DatabaseItem, INotifyPropertyChanged
	{
		protected override void DBExchange(FieldExchange fex)
		{
			// The key column is COM, and COM is also mapped below as an ordinary string field, so
			// the key value is readable through the Com property as well.
			DB_PrimaryKey(fex, "COM");
			// Each call passes the private field by ref, so the exchange reads and writes the
			// field directly and never runs the property setter or NotifyPropertyChanged.
			DB_String(fex, "ACTUAL", ref _actual, 1, true);
			DB_String(fex, "CHEFLIEU", ref _cheflieu, 1, true);
			DB_String(fex, "CDC", ref _cdc, 1, true);
			DB_String(fex, "RANG", ref _rang, 1, true);
			DB_String(fex, "REG", ref _reg, 2, true);
			DB_String(fex, "DEP", ref _dep, 3, true);
			DB_String(fex, "COM", ref _com, 3, true);
			DB_String(fex, "AR", ref _ar, 1, true);
			DB_String(fex, "CT", ref _ct, 2, true);
			DB_String(fex, "MODIF", ref _modif, 1, true);
			DB_String(fex, "POLE", ref _pole, 5, true);
			DB_String(fex, "TNCC", ref _tncc, 1, true);
			DB_String(fex, "ARTMAJ", ref _artmaj, 5, true);
			DB_String(fex, "NCC", ref _ncc, 70, true);
			DB_String(fex, "ARTMIN", ref _artmin, 5, true);
			DB_String(fex, "NCCENR", ref _nccenr, 70, true);
			DB_String(fex, "ARTICLCT", ref _articlct, 5, true);
			DB_String(fex, "NCCCT", ref _nccct, 70, true);
		}
		protected override string DBTable(DatabaseCriteria criteria)
		{
			// The criteria argument is ignored; every query for this type targets the same table.
			return "COMMUNE";
		}
		/// <summary>
		/// Every instance is tied to the connection that WinnotDB.Connection returns when the
		/// constructor runs.
		/// </summary>
		public CommuneInsee()
			: base(WinnotDB.Connection)
		{
		}

		/// <summary>
		/// Callers must check for null: a fresh instance is returned only when Open on the given
		/// key reports success, otherwise the half-built object is dropped.
		/// </summary>
		public static CommuneInsee GetCommune(decimal num)
		{
			CommuneInsee c = new CommuneInsee();
			if (c.Open(num))
				return c;
			return null;
		}

		private string _actual;
		public string Actual
		{
			get { return _actual; }
			set
			{
				// String inequality compares content, so assigning an equal string, or null over
				// null, changes nothing and raises no event.
				if (_actual != value)
				{
					_actual = value;
					// The name passed here must match the property name exactly, since bound
					// listeners look up the property by this string.
					NotifyPropertyChanged("Actual");
				}
			}
		}
		private string _cheflieu;

		public string Cheflieu
		{
			get { return _cheflieu; }
			set
			{
				if (_cheflieu != value)
				{
					_cheflieu = value;
					NotifyPropertyChanged("Cheflieu");
				}
			}
		}
		private string _cdc;

		public string Cdc
		{
			get { return _cdc; }
			set
			{
				if (_cdc != value)
				{
					_cdc = value;
					NotifyPropertyChanged("Cdc");
				}
			}
		}
		private string _rang;

		public string Rang
		{
			get { return _rang; }
			set
			{
				if (_rang != value)
				{
					_rang = value;
					NotifyPropertyChanged("Rang");
				}
			}
		}
		private string _reg;

		public string Reg
		{
			get { return _reg; }
			set
			{
				if (_reg != value)
				{
					_reg = value;
					NotifyPropertyChanged("Reg");
				}
			}
		}
		private string _dep;

		public string Dep
		{
			get { return _dep; }
			set
			{
				if (_dep != value)
				{
					_dep = value;
					NotifyPropertyChanged("Dep");
				}
			}
		}
		private string _com;

		public string Com
		{
			get { return _com; }
			set
			{
				if (_com != value)
				{
					_com = value;
					NotifyPropertyChanged("Com");
				}
			}
		}
		private string _ar;

		public string Ar
		{
			get { return _ar; }
			set
			{
				if (_ar != value)
				{
					_ar = value;
					NotifyPropertyChanged("Ar");
				}
			}
		}
		private string _ct;

		public string Ct
		{
			get { return _ct; }
			set
			{
				if (_ct != value)
				{
					_ct = value;
					NotifyPropertyChanged("Ct");
				}
			}
		}
		private string _modif;

		public string Modif
		{
			get { return _modif; }
			set
			{
				if (_modif != value)
				{
					_modif = value;
					NotifyPropertyChanged("Modif");
				}
			}
		}
		private string _pole;

		public string Pole
		{
			get { return _pole; }
			set
			{
				if (_pole != value)
				{
					_pole = value;
					NotifyPropertyChanged("Pole");
				}
			}
		}
		private string _tncc;

		public string Tncc
		{
			get { return _tncc; }
			set
			{
				if (_tncc != value)
				{
					_tncc = value;
					NotifyPropertyChanged("Tncc");
				}
			}
		}
		private string _artmaj;

		public string Artmaj
		{
			get { return _artmaj; }
			set
			{
				if (_artmaj != value)
				{
					_artmaj = value;
					NotifyPropertyChanged("Artmaj");
				}
			}
		}
		private string _ncc;

		public string Ncc
		{
			get { return _ncc; }
			set
			{
				if (_ncc != value)
				{
					_ncc = value;
					NotifyPropertyChanged("Ncc");
				}
			}
		}
		private string _artmin;

		public string Artmin
		{
			get { return _artmin; }
			set
			{
				if (_artmin != value)
				{
					_artmin = value;
					NotifyPropertyChanged("Artmin");
				}
			}
		}
		private string _nccenr;

		public string Nccenr
		{
			get { return _nccenr; }
			set
			{
				if (_nccenr != value)
				{
					_nccenr = value;
					NotifyPropertyChanged("Nccenr");
				}
			}
		}
		private string _articlct;

		public string Articlct
		{
			get { return _articlct; }
			set
			{
				if (_articlct != value)
				{
					_articlct = value;
					NotifyPropertyChanged("Articlct");
				}
			}
		}
		private string _nccct;

		public string Nccct
		{
			get { return _nccct; }
			set
			{
				if (_nccct != value)
				{
					_nccct = value;
					// Like every setter above, this notifies only after the field is updated, so a
					// handler reading Nccct sees the new value.
					NotifyPropertyChanged("Nccct");
				}
			}
		}
		#region ProprieteBaseSurcouche INotifyPropertyChanged
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The null check means that with no subscribers the notification is silently skipped
		/// rather than throwing.
		/// </summary>
		private void NotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
	}
}
