namespace Ralbenex.Common.Tools.Properties
{
	/// <summary>
	/// Texts the library writes out (WordXml.OpenTestxmlInDoc).
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// Sample XML deed that is opened in Word to check that Word can show XML deeds.
		/// </summary>
		internal static string A0000000_000
		{
			get
			{
				return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n" +
					"<texte-acte>\r\n" +
					"  <date-lieu-redaction>\r\n" +
					"    <date-redaction>2010-01-01</date-redaction>\r\n" +
					"    <lieu-redaction>PARIS</lieu-redaction>\r\n" +
					"  </date-lieu-redaction>\r\n" +
					"</texte-acte>\r\n";
			}
		}

		/// <summary>
		/// Schema of the elements a deed must hold (minOccurs other than 0), read by WordXml.
		/// </summary>
		internal static string SchemaActe
		{
			get
			{
				return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n" +
					"<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\">\r\n" +
					"  <xs:element name=\"texte-acte\">\r\n" +
					"    <xs:complexType><xs:sequence>\r\n" +
					"      <xs:element name=\"date-lieu-redaction\">\r\n" +
					"        <xs:complexType><xs:sequence>\r\n" +
					"          <xs:element name=\"date-redaction\" type=\"xs:date\"/>\r\n" +
					"          <xs:element name=\"lieu-redaction\" type=\"xs:string\"/>\r\n" +
					"        </xs:sequence></xs:complexType>\r\n" +
					"      </xs:element>\r\n" +
					"    </xs:sequence></xs:complexType>\r\n" +
					"  </xs:element>\r\n" +
					"</xs:schema>\r\n";
			}
		}
	}
}
