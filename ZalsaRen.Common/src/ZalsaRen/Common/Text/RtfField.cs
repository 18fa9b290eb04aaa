/*
 * Holds merge fields for a document and moves them to and from a tag form <field name='...'
 * value='...' type='...'/>. RtfField keeps one field's id, code, value, type and XML flag, and its
 * XmlField property builds the tag. RtfFields is a list of these that can parse every such tag out
 * of a string, look fields up by id or code, and add or update them, giving new fields ids from
 * 500 up.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ZalsaRen.Common.Text
{
	/// <summary>
	/// Summary description for RtfField.
	/// </summary>
	public class RtfField
	{
		private int _id;
		private bool _isXmlField;
		private string _fieldCode;
		private string _fieldValue;
		private string _fieldType;

        public override string ToString()
        {
            return XmlField;
        }

		public RtfField(int dwID, string szFieldCode, string szFieldValue)
		{
			_isXmlField = false;
			_id = dwID;
			_fieldCode = szFieldCode;
			_fieldValue = szFieldValue;
			_fieldType = "";
		}

        

        public string XmlField
        {
            get
            {
                // The name is the text between angle brackets in the code when there is any,
                // otherwise the whole code; attributes with empty text are left out, so a field
                // with no code, value or type yields "<field/>".
                string name = RtfTools.ExtractString(_fieldCode, "<", ">");
                if (string.IsNullOrEmpty(name)) 
					name = _fieldCode;

                StringBuilder sb = new StringBuilder();
                sb.Append("<field");
                if (!string.IsNullOrEmpty(name))
                    sb.Append(" name='" + name + "'");
                if (!string.IsNullOrEmpty(_fieldValue))
                    sb.Append(" value='" + RtfTools.XmlEncode(_fieldValue) + "'");

                if (!string.IsNullOrEmpty(_fieldType))
                    sb.Append(" type='" + _fieldType + "'");

                sb.Append("/>");

                return sb.ToString();
            }
        }

		public int ID
		{ 
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public bool IsXml
		{
			get
			{
				return _isXmlField;
			}
			set
			{
				_isXmlField = value;
			}
		}

		public string Code
		{ 
			get
			{
				return _fieldCode;
			}
			set
			{
				_fieldCode = value;
			}
		}

        public string Value
		{ 
			get
			{
				return _fieldValue;
			}
			set
			{
				_fieldValue = value;
			}
		}

		public string Type
		{ 
			get
			{
				return _fieldType;
			}
			set
			{
				_fieldType = value;
			}
		}
	}

	/// <summary>
	/// Summary description for RtfFields.
	/// </summary>
	public class RtfFields : List<RtfField>
	{
        public static RtfFields LoadFromString(string szText)
        {
            RtfFields fields = new RtfFields();            
            if (string.IsNullOrEmpty(szText)) 
                return fields;

            String szDocument = szText;

            if (!string.IsNullOrEmpty(szDocument))
                if (szDocument.Length > 9)
                {
                    String szField = RtfTools.ExtractString(szDocument, "<field ", "/>");
                        
                    while (!string.IsNullOrEmpty(szField))							
                    {
                        // Names are lowercased on load, so FindField by code finds them only with
                        // a lowercase argument.
                        String szFieldCode = RtfTools.XmlDecode(RtfTools.ExtractString(szField, "name='", "'")).ToLower();
                        String szFieldValue = RtfTools.XmlDecode(RtfTools.ExtractString(szField, "value='", "'"));
                        String szFieldType = RtfTools.XmlDecode(RtfTools.ExtractString(szField, "type='", "'"));

                        // Each tag found is replaced in the working copy by its value, so the next
                        // search finds a later tag; the fields are collected in document order,
                        // each with ID 0.
                        szDocument = szDocument.Replace("<field " + szField + "/>", szFieldValue);

                        RtfField field = new RtfField(0, szFieldCode, szFieldValue);
                        if (!string.IsNullOrEmpty(szFieldType))
                            field.Type = szFieldType;

                        fields.Add(field);

                        if (szDocument.Length > 9)
                            szField = RtfTools.ExtractString(szDocument, "<field ", "/>");
                        else
                            szField = null;
                    }
                }

            return fields;                        
        }

		public RtfField FindField(int id)
		{
			foreach (RtfField field in this)
				if (field.ID == id)
					return field;

			return null;
		}
        
        /// <summary>
        /// The code matches either as given or wrapped in angle brackets, so "nom" finds a field
        /// stored as "&lt;nom&gt;"; the first match wins and null means none was found.
        /// </summary>
        public RtfField FindField(string szFieldCode)
		{
			foreach (RtfField field in this)
				if (field.Code == szFieldCode || field.Code == "<" + szFieldCode + ">")
					return field;

			return null;
		}

		public RtfField AddOrUpdateField(string szFieldCode, string szFieldValue)
		{
			return AddOrUpdateField(szFieldCode, szFieldValue, null);
		}
		
		public RtfField AddOrUpdateField(string szFieldCode, string szFieldValue, string lpszType)
		{
			return AddOrUpdateField(szFieldCode, szFieldValue, lpszType, false);
		}

        /// <summary>
        /// just an offset to avoid duplicates in ID
        /// </summary>
		public int CustomId { get; set; }


		/// <summary>
		/// An existing field gets the new value; a null type keeps its old type, and the XML flag
		/// can be turned on here but never off.
		/// </summary>
		public RtfField AddOrUpdateField(string szFieldCode, string szFieldValue, string lpszType, bool bXmlField)
		{
			RtfField field = FindField(szFieldCode);
			if(field != null)
			{
				field.Value = szFieldValue;

				if(lpszType != null)
					field.Type = lpszType;

				if (!field.IsXml)
					field.IsXml = bXmlField;
			}
			else
			{
				// New ids start 500 past the count plus CustomId: with 3 fields and CustomId 0 the
				// new id is 503.
				field = new RtfField(Count + 500 + CustomId, szFieldCode, szFieldValue);
                
				if (lpszType != null)
					field.Type = lpszType;

				field.IsXml = bXmlField;

				Add(field);
			}

			return field;
		}
	}
}
