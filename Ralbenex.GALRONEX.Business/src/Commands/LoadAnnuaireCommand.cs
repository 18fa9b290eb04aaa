/*
 * A stateless WPF command that forwards its parameter, a GetAnnuaireOfficesViewModel, to that view
 * model's CanLoadAnnuaireCommand check and ExecuteLoadAnnuaireCommand action, so the binding must
 * pass the view model as CommandParameter.
 */
using System;
using System.Windows.Input;
using Ralbenex.GALRONEX.Business.ViewModel;

namespace Ralbenex.GALRONEX.Business.Commands
{
    public class LoadAnnuaireCommand : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // When no matching view model is passed, the button stays enabled.
            if (parameter == null)
                return true;

            var viewModel = parameter as GetAnnuaireOfficesViewModel;
            if (viewModel == null)
                return true;

            return viewModel.CanLoadAnnuaireCommand();
        }

        public void Execute(object parameter)
        {
            // The same missing or mistyped parameter makes clicking do nothing.
            if (parameter == null)
                return;

            var viewModel = parameter as GetAnnuaireOfficesViewModel;
            if (viewModel == null)
                return;

            viewModel.ExecuteLoadAnnuaireCommand();
        }
    }
}
