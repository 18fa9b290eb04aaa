namespace Ralbenex.Common.Data
{
	/// <summary>
	/// A filter condition that renders itself as the SQL text of a WHERE clause for a dialect.
	/// </summary>
	public interface ICriteria : ISqlConvertible
	{
	}
}
