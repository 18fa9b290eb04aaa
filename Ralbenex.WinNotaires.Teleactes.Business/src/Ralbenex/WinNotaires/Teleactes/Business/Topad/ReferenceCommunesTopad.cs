namespace Ralbenex.WinNotaires.Teleactes.Business.Topad {

    using Ralbenex.Common.LogWinnot;
    using static Ralbenex.Common.LogWinnot.Log;
    using Ralbenex.WinNotaires.Data;
    using ZalsaRen.Common.Xml;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;

    [XmlType(AnonymousType = true, Namespace = "http://communes.topad.teleactes.copernic.finances.gouv.fr"), XmlRoot("communes", Namespace = "http://communes.topad.teleactes.copernic.finances.gouv.fr", IsNullable = false), Serializable, DesignerCategory("code")]
    public class CommunesTopad {
        [XmlElement("commune")]
        public List<communesCommune> commune { get; set; }

        public static CommunesTopad ChargerXml() {
            CommunesTopad liste = null;
            try {
                string fichierComedecTopad = GetFichierDesCommunesTopad();
                System.Xml.Linq.XDocument xElem = System.Xml.Linq.XDocument.Load(fichierComedecTopad);

                liste = XmlSerialization.LoadFromFile<CommunesTopad>(fichierComedecTopad, false);
            } catch (Exception exc) {
                ExceptionLogger.Info("Erreur lors de la sauvegarde du fichier Xml Topad", exc);
            }
            return liste;
        }

        public static communesCommune SearchCodeCommune(CommunesTopad listCommuneTopad, string codeInsee) {
            if (DebugTools.IsTraceActive) WinnotIniLogger.Info("search commune xml code insee : " + codeInsee + DebugTools.GetChronoElapsedTime());
            communesCommune commune = null;
            if (listCommuneTopad == null) listCommuneTopad = ChargerXml();
            if (listCommuneTopad != null) {
                commune = listCommuneTopad.commune.Find(t => t.CodeInsee == codeInsee);
            }
            if (DebugTools.IsTraceActive) WinnotIniLogger.Info("fin search commune xml code insee : " + codeInsee + DebugTools.GetChronoElapsedTime());
            return commune;
        }

        public static bool SauverXml(CommunesTopad communes, string repertoire, string nomFichier = "communesTopad.xml") {
            bool isSave = true;
            if (communes == null || communes.commune.Count <= 0) { return false; };
            if (string.IsNullOrEmpty(repertoire)) {
                repertoire = ParametresIni.RepertoireTemporaire;
            }
            try {
                repertoire = Path.Combine(repertoire, nomFichier);
                System.Xml.Serialization.XmlSerializer writer = new
                System.Xml.Serialization.XmlSerializer(communes.GetType());
                using (StreamWriter file = new StreamWriter(repertoire)) {
                    writer.Serialize(file, communes);
                }
            } catch (Exception exc) {
                ExceptionLogger.Info("Erreur lors de la sauvegarde du fichier Xml Topad", exc);
                isSave = false;
            }
            return isSave;
        }

        public static string GetFichierDesCommunesTopad() {
            string fichierComedecTopad = string.Empty;
            try {
                fichierComedecTopad = Path.Combine(ParametresIni.RepertoireDesDonnees, "TopadRef");
                fichierComedecTopad = Path.Combine(fichierComedecTopad, "fichierCommunes.xml");
            } catch (Exception exc) {
                ExceptionLogger.Info("Erreur lors de gestion du repertoire du fichier Xml communes Topad", exc);
                fichierComedecTopad = string.Empty;
            }
            return fichierComedecTopad;
        }
        #region controle de validité des fichiers.
        public static bool FichiersValid() {
            bool isValid = true;
            return isValid;
        }
        #endregion
            public string date_validite {
            get;
            set;
        }
    }


    [XmlType(AnonymousType = true, Namespace = "http://communes.topad.teleactes.copernic.finances.gouv.fr"), Serializable, DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    public class communesCommune {
        private string _code_dep = string.Empty;
        private string _code_com = string.Empty;

        [XmlIgnore()]
        public string CodeInsee {
            get { return this._code_dep.Trim() + this.code_com.Trim(); }
        }
        
        
        public string code_dep {
            get { return this._code_dep; }
            set { this._code_dep = value; }
        }

        public string code_com {
            get { return this._code_com; }
            set { this._code_com = value; }
        }

        private string _lib_com = null;
        public string lib_com {
            get { return this._lib_com; }
            set { this._lib_com = value; }
        }

        [XmlElement("sages")]
        public List<communesCommuneSages> sages { get; set; }

        [XmlElement("codePostaux")]
        public List<communesCommuneCodePostaux> codePostaux { get; set; }
    }


    [XmlType(AnonymousType = true, Namespace = "http://communes.topad.teleactes.copernic.finances.gouv.fr"), Serializable(), DesignerCategory("code")]
    public class communesCommuneSages {
        private string _code_sages;

        public string code_sages {
            get { return this._code_sages; }
            set { this._code_sages = value; }
        }
    }


    [XmlType(AnonymousType = true, Namespace = "http://communes.topad.teleactes.copernic.finances.gouv.fr"), Serializable, DesignerCategory("code")]
    public class communesCommuneCodePostaux {
        private string _codePostal;

        public string codePostal {
            get { return this._codePostal; }
            set { this._codePostal = value; }
        }
    }


}
