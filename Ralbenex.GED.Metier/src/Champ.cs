/*
 * Extends a library field with a lazily counted index total, a two-way mapping between the field
 * type and the database column that holds its values, and lazily loaded choices sorted by ORDRE.
 * NbIndex and Choix each run their query on first read only and keep the result in a private
 * field. Deleting a field first unlinks and saves the field associated with it.
 */
using System;
using Ralbenex.Common.Data;

namespace Ralbenex.GED.Metier
{
    /// <summary>
    /// Représente un champ de bibliothèque au sein de l'application (GED).
    /// </summary>
    [Serializable()]
    public class Champ : Champ_base
    {
        /// <summary>
        /// Column names for a stored field value, one per field type; NomColStockageDb converts
        /// between these names and IdTypeChamp in both directions.
        /// </summary>
        private const string NOM_COL_VALEUR_TEXTE = "VALEUR_TEXTE";
       private const string NOM_COL_VALEUR_TEXTE_LONG = "VALEUR_TEXTE_LONG";
       private const string NOM_COL_VALEUR_DATE = "VALEUR_DATE";
       private const string NOM_COL_VALEUR_ENTIER = "VALEUR_ENTIER";
       private const string NOM_COL_VALEUR_BOOL = "VALEUR_BOOL";
       private const string NOM_COL_VALEUR_CHOIX = "ID_CHOIX";
       private const string NOM_COL_VALEUR_GUID = "VALEUR_GUID";

        /// <summary>
        /// Attribut stockant le nombre d'index utilisant ce champ.
        /// </summary>
        private int _nbIndex = int.MinValue;

        [ClonageInfo(false)]
        public int NbIndex
        {
            // Implémentation du cache de la propriété NbIndex
            get
            {
                // int.MinValue marks "not counted yet", so a real count of zero stays cached and
                // is not queried again. Setting int.MinValue through the setter forces a recount
                // on the next read.
                if (this._nbIndex == int.MinValue)
                    this._nbIndex = this.CompterNombreDeDocsIndex();
                return this._nbIndex;
            }
            set
            {
                this._nbIndex = value;
            }

        }

        public override long? IdChampAssocie
        {
            get
            {
                // A null base value is returned as long.MinValue, so callers compare against that
                // value instead of testing for null. The setter forwards the value unchanged.
                if (base.IdChampAssocie.HasValue)
                    return base.IdChampAssocie.Value;
                else
                    return long.MinValue;
            }
            set
            {
                base.IdChampAssocie = value;
            }
        }

        public string NomColStockageDb
        {
            get
            {
                // Field type to column, e.g. TYPE_CHAMP.DATE gives VALEUR_DATE. Any type not
                // listed falls into the default branch shared with TEXTE and gives VALEUR_TEXTE.
                switch (this.IdTypeChamp)
                {
                    case (short) TYPE_CHAMP.LONG :
                        return NOM_COL_VALEUR_TEXTE_LONG;
                    case (short) TYPE_CHAMP.DATE :
                        return NOM_COL_VALEUR_DATE;
                    case (short) TYPE_CHAMP.ENTIER :
                        return NOM_COL_VALEUR_ENTIER;
                    case (short) TYPE_CHAMP.LOGIQUE :
                        return NOM_COL_VALEUR_BOOL;
                    case (short) TYPE_CHAMP.CHOIX :
                        return NOM_COL_VALEUR_CHOIX;
                    case (short) TYPE_CHAMP.GUID :
                        return NOM_COL_VALEUR_GUID;
                    default :
                    case (short)TYPE_CHAMP.TEXTE :
                        return NOM_COL_VALEUR_TEXTE;
                }
            }
            set
            {
                // Column to field type, the reverse of the getter. Any unrecognised name, null
                // included, falls to default and sets TEXTE, so the getter afterwards returns
                // VALEUR_TEXTE rather than the name that was assigned.
                switch (value)
                {
                    case NOM_COL_VALEUR_TEXTE_LONG :
                        this.IdTypeChamp = (short) TYPE_CHAMP.LONG;
                        break;
                    case NOM_COL_VALEUR_DATE :
                        this.IdTypeChamp = (short) TYPE_CHAMP.DATE;
                        break;
                    case NOM_COL_VALEUR_ENTIER :
                        this.IdTypeChamp = (short) TYPE_CHAMP.ENTIER;
                        break;
                    case NOM_COL_VALEUR_BOOL :
                        this.IdTypeChamp = (short) TYPE_CHAMP.LOGIQUE;
                        break;
                    case NOM_COL_VALEUR_CHOIX :
                        this.IdTypeChamp = (short) TYPE_CHAMP.CHOIX;
                        break;
                    case NOM_COL_VALEUR_GUID :
                        this.IdTypeChamp = (short) TYPE_CHAMP.GUID;
                        break;
                    default :
                    case NOM_COL_VALEUR_TEXTE:
                        this.IdTypeChamp = (short)TYPE_CHAMP.TEXTE;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Pour charger en différé...attribut de stockage du cache.
        /// </summary>
        private StoredObjectList<Choix> _choix = null;

        /// <summary>
        /// propriété des choix possibles pour le champ..
        /// </summary>
        [PropertyStorageInfo(true)]
        public virtual StoredObjectList<Choix> Choix
        {
            get {
                // Loaded on first access only, ordered by the ORDRE column. Later reads return the
                // same list until the setter replaces it.
                if (this._choix == null)
                    this._choix = LoadCollection<Choix>(string.Empty, string.Empty, "ORDRE");
                return this._choix;
            }
            set {
                // Change notification fires only when a different list instance is assigned, not
                // when the same list's contents change.
                if (!object.ReferenceEquals(value, this._choix))
                {
                    this._choix = value;
                    NotifyChange("Choix");
                }
            }
        }

        /// <summary>
        /// Méthode publique pour l'ajout d'un choix au champ.
        /// Le choix est rattaché au champ, puis le champ est enregistré.
        /// </summary>
        /// <param name="nvChoix">Le choix à ajouter</param>
        public void AjouterChoix(Choix nvChoix)
        {
            this.Choix.Add(nvChoix);
            
            // The choice is attached to this field's Id before the save, so the stored choice
            // points at this field even if it came with another IdChamp.
            if (nvChoix.IdChamp != this.Id)
                nvChoix.IdChamp = this.Id;

            this.Save();
        }

        /// <summary>
        /// Méthode publique pour la suppression d'un choix du champ.
        /// Le champ est ensuite enregistré.
        /// </summary>
        /// <param name="choixASuppr">Le choix à supprimer</param>
        public void SupprimerChoix(Choix choixASuppr)
        {
            // Removing from the list alone is not persisted; the Save that follows writes the
            // change.
            this.Choix.Remove(choixASuppr);
            this.Save();
        }

        protected override void OnValidateBeforeDelete(DataTransactionEventArgs e)
        {
            // The associated field's link is reset to long.MinValue and saved on its own before
            // this field is deleted, then the base validation runs.
            if (this.ChampAssocie != null)
            {
                this.ChampAssocie.IdChampAssocie = long.MinValue;
                this.ChampAssocie.Save();
            }
            base.OnValidateBeforeDelete(e);
        }

        public override string ToString()
        {
            return this.Nom;
        }
    }
}
