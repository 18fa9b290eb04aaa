/*
 * Adds nothing to TaskResultBase; only the shared success and error fields apply.
 */
namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class GetCopieSimpleTaskResult : TaskResultBase
    {
    }
}
