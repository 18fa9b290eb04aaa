/*
 * Abstract base of the Authentic types, holding one settable nom string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using Microsoft.Extensions.Logging;
using VelveRel.Base.Rest;

namespace VelveRel.Authentic
{
    public abstract class AuthenticBase
    {


        public string nom { get; set; }
		

        /// <summary>
        /// Protected, so only subclasses can construct it.
        /// </summary>
        protected AuthenticBase()
        {
        }
    }
}
