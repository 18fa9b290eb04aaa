using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using Ralbenex.GALRONEX.Common.LocalMachine;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.Common
{
	/// <summary>
	///     Classe de base pour les classes ContractParameter : identifie le poste appelant.
	/// </summary>
	[Serializable]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IContractParameterBase))]
	[Guid("0C7E91A4-3B52-4D86-A1F9-6E2D5B8C4A17")]
	[ComVisible(true)]
	[DataContract(Name = "ContractParameterBase",
		Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.Common")]
	public class ContractParameterBase : IContractParameterBase
	{
		public ContractParameterBase()
		{
			NomUserWindow = LocalMachineHelper.NomUserWindow();
			MachineName = LocalMachineHelper.MachineName();
			AdresseIP = LocalMachineHelper.AdresseIP();
		}

		[DataMember]
		public string CleRealConnectee { get; set; }

		[DataMember]
		public string NomUserWindow { get; set; }

		[DataMember]
		public string MachineName { get; set; }

		[DataMember]
		public string AdresseIP { get; set; }

		/// <summary>
		/// Affiche toutes les propriétés publiques de façon générique.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
			{
				object value;
				try { value = property.GetValue(this); }
				catch (TargetInvocationException) { continue; }
				if (value != null)
					sb.AppendLine(property.Name + " = " + value);
			}
			return sb.ToString();
		}
	}
}
