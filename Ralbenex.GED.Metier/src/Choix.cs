using System;
using Ralbenex.Common.Data;

namespace Ralbenex.GED.Metier
{
    /// <summary>
    /// Représente un choix d'un champ de bibliothèque au sein de l'application (GED).
    /// Un choix, c'est une alternative possible. Un objet instance de Choix conserve
    /// en mémoire cette alternative.
    /// </summary>
    [Serializable()]
    public class Choix : Choix_base
    {
        /// <summary>
        /// Attribut stockant le nombre d'index utilisant ce choix.
        /// </summary>
        private int _nbIndex = int.MinValue;

        /// <summary>
        /// Propriété publique retournant le nombre de documents dont le champ
        /// du contexte (instancié) contient ce choix comme alternative sélectionnée.
        /// </summary>
        [ClonageInfo(false)]
        public int NbIndex
        {
            // Implémentation du cache de la propriété NbIndex
            get
            {
                // int.MinValue means "not yet counted"; zero is a valid cached result.
                if (this._nbIndex == int.MinValue)
                    this._nbIndex = this.CompterNombreDeDocsIndex();
                return this._nbIndex;
            }
            set
            {
                this._nbIndex = value;
            }

        }

        /// <summary>
        /// Fonction de chargement de l'objet à partir de son nom.
        /// Le nom est unique.
        /// </summary>
        /// <param name="nom">Le nom du choix à charger</param>
        /// <returns>L'objet chargé à partir de la BDD</returns>
        public static Choix LoadInstanceFromNom(string nom)
        {
            // The name goes through SQLUtil.ToSql; a single instance is expected because NOM is
            // unique.
            return LoadInstanceFromCustomFilter("NOM = " + SQLUtil.ToSql(nom));
        }

        public override string ToString()
        {
            return this.Nom;
        }
    }
}
