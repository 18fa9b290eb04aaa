namespace ZalsaRen.WinNotaires.Planete.Services.Models
{
    /// <summary>The body of a 400 answer of the land-registry information services (JSON, read by name whatever the case): the error's code and label.</summary>
    public class BadRequestResponse
    {
        public class ErreurType
        {
            public string Code { get; set; }
            public string Libelle { get; set; }
        }

        public ErreurType Erreur { get; set; }

        public override string ToString()
        {
            return Erreur == null ? string.Empty : Erreur.Code + " : " + Erreur.Libelle;
        }
    }
}
