/*
 * Declares a Document subtype with request, reception, validity and expiry dates, three user
 * fields held as nullable KeyValuePair<int, string>, and a recipient string, each tagged with a
 * tDocument column. Every property is a virtual auto-property with no logic, so subclasses may
 * override any of them and each value starts as null. The user fields carry the extra attribute
 * arguments 45001, 45000 and 45002.
 */
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.DataMapping.Sql;

namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// Description BDD : Formalité/ tDocument.doc.doc103                         
    /// Formalité hypothécaire
    /// </summary>
    [InotClass("tDocument", "doc", true)]
    public class Formalite : Document
    {
        /// <summary>
        /// Type code assigned to ObjectBoid on construction. A subclass that sets its own code in
        /// its constructor overwrites this one.
        /// </summary>
        public const string BOID = "FRML";
        /// <summary>
        /// Runs after the Document constructor, so these two assignments replace any values
        /// Document set.
        /// </summary>
        public Formalite()
        {
            this.ObjectBoid = BOID;
            // ObjectBoEntId is D here, as in every other document type declared alongside this
            // one.
            this.ObjectBoEntId = "D";
        }
        /// <summary>
        /// Description : Demande
        /// </summary>         
        [InotProperty("tDocument", "docDDEM", MapperHelperEnum.Date)]
        public virtual System.DateTime? Demande { get; set; }

        /// <summary>
        /// Description : Reception
        /// </summary>         
        [InotProperty("tDocument", "docDREC", MapperHelperEnum.Date)]
        public virtual System.DateTime? Reception { get; set; }

        /// <summary>
        /// Description : Etat de Validité       
        /// </summary>          
        [InotProperty("tDocument", "docDVAL", MapperHelperEnum.Date)]
        public virtual System.DateTime? Validite { get; set; }

        /// <summary>
        /// Description : Etat de Péremption    
        /// </summary>          
        [InotProperty("tDocument", "docDPER", MapperHelperEnum.Date)]
        public virtual System.DateTime? Peremption { get; set; }

        /// <summary>
        /// Description : Notaire
        /// </summary>         
        [InotProperty("tDocument", "docDNOT", MapperHelperEnum.User, 45001)]
        public virtual KeyValuePair<int, string>? Notaire { get; set; }

        /// <summary>
        /// Description : Clerc
        /// </summary>        
        [InotProperty("tDocument", "docDCLE", MapperHelperEnum.User, 45000)]
        public virtual KeyValuePair<int, string>? Clerc { get; set; }

        /// <summary>
        /// Description : Secrétaire
        /// </summary>        
        [InotProperty("tDocument", "docDSEC", MapperHelperEnum.User, 45002)]
        public virtual KeyValuePair<int, string>? Secretaire { get; set; }

        /// <summary>
        /// Destinataire
        /// </summary>
        [InotProperty("tDocument", "docDDES")]
        public virtual string Destinataire { get; set; }

    }
}
