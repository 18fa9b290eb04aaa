/*
 * Exposes signature and acte operations as async service calls that always return a response
 * object instead of a bare result. Each method builds its response first, returns an error
 * response when the parameter is null, then builds a disposable view model from the parameter's
 * fields. The work is run either through a controller or directly on the shared
 * ProjetSignature.Instance. The method then copies the view model's Success flag, result or
 * ErreurMessage into the response. ProjetSignature.Instance and its Progression are shared by
 * every call, and the view model is the only channel through which results come back.
 */
using System;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Linq.Expressions;

using Ralbenex.GALRONEX.Business;
using Ralbenex.GALRONEX.Business.Controler;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Common.SacreUserParser;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using Ralbenex.GALRONEX.Services.LRA;
using Ralbenex.GALRONEX.Modele.Evenements;

namespace Ralbenex.GALRONEX.WCFContract
{
    /// <summary>
    /// Implémentation de <see cref="ISignatureContract"/>.
    /// </summary>
    public partial class SignatureContractService: ISignatureContract
    {
        public async Task<AnnulerSignatureNotaireContractReponse> AnnulerSignatureNotaireAsync(AnnulerSignatureNotaireContractParameter parameter)
        {
            // The response is created before the null check, using ?. so that the echoed
            // identifiers are simply null when parameter is null; even the error response carries
            // whatever identifiers the caller supplied.
            AnnulerSignatureNotaireContractReponse retVal = new AnnulerSignatureNotaireContractReponse(parameter?.ChronoOffice, parameter?.ChronoMicen, parameter?.CustomDataLRA);
            if (parameter == null)
            {
                retVal.SetError("Les paramètres du service ne sont pas définis.");
                return retVal;
            }

            // The controller writes Success, ErreurMessage and the result into this view model.
            // Both objects are disposed at the end of the using block, after their values have
            // been copied into retVal.
            using (AnnulerSignatureNotaireViewModel vm = new AnnulerSignatureNotaireViewModel(parameter.UserParametres, parameter.Environnement, parameter.ChronoOffice, parameter.ChronoMicen, parameter.TitreActe))
            using (AnnulerSignatureNotaireController con = new AnnulerSignatureNotaireController(ProjetSignature.Instance, vm, ProjetSignature.Instance.Progression, true))
            {
                // No try/catch surrounds this call, so an exception thrown here propagates to the
                // caller instead of becoming an exception response as in the methods from
                // GetPreuveDepotActeAsync onward.
                await con.AnnulerSignatureNotaire();

                if (vm.Success)
                {
                    // On success the response receives the dossier as it stood before the notary
                    // signature, read from the view model rather than from the controller.
                    retVal.SetSuccess(vm.DossierAvantSignatureNotaire);
                }
                else
                {
                    retVal.SetError(vm.ErreurMessage);
                }
            }

            return retVal;
        }

        public async Task<SearchActeContractReponse> SearchActeAsync(SearchActeContractParameter parameter)
        {
            // Only ChronoOffice is echoed here, because ChronoMicen is an output of the search
            // rather than an input.
            SearchActeContractReponse retVal = new SearchActeContractReponse(parameter?.ChronoOffice);
            if (parameter == null)
            {
                retVal.SetError("Les paramètres du service ne sont pas définis.");
                return retVal;
            }

            using (SearchActeViewModel vm = new SearchActeViewModel(parameter.ChronoOffice, parameter.UserParametres, parameter.Environnement))
            using (SearchActeController con = new SearchActeController(ProjetSignature.Instance, vm, ProjetSignature.Instance.Progression, true))
            {
                // As in AnnulerSignatureNotaireAsync, exceptions from the controller are not
                // caught and reach the caller.
                await con.SearchActe();

                if (vm.Success)
                {
                    // The search result is spread over five view model properties, which are
                    // passed to the response in this order.
                    retVal.SetSuccess(vm.ChronoMicen, vm.DateSignature, vm.DateDepot, vm.DateEtablissement, vm.Libelle);
                }
                else
                {
                    retVal.SetError(vm.ErreurMessage);
                }
            }

            return retVal;
        }

