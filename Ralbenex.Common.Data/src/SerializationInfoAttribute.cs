using System;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// !IMPORTANT! : Les propriétés simple sont mises par défaut
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Field)]
    public class SerializationInfoAttribute : Attribute
    {
       /// <summary>
       /// Level 1 unless the attribute gives another value. Values below 1 are stored as given;
       /// nothing here checks them.
       /// </summary>
       int serializationLevel = 1;

        /// <summary>
        /// Attribut mettant les informations de serialisation pour ce qui est des propriétés et champs SIMPLES
        /// </summary>
        /// <param name="serializationLevel">Le niveau de serialisation, doit toujours être supérieur ou égal à 1.</param>
        public SerializationInfoAttribute( int serializationLevel)
        {
            this.SerializationLevel = serializationLevel;
        }

        public int SerializationLevel
        {
            get { return serializationLevel; }
            set { serializationLevel = value; }
        }




    }
}
