using System.Windows.Forms;

namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    /// Intel:enumération des differents bouton de l'icone strip
    /// </summary>
    public enum UCSecuNavIconStripButtons
    {
        /// <summary>
        /// l'utilisateur clique sur le bouton [Precent]
        /// </summary>
        Precent,

        /// <summary>
        /// l'utilisateur clique sur le bouton [Suivant]
        /// </summary>
        Suivant,

        /// <summary>
        /// l'utilisateur clique sur le bouton [Historiques]
        /// </summary>
        Historique,

        /// <summary>
        /// l'utilisateur clique sur le bouton [Rechercher]
        /// </summary>
        Rechercher,

        /// <summary>
        /// l'utilisateur clique sur le bouton [Imprimer]
        /// </summary>
        Imprimer,

        /// <summary>
        /// l'utilisateur clique sur le bouton [PleinEcran]
        /// </summary>
        PleinEcran,

        /// <summary>
        /// l'utilisateur clique sur le bouton [Rafraichir]
        /// </summary>
        Rafraichir,

        /// <summary>
        /// l'utilisateur clique sur le bouton [Enregistrer]
        /// </summary>
        Enregistrer,

        /// <summary>
        /// l'utilisateur clique sur le bouton [Annuler]
        /// </summary>
        Annuler,

        /// <summary>
        /// l'utilisateur clique sur le bouton [Favoris]
        /// </summary>
        Favoris,

        /// <summary>
        /// l'utilisateur clique sur le bouton [AjouterFavoris]
        /// </summary>
        AjouterFavoris
    }
}
