/*
 * Describes a lock kept as an object extension with the pro id XLCK: the lock date, the user and
 * the computer. Each is mapped to a column of tObjectExtension and tagged A, B or C. The pro id
 * matches ObjectExtension.PRO_LOCK, whose field count CPTCOUNT_LOCK is three, one per tag.
 */
namespace VelveRel.Draveza.Domain.Auto
{
    using System;
    using System.Collections.Generic;
    using VelveRel.Draveza.DataMapping;
    using VelveRel.Draveza.DataMapping.Sql;
    /// <summary>
    /// Verrouillage
    /// </summary>
    [DravezaClass("tObjectExtension", "oex", true)]
    public class Verrouillage : VelveRel.Draveza.DravezaConfiguration.BaseExtendedBo
    {
        #region *************************** PROPERTIES ********************************
        /// <summary>
        /// Fixed to XLCK for every instance. ArrayExtendedBo and ExtendedBo read it from a fresh
        /// instance to fill OexProId, so changing it changes which extension rows those wrappers
        /// name.
        /// </summary>
        public override string ObjectExtensionProId
        {
            get
            {
                return ("XLCK");
            }
        }

        /// <summary>
        /// Date de verrouillage
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexXLDT", MapperHelperEnum.Date, 'A', 0)]
        public virtual DateTime? Date_de_verrouillage_EXT { get; set; }

        /// <summary>
        /// Utilisateur du verrou
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexXLUS", MapperHelperEnum.None, 'B', 0)]
        public virtual string Utilisateur_du_verrou_EXT { get; set; }

        /// <summary>
        /// Ordinateur du verrou
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexXLPC", MapperHelperEnum.None, 'C', 0)]
        public virtual string Ordinateur_du_verrou_EXT { get; set; }
        #endregion

        #region **************************** CONSTRUCTORS *****************************
        public Verrouillage()
        {

        }
        #endregion
    }
}
