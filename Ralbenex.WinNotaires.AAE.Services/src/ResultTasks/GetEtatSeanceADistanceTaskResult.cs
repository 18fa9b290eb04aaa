/*
 * Adds the remote session state value to the shared success and error fields.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class GetEtatSeanceADistanceTaskResult : TaskResultBase
    {
        public EtatSeanceSignatureADistance EtatSeance { get; set; }
    }
}
