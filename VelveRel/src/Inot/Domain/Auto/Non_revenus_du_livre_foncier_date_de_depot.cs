/*
 * Dates_peremptions subtype returning code XARL. Like its XARE, XARG and XARH siblings, it maps
 * Nb_jours_a_lavance to integer column oexPADB.
 */
using System;

namespace VelveRel.Inot.Domain.Auto
{
    using global::System;
    using global::VelveRel.Inot.DataMapping.Sql;
    
    [InotClass("tObjectExtension", "oex", true)]
    public class Non_revenus_du_livre_foncier_date_de_depot : Dates_peremptions 
    {
    
        public override string ObjectExtensionProId { get { return "XARL"; } }
        [InotProperty("tObjectExtension", "oexPADB", MapperHelperEnum.Integer, 'B', 0)]
        public override Int64? Nb_jours_a_lavance {get; set;}  
    }
}
