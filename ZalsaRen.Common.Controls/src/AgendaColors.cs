/*
 * Maps agenda categories and availability states to display colors through two static lookup
 * tables whose entries each pair a color with a label and an integer index. Category colors are
 * found by label, with white as the fallback, and availability colors by array position, with blue
 * as the fallback. Entries can only be built through the private constructors, so the two tables
 * are the only source of instances.
 */
using System;
using System.Drawing;

namespace ZalsaRen.Common.Controls
{
    /// <summary> Couleur d'agenda standard Outlook </summary>
    public class AgendaColors
    {
        #region Tableaux de données

        /// <summary> Retourne la couleur associée à une catégorie </summary>
        public static Color GetCategoryColor(string category)
        {
            // Scans the table in declaration order and returns on the first match, so an earlier
            // entry wins if two labels were ever equal.
            foreach (AgendaColors color in Categories)
            {
                // The comparison uses the invariant culture and ignores case, so "catégorie ROUGE"
                // matches "Catégorie rouge" and returns (231, 161, 162). A null category matches
                // no entry and falls through to white.
                if (color.Name.Equals(category, StringComparison.InvariantCultureIgnoreCase))
                    return color.Color;
            }
            // White is also the color of the "Aucune" entry, so an unknown label is drawn the same
            // as having no category.
            return Color.White;
        }

        /// <summary> Retourne la couleur associée à une disponibilité </summary>
        public static Color GetAvailabilityColor(int category)
        {
            // Valid positions are 0 to 3. For example, 1 returns the (220, 160, 0) color of
            // "Provisoire", while -1 or 4 fall to the else branch.
            if (category >= 0 && category < Availability.Length)
                return Availability[category].Color;
            else
                return Color.Blue;
        }

        #endregion

        #region Constructeurs

        /// <summary> Constructeur </summary>
        private AgendaColors(Color crColor, string cpColor) { _color = crColor; _name = cpColor; _outlookIndex = 0; }

        /// <summary> Constructeur </summary>
        private AgendaColors(Color crColor, string cpColor, int iOutlookIndex) { _color = crColor; _name = cpColor; _outlookIndex = iOutlookIndex; }
        #endregion

        #region Propriétés

        public Color Color { get { return _color; } }
        public string Name { get { return _name; } }
        /// <summary>
        /// The two-argument constructor leaves this at 0, as for "Expertise". Among categories,
        /// only the entries from "Important" to "Appel téléphonique" carry the nonzero values 1 to
        /// 10. Each availability entry's index equals its array position.
        /// </summary>
        public int OutlookIndex { get { return _outlookIndex; } }
        #endregion

        #region Champs privés

        /// <summary>
        /// These fields are assigned only in the constructors, and the properties expose no
        /// setters, so an entry's color, label and index do not change after construction.
        /// </summary>
        private Color _color;
        private string _name;
        private int _outlookIndex;
        #endregion

        #region Tableaux statiques de types et d'états
        // Tableaux de couleurs de catégorie
        public static AgendaColors[] Categories = new AgendaColors[]
        {
            new AgendaColors(Color.FromArgb(255, 255, 255), "Aucune", 0),
            new AgendaColors(Color.FromArgb(231, 161, 162), "Catégorie rouge", 0),
            new AgendaColors(Color.FromArgb(157, 183, 232), "Catégorie bleue", 0),
            new AgendaColors(Color.FromArgb(252, 250, 144), "Catégorie jaune", 0),
            new AgendaColors(Color.FromArgb(249, 186, 137), "Catégorie orange", 0),
            new AgendaColors(Color.FromArgb(120, 209, 104), "Catégorie verte", 0),
            new AgendaColors(Color.FromArgb(181, 161, 226), "Catégorie violette", 0),
            new AgendaColors(Color.FromArgb(173, 240, 47), "Rendez-vous", 0),
            new AgendaColors(Color.FromArgb(152, 251, 152), "Rendez-vous extérieur", 0),
            new AgendaColors(Color.FromArgb(255, 84, 124), "Signature", 0),
            new AgendaColors(Color.FromArgb(127, 255, 212), "Expertise"),
            new AgendaColors(Color.FromArgb(32, 178, 170), "Inventaire"),
            new AgendaColors(Color.FromArgb(255, 146, 129), "Important", 1),
            new AgendaColors(Color.FromArgb(124, 152, 223), "Bureau", 2),
            new AgendaColors(Color.FromArgb(153, 212, 102), "Personnel", 3),
            new AgendaColors(Color.FromArgb(192, 192, 192), "Congé", 4),
            new AgendaColors(Color.FromArgb(244, 164, 96), "Participation obligatoire", 5),
            new AgendaColors(Color.FromArgb(135, 206, 235), "Déplacement réquis", 6),
            new AgendaColors(Color.FromArgb(210, 180, 140), "Nécessite une préparation", 7),
            new AgendaColors(Color.FromArgb(191, 162, 245), "Anniversaire", 8),
            new AgendaColors(Color.FromArgb(155, 203, 187), "Anniversaire de mariage ou fête", 9),
            new AgendaColors(Color.FromArgb(255, 221, 113), "Appel téléphonique", 10),
            new AgendaColors(Color.FromArgb(249, 249, 140), "Visite", 0),
            new AgendaColors(Color.FromArgb(210, 105, 30), "Mandat", 0),
            new AgendaColors(Color.FromArgb(255, 215, 0), "Compromis", 0),
            new AgendaColors(Color.FromArgb(255, 189, 156), "Vente", 0),
            new AgendaColors(Color.FromArgb(176, 196, 222), "Déjeuner")
        };

        // Tableaux de couleurs de disponibilité
        public static AgendaColors[] Availability = new AgendaColors[]
        {
            new AgendaColors(Color.FromArgb(255, 255, 255), "Libre", 0),
            new AgendaColors(Color.FromArgb(220, 160, 0), "Provisoire", 1),
            new AgendaColors(Color.Blue, "Occupé(e)", 2),
            new AgendaColors(Color.FromArgb(128, 0, 128), "Absent(e) du bureau", 3),
        };
        #endregion
    }
}
