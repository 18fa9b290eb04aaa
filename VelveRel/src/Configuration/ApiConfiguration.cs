/*
 * Empty abstract base for configuration; its protected constructor leaves construction to derived
 * classes.
 */
namespace VelveRel.Configuration
{
	public abstract class ApiConfiguration
	{
		protected ApiConfiguration()
		{
		}
	}
}
