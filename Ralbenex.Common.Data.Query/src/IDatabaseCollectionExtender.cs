/*
 * Supplies join SQL text for a DatabaseCriteria and creates an empty DatabaseItem for the joined
 * side.
 */
namespace Ralbenex.Common.Data
{
	public interface IDatabaseCollectionExtender
	{
		string			DBJoin				(DatabaseCriteria criteria);
		DatabaseItem	CreateEmptyJoinedItem();
	}
}
