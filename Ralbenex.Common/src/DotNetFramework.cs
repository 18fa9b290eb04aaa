using System;

namespace Ralbenex.Common
{
	/// <summary>
	/// Opérations sur le runtime .Net
	/// </summary>
	public static class DotNetFramework
	{
		/// <summary>
		/// Force un passage complet du ramasse-miettes, finaliseurs compris
		/// </summary>
		public static void DoGarbageCollectionNow()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
		}
	}
}
