using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using System.CodeDom.Compiler;
using System.Globalization;

namespace Ralbenex.GALRONEX.Services.DataContracts.Types
{
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "WCFDateTime", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.Types")]
	[ComVisible(true)]
	[Guid("4E14E149-F03E-41A1-B9CD-04E4004B78B7")]
	public class WCFDateTime
	{
		public WCFDateTime()
		{
			
		}

	    public WCFDateTime(DateTime? date)
	    {
            datestring = !date.HasValue ? (string) null : date.Value.ToString("O");
	    }

        [DataMember]
        public string datestring { get; set; }

		private DateTime? _date;
		private bool _dateConvertie = false;
		public DateTime? Date
		{
		    get
		    {
		        if (_dateConvertie)
		            return _date;

                if (String.IsNullOrWhiteSpace(datestring))
                    _date = null;
                else
                    _date = DateTime.ParseExact(datestring, "O", CultureInfo.InvariantCulture);

                _dateConvertie = true;

                return _date;
		    }
		}

		/// <summary>The date, or DateTime.MinValue when none is set.</summary>
		public DateTime DateTimeValue => Date ?? DateTime.MinValue;

		public bool Superieur(WCFDateTime dateComparee)
		{
			if (Date == null || dateComparee == null || dateComparee.Date == null) return false;
			return Date > dateComparee.Date;
		}

		public bool SuperieurOuEgal(WCFDateTime dateComparee)
		{
			if (Date == null || dateComparee == null || dateComparee.Date == null) return false;
			return Date >= dateComparee.Date;
		}

        public bool SuperieurOuEgal(DateTime? dateComparee)
        {
            if (Date == null || dateComparee == null)

                return false;

            return Date >= dateComparee.Value;
        }

        public bool Equals(WCFDateTime dateDerniereModificationActeASigner)
        {
            if (dateDerniereModificationActeASigner == null) //on n'est pas informé de la date de dernière modification de l'acte à signer
                return true;

            if (Date == null && dateDerniereModificationActeASigner.Date == null)
                return false; //pas de date on ne met à jour pas la note

            if (Date == null || dateDerniereModificationActeASigner.Date == null) // on a que sur l'acte à signer ou sur le référentiel
                return true; //on met à jour la note

            return Date.Equals(dateDerniereModificationActeASigner.Date);
        }
	}
}
