/*
 * Routes a run command to the view model passed as parameter, asking CanExecuteService whether it
 * may run and calling ExecuteService to run it.
 */
using System;
using System.Windows.Input;
using Ralbenex.GALRONEX.Common.Models;

namespace Ralbenex.GALRONEX.Modele.CommonModel.ViewModel.Commands
{
    public class ExecuteServiceCommand : ICommand
    {
        #region ICommand Members
        public event EventHandler CanExecuteChanged;
        /// <summary>
        /// A null parameter, or one that is not a ViewModelBase, counts as executable, yet Execute
        /// then does nothing, so the command looks enabled without any effect.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            if (parameter == null)
                return true;

            var window = parameter as ViewModelBase;
            if (window == null)
                return true;

            return window.CanExecuteService();
        }

        public void Execute(object parameter)
        {
            if (parameter == null)
                return;

            var window = parameter as ViewModelBase;
            if (window == null)
                return;

            window.ExecuteService();
        }
        #endregion
    }
}
