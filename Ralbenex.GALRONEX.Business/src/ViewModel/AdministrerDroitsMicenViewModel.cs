/*
 * Shows and edits one collaborator's Micen rights, split into three rights for archive and three
 * for the vault (coffre), for the LRA card picked from CartesLRA. Choosing a card through
 * SetSelectedCarteLRA sets SelectedCarteLRA and calls ActualiserEtAfficher. That method reads the
 * rights from DroitsMicen.Instance into six bound boolean properties and decides whether the
 * rights panel is visible. ModifierDroitsMicenCommand uses CanModifierDroitsMicenCommand and
 * ExecuteModifierDroitsMicenCommand. The execute method writes the six flags back, and on success
 * it stamps UserParametres with a new update date, clears the cached rights and posts the change.
 * Every path ends by reloading the rights from DroitsMicen.
 */
using Ralbenex.GALRONEX.Autorisation;
using Ralbenex.GALRONEX.Business.Commands;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Preferences;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.LRA;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using System;
using System.Threading.Tasks;
using DroitsMicen = Ralbenex.GALRONEX.Autorisation.DroitsMicen;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class AdministrerDroitsMicenViewModel : ViewModelBase
    {
        public CartesLRA CartesLRA { get; set; }
        public UserParametres UserParametres { get; set; }
        public Environnement Environnement { get; set; }
        public string ErreurMessage { get; set; } = null;

        /// <summary>
        /// True while ErreurMessage is null, empty or only whitespace, so a new instance reports
        /// success until an error text is assigned.
        /// </summary>
        public bool Success => string.IsNullOrWhiteSpace(ErreurMessage);

        /// <summary>
        /// Backing fields for the notifying properties below; every flag starts false, so nothing
        /// shows as granted before a card is loaded.
        /// </summary>
        private bool _droitsVisible = false;
        private CarteLRA _selectedCarteLRA = null;
        private bool _droitRecuperationsArchive = false;
        private bool _droitSignatureNoteInformationArchive = false;
        private bool _droitRecueilSignaturesArchive = false;
        private bool _droitRecuperationsCoffre = false;
        private bool _droitSignatureNoteInformationCoffre = false;
        private bool _droitRecueilSignaturesCoffre = false;
        /// <summary>
        /// Created once with the view model; the command reaches back into
        /// CanModifierDroitsMicenCommand and ExecuteModifierDroitsMicenCommand.
        /// </summary>
        public ModifierDroitsMicenCommand ModifierDroitsMicenCommand { get; } = new ModifierDroitsMicenCommand();

        public AdministrerDroitsMicenViewModel(CartesLRA cartesLRA, UserParametres userParametres, Environnement environnement)
        {
            CartesLRA = cartesLRA;
            UserParametres = userParametres;
            Environnement = environnement;
        }

        public string EnvironnementDescription => EnumHelper.GetDescriptionItemCollection(Environnement);

        public string Titre => "Administration des droits Micen";

        public bool DroitsVisible { get { return _droitsVisible; } set { _droitsVisible = value; NotifyPropertyChanged(nameof(DroitsVisible)); } }
        /// <summary>
        /// The setter is private, so the selection changes only through SetSelectedCarteLRA, which
        /// always refreshes the rights afterwards.
        /// </summary>
        public CarteLRA SelectedCarteLRA { get { return _selectedCarteLRA; } private set { _selectedCarteLRA = value; NotifyPropertyChanged(nameof(SelectedCarteLRA)); } }
        /// <summary>
        /// Each of the six flag setters raises a change notification, even when the value does not
        /// change, so bound checkboxes stay in step with ActualiserEtAfficher.
        /// </summary>
        public bool DroitRecuperationsArchive { get { return _droitRecuperationsArchive; } set { _droitRecuperationsArchive = value; NotifyPropertyChanged(nameof(DroitRecuperationsArchive)); } }
        public bool DroitSignatureNoteInformationArchive { get { return _droitSignatureNoteInformationArchive; } set { _droitSignatureNoteInformationArchive = value; NotifyPropertyChanged(nameof(DroitSignatureNoteInformationArchive)); } }
        public bool DroitRecueilSignaturesArchive { get { return _droitRecueilSignaturesArchive; } set { _droitRecueilSignaturesArchive = value; NotifyPropertyChanged(nameof(DroitRecueilSignaturesArchive)); } }
        public bool DroitRecuperationsCoffre { get { return _droitRecuperationsCoffre; } set { _droitRecuperationsCoffre = value; NotifyPropertyChanged(nameof(DroitRecuperationsCoffre)); } }
        public bool DroitSignatureNoteInformationCoffre { get { return _droitSignatureNoteInformationCoffre; } set { _droitSignatureNoteInformationCoffre = value; NotifyPropertyChanged(nameof(DroitSignatureNoteInformationCoffre)); } }
        public bool DroitRecueilSignaturesCoffre { get { return _droitRecueilSignaturesCoffre; } set { _droitRecueilSignaturesCoffre = value; NotifyPropertyChanged(nameof(DroitRecueilSignaturesCoffre)); } }

        /// <summary>
        /// The sender is taken as the selected item itself, for example the row object of a
        /// selection event.
        /// </summary>
        public void SetSelectedCarteLRA(object sender)
        {
            // If sender is not a CarteLRA, or is null, the "as" cast gives null, which clears the
            // selection, hides the panel and sets every flag to false.
            SelectedCarteLRA = sender as CarteLRA;
            ActualiserEtAfficher();
        }

        private void ActualiserEtAfficher()
        {
            // Hidden before the lookup, so if GetAutorisations throws, the panel stays hidden
            // rather than showing the previous card's rights.
            DroitsVisible = false;
            // No lookup is made without a card. The last rights update date from UserParametres is
            // passed with the card's IdSacre, the software and the environment.
            var droitsCollaborateur = SelectedCarteLRA == null ? null : DroitsMicen.Instance.GetAutorisations(SelectedCarteLRA.IdSacre, UserParametres.Logiciel, Environnement, UserParametres.DateDerniereMAJDroitsMicen, Preferences.Preferences.Instance.CurrentMonitor);
            // The panel is shown only when a card is selected and the lookup returned rights.
            DroitsVisible = SelectedCarteLRA != null && droitsCollaborateur != null;
            // A null result turns every flag to false, so no earlier collaborator's rights stay
            // checked.
            DroitRecuperationsArchive = droitsCollaborateur != null && droitsCollaborateur.DroitRecuperationsArchive;
            DroitSignatureNoteInformationArchive = droitsCollaborateur != null && droitsCollaborateur.DroitSignatureNoteInformationArchive;
            DroitRecueilSignaturesArchive = droitsCollaborateur != null && droitsCollaborateur.DroitRecueilSignaturesArchive;
            DroitRecuperationsCoffre = droitsCollaborateur != null && droitsCollaborateur.DroitRecuperationsCoffre;
            DroitSignatureNoteInformationCoffre = droitsCollaborateur != null && droitsCollaborateur.DroitSignatureNoteInformationCoffre;
            DroitRecueilSignaturesCoffre = droitsCollaborateur != null && droitsCollaborateur.DroitRecueilSignaturesCoffre;
        }

        /// <summary>
        /// Enables the modify command only while a card is selected.
        /// ExecuteModifierDroitsMicenCommand dereferences SelectedCarteLRA, so it depends on this
        /// check.
        /// </summary>
        internal bool CanModifierDroitsMicenCommand()
        {
            return SelectedCarteLRA != null;
        }

        internal async Task ExecuteModifierDroitsMicenCommand()
        {
            // Sends the current checkbox states as the six rights for the selected card's IdSacre.
            // The returned boolean decides whether the follow-up steps run.
            var success = DroitsMicen.Instance.UpdateDroitsCollaborateur(UserParametres.Logiciel, Environnement, SelectedCarteLRA.IdSacre, DroitRecuperationsArchive, DroitSignatureNoteInformationArchive, DroitRecueilSignaturesArchive, DroitRecuperationsCoffre, DroitSignatureNoteInformationCoffre, DroitRecueilSignaturesCoffre);
            if (success)
            {
                // The date is stamped before ClearCache and the reload, so both use the new value.
                // DateTime.Now is local time.
                UserParametres.DateDerniereMAJDroitsMicen = new Services.DataContracts.Types.WCFDateTime(DateTime.Now);
                // Clears cached rights for this collaborator and environment so that the reload at
                // the end reads fresh data rather than a cached copy.
                Autorisation.DroitsMicen.Instance.ClearCache(SelectedCarteLRA.IdSacre, Environnement, UserParametres.DateDerniereMAJDroitsMicen);
                // Posts the same six flags and the timestamp just stored to the LRA base address
                // of the software. It is awaited, so the reload below waits for it.
                await ServicesLRAPostHelper.PostDroitsChangedAsync(UserParametres.DateDerniereMAJDroitsMicen.DateTimeValue, UserParametres.Logiciel.BaseAddressLRA, SelectedCarteLRA.IdSacre, DroitRecuperationsArchive, DroitSignatureNoteInformationArchive, DroitRecueilSignaturesArchive, DroitRecuperationsCoffre, DroitSignatureNoteInformationCoffre, DroitRecueilSignaturesCoffre);
            }
            // Runs whether or not the update succeeded. After a failed update, the checkboxes go
            // back to the rights that DroitsMicen returns.
            ActualiserEtAfficher();
        }
    }
}
