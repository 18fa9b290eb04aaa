namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Autres
{
    /// <summary>
    /// Request to stop the server-side signing of a deed.
    /// </summary>
    public class ArreterSignActeServeurRequest : ParameterRequest
    {
        /// <summary>
        /// Définit si l'on veut forcer arrêt
        /// </summary>
        public bool Force { get; set; }
    }
}
