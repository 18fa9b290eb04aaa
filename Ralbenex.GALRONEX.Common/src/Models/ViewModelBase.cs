using System;
using System.ComponentModel;

namespace Ralbenex.GALRONEX.Common.Models
{
    /// <summary>
    /// Base of the OSF view models: property change notification and the service, cancel,
    /// close and refresh actions that the ViewModel.Commands call. By default every action is
    /// allowed and does nothing; a view model overrides the ones it offers.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Raised by CloseWindow; the window that shows the view model closes itself.</summary>
        public event EventHandler RequestClose;

        public void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool CanExecuteService() => true;
        public virtual void ExecuteService() { }

        public virtual bool CanCancelService() => true;
        public virtual void CancelServiceAction() { }

        public virtual bool CanCloseWindow() => true;
        public virtual void CloseWindow()
        {
            RequestClose?.Invoke(this, EventArgs.Empty);
        }

        public virtual bool CanActualiser() => true;
        public virtual void Actualiser() { }

        /// <summary>Callers hold a view model for one request (using blocks); one with resources overrides this.</summary>
        public virtual void Dispose() { Dispose(true); }
        protected virtual void Dispose(bool disposing) { }
    }
}
