using System;
using System.Xml;
using Ralbenex.WinNotaires.Teleactes.Common.XML;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Business.Retour
{
    /// <summary>
    /// Représente les informations des avis d'opérer
    /// </summary>
    internal class DataAO
    {
        #region Propriétés        

        /// <summary>
        /// Retourne ou définit le TypeAO
        /// </summary>
        public string TypeAO
        {
            get { return _typeAO; }
            set { _typeAO = value; }
        }

        /// <summary>
        /// Retourne ou définit le Montant
        /// </summary>
        public string Montant
        {
            get { return _montant; }
            set { _montant = value; }
        }

        /// <summary>
        /// Retourne ou définit le Libelle
        /// </summary>
        public string Libelle
        {
            get { return _libelle; }
            set { _libelle = value; }
        }

        /// <summary>
        /// Retourne ou définit le RefExterne
        /// </summary>
        public string RefExterne
        {
            get { return _refExterne; }
            set { _refExterne = value; }
        }

        /// <summary>
        /// Retourne ou définit le Banque
        /// </summary>
        public string Banque
        {
            get { return _banque; }
            set { _banque = value; }
        }

        /// <summary>
        /// Retourne ou définit le Guichet
        /// </summary>
        public string Guichet
        {
            get { return _guichet; }
            set { _guichet = value; }
        }

        /// <summary>
        /// Retourne ou définit le Compte
        /// </summary>
        public string Compte
        {
            get { return _compte; }
            set { _compte = value; }
        }

        /// <summary>
        /// Retourne ou définit le Domiciliation
        /// </summary>
        public string Domiciliation
        {
            get { return _domiciliation; }
            set { _domiciliation = value; }
        }

        /// <summary>
        /// Retourne ou définit le CleRIB
        /// </summary>
        public string CleRIB
        {
            get { return _cleRIB; }
            set { _cleRIB = value; }
        }

        /// <summary>
        /// Retourne ou définit le NumeroAO
        /// </summary>
        public string NumeroAO
        {
            get { return _numeroAO; }
            set { _numeroAO = value; }
        }


        /// <summary>
        /// Retourne ou définit l'etat du virement
        /// </summary>
        public EtatVirement EtatVirement
        {
            get { return _etatVirement; }
            set { _etatVirement = value; }
        }

        /// <summary>
        /// Retourne ou définit le type
        /// </summary>
        public TypeFlux TypeFlux
        {
            get { return _typeFlux; }
            set { _typeFlux = value; }
        }
        #endregion Propriétés

        #region Attributs
        /// <summary>
        /// Le type AO
        /// </summary>
        private string _typeAO;

        /// <summary>
        /// Le montant
        /// </summary>
        private string _montant;

        /// <summary>
        /// Le libellé
        /// </summary>
        private string _libelle;
        
        /// <summary>
        /// La date du virement
        /// </summary>
        public DateTime DateVirement;

        /// <summary>
        /// La reférence externe
        /// </summary>
        private string _refExterne;

        /// <summary>
        /// La banque
        /// </summary>
        private string _banque;

        /// <summary>
        /// Le guichet
        /// </summary>
        private string _guichet;

        /// <summary>
        /// Le compte bancaire
        /// </summary>
        private string _compte;

        /// <summary>
        /// La domiciliation
        /// </summary>
        private string _domiciliation;

        /// <summary>
        /// La cléRIB
        /// </summary>
        private string _cleRIB;

        /// <summary>
        /// Le numeroAO
        /// </summary>
        private string _numeroAO;

        public string PathRelative = string.Empty;

        /// <summary>
        /// Le type de flux
        /// </summary>
        private TypeFlux _typeFlux = TypeFlux.NOTAIRE;
     
        #endregion Attributs

        /// <summary>
        /// L'etat du virement (envoye)
        /// </summary>
        private EtatVirement _etatVirement = EtatVirement.Envoyee;

        #region Méthodes
        /// <summary>
        /// Traiter les données Xml du fichier retour AO
        /// </summary>
        /// <param name="xmlDoc">le document Xml</param>
        /// <param name="nsmgr">le namespace</param>
        /// <returns>les données traitées</returns>
        internal static DataAO GetDataAo(XmlDocument xmlDoc, XmlNamespaceManager nsmgr)
        {
            DataAO dataAO = new DataAO();

            // The raw XML text is searched for this namespace. When it is present, the root
            // AVOPERE element is matched with the ao prefix; otherwise it is matched without a
            // prefix. Both branches read the same fields, so any new field must be added to both.
            if (xmlDoc.OuterXml.ContainsIgnoreCase("elements.schema.notaire.edi.icdc.fr"))
            {
                // The transfer type is read from the ETAT element of REFVIRT.
                dataAO.TypeAO = XMLHelper.GetXMLElementValue(xmlDoc, "//ao:AVOPERE/edity:VIREMENT/edity:REFVIRT/edity:ETAT", nsmgr);
                dataAO.Montant = XMLHelper.GetXMLElementValue(xmlDoc, "//ao:AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:MNTO", nsmgr);
                XmlNodeList libs = xmlDoc.SelectNodes("//ao:AVOPERE/edity:VIREMENT/edity:LIBS/edity:LIB/edity:TXTLIB", nsmgr);
                string libelle = string.Empty;
                // Every TXTLIB line is appended in document order with no separator. If there are
                // no nodes, the label stays empty rather than null, which keeps the filter and the
                // truncation below from failing.
                foreach (XmlNode lib in libs)
                    libelle += lib.InnerText;
                dataAO.Libelle = libelle;
                // DateVirement is a field rather than a property so it can be passed as an out
                // argument. If the date is missing or cannot be parsed, TryParse sets it to
                // DateTime.MinValue.
                DateTime.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, "//ao:AVOPERE/edity:VIREMENT/edity:DTEFFET", nsmgr), out dataAO.DateVirement);
                dataAO.RefExterne = XMLHelper.GetXMLElementValue(xmlDoc, "//ao:AVOPERE/edity:VIREMENT/edity:REFVIRT/edity:IDCLT", nsmgr);
                // The bank code is lowercased with the French culture. The branch code and the
                // bank name below are treated the same way.
                dataAO.Banque = XMLHelper.GetXMLElementValue(xmlDoc, "//ao:AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CBQ", nsmgr).ToLower(Constantes.FR_CULTURE);
                dataAO.Guichet = XMLHelper.GetXMLElementValue(xmlDoc, "//ao:AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CGU", nsmgr).ToLower(Constantes.FR_CULTURE);
                dataAO.Compte = XMLHelper.GetXMLElementValue(xmlDoc, "//ao:AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CPT", nsmgr).Trim();
                dataAO.Domiciliation = XMLHelper.GetXMLElementValue(xmlDoc, "//ao:AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:NomBq", nsmgr).ToLower(Constantes.FR_CULTURE);
                dataAO.CleRIB = XMLHelper.GetXMLElementValue(xmlDoc, "//ao:AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CLERIB", nsmgr).Trim();
                dataAO.NumeroAO = XMLHelper.GetXMLElementValue(xmlDoc, "//ao:AVOPERE/edity:VIREMENT/edity:REFVIRT/edity:CODE/edity:REFCLT", nsmgr).Trim();
                // When IDCLT is empty, the client reference is taken from the start of REFCLT,
                // without its last 7 characters. For example, "ABC1234567" gives "abc". This must
                // run before NumeroAO is cut to its last 7 characters below, or the leading part
                // would be lost.
                if (string.IsNullOrEmpty(dataAO.RefExterne) && dataAO.NumeroAO.Length > 7)
                    dataAO.RefExterne = dataAO.NumeroAO.Substring(0, dataAO.NumeroAO.Length - 7).ToLower(Constantes.FR_CULTURE);
            }
            else
            {
                dataAO.TypeAO = XMLHelper.GetXMLElementValue(xmlDoc, "//AVOPERE/edity:VIREMENT/edity:REFVIRT/edity:ETAT", nsmgr);
                dataAO.Montant = XMLHelper.GetXMLElementValue(xmlDoc, "//AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:MNTO", nsmgr);
                XmlNodeList libs = xmlDoc.SelectNodes("//AVOPERE/edity:VIREMENT/edity:LIBS/edity:LIB/edity:TXTLIB", nsmgr);
                string libelle = string.Empty;
                foreach (XmlNode lib in libs)
                    libelle += lib.InnerText;
                dataAO.Libelle = libelle;
                DateTime.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, "//AVOPERE/edity:VIREMENT/edity:DTEFFET", nsmgr), out dataAO.DateVirement);
                dataAO.RefExterne = XMLHelper.GetXMLElementValue(xmlDoc, "//AVOPERE/edity:VIREMENT/edity:REFVIRT/edity:IDCLT", nsmgr);
                dataAO.Banque = XMLHelper.GetXMLElementValue(xmlDoc, "//AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CBQ", nsmgr).ToLower(Constantes.FR_CULTURE);
                dataAO.Guichet = XMLHelper.GetXMLElementValue(xmlDoc, "//AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CGU", nsmgr).ToLower(Constantes.FR_CULTURE);
                dataAO.Compte = XMLHelper.GetXMLElementValue(xmlDoc, "//AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CPT", nsmgr).Trim();
                dataAO.Domiciliation = XMLHelper.GetXMLElementValue(xmlDoc, "//AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:NomBq", nsmgr).ToLower(Constantes.FR_CULTURE);
                dataAO.CleRIB = XMLHelper.GetXMLElementValue(xmlDoc, "//AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CLERIB", nsmgr).Trim();
                dataAO.NumeroAO = XMLHelper.GetXMLElementValue(xmlDoc, "//AVOPERE/edity:VIREMENT/edity:REFVIRT/edity:CODE/edity:REFCLT", nsmgr).Trim();
                // Same fallback as in the prefixed branch. It must also come before NumeroAO is
                // shortened.
                if (string.IsNullOrEmpty(dataAO.RefExterne) && dataAO.NumeroAO.Length > 7)
                    dataAO.RefExterne = dataAO.NumeroAO.Substring(0, dataAO.NumeroAO.Length - 7).ToLower(Constantes.FR_CULTURE);
            }
            //Convertir le texte Libelle au format attendu 
            string regexLibelle = "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$";
            if (!string.IsNullOrEmpty(regexLibelle) && regexLibelle.Length > 2)
            {
                // The first and last characters (^ and $) are removed, so the pattern given to
                // RegexFilter is no longer anchored to the whole label.
                regexLibelle = regexLibelle.Substring(1, regexLibelle.Length - 2);
                dataAO.Libelle = dataAO.Libelle.RegexFilter(regexLibelle);
            }
            // The label is limited to 62 characters. Math.Min keeps shorter labels from throwing.
            dataAO.Libelle = dataAO.Libelle.Substring(0, Math.Min(62, dataAO.Libelle.Length));

            //trancher le numero IdClt à 6 caractères numeriques 
            if (!string.IsNullOrEmpty(dataAO.RefExterne))
                dataAO.RefExterne = dataAO.RefExterne.Length > 6 ? dataAO.RefExterne.Substring(0, 6).ToLower(Constantes.FR_CULTURE) : dataAO.RefExterne.PadLeft(6, '0').ToLower(Constantes.FR_CULTURE);

            //trancher le compte bancaire a 11 caractères numeriques 
            if (!string.IsNullOrEmpty(dataAO.Compte))
                dataAO.Compte = dataAO.Compte.Length > 11 ? dataAO.Compte.Substring(0, 11) : dataAO.Compte.PadLeft(11, '0');

            //trancher le champ cleRIB à deux caractères numeriques 
            if (!string.IsNullOrEmpty(dataAO.CleRIB))
                dataAO.CleRIB = dataAO.CleRIB.Length > 2 ? dataAO.CleRIB.Substring(0, 2) : dataAO.CleRIB.PadLeft(2, '0');

            //concaténer le compte bancaire et la cleRIB 
            if (!string.IsNullOrEmpty(dataAO.Compte))
                dataAO.Compte = dataAO.Compte + dataAO.CleRIB;

            //ne conserver que les 7 derniers caractères du champ RefClt
            if (dataAO.NumeroAO.Length > 7)
                dataAO.NumeroAO = dataAO.NumeroAO.Substring(dataAO.NumeroAO.Length - 7).ToLower(Constantes.FR_CULTURE);

            return dataAO;
        }
        #endregion Méthodes
    }
}
