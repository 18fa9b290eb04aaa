/*
 * Contract exposing one read-only string, the entity code.
 */
namespace VelveRel.Draveza.Configuration
{
	public interface IBOPropertiesDraveza
	{
		string EntityCode { get; }
	}
}
