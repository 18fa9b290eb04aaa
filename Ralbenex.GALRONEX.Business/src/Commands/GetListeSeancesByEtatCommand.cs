/*
 * A WPF command that gets the SeancesSignatureADistanceViewModel through its command parameter and
 * hands both the enable check and the action to that view model, so the command itself keeps no
 * state.
 */
using System;
using System.Windows.Input;
using Ralbenex.GALRONEX.Business.ViewModel;

namespace Ralbenex.GALRONEX.Business.Commands
{
    public class GetListeSeancesByEtatCommand : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // A null parameter, or one of another type, leaves the command enabled.
            if (parameter == null)
                return true;

            var viewModel = parameter as SeancesSignatureADistanceViewModel;
            if (viewModel == null)
                return true;

            return viewModel.CanGetListeSeancesByEtat();
        }

        public void Execute(object parameter)
        {
            // For those same parameters, Execute silently does nothing.
            if (parameter == null)
                return;

            var viewModel = parameter as SeancesSignatureADistanceViewModel;
            if (viewModel == null)
                return;

            viewModel.GetListeSeancesByEtat();
        }
    }
}
