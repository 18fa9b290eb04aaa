/*
 * Subclass of the framework HashSet<T> with the same element rules; the protected constructor lets
 * binary serialization rebuild it through the base class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ralbenex.Common.Collections
{
	/// <summary>
	/// Ensemble sans doublons (celui du framework)
	/// </summary>
	[Serializable]
	public class HashSet<T> : System.Collections.Generic.HashSet<T>
	{
		public HashSet() { }

		public HashSet(IEnumerable<T> collection) : base(collection) { }

		protected HashSet(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
