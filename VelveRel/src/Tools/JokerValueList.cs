using System;
using System.Collections.Generic;

namespace VelveRel.Tools
{
    /// <summary>
    /// Définit une liste de valeurs associées à des jokers
    /// </summary>
    public class JokerValueList
    {

        /// <summary>
        /// Définitions des valeurs associées aux jokers
        /// </summary>
        private Dictionary<string, string> items = new Dictionary<string,string>();

        private char jokerStart = '[';
        private char jokerEnd = ']';
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public JokerValueList() { }

        /// <summary>
        /// Constructeur avec les caractères definissant un joker
        /// </summary>
        /// <param name="jokerStartWith">Déclartion du joker</param>
        /// <param name="jokerEndWith">Fin de déclaration du joker</param>
        public JokerValueList(char jokerStartWith, char jokerEndWith)
        {
            // The delimiters are baked into each key at Add time, so they apply only to keys added
            // after construction.
            jokerStart = jokerStartWith;
            jokerEnd = jokerEndWith;
        }
        /// <summary>
        /// Ajoute ne valeur à la liste associée à un joker
        /// </summary>
        /// <param name="jokerKey"></param>
        /// <param name="value"></param>
        public void Add(string jokerKey, string value)
        {
            // Keys are stored with their delimiters, e.g. Add("Nom", "x") stores "[Nom]"; adding
            // the same key twice throws from Dictionary.Add.
            items.Add(jokerStart + jokerKey + jokerEnd, value);
        }

        /// <summary>
        /// Remplace les jokers d'une chaine par les valeurs de la liste
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string ReplaceJokers(string value)
        {
            string oldValue;
            // Passes repeat until one leaves the string unchanged, so jokers brought in by a
            // replacement value are expanded as well.
            do
            {
                oldValue = value;
                foreach (var join in items)
                {
                    // Replace is ordinal and case-sensitive; "[nom]" does not match the key
                    // "[Nom]".
                    value = value.Replace(join.Key, join.Value);
                }
            }
            while (String.Compare(oldValue, value) != 0);
            return value;
        }
    }
}
