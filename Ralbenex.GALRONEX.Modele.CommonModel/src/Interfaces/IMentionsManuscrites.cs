/*
 * Contract for a list of handwritten mentions.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
	[ServiceContract()]
	[ComVisible(true), Guid("62E6B044-E105-4908-8836-05DBDB8136F8"), 
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IMentionsManuscrites
	{
		/// <summary>
		/// Liste is hidden from COM, so COM clients add entries through Ajouter, which returns a
		/// success flag, and read them through the Items array.
		/// </summary>
		[DispId(1)]
		[ComVisible(false)]
		ObservableCollection<MentionManuscrite> Liste { get; set; }

		[DispId(2)]
		bool Ajouter(MentionManuscrite mentionManuscrite);
		[DispId(3)]
		MentionManuscrite[] Items { get; }
	}
}
