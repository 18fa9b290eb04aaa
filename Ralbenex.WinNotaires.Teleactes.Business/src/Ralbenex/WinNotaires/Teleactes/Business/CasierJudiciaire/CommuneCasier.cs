/*
 * Describes one commune of the criminal-record list as it is read from XML, with two computed
 * values that are not serialized: a composite key used to spot duplicate entries, and the commune
 * name joined to its article. Every field defaults to an empty string.
 */
using System;
using ZalsaRen.Common;
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire
{
    // Définition d'une commune du Brut Casier Judiciaire
    [Serializable]
    [XmlType(TypeName = "CommuneCasier")]
    public class CommuneCasier
    {
        /// <summary>
        /// clé de reconnaissance d'une commune
        /// rcCodeReg  + rcCodeDep + rcCodeCom + rcArticle + Nom + codeInsee
        /// </summary>
        [XmlIgnore]
        public string CheckSum
        {
            // Joins the region, department and commune codes, the article-and-name and the INSEE
            // code with underscores, then appends the trimmed arrondissement code only when it is
            // present. For example, region "1", department "2", commune "3", name "X" and INSEE
            // "4" give "1_2_3_X_4".
            get
            {
                string checker = string.Empty;
                checker = rcCodeReg + "_" + rcCodeDep + "_" + rcCodeCom + "_" + ArticleAndNom + "_" + codeInsee;
                if (!string.IsNullOrEmpty(rcCodeArr)) checker += "_" + rcCodeArr.Trim();
                return checker;
            }
        }
        [XmlIgnore]
        public string ArticleAndNom
        {
            // Parentheses are removed from the article. An article starting with "(L')" is glued
            // straight onto the name, and any other article is joined with a hyphen, so "(Le)" and
            // "Havre" give "Le-Havre". An empty article returns the name alone.
            get
            {
                if (!string.IsNullOrEmpty(rcArticle))
                    if (rcArticle.IndexOf("(L')") == 0)
                        return rcArticle.Replace("(", "").Replace(")", "") + rcNom;
                    else
                        return rcArticle.Replace("(", "").Replace(")", "") + "-" + rcNom;
                else
                    return rcNom;
            }
        }

        [XmlElement("id")]
        public string id = string.Empty;
        [XmlElement("rcCodeReg")]
        public string rcCodeReg = string.Empty;
        [XmlElement("rcCodeDep")]
        public string rcCodeDep = string.Empty;
        [XmlElement("rcCodeCom")]
        public string rcCodeCom = string.Empty;
        [XmlElement("rcCodeArr")]
        public string rcCodeArr = string.Empty;
        [XmlElement("rcArticle")]
        public string rcArticle = string.Empty;
        [XmlElement("rcNom")]
        public string rcNom = string.Empty;
        [XmlElement("rcCantonArticle")]
        public string rcCantonArticle = string.Empty;
        [XmlElement("rcCantonNom")]
        public string rcCantonNom = string.Empty;
        [XmlElement("codeInsee")]
        public string codeInsee = string.Empty;

    }
}
