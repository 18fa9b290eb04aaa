/*
 * Adds the deposit proof text to the shared success and error fields.
 */
namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class GetPreuveDepotTaskResult : TaskResultBase
    {
        public string PreuveDepot { get; set; }
    }
}
