using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Compares two items by the key a function gives, in the given direction.
    /// </summary>
    public class FuncComparer<T> : IComparer<T>
    {
        private readonly Func<T, object> _key;
        private readonly ListSortDirection _direction;

        public FuncComparer(Func<T, object> key, ListSortDirection direction)
        {
            _key = key;
            _direction = direction;
        }

        public int Compare(T x, T y)
        {
            int result = Comparer.Default.Compare(_key(x), _key(y));
            return _direction == ListSortDirection.Ascending ? result : -result;
        }

        /// <summary>
        /// The first comparer that tells the items apart decides.
        /// </summary>
        public static Comparison<T> Chain(IComparer<T>[] comparers)
        {
            return (a, b) =>
            {
                foreach (IComparer<T> c in comparers)
                {
                    int r = c.Compare(a, b);
                    if (r != 0) return r;
                }
                return 0;
            };
        }
    }

}

// Shared by the parts that import ZalsaRen.Common (043, 046, 048, 049).
namespace ZalsaRen.Common
{
    /// <summary>
    /// A type whose instances are equal when their public properties are.
    /// </summary>
    public abstract class ComparableType<T> : IEquatable<T> where T : class
    {
        public bool Equals(T other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            foreach (PropertyInfo p in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanRead || p.GetIndexParameters().Length > 0) continue;
                if (!object.Equals(p.GetValue(this, null), p.GetValue(other, null))) return false;
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as T);
        }

        /// <summary>
        /// The same for every instance of the type, so it agrees with Equals without reading the
        /// properties (a property may serialize the object, and serializers ask for hash codes).
        /// </summary>
        public override int GetHashCode()
        {
            return typeof(T).GetHashCode();
        }
    }
}

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// An enum value with its check box state, for the multiple-choice lists of the Perval forms.
    /// </summary>
    public class CheckedListItem<T> : INotifyPropertyChanged
    {
        private bool _isChecked;

        public T EnumMember { get; set; }

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                if (_isChecked != value)
                {
                    _isChecked = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("IsChecked"));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// A list shown in the follow-up screens, bound as it is.
    /// </summary>
    public class ViewableCollection<T> : BindingList<T>
    {
        public ViewableCollection()
        {
        }

        public ViewableCollection(IList<T> items) : base(items)
        {
        }

        /// <summary>Adds the items in their order (the signature book's lists, 042 Suivi/SuiviTeleactes).</summary>
        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
                Add(item);
        }
    }

    /// <summary>
    /// A billable record (civil-status or criminal-record request, Perval deposit): the licence
    /// date of the month it was billed in.
    /// </summary>
    public interface ILicence
    {
        DateTime DateRalbenexLicence { get; set; }
    }

    /// <summary>
    /// Office settings the deed texts and exchanges read (PARAM table and INI file).
    /// </summary>
    public static partial class Parametres
    {
        public static bool Pacncg
        {
            get { return Ralbenex.WinNotaires.Data.ParametresEtude.Current.Pacncg; }
        }

        public static bool IsMentionPacs
        {
            get { return Ralbenex.WinNotaires.Data.ParametresEtude.Current.Papacs; }
        }

        /// <summary>
        /// [QUAVODEX] CodePostauxNonPrecise=OUI leaves the postcodes out of the deed texts.
        /// </summary>
        public static bool CodePostauxNonPrecise
        {
            get { return Ralbenex.WinNotaires.Data.ParametresIni.ReadWinIniValue("CodePostauxNonPrecise").Equals("OUI", StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// A CRPCEN as the e-deed services take it: five digits, left-padded with zeros.
        /// </summary>
        public static string CrpcenPourMicen(string crpcen)
        {
            return (crpcen ?? string.Empty).Trim().PadLeft(5, '0');
        }

        public static string CrpcenEtudePourMicen
        {
            get { return CrpcenPourMicen(Ralbenex.WinNotaires.Data.ParametresEtude.Current.Crpcen); }
        }

        public static string CrpcenEtudePourTeleacte
        {
            get { return (Ralbenex.WinNotaires.Data.ParametresEtude.Current.Crpcen ?? string.Empty).Trim(); }
        }

        /// <summary>
        /// The folder where the messages received from Planète are saved (PA_REPREC).
        /// </summary>
        public static string RepertoireReceptionFlux
        {
            get { return (Ralbenex.WinNotaires.Data.ParametresEtude.Current.RepertoireReceptionTAV2005 ?? string.Empty).Trim(); }
        }

        /// <summary>
        /// The criminal-record requests are on for the office (PA_CASIERJ).
        /// </summary>
        public static bool IsCasierJudiciaireActif
        {
            get { return Ralbenex.WinNotaires.Data.ParametresEtude.Current.PA_CASIERJ != 0; }
        }

        /// <summary>
        /// The WebPass proxy of the Planète services: [QUAVODEX] PROXY_PLANETE=address:port.
        /// </summary>
        public static string WebpassProxyIPAddress
        {
            get { return Ralbenex.WinNotaires.Data.ParametresIni.ProxyPlanete.Split(':')[0].Trim(); }
        }

        public static int WebpassProxyPort
        {
            get
            {
                string[] proxy = Ralbenex.WinNotaires.Data.ParametresIni.ProxyPlanete.Split(':');
                int port;
                return proxy.Length == 2 && int.TryParse(proxy[1], out port) ? port : 0;
            }
        }
    }
}

namespace Ralbenex.Common
{
    /// <summary>
    /// An object shown by its label.
    /// </summary>
    public interface ILibelle
    {
        string Libelle { get; }
    }
}
