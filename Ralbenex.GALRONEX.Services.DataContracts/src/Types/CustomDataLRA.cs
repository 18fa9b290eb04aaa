using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.Types
{
	/// <summary>
	/// Information complémentaire pour le LRA
	/// </summary>
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "CustomDataLRA", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.Types")]
	[ComVisible(true)]
	[Guid("0B02AEB1-92FF-4E97-9D11-F01FC7090854")]
	public class CustomDataLRA
	{
        public CustomDataLRA()
        {
        }

	    public CustomDataLRA(string key, string value)
	    {
            Key = key;
            Value = value;
	    }

        /// <summary>
        /// Clé
        /// </summary>
        [DataMember]
        public string Key { get; set; }
        /// <summary>
        /// Valeur
        /// </summary>
        [DataMember]
        public string Value { get; set; }
	}
}
