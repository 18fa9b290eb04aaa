/*
 * A stateless WPF command whose parameter must be an AdministrerDroitsMicenViewModel; it asks that
 * view model whether modification is allowed and then runs ExecuteModifierDroitsMicenCommand on
 * it.
 */
using System;
using System.Windows.Input;
using Ralbenex.GALRONEX.Business.ViewModel;

namespace Ralbenex.GALRONEX.Business.Commands
{
    public class ModifierDroitsMicenCommand : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // Without a matching view model the check cannot be delegated, so it reports enabled.
            if (parameter == null)
                return true;

            var viewModel = parameter as AdministrerDroitsMicenViewModel;
            if (viewModel == null)
                return true;

            return viewModel.CanModifierDroitsMicenCommand();
        }

        public void Execute(object parameter)
        {
            // Null or wrong-type parameters return without calling anything.
            if (parameter == null)
                return;

            var viewModel = parameter as AdministrerDroitsMicenViewModel;
            if (viewModel == null)
                return;

            viewModel.ExecuteModifierDroitsMicenCommand();
        }
    }
}
