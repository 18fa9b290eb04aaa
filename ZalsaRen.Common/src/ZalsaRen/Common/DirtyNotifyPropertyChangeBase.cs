/*
 * Adds a dirty flag to property change notification: each NotifyPropertyChanged call marks the
 * object dirty before raising the event, and MarkClean resets it.
 */
using ZalsaRen.Common.Interfaces;

namespace ZalsaRen.Common
{
    public abstract class DirtyNotifyPropertyChangeBase : NotifyPropertyChangeBase, IDirtyStateObject
	{
		private bool _isDirty;

		public virtual bool IsDirty()
		{
			return _isDirty;
		}

		public virtual void MarkDirty()
		{
			_isDirty = true;
		}

		public virtual void MarkClean()
		{
			_isDirty = false;
		}

		protected override void NotifyPropertyChanged( string propertyName )
		{
			MarkDirty();
			base.NotifyPropertyChanged( propertyName );
		}
	}
}
