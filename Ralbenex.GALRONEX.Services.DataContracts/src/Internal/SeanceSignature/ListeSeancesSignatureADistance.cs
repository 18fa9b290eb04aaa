using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature
{
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof (IListeSeancesSignatureADistance))]
	[ComVisible(true)]
	[Guid("F26C4EEB-948E-4D32-9B40-9A15792CC944")]
	[DataContract(Name = "ListeSeancesSignatureADistance", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature")]
	public class ListeSeancesSignatureADistance : IListeSeancesSignatureADistance
    {
        [DataMember]
        public List<ListeSeancesSignatureADistanceItem> Liste { get; set; }

        public ListeSeancesSignatureADistanceItem[] Items { get { return Liste?.ToArray(); } }

        public void Ajouter(ListeSeancesSignatureADistance listeSeances)
        {
            if (listeSeances?.Liste != null)
            {
                if (Liste == null)
                    Liste = new List<ListeSeancesSignatureADistanceItem>();
                Liste.AddRange(listeSeances.Liste);
            }
        }
    }
}
