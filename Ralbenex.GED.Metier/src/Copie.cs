/*
 * Extends Copie_base with a combined view of the ParametresPartiesCopies of its six PartieCopie
 * links, and with id getters that report a missing id as Int32.MinValue instead of null.
 * ParametresParties reads each link through the lazy loaders of Copie_base. It sizes an array from
 * the per-part counts, then copies each part's collection into it at a running offset. The id
 * overrides change only what readers of these properties see. The base fields and the lazy loading
 * of the parts still work from the nullable values.
 */
namespace Ralbenex.GED.Metier
{
    using System;

    [Serializable]
    public class Copie : Copie_base
    {
        public ParametrePartieCopie[] ParametresParties
        {
            get
            {
                // The array size is the sum of each part's CompterNombreDeParametresPartiesCopies,
                // with 0 for a part that is absent or has a null collection. The order of the
                // terms does not matter for the sum.
                int count = (PartieApres != null && PartieApres.ParametresPartiesCopies != null ? PartieApres.CompterNombreDeParametresPartiesCopies() : 0) +
                            (PartieAvant != null && PartieAvant.ParametresPartiesCopies != null ? PartieAvant.CompterNombreDeParametresPartiesCopies() : 0) +
                            (PartieEntete != null && PartieEntete.ParametresPartiesCopies != null ? PartieEntete.CompterNombreDeParametresPartiesCopies() : 0) +
                            (PartieFin != null && PartieFin.ParametresPartiesCopies != null ? PartieFin.CompterNombreDeParametresPartiesCopies() : 0) +
                            (PartieFondPage != null && PartieFondPage.ParametresPartiesCopies != null ? PartieFondPage.CompterNombreDeParametresPartiesCopies() : 0) +
                            (PartieInseree != null && PartieInseree.ParametresPartiesCopies != null ? PartieInseree.CompterNombreDeParametresPartiesCopies() : 0);
                int i = 0;
                // For example, with PartieAvant at 2 entries, PartieEntete absent and PartieFin at
                // 1 entry, count is 3. Avant fills slots 0 to 1 and Fin fills slot 2.
                ParametrePartieCopie[] list = new ParametrePartieCopie[count];
                // Copy order is Avant, Entete, Fin, Apres, FondPage, Inseree, which differs from
                // the order used in the sum. This copy order decides where each part's entries sit
                // in the result.
                if (PartieAvant != null && PartieAvant.ParametresPartiesCopies != null)
                {
                    PartieAvant.ParametresPartiesCopies.CopyTo(list, i);
                    // The offset advances by the count method's value, the same figure used in the
                    // size, so the next part starts right after this one.
                    i += PartieAvant.CompterNombreDeParametresPartiesCopies();
                }
                if (PartieEntete != null && PartieEntete.ParametresPartiesCopies != null)
                {
                    PartieEntete.ParametresPartiesCopies.CopyTo(list, i);
                    i += PartieEntete.CompterNombreDeParametresPartiesCopies();
                }
                if (PartieFin != null && PartieFin.ParametresPartiesCopies != null)
                {
                    PartieFin.ParametresPartiesCopies.CopyTo(list, i);
                    i += PartieFin.CompterNombreDeParametresPartiesCopies();
                }
                if (PartieApres != null && PartieApres.ParametresPartiesCopies != null)
                {
                    PartieApres.ParametresPartiesCopies.CopyTo(list, i);
                    i += PartieApres.CompterNombreDeParametresPartiesCopies();
                }
                if (PartieFondPage != null && PartieFondPage.ParametresPartiesCopies != null)
                {
                    PartieFondPage.ParametresPartiesCopies.CopyTo(list, i);
                    i += PartieFondPage.CompterNombreDeParametresPartiesCopies();
                }
                if (PartieInseree != null && PartieInseree.ParametresPartiesCopies != null)
                {
                    // The last part needs no offset update because nothing is copied after it.
                    PartieInseree.ParametresPartiesCopies.CopyTo(list, i);
                }
                return list;
            }
            
        }

        #region Modifications pour gérer les "null" des Id de parties

        /// <summary>
        /// Recherche l'Id de la partie après
        /// </summary>
        public override Nullable<Int32> IdPartieApres
        {
            get
            {
                // A null base id is reported as Int32.MinValue, so readers of this property never
                // get null. For example, with no stored ID_PARTIE_APRES this returns
                // Int32.MinValue, while Copie_base still holds null and PartieApres still loads
                // from that null field.
                if (!base.IdPartieApres.HasValue)
                    return Int32.MinValue;
                return base.IdPartieApres;
            }
            set
            {
                // The value is passed through unchanged, so null can still be stored, and
                // assigning Int32.MinValue stores that number rather than null.
                base.IdPartieApres = value;
            }
        }

        /// <summary>
        /// Recherche l'Id de la partie avant
        /// </summary>
        public override Nullable<Int32> IdPartieAvant
        {
            get
            {
                // Same null-to-Int32.MinValue mapping as IdPartieApres.
                if (!base.IdPartieAvant.HasValue)
                    return Int32.MinValue;
                return base.IdPartieAvant;
            }
            set
            {
                base.IdPartieAvant = value;
            }
        }

        /// <summary>
        /// Recherche l'Id de la partie enntete
        /// </summary>
        public override Nullable<Int32> IdPartieEntete
        {
            get
            {
                // Same mapping. The PartieEntete loader reads the base field, not this getter.
                if (!base.IdPartieEntete.HasValue)
                    return Int32.MinValue;
                return base.IdPartieEntete;
            }
            set
            {
                base.IdPartieEntete = value;
            }
        }

        /// <summary>
        /// Recherche l'Id de la partie fin
        /// </summary>
        public override Nullable<Int32> IdPartieFin
        {
            get
            {
                // Same null-to-Int32.MinValue mapping for the fin part.
                if (!base.IdPartieFin.HasValue)
                    return Int32.MinValue;
                return base.IdPartieFin;
            }
            set
            {
                base.IdPartieFin = value;
            }
        }

        /// <summary>
        /// Recherche l'Id de la partie fond de page
        /// </summary>
        public override Nullable<Int32> IdPartieFondPage
        {
            get
            {
                // Same mapping for the fond de page part.
                if (!base.IdPartieFondPage.HasValue)
                    return Int32.MinValue;
                return base.IdPartieFondPage;
            }
            set
            {
                base.IdPartieFondPage = value;
            }
        }

        /// <summary>
        /// Recherche l'Id de la partie insérée
        /// </summary>
        public override Nullable<Int32> IdPartieInseree
        {
            get
            {
                // Same mapping for the inserted part.
                if (!base.IdPartieInseree.HasValue)
                    return Int32.MinValue;
                return base.IdPartieInseree;
            }
            set
            {
                base.IdPartieInseree = value;
            }
        }

        #endregion
    }
}
