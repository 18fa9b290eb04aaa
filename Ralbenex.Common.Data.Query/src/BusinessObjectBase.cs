/*
 * Gives business objects change notification and a field-by-field equality test. Property setters
 * call the parameterless NotifyPropertyChanged, which takes the property name from the calling
 * accessor. StartListening hooks a child list or object so its changes are re-raised as a change
 * of the owning property, and StopListening detaches the handler kept in _objDelegates.
 * StrictlyEquals compares two objects of the same runtime type by reading their instance fields
 * through reflection.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Diagnostics;

namespace Ralbenex.Common.Data
{
	public abstract class BusinessObjectBase : INotifyPropertyChanged
	{
        private bool _raiseNotifyPropertyChanged = true;

		#region IStrictlyEquatable Members
		/// <summary>
		/// Maps each list or object being listened to onto the handler attached to it, so
		/// StopListening can remove that exact delegate; created on first use.
		/// </summary>
		private Dictionary<object, object> _objDelegates;

		public bool StrictlyEquals(object obj)
		{
			// Requires the exact same runtime type, so a derived instance never equals a
			// base-class instance.
			if (this == obj) { return true; }
			else if (obj == null || obj.GetType() != this.GetType()) { return false; }
			else { return CompareObjects(this, obj); }
		}

		private static bool CompareObjects(object a, object b)
		{
			// check if they are the same objecct
			if (a == b) { return true; }

			// check if they are null
			else if (a == null && b == null) { return true; }
			else if (a == null) { return false; }
			else if (b == null) { return false; }

			else // compare all public and private fields that are not events
			{
				Type objType = a.GetType();
				// Fields of every class down to the base, less DatabaseItem's record bookkeeping (its lists
				// and dictionaries would differ between any two instances).
				List<FieldInfo> fields = new List<FieldInfo>();
				// Walks up from the runtime type and stops before BusinessObjectBase or
				// DatabaseItem, so fields declared there and above are ignored; DeclaredOnly keeps
				// each field from being gathered twice.
				for (Type t = objType; t != null && t != typeof(BusinessObjectBase) && t != typeof(DatabaseItem); t = t.BaseType)
				{
					fields.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
				}
				EventInfo[] events = objType.GetEvents();
				foreach (FieldInfo info in fields)
				{
					bool skip = false;
					// A field-like event is backed by a field with the event's name, so such
					// fields are skipped and subscribers don't affect equality.
					foreach (EventInfo eventInfo in events) 
					{ 
						if (eventInfo.Name == info.Name) 
						{
							skip = true;
							break;
						} 
					}

					if (!skip) 
					{ 
						object v1 = info.GetValue(a);
						object v2 = info.GetValue(b);

						// Two null fields count as equal; otherwise the field's own Equals
						// decides.
						if (v1 == null)
						{
							if (v2 != null) { return false; }
						}
						else if (!v1.Equals(v2)) { return false; }
					}
				}
				return true;
			}
		}

		#endregion

        #region INotifyPropertyChanged Members

        [Bindable(false)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [SoapIgnore]
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool RaisePropertyChangedEvents
        {
            get { return _raiseNotifyPropertyChanged; }
            set { _raiseNotifyPropertyChanged = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            // Setting RaisePropertyChangedEvents to false silences every notification, including
            // those forwarded from listened lists and objects.
            if (PropertyChanged != null && RaisePropertyChangedEvents)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void NotifyPropertyChanged()
		{
			// Frame 1 is the caller; for a setter named set_Total, Substring(4) yields "Total".
			// NoInlining keeps this method's own frame so the caller stays at frame 1.
			NotifyPropertyChanged(new StackFrame(1, false).GetMethod().Name.Substring(4));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected IBindingList StartListening(IBindingList list)
		{
			return StartListening(list, new StackFrame(1, false).GetMethod().Name.Substring(4));
		}

		protected IBindingList StartListening(IBindingList list, string propertyName)
		{
			if (list != null)
			{
				// The handler captures propertyName, so any change in the list is reported as a
				// change of that property.
				ListChangedEventHandler handler = new ListChangedEventHandler((sender, e) =>
				{
					this.NotifyPropertyChanged(propertyName);
				});

				if (_objDelegates == null) { _objDelegates = new Dictionary<object, object>(); }
				_objDelegates[list] = handler;

				list.ListChanged += handler;
			}
			return list;
		}

		protected void StopListening(IBindingList list)
		{
			if (list != null && _objDelegates != null && _objDelegates.ContainsKey(list))
			{
				ListChangedEventHandler handler = (ListChangedEventHandler)_objDelegates[list];
				if (handler != null)
				{
					list.ListChanged -= handler;
					_objDelegates.Remove(list);
				}
			}
		}

		protected void StopListening(INotifyPropertyChanged obj)
		{
			if (obj != null && _objDelegates != null && _objDelegates.ContainsKey(obj))
			{
				PropertyChangedEventHandler handler = (PropertyChangedEventHandler)_objDelegates[obj];
				if (handler != null)
				{
					obj.PropertyChanged -= handler;
					_objDelegates.Remove(obj);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected INotifyPropertyChanged StartListening(INotifyPropertyChanged obj)
		{
			return StartListening(obj, new StackFrame(1, false).GetMethod().Name.Substring(4));
		}

		protected INotifyPropertyChanged StartListening(INotifyPropertyChanged obj, string propertyName)
		{
			if (obj != null)
			{
				PropertyChangedEventHandler handler = new PropertyChangedEventHandler((sender, e) =>
				{
					this.NotifyPropertyChanged(propertyName);
				});

				if (_objDelegates == null) { _objDelegates = new Dictionary<object, object>(); }
				_objDelegates[obj] = handler;

				obj.PropertyChanged += handler;
			}
			return obj;
		}
	    #endregion
	}
}
