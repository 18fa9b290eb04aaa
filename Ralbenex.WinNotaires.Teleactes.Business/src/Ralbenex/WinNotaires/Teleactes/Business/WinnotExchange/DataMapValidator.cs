/*
 * Finds the data-map fields whose value is "++++" and reports each one as an XML error fragment,
 * and exposes party and property collections for rule-based validation. The two collections are
 * created on first access and carry a collection validator for each of six rulesets: three year
 * names and three schema URIs. The static checker works on its own, not on the collections. It
 * strips namespaces, selects the offending items, and builds one error element per "++++" field.
 * It returns an empty string when nothing matches.
 */
using System;
using System.Xml;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common.Validation;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Common.XML;



namespace Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange
{
	public class DataMapValidator
	{


        /// <summary>
        /// Backing field for Parties, left null until the getter first runs.
        /// </summary>
        PartiesInscriptionCollection _parties;
		[ObjectCollectionValidator(typeof(PartiesInscription), "Ruleset2007", Ruleset = "Ruleset2007")]
		[ObjectCollectionValidator(typeof(PartiesInscription), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(PartiesInscription), "Ruleset2009", Ruleset = "Ruleset2009")]
		[ObjectCollectionValidator(typeof(PartiesInscription), "http://schemas.quavodex.fr/acte-vente-2007", Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
		[ObjectCollectionValidator(typeof(PartiesInscription), "http://schemas.quavodex.fr/acte-vente-2008", Ruleset = "http://schemas.quavodex.fr/acte-vente-2008")]
        [ObjectCollectionValidator(typeof(PartiesInscription), "http://schemas.quavodex.fr/acte-vente-2009", Ruleset = "http://schemas.quavodex.fr/acte-vente-2009")]
        public PartiesInscriptionCollection Parties
		{
			// The property has no setter, so callers fill the collection the getter returns, and
			// the validator attributes see that same instance.
			get
			{
				if (_parties == null)
					_parties = new PartiesInscriptionCollection();
				return _parties;
			}
		}

        ImmeubleTypeCollection _immeubleGreveCollection;
        [ObjectCollectionValidator(typeof(ImmeubleType), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(ImmeubleType), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(ImmeubleType), "Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectCollectionValidator(typeof(ImmeubleType), "http://schemas.quavodex.fr/acte-vente-2007", Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [ObjectCollectionValidator(typeof(ImmeubleType), "http://schemas.quavodex.fr/acte-vente-2008", Ruleset = "http://schemas.quavodex.fr/acte-vente-2008")]
        [ObjectCollectionValidator(typeof(ImmeubleType), "http://schemas.quavodex.fr/acte-vente-2009", Ruleset = "http://schemas.quavodex.fr/acte-vente-2009")]
        public ImmeubleTypeCollection Immeubles
        {
            // Same lazy creation as Parties: the first read allocates the collection and later
            // reads return that same instance.
            get
            {
                if (_immeubleGreveCollection == null)
                    _immeubleGreveCollection = new ImmeubleTypeCollection();
                return _immeubleGreveCollection;
            }
        }
        /// <summary>
        /// Returns one error element per "++++" field, joined by newlines, or an empty string when
        /// there are none.
        /// </summary>
        public static string PlusPlusNonValide(string xmlDataMap)
        {
            string messageErreur = string.Empty;
            // Any exception, such as malformed XML, is caught, and the method returns whatever
            // messages were built before it.
            try
            {
                // Namespaces are removed so the unprefixed XPath below can match the elements.
                xmlDataMap = ZalsaRen.Common.Xml.XmlSerialization.RemoveNamespaces(xmlDataMap); //format string
                XmlDocument xdom = new XmlDocument();
                xdom.LoadXml(xmlDataMap);
                // The trailing "/.." selects the parent item of each matching field, so an item is
                // listed once it holds a "++++" field and its table is not "Questions".
                XmlNodeList plusplusNonvalide = xdom.SelectNodes("//acte/data/item[@table!='Questions']/field[@value='++++']/..");
                if (plusplusNonvalide == null) return messageErreur;
                foreach (XmlNode plusplusPart in plusplusNonvalide)
                {
                    XmlDocument xnCasTraite = new XmlDocument();
                    // Each item is copied into its own document so that the "//item" lookups below
                    // read only this item's attributes and fields.
                    xnCasTraite.LoadXml(plusplusPart.OuterXml);
                    string id = XMLHelper.GetXMLElementValue(xnCasTraite, "//item/@id");
                    string table = XMLHelper.GetXMLElementValue(xnCasTraite, "//item/@table");
                    string linkid1 = XMLHelper.GetXMLElementValue(xnCasTraite, "//item/@linkid1");
                    string linkid2 = XMLHelper.GetXMLElementValue(xnCasTraite, "//item/@linkid2");
                    XmlNodeList field = xnCasTraite.SelectNodes("//item/field[@value='++++']/@name");
                    if (field == null) return messageErreur;
                    foreach (XmlNode valeurplusplus in field)
                    {
                        string CheminErreur;                        
                        // With table "Biens", field "prix", id "3" and linkid1 "7", the path is
                        // "Biens.prix.3,7". If linkid2 is set but linkid1 is empty, only
                        // "Biens.prix.3" is built.
                        if (!string.IsNullOrEmpty(linkid2) && !string.IsNullOrEmpty(linkid1))
                            CheminErreur = string.Format("{0}.{1}.{2},{3},{4}", table, valeurplusplus.InnerText, id,linkid1,linkid2);
                        else if (!string.IsNullOrEmpty(linkid1))
                            CheminErreur = string.Format("{0}.{1}.{2},{3}", table, valeurplusplus.InnerText, id,linkid1);
                        else
                            CheminErreur = string.Format("{0}.{1}.{2}", table, valeurplusplus.InnerText, id);

                        // The first entry has no leading newline, so the lines are separated but
                        // the result does not start with a blank line.
                        if (messageErreur == string.Empty)
                            messageErreur = messageErreur + "<field name='" + CheminErreur + "' error='La valeur ++++ est invalide'/>";
                        else
                            messageErreur = messageErreur + Environment.NewLine + "<field name='" + CheminErreur + "' error='La valeur ++++ est invalide'/>";
                    }
                }
                return messageErreur;
            }
            catch { return messageErreur; }
       }

     
    }
}
