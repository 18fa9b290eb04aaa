namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Chaînes de caractères utilisées pour définir les modes d'attribution des droits.
    /// </summary>
    public struct TypeAttribution
    {
        /// <summary>
        /// Valeur correspondant à l'option "Tout le monde".
        /// </summary>
        public const string ToutLeMonde = "Tout le monde";
        /// <summary>
        /// Valeur correspondant à l'option "Attribution directe".
        /// </summary>
        public const string AttributionDirecte = "Attribution directe";
        /// <summary>
        /// Valeur correspondant à l'option "Attribution par le groupe".
        /// </summary>
        public const string AttributionParLeGroupe = "Attribution par le groupe";
        /// <summary>
        /// Valeur correspondant à l'option "Attribution par périmètre(s)".
        /// </summary>
        public const string AttributionParPerimetre = "Attribution par périmètre(s)";
    }
}
