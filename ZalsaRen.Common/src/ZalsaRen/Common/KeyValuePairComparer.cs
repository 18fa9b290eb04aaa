/*
 * Orders key/value pairs by key using culture-sensitive string comparison, placing null or empty
 * keys before all others and treating two such keys as equal.
 */
using System.Collections.Generic;

namespace ZalsaRen.Common
{
	public class KeyValuePairComparer : IComparer<KeyValuePair<string, object>>
	{
		public int Compare( KeyValuePair<string, object> x, KeyValuePair<string, object> y )
		{
			if (string.IsNullOrEmpty( x.Key ) && string.IsNullOrEmpty( y.Key))
				return 0;
			else if (string.IsNullOrEmpty( x.Key ) || string.IsNullOrEmpty( y.Key ))
				return string.IsNullOrEmpty( x.Key ) ? -1 : 1;
			else
				return string.Compare( x.Key, y.Key );
		}
	}
}