        public async Task<GetPreuveDepotActeContractReponse> GetPreuveDepotActeAsync(GetPreuveDepotActeContractParameter parameter)
        {
            GetPreuveDepotActeContractReponse retVal = new GetPreuveDepotActeContractReponse(parameter?.ChronoMicen, parameter?.ChronoOffice);
            if (parameter == null)
            {
                retVal.SetError("Les paramètres du service ne sont pas définis.");
                return retVal;
            }

            try
            {
                using (GetPreuveDepotActeViewModel vm = new GetPreuveDepotActeViewModel(parameter.ChronoOffice, parameter.ChronoMicen, parameter.UserParametres, parameter.Environnement))
                {
                    // No controller is involved here. The view model is handed straight to the
                    // shared ProjetSignature.Instance, which fills in Success and either
                    // PreuveDepot or ErreurMessage.
                    await ProjetSignature.Instance.GetPreuveDepotActeAsync(vm);

                    if (vm.Success)
                        retVal.SetSuccess(vm.PreuveDepot);
                    else
                        retVal.SetError(vm.ErreurMessage);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown by the view model's constructor or Dispose,
                // is turned into an exception response rather than escaping the service call.
                retVal.SetException(ex);
            }

            return retVal;
        }

        public async Task<GetAttestationSignatureActeContractReponse> GetAttestationSignatureActeAsync(GetAttestationSignatureActeContractParameter parameter)
        {
            GetAttestationSignatureActeContractReponse retVal = new GetAttestationSignatureActeContractReponse(parameter?.ChronoMicen, parameter?.ChronoOffice);
            if (parameter == null)
            {
                retVal.SetError("Les paramètres du service ne sont pas définis.");
                return retVal;
            }

            try
            {
                using (GetAttestationSignatureActeViewModel vm = new GetAttestationSignatureActeViewModel(parameter.ChronoOffice, parameter.ChronoMicen, parameter.UserParametres, parameter.Environnement))
                {
                    // Same pattern as the proof of deposit: the shared instance fills Attestation
                    // or ErreurMessage on the view model.
                    await ProjetSignature.Instance.GetAttestationSignatureActeAsync(vm);

                    if (vm.Success)
                        retVal.SetSuccess(vm.Attestation);
                    else
                        retVal.SetError(vm.ErreurMessage);
                }
            }
            catch (Exception ex)
            {
                retVal.SetException(ex);
            }

            return retVal;
        }

        public async Task<GetAnnuaireOfficesContractReponse> GetAnnuaireOfficesAsync(GetAnnuaireOfficesContractParameter parameter)
        {
            // The response takes no identifiers, so the null-parameter error carries nothing to
            // correlate with.
            GetAnnuaireOfficesContractReponse retVal = new GetAnnuaireOfficesContractReponse();
            if (parameter == null)
            {
                retVal.SetError("Les paramètres du service ne sont pas définis.");
                return retVal;
            }

            try
            {
                // Only the department is taken from the parameter; neither user parameters nor an
                // environment are passed.
                using (GetAnnuaireOfficesViewModel vm = new GetAnnuaireOfficesViewModel(parameter.Departement))
                {
                    await ProjetSignature.Instance.GetAnnuaireOffices(vm);
                    if (vm.Success)
                        retVal.SetSuccess(vm.Annuaire);
                    else
                        retVal.SetError(vm.ErreurMessage);
                }
            }
            catch (Exception ex)
            {
                retVal.SetException(ex);
            }

            return retVal;
        }

        public async Task<SelectMembreOfficeContractReponse> SelectMembreOfficeAsync(SelectMembreOfficeContractParameter parameter)
        {
            SelectMembreOfficeContractReponse retVal = new SelectMembreOfficeContractReponse();
            if (parameter == null)
            {
                retVal.SetError("Les paramètres du service ne sont pas définis.");
                return retVal;
            }

            // At least one of Crpcen and Departement must be non-blank. For example, Crpcen ""
            // with Departement null returns this error without touching the shared instance.
            if (String.IsNullOrWhiteSpace(parameter.Crpcen) && String.IsNullOrWhiteSpace(parameter.Departement)) { retVal.SetError("Le n° du département ou le crpcen doivent être fournis à la méthode."); return retVal; }

            // A supplied Departement takes priority, and Crpcen is consulted only when Departement
            // is blank.
            string dept = parameter.Departement;

            if (String.IsNullOrWhiteSpace(dept))
            {
                try
                {
                    if (!String.IsNullOrWhiteSpace(parameter.Crpcen))
                    {
                        // A blank derived department leaves dept blank. An exception from the
                        // derivation is swallowed by setting dept to null, so both failures fall
                        // through to the single check below.
                        string tmpDept = SacreUserNumber.GetDepartementFromCrpcen(parameter.Crpcen);
                        if (!String.IsNullOrWhiteSpace(tmpDept)) { dept = tmpDept; }
                    }
                }
                catch (Exception)
                {
                    dept = null;
                }
            }

            // Reached, for example, when Departement is blank and the Crpcen cannot be mapped to a
            // department.
            if (String.IsNullOrWhiteSpace(dept)) { retVal.SetError("Le département n'est pas indiqué et ne peut pas être déterminé à partir du Crpcen."); return retVal; }

            try
            {
                // The view model receives the resolved dept rather than parameter.Departement,
                // together with the original Crpcen and the two ...Modifiable flags.
                using (SelectMembreOfficeViewModel vm = new SelectMembreOfficeViewModel(parameter.MembreOfficeType, parameter.Crpcen, parameter.RaisonSociale, parameter.Commune, dept, parameter.Nom, parameter.DepartementModifiable, parameter.CrpcenModifiable))
                {
                    await ProjetSignature.Instance.SelectMembreOffice(vm);
                    // On success the response carries the single selected office member held by
                    // the view model.
                    if (vm.Success)
                        retVal.SetSuccess(vm.SelectedMembreOffice);
                    else
                        retVal.SetError(vm.ErreurMessage);
                }
            }
            catch (Exception ex)
            {
                retVal.SetException(ex);
            }

            return retVal;
        }

        public async Task<MoveActeContractReponse> MoveActeAsync(MoveActeContractParameter parameter)
        {
            MoveActeContractReponse retVal = new MoveActeContractReponse(parameter?.ChronoMicen, parameter?.ChronoOffice);
            if (parameter == null)
            {
                retVal.SetError("Les paramètres du service ne sont pas définis.");
                return retVal;
            }

            try
            {
                using (MoveActeViewModel vm = new MoveActeViewModel(parameter.UserParametres, parameter.Crpcen, parameter.ChronoMicen, parameter.LieuStockage, parameter.Environnement, parameter.ChronoOffice))
                {
                    // Unlike the other direct calls, this one passes the shared Progression
                    // explicitly alongside the view model.
                    await ProjetSignature.Instance.MoveActeAsync(ProjetSignature.Instance.Progression, vm);

                    if (vm.Success)
                        retVal.SetSuccess();
                    else
                        retVal.SetError(vm.ErreurMessage);
                }
            }
            catch (Exception ex)
            {
                retVal.SetException(ex);
            }

            return retVal;
        }

        public async Task<ListeSeancesSignatureADistanceContractReponse> ListeSeancesSignatureADistanceAsync(ListeSeancesSignatureADistanceContractParameter parameter)
        {
            // Built without identifiers, since a listing is not tied to a single acte.
            ListeSeancesSignatureADistanceContractReponse retVal = new ListeSeancesSignatureADistanceContractReponse();
            if (parameter == null)
            {
                retVal.SetError("Les paramètres du service ne sont pas définis.");
                return retVal;
            }

            try
            {
                // The parameter's Etat is passed to the view model alongside the user parameters
                // and environment.
                using (ListeSeancesSignatureADistanceViewModel vm = new ListeSeancesSignatureADistanceViewModel(parameter.UserParametres, parameter.Environnement, parameter.Etat))
                {
                    await ProjetSignature.Instance.ListeSeancesSignatureADistanceAsync(vm);

                    if (vm.Success)
                        retVal.SetSuccess(vm.ListeSeances);
                    else
                        retVal.SetError(vm.ErreurMessage);
                }
            }
            catch (Exception ex)
            {
                retVal.SetException(ex);
            }

            return retVal;
        }
    }
}
