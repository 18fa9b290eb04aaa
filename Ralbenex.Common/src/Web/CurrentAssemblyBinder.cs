/*
 * Resolves each deserialized type by name within the executing assembly and discards the assembly
 * name stored in the stream, so a name that assembly lacks yields null.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace Ralbenex.Common.Web
{
	sealed class CurrentAssemblyBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			string fullname = Assembly.GetExecutingAssembly().FullName;
			assemblyName = fullname;

			Type typeToDeserialize = Type.GetType(String.Format("{0}, {1}",
				typeName, assemblyName));

			return typeToDeserialize;
		}
	}
}
