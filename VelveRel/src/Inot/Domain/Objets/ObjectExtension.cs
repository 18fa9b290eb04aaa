/*
 * Holds an identifier, ObjProId, ObjValId and a Value string. In Value, fields are enclosed by "|"
 * and each one starts with a letter tag A, B, C and so on.
 */
using System;
using VelveRel.Inot.Services;
using VelveRel.ApiBase;
using System.Linq;
using System.Text;

namespace VelveRel.Inot.Domain.Objets
{

    internal class ObjectExtension : IBaseObject
    {
        internal const string PRO_LOCK = "XLCK";
        internal const uint VALID_LOCK = 20039;
        internal const short CPTCOUNT_LOCK = 3;

        public long Identifiant
        {
            get;
            set;
        }

        public string ObjProId
        {
            get;
            set;
        }

        public uint ObjValId
        {
            get;
            set;
        }

        /// <summary>
        /// Same as the constructor's output for three fields with no values.
        /// </summary>
        public string Value { get; set; } = "|A|B|C|";

        public ObjectExtension()
        {

        }

        /// <summary>
        /// Starts with "|", then for each field adds its letter, the matching value if there is
        /// one, and "|". Example: fieldCount 3 with "x", "y" gives "|Ax|By|C|". Extra values are
        /// ignored. A fieldCount above 52 runs past the letter list and throws, and a negative one
        /// makes Enumerable.Range throw.
        /// </summary>
        public ObjectExtension(int fieldCount, params string[] values)
        {
           

            var str = new StringBuilder();
            str.Append("|");

            Enumerable.Range(0, fieldCount).ToList().ForEach(i => {
                str.Append("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz"[i]);
                if (values.Length > i)
                    str.Append(values[i]);

                str.Append("|");
            });

            this.Value = str.ToString();
        }
    }
}
