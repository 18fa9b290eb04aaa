/*
 * SMS event that derives from BaseBoE directly rather than from Evenement. It therefore has no
 * start, end, title, note or state properties, and it adds a single type column, eveTSMS.
 */
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.DataMapping;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.InotWorker;

namespace VelveRel.Inot.Domain.Auto
{
    [InotClass("tEvent", "eve", true)]
    public class SMS : BaseBoE
    {
        public const string BOID = "ESMS";

        /// <summary>
        /// Only -1 is named, so every other code read into this enum has no named member.
        /// </summary>
        public enum SMS_type_TSMSEnum
        {
            Unmanaged = -1,
        }

        public SMS() : base()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "E";
        }
                [InotProperty("tEvent","eveTSMS",MapperHelperEnum.IntTraduction,0)]
        public virtual SMS_type_TSMSEnum? SMS_type  { get; set; } 
    }
}
