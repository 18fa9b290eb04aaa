using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using Ralbenex.Common.LogWinnot;
using Newtonsoft.Json;
using System;
using Ralbenex.WinNotaires.Data;

namespace Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire
{
    /// <summary>
    /// Towns used for criminal record requests. They are kept in a static list that is loaded
    /// lazily from the XML file in the data directory.
    /// </summary>
    public class CollectionCommuneCasier : List<CommuneCasier>
    {
        // Liste chargée en mémoire depuis le fichier Xml repris depuis le fichier JSON dans le repertoire des données :  ParametresBDD.RepertoireDesDonnees
        private static List<CommuneCasier> listCommunesCasier;

        /// <summary>
        /// Chargement de le liste des communes depuis un fichier JSon
        /// </summary>
        /// <param name="JSonFilePath"></param>
        /// <returns></returns>
        public static List<CommuneCasier> LoadFromJSonFile(string JSonFilePath)
        {
            // Clears the cache so the next access reloads it from the XML file. The list returned
            // here is not cached.
            ListCommunesCasier = null;
            List<CommuneCasier> test;
            using (StreamReader file = new StreamReader(JSonFilePath))
            {
                String info = file.ReadToEnd();
                test = Newtonsoft.Json.JsonConvert.DeserializeObject<List<CommuneCasier>>(info);
            }
            return test;
        }

        /// <summary>
        /// Transfere les communes du fichier JSON vers un fichier Xml 
        /// </summary>
        /// <param name="itemsCommunes"></param>
        /// <returns></returns>
        public static bool ListToXml(List<CommuneCasier> itemsCommunes)
        {
            bool ret = false;
            try
            {
                XmlSerializer reader = new XmlSerializer(typeof(List<CommuneCasier>));

                // The XML file is overwritten on every call.
                using (StreamWriter sw = new StreamWriter(FichierDesCommunesPath()))
                {
                    reader.Serialize(sw, itemsCommunes);
                }
                ret = true;
            }
            catch { }

            return ret;
        }

