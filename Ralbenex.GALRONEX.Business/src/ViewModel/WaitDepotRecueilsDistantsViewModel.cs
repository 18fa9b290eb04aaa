/*
 * Dialog model shown while the instrumenting notary waits for the remote notaries to deposit their
 * signature collections. The constructor builds the body text from ProjetSignature.Instance's
 * collection metadata, so that metadata must be loaded before the dialog is created. Actualiser
 * re-reads the metadata from the server and closes the window once every deposit is done, or shows
 * a retry message if the refresh throws.
 */
using System;
using System.Text;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.CommonModel.ViewModel.Commands;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class WaitDepotRecueilsDistantsViewModel : ViewModelBase
    {
        private string _bodyMessage = null;
        /// <summary>
        /// One command instance is created per dialog and exposed through ActualiserCommand.
        /// </summary>
        private ActualiserCommand _actualiserCommand = new ActualiserCommand();

        public WaitDepotRecueilsDistantsViewModel(UserParametres userParametres, Environnement environnement)
        {
            this.UserParametres = userParametres;
            this.Environnement = environnement;

            // The opening text describes the expected collections as they stand when the dialog is
            // built. It is not rebuilt on refresh, so it can become out of date.
            this.InitializeBodyMessage();
        }

        public UserParametres UserParametres { get; }
        public Environnement Environnement { get; }
        public string Titre
        {
            get { return "Séance de signature à distance"; }
        }
        /// <summary>
        /// Computed on each read from the environment, with no change notification of its own.
        /// </summary>
        public string EnvironnementDescription => this.Environnement.GetDescriptionItemCollection();
        public string BodyMessage
        {
            get { return this._bodyMessage; }
            set
            {
                // Notifies only on an actual change, so setting the same text twice raises no
                // PropertyChanged.
                if (this._bodyMessage != value)
                {
                    this._bodyMessage = value;
                    NotifyPropertyChanged(nameof(this.BodyMessage));
                }
            }
        }

        private void InitializeBodyMessage()
        {
            var sb = new System.Text.StringBuilder("Le notaire instrumentaire attend le dépôt des recueils de signature des notaires distants avant de signer le sien.");
            // Two blank lines separate the intro from the per-collection description taken from
            // the shared metadata.
            sb.AppendLine().AppendLine().AppendLine(ProjetSignature.Instance.OSFModel.RecueilsMeta.ToDescription());
            sb.AppendLine().AppendLine("Cliquer sur le bouton Actualiser pour connaitre l'état d'avancement des dépôts.");
            this.BodyMessage = sb.ToString();
        }
        private void SetRecupererDossierBodyMessage()
        {
            var sb = new System.Text.StringBuilder("Les notaires distants ont déposé leur recueil de signature. Le système télécharge actuellement les différents éléments pour permettre la poursuite de la séance de signature...");            
            this.BodyMessage = sb.ToString();
        }
        private void SetErreurActualisationBodyMessage()
        {
            var sb = new System.Text.StringBuilder("L'actualisation de l'état d'avancement des dépôts a échoué. Vous pouvez cliquer sur le bouton Actualiser pour effectuer une nouvelle tentative.");            
            this.BodyMessage = sb.ToString();
        }

        public ActualiserCommand ActualiserCommand => this._actualiserCommand;

        /// <summary>
        /// async void means a caller cannot await this method. Any exception from the metadata read
        /// is handled by the catch below, so none reaches the caller.
        /// </summary>
        public override async void Actualiser()
        {
            try
            {
                // lecture des métadonnées de recueil sur le serveur
                var recueilAttenduEncoreExistant = await ProjetSignature.Instance.LireMetadonneesSeanceSignatureADistance();
                // si on a pu lire les métadonnées :
                if (recueilAttenduEncoreExistant == true)
                {
                    // si tous les recueils attendus ont déposé leur copie de recueil :
                    if (ProjetSignature.Instance.OSFModel.RecueilsMeta.DepotsDone())
                    {
                        // on ferme la boite de dialogue pour passer à la méthode qui fait demarrer la séance 
                        this.CloseWindow();
                    }
                }
            }
            catch(Exception ex)
            {
                // The exception is logged before the message is replaced, so the cause is kept
                // even though the user only sees the retry text.
                Modele.Evenements.Log.Trace.TraceException(ex);

                this.SetErreurActualisationBodyMessage();
            }
        }
    }
}
