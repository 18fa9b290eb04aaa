/*
 * Bindable list of DestinataireType recipients whose equality is decided item by item, in list
 * order.
 */
namespace Ralbenex.WinNotaires.Teleactes.Common.Virement
{
    using System;
    using System.ComponentModel;

    [Serializable]
    public class DestinataireTypeCollection : BindingList<DestinataireType>
    {
        #region Equality

        public override bool Equals(object obj)
        {
            DestinataireTypeCollection destinataireTypeCollection = obj as DestinataireTypeCollection;
            // Two lists are equal only with the same count and pairwise-equal items at each index,
            // so the same recipients in another order compare unequal; a null argument or one of
            // another type gives false.
            if (destinataireTypeCollection == null || destinataireTypeCollection.Count != Count)
                return false;
            else
            {
                for (int x = 0; x < destinataireTypeCollection.Count; x++)
                {
                    if (this[x].Equals(destinataireTypeCollection[x]) == false)
                        return false;
                }
                return true;
            }
        }

        #endregion

        public override int GetHashCode()
        {
            return base.GetHashCode(); 
        }



    }
}
