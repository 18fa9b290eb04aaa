/*
 * Keeps a local XML list of communes with the civil-status service codes each one accepts, and
 * answers lookups against it. GetServicesCommune first compares today with the date stored in
 * EtatcivilParam. When a day has passed, it calls RecupererListeCommuneComedec, which fetches the
 * list directly or through Helper.RecupererListeCommuneComedec, writes it with
 * SauverXmlFromWebService and stamps the date. ChargerXml reads the file back as a
 * CollectionCommuneComedec, and Find or GetListeCommunesFromService match communes by name after
 * GetNomCommunePourComparaison has stripped separators, accents, case and arrondissement text.
 * GetTypeService turns each stored service code into a TypeService, which drives the
 * ActeNaissance, ActeMariage and ActeDeces flags.
 */
using System;
using System.Collections.Generic;
using Ralbenex.WinNotaires.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using ZalsaRen.WinNotaires.Planete.Services.CommuneComedecService;
using System.Net;

namespace Ralbenex.WinNotaires.Teleactes.Business.EtatCivil
{
    public class Service
    {
        [XmlElement("service")]
        public string ServiceA { get; set; }

    }

    /// <summary>
    /// Typed list of communes read from the communes file; its static members load, filter and
    /// refresh that file, and Find searches an explicitly passed collection.
    /// </summary>
    public class CollectionCommuneComedec : List<CommuneComedec>
{
    public new CommuneComedec this[int index]
    {
        get { return base[index]; }
        set { base[index] = value; }
    }

    /// <summary>
    /// Two collections are equal when their counts match and each position holds the same
    /// CommuneComedec. Since CommuneComedec does not override Equals, that means the same object
    /// reference at the same position, in the same order.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (this == obj) return true;
        CollectionCommuneComedec col = obj as CollectionCommuneComedec;
        if (col == null) return false;
        if (!(Count == col.Count)) return false;

        for (int i = 0; i < Count; i++)
        {
            if (!(this[i].Equals(col[i]))) return false;
        }
        return true;
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

        /// <summary>
        /// Charge la liste des communes à partir d'un xml
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static CollectionCommuneComedec LoadFromString(string xml)
        {
            CollectionCommuneComedec colAncien = null;
            XmlSerializer xs = new XmlSerializer(typeof(CollectionCommuneComedec));
            using (StringReader sr = new StringReader(xml))
            {

                // Any failure while deserializing, malformed XML included, returns an empty
                // collection rather than null. A null xml throws from the StringReader constructor
                // before the try is reached.
                try
                {
                    colAncien = (CollectionCommuneComedec)xs.Deserialize(sr);
                }
                catch { colAncien = new CollectionCommuneComedec(); }
            }


            return colAncien;
        }

        /// <summary>
        /// Recherche d'une commune dans une collection
        /// </summary>
        /// <param name="communes"></param>
        /// <param name="code"></param>
        /// <param name="nom"></param>
        /// <param name="departement"></param>
        /// <returns></returns>
        public CommuneComedec Find(CollectionCommuneComedec communes, string code, string nom, string departement)
        {
            // Scans the given collection in order and returns the first commune whose
            // CodeDepartement equals departement exactly and whose normalized name matches nom, or
            // null when none does. The department test comes first, so communes with the same name
            // in other departments are skipped.
            foreach (CommuneComedec commune in communes)
        {
            // le nom n'est pas seul critere de recherche
            if (departement == commune.CodeDepartement)
            {
                // When a former name is stored, a match on either the former or the current name
                // is accepted; otherwise only the current name is compared.
                if (!string.IsNullOrEmpty(commune.AncienNomCommuneEnrichi))
                {
                    // Both sides go through GetNomCommunePourComparaison, so a nom of Saint
                    // Etienne matches a stored Saint-Étienne: each becomes SAINTETIENNE.
                    if (
                        CommuneComedec.GetNomCommunePourComparaison(commune.AncienNomCommuneEnrichi) == CommuneComedec.GetNomCommunePourComparaison(nom)
                        || CommuneComedec.GetNomCommunePourComparaison( commune.NomCommuneEnrichi) == CommuneComedec.GetNomCommunePourComparaison(nom)
                        ) 
                        return commune;
                }
                else
                {
                    if (CommuneComedec.GetNomCommunePourComparaison(commune.NomCommuneEnrichi) == CommuneComedec.GetNomCommunePourComparaison(nom)) 
                        return commune;
                }
            }
            }
            return null;
        }

