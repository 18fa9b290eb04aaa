/*
 * A serializable string-to-string dictionary type adding only a public parameterless constructor.
 */
using System;

namespace Ralbenex.Common.Collections
{
    [Serializable]
    public class SerializableConnectionStringDictionary : SerializableDictionary<string, string>
    {
        public SerializableConnectionStringDictionary() { }
    }
}
