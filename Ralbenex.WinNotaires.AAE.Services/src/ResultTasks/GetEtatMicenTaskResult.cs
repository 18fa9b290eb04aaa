/*
 * Adds an EtatMicen value to the shared success and error fields.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class GetEtatMicenTaskResult : TaskResultBase
    {
        public EtatMicen EtatMicen { get; set; }
    }
}
