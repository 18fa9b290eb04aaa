using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    /// <summary>
    /// Type de l'office
    /// </summary>
    [DataContract()]
    public enum MembreOfficeType
    {
        /// <summary>
        /// No explicit values: Notaire is 0 and Collaborateur 1, fixed by declaration order.
        /// </summary>
        [EnumMember]
        Notaire,
        [EnumMember]
        Collaborateur,
        // The names the office directory's filter (Business.ViewModel.FiltreCarte) uses.
        NotaireOffice = Notaire,
        CoordinateurOffice = Collaborateur
    }
}
