namespace Ralbenex.Common.Data {
	using System;

	/// <summary>
	/// Attribute used to indicate that a property has a special clase associate with its SQL comparison.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public class SqlQuerySubstituableEqualsMethodAttribute : Attribute {

		/// <summary>
		/// Constructor of the attribute class.
		/// </summary>
		/// <param name="type">type of thws SQL method</param>
		/// <param name="methodName">name of the method that is responsible for construction of the SQL condition</param>

		public SqlQuerySubstituableEqualsMethodAttribute(Type type, string methodName) {
			// AllowMultiple lets one target carry several of these. Each stores a type and a
			// method name without checking that the method exists.
			Member = methodName;
			Type = type;
		}

		/// <summary>
		/// Member / method for the comparison
		/// </summary>
		public string Member { get; private set; }

		/// <summary>
		/// Type of the method
		/// </summary>
		public Type Type { get; private set; }
	}
}
