using System;
using System.Collections.Generic;
using System.IO;

namespace VelveRel.Tools
{
    /// <summary>
    /// Utils class to manage key value file
    /// </summary>
    public static class KeyValueFileHelper
    {
        /// <summary>
        /// Charge un fichier clé valeur
        /// Le format du fichier est : 
        /// key=Value
        /// </summary>
        /// <param name="filePath">Chemin du fichier</param>
        /// <returns>Dictionnaire avec les clés valeurs du fichier</returns>
        public static IDictionary<string, string> LoadKeyValuefile(string filePath)
        {
            Dictionary<string, string> returnValue = new Dictionary<string, string>();
            if (File.Exists(filePath))
            {
                try
                {
                    using (StreamReader sr = File.OpenText(filePath))
                    {
                        string line = sr.ReadLine();
                        while (line != null)
                        {
                            string[] splittedLine = line.Split(new string[] { "=" }, 2, StringSplitOptions.RemoveEmptyEntries);
                            try
                            {
                                if (splittedLine.Length == 2)
                                    returnValue.Add(splittedLine[0], splittedLine[1]);
                            }
                            catch
                            {
                            }
                            line = sr.ReadLine();
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
            return returnValue;
        }
    }
}
