namespace Ralbenex.Common.Data {
	using System;

	/// <summary>
	/// Attribute used to indicate that value assigned to a field is not a static value but an exression
	/// that needs to be resolved at the time of SQL statement construction.
	/// </summary>
	public class SqlQuerySubstituableValueAttribute : Attribute {
		/// <summary>
		/// Constructor of the attribute class.
		/// </summary>
		public SqlQuerySubstituableValueAttribute() {
		}
	}
}
