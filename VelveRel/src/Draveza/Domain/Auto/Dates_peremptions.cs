/*
 * Defines two tObjectExtension mappings, one deriving from the other: Alertes_Personnelles holds
 * an on/off flag and two day counts, and Dates_peremptions adds three User columns. Each class
 * returns its own code from ObjectExtensionProId. Each property carries a distinct letter, A to C
 * in the base and D to F in the subclass, so an instance of the subclass maps all six columns
 * without a letter repeating.
 */
namespace VelveRel.Draveza.Domain.Auto
{
    using System;
    using System.Collections.Generic;
    using VelveRel.Draveza.DataMapping;
    using VelveRel.Draveza.DataMapping.Sql;
    /// <summary>
    /// Dates péremptions
    /// </summary>
    [DravezaClass("tObjectExtension", "oex", true)]
    public class Dates_peremptions : Domain.Auto.Alertes_Personnelles
    {
        #region *************************** PROPERTIES ********************************
        public override string ObjectExtensionProId
        {
            get
            {
                // This override replaces the base's, so a Dates_peremptions reports "XPAE" even
                // when referenced as Alertes_Personnelles, which reports "XPAP".
                return ("XPAE");
            }
        }

        /// <summary>
        /// Notaire
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexPANO", MapperHelperEnum.User, 'D', 45001)]
        public virtual KeyValuePair<int, string>? Notaire { get; set; }

        /// <summary>
        /// Clerc
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexPACL", MapperHelperEnum.User, 'E', 45000)]
        public virtual KeyValuePair<int, string>? Clerc { get; set; }

        /// <summary>
        /// Secrétaire
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexPASE", MapperHelperEnum.User, 'F', 45002)]
        public virtual KeyValuePair<int, string>? Secretaire { get; set; }
        #endregion

        #region **************************** CONSTRUCTORS *****************************
        /// <summary>
        /// Sets no state; unlike the document types, these extension types give their code through
        /// ObjectExtensionProId rather than constructor assignments.
        /// </summary>
        public Dates_peremptions()
        {

        }
        #endregion
    }
    /// <summary>
    /// Alertes Personnelles
    /// </summary>
    [DravezaClass("tObjectExtension", "oex", true)]
    public class Alertes_Personnelles : VelveRel.Draveza.DravezaConfiguration.BaseExtendedBo
    {
        #region *************************** PROPERTIES ********************************
        /// <summary>
        /// The properties below map Boolean to bool? and Integer to long?, so each can also be
        /// null.
        /// </summary>
        public override string ObjectExtensionProId
        {
            get
            {
                return ("XPAP");
            }
        }

        /// <summary>
        /// Actives
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexPACT", MapperHelperEnum.Boolean, 'A', 0)]
        public virtual bool? Actives { get; set; }

        /// <summary>
        /// Nb Jours à l'avance
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexPADB", MapperHelperEnum.Integer, 'B', 0)]
        public virtual long? Nb_jours_a_lavance { get; set; }

        /// <summary>
        /// Nb Jours après butoir
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexPADA", MapperHelperEnum.Integer, 'C', 0)]
        public virtual long? Nb_jours_apres_butoir { get; set; }
        #endregion

        #region **************************** CONSTRUCTORS *****************************
        public Alertes_Personnelles()
        {

        }
        #endregion
    }
}
