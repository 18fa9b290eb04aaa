/*
 * Holds a JSON reply made of two client flags and a message, read with Newtonsoft.Json. A key
 * missing from the JSON leaves its flag false and the message null.
 */
using System;
using Newtonsoft.Json;

namespace ZalsaRen.WinNotaires.Common.LiensPartenaire
{

    public class EFLResult
    {
        [JsonProperty(PropertyName = "client_EFL_SONOT")]
        public Boolean client_EFL_SOLNOT { get; set; }  // to preserve back compatibility inverse

        [JsonProperty(PropertyName = "client_EFL_INNEO")]
        public Boolean client_EFL_INNEO { get; set; }

        [JsonProperty(PropertyName = "message")]
        public String message { get; set; }	
    }
}
