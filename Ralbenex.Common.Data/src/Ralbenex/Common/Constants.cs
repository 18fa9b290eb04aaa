/*
 * Shared data-layer constants, enums and one delegate: a log source name, database type choices,
 * item and request states, French error message formats, property load modes and trace kinds.
 */
using System;
using System.Collections.Generic;

namespace Ralbenex.Common
{
    public struct LogSources
    {
        public const string Data = "Ralbenex.Common.Data";
    }
}
namespace Ralbenex.Common.Data
{
    public enum DataBaseType
    { SQLServer2000, SQLServer2005AndNewer }

    /// <summary>
    /// Inconnu is the first member, so a default or unassigned field of this enum holds it; the
    /// same holds for TypeRequete.
    /// </summary>
    public enum EtatItemDansStoredObjectList
    {
        Inconnu,
        EnBase,
        SuppriméEnBase,
        EnAttenteDeSuppression,
        EnAttenteDeModification,
        EnAttenteDInsertion
    }

    public interface ICache
    {
        void ReloadCache();
        void ReloadCache(DataTransaction transaction);
        object GetObject(object id);
        object GetObject(object id, DataTransaction transaction);
        System.Collections.IList GetAll();
        System.Collections.IList GetAll(DataTransaction transaction);
        void AddItem(object item);
        void RemoveItem(object item);
    }

    public enum TypeRequete
    {
        Inconnu,
        Création,
        MiseAJour,
        Suppression
    }



    public struct Messages
    {
        public const string RECORD_ALREADY_EXISTS = "L'enregistrement  est déjà présent en base (impossible de créer 2 enregistrements avec la même clé)";
        /// <summary>
        /// Format string with two placeholders, so string.Format must receive at least two
        /// arguments or it throws FormatException.
        /// </summary>
        public const string ERR_CHARG_INSTANCE_FILTRE = "Erreur lors du chargement d'une instance de type \"{0}\" à partir du filtre WHERE {1}";
        public const string ERR_CHARG_COLL = "Erreur lors de la récupération de la collection avec la requête {0}";
    }

    /// <summary>
    /// Receives the observed object together with the list of changed property names.
    /// </summary>
    public delegate void NotifyChangeObserver(Object observedObject, List<string> changedProperties);

    /// <summary>
    /// Declares two load moods: at instantiation or on property access.
    /// </summary>
    public enum PROPERTY_LOAD_TYPE
    {
        ON_OBJECT_INSTANCIATION,
        ON_PROPERTY_ACCESS
    }


    public enum TraceType
    {
        Insert,
        Update,
        Delete
    }

}
