/*
 * Links InotObject to a properties class T. A single static T, one per closed generic type,
 * supplies EntityCode, so the constructor only needs a BO id to fill both codes.
 */
using VelveRel.Inot.Configuration;

namespace VelveRel.Inot.Domain
{
    public class InotBo<T> : InotObject where T : IBOPropertiesInot, new()
    {
        private static T _BOProperties = new T();

        public InotBo()
        {
        }

        public InotBo(string ChildBOID) : base(_BOProperties.EntityCode, ChildBOID)
        {
        }

        public override string ToString()
        {
            return "InotBo " + base.ToString();
        }
    }
}
