/*
 * Serializable enum with four members valued 0 to 3, so Deed is the default value.
 */
namespace VelveRel.Draveza.BusinessEntities
{
	[System.Serializable]
	public enum DeedType
	{
		Deed = 0,
		Ecaa = 1,
		Teta = 2,
		Fsig = 3
	}
}
