/*
 * Helpers that fetch the stored AASE document from a record and search LINQ to XML trees by local
 * name, ignoring namespaces and letter case.
 */
using ZalsaRen.WinNotaires.Business;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Ralbenex.WinNotaires.AAE.PiecesController
{
    public static class XmlHelper
    {
        internal static string ExtraireAaseObjectXml(AaseBase aaseBdd)
        {
            if (aaseBdd == null)
                return null;

            return aaseBdd.ExtractDocument();
        }


        internal static string GetElementValue(this XElement  element, string elementName)
        {
            // Searches all descendants, not only direct children, and returns the first match in
            // document order, or null when none exists.
            return element.Descendants().Where(p => p.Name.LocalName.Equals(elementName, StringComparison.OrdinalIgnoreCase))?.FirstOrDefault()?.Value;
        }

        internal static string GetAttributeValue(this XElement element, string attributeName)
        {
            // Returns null when no attribute has that name.
            return element.Attributes().Where(attr => attr.Name.LocalName.Equals(attributeName, StringComparison.OrdinalIgnoreCase))?.FirstOrDefault()?.Value;
        }

        internal static List<XElement> GetDescendantsList(this XContainer container, string elementName)
        {
            // Never returns null: no match gives an empty list, and matches nested at any depth
            // are included.
            return container.Descendants().Where(p => p.Name.LocalName.Equals(elementName, StringComparison.OrdinalIgnoreCase))?.ToList() ;
        }
    }
}
