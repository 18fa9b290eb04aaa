using System;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// Déclare qu'une propriété permet la sauvegarde de l'objet ou de la collection sur la quelle est déclarée la propriété.
    /// </summary>
    public class IncludePropertyStorageAttribute : Attribute
    {
        /// <summary>
        /// Récupère ou défini le nom de la propriété étrangère correspondant à la clé étrangère pointant vers l'objet.
        /// </summary>
        public string ForeignKeyName { get; set; }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="IncludePropertyStorageAttribute"/>.
        /// </summary>
        /// <param name="foreignKeyName">Le nom de la propriété étrangère correspondant à la clé étrangère pointant vers l'objet.</param>
        public IncludePropertyStorageAttribute(string foreignKeyName)
        {
            // The parameterless constructor leaves ForeignKeyName null. Any code reading this
            // attribute has to handle that case.
            this.ForeignKeyName = foreignKeyName;
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="IncludePropertyStorageAttribute"/>.
        /// </summary>
        public IncludePropertyStorageAttribute()
        {
        }
    }
}
