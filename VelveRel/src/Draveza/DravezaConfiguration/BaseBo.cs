/*
 * Maps the common tObject columns onto properties through DravezaProperty attributes, each naming
 * its column and the mapping kind to apply. DravezaClass gives the table tObject with an empty
 * prefix and false as its third argument. There is no logic, so values are whatever the mapper or
 * a caller assigns.
 */
using System;
using System.Collections.Generic;
using VelveRel.Draveza.DravezaConfiguration;
using VelveRel.Draveza.DataMapping.Sql;

namespace VelveRel.Draveza.DravezaConfiguration
{
    [DravezaClass("tObject", "", false)]
    public class BaseBo
    {
        public const string BOID = "";
        public const string BOENTID = "";

        [DravezaProperty("tObject", "objBOId", MapperHelperEnum.None)]
        public string ObjectBoid { get; set; }
        [DravezaProperty("tObject", "objBOEntId", MapperHelperEnum.None)]
        public string ObjectBoEntId { get; set; }
        [DravezaProperty("tObject", "objId", MapperHelperEnum.UInteger)]
        public long ObjectId { get; set; }
        [DravezaProperty("tObject", "objName", MapperHelperEnum.None)]
        public string ObjectName { get; set; }
        [DravezaProperty("tObject", "objStatus", MapperHelperEnum.SystemStatus)]
        public Values.StatusObjet? ObjectStatus { get; set; }
        /// <summary>
        /// Business status, creator and owner are non-nullable pairs. An unset value is therefore
        /// the default pair (0, null), never null.
        /// </summary>
        [DravezaProperty("tObject", "objStateValId", MapperHelperEnum.IntTraduction)]
        public KeyValuePair<int, string> ObjectBusinessStatus { get; set; }
        [DravezaProperty("tObject", "objCreatorObjId", MapperHelperEnum.User)]
        public KeyValuePair<int, string> ObjectCreator { get; set; }
        [DravezaProperty("tObject", "objOwnerObjId", MapperHelperEnum.User)]
        public KeyValuePair<int, string> ObjectOwner { get; set; }
        /// <summary>
        /// ObjectCreated is not nullable while ObjectEdited is, so only the edit date can be
        /// absent.
        /// </summary>
        [DravezaProperty("tObject", "objDatCreation", MapperHelperEnum.Date)]
        public DateTime ObjectCreated { get; set; }
        [DravezaProperty("tObject", "objDatModified", MapperHelperEnum.Date)]
        public DateTime? ObjectEdited { get; set; }
        [DravezaProperty("tObject", "objUpperCaseSearchingName", MapperHelperEnum.None)]
        public string ObjectIndex { get; set; }
    }
}
