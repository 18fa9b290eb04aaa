/*
 * A bindable list of the taxation bases (FondementTaxation2009) used by a deed, with helpers for
 * comparing lists, filtering base kinds and checking membership. Equals compares two lists element
 * by element in order. BasesTaxation and Exist share the same group of base kinds: Ligne50 to
 * Ligne54, Ligne300, TFCTC and the five Art1609NoniesG variants. Exist also treats each plain
 * Ligne5x and its Art1609NoniesG variant as the same base. OnItemModified is raised only from
 * ItemModified, so code that changes an item must call ItemModified itself for subscribers to hear
 * of it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using ZalsaRen.Common.Validation;
using ZalsaRen.WinNotaires.Common.PVI2009Schema;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    /// <summary>
    /// Représente la liste des fondements à la taxation utilisé par un acte.
    /// </summary>
    [HasSelfValidation]
    [Serializable()]
    public class FondementTaxationCollection2009 : BindingList<FondementTaxation2009>
    {
        #region Evenement et Délégué

        /// <summary>
        /// Delegate pour la gestion de l'évenement ItemModified
        /// </summary>
        /// <param name="sender">Le sender</param>
        /// <param name="e">Les arguments de l'évenement</param>
        public delegate void ItemModifiedEventHandler(FondementTaxation2009 sender, EventArgs e);

        /// <summary>
        /// Evenement supporté par la collection, dès lors qu'un item a été modifié
        /// </summary>
        public event ItemModifiedEventHandler OnItemModified;

        #endregion Evenement et Délégué

        /// <summary>
        /// Retourne un élément de la liste
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>Element sélectionné</returns>
        public FondementTaxation2009 this[int index]
        {
            get
            {
                // Reads through the BindingList indexer, so an index outside 0..Count-1 throws as
                // it does there.
                return base[index];
            }
            set
            {
                // Writing goes through the BindingList indexer, so the list's own change
                // notification still applies.
                base[index] = value;
            }
        }

        /// <summary>
        /// Egalité de deux objets
        /// </summary>
        /// <param name="obj">Objet collection</param>
        /// <returns>Valeur booleenne</returns>
        public override bool Equals(object obj)
        {
            // The same instance is equal without comparing its items.
            if (ReferenceEquals(this, obj)) return true;
            var m = obj as FondementTaxationCollection2009;
            // A null argument, or an object of any other type, is never equal, even if it holds
            // the same items.
            if (m == null) return false;
            // Lists of different lengths differ without checking any item.
            if (Count != m.Count) return false;
            // Order matters: [A, B] and [B, A] are not equal, because items at the same index are
            // compared with the item's own Equals.
            for (int i = 0; i < Count; i++)
                if (!this[i].Equals(m[i])) return false;
            // Reached when every index matched, including when both lists are empty.
            return true;
        }

        /// <summary>
        /// Retourne les sous-bases uniquement (Ligne 50-54 + Ligne 300) dans cette collection.
        /// </summary>
        public IEnumerable<FondementTaxation2009.FondementTaxationBase2009> BasesTaxation
        {
            // An iterator: nothing runs until the caller enumerates, and each enumeration reads
            // the list as it is at that moment.
            get
            {
                foreach (FondementTaxation2009 ft in this)
                {
                    // Besides Ligne50 to Ligne54 and Ligne300, the set includes TFCTC and the five
                    // Art1609NoniesG variants; any other base, such as Indeterminee, is skipped.
                    switch (ft.BaseTaxation)
                    {
                        case FondementTaxation2009.FondementTaxationBase2009.Ligne50:
                        case FondementTaxation2009.FondementTaxationBase2009.Ligne51:
                        case FondementTaxation2009.FondementTaxationBase2009.Ligne52:
                        case FondementTaxation2009.FondementTaxationBase2009.Ligne53:
                        case FondementTaxation2009.FondementTaxationBase2009.Ligne54:
                        case FondementTaxation2009.FondementTaxationBase2009.Ligne300:
                        case FondementTaxation2009.FondementTaxationBase2009.TFCTC:
                        case FondementTaxation2009.FondementTaxationBase2009.Ligne50_Art1609NoniesG:
                        case FondementTaxation2009.FondementTaxationBase2009.Ligne51_Art1609NoniesG:
                        case FondementTaxation2009.FondementTaxationBase2009.Ligne52_Art1609NoniesG:
                        case FondementTaxation2009.FondementTaxationBase2009.Ligne53_Art1609NoniesG:
                        case FondementTaxation2009.FondementTaxationBase2009.Ligne54_Art1609NoniesG:
                            // Yields one value per matching item in list order, so two items on
                            // Ligne51 give Ligne51 twice.
                            yield return ft.BaseTaxation;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Méthode à appeler dès lors qu'un item a été modifié
        /// </summary>
        /// <param name="ft">Le fondement à la taxation</param>
        public void ItemModified(FondementTaxation2009 ft)
        {
            // With no subscriber the call does nothing.
            if (OnItemModified != null)
                OnItemModified(ft, EventArgs.Empty);
        }

        /// <summary>
        /// Vérifie si la collection contient une base exonérée.
        /// </summary>
        /// <param name="exoneres">Liste des articles exonérés</param>
        /// <returns>Retourne vrai s'il s'agit d'une base exonérée</returns>
        public bool IsExonere(ReadOnlyCollection<ArticleCGI2008> exoneres)
        {
            // Tests every item against every exempt article and stops at the first match; an empty
            // list or an empty exemption list returns false.
            foreach (FondementTaxation2009 ft in this)
            {
                foreach (ArticleCGI2008 art in exoneres)
                {
                    // All seven fields must match, ignoring case. Each comparison is called on the
                    // item's own article fields, so these must not be null; a null field in the
                    // exemption article just fails the match.
                    if (ft.ArticleCGI.Numero.Equals(art.Numero, StringComparison.OrdinalIgnoreCase)
                        && ft.ArticleCGI.Niveau1.Equals(art.Niveau1, StringComparison.OrdinalIgnoreCase)
                        && ft.ArticleCGI.Niveau2.Equals(art.Niveau2, StringComparison.OrdinalIgnoreCase)
                        && ft.ArticleCGI.Niveau3.Equals(art.Niveau3, StringComparison.OrdinalIgnoreCase)
                        && ft.ArticleCGI.Niveau4.Equals(art.Niveau4, StringComparison.OrdinalIgnoreCase)
                        && ft.ArticleCGI.Niveau5.Equals(art.Niveau5, StringComparison.OrdinalIgnoreCase)
                        && ft.ArticleCGI.Niveau6.Equals(art.Niveau6, StringComparison.OrdinalIgnoreCase))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Retourne vrai si l'élément existe dans la collection
        /// </summary>
        /// <param name="item">Item à tester</param>
        /// <returns>Valeur booleenne</returns>
        public bool Exist(FondementTaxation2009 item)
        {
            // First stage: for the listed base kinds, looks for an item with the same base whose
            // article matches through EqualsNiveauAndNumOnly.
            switch (item.BaseTaxation)
            {
                #region base 50 à 54
                case FondementTaxation2009.FondementTaxationBase2009.Ligne50:
                case FondementTaxation2009.FondementTaxationBase2009.Ligne51:
                case FondementTaxation2009.FondementTaxationBase2009.Ligne52:
                case FondementTaxation2009.FondementTaxationBase2009.Ligne53:
                case FondementTaxation2009.FondementTaxationBase2009.Ligne54:
                    if (this.Any(fondement => fondement.BaseTaxation.Equals(item.BaseTaxation) && fondement.ArticleCGI.EqualsNiveauAndNumOnly(item.ArticleCGI)))
                        return true;
                    // No exact match yet: control falls through to the second stage, which accepts
                    // the paired base.
                    break;
                #endregion base 50 à 54 

                #region base 300
                // Ligne300, TFCTC and the Art1609NoniesG variants share the same exact-match test
                // as Ligne50 to Ligne54.
                case FondementTaxation2009.FondementTaxationBase2009.Ligne300:
                #endregion base 300
                #region base de la taxe de sécurité immobilière
                case FondementTaxation2009.FondementTaxationBase2009.TFCTC:
                #endregion base de la taxe de sécurité immobilière
                #region base 50 à 54 articles 1609 nonies G
                case FondementTaxation2009.FondementTaxationBase2009.Ligne50_Art1609NoniesG:
                case FondementTaxation2009.FondementTaxationBase2009.Ligne51_Art1609NoniesG:
                case FondementTaxation2009.FondementTaxationBase2009.Ligne52_Art1609NoniesG:
                case FondementTaxation2009.FondementTaxationBase2009.Ligne53_Art1609NoniesG:
                case FondementTaxation2009.FondementTaxationBase2009.Ligne54_Art1609NoniesG:
                #endregion base 50 à 54 articles 1609 nonies G
                    if (this.Any(fondement => fondement.BaseTaxation.Equals(item.BaseTaxation) && fondement.ArticleCGI.EqualsNiveauAndNumOnly(item.ArticleCGI)))
                        return true;
                    // An Art1609NoniesG variant with no exact match also goes on to the second
                    // stage; Ligne300 and TFCTC will find no pair there.
                    break;
            }
            // Indeterminee marks that the item's base has no paired base.
            FondementTaxation2009.FondementTaxationBase2009 baseTaxationAlter1 = FondementTaxation2009.FondementTaxationBase2009.Indeterminee,
                baseTaxationAlter2 = FondementTaxation2009.FondementTaxationBase2009.Indeterminee;

            // Maps each plain Ligne5x and its Art1609NoniesG variant to the same pair, so either
            // form can match an item stored under the other.
            switch (item.BaseTaxation)
            {
                case FondementTaxation2009.FondementTaxationBase2009.Ligne50:
                case FondementTaxation2009.FondementTaxationBase2009.Ligne50_Art1609NoniesG:
                    baseTaxationAlter1 = FondementTaxation2009.FondementTaxationBase2009.Ligne50;
                    baseTaxationAlter2 = FondementTaxation2009.FondementTaxationBase2009.Ligne50_Art1609NoniesG;
                    break;
                case FondementTaxation2009.FondementTaxationBase2009.Ligne51:
                case FondementTaxation2009.FondementTaxationBase2009.Ligne51_Art1609NoniesG:
                    baseTaxationAlter1 = FondementTaxation2009.FondementTaxationBase2009.Ligne51;
                    baseTaxationAlter2 = FondementTaxation2009.FondementTaxationBase2009.Ligne51_Art1609NoniesG;
                    break;
                case FondementTaxation2009.FondementTaxationBase2009.Ligne52:
                case FondementTaxation2009.FondementTaxationBase2009.Ligne52_Art1609NoniesG:
                    baseTaxationAlter1 = FondementTaxation2009.FondementTaxationBase2009.Ligne52;
                    baseTaxationAlter2 = FondementTaxation2009.FondementTaxationBase2009.Ligne52_Art1609NoniesG;
                    break;
                case FondementTaxation2009.FondementTaxationBase2009.Ligne53:
                case FondementTaxation2009.FondementTaxationBase2009.Ligne53_Art1609NoniesG:
                    baseTaxationAlter1 = FondementTaxation2009.FondementTaxationBase2009.Ligne53;
                    baseTaxationAlter2 = FondementTaxation2009.FondementTaxationBase2009.Ligne53_Art1609NoniesG;
                    break;
                case FondementTaxation2009.FondementTaxationBase2009.Ligne54:
                case FondementTaxation2009.FondementTaxationBase2009.Ligne54_Art1609NoniesG:
                    baseTaxationAlter1 = FondementTaxation2009.FondementTaxationBase2009.Ligne54;
                    baseTaxationAlter2 = FondementTaxation2009.FondementTaxationBase2009.Ligne54_Art1609NoniesG;
                    break;

            }
            // Ligne300, TFCTC and any base outside the pairs keep Indeterminee and skip this
            // stage. Example: an item on Ligne52_Art1609NoniesG with article A, against a list
            // holding Ligne52 with A, fails the first stage; the pair becomes (Ligne52,
            // Ligne52_Art1609NoniesG) and the first Any below returns true.
            if (baseTaxationAlter1 != FondementTaxation2009.FondementTaxationBase2009.Indeterminee)
            {
                // The article test is the same as in the first stage; only the base being looked
                // for changes, first the plain line, then its Art1609NoniesG variant.
                if (this.Any(fondement => fondement.BaseTaxation.Equals(baseTaxationAlter1) && fondement.ArticleCGI.EqualsNiveauAndNumOnly(item.ArticleCGI)))
                    return true;
                else if (baseTaxationAlter2 != FondementTaxation2009.FondementTaxationBase2009.Indeterminee
                    && this.Any(fondement => fondement.BaseTaxation.Equals(baseTaxationAlter2) && fondement.ArticleCGI.EqualsNiveauAndNumOnly(item.ArticleCGI)))
                    return true;
            }
            // No item shares the base, or its paired base, together with a matching article.
            return false;
        }



    }
}
