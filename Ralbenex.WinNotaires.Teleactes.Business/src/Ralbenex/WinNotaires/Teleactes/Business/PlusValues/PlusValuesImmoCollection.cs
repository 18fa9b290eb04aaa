using System.ComponentModel;

using Ralbenex.WinNotaires.Teleactes.Common.Pvi;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    /// <summary>
    /// Collection de plus-values immobilières
    /// </summary>
    [System.Serializable]
    public class PlusValuesImmoCollection : BindingList<PlusValuesImmo>
    {
        /// <summary>
        /// Obtient ou définit l'élément du pack spécifié par l'index.
        /// </summary>
        /// <value></value>
        public new PlusValuesImmo this[int index]
        {
            // Shadows the base indexer only to return the typed element; behaviour is unchanged.
            get { return base[index]; }
            set { base[index] = value; }
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Equal when both hold the same number of items and each pair at the same position is
            // equal, so order matters.
            if (this == obj)
                return true;
            var that = obj as PlusValuesImmoCollection;
            if (that == null)
                return false;
            if (that.Count != this.Count)
                return false;

            for (var i = 0; i < this.Count; i++)
                if (!this[i].Equals(that[i]))
                    return false;
            return true;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // Reference-based hash while Equals compares content, so two equal collections can
            // hash differently.
            return base.GetHashCode();
        }

        /// <summary>
        /// Determines whether [contains vendeur] [the specified vendeur ID].
        /// </summary>
        /// <param name="vendeurID">The vendeur ID.</param>
        /// <returns>
        /// 	<c>true</c> if [contains vendeur] [the specified vendeur ID]; otherwise, <c>false</c>.
        /// </returns>
        public bool ExisteVendeur(string vendeurID)
        {
            // An empty collection or an empty id never matches.
            if (this.Count == 0 || string.IsNullOrEmpty(vendeurID))
                return false;

            foreach (var pvi in this)
            {
                // Declarations lacking a form, a property or a seller are skipped rather than
                // failing.
                if (pvi != null && pvi.Formulaire2048 != null && pvi.Formulaire2048.BienCede != null && pvi.Formulaire2048.Cedant != null)
                {
                    // The natural-person list is enumerated without a null check, so it must not
                    // be null once a seller exists.
                    foreach (var personnePhysique in pvi.Formulaire2048.Cedant.CedantPersonnePhysique)
                    {
                        if (personnePhysique.Identifiant == vendeurID)
                            return true;
                    }

                    if (pvi.Formulaire2048.Cedant.CedantPersonneMorale != null && pvi.Formulaire2048.Cedant.CedantPersonneMorale.Identifiant == vendeurID)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True for an empty collection, and also when every declaration has an exempt seller.
        /// </summary>
        internal bool AreAllExonere
        {
            get
            {
                foreach (var pvi in this)
                {
                    if (pvi.FormaliteASigner)
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Renuméroter les ID PVI en fonction de l'existence des exonérations totales
        /// </summary>
        public void RenumeroterIdDepotPvi()
        {
            // Le CERFA 2048 SD (composé des modèles 2048IMM-SD et 2048TAB-SD) doit obligatoirement être assorti du CERFA 2047 SD pour les exonérations totales.
            // Pour permettre à la fois l'établissement d’un seul exemplaire du CERFA 2048 SD (et de sa copie séparée pour SPF) et le destockage des informations du CERFA 2047 SD dans SIP sous format alphanumérique, 
            // le CERFA 2047 SD sera établi par le notaire sous format papier. Le formalisme applicable aux documents sous forme papier prévoit que l’établissement de ce document soit également précédé 
            // de la connexion par le notaire sur la formalité. Par ailleurs, le CERFA 2047 SD devant être signé sous forme papier par le notaire et par le client, il donnera lieu à l’émission 
            // de 2 imprimés regroupant toutes les opérations de VENTES. En conséquence cet imprimé n’est donc pas à joindre en plus au 2048 SD papier dans le cadre d’une exonération totale.
            // Il faut donc que dans le cas d'une exonération totale, la définition du rang du 2048-exo soit forcée à 999 afin de mettre à la fin. Il faut que le compteur soit remis 
            // à 001 après chaque formalité.
            int pasExo = 1; // Compteur pour ne pas gérer les formalités exonéré total
            // Fully exempt declarations are numbered downward from 999 so that they sort after the
            // others; non-exempt ones count up from 1.
            int pviExo = 999; // Compteur pour les formalités exonérées total
            foreach (var pvi in this)
            {
                // The id is only rewritten and saved when it differs from the target, so a
                // renumbering that changes nothing saves nothing.
                int sigDepotPviId = pvi.SigDepotPviId;
                if (pvi.ExonerationTotal == false) // Si la formalité n'est pas exonéréé total.
                {
                    if (sigDepotPviId != pasExo)
                    {
                        // "d3" pads to three digits, for example 1 gives "001" and 999 gives
                        // "999".
                        pvi.IdDepotPvi = pasExo.ToString("d3");
                        pvi.Save();
                    }
                    pasExo++;
                }
                else // Si la formalité est exonéré total.
                {
                    if (sigDepotPviId != pviExo)
                    {
                        pvi.IdDepotPvi = pviExo.ToString("d3");
                        pvi.Save();
                    }
                    // Counting down is not bounded; about 999 exempt declarations would overlap
                    // the upward range or reach zero.
                    pviExo--;
                }
            }
        }
    }
}
