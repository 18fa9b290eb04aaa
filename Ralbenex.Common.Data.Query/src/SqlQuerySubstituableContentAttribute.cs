namespace Ralbenex.Common.Data {
    using System;

	/// <summary>
	/// Attribute used to indicate that comparison of an expression out of which this attribute
	/// has been construed is only usable on the right hand side of something.
	/// </summary>
    public class SqlQuerySubstituableContentAttribute : Attribute {
		/// <summary>
		/// Constructor of the attribute class.
		/// </summary>
		public SqlQuerySubstituableContentAttribute() {
		}
    }
}
