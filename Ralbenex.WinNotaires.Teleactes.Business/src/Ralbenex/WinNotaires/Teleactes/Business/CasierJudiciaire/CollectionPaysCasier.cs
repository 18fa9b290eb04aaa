/*
 * Loads, saves and searches the country list used for criminal-record requests. Countries come
 * from a JSON file or from ListePaysCasier.xml in the data directory, and ListToXml writes that
 * XML back. XmlToList is the single reader behind GetPaysFromLibelle, GetAllPays and
 * ListPaysCasier. ListPaysCasier caches view models in a static field, and LoadFromJSonFile clears
 * that cache so the next read rebuilds it from the XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.Common.LogWinnot;
using ZalsaRen.Common;
using System.Xml.Serialization;
using System.IO;
using Newtonsoft.Json;

namespace Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire
{
    public class CollectionPaysCasier : List<PaysCasier>
    {
        /// <summary>
        /// Null means not yet built. It is filled lazily by ListPaysCasier.
        /// </summary>
        private static List<PaysCasierViewModel> listPaysCasier;
        public static List<PaysCasier> LoadFromJSonFile(string JSonFilePath)
        {
            listPaysCasier = null;
            List<PaysCasier>  result;

            using (StreamReader s = new StreamReader(JSonFilePath))
            {
                string json = s.ReadToEnd();
                result = JsonConvert.DeserializeObject<List<PaysCasier>>(json);
            }
            return result;
        }

        /// <summary>
        /// Overwrites the XML file. Returns false on any serialization or write error instead of
        /// throwing.
        /// </summary>
        public static bool ListToXml(List<PaysCasier> itemsPays)
        {
            try
            {
                XmlSerializer xmlSer = new XmlSerializer(typeof(List<PaysCasier>));
                using (StreamWriter writerPays = new StreamWriter(FichierDesPaysPath()))
                {
                    xmlSer.Serialize(writerPays, itemsPays);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false, with itemsPays left null, when the file is missing, unreadable or not
        /// valid for the type.
        /// </summary>
        public static bool XmlToList(out List<PaysCasier> itemsPays)
        {
            itemsPays = null;
            Log.GlobalLogger.Info("Chargement de la liste des pays du casier");
            try
            {
                XmlSerializer xmlSer = new XmlSerializer(typeof(List<PaysCasier>));
                using (StreamReader readerSens = new StreamReader(FichierDesPaysPath()))
                {
                    itemsPays = (List<PaysCasier>)xmlSer.Deserialize(readerSens);

                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        public static string FichierDesPaysPath()
        {

            // The file name is appended without a separator, so RepertoireDesDonnees has to end
            // with one.
            string path = ParametresBDD.RepertoireDesDonnees;

            path += @"ListePaysCasier.xml";

            return path;
        }

        public static List<PaysCasier> GetPaysFromLibelle(string pays)
        {
            List<PaysCasier> collectionPaysCasier;
            if (!XmlToList(out collectionPaysCasier))
            {
                Log.GlobalLogger.Info("Aucun pays pour le casier");
                return null;
            }

            // Substring match on rpLibCOG, after SupprimerAccents on both sides, ignoring case
            // under the current culture. Returns null when the XML cannot be read.
            return collectionPaysCasier.FindAll(o => o.rpLibCOG.SupprimerAccents().IndexOf(pays.SupprimerAccents(), StringComparison.CurrentCultureIgnoreCase) >= 0);
         
        }

        /// <summary>
        /// Retourne la liste des pays
        /// </summary>
        public static IList<PaysCasierViewModel> ListPaysCasier
        {
            get
            {
                if (listPaysCasier == null)
                {
                    List<PaysCasier> allPays = GetAllPays();
                    // When the XML cannot be read, a new empty list is returned and the cache
                    // stays null, so a later read tries again.
                    if (allPays == null)
                        return new List<PaysCasierViewModel>();
                    listPaysCasier = new List<PaysCasierViewModel>(allPays.Select(p => new PaysCasierViewModel(p)));
                }

                return listPaysCasier;
            }
        }

        public static List<PaysCasier> GetAllPays()
        {
            List<PaysCasier> collectionPaysCasier;
            if (!XmlToList(out collectionPaysCasier))
            {
                Log.GlobalLogger.Info("Aucun pays pour le casier");
                return null;
            }
            return collectionPaysCasier;
        }
    }
}
