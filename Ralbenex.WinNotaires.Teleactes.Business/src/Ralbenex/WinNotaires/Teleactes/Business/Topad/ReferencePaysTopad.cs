/*
 * Maps the country reference XML (root payss, repeated pays elements with code and libelle) to
 * objects, loads it from TopadRef\fichierPays.xml under the data directory, looks a country up by
 * code and writes a list back to a chosen file. ChargerXml gets its path from
 * GetFichierDesPaysTopad. SearchCodePays calls ChargerXml itself when given no list, so code that
 * looks up several countries should load once and pass the result in. Failures are logged and
 * turned into null, an empty string or false rather than thrown.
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

    [XmlType(AnonymousType = true, Namespace = "http://payss.topad.teleactes.copernic.finances.gouv.fr"), XmlRoot("payss", Namespace = "http://payss.topad.teleactes.copernic.finances.gouv.fr", IsNullable = false), Serializable()]
    [DesignerCategory("code")]
    public class PaysTopad {

        /// <summary>
        /// Returns null when the path is empty, the file is missing or unreadable, or its content
        /// does not deserialize; the exception is only logged, so callers must test the result.
        /// </summary>
        public static PaysTopad ChargerXml() {
            PaysTopad paysTopad = null;
            try {
                string fichierSagesTopad = GetFichierDesPaysTopad();
                System.Xml.Linq.XDocument xElem = System.Xml.Linq.XDocument.Load(fichierSagesTopad);

                paysTopad = XmlSerialization.LoadFromFile<PaysTopad>(fichierSagesTopad, false);
            } catch (Exception exc) {
                ExceptionLogger.Info("Erreur lors de la sauvegarde du fichier Xml Pays Topad", exc);
            }
            return paysTopad;
        }

        /// <summary>
        /// predicat pour la recherche
        /// </summary>
        /// <param name="pays"></param>
        /// <param name="search"></param>
        bool PredicatDeRecherche(payssPays pays, string search) {
            if (pays.code == search) return true;
            return false;
        }
        public static payssPays SearchCodePays(PaysTopad listPaysTopad, string codePays) {
            payssPays pays = null;
            // A null list triggers a full read of the file; if that load fails too, the search
            // returns null just as for an unknown code.
            if (listPaysTopad == null) listPaysTopad = ChargerXml();
            if (listPaysTopad != null) {
                // Matching is exact and case-sensitive: "fr" does not find "FR", and surrounding
                // spaces make a code miss. With duplicate codes, Find returns the first one in
                // file order.
                pays = listPaysTopad.Items.Find(t => t.code == codePays);
            }
            return pays;
        }

        public static bool SauverXml(PaysTopad pays, string repertoire, string nomFichier = "paysTopad.xml") {
            bool isSave = true;
            // Only a null object is refused; one whose Items is empty or null is still written,
            // giving a file with just the root element.
            if (pays == null) { return false; };
            if (string.IsNullOrEmpty(repertoire)) {
                repertoire = ParametresIni.RepertoireTemporaire;
            }
            try {
                // repertoire now holds the full file path, for example the temporary directory
                // joined with paysTopad.xml when neither a directory nor a name is given; an
                // existing file there is overwritten.
                repertoire = Path.Combine(repertoire, nomFichier);
                System.Xml.Serialization.XmlSerializer writer = new
                System.Xml.Serialization.XmlSerializer(pays.GetType());
                using (StreamWriter file = new StreamWriter(repertoire)) {
                    writer.Serialize(file, pays);
                }
            } catch (Exception exc) {
                // Any error, such as a missing directory or denied access, is logged and reported
                // to the caller as false.
                ExceptionLogger.Info("Erreur lors de la sauvegarde du fichier Xml pays Topad", exc);
                isSave = false;
            }
            return isSave;
        }

        public static string GetFichierDesPaysTopad() {
            string fichierSagesTopad = string.Empty;
            try {
                // Gives RepertoireDesDonnees\TopadRef\fichierPays.xml; whether the file exists is
                // not checked here.
                fichierSagesTopad = Path.Combine(ParametresIni.RepertoireDesDonnees, "TopadRef");
                fichierSagesTopad = Path.Combine(fichierSagesTopad, "fichierPays.xml");
            } catch (Exception exc) {
                ExceptionLogger.Info("Erreur lors de gestion du repertoire du fichier Xml pays Topad", exc);
                // The empty path makes the next ChargerXml call fail in turn and return null.
                fichierSagesTopad = string.Empty;
            }
            return fichierSagesTopad;
        }
        /// <summary>
        /// Each pays element sits directly under the root, with no element wrapping the list.
        /// </summary>
        [XmlElement("pays")]
        public List<payssPays> Items {
            get { return this.itemsField; }
            set { this.itemsField = value; }
        }
        private List<payssPays> itemsField = null;
    }


    [XmlType(AnonymousType = true, Namespace = "http://payss.topad.teleactes.copernic.finances.gouv.fr"), Serializable(), DesignerCategory("code")]
    public class payssPays {
        private string _code = null;

        public string code {
            get { return this._code; }
            set { this._code = value; }
        }

        private string _libelle = null;
        public string libelle {
            get { return this._libelle; }
            set { this._libelle = value; }
        }
    }
}
