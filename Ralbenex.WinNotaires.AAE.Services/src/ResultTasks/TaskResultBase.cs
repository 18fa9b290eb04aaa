/*
 * Shared outcome fields; Success defaults to false, so a result counts as failed until something
 * sets it.
 */
namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class TaskResultBase
    {
        public bool Success { get; set; }
        public string Erreur { get; set; }
        public bool IsWarning { get; set; }
    }
}