        /// <summary>
        /// Chargement de la liste des communes depuis le fichier xml généré repris du fichier JSON
        /// Stockage dans la liste en mémoire listCommunesCasier
        /// </summary>
        /// <param name="itemsCommunes"></param>
        /// <returns></returns>
        public static bool XmlToList(out List<CommuneCasier> itemsCommunes)
        {
            bool ret = false;
            itemsCommunes = null;
            Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Chargement de la liste des communes du casier");
            try
            {
                XmlSerializer reader = new XmlSerializer(typeof(List<CommuneCasier>));
                using (StreamReader sr = new StreamReader(FichierDesCommunesPath()))
                {
                    itemsCommunes = (List<CommuneCasier>)reader.Deserialize(sr);
                }
            }
            catch
            {
                Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Erreur XmlToList commune casier judiciaire");
                itemsCommunes = null;
            }
            finally
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Chemin du fichier xml Communes repris du fichier JSON
        /// </summary>
        /// <returns></returns>
        public static string FichierDesCommunesPath()
        {
            var result = ParametresBDD.RepertoireDesDonnees;
            // Plain concatenation, so the data directory must end with a path separator.
            result += "ListeCommunesCasier.xml";
            return result;
        }

        /// <summary>
        /// Récupération des communes du fichier JSON pour les rechercher par ville pour les bruts casiers
        /// </summary>
        /// <param name="ville"></param>
        /// <returns></returns>
        public static List<CommuneCasier> GetCommuneSearched(string ville)
        {
            // Returns null when no towns are loaded, which callers can tell apart from an empty
            // match list.
            if (ListCommunesCasier == null || ListCommunesCasier.Count == 0)
            {
                Log.GlobalLogger.Info("Aucune commune pour le casier");
                return null;
            }
            // Matches towns whose name starts with ville, ignoring accents and case under the
            // current culture. ville must not be null.
            return ListCommunesCasier.FindAll((o) => o.ArticleAndNom.SupprimerAccents().IndexOf(ville.SupprimerAccents(), StringComparison.CurrentCultureIgnoreCase) == 0);
        }

        /// <summary>
        /// Récupération des communes du fichier JSON pour les rechercher par ville utilisé pour la recherche dans l'interface WinNot
        /// </summary>
        /// <param name="ville"></param>
        /// <returns></returns>
        public static List<CommuneCasier> GetCommuneSearchedForScreen(string ville)
        {
            // Spaces become hyphens to match the stored names, and a match may fall anywhere in
            // the name.
            string villeFormated = ville.Replace(" ", "-").SupprimerAccents();
            if (ListCommunesCasier == null || ListCommunesCasier.Count == 0)
            {
                Log.GlobalLogger.Info("Aucune commune pour le casier");
                return null;
            }
            var listCommuneFounded = ListCommunesCasier.FindAll((o) => o.ArticleAndNom.SupprimerAccents().IndexOf(villeFormated, StringComparison.CurrentCultureIgnoreCase) >= 0);
            if (listCommuneFounded.Count > 1)
            {
                // Entries with the same CheckSum are collapsed, keeping the first of each.
                var listDuplicatedCommunes = listCommuneFounded.GroupBy(v => v.CheckSum).Where(g => g.Count() > 1).ToList();
                if (listDuplicatedCommunes.Count >= 1)
                {
                    var cleanListCommune = listCommuneFounded.GroupBy(t => t.CheckSum).Select(g => g.FirstOrDefault()).ToList();
                    listCommuneFounded = cleanListCommune;
                }
            }
            return listCommuneFounded;
        }

        /// <summary>
        /// Récupération de la commune par le code Postal et le nom de la ville
        /// pour le brut casier
        /// </summary>
        /// <param name="codePostal"></param>
        /// <param name="ville"></param>
        /// <returns></returns>
        public static List<CommuneCasier> FromCpostToCasJud(string codePostal, string ville)
        {
            // Only spaces are changed here; accents are removed inside GetCommuneSearched.
            var villeFormated = ville.Replace(" ", "-");
            var listCommuneFounded = GetCommuneSearched(villeFormated);
            if (listCommuneFounded == null) return null;

            // The department goes through an integer to drop leading zeros, e.g. "01" becomes "1".
            // It is then matched by containment in rcCodeDep.
            string numDepartement = ToPad.DepartementFromCodePostal(codePostal).ToInteger().ToString();
            listCommuneFounded = listCommuneFounded.FindAll((o) => o.rcCodeDep.IndexOf(numDepartement, StringComparison.CurrentCultureIgnoreCase) >= 0);

            string numArrondissement = ArrondissementFromCodePostal(codePostal, ville);
            // For example, "75008" with PARIS gives "8", keeping towns whose name contains " 8e".
            if (!numArrondissement.IsNullOrEmptyOrZero()) listCommuneFounded = listCommuneFounded.FindAll((o) => o.rcNom.IndexOf(" " + numArrondissement + "e", StringComparison.CurrentCultureIgnoreCase) >= 0);

            // With several matches, only those whose unaccented uppercase name equals
            // villeFormated, unaccented and uppercased too, are kept. Several exact
            // matches are deduplicated only when exactly one CheckSum repeats. One or no exact
            // match replaces the list, which may leave it empty.
            if (listCommuneFounded.Count > 0 && listCommuneFounded.Count != 1)
            {
                var listCommunesExactName = listCommuneFounded.FindAll((t) => t.ArticleAndNom.SupprimerAccents().ToUpper() == villeFormated.SupprimerAccents().ToUpper());
                if (listCommunesExactName.Count > 1)
                {
                    var listDuplicatedCommunes = listCommunesExactName.GroupBy(v => v.CheckSum).Where(g => g.Count() > 1).ToList();
                    if (listDuplicatedCommunes.Count == 1)
                    {
                        var cleanListCommune = listCommunesExactName.GroupBy(t => t.CheckSum).Select(g => g.FirstOrDefault()).ToList();
                        listCommuneFounded = cleanListCommune;
                    }
                }
                else
                {
                    listCommuneFounded = listCommunesExactName;
                }
            }
            
            return listCommuneFounded;
        }

        /// <summary>
        /// Recupération de l'arrondissement pour les villes de paris, lyon, marseille depuis le code postal
        /// </summary>
        /// <param name="codePostal"></param>
        /// <param name="ville"></param>
        /// <returns></returns>
        private static string ArrondissementFromCodePostal(string codePostal, string ville)
        {
            string arrondissement = "";
            if (!string.IsNullOrEmpty(codePostal))
            {
                switch (ville.ToUpper())
                {
                    case "PARIS":
                    case "MARSEILLE":
                    case "LYON":
                        // The last two digits are read as a number, e.g. "13005" gives "5". These
                        // names qualify whatever their case.
                        arrondissement = codePostal.Substring(codePostal.Length - 2).ToInteger().ToString();
                        break;
                }
            }
            return arrondissement;
        }

        /// <summary>
        /// getter/setter de la liste listCommunesCasier
        /// </summary>
        public static List<CommuneCasier> ListCommunesCasier
        {
            get
            {
                // Loads on first access. If loading fails the list stays null, and every later
                // access tries again.
                if (listCommunesCasier == null)
                {
                    XmlToList(out listCommunesCasier);
                }
                return listCommunesCasier;
            }

            set
            {
                listCommunesCasier = value;
            }
        }
    }
}
