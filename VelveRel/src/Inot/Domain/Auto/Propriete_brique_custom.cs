using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// Backed entity for XZBc Extension Object
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Propriete_brique_custom : Propriete_Brique
    {

        /// <summary>
        /// External Id of Object Extension
        /// </summary>
        public override string ObjectExtensionProId
        {
            // Only the key code is overridden here; everything else is inherited from
            // Propriete_Brique. The code differs in letter case from the others, so a lookup that
            // ignores case could confuse it with a similar code.
            get { return "XZBc"; }
        }

    }

}
