namespace Ralbenex.GALRONEX.Common
{
    /// <summary>
    /// Classe fournissant des mesures a l'echelle ou pdfdraw ap100 utilise
    /// </summary>
    public class MESURES
    {
        /// <summary>
        /// Rendering and screen resolutions in dots per inch; 288 / 96 gives a scale factor of 3
        /// between rendered and screen pixels.
        /// </summary>
        public const double PDFDRAW_DPI_MAXI = 288.0;   // a l'echelle, ap100 affiche un image
        public const double PDFDRAW_DPI = 288.0;        // a l'echelle, ap100 affiche un image
        public const double SCREEN_DPI = 96.0;          // a l'echelle, ap100 affiche un image
        public const double INCH = 2.54;                // a l'echelle, affichage en centimetre dans ap100
        /// <summary>
        /// All margins and frame sizes below are in centimetres.
        /// </summary>
        public const double RECUEIL_MARGIN_TOP_PAGE1 = 4; // hauteur du cadre signature = 4 cm
        public const double PRINT_MARGIN_TOP = 1.5;        // cm, ne pas modifier
        public const double PRINT_MARGIN_BOTTOM = 6; // signature = 4 cm
        public const double SPACE_BETWEEN_SIGNATURE_CM = 0.5;

        public static double CADRE_SIGNATURE_LARGEUR_CASE_SIGNATAIRE = 5;
        public const double CADRE_SIGNATURE_LARGEUR_TOTALE = 11.0;
        public const double CADRE_SIGNATURE_HAUTEUR_LIGNE_SIGNATURE_MINIMUM = 4.0;
        public const double CADRE_SIGNATURE_LARGEUR_CASE_SIGNATURE = 6.0;

        // Marges utilisées lors de la signature électronique sécurisée
        public static double MARGE_HYPOTHECAIRE = 5;
        /// <summary>
        /// Points per inch in PDF space; a measure in cm converts as cm / INCH * PDF_UNIT, e.g. 4
        /// cm gives about 113.4 points.
        /// </summary>
        public const double PDF_UNIT = 72.0;
    }
}