        /// <summary>
        /// Récupere les communes disponibles pour un type de service
        /// </summary>
        /// <param name="enumService">Type de service</param>
        /// <param name="search">Nom de commune filtrant</param>
        /// <returns></returns>
        public static CollectionCommuneComedec GetListeCommunesFromService(TypeService enumService, string search)
        {
            // The list is reloaded through ChargerXml on every call, and the matches are copied
            // into a new collection, leaving the loaded one untouched.
            CollectionCommuneComedec communes = ChargerXml();
            CollectionCommuneComedec retour = new CollectionCommuneComedec();

            // With no service filter, a commune is kept when its normalized current or former name
            // contains the normalized search; an empty or null search keeps every commune.
            // Example: the search etienne becomes ETIENNE, which SAINTETIENNE contains.
            if (enumService == TypeService.Aucun)
            {
                foreach (CommuneComedec c in communes)
                {
                    if ((string.IsNullOrEmpty(search) || CommuneComedec.GetNomCommunePourComparaison(c.NomCommuneEnrichi).Contains(  CommuneComedec.GetNomCommunePourComparaison( search)))
                        || (!string.IsNullOrEmpty(CommuneComedec.GetNomCommunePourComparaison(c.AncienNomCommuneEnrichi)) && CommuneComedec.GetNomCommunePourComparaison(c.AncienNomCommuneEnrichi).Contains(CommuneComedec.GetNomCommunePourComparaison(search)))
                        )
                        retour.Add(c);
                }
            }
            else
            {
            foreach (CommuneComedec c in communes)
            {
                // Each case first requires the matching service flag, then applies the same name
                // test as above; a TypeService value without a case here adds nothing.
                switch (enumService)
                {
                    case TypeService.ActesNaissance:
                        {
                            if (c.ActeNaissance)
                                if ( 
                                    (string.IsNullOrEmpty(search) || CommuneComedec.GetNomCommunePourComparaison(c.NomCommuneEnrichi).Contains(CommuneComedec.GetNomCommunePourComparaison(search))) 
                                    || (!string.IsNullOrEmpty(c.AncienNomCommuneEnrichi) && CommuneComedec.GetNomCommunePourComparaison(c.AncienNomCommuneEnrichi).Contains(CommuneComedec.GetNomCommunePourComparaison(search)))
                                    )
                                    retour.Add(c);
                        } break;
                    case TypeService.ActesMariage:
                        {
                            if (c.ActeMariage)
                                if (
                                    (string.IsNullOrEmpty(search) || CommuneComedec.GetNomCommunePourComparaison(c.NomCommuneEnrichi).Contains(CommuneComedec.GetNomCommunePourComparaison(search)))
                                    || (!string.IsNullOrEmpty(c.AncienNomCommuneEnrichi) && CommuneComedec.GetNomCommunePourComparaison(c.AncienNomCommuneEnrichi).Contains(CommuneComedec.GetNomCommunePourComparaison(search)))
                                    )
                                    retour.Add(c);
                        } break;
                    case TypeService.ActesDeces:
                        {
                            if (c.ActeDeces)
                                if (
                                    (string.IsNullOrEmpty(search) || CommuneComedec.GetNomCommunePourComparaison(c.NomCommuneEnrichi).Contains(CommuneComedec.GetNomCommunePourComparaison(search)))
                                    || (!string.IsNullOrEmpty(c.AncienNomCommuneEnrichi) && CommuneComedec.GetNomCommunePourComparaison(c.AncienNomCommuneEnrichi).Contains(CommuneComedec.GetNomCommunePourComparaison(search)))
                                    )
                                    retour.Add(c);
                        } break;
                }
            }
            }
            // An empty result, including one from a missing communes file, is reported as null
            // rather than as an empty collection, so callers must test for null.
            if (retour.Count > 0)
                return retour;
            else
                return null;
        }

