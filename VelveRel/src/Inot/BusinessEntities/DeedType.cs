namespace VelveRel.Inot.BusinessEntities
{
	/// <summary>
	/// The kind of a deed row: act, ECAASE, will (TETA) or signed form (FSIG).
	/// </summary>
	[System.Serializable]
	public enum DeedType
	{
		Deed = 0,
		Ecaa = 1,
		Teta = 2,
		Fsig = 3
	}
}
