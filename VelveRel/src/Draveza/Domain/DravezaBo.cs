/*
 * Fills DravezaObject's entity code from one T instance kept per closed generic type. The
 * parameterless constructor leaves both codes null.
 */
using VelveRel.Draveza.Configuration;

namespace VelveRel.Draveza.Domain
{
    public class DravezaBo<T> : DravezaObject where T : IBOPropertiesDraveza, new()
    {
        private static T _BOProperties = new T();

        public DravezaBo()
        {
        }

        public DravezaBo(string ChildBOID) : base(_BOProperties.EntityCode, ChildBOID)
        {
        }

        public override string ToString()
        {
            return "DravezaBo " + base.ToString();
        }
    }
}
