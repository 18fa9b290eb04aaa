using System;
using System.Configuration;
using System.Collections.Generic;

namespace Ralbenex.Common.FileHandling
{
    /// <summary>
    /// Classe mime de KeyValueConfigurationSection
    /// </summary>
    /// <remarks>Cette classe hérite de Dictionary(Of String, String) pour être affectée
    /// en tant que DataSource à un composant DGV. Elle est utilisée en	"readonly", 
    /// en tant que proxy de la collection quasi readonly (vu que settings n'a pas d'index
    /// getter dessus déjà)</remarks>
    public class KeyValueConfigurationSectionProxy : Dictionary<String, String>
    {
        /// <summary>
        /// Copy of the section taken when Section is set; later changes to the section are not
        /// reflected until it is set again.
        /// </summary>
        private AppSettingsSection section;
        /// <summary>
        /// Maps the position in the section to the value, because the dictionary itself cannot be
        /// read by position.
        /// </summary>
        private Dictionary<Int32, String> indexCollection = new Dictionary<Int32, String>();

        public KeyValueConfigurationSectionProxy(AppSettingsSection configSection)
        {
            Section = configSection;
        }

        /// <summary>
        /// AppSettings section
        /// </summary>
        /// <returns></returns>
        public AppSettingsSection Section
        {
            get { return section; }
            set
            {
                section = value;
                InitializeCollection(section);
            }
        }

        /// <summary>
        /// Valeur par index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public new String this[Int32 index]
        {
            get
            {
                // An out-of-range index gives null instead of throwing.
                if (indexCollection.ContainsKey(index))
                    return indexCollection[index];
                else
                    return null;
            }
        }
        private void InitializeCollection(AppSettingsSection sect)
        {
            this.Clear();
            this.indexCollection.Clear();

            if (sect != null)
            {
                int i = 0;
                //Boucle
                foreach (KeyValueConfigurationElement elem in sect.Settings)
                {
                    // A key appearing twice in the section makes Add throw.
                    this.Add(elem.Key, elem.Value);
                    this.indexCollection.Add(i, elem.Value);
                    i++;
                }
            }
        }

    }//End Class
}//End namespace
