using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.WCFContract;

namespace Ralbenex.GALRONEX.Common.LocalMachine
{
    /// <summary>
    /// Posts a parameter as JSON to the route that ISignatureContract declares for the calling operation, and reads the
    /// reply. A failure is written into the reply, never thrown.
    /// </summary>
    public static class HttpPostJson
    {
        public static async Task<TReponse> CallMethod<TParameter, TReponse>(WCFConnecteur connecteur, TParameter parameter, [CallerMemberName] string methodName = "")
            where TReponse : ContractReponseBase
        {
            // The replies' parameterless constructors are private (callers give their keys); the error reply is built through it.
            var reponse = (TReponse)Activator.CreateInstance(typeof(TReponse), nonPublic: true);
            try
            {
                var webInvoke = connecteur.GetWebInvokeAttribute(methodName);
                var result = await WebRequestHelper.SendAsync(connecteur.BaseAddress, webInvoke.UriTemplate, parameter, webInvoke.Method ?? "POST");
                if (!result.Success) throw new ApplicationException(result.Erreur);
                reponse = JsonConvert.DeserializeObject<TReponse>(result.StringValue);
            }
            catch (Exception ex)
            {
                reponse.SetConnecteurException(ex);
            }
            return reponse;
        }
    }
}
