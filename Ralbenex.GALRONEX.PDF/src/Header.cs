/*
 * Groups four settable string values with no behavior of its own.
 */
namespace Ralbenex.GALRONEX.PDF
{
	public class Header
	{
		public string IdSSII{ get; set; }

		public string IdLogiciel{ get; set; }

		public string VersionLogiciel{ get; set; }

		public string Serveur{ get; set; }
	}
}
