using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Annuaire
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Guid("14D60399-2A97-4A07-B3C2-373B6622CBE7")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ICartesLRA))]
    [ComVisible(true)]
    [DataContract(Name = "CartesLRA", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.CommonModel.Annuaire")]
    public class CartesLRA : ICartesLRA
    {
        #region Proprietes

        [DataMember] public ObservableCollection<CarteLRA> Liste { get; set; } = new ObservableCollection<CarteLRA>();

        #endregion

        public CarteLRA[] Items => Liste.ToArray();

       

        #region Methodes

        /// <summary>
        ///     Ajoute la carte passée en paramètre dans la liste de la collection.
        /// </summary>
        public bool Ajouter(CarteLRA carteLRA)
        {
            Liste.Add(carteLRA);
            return true;
        }

        #endregion
    }
}
