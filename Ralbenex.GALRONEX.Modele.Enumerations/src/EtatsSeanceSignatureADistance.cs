/*
 * Serializable holder of distinct remote-signing session states kept in an observable list.
 * HasItems guards against a null list, Contient builds on it, and Ajouter recreates a null list,
 * then relies on Contient to skip duplicates.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [Serializable]
    [DataContract]
    public class EtatsSeanceSignatureADistance
    {
        /// <summary>
        /// The public setter or deserialization can leave this null, so every method checks it
        /// before use.
        /// </summary>
        [DataMember]
        public ObservableCollection<EtatSeanceSignatureADistance> Liste { get; set; } = new ObservableCollection<EtatSeanceSignatureADistance>();

        public bool HasItems() { return Liste != null && Liste.Any(); }
        public bool Contient(EtatSeanceSignatureADistance etat) {
            // A null or empty list answers false at once; otherwise Contains uses the element
            // type's default equality.
            if (!HasItems()) return false;
            return Liste.Contains(etat);
        }
        public void Ajouter(EtatSeanceSignatureADistance etat) { 
            // A null list is replaced before adding, and a state already present is not added
            // again.
            if (Liste == null) Liste = new ObservableCollection<EtatSeanceSignatureADistance>();
            if(!Contient(etat)) Liste.Add(etat);
        }
    }
}
