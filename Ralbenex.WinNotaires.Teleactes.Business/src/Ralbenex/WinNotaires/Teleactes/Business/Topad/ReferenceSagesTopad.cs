/*
 * Maps the services reference XML (root services, a date_validite value, then repeated service
 * elements) to objects keyed by code_sages, each carrying a type, a label, and IBAN and BIC
 * fields. ChargerXml reads TopadRef\fichierServices.xml under the data directory through
 * GetFichierSagesTopad. SearchCodeSages finds one service by its code and loads the file itself
 * when handed null. SauverXml serializes a list to a file of the caller's choosing. Errors are
 * logged and turned into null, an empty string or false, never rethrown.
 */
namespace Ralbenex.WinNotaires.Teleactes.Business.Topad {
    using Ralbenex.Common.LogWinnot;
    using static Ralbenex.Common.LogWinnot.Log;
    using Ralbenex.WinNotaires.Data;
    using ZalsaRen.Common.Xml;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Xml.Serialization;

    [XmlType(AnonymousType = true, Namespace = "http://services.topad.teleactes.copernic.finances.gouv.fr"), XmlRoot("services", Namespace = "http://services.topad.teleactes.copernic.finances.gouv.fr", IsNullable = false), Serializable()]
    [DesignerCategory("code")]
    public class SagesTopad {

        /// <summary>
        /// Any failure, whether an empty path, a missing file, malformed XML or a deserialization
        /// error, is logged and yields null, so callers must check the result.
        /// </summary>
        public static SagesTopad ChargerXml() {
            SagesTopad sagesTopad = null;
            try {
                string fichierSagesTopad = GetFichierSagesTopad();
                System.Xml.Linq.XDocument xElem = System.Xml.Linq.XDocument.Load(fichierSagesTopad);


                sagesTopad = XmlSerialization.LoadFromFile<SagesTopad>(fichierSagesTopad, false);
            } catch (Exception exc) {
                ExceptionLogger.Info("Erreur lors de la sauvegarde du fichier Xml sages Topad", exc);
            }
            return sagesTopad;
        }
        /// <summary>
        /// predicat pour la recherche
        /// </summary>
        /// <param name="serviceSages"></param>
        /// <param name="search"></param>
        bool PredicatDeRecherche(servicesService serviceSages, string search) {
            // Plain string equality: true only on an exact, case-sensitive match, and two null
            // codes also count as equal.
            if (serviceSages.code_sages == search) return true;
                return false;
        }
        public static servicesService SearchCodeSages(SagesTopad listSages, string codeSages) {
            servicesService sages = null;
            // Passing null rereads and deserializes the whole file on every call, so repeated
            // lookups should share one loaded SagesTopad.
            if (listSages == null) listSages = ChargerXml();
            if (listSages != null) {
                // Returns the first service whose code_sages equals codeSages exactly, or null if
                // none matches; a difference in case or surrounding whitespace makes the lookup
                // miss.
                sages = listSages.service.Find(t => t.code_sages == codeSages);
            }
            return sages;
        }

        public static bool SauverXml(SagesTopad sages, string repertoire, string nomFichier = "sagesTopad.xml") {
            bool isSave = true;
            // A null object is refused, but one with no service entries is still written.
            if (sages == null) { return false; };
            if (string.IsNullOrEmpty(repertoire)) {
                repertoire = ParametresIni.RepertoireTemporaire;
            }
            try {
                // With the defaults this becomes the temporary directory joined with
                // sagesTopad.xml; an existing file of that name is replaced.
                repertoire = Path.Combine(repertoire, nomFichier);
                System.Xml.Serialization.XmlSerializer writer = new
                    System.Xml.Serialization.XmlSerializer(sages.GetType());
                using (StreamWriter file = new StreamWriter(repertoire)) {
                    writer.Serialize(file, sages);
                }
            } catch (Exception exc) {
                // Any failure, for example a directory that does not exist, is logged and reported
                // to the caller as false.
                ExceptionLogger.Info("Erreur lors de la sauvegarde du fichier Xml sages Topad", exc);
                isSave = false;
            }
            return isSave;
        }

        public static string GetFichierSagesTopad() {
            string fichierSagesTopad = string.Empty;
            try {
                fichierSagesTopad = Path.Combine(ParametresIni.RepertoireDesDonnees, "TopadRef");
                // Path is RepertoireDesDonnees\TopadRef\fichierServices.xml; whether the file
                // exists is left to the loader.
                fichierSagesTopad = Path.Combine(fichierSagesTopad, "fichierServices.xml");
            } catch (Exception exc) {
                ExceptionLogger.Info("Erreur lors de gestion du repertoire du fichier Xml sages Topad", exc);
                // An empty path makes the next ChargerXml call fail and return null.
                fichierSagesTopad = string.Empty;
            }
            return fichierSagesTopad;
        }
        /// <summary>
        /// Kept as a raw string: nothing here parses or checks the validity date.
        /// </summary>
        public string date_validite {
            get {
                return this._date_validite;
            }
            set {
                this._date_validite = value;
            }
        }

        /// <summary>
        /// Each service element sits directly under the root, with no wrapper element; the list
        /// stays null until it is set or deserialized.
        /// </summary>
        [XmlElement("service")]
        public List<servicesService> service {
            get {
                return this._service;
            }
            set {
                this._service = value;
            }
        }

        private string _date_validite = null;
        private List<servicesService> _service = null;


    }

    /// <summary>
    /// One service entry; every field is a string that stays null when its element is absent from
    /// the file.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://services.topad.teleactes.copernic.finances.gouv.fr"), Serializable(), DesignerCategory("code")]
    public class servicesService {

        public string type_service {
            get {
                return this._type_service;
            }
            set {
                this._type_service = value;
            }
        }

        public string code_sages {
            get {
                return this._code_sages;
            }
            set {
                this._code_sages = value;
            }
        }

        public string libelle_service {
            get {
                return this._libelle_service;
            }
            set {
                this._libelle_service = value;
            }
        }

        public string iban_demat {
            get {
                return this._iban_demat;
            }
            set {
                this._iban_demat = value;
            }
        }

        public string code_bic_demat {
            get {
                return this._code_bic_demat;
            }
            set {
                this._code_bic_demat = value;
            }
        }

        private string _type_service = null;
        private string _code_sages = null;
        private string _libelle_service = null;
        private string _iban_demat = null;
        private string _code_bic_demat = null;
    }
}
