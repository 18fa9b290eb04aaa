/*
 * Request parameter naming one right by IdSacre, function and storage level, using the same model
 * enums that GetCacheAutorisation takes; all three values are set at construction and remain
 * settable.
 */
namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.DroitsMicen
{
    using Ralbenex.GALRONEX.Modele.Enumerations;

    public class SupprimerDroitCollaborateurRequest : ParameterRequest
    {
        public SupprimerDroitCollaborateurRequest(string idSacre, DroitMicenFonction fonction, LieuStockage niveau)
        {
            this.IdSacre = idSacre;
            this.Fonction = fonction;
            this.Niveau = niveau;
        }

        public string IdSacre { get; set; }

        public DroitMicenFonction Fonction { get; set; }

        public LieuStockage Niveau { get; set; }
    }
}
