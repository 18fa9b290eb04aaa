/*
 * Renders an object as SQL text for a given database dialect, with the target IDbCommand passed
 * in.
 */
using System.Data;

namespace Ralbenex.Common.Data
{
	public interface ISqlConvertible
	{
		string	ToSqlString(DatabaseLanguage lang, IDbCommand command);
	}
}
