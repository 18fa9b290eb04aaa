using System;
using System.Xml;
using Ralbenex.Common.Tools.Properties;

namespace ZalsaRen.Common.Office
{
	public partial class WordXml
	{
		/// <summary>
		/// Checks the deed against the required elements of the deed schema: 1 when the last
		/// required element is present and filled, 2 when found as a bookmark, 0 when empty, -1 or
		/// -2 when the deed holds no XML tags.
		/// </summary>
		static public int DocumentCompatibleTeleactes(WordDocument doc)
		{
			return XmlCheckNodesbool(LoadSchema().ChildNodes, doc.NativeDoc);
		}

		/// <summary>
		/// One line per required element of the deed schema that the document lacks; empty when
		/// none is missing.
		/// </summary>
		static public string GetErrorMessage(Microsoft.Office.Interop.Word._Document nativeDoc)
		{
			return XmlCheckNodes(LoadSchema().ChildNodes, nativeDoc);
		}

		static private XmlNode LoadSchema()
		{
			var schema = new XmlDocument();
			schema.LoadXml(Resources.SchemaActe);
			return schema.DocumentElement;
		}
	}
}
