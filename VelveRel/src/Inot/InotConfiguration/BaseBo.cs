/*
 * The base of attribute-mapped business objects. Each property names its tObject column and a
 * MapperHelperEnum choice, and the class itself holds no logic.
 */
using System;
using System.Collections.Generic;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.DataMapping.Sql;

namespace VelveRel.Inot.InotConfiguration
{
    [InotClass("tObject", "", false)]
    public class BaseBo
    {
        /// <summary>
        /// Empty defaults, hidden with new in subclasses: BaseBoD sets BOENTID to "D", and
        /// Requisition_Complementaire sets BOID to "CMPR". Because these are constants, the value
        /// read depends on the type named in the code, not on the runtime instance.
        /// </summary>
        public const string BOID = "";
        public const string BOENTID = "";

        [InotProperty("tObject", "objBOId", MapperHelperEnum.None)]
        public string ObjectBoid { get; set; }
        [InotProperty("tObject", "objBOEntId", MapperHelperEnum.None)]
        public string ObjectBoEntId { get; set; }
        /// <summary>
        /// Declared long while tagged UInteger, the same pairing InotObject uses between its long
        /// Identifiant and the uint taken by SetSystemIdentity.
        /// </summary>
        [InotProperty("tObject", "objId", MapperHelperEnum.UInteger)]
        public long ObjectId { get; set; }
        [InotProperty("tObject", "objName", MapperHelperEnum.None)]
        public string ObjectName { get; set; }
        [InotProperty("tObject", "objStatus", MapperHelperEnum.SystemStatus)]
        public Values.StatusObjet? ObjectStatus { get; set; }
        /// <summary>
        /// InotObject keeps the state as an enum (StateValId), but here it is an int/string pair.
        /// The creator and owner below are pairs as well, not plain ids.
        /// </summary>
        [InotProperty("tObject", "objStateValId", MapperHelperEnum.IntTraduction)]
        public KeyValuePair<int, string> ObjectBusinessStatus { get; set; }
        [InotProperty("tObject", "objCreatorObjId", MapperHelperEnum.User)]
        public KeyValuePair<int, string> ObjectCreator { get; set; }
        [InotProperty("tObject", "objOwnerObjId", MapperHelperEnum.User)]
        public KeyValuePair<int, string> ObjectOwner { get; set; }
        [InotProperty("tObject", "objDatCreation", MapperHelperEnum.Date)]
        public DateTime ObjectCreated { get; set; }
        [InotProperty("tObject", "objDatModified", MapperHelperEnum.Date)]
        public DateTime? ObjectEdited { get; set; }
        [InotProperty("tObject", "objUpperCaseSearchingName", MapperHelperEnum.None)]
        public string ObjectIndex { get; set; }
    }
}
