/*
 * Extends AuthenticBase with elementId, domaine and a second nom.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using Microsoft.Extensions.Logging;
using VelveRel.Base.Rest;

namespace VelveRel.Authentic
{
    public class AuthenticPiece : AuthenticBase
    {


        public int elementId { get; set; }
		
        public string domaine { get; set; }
		
        /// <summary>
        /// Hides the inherited nom: references typed AuthenticBase read a separate, unshared value.
        /// </summary>
        public string nom { get; set; }
		
    }
}
