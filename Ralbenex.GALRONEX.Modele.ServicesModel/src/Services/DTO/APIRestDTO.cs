namespace Ralbenex.GALRONEX.Services.DTO.APIRestDTO
{
    /// <summary>
    /// Réponse sans corps : seul le statut HTTP compte.
    /// </summary>
    public class NoneObject
    {
    }

    /// <summary>
    /// Réponse réduite à un booléen.
    /// </summary>
    public class BoolObject
    {
        public bool Resultat { get; set; }
    }
}
