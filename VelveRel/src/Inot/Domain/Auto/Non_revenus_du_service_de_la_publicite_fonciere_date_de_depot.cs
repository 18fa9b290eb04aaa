/*
 * Dates_peremptions subtype returning code XARH, with Nb_jours_a_lavance overridden onto integer
 * column oexPADB, letter B, the same as the other date classes.
 */
using System;

namespace VelveRel.Inot.Domain.Auto
{
    using global::System;
    using global::VelveRel.Inot.DataMapping.Sql;
    
    [InotClass("tObjectExtension", "oex", true)]
    public class Non_revenus_du_service_de_la_publicite_fonciere_date_de_depot : Dates_peremptions 
    {
    
        public override string ObjectExtensionProId { get { return "XARH"; } }
        [InotProperty("tObjectExtension", "oexPADB", MapperHelperEnum.Integer, 'B', 0)]
        public override Int64? Nb_jours_a_lavance {get; set;}  
    }
}
