/*
 * Contracts exposing a long identifier and, for business objects, two more string identifiers.
 */
namespace VelveRel.ApiBase
{
	public interface IBaseObject
	{
		long Identifiant { get; }
	}

	public interface IBoObject : IBaseObject
	{
		string BOEntityId { get; }
		string BOId { get; }
	}
}
