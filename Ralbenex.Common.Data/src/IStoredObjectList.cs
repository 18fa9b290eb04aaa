/*
 * Declares the internal contract for a parent-linked collection of stored objects. It holds the
 * foreign key name, the parent id and parent object, and WHERE and ORDER BY clause strings. It can
 * be saved alone or inside a DataTransaction, enumerated, and given untyped items.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Ralbenex.Common.Data
{
    internal interface IStoredObjectList : IClonable
    {
        [XmlIgnore]
        [SoapIgnore]
        String ForeignKeyName
        {
            get;
            set;
        }

        [XmlIgnore]
        [SoapIgnore]
        Object ParentId
        {
            get;
            set;
        }

        [XmlIgnore]
        [SoapIgnore]
        StoredObjectBase ParentObject
        {
            set;
            get;
        }

        [XmlIgnore]
        [SoapIgnore]
        String WhereClause
        {
            get;
            set;
        }

        [XmlIgnore]
        [SoapIgnore]
        String OrderByClause
        {
            get;
            set;
        }

        [XmlIgnore]
        [SoapIgnore]
        Boolean SaveUnAuthorized
        {
            get;
        }

        void Save();
        void Save(DataTransaction transaction);

        System.Collections.IEnumerator GetEnumerator();
        void Add(Object item);

        /// <summary>
        /// Its parameters match PropertyChangedEventHandler, so an implementation can be attached
        /// directly to a PropertyChanged event.
        /// </summary>
        void _parentObject_PropertyChanged(Object sender, PropertyChangedEventArgs e);

        void AllowSave(StoredObjectBase parent);
    }
}
