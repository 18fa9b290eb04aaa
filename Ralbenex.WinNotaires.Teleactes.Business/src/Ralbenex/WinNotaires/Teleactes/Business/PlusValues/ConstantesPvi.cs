/*
 * Holds fixed texts and reference lists for property capital-gains declarations: user-facing error
 * messages, attestation templates with format placeholders, grid validation messages, a list of
 * country names and a list of tax-code article references. Every member is a constant or a
 * read-only static, so no instance, shared mutable state or call order is involved.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using ZalsaRen.WinNotaires.Common;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    /// <summary>
    ///     Constantes utilisées pour PVI
    /// </summary>
    public static class ConstantesPvi
    {
        public const string ErreurCerfaValueExpected =
            "Merci de bien vouloir indiquer le CERFA à utiliser pour cette déclaration (2048-IMM-SD ou 2048-TAB-SD).";
        /// <summary>
        /// The three attestation templates take two arguments: {0} fills the name after "Maître"
        /// and {1} the date after "le". The variant to use depends on who signed: the declarants,
        /// an accredited individual, or a company's legal representative.
        /// </summary>
        public const string AttestationPVI_SansRepresentantAccredite = "Maître {0} certifie et atteste que la présente déclaration de plus-value a été signée par le(s) déclarant(s) le {1}";
        public const string AttestationPVI_RepresentantAccreditePersonnePhysique = "Maître {0} certifie et atteste que la présente déclaration a été signée par le représentant accrédité du vendeur le {1} et être en possession de son agrément";
        public const string AttestationPVI_RepresentantAccreditePersonneMorale = "Maître {0} certifie et atteste que la présente déclaration a été signée par le représentant légal de la société d'accréditation du vendeur le {1} et être en possession de l'agrément et des pouvoirs nécessaires";

        public const string CreationImpossible = "Création de la déclaration de plus-values impossible";

        // Messages d'erreur des grids
        public const string errGridTauxInvalide = "Le taux doit être une valeur comprise entre 0 et 100";
        /// <summary>
        /// Accepted holding periods run from 0 to 999 years inclusive.
        /// </summary>
        public const string errGridDetention = "Le nombre d'années de détention doit être une valeur comprise entre 0 et 999";
        public const string errGridPrix = "La valeur saisie ne doit pas dépasser 10 chiffres";
        public const string errGridParseFailed = "La valeur saisie n'est pas numérique";

        #region Code de l'extension de la CE
        /// <summary>
        /// Returns a read-only wrapper over the backing list, so callers cannot add or remove
        /// names.
        /// </summary>
        public static ReadOnlyCollection<string> CECountryExtension2007 { get { return _ceCountryExtension2007.AsReadOnly(); } }
        /// <summary>
        /// Names are upper case without accents, so any comparison against them must use the same
        /// spelling.
        /// </summary>
        static readonly List<string> _ceCountryExtension2007 = new List<string> { "LIECHTENSTEIN", "ISLANDE", "NORVEGE" };
        #endregion

        #region Article CGI
        /// <summary>
        /// Each entry is article 150 U, with deeper sub-levels set only where listed.
        /// </summary>
        public static readonly ReadOnlyCollection<ArticleCGI2008> ArtCGI2008Exoneres = new ReadOnlyCollection<ArticleCGI2008>(
            new List<ArticleCGI2008>
            {
                new ArticleCGI2008{Numero = "150", Niveau1 = "U", Niveau2 = "*1"},
                new ArticleCGI2008{Numero = "150", Niveau1 = "U", Niveau2 = "A", Niveau3 = "1", Niveau4 = "*1"},
                new ArticleCGI2008{Numero = "150", Niveau1 = "U", Niveau2 = "B", Niveau3 = "1", Niveau4 = "*1"}
            }
        );
        #endregion
    }
}
