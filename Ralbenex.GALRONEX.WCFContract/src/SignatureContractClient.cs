namespace Ralbenex.GALRONEX.WCFContract
{
    using System.ServiceModel;
    using System;
    using Ralbenex.GALRONEX.Services.DataContracts;
    using Ralbenex.GALRONEX.Services.DataContracts.OSF;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SignatureContractClient : System.ServiceModel.ClientBase<Ralbenex.GALRONEX.WCFContract.ISignatureContract>, Ralbenex.GALRONEX.WCFContract.ISignatureContract
    {
        public SignatureContractClient()
        {
        }

        public SignatureContractClient(string endpointConfigurationName)
                : base(endpointConfigurationName)
        {
        }

        public SignatureContractClient(string endpointConfigurationName, string remoteAddress)
                : base(endpointConfigurationName, remoteAddress)
        {
        }

        public SignatureContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
                : base(endpointConfigurationName, remoteAddress)
        {
        }

        public SignatureContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
                : base(binding, remoteAddress)
        {
        }

        #region ISignatureContract Membres

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.ValiderActeASignerContractReponse> ValiderActeASignerAsync(Services.DataContracts.OSF.OuvrirDossierContractParameter parameter)
        {
            return await Channel.ValiderActeASignerAsync(parameter);
        }

        public Services.DataContracts.OSF.ValiderActeASignerContractReponse ValiderActeASigner(Services.DataContracts.OSF.OuvrirDossierContractParameter parameter)
        {
            return Channel.ValiderActeASigner(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.ValiderCopieExecutoireContractReponse> ValiderCopieExecutoireAsync(Services.DataContracts.OSF.OuvrirDossierContractParameter parameter)
        {
            return await Channel.ValiderCopieExecutoireAsync(parameter);
        }

        public Services.DataContracts.OSF.ValiderCopieExecutoireContractReponse ValiderCopieExecutoire(Services.DataContracts.OSF.OuvrirDossierContractParameter parameter)
        {
            return Channel.ValiderCopieExecutoire(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.ValiderMentionASignerContractReponse> ValiderMentionASignerAsync(Services.DataContracts.OSF.OuvrirDossierContractParameter parameter)
        {
            return await Channel.ValiderMentionASignerAsync(parameter);
        }

        public Services.DataContracts.OSF.ValiderMentionASignerContractReponse ValiderMentionASigner(Services.DataContracts.OSF.OuvrirDossierContractParameter parameter)
        {
            return Channel.ValiderMentionASigner(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.ValiderNoteASignerContractReponse> ValiderNoteASignerAsync(Services.DataContracts.OSF.OuvrirDossierContractParameter parameter)
        {
            return await Channel.ValiderNoteASignerAsync(parameter);
        }

        public Services.DataContracts.OSF.ValiderNoteASignerContractReponse ValiderNoteASigner(Services.DataContracts.OSF.OuvrirDossierContractParameter parameter)
        {
            return Channel.ValiderNoteASigner(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.Common.ContractReponseBase> GetCopieSimpleIntegraleAsync(Services.DataContracts.OSF.OuvrirDossierContractParameter parameter)
        {
            return await Channel.GetCopieSimpleIntegraleAsync(parameter);
        }

        public Services.DataContracts.Common.ContractReponseBase GetCopieSimpleIntegrale(Services.DataContracts.OSF.OuvrirDossierContractParameter parameter)
        {
            return Channel.GetCopieSimpleIntegrale(parameter);
        }

        public Services.DataContracts.OSF.PingContractReponse Ping(Services.DataContracts.OSF.PingContractParameter parameter)
        {
            return Channel.Ping(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.PingContractReponse> PingAsync(Services.DataContracts.OSF.PingContractParameter parameter)
        {
            return await Channel.PingAsync(parameter);
        }

        public Services.DataContracts.OSF.FermerDossierContractReponse FermerDossier(Services.DataContracts.OSF.FermerDossierContractParameter parameter)
        {
            return Channel.FermerDossier(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.GetPreuveDepotActeContractReponse> GetPreuveDepotActeAsync(Services.DataContracts.OSF.GetPreuveDepotActeContractParameter parameter)
        {
            return await Channel.GetPreuveDepotActeAsync(parameter);
        }

        public Services.DataContracts.OSF.GetPreuveDepotActeContractReponse GetPreuveDepotActe(Services.DataContracts.OSF.GetPreuveDepotActeContractParameter parameter)
        {
            return Channel.GetPreuveDepotActe(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.GetAttestationSignatureActeContractReponse> GetAttestationSignatureActeAsync(Services.DataContracts.OSF.GetAttestationSignatureActeContractParameter parameter)
        {
            return await Channel.GetAttestationSignatureActeAsync(parameter);
        }

        public Services.DataContracts.OSF.GetAttestationSignatureActeContractReponse GetAttestationSignatureActe(Services.DataContracts.OSF.GetAttestationSignatureActeContractParameter parameter)
        {
            return Channel.GetAttestationSignatureActe(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.GetAnnuaireOfficesContractReponse> GetAnnuaireOfficesAsync(Services.DataContracts.OSF.GetAnnuaireOfficesContractParameter parameter)
        {
            return await Channel.GetAnnuaireOfficesAsync(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.MoveActeContractReponse> MoveActeAsync(Services.DataContracts.OSF.MoveActeContractParameter parameter)
        {
            return await Channel.MoveActeAsync(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.ListeSeancesSignatureADistanceContractReponse> ListeSeancesSignatureADistanceAsync(Services.DataContracts.OSF.ListeSeancesSignatureADistanceContractParameter parameter)
        {
            return await Channel.ListeSeancesSignatureADistanceAsync(parameter);
        }

        public Services.DataContracts.OSF.ListeSeancesSignatureADistanceContractReponse ListeSeancesSignatureADistance(Services.DataContracts.OSF.ListeSeancesSignatureADistanceContractParameter parameter)
        {
            return Channel.ListeSeancesSignatureADistance(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.InitialiserSeanceADistanceContractReponse> InitialiserSeanceADistanceAsync(Services.DataContracts.OSF.InitialiserSeanceADistanceContractParameter parameter)
        {
            return await Channel.InitialiserSeanceADistanceAsync(parameter);
        }

        public Services.DataContracts.OSF.InitialiserSeanceADistanceContractReponse InitialiserSeanceADistance(Services.DataContracts.OSF.InitialiserSeanceADistanceContractParameter parameter)
        {
            return Channel.InitialiserSeanceADistance(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.OuvrirConfigurationOSFContractReponse> OuvrirConfigurationOSFAsync(Services.DataContracts.OSF.OuvrirConfigurationOSFContractParameter parameter)
        {
            return await Channel.OuvrirConfigurationOSFAsync(parameter);
        }

        public Services.DataContracts.OSF.OuvrirConfigurationOSFContractReponse OuvrirConfigurationOSF(Services.DataContracts.OSF.OuvrirConfigurationOSFContractParameter parameter)
        {
            return Channel.OuvrirConfigurationOSF(parameter);
        }

        public Services.DataContracts.Common.ContractReponseBase OuvrirDossier(Services.DataContracts.OSF.OuvrirDossierContractParameter parameter)
        {
            return Channel.OuvrirDossier(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.Common.ContractReponseBase> OuvrirDossierAsync(Services.DataContracts.OSF.OuvrirDossierContractParameter parameter)
        {
            return await Channel.OuvrirDossierAsync(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.FermerDossierContractReponse> FermerDossierAsync(Services.DataContracts.OSF.FermerDossierContractParameter parameter)
        {
            return await Channel.FermerDossierAsync(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.GetChronoMicenContractReponse> GetChronoMicenAsync(Services.DataContracts.OSF.GetChronoMicenContractParameter parameter)
        {
            return await Channel.GetChronoMicenAsync(parameter);
        }

        public Services.DataContracts.OSF.GetChronoMicenContractReponse GetChronoMicen(Services.DataContracts.OSF.GetChronoMicenContractParameter parameter)
        {
            return Channel.GetChronoMicen(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.SearchActeContractReponse> SearchActeAsync(Services.DataContracts.OSF.SearchActeContractParameter parameter)
        {
            return await Channel.SearchActeAsync(parameter);
        }

        public Services.DataContracts.OSF.SearchActeContractReponse SearchActe(Services.DataContracts.OSF.SearchActeContractParameter parameter)
        {
            return Channel.SearchActe(parameter);
        }

        public Services.DataContracts.OSF.GetAnnuaireOfficesContractReponse GetAnnuaireOffices(Services.DataContracts.OSF.GetAnnuaireOfficesContractParameter parameter)
        {
            return Channel.GetAnnuaireOffices(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.SelectMembreOfficeContractReponse> SelectMembreOfficeAsync(Services.DataContracts.OSF.SelectMembreOfficeContractParameter parameter)
        {
            return await Channel.SelectMembreOfficeAsync(parameter);
        }

        public Services.DataContracts.OSF.SelectMembreOfficeContractReponse SelectMembreOffice(Services.DataContracts.OSF.SelectMembreOfficeContractParameter parameter)
        {
            return Channel.SelectMembreOffice(parameter);
        }

        public Services.DataContracts.OSF.MoveActeContractReponse MoveActe(Services.DataContracts.OSF.MoveActeContractParameter parameter)
        {
            return Channel.MoveActe(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.GetListeNotesContractReponse> GetListeNotesAsync(Services.DataContracts.OSF.GetListeNotesContractParameter parameter)
        {
            return await Channel.GetListeNotesAsync(parameter);
        }

        public Services.DataContracts.OSF.GetListeNotesContractReponse GetListeNotes(Services.DataContracts.OSF.GetListeNotesContractParameter parameter)
        {
            return Channel.GetListeNotes(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.GetCopieNoteContractReponse> GetCopieNoteAsync(Services.DataContracts.OSF.GetCopieNoteContractParameter parameter)
        {
            return await Channel.GetCopieNoteAsync(parameter);
        }

        public Services.DataContracts.OSF.GetCopieNoteContractReponse GetCopieNote(Services.DataContracts.OSF.GetCopieNoteContractParameter parameter)
        {
            return Channel.GetCopieNote(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.GetAttestationSignatureNoteContractReponse> GetAttestationSignatureNoteAsync(Services.DataContracts.OSF.GetAttestationSignatureNoteContractParameter parameter)
        {
            return await Channel.GetAttestationSignatureNoteAsync(parameter);
        }

        public Services.DataContracts.OSF.GetAttestationSignatureNoteContractReponse GetAttestationSignatureNote(Services.DataContracts.OSF.GetAttestationSignatureNoteContractParameter parameter)
        {
            return Channel.GetAttestationSignatureNote(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.GetAttestationSignatureMentionContractReponse> GetAttestationSignatureMentionAsync(Services.DataContracts.OSF.GetAttestationSignatureMentionContractParameter parameter)
        {
            return await Channel.GetAttestationSignatureMentionAsync(parameter);
        }

        public Services.DataContracts.OSF.GetAttestationSignatureMentionContractReponse GetAttestationSignatureMention(Services.DataContracts.OSF.GetAttestationSignatureMentionContractParameter parameter)
        {
            return Channel.GetAttestationSignatureMention(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.GetPreuveDepotNoteContractReponse> GetPreuveDepotNoteAsync(Services.DataContracts.OSF.GetPreuveDepotNoteContractParameter parameter)
        {
            return await Channel.GetPreuveDepotNoteAsync(parameter);
        }

        public Services.DataContracts.OSF.GetPreuveDepotNoteContractReponse GetPreuveDepotNote(Services.DataContracts.OSF.GetPreuveDepotNoteContractParameter parameter)
        {
            return Channel.GetPreuveDepotNote(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.GetPreuveDepotMentionContractReponse> GetPreuveDepotMentionAsync(Services.DataContracts.OSF.GetPreuveDepotMentionContractParameter parameter)
        {
            return await Channel.GetPreuveDepotMentionAsync(parameter);
        }

        public Services.DataContracts.OSF.GetPreuveDepotMentionContractReponse GetPreuveDepotMention(Services.DataContracts.OSF.GetPreuveDepotMentionContractParameter parameter)
        {
            return Channel.GetPreuveDepotMention(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.GetEtatSeanceADistanceContractReponse> GetEtatSeanceADistanceAsync(Services.DataContracts.OSF.GetEtatSeanceADistanceContractParameter parameter)
        {
            return await Channel.GetEtatSeanceADistanceAsync(parameter);
        }

        public Services.DataContracts.OSF.GetEtatSeanceADistanceContractReponse GetEtatSeanceADistance(Services.DataContracts.OSF.GetEtatSeanceADistanceContractParameter parameter)
        {
            return Channel.GetEtatSeanceADistance(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.DemarrerSeanceADistanceContractReponse> DemarrerSeanceADistanceAsync(Services.DataContracts.OSF.DemarrerSeanceADistanceContractParameter parameter)
        {
            return await Channel.DemarrerSeanceADistanceAsync(parameter);
        }

        public Services.DataContracts.OSF.DemarrerSeanceADistanceContractReponse DemarrerSeanceADistance(Services.DataContracts.OSF.DemarrerSeanceADistanceContractParameter parameter)
        {
            return Channel.DemarrerSeanceADistance(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.SupprimerSeanceADistanceContractReponse> SupprimerSeanceADistanceAsync(Services.DataContracts.OSF.SupprimerSeanceADistanceContractParameter parameter)
        {
            return await Channel.SupprimerSeanceADistanceAsync(parameter);
        }
        
        public Services.DataContracts.OSF.SupprimerSeanceADistanceContractReponse SupprimerSeanceADistance(Services.DataContracts.OSF.SupprimerSeanceADistanceContractParameter parameter)
        {
            return Channel.SupprimerSeanceADistance(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.SuspendreSeanceADistanceContractReponse> SuspendreSeanceADistanceAsync(Services.DataContracts.OSF.SuspendreSeanceADistanceContractParameter parameter)
        {
            return await Channel.SuspendreSeanceADistanceAsync(parameter);
        }

        public Services.DataContracts.OSF.SuspendreSeanceADistanceContractReponse SuspendreSeanceADistance(Services.DataContracts.OSF.SuspendreSeanceADistanceContractParameter parameter)
        {
            return Channel.SuspendreSeanceADistance(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.ReactiverSeanceADistanceContractReponse> ReactiverSeanceADistanceAsync(Services.DataContracts.OSF.ReactiverSeanceADistanceContractParameter parameter)
        {
            return await Channel.ReactiverSeanceADistanceAsync(parameter);
        }

        public Services.DataContracts.OSF.ReactiverSeanceADistanceContractReponse ReactiverSeanceADistance(Services.DataContracts.OSF.ReactiverSeanceADistanceContractParameter parameter)
        {
            return Channel.ReactiverSeanceADistance(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.ChoisirSeanceEtSignerADistanceContractReponse> ChoisirSeanceEtSignerADistanceAsync(Services.DataContracts.OSF.ChoisirSeanceEtSignerADistanceContractParameter parameter)
        {
            return await Channel.ChoisirSeanceEtSignerADistanceAsync(parameter);
        }

        public Services.DataContracts.OSF.ChoisirSeanceEtSignerADistanceContractReponse ChoisirSeanceEtSignerADistance(Services.DataContracts.OSF.ChoisirSeanceEtSignerADistanceContractParameter parameter)
        {
            return Channel.ChoisirSeanceEtSignerADistance(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.AdministrerDroitsMicenContractReponse> AdministrerDroitsMicenAsync(Services.DataContracts.OSF.AdministrerDroitsMicenContractParameter parameter)
        {
            return await Channel.AdministrerDroitsMicenAsync(parameter);
        }

        public Services.DataContracts.OSF.AdministrerDroitsMicenContractReponse AdministrerDroitsMicen(Services.DataContracts.OSF.AdministrerDroitsMicenContractParameter parameter)
        {
            return Channel.AdministrerDroitsMicen(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.GetCleRealConnecteeContractReponse> GetCleRealConnecteeAsync(Services.DataContracts.OSF.GetCleRealConnecteeContractParameter parameter)
        {
            return await Channel.GetCleRealConnecteeAsync(parameter);
        }

        public Services.DataContracts.OSF.GetCleRealConnecteeContractReponse GetCleRealConnectee(Services.DataContracts.OSF.GetCleRealConnecteeContractParameter parameter)
        {
            return Channel.GetCleRealConnectee(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.GetEtatActeContractReponse> GetEtatActeAsync(Services.DataContracts.OSF.GetEtatActeContractParameter parameter)
        {
            return await Channel.GetEtatActeAsync(parameter);
        }

        public Services.DataContracts.OSF.GetEtatActeContractReponse GetEtatActe(Services.DataContracts.OSF.GetEtatActeContractParameter parameter)
        {
            return Channel.GetEtatActe(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.GetEtatNoteContractReponse> GetEtatNoteAsync(Services.DataContracts.OSF.GetEtatNoteContractParameter parameter)
        {
            return await Channel.GetEtatNoteAsync(parameter);
        }

        public Services.DataContracts.OSF.GetEtatNoteContractReponse GetEtatNote(Services.DataContracts.OSF.GetEtatNoteContractParameter parameter)
        {
            return Channel.GetEtatNote(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.GetEtatMentionContractReponse> GetEtatMentionAsync(Services.DataContracts.OSF.GetEtatMentionContractParameter parameter)
        {
            return await Channel.GetEtatMentionAsync(parameter);
        }

        public Services.DataContracts.OSF.GetEtatMentionContractReponse GetEtatMention(Services.DataContracts.OSF.GetEtatMentionContractParameter parameter)
        {
            return Channel.GetEtatMention(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.Common.ContractReponseBase> AnticiperTelechargementMinuteAsync(Services.DataContracts.OSF.AnticiperTelechargementMinuteContractParameter parameter)
        {
            return await Channel.AnticiperTelechargementMinuteAsync(parameter);
        }

        public Services.DataContracts.Common.ContractReponseBase AnticiperTelechargementMinute(Services.DataContracts.OSF.AnticiperTelechargementMinuteContractParameter parameter)
        {
            return Channel.AnticiperTelechargementMinute(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.NotifierModificationActeASignerContractReponse> NotifierModificationActeASignerAsync(Services.DataContracts.OSF.NotifierModificationActeASignerContractParameter parameter)
        {
            return await Channel.NotifierModificationActeASignerAsync(parameter);
        }

        public Services.DataContracts.OSF.NotifierModificationActeASignerContractReponse NotifierModificationActeASigner(Services.DataContracts.OSF.NotifierModificationActeASignerContractParameter parameter)
        {
            return Channel.NotifierModificationActeASigner(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.SignerADistanceNotaireParticipantContractReponse> SignerADistanceNotaireParticipantAsync(Services.DataContracts.OSF.SignerADistanceNotaireParticipantContractParameter parameter)
        {
            return await Channel.SignerADistanceNotaireParticipantAsync(parameter);
        }

        public Services.DataContracts.OSF.SignerADistanceNotaireParticipantContractReponse SignerADistanceNotaireParticipant(Services.DataContracts.OSF.SignerADistanceNotaireParticipantContractParameter parameter)
        {
            return Channel.SignerADistanceNotaireParticipant(parameter);
        }

        public async System.Threading.Tasks.Task<Services.DataContracts.OSF.AnnulerSignatureNotaireContractReponse> AnnulerSignatureNotaireAsync(Services.DataContracts.OSF.AnnulerSignatureNotaireContractParameter parameter)
        {
            return await Channel.AnnulerSignatureNotaireAsync(parameter);
        }

        public Services.DataContracts.OSF.AnnulerSignatureNotaireContractReponse AnnulerSignatureNotaire(Services.DataContracts.OSF.AnnulerSignatureNotaireContractParameter parameter)
        {
            return Channel.AnnulerSignatureNotaire(parameter);
        }
    }
    #endregion
}
