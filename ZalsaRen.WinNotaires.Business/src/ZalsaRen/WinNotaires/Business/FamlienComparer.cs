/*
 * Treats two Famlien links as equal when their Clinum2 values match, ignoring every other member,
 * and a null link hashes to 0.
 */
using System.Collections.Generic;

namespace ZalsaRen.WinNotaires.Business
{
    public class FamlienComparer : IEqualityComparer<Famlien>
    {

        #region Methods

        public bool Equals(Famlien x, Famlien y)
        {
            return x.Clinum2 == y.Clinum2;
        }

        public int GetHashCode(Famlien famLien)
        {
            if (ReferenceEquals(famLien, null))
                return 0;

            return famLien.Clinum2.GetHashCode();
        }

        #endregion
    }
}
