/*
 * A flat set of settable properties with no base class, so unlike the AuthenticBase types it has
 * no inherited nom.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using Microsoft.Extensions.Logging;
using VelveRel.Base.Rest;

namespace VelveRel.Authentic
{
    public class AuthenticDossierPreview
    {


        /// <summary>
        /// The int properties default to 0 when unset, and the strings to null.
        /// </summary>
        public int dossierId { get; set; }
		
        public int numero { get; set; }
		
        public string reference { get; set; }
		
        public string libelle { get; set; }
		
        public string typeLibelle { get; set; }
		
        public string notaireIntitule { get; set; }
		
        public string clercIntitule { get; set; }
		
        public string sereataireIntitule { get; set; }
		
    }
}
