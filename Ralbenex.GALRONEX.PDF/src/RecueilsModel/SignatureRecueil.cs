/*
 * Holds an optional signing date and a signing place for a collection.
 */
using System;
using System.Diagnostics;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;

namespace Ralbenex.GALRONEX.PDF.RecueilsModel
{
	public class SignatureRecueil
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _dateSignature = null;
		public DateTime? DateSignature
		{
			get { return _dateSignature; }
			set { _dateSignature = value; }
		}
		/// <summary>
		/// Defaults to "A l'Office" unless set explicitly.
		/// </summary>
		public string LieuSignature
		{
			get;
			set;
		} = "A l'Office";
	}
}
