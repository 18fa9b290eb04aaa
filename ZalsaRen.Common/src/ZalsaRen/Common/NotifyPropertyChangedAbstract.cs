using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZalsaRen.Common
{
    /// <summary>
    /// This abstract class base implements INotifyPropertyChanged for
    /// databinding and change notification.
    /// </summary>
    public abstract class NotifyPropertyChangedAbstract : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised when a property on this object has a new value
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises this object's PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The property name of the changed element.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying to a local means a handler removed on another thread between the check and
            // the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// This is a generic validate and set method that checks whether the two values
        /// are equal, in which case the method returns false immediately. Otherwise, the
        /// value in field is assigned the value in value, the OnPropertyChanged event is
        /// raised and the method returns true.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="field"></param>
        /// <param name="value"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        protected bool SetField<T>(ref T field, T value, string propertyName)
        {
            // Uses IEquatable<T> when T implements it, else Object.Equals, and handles nulls.
            // Setting 5 over 5 raises nothing and returns false.
            if (EqualityComparer<T>.Default.Equals(field, value)) 
                return false;

            // The field is assigned before raising the event so handlers read the new value.
            field = value;
            OnPropertyChanged(propertyName);
            // Returns true only on a real change, so callers can run follow-up work just then.
            return true;
        }
    }
}
