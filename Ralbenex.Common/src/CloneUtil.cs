using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using Ralbenex.Common;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Ralbenex.Common
{
    /// <summary>
    /// Classe utilitaire contenant des méthodes de clonage des objets
    /// </summary>
    public class CloneUtil
    {
        /// <summary>
        /// Per-type caches filled together by GetClonageInfo under syncObj; reads also take
        /// the lock. The SansId caches hold the results without identifier preservation.
        /// </summary>
        private static readonly Dictionary<Type, List<PropertyInfo>> AllPropertiesToClone = new Dictionary<Type, List<PropertyInfo>>();
        private static readonly Dictionary<Type, HashSet<string>> AllPropertiesToCloneSansObjetsLies = new Dictionary<Type, HashSet<string>>();
        private static readonly Dictionary<Type, HashSet<string>> AllPropertiesToCloneObjetsLies = new Dictionary<Type, HashSet<string>>();
        private static readonly Dictionary<Type, Dictionary<string, string>> AllLinkedProperties = new Dictionary<Type, Dictionary<string, string>>();
        private static readonly Dictionary<Type, List<PropertyInfo>> AllPropertiesToCloneSansId = new Dictionary<Type, List<PropertyInfo>>();
        private static readonly Dictionary<Type, HashSet<string>> AllPropertiesToCloneSansObjetsLiesSansId = new Dictionary<Type, HashSet<string>>();
        private static readonly Dictionary<Type, HashSet<string>> AllPropertiesToCloneObjetsLiesSansId = new Dictionary<Type, HashSet<string>>();
        private static readonly Dictionary<Type, Dictionary<string, string>> AllLinkedPropertiesSansId = new Dictionary<Type, Dictionary<string, string>>();
        private static readonly object syncObj = new object();

        /// <summary>
        /// Persistance optimisée d'une propriété (pas de refresh de l'entité complète)
        /// </summary>
        /// <param name="obj">Entité à persister</param>
        /// <param name="propertyInfo">Information sur la propriété</param>
        /// <param name="value">Valeur à stocker</param>
        internal static void SetPropertyValueCore(object obj, FieldInfo propertyInfo, object value)
        {
            IEntityFasterAccess iefa = obj as IEntityFasterAccess;
            if (iefa != null)
            {
                // Tentative en accès rapide (non invasif)
                if (!iefa.TrySetPropertyValue(propertyInfo.Name, value))
                {
                    // Accès normal
                    propertyInfo.SetValue(obj, value);
                }
            }
            else
            {
                propertyInfo.SetValue(obj, value);
            }
        }

        /// <summary>
        /// Persistance optimisée d'une propriété (pas de refresh de l'entité complète)
        /// </summary>
        /// <param name="obj">Entité à persister</param>
        /// <param name="propertyInfo">Information sur la propriété</param>
        /// <param name="value">Valeur à stocker</param>
        internal static void SetPropertyValueCore(object obj, PropertyInfo propertyInfo, object value)
        {
            IEntityFasterAccess iefa = obj as IEntityFasterAccess;
            if (iefa != null)
            {
                // Tentative en accès rapide (non invasif)
                if (!iefa.TrySetPropertyValue(propertyInfo.Name, value))
                {
                    // Accès normal
                    propertyInfo.SetValue(obj, value, null);
                }
            }
            else
            {
                propertyInfo.SetValue(obj, value, null);
            }
        }

        /// <summary>
        /// Lecture optimisée d'une propriété (pas de refresh de l'entité complète)
        /// </summary>
        /// <param name="obj">Entité à lire</param>
        /// <param name="propertyInfo">Information sur la propriété</param>
        /// <returns>Valeur de la propriété</returns>
        internal static object GetPropertyValueCore(object obj, PropertyInfo propertyInfo)
        {
            IEntityFasterAccess iefa = obj as IEntityFasterAccess;
            if (iefa != null)
            {
                // Tentative en accès rapide (non invasif)
                object value;
                if (!iefa.TryGetPropertyValue(propertyInfo.Name, out value))
                {
                    // Accès normal
                    return propertyInfo.GetValue(obj, null);
                }
                return value;
            }
            return propertyInfo.GetValue(obj, null);
        }

        /// <summary>
        /// Cherche si un objet a un clone déjà fait
        /// </summary>
        /// <param name="obj">L'objet d'origine</param>
        /// <param name="objetsDejaClones">Collection des objets déjà clonés</param>
        /// <returns>L'objet cloné déjà clonée</returns>
        private static object Chercher(object obj, Dictionary<long, object> objetsDejaClones, ObjectIDGenerator idGenerator)
        {
            bool firstTime = false;
            // ObjectIDGenerator gives a stable id per reference, so one source object always maps
            // to the same clone entry.
            long id = idGenerator.GetId(obj, out firstTime);

            object retour;
            // A first-time id means the object was never seen, so no clone can exist yet.
            if (!firstTime && objetsDejaClones.TryGetValue(id, out retour))
            {
                return retour;
            }
            return null;
        }

        /// <summary>
        /// Récupère la liste des PropertyInfo d'un type, à cloner
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<PropertyInfo> GetPropertiesToClone(Type type, bool conserveIdentifiant)
        {
            // Chercher dans la collection
            return LireCache(AllPropertiesToClone, AllPropertiesToCloneSansId, type, conserveIdentifiant);
        }

        /// <summary>
        /// Names of cloned properties that are neither linked storage properties nor IBindingList
        /// properties.
        /// </summary>
        protected static HashSet<string> GetPropertiesToCloneSansObjetsLies(Type type, bool conserveIdentifiant)
        {
            // Chercher dans la collection
            return LireCache(AllPropertiesToCloneSansObjetsLies, AllPropertiesToCloneSansObjetsLiesSansId, type, conserveIdentifiant);
        }
        private static HashSet<string> GetPropertiesToCloneObjetsLies(Type type, bool conserveIdentifiant)
        {
            // Chercher dans la collection
            return LireCache(AllPropertiesToCloneObjetsLies, AllPropertiesToCloneObjetsLiesSansId, type, conserveIdentifiant);
        }

        private static Dictionary<string, string> GetLinkedProperties(Type type, bool conserveIdentifiant)
        {
            // Chercher dans la collection
            return LireCache(AllLinkedProperties, AllLinkedPropertiesSansId, type, conserveIdentifiant);
        }

        /// <summary>
        /// Reads the type's entry in the cache of the identifier mode, indexing the type first when it
        /// is not there yet.
        /// </summary>
        private static TValeur LireCache<TValeur>(Dictionary<Type, TValeur> avecId, Dictionary<Type, TValeur> sansId, Type type, bool conserveIdentifiant)
        {
            lock (syncObj)
            {
                Dictionary<Type, TValeur> cache = conserveIdentifiant ? avecId : sansId;
                if (!cache.ContainsKey(type))
                {
                    // S'il n'y est pas : lancer l'indexation 
                    GetClonageInfo(type, conserveIdentifiant);
                }
                return cache[type];
            }
        }


        /// <summary>
        /// Rechercher les informations de clonage suivant les spécifications (attributs de classe et automatique au niveau NHibernate)
        /// </summary>
        /// <param name="typeToInspect">Le type à inspecter</param>
        /// <param name="conserveIdentifiant">Si on conserve l'identifant dans le clonage</param>
        private static void GetClonageInfo(Type typeToInspect, bool conserveIdentifiant)
        {
            try
            {
                lock (syncObj)
                {
                    List<PropertyInfo> listClone = new List<PropertyInfo>();

                    HashSet<string> pInfoDejaVu = new HashSet<string>();

                    // C'est un dictionnaire {_propriétéDeStockage<key>, suiteX.YYYYYY<value>}
                    // Lorsqu'on trouve une propriété de stockage d'une propriété X.YYYYYY on la rajoute dans ce dictionnaire comme clé
                    // si la suite de la valeur de la propriété de stockage est en fait aussi une propriété, on la rajoute en tant que valeur du dictionnaire
                    Dictionary<string, string> linkedProperties = new Dictionary<string, string>();

                    HashSet<string> setSansLiees = new HashSet<string>();
                    HashSet<string> objetsLies = new HashSet<string>();

                    PropertyInfo[] pInfos;
                    // FlattenHierarchy has no effect on instance members; inherited public
                    // properties are returned anyway.
                    pInfos = typeToInspect.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
                    typeToInspect.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
                    PropertyInfo idProp = null;

                    foreach (PropertyInfo pInfo in pInfos)
                    {
                        // Without identifier preservation, any property named Id is skipped before
                        // any other rule.
                        if (!conserveIdentifiant && pInfo.Name == "Id")
                        {
                            continue;
                        }
                        // Si on l'a déjà vu dans les propriétés de stockage, alors c'est un objet lié
                        if (pInfoDejaVu.Contains(pInfo.Name))
                        {
                            objetsLies.Add(pInfo.Name);
                        }
                        // La propriété Id est la propriété primaire des entités NHibernate : mais attention il faut que ce soit un type primaire
                        else if (pInfo.Name == "Id" && pInfo.PropertyType == typeof(object) && pInfo.DeclaringType.GetGenericArguments().Length == 1)
                        {
                            idProp = pInfo;
                            continue;
                        }

                        ClonageInfoAttribute[] clonageAttributes = Attribute.GetCustomAttributes(pInfo, typeof(ClonageInfoAttribute), true) as ClonageInfoAttribute[];
                        PropertyStorageInfoAttribute[] propertiesStorageInfoAttributes = Attribute.GetCustomAttributes(pInfo, typeof(PropertyStorageInfoAttribute), true) as PropertyStorageInfoAttribute[];

                        bool clonePropriete = false;
                        // An attribute with ClonerPropriete false leaves the property uncloned and
                        // skips the linking below.
                        if (clonageAttributes.Length > 0)
                        {
                            // S'il y a une spécification du clonage en attribut
                            if (clonageAttributes[0].ClonerPropriete)
                            {
                                listClone.Add(pInfo);
                                setSansLiees.Add(pInfo.Name);
                                clonePropriete = true;
                            }
                        }
                        else
                        {
                            // Sinon on l'ajoute
                            listClone.Add(pInfo);
                            setSansLiees.Add(pInfo.Name);
                            clonePropriete = true;
                        }
                        // Il faut faire le lien entre la propriété de stockage et la propriété de destination en priorité (si elle existe
                        if (clonePropriete && propertiesStorageInfoAttributes != null && propertiesStorageInfoAttributes.Length > 0 && !string.IsNullOrEmpty(propertiesStorageInfoAttributes[0].LoadSource) && pInfo.CanWrite && !linkedProperties.ContainsKey(pInfo.Name))
                        {
                            // When the LoadSource property is already in the clone list, it is
                            // removed so that only this property is cloned and the link restores
                            // the source when needed.
                            var pi = listClone.Find(p => string.Equals(p.Name, propertiesStorageInfoAttributes[0].LoadSource));
                            if (pi != null)
                            {
                                // Il y a deux propriétés susceptibles : celle à clone dans la liste et celle récupérée par LoadSource
                                linkedProperties.Add(pInfo.Name, pi.Name);
                                listClone.Remove(pi);
                            }
                            else
                            {
                                // When the LoadSource property comes later in the scan, its name
                                // is remembered so it is marked as linked once reached.
                                linkedProperties.Add(pInfo.Name, propertiesStorageInfoAttributes[0].LoadSource);
                                pInfoDejaVu.Add(propertiesStorageInfoAttributes[0].LoadSource);
                            }
                            // Il faut cacher cette propriété : le type d'origine ne doit pas être relié
                            setSansLiees.Remove(pInfo.Name);
                            objetsLies.Add(pInfo.Name);
                        }

                        if (clonePropriete)
                        {
                            // Dans tous les cas, si c'est une liste, il faut cacher cette propriété : il y aura un clonage spécifique
                            if (typeof(IBindingList).IsAssignableFrom(pInfo.PropertyType))
                            {
                                if (setSansLiees.Contains(pInfo.Name))
                                {
                                    setSansLiees.Remove(pInfo.Name);
                                }
                                if (!objetsLies.Contains(pInfo.Name))
                                {
                                    objetsLies.Add(pInfo.Name);
                                }
                            }
                        }
                    }

                    // Ajout de la propriété NHibernate obligatoire
                    if (conserveIdentifiant && idProp != null)
                    {
                        // The held-back Id is added only if no other property named Id is already
                        // in the list.
                        if (listClone.Find(pi => pi.Name == "Id") == null)
                        {
                            listClone.Add(idProp);
                        }
                    }

                    (conserveIdentifiant ? AllPropertiesToClone : AllPropertiesToCloneSansId)[typeToInspect] = listClone;
                    (conserveIdentifiant ? AllPropertiesToCloneObjetsLies : AllPropertiesToCloneObjetsLiesSansId)[typeToInspect] = objetsLies;
                    (conserveIdentifiant ? AllPropertiesToCloneSansObjetsLies : AllPropertiesToCloneSansObjetsLiesSansId)[typeToInspect] = setSansLiees;
                    (conserveIdentifiant ? AllLinkedProperties : AllLinkedPropertiesSansId)[typeToInspect] = linkedProperties;
                }
            }
            catch (Exception e)
            {
                // Any reflection failure is wrapped, so callers see one exception type with the
                // original as inner exception.
                throw new Exception("Erreur dans la récupération des informations de clonage avec GetClonageInfo()", e);
            }
        }

        /// <summary>
        /// Copier les propriétés clonables possibles entre deux objets
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static S CopierProprietesACloner<T, S>(T obj) where S : T, new()
        {
            // For a reference type default(S) is null, so a new S is created; for a value type
            // default(S) is used as is.
            S cloneCree = null == (object)default(S) ? new S() : default(S);
            CopierProprietesACloner(obj, cloneCree);
            return cloneCree;
        }

        /// <summary>
        /// Copies the values shallowly: references are shared, not cloned. The property list is
        /// taken from T with identifiers kept.
        /// </summary>
        public static void CopierProprietesACloner<T, S>(T source, S destination) where S : T, new()
        {
            // Recuperer la liste
            T obj = (T)(object)destination;

            // Copier chaque propriété clonable
            foreach (PropertyInfo propInfo in GetPropertiesToClone(typeof(T), true))
            {
                CloneUtil.SetPropertyValueCore(obj, propInfo, CloneUtil.GetPropertyValueCore(source, propInfo));
            }
        }

        /// <summary>
        /// Clonage d'un objet
        /// </summary>
        /// <param name="obj">Objet à cloner</param>
        /// <returns>Objet cloné</returns>
        public static object Clone(object obj)
        {
            return Clone(null, obj, null, true);
        }

        /// <summary>
        /// Clonage d'un objet
        /// </summary>
        /// <param name="obj">Objet à cloner</param>
        /// <returns>Objet cloné</returns>
        public static object Clone(object obj, bool conserveIdentifiant)
        {
            return Clone(null, obj, null, conserveIdentifiant);
        }

        /// <summary>
        /// Clonage d'un objet avec liste d'objets déjà clonés
        /// </summary>
        /// <param name="parentDuClone"></param>
        /// <param name="obj">Objet à cloner</param>
        /// <param name="objetsDejaClones">Collection des objets déjà clonés</param>
        /// <returns>Objet cloné</returns>
        public static object Clone(object parentDuClone, object obj, List<DictionaryEntry> objetsDejaClones, bool conserveIdentifiant)
        {
            try
            {
                if (obj == null)
                {
                    return null;
                }
                // Ids from the supplied generator are compared only within this call, so preset
                // pairs are indexed with the same generator that is used below.
                Dictionary<Int64, object> objectsDone = new Dictionary<Int64, object>();
                ObjectIDGenerator idGenerator = new ObjectIDGenerator();
                if (objetsDejaClones != null)
                {
                    bool done;
                    foreach (DictionaryEntry cloneEntry in objetsDejaClones)
                    {
                        Int64 idReference = idGenerator.GetId(cloneEntry.Key, out done);
                        // Only the first occurrence of a key is kept; a repeated key would
                        // otherwise throw on Add.
                        if (done) objectsDone.Add(idReference, cloneEntry.Value);
                    }
                }
                return Clone(parentDuClone, obj, objectsDone, idGenerator, conserveIdentifiant);
            }
            catch (Exception e)
            {
                throw new Exception("Erreur lors du clonage de l'objet : " + obj + " de type : " + obj.GetType(), e);
            }
        }

        /// <summary>
        /// Clonage d'un objet avec liste d'objets déjà clonés
        /// </summary>
        /// <param name="parentDuClone">Le parent de l'objet</param>
        /// <param name="obj">Objet à cloner</param>
        /// <param name="objetsDejaClones">Collection des objets déjà clonés</param>
        /// <returns>Objet cloné</returns>
        public static object Clone(object parentDuClone, object obj, Dictionary<Int64, object> objetsDejaClones, ObjectIDGenerator idGenerator, bool conserveIdentifiant)
        {
            try
            {
                if (obj == null)
                {
                    return null;
                }

                object retour = null;

                Type T = obj.GetType();
                // Boxed value types are returned as is because they have no identity to share.
                if (T.IsValueType)
                {
                    return obj;
                }

                retour = Chercher(obj, objetsDejaClones, idGenerator);
                if (retour != null)
                {
                    return retour;
                }

                if (obj is IList || obj is ICollection)
                {
                    if (obj is IClonable)
                    {
                        // A nested IClonable collection clones itself; only a root collection is
                        // rebuilt here element by element.
                        if (parentDuClone != null)
                        {
                            return (obj as IClonable).Clone(objetsDejaClones, idGenerator, conserveIdentifiant);
                        }
                        retour = Activator.CreateInstance(T);
                    }

                    else if (obj is Array)
                    {
                        retour = Array.CreateInstance(T.GetElementType(), (obj as Array).Length);
                    }

                    else
                    {
                        retour = Activator.CreateInstance(T);
                    }

                    bool firstTime = false;
                    // The clone is registered before its items are cloned, so an item that refers
                    // back to the collection gets this instance.
                    objetsDejaClones.Add(idGenerator.GetId(obj, out firstTime), retour);

                    if (obj is IList && !(obj is Array)) // cas general de liste (ArrayList, Collection<T>, ...)
                    {
                        foreach (object item in (IList)obj)
                        {
                            // Items of an IClonable list get the new list as parent; items of
                            // other lists keep the outer parent.
                            if (obj is IClonable)
                            {
                                (retour as IList).Add(Clone(retour, item, objetsDejaClones, idGenerator, conserveIdentifiant));
                            }
                            else
                            {
                                (retour as IList).Add(Clone(parentDuClone, item, objetsDejaClones, idGenerator, conserveIdentifiant));
                            }
                        }
                    }
                    else if (obj is Array) // cas des arrays (array[], List<>.ToArray(), ...)
                    {
                        for (int i = 0; i < (obj as Array).Length; i++)
                        {
                            (retour as IList)[i] = Clone(retour, (obj as IList)[i], objetsDejaClones, idGenerator, conserveIdentifiant);
                        }
                    }
                    else if (obj is IDictionary) // dictionnaires
                    {
                        foreach (object key in (obj as IDictionary).Keys)
                        {
                            object me = (obj as IDictionary)[key];
                            object me2 = null;
                            if (me is IClonable)
                            {
                                me2 = ((IClonable)me).Clone(retour, objetsDejaClones, idGenerator, conserveIdentifiant);
                            }
                            else
                            {
                                me2 = Clone(retour, (obj as IDictionary)[key], objetsDejaClones, idGenerator, conserveIdentifiant);
                            }
                            (retour as IDictionary).Add(Clone(retour, key, objetsDejaClones, idGenerator, conserveIdentifiant), me2);
                        }
                    }
                    else if (obj is System.Collections.Queue)
                    {
                        foreach (object queueItem in (Queue)obj)
                        {
                            (retour as Queue).Enqueue(Clone(retour, queueItem, objetsDejaClones, idGenerator, conserveIdentifiant));
                        }
                    }
                    else if (obj is System.Collections.Stack)
                    {
                        object[] stackItems = ((Stack)obj).ToArray();
                        for (int i = stackItems.Length - 1; i >= 0; i--)
                        {
                            (retour as Stack).Push(Clone(retour, stackItems[i], objetsDejaClones, idGenerator, conserveIdentifiant));
                        }
                    }
                    else if (T.IsGenericType && (T.GetGenericTypeDefinition() == typeof(Queue<>) || T.GetGenericTypeDefinition() == typeof(Stack<>)))
                    {
                        object[] items = new object[((ICollection)obj).Count];
                        ((ICollection)obj).CopyTo(items, 0);
                        bool estPile = T.GetGenericTypeDefinition() == typeof(Stack<>);
                        MethodInfo ajout = T.GetMethod(estPile ? "Push" : "Enqueue");
                        for (int i = 0; i < items.Length; i++)
                        {
                            object item = items[estPile ? items.Length - 1 - i : i];
                            ajout.Invoke(retour, new object[] { Clone(retour, item, objetsDejaClones, idGenerator, conserveIdentifiant) });
                        }
                    }
                }

                // Collections continue here as well, so their declared properties are copied onto
                // the clone after their items.
                if (T.IsClass)
                {
                    if (T == typeof(String))
                    {
                        return obj;
                    }
                    if (obj is Image)
                    {
                        // Images are copied by their own Clone and not registered, so a shared
                        // image yields separate copies.
                        return (obj as Image).Clone();
                    }
                    else
                    {
                        if (retour == null)
                        {
                            // Requires a public parameterless constructor; Activator throws
                            // otherwise.
                            retour = Activator.CreateInstance(T);
                            bool bFirstTime;

                            objetsDejaClones.Add(idGenerator.GetId(obj, out bFirstTime), retour);
                        }
                    }

                    // On ne clone que les propriétés qui ont été spécifiées comme clonables
                    List<PropertyInfo> propertiesToClones = GetPropertiesToClone(T, conserveIdentifiant);

                    Dictionary<string, string> linkedProperties = GetLinkedProperties(T, conserveIdentifiant);

                    if (obj is ICloneWithEvents)
                    {
                        ((ICloneWithEvents)obj).OnBeforeClone(parentDuClone, retour, conserveIdentifiant);
                    }
                    foreach (PropertyInfo p in propertiesToClones)
                    {
                        if (p.CanWrite && p.GetIndexParameters().Length == 0 && GetPropertyValueCore(obj, p) != null)
                        {
                            // Reference types with no parameterless constructor are skipped,
                            // except strings, images and byte arrays.
                            if (!(p.PropertyType.IsClass && !p.PropertyType.IsAssignableFrom(typeof(String)) && !p.PropertyType.IsAssignableFrom(typeof(Image)) && !p.PropertyType.IsAssignableFrom(typeof(Byte[])) && p.PropertyType.GetConstructor(new Type[] { }) == null))
                            {
                                if (GetPropertyValueCore(obj, p) is IClonable)
                                {
                                    CloneUtil.SetPropertyValueCore(retour, p, ((IClonable)GetPropertyValueCore(obj, p)).Clone(retour, objetsDejaClones, idGenerator, conserveIdentifiant));
                                    continue;
                                }
                                else
                                {
                                    CloneUtil.SetPropertyValueCore(retour, p, Clone(retour, GetPropertyValueCore(obj, p), objetsDejaClones, idGenerator, conserveIdentifiant));
                                    continue;
                                }
                            }
                        }
                        // A null value on a linked property copies the raw storage source property
                        // instead, so the value can be loaded again later.
                        if (p.CanWrite && p.GetIndexParameters().Length == 0 && GetPropertyValueCore(obj, p) == null)
                        {
                            if (linkedProperties.ContainsKey(p.Name))
                            {
                                var pSource = T.GetProperty(linkedProperties[p.Name]);
                                if (pSource != null && pSource.CanWrite)
                                {
                                    CloneUtil.SetPropertyValueCore(retour, pSource, GetPropertyValueCore(obj, pSource));
                                }
                            }
                        }
                        else if (p.CanWrite && p.PropertyType == typeof(Font) && GetPropertyValueCore(obj, p) != null)
                        {
                            Font f = GetPropertyValueCore(obj, p) as Font;
                            CloneUtil.SetPropertyValueCore(retour, p, new Font(f, f.Style));
                            continue;
                        }
                    }

                    if (obj is ICloneWithEvents)
                    {
                        ((ICloneWithEvents)obj).OnAfterClone(retour, conserveIdentifiant);
                    }
                    return retour;
                }
                else
                {
                    // Reached only for non-class types that are not value types, such as
                    // interfaces or pointers; these give null.
                    return null;
                }
            }
            catch (Exception e)
            {
                // Any failure, including errors from nested calls, is wrapped again at each
                // recursion level.
                throw new Exception("Erreur lors du clonage de l'objet : " + obj + " de type : " + obj.GetType(), e);
            }
        }

        /// <summary>
        /// Clonage d'un objet avec liste d'objets déjà clonés
        /// </summary>
        /// <param name="parentDuClone"></param>
        /// <param name="obj">Objet à cloner</param>
        /// <param name="objetsDejaClones">Collection des objets déjà clonés</param>
        /// <returns>Objet cloné</returns>
        public static object Clone(object parentDuClone, object obj, List<DictionaryEntry> objetsDejaClones)
        {
            return Clone(parentDuClone, obj, objetsDejaClones, true);
        }
    }
}
