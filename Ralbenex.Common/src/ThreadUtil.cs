using System;
using System.Threading;

namespace Ralbenex.Common
{
	/// <summary>
	/// Utilitaires de threads
	/// </summary>
	public static class ThreadUtil
	{
		/// <summary>
		/// Lance le délégué sur un thread du pool sans en attendre la fin ; ses exceptions sont ignorées.
		/// </summary>
		public static void FireAndForget(Delegate d, params object[] args)
		{
			ThreadPool.QueueUserWorkItem(state =>
			{
				try { d.DynamicInvoke(args); }
				catch { }
			});
		}
	}
}
