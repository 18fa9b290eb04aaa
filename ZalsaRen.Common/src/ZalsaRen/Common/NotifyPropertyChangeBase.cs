using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace ZalsaRen.Common
{
    /// <summary>
    /// This class has been created to provide all the functionality required of an
    /// object being displayed in a generic manner in data sensative controls like
    /// ListView, ComboBox, DataGrid, etc.
    /// </summary>
    [Serializable]
    public abstract class NotifyPropertyChangeBase : INotifyPropertyChanged, INotifyPropertyChanging
    {
        /// <summary>
        /// Maps each observed list or object to the exact handler subscribed on it, so
        /// StopListening can remove that same delegate instance. Keys use the source's Equals and
        /// GetHashCode.
        /// </summary>
        private Dictionary<object, object> _objDelegates;

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// This method performs reflection comparisons on the objects, and is NOT 
        /// overriden.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns></returns>
        public bool StrictlyEquals(object obj)
        {
            // This is a reference check, since no == operator is declared here.
            if (this == obj) 
                return true;

            // The runtime types must match exactly, so a derived instance never equals a base
            // instance.
            if (obj == null || (obj != null && obj.GetType() != GetType())) 
                return false;

            return ObjectComparer.Equals(this, obj);
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Call this method at the end of a property's set method
        /// or at the end of any event handler that changes the
        /// internal constituents of the object.  This method passes
        /// the property name to those elements observing the object.
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// This method attempts to retrieve the property name of the property that called
        /// this method to bypass parameter entry errors from the calling method. This method
        /// is very expensive, and should not be used if performance is an issue.
        /// </summary>
        protected void NotifyPropertyChanged()
        {
            // Frame 1 is the calling property setter, compiled as "set_Name". Substring(4) strips
            // "set_", so set_Total gives "Total". A caller with a name shorter than 4 characters
            // throws ArgumentOutOfRangeException.
            NotifyPropertyChanged(new StackFrame(1, false).GetMethod().Name.Substring( 4 ));
        }

        /// <summary>
        /// Occurs when a property value is changing.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Call this method at the start of a property's set method
        /// or in any event handler that is about to change the
        /// internal constituents of the object.  This method passes
        /// the property name to those elements observing the object.
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void NotifyPropertyChanging(string propertyName)
        {
            if (PropertyChanging != null)
                PropertyChanging(this, new PropertyChangingEventArgs(propertyName));
        }

        /// <summary>
        /// This method attempts to retrieve the property name of the property that called
        /// this method to bypass parameter entry errors from the calling method. This method
        /// is very expensive, and should not be used if performance is an issue.
        /// </summary>
        protected void NotifyPropertyChanging()
        {
            // Same naming rule as NotifyPropertyChanged(), taken from the setter's "set_" prefix.
            NotifyPropertyChanging(new StackTrace().GetFrame(1).GetMethod().Name.Substring(4));
        }

        /// <summary>
        /// This method adds a delegate subscription to the supplied list so that
        /// NotifyPropertyChanged messages of the current object are piped to any
        /// observers of the list.
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        protected IBindingList StartListening(IBindingList list)
        {
            // Frame 1 is the property accessor calling this overload, so "get_Items" or
            // "set_Items" gives "Items".
            return StartListening(list, new StackTrace().GetFrame(1).GetMethod().Name.Substring(4));
        }

        /// <summary>
        /// This method adds a delegate subscription to the supplied list so that
        /// NotifyPropertyChanged messages of the current object are piped to any
        /// observers of the list.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        protected IBindingList StartListening(IBindingList list, string propertyName)
        {
            if (list != null)
            {
                // Every list change, such as an add, remove, reset or item change, becomes one
                // PropertyChanged for propertyName. The ListChangedEventArgs are not passed on.
                ListChangedEventHandler del = (sender, e) =>
                {
                    NotifyPropertyChanged(propertyName);
                };

                if (_objDelegates == null)
                    _objDelegates = new Dictionary<object, object>();

                // A second call for the same list first removes the stored handler, so only the
                // latest one stays subscribed and can be removed by StopListening.
                object old;
                if (_objDelegates.TryGetValue(list, out old) && old is ListChangedEventHandler)
                    list.ListChanged -= (ListChangedEventHandler)old;
                _objDelegates[list] = del;
                // The list now holds a reference to this object through the delegate, keeping it
                // alive as long as the list lives, until StopListening runs.
                list.ListChanged += del;
            }

            return list;
        }

        /// <summary>
        /// When called, the NotifyPropertyChangeBase class will remove the
        /// delegates that were passed to it by list so that the memory space
        /// occupied by current instance is freed from the garbage collectible
        /// bounds.  If systems are being weird in regards to memory allocation,
        /// call this method on objects being discarded to free up memory.
        /// </summary>
        /// <param name="list"></param>
        protected void StopListening(IBindingList list)
        {
            if (list != null && _objDelegates != null)
            {
                object value;
                ListChangedEventHandler del = _objDelegates.TryGetValue(list, out value) ? (ListChangedEventHandler)value : null;

                // A list never passed to StartListening has no entry, and nothing happens.
                if (del != null)
                {
                    list.ListChanged -= del;
                    _objDelegates.Remove(list);
                }
            }
        }

        /// <summary>
        /// When called, the NotifyPropertyChangeBase class will remove the
        /// delegates that were passed to it by obj so that the memory space
        /// occupied by current instance is freed from the garbage collectible
        /// bounds.  If systems are being weird in regards to memory allocation,
        /// call this method on objects being discarded to free up memory.
        /// </summary>
        protected void StopListening(INotifyPropertyChanged obj)
        {
            if (obj != null && _objDelegates != null)
            {
                object value;
                PropertyChangedEventHandler del = _objDelegates.TryGetValue(obj, out value) ? (PropertyChangedEventHandler)value : null;

                // An object never passed to StartListening has no entry, and nothing happens.
                if (del != null)
                {
                    obj.PropertyChanged -= del;
                    _objDelegates.Remove(obj);
                }
            }
        }

        /// <summary>
        /// This method adds a delegate subscription to the supplied obj so that
        /// NotifyPropertyChanged messages of the current object are piped to any
        /// observers of the obj.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        protected INotifyPropertyChanged StartListening(INotifyPropertyChanged obj)
        {
            // The property name comes from the calling accessor with its 4-character prefix
            // removed.
            return StartListening(obj, new StackTrace().GetFrame(1).GetMethod().Name.Substring( 4 ));
        }

        /// <summary>
        /// This method adds a delegate subscription to the supplied node so that
        /// NotifyPropertyChanged messages of the current node are piped to any
        /// observers of the list.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        protected INotifyPropertyChanged StartListening(INotifyPropertyChanged obj, string propertyName)
        {
            if (obj != null)
            {
                // Any property change on obj is reported as a change of propertyName, whatever
                // e.PropertyName says.
                PropertyChangedEventHandler del = (sender, e) =>
                {
                    NotifyPropertyChanged(propertyName);
                };

                if (_objDelegates == null)
                    _objDelegates = new Dictionary<object, object>();

                // As with lists, a repeated call first removes the earlier stored handler before
                // replacing it.
                object old;
                if (_objDelegates.TryGetValue(obj, out old) && old is PropertyChangedEventHandler)
                    obj.PropertyChanged -= (PropertyChangedEventHandler)old;
                _objDelegates[obj] = del;
                obj.PropertyChanged += del;
            }

            return obj;
        }
    }
}
