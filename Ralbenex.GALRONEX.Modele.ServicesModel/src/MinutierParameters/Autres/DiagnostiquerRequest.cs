/*
 * Request parameter holding a DiagnosticEtendue value, set at construction and still settable
 * afterwards.
 */
namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Autres
{
    using Ralbenex.GALRONEX.Modele.Enumerations;

    public class DiagnostiquerRequest : ParameterRequest
    {
        public DiagnostiquerRequest(DiagnosticEtendue etendue)
        {
            this.Etendue = etendue;
        }

        public DiagnosticEtendue Etendue { get; set; }
    }
}