        /// <summary>
        /// Charge la liste des communes Comedec depuis le fichier xml
        /// </summary>
            public static CollectionCommuneComedec ChargerXml()
            {
                string xml = CollectionCommuneComedec.GetFichierDesCommunes();
                CollectionCommuneComedec oBtdd = null;
                // When the static _communes collection is set, it is returned as is; otherwise the
                // file is read on every call. A missing file yields an empty collection, while a
                // file that cannot be opened or parsed throws to the caller.
                if (_communes == null)
                {
                    oBtdd = new CollectionCommuneComedec();
                    if (File.Exists(xml))
                    {
                        System.Xml.Serialization.XmlSerializer serialise = new System.Xml.Serialization.XmlSerializer(oBtdd.GetType());
                        using (Stream fsm = File.Open(xml, FileMode.Open, FileAccess.Read))
                        {
                            oBtdd = (CollectionCommuneComedec)serialise.Deserialize(fsm);
                        }
                    }
                }
                else
                    oBtdd = _communes;

                return oBtdd;
            }

        /// <summary>
        /// Shared collection that ChargerXml hands back instead of reading the file whenever it is
        /// not null.
        /// </summary>
        private static CollectionCommuneComedec _communes = null;

        public static void SauverXmlFromWebService(string fichierXml, ZalsaRen.WinNotaires.Planete.Services.CommuneComedecService.type_commune[] communes)
        {
            System.Collections.Generic.List<type_commune> lesCommunes = new System.Collections.Generic.List<type_commune>();
            // A null communes array throws ArgumentNullException from ToList before the file is
            // touched.
            lesCommunes = communes.ToList();
            System.Xml.Serialization.XmlSerializer serialise = new System.Xml.Serialization.XmlSerializer(lesCommunes.GetType());
            // FileMode.Create truncates an existing file, so each save replaces the whole list.
            // ChargerXml reads this output back as a CollectionCommuneComedec, which relies on the
            // XmlType type_commune and element names of CommuneComedec matching what is written
            // here.
            using (System.IO.Stream fsm = System.IO.File.Open(fichierXml, System.IO.FileMode.Create))
            {
                 serialise.Serialize(fsm, lesCommunes);
            }
        }

        public static string GetFichierDesCommunes()
        {
                string path = Ralbenex.WinNotaires.Data.ParametresBDD.RepertoireDesDonnees;
                // The file name is appended with no separator, so RepertoireDesDonnees must
                // already end with a directory separator.
                path = path + @"listeCommunesComedec.xml";
                return path;
        }

}

    /// <summary>
    /// One commune as stored in the communes file, with the service codes it accepts; its static
    /// members also refresh the file, look communes up and normalize names for comparison.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "type_commune")]
    public class CommuneComedec
    {
        [XmlElement("insee")]
        public string CodeInsee { get; set; }

        [XmlElement("departement")]
        public string CodeDepartement { get; set; }

        [XmlElement("ancien_nom_commune_enrichi")]
        public string AncienNomCommuneEnrichi { get; set; }

        [XmlElement("nom_commune_enrichi")]
        public string NomCommuneEnrichi { get; set; }

        /// <summary>
        /// Written as a services element wrapping one service element per code; the Acte flags and
        /// GetServicesCommune read these codes through GetTypeService.
        /// </summary>
        [XmlArray("services")]
        [XmlArrayItem("service")]
        public List<string> Services { get; set; }

        [XmlIgnore]
        public string CodeInseeAffiche
        {
            // Left-pads the INSEE code with zeros to five characters, so 1053 becomes 01053; a
            // longer code is left unchanged, and a null CodeInsee throws.
            get { return CodeInsee.PadLeft(5, '0'); }
        }
        [XmlIgnore]
        public string CodeDepartementAffiche
        {
            get { return CodeDepartement.PadLeft(5, '0'); }
        }

