/*
 * Extends AuthenticBase with a dossier record made only of settable properties and no behavior, so
 * values are stored as given and never checked or derived.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using Microsoft.Extensions.Logging;
using VelveRel.Base.Rest;

namespace VelveRel.Authentic
{
    public class AuthenticDossier : AuthenticBase
    {


        public int type { get; set; }
		
        public int containerNumber { get; set; }
		
        public string bureauLettre { get; set; }
		
        /// <summary>
        /// notaire, clerc and secretaire are typed object, so any value fits and readers must cast
        /// or inspect it.
        /// </summary>
        public object notaire { get; set; }
		
        public object clerc { get; set; }
		
        public object secretaire { get; set; }
		
        /// <summary>
        /// ouvertureDate and dernierAccessDate are non-nullable, so when unset they hold
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime ouvertureDate { get; set; }
		
        public DateTime dernierAccessDate { get; set; }
		
        /// <summary>
        /// The nullable dates stay null until set, so readers must check HasValue.
        /// </summary>
        public DateTime? premierContactDate { get; set; }
		
        public DateTime? sensibleDate { get; set; }
		
        public string situation { get; set; }
		
        public DateTime? clotureDate { get; set; }
		
        public DateTime? archiveDate { get; set; }
		
        public string localisation { get; set; }
		
        public string archivageNumero { get; set; }
		
        public DateTime? derniereConsultationDate { get; set; }
		
        public string ersonneAyantSortiDossier { get; set; }
		
        /// <summary>
        /// The bool flags default to false when unset.
        /// </summary>
        public bool isRentre { get; set; }
		
        public string bureaulocalisationCode { get; set; }
		
        public bool isConfidentiel { get; set; }
		
        public string motDePasse { get; set; }
		
        public string libelleLong { get; set; }
		
        public string interopId { get; set; }
		
        public string partenairesId { get; set; }
		
    }
}
