namespace Ralbenex.Common.Data {
	using System;
	using System.Reflection;

	/// <summary>
	/// Indication of the custom condition criteria property or method
	/// </summary>
	public class SqlCustomCriteriaExtensionAttribute : System.Attribute {
		/// <summary>
		/// Constructor of the attribute class
		/// </summary>
		/// <param name="methodName">name of the method that is constructing the SQL 
		/// criteria</param>
		public SqlCustomCriteriaExtensionAttribute(string methodName) {
			MethodName = methodName;
		}

		/// <summary>
		/// Returns the name fo the custom criteria method
		/// </summary>
		public string MethodName { get; private set; }

		/// <summary>
		/// Internal method that is used to verify whether or now this is a valid method and whether or not it
		/// or property exists and is to be executed.
		/// </summary>
		/// <param name="mi">method info from a certain method</param>
		/// <returns>method that was found or null otherwise</returns>
		internal static MethodInfo GetCustomCriteriaMethod(MethodInfo mi) {
			if ( mi == null )
				return null;

			SqlCustomCriteriaExtensionAttribute[] attributes = null;

			// A property getter is mapped back to its property, and an attribute on the property
			// is used in place of one on the getter.
			if ( mi.Name.StartsWith("get_") ) {
				string propName = mi.Name.Replace("get_", "");
				PropertyInfo pi = mi.DeclaringType.GetProperty(propName);
				if ( pi != null ) {
					attributes = (SqlCustomCriteriaExtensionAttribute[])
						(pi.GetCustomAttributes(typeof(SqlCustomCriteriaExtensionAttribute), false));
				}
			}

			// Falls back to the method only when no property was found. A found property without
			// the attribute gives an empty array, so the getter is not checked.
			if ( attributes == null )
				attributes = (SqlCustomCriteriaExtensionAttribute[])
					(mi.GetCustomAttributes(typeof(SqlCustomCriteriaExtensionAttribute), false));

			if ( attributes != null && attributes.Length > 0 ) {
				// Only the first attribute counts. The method is searched on the declaring type
				// only, static, public or not. It must return exactly ICriteria and take one
				// FieldValueCriteria, otherwise null comes back.
				MethodInfo mic = mi.DeclaringType.GetMethod(attributes[0].MethodName,
					BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				if ( mic != null )
					if ( mic.IsStatic && typeof(ICriteria) == mic.ReturnType ) {
						ParameterInfo[] mipi = mic.GetParameters();
						if ( mipi.Length == 1 && typeof(FieldValueCriteria) == mipi[0].ParameterType ) {
							return mic;
						}
					}
			}
			return null;
		}
	}

	///<summary>
	/// Attribute indicating that an enumeration value is to be used in SQL by its description
	///</summary>
	public class SqlUseEnumDescriptionAttribute : Attribute {

		///<summary>
		/// Constructor of the class. Attribute by itself only needs to be declared, there are no parameters to capture.
		///</summary>
		public SqlUseEnumDescriptionAttribute() {
		}

		///<summary>
		/// Checks if this attribute exists on the property or the method indicated
		///</summary>
		///<param name="mi">method information object</param>
		///<returns>whether or not attribute exists</returns>
		internal static bool Exists(MethodInfo mi) {
			if ( mi == null )
				return false;

			// Same property-first lookup as GetCustomCriteriaMethod; a found property decides the
			// answer alone.
			if ( mi.Name.StartsWith("get_") ) {
				string propName = mi.Name.Replace("get_", "");
				PropertyInfo pi = mi.DeclaringType.GetProperty(propName);
				if ( pi != null ) {
					return ( pi.GetCustomAttributes(typeof(SqlUseEnumDescriptionAttribute), false).Length > 0 );
				}
			}
			return ( mi.GetCustomAttributes(typeof(SqlUseEnumDescriptionAttribute), false).Length > 0 );
		}

	}
}
