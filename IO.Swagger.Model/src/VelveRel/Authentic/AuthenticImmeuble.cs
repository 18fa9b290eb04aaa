/*
 * Adds nothing to AuthenticBase; its only data is the inherited nom property.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using Microsoft.Extensions.Logging;
using VelveRel.Base.Rest;

namespace VelveRel.Authentic
{
    public class AuthenticImmeuble : AuthenticBase
    {


        
    }
}
