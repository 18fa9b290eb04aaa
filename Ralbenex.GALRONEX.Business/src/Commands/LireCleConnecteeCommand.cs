/*
 * Passes a connected-key read to a GetCleRealConnecteeViewModel given as the command parameter;
 * any other parameter, null included, is reported as executable but Execute does nothing with it.
 */
using Ralbenex.GALRONEX.Business.ViewModel;
using System;
using System.Windows.Input;
namespace Ralbenex.GALRONEX.Business.Commands
{
    public class LireCleConnecteeCommand : ICommand
    {
        /// <summary>
        /// Never raised in this class, so bound controls do not re-query CanExecute through it.
        /// </summary>
        public event EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter)
        {
            if (parameter == null)
                return true;

            var vm = parameter as GetCleRealConnecteeViewModel;
            if (vm == null)
                return true;

            return vm.CanLireCleConnectee();
        }
        public void Execute(object parameter)
        {
            if (parameter == null)
                return;

            var vm = parameter as GetCleRealConnecteeViewModel;
            if (vm == null)
                return;

            vm.LireCleConnectee();
        }

        public LireCleConnecteeCommand()
        {
        }
    }
}
