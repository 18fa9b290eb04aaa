using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Transactions;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// Représente une classe gérant la persistance de données dans une base de données.
    /// </summary>
    /// 
    [ClassInterface(ClassInterfaceType.None), Serializable()]
    public abstract class StoredObjectBase : ICloneWithEvents
    {
        #region Champs

        /// <summary>
        /// Created on first access through InternalOriginalValues. It stays null until then.
        /// </summary>
        private Dictionary<String, Object> _originalValues;
        #endregion

        #region Accesseurs

        /// <summary>
        /// Récupère ou définit l'identifiant unique de l'objet en base de données.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public virtual object Id
        {
            // The base returns null and ignores sets. Derived classes override Id, and the cache
            // lookup depends on that override.
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Récupère ou définit une valeur booléenne indiquant si l'objet courant est modifié et doit être sauvegardé.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public virtual bool IsModified
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Récupère ou définit les informations éventuelles spownar à l'objet courant.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public virtual object InfosComplementaires
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Recupère ou définit une valeur indiquant si l'objet est créé depuis la base de données.
        /// </summary>
        /// <remarks>Toute sauvegarde faite sur l'objet ne sera pas prise en compte. Le processus de suppression est désactivé.</remarks>
        [XmlIgnore, SoapIgnore]
        public virtual bool CreatedInDb
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// The base always reports false. It is read-only here.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public virtual bool LoadedFromEF
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Récupère une valeur indiquant si l'objet courant peut être sauvegardé en base de données.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public virtual bool SaveUnAuthorized
        {
            // Read-only. The base allows saving.
            get { return false; }
        }

        /// <summary>
        /// Récupère ou définit une valeur indiquant si l'objet déclenche l'événement PropertyChanged.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public virtual bool RaisePropertyChangedEvents
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// Récupère ou définit une valeur indiquant si l'objet doit servir pour faire du lazy loading.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public virtual bool DontLazyLoad
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        protected internal Dictionary<string, object> InternalOriginalValues
        {
            // Never returns null. An empty dictionary is created on first read, and setting null
            // makes the next read create a new one.
            get { return _originalValues ?? (_originalValues = new Dictionary<string, object>()); }
            set { _originalValues = value; }
        }
        #endregion

        #region Méthodes

        internal void SetPropertyValueCore(FieldInfo propertyInfo, object value)
        {
            // The fast accessor is tried first. Reflection is used when the object does not
            // implement IEntityFasterAccess, or when TrySetPropertyValue returns false for this
            // name.
            IEntityFasterAccess fea = this as IEntityFasterAccess;

            if (fea != null)
            {
                if (!fea.TrySetPropertyValue(propertyInfo.Name, value))
                {
                    propertyInfo.SetValue(this, value);
                }
            }
            else
            {
                propertyInfo.SetValue(this, value);
            }
        }

        internal void SetPropertyValueCore(PropertyInfo propertyInfo, object value)
        {
            IEntityFasterAccess fea = this as IEntityFasterAccess;

            if (fea != null)
            {
                if (!fea.TrySetPropertyValue(propertyInfo.Name, value))
                {
                    propertyInfo.SetValue(this, value, null);
                }
            }
            else
            {
                propertyInfo.SetValue(this, value, null);
            }
        }

        internal object GetPropertyValueCore(PropertyInfo propertyInfo)
        {
            IEntityFasterAccess fea = this as IEntityFasterAccess;

            if (fea != null)
            {
                object value;
                // A false result means the name is not handled by the fast path. In that case the
                // value is read through reflection.
                if (!fea.TryGetPropertyValue(propertyInfo.Name, out value))
                {
                    return propertyInfo.GetValue(this, null);
                }

                return value;
            }

            return propertyInfo.GetValue(this, null);
        }

        /// <summary>
        /// Evénement déclenché à la fin de la suppression de l'objet.
        /// </summary>
        public abstract event EventHandler DeleteCompleted;

        /// <summary>
        /// Sauvegarde dans la base de données l'objet courant sur une nouvelle connexion, en démarrant une nouvelle transaction applicative.
        /// </summary>
        /// <remarks>Cette méthode est une implémentation de la méthode Save de l'interface IStoredObject.</remarks>
        public virtual void Save()
        {
            // The base Save, Delete and Reload methods throw. A derived class has to override
            // every one that callers use.
            throw new Exception("La méthode Save utilisée est celle de IStoredObject.");
        }

        /// <summary>
        /// Sauvegarde dans la base de données l'objet courant, asynchrone si type is StoredObjectType.listObject.
        /// </summary>
        public virtual void SaveAsync()
        {
            throw new Exception("La méthode SaveAsync utilisée est celle de IStoredObject.");
        }

        /// <summary>
        /// Sauvegarde dans la base de données l'objet courant, sur la connexion de la transaction fournie et selon l'état de l'objet.
        /// </summary>
        /// <remarks>Cette méthode est une implémentation de la méthode Save de l'interface IStoredObject.</remarks>
        public virtual void Save(DataTransaction transaction)
        {
            throw new Exception("La méthode Save utilisée est celle de IStoredObject.");
        }

        /// <summary>
        /// Supprime l'objet courant de la source de données, sur une nouvelle connexion, en démarrant une nouvelle transaction applicative.
        /// </summary>
        public virtual void Delete()
        {
            throw new Exception("La méthode Delete utilisée est celle de IStoredObject.");
        }

        /// <summary>
        /// Supprime l'objet courant de la source de données, sur la connexion de la transaction fournie.
        /// </summary>
        public virtual void Delete(DataTransaction transaction)
        {
            throw new Exception("La méthode Delete utilisée est celle de IStoredObject.");
        }

        /// <summary>
        /// Recharge l'intégralité des valeurs de l'objet courant depuis la source de données sur le même identifiant, sur la connexion de la transaction fournie.
        /// </summary>
        public virtual void Reload(bool clearCollections, bool reloadStoredObjectProperties, DataTransaction transaction)
        {
            throw new Exception("La méthode Reload utilisée est celle de IStoredObject.");
        }

        /// <summary>
        /// Recharge l'intégralité des valeurs de l'objet courant depuis la source de données sur le même identifiant, sur une nouvelle connexion, en démarrant une nouvelle transaction applicative.
        /// </summary>
        public virtual void Reload(DataTransaction transaction)
        {
            throw new Exception("La méthode Reload utilisée est celle de IStoredObject.");
        }
        public virtual void Reload()
        {
            throw new Exception("La méthode Reload utilisée est celle de IStoredObject.");
        }
        public virtual void Reload(bool clearCollections, bool reloadStoredObjectProperties)
        {
            throw new Exception("La méthode Reload utilisée est celle de IStoredObject.");
        }

        /// <summary>
        /// The base returns null. Callers get a collection only from an overriding class.
        /// </summary>
        public virtual StoredObjectList<U> CreateCollection<U>(string foreignKeyName) where U : StoredObjectBase, new()
        {
            return null;
        }

        /// <summary>
        /// Crée une nouvelle collection d'objets liés à l'objet courant en sélectionnant les objets en base de données sur les critères de l'objet courant et sur une nouvelle connexion, en démarrant une nouvelle transaction applicative.
        /// </summary>
        /// <typeparam name="U">Le type des objets devant être chargés en base de données.</typeparam>
        /// <param name="foreignKeyName">La clé étrangère simple ou composée de la table de U correspondant à l'identifiant unique simple ou composé de la table de l'objet courant.</param>
        /// <param name="where"></param>
        /// <param name="orderBy"></param>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public virtual StoredObjectList<U> LoadCollection<U>(string foreignKeyName, string where, string orderBy, DataTransaction transaction) where U : StoredObjectBase, new()
        {
            return null;
        }

        internal virtual void ClearEventSubscriptions()
        {
        }

        internal virtual void DésabonnerListeLiéeClonéeDePropertyChanged(bool conserverIdentifiant)
        {
        }

        public virtual void OnBeforeClone(object parentDuClone, object clone, bool conserveIdentifiant)
        {
        }
        public virtual void OnAfterClone(object clone, bool conserveIdentifiant)
        {
        }
        #endregion

        #region Méthodes Internes

        internal virtual void LoadFromId(object id)
        {
        }

        internal virtual void LoadFromId(object id, DataTransaction transaction)
        {
        }

        internal virtual bool LoadFromCustomFilter(string whereClause)
        {
            return false;
        }

        internal virtual bool LoadFromCustomFilter(string whereClause, DataTransaction transaction)
        {
            return false;
        }

        internal virtual void LoadFromDataReader(SqlDataReader reader, IList<string> infosComplementairesColName, PropertyInfo parent)
        {
        }

        internal virtual void LoadFromDataRow(DataRow row, IList<string> infosComplementairesColName, PropertyInfo parent)
        {
        }

        public abstract void RefreshOriginalValues();

        public abstract void EnsureChildCollectionsParentId();

        public abstract void AllowSave();

        #endregion

        /// <summary>
        /// Static, so it is shared by every stored type and every thread. Observers are only added
        /// and never removed.
        /// </summary>
        static List<NotifyChangeObserver> _observers = new List<NotifyChangeObserver>();

        public static void AddObserver(NotifyChangeObserver observer)
        {
            _observers.Add(observer);
        }

        /// <summary>
        /// Each observer receives the same list. The list is emptied after all of them have run, so
        /// an observer that keeps a reference to it will see it empty.
        /// </summary>
        protected static void Observe(Object observed, List<string> changedProperties)
        {
            foreach (NotifyChangeObserver observer in _observers)
            {
                observer(observed, changedProperties);
            }

            changedProperties.Clear();
        }

        public abstract event PropertyChangedEventHandler PropertyChanged;
        public abstract event EventHandler SaveCompleted;
    }
}
