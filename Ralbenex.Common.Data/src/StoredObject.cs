using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Xml;
using Ralbenex.Common;
using System.Runtime.InteropServices;

using System.Xml.Serialization;
using System.Xml.Schema;
namespace Ralbenex.Common.Data
{
    /// <summary>
    /// Objet stocké dont l'identifiant est de type U
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable()]
    public class StoredObject<T, U> : StoredObject<T>
        where T : StoredObjectBase, new()
    {

        /// <summary>
        /// Constructeur par défaut, ce constructeur est obligatoire mais n'a
        /// pas besoin d'être public
        /// </summary>
        public StoredObject()
        {
        }

        /// <summary>
        /// Fonction Principale : Identification
        /// </summary>
        /// <remarks>
        /// Lorsque l'identifiant n'est pas renseigné, un type entier retourne sa valeur MinValue,
        /// un type flottant retourne NegativeInfinity et les autres types leur valeur par défaut.
        /// </remarks>
        [XmlAttribute("Id")]
        public virtual U Id
        {
            // With no stored Id, integral types return MinValue, float and double
            // NegativeInfinity, and the others their default. Example: an unset int Id reads
            // -2147483648.
            get
            {
                if (((base.Id == null) && (typeof(U) == typeof(long) || typeof(U) == typeof(int) || typeof(U) == typeof(short) || typeof(U) == typeof(byte))))
                {
                    // MinValue and NegativeInfinity are read as static fields of U through
                    // reflection.
                    return (U)typeof(U).InvokeMember("MinValue", BindingFlags.GetField, null, typeof(U), null);
                }
                if (((base.Id == null) && (typeof(U) == typeof(float) || typeof(U) == typeof(double))))
                {
                    return (U)typeof(U).InvokeMember("NegativeInfinity", BindingFlags.GetField, null, typeof(U), null);
                }
                if (base.Id == null)
                {
                    return default(U);
                }
                return (U)base.Id;
            }
            set
            {
                // Guid.Empty clears the Id, except during deserialization, where nothing is
                // assigned at all.
                if ((typeof(U) == typeof(System.Guid)) && object.Equals(value, Guid.Empty))
                {
                    // Optimisation, évite une prise de lock inutilement
                    if (DataManager.IsDeserializing() == false)
                    {
                        base.Id = null;
                        return;
                    }
                }
                else
                {
                    // The "no value" markers clear the Id so the object reads as unsaved. For
                    // types other than integral types and Guid, the default value also clears it,
                    // so 0 for float, double or decimal does too.
                    if (((((typeof(U) == typeof(long)) && object.Equals(value, long.MinValue))
                        || ((typeof(U) == typeof(int)) && object.Equals(value, int.MinValue))
                        || ((typeof(U) == typeof(short)) && object.Equals(value, short.MinValue))
                        || ((typeof(U) == typeof(byte)) && object.Equals(value, Byte.MinValue))
                        || ((typeof(U) == typeof(float)) && object.Equals(value, float.NegativeInfinity))
                        || ((typeof(U) == typeof(double)) && object.Equals(value, double.NegativeInfinity))
                        || ((typeof(U) != typeof(long)) && (typeof(U) != typeof(int)) && (typeof(U) != typeof(short)) && (typeof(U) != typeof(Guid)) && (typeof(U) != typeof(byte))
                        && object.Equals(value, default(U))))))
                    {
                        base.Id = null;
                        return;
                    }
                    base.Id = value;
                }
            }
        }

        #region Static Methods

        /// <summary>
        /// Loads without a transaction.
        /// </summary>
        public static T LoadInstanceFromId(U id)
        {
            return LoadInstanceFromId(id, null);
        }
        public static T LoadInstanceFromId(U id, DataTransaction dataTransaction)
        {
            return StoredObject<T>.LoadInstanceFromId(id, dataTransaction);
        }
        public static V LoadInstanceFromId<V>(U id)
            where V : T, new()
        {
            return StoredObject<T, U>.LoadInstanceFromId<V>(id, null);
        }

        public static V LoadInstanceFromId<V>(U id, DataTransaction dataTransaction)
            where V : T, new()
        {
            return StoredObject<T>.LoadInstanceFromId<V>(id, dataTransaction);
        }

       
        /// <summary>
        /// Deletes without a transaction.
        /// </summary>
        public static void Delete(U Id)
        {
            DataManager.Delete<T>(Id);
        }

        //Surcharge avec transaction
        public static void Delete(U Id, DataTransaction transaction)
        {
            DataManager.Delete<T>(Id, transaction);
        }

        #endregion

        //Faire un équals sur les instance <T>, Efface ce qui avait été défini dans storedObjectBase pour les nouvelles instance
        public override bool Equals(object obj)
        {
            //Permet un essais de comparaison rapide, si pas bon on continue par la comparaison des Id
            if (base.Equals(obj))
                return true;

            if (obj == null)
                return false;
            // The type must match T exactly; an instance of a subclass of T is never equal here.
            if ((typeof(T)) != obj.GetType())
                return false;

            StoredObjectBase castObj = (StoredObjectBase)obj;

            return object.Equals(castObj.Id, this.Id);


        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }



}
