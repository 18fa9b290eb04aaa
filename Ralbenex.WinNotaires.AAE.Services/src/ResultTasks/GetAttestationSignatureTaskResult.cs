/*
 * Adds the attestation text to the shared success and error fields.
 */
namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class GetAttestationSignatureTaskResult : TaskResultBase
    {
        public string AttestationSignature { get; set; }
    }
}