        [XmlIgnore]
        public bool ActeNaissance
        {
            get
            {
                // Returns true at the first code that GetTypeService maps to ActesNaissance;
                // ActeMariage and ActeDeces below run the same scan for their own types.
                foreach (string service in this.Services)
                {
                    TypeService type = GetTypeService(service);
                    if (type == TypeService.ActesNaissance)
                        return true;
                }
                return false;
            }
        }

        [XmlIgnore]
        public bool ActeMariage
        {
            get
            {
                foreach (string service in this.Services)
                {
                    TypeService type = GetTypeService(service);
                    if (type == TypeService.ActesMariage)
                        return true;
                }
                return false;
            }
        }

        [XmlIgnore]
        public bool ActeDeces
        {
            get
            {
                foreach (string service in this.Services)
                {
                    TypeService type = GetTypeService(service);
                    if (type == TypeService.ActesDeces)
                        return true;
                }
                return false;
            }
        }

        public CommuneComedec()
        {
            // Starting from an empty list means that a commune whose XML has no services element
            // answers false for each Acte flag instead of failing on a null list.
            Services = new List<string>();
        }


        /// <summary>
        /// Recuperation et mise à zero de la liste des communes
        /// </summary>
        /// <param name="bForceProxy"></param>
        /// <returns></returns>
        public static  bool RecupererListeCommuneComedec(bool bForceProxy)
        {
            // When bForceProxy is true, the fetch always goes through the Planete helper; when it
            // is false, the ServiceCommuneComedecViaPlanete ini setting decides.
            bool proxy = bForceProxy;
            if (!proxy)
                proxy = Ralbenex.WinNotaires.Data.ParametresIni.ServiceCommuneComedecViaPlanete;

            string xml = CollectionCommuneComedec.GetFichierDesCommunes();
            ZalsaRen.WinNotaires.Planete.Services.CommuneComedecService.type_commune[] communes;
            Boolean retour = false;

            // If either fetch throws, retour keeps its initial false and the catch sets communes
            // to null, so nothing is saved.
            try
            {
                if (proxy == false)
                {
                    Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Récupération liste communes comedec sans proxy ");
                    retour = RecupererListeCommuneComedecDirect(out  communes);
                }
                else
                {
                    Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Récupération liste communes comedec avec proxy ");
                    retour = ZalsaRen.WinNotaires.Planete.Services.Helper.RecupererListeCommuneComedec(out communes);
                }
            }
            catch (Exception e)
            {
                communes = null;
                Ralbenex.Common.LogWinnot.Log.ExceptionLogger.Info(@"Ralbenex.WinNotaires.Teleactes.Business.EtatCivil RecupererListeCommuneComedec erreur lors de l'appel webservice  : ", e);
            }

            // Only a successful fetch with a non-null array rewrites the file.
            // SauverXmlFromWebService runs outside any try, so a write error propagates to the
            // caller. An empty array returned with a true result writes an empty list.
            if (retour == true && communes != null)
            {
                Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.CollectionCommuneComedec.SauverXmlFromWebService(xml, communes);
                Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Sauvegarde de la liste des communes dans le fichier " + System.DateTime.Now.ToShortDateString());
                try
                {
                    // Stamping today's date is what lets GetServicesCommune skip the download for
                    // the rest of the day. A failure here is only logged, so the next lookup
                    // downloads again.
                    Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatcivilParam param = Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatcivilParam.Current;
                    param.DateServiceCommuneComedec = DateTime.Now.Date;
                    param.Save();
                }
                catch(Exception e)
                {
                    Ralbenex.Common.LogWinnot.Log.ExceptionLogger.Info(@"Ralbenex.WinNotaires.Teleactes.Business.EtatCivil RecupererListeCommuneComedec (sauvegarde paramètre)  : ", e);
                }
            }
            return retour;
        }

