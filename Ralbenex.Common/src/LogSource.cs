namespace Ralbenex.Common
{
	/// <summary>
	/// Journaux et sources d'événements communs aux modules
	/// </summary>
	public static class LogSource
	{
		public const string RalbenexUpdateLogName = "RalbenexUpdate";
		public const string RalbenexUpdateServiceClient = "Ralbenex Update Service Client";
	}
}
