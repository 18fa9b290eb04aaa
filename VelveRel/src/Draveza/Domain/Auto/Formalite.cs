/*
 * Maps the FRML document type onto tDocument as a sibling of Courrier under Document. It binds the
 * same doc-prefixed columns: four dates, three User columns and a recipient string. The
 * constructor runs after Document's and then writes the type and entity codes, so the values set
 * here are the ones an instance keeps. All properties are virtual, so subclasses may override
 * them.
 */
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System;
using VelveRel.Draveza.DravezaConfiguration;
using VelveRel.Draveza.DataMapping.Sql;

namespace VelveRel.Draveza.Domain.Auto
{
    /// <summary>
    /// Description BDD : Formalité/ tDocument.doc.doc103                         
    /// Formalité hypothécaire
    /// </summary>
    [DravezaClass("tDocument", "doc", true)]
    public class Formalite : Document
    {
        /// <summary>
        /// Declared without new, this BOID still hides the inherited BOID of that name, and it is
        /// the value the constructor reads.
        /// </summary>
        public const string BOID = "FRML";
        public Formalite()
        {
            // Inside Formalite the simple name BOID resolves to "FRML", not the inherited
            // constant; "D" matches the entity code of the other tDocument types.
            this.ObjectBoid = BOID;
            this.ObjectBoEntId = "D";
        }
        /// <summary>
        /// Description : Demande
        /// </summary>         
        [DravezaProperty("tDocument", "docDDEM", MapperHelperEnum.Date)]
        public virtual System.DateTime? Demande { get; set; }

        /// <summary>
        /// Description : Reception
        /// </summary>         
        [DravezaProperty("tDocument", "docDREC", MapperHelperEnum.Date)]
        public virtual System.DateTime? Reception { get; set; }

        /// <summary>
        /// Description : Etat de Validité       
        /// </summary>          
        [DravezaProperty("tDocument", "docDVAL", MapperHelperEnum.Date)]
        public virtual System.DateTime? Validite { get; set; }

        /// <summary>
        /// Description : Etat de Péremption    
        /// </summary>          
        [DravezaProperty("tDocument", "docDPER", MapperHelperEnum.Date)]
        public virtual System.DateTime? Peremption { get; set; }

        /// <summary>
        /// Description : Notaire
        /// </summary>         
        [DravezaProperty("tDocument", "docDNOT", MapperHelperEnum.User, 45001)]
        public virtual KeyValuePair<int, string>? Notaire { get; set; }

        /// <summary>
        /// Description : Clerc
        /// </summary>        
        [DravezaProperty("tDocument", "docDCLE", MapperHelperEnum.User, 45000)]
        public virtual KeyValuePair<int, string>? Clerc { get; set; }

        /// <summary>
        /// Description : Secrétaire
        /// </summary>        
        [DravezaProperty("tDocument", "docDSEC", MapperHelperEnum.User, 45002)]
        public virtual KeyValuePair<int, string>? Secretaire { get; set; }

        /// <summary>
        /// Destinataire
        /// </summary>
        [DravezaProperty("tDocument", "docDDES")]
        public virtual string Destinataire { get; set; }

    }
}