        /// <summary>
        /// Appelle le service planete pour mettre à jour les communes, puis controle si le service est disponible pour la commmune demandee
        /// <param name="codeInsee"></param>
        /// <param name="nomCommune"></param>
        /// <param name="departement"></param>
        /// <param name="libelleCommuneComedec"></param>
        /// <param name="acteNaissance"></param>
        /// <param name="acteMariage"></param>
        /// <param name="acteDeces"></param>
        /// </summary>
        public static bool GetServicesCommune(string codeInsee, string nomCommune, string departement, out string libelleCommuneComedec, out bool acteNaissance, out bool acteMariage, out bool acteDeces)
        {
            // The out values are set first, so every false return leaves all three flags false and
            // the label empty.
            acteNaissance = false;
            acteMariage = false;
            acteDeces = false;
            libelleCommuneComedec = "";

            Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Interrogation nécessaire de la liste des communes comedec ? " + System.DateTime.Now.ToShortDateString());

            // The list is refreshed only when today is strictly after the stored date: a date
            // stored yesterday triggers a download, one stored today does not. A failed refresh is
            // logged, and the lookup goes on with whatever file is already there.
            if (System.DateTime.Now.Date > Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatcivilParam.Current.DateServiceCommuneComedec)
            {
                if (!RecupererListeCommuneComedec(false))
                    Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Impossible de mettre à jour le fichier des communes comedec " + System.DateTime.Now.ToShortDateString());
            }

            CollectionCommuneComedec communes = CollectionCommuneComedec.ChargerXml();
            if (communes != null && communes.Count >= 1)
            {
                // Find matches on departement and the normalized nomCommune, accepting a former
                // name as well as the current one.
                CommuneComedec commune = communes.Find(communes, codeInsee, nomCommune, departement);
                // A commune that is found but has no service codes is reported as false, just like
                // an unknown commune.
                if (commune != null && commune.Services != null && commune.Services.Count >= 1)
                {
                    libelleCommuneComedec = commune.NomCommuneEnrichi;
                    // Each recognized code sets its flag and unknown codes are ignored, so the
                    // method can return true with all three flags false when none of the codes is
                    // recognized.
                    foreach (var service in commune.Services)
                    {
                        TypeService type = GetTypeService(service);
                        if (type == TypeService.ActesNaissance)
                            acteNaissance = true;
                        else if (type == TypeService.ActesMariage)
                            acteMariage = true;
                        else if (type == TypeService.ActesDeces)
                            acteDeces = true;
                    }
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        public static string GeNomCommuneFromCodeInsee(string codeInsee)
        {
            try
            {
                CollectionCommuneComedec communes = CollectionCommuneComedec.ChargerXml();
                // At least two communes are required here: with one or none, the method skips the
                // search and returns string.Empty.
                if (communes != null && communes.Count > 1)
                {
                    // List.Find with a predicate compares CodeInsee as raw strings, so 1053 and
                    // 01053 do not match; the first commune with an equal code wins.
                    CommuneComedec commune = communes.Find(delegate(CommuneComedec cm)
                    {
                        if (cm.CodeInsee == codeInsee)
                            return true;
                        return false;
                    });

                    if (commune != null)
                        return commune.NomCommuneEnrichi;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                Ralbenex.Common.LogWinnot.Log.ExceptionLogger.Info(@"GeNomCommuneFromCodeInsee : ", e);
            }
            // Reached for an unknown code, for a list with fewer than two communes, or after a
            // logged exception.
            return string.Empty;
        }

        /// <summary>
        /// Recupere le type de service enum
        /// </summary>
        /// <param name="service"></param>
        /// <returns></returns>
        private static TypeService GetTypeService(string service)
        {
            // Exact, case-sensitive comparison against the three known codes; any other value,
            // null included, maps to Aucun.
            if (service == "NOT:VAN")
                return TypeService.ActesNaissance;
            else if (service == "NOT:VAM")
                return TypeService.ActesMariage;
            else if (service == "NOT:VAD")
                return TypeService.ActesDeces;
            else
                return TypeService.Aucun;
        }

        private string GetCodeInseeFormate(string code)
        {
            // Pads to five digits like CodeInseeAffiche; GetCodeDepartementFormate pads to three,
            // so 67 becomes 067.
            return code.PadLeft(5, '0');
        }
        private static string GetCodeDepartementFormate(string code)
        {
            return code.PadLeft(3, '0');
        }


        /// <summary>
        /// permettant de supprimer les informations inutiles dans le nom de la commune pour une recherche plus efficace dans WinNotaires.
        /// </summary>
        /// <param name="commune"></param>
        /// <returns></returns>
        public static string GetNomCommunePourComparaison( string commune)
        {
            // Null or empty input is returned unchanged. Otherwise spaces, apostrophes and hyphens
            // are removed, accents are stripped, and the text is uppercased and passed to
            // GetNomCommuneSansTexteArrondissement. Example: Saint-Étienne gives SaintÉtienne,
            // then SaintEtienne, then SAINTETIENNE, which has no digit and stays as is.
            string res = string.IsNullOrEmpty(commune) ? commune : SupprimerAccents(commune.Replace(" ", "").Replace("'", "").Replace("-", "")).ToUpper();
            return GetNomCommuneSansTexteArrondissement(res);
        }

        /// <summary>
        /// Le principe de la fonction est de trouver le dernier chiffre et de ne récupérer que celui-ci 
        /// et tous les caractères avant. 
        /// Pour cela il faut récupérer l'index du premier chiffre et de sa copie
        /// 'Vendenheim Urbanisme - Haguenau5 23' avec comme index de départ å 23 est 
        /// recopié 'Vendenheim Urbanisme - Haguenau5'
        /// D'autre part, il ne faut pas prendre en comptes les chiffres à la fin du mot si il y en a
        /// </summary>
        /// <param name="commune">Commune concernée</param>
        /// <returns>Le Nom de la commune sans écriture inutile</returns>
        private static string GetNomCommuneSansTexteArrondissement(string commune)
        {
            string res = commune;
            if (!String.IsNullOrEmpty(commune))
            {
                char[] arrayTable = "0123456789".ToCharArray();
                // Index of the last digit, or -1 when there is none; with -1, neither the cut nor
                // the zero loop runs.
                int indexDernierChiffre = res.LastIndexOfAny(arrayTable);

                // Everything after the last digit is dropped; a digit at index 0 leaves the text
                // uncut.
                if (indexDernierChiffre > 0 && indexDernierChiffre < res.Length)
                    res = res.Substring(0, indexDernierChiffre + 1);
                int indexOtizero = res.IndexOf("0");
                // Removes each 0 standing before the last digit, recomputing both indexes after
                // every removal. Example: PARIS05EME is cut to PARIS05; the 0 at index 5 precedes
                // the last digit at index 6 and is removed, giving PARIS5. A 0 that is itself the
                // last digit, as in ARR10, is kept.
                while (indexOtizero >= 0 && indexOtizero < indexDernierChiffre)
                {
                    res = res.Substring(0, indexOtizero) + res.Substring(indexOtizero + 1);
                    indexDernierChiffre = res.LastIndexOfAny(arrayTable);
                    indexOtizero = res.IndexOf("0");
                }
            }
            return res;
        }

        public static string SupprimerAccents(string text)
        {
            // Decomposes to FormD so that an accented letter becomes a base letter plus combining
            // marks, drops every NonSpacingMark, then recomposes to FormC, so é becomes e. A null
            // text throws, which GetNomCommunePourComparaison avoids by testing for empty first.
            var normalizedString = text.Normalize(NormalizationForm.FormD);
            var stringBuilder = new StringBuilder();

            foreach (var c in normalizedString)
            {
                var unicodeCategory = System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c);
                if (unicodeCategory != System.Globalization.UnicodeCategory.NonSpacingMark)
                {
                    stringBuilder.Append(c);
                }
            }

            return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Certificate policy that accepts a server certificate only when the reported problem code
        /// is zero, and rejects it for any other code.
        /// </summary>
        public class TrustAllCertificatePolicyDirect : System.Net.ICertificatePolicy
        {
            public TrustAllCertificatePolicyDirect()
            {
            }

            public bool CheckValidationResult(ServicePoint sp, System.Security.Cryptography.X509Certificates.X509Certificate cert, WebRequest req, int problem)
            {
                return problem == 0;
            }
        }

        /// <summary>
        /// Recupere la liste des communes Comedc directement sans passer par planete
        /// </summary>
        /// <param name="communes"></param>
        /// <returns></returns>
        public static bool RecupererListeCommuneComedecDirect(out ZalsaRen.WinNotaires.Planete.Services.CommuneComedecService.type_commune[] communes)
        {
            Boolean retour = false;
            try
            {
                Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Appel de la Récupération des communes Comedec (RecupererListeCommuneComedecDirect) ");
                // ServicePointManager.CertificatePolicy is process-wide, so this policy stays in
                // force for every later request in the process, not just this call.
                System.Net.ServicePointManager.CertificatePolicy = new TrustAllCertificatePolicyDirect();

                // Assigned before the call so the out parameter is defined on every return; it
                // stays null when liste_communes throws.
                communes = null;
                using (ZalsaRen.WinNotaires.Planete.Services.CommuneComedecService.communes cc = new ZalsaRen.WinNotaires.Planete.Services.CommuneComedecService.communes())
                {
                    try
                    {

                        // The address comes from the CommuneService application setting; a missing
                        // or empty setting falls back to the built-in default address.
                        cc.Url = System.Configuration.ConfigurationManager.AppSettings["CommuneService"];
                        if (string.IsNullOrEmpty(cc.Url))
                            cc.Url = "http://production.ws-communes.real.notaires.fr/services/wscommunes";

                        Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Récupération des communes Comedec via url: " + cc.Url);

                        string codeRetour, message;

                        string ret = cc.liste_communes("NOT", "1", out codeRetour, out message, out communes);

                        Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Fin Récupération des communes Comedec via url: " + cc.Url);

                        // Status 0 is a technical error and leaves retour false. Status 1 means an
                        // empty list and status 2 a filled list, and both return true; for status
                        // 2, message is logged as the list size. Any other status returns false.
                        switch (ret)
                        {
                            case "0":
                                Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Erreur technique lors de la récupération des communes Comedec.(RecupererListeCommuneComedecDirect)" + Environment.NewLine + cc.Url);
                        break;
                        case "1":
                                Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("ALERTE Liste vide lors de la récupération des communes Comedec.(RecupererListeCommuneComedecDirect)" + Environment.NewLine + cc.Url);
                                retour = true;
                        break;
                        case "2":
                                Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Récupération des communes Comedec (RecupererListeCommuneComedecDirect) -  taille de la liste : " + message + Environment.NewLine + cc.Url);
                                retour = true;
                        break;
                        default:
                                Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Récupération des communes Comedec : Code retour non déterminé");
                        break;
                    }
                    }
                    catch (SoapException e)
                    {
                        // Soap, web and other exceptions are only logged, by type, leaving retour
                        // false for the caller.
                        Ralbenex.Common.LogWinnot.Log.ExceptionLogger.Info(@"Ralbenex.WinNotaires.Teleactes.Business.EtatCivil RecupererListeCommuneComedecDirect (SoapException) : ", e);
                    }

                    catch (WebException e)
                    {
                        Ralbenex.Common.LogWinnot.Log.ExceptionLogger.Info(@"Ralbenex.WinNotaires.Teleactes.Business.EtatCivil RecupererListeCommuneComedecDirect (WebException) : ", e);
                    }

                    catch (Exception e)
                    {
                        Ralbenex.Common.LogWinnot.Log.ExceptionLogger.Info(@"Ralbenex.WinNotaires.Teleactes.Business.EtatCivil RecupererListeCommuneComedecDirect (Exception) : ", e);
                    }
                }
            }
            finally
            {
            }
            return retour;
        }
    }

}
