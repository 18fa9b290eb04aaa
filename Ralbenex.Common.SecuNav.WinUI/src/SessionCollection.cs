/*
 * Gives read-only indexed and enumerable access to a list of user controls, holding the caller's
 * list itself so later changes to it show through.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Collections;
using System.Windows.Forms;

namespace Ralbenex.Common.SecuNav.WinUI
{
	public class SessionCollection<T> : IEnumerable
		where T : UserControl, new()
	{
		private List<T> _sessions;

		#region Constructeur
		public SessionCollection(List<T> sessions)
		{
			_sessions = sessions;
		}

		#endregion

		public T this[int index]
		{
			get { return this._sessions[index]; }
		}

		public IEnumerator GetEnumerator()
		{
			return this._sessions.GetEnumerator();
		}
	}
}
