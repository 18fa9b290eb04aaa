/*
 * Debiteur subtype stored in tObjectExtension whose only own member is the extension code XCAU.
 */
namespace VelveRel.Inot.Domain.Auto
{
    using global::System;
    using global::VelveRel.Inot.DataMapping.Sql;
    
    [InotClass("tObjectExtension", "oex", true)]
    public class Caution : Debiteur 
    {
    
        public override string ObjectExtensionProId { get { return "XCAU"; } }
    }
}
