/*
 * Deposits the deed signed by the notary on the back office and records the chrono-micen it gives
 * back, for the LRA step that follows. The constructor only stores its inputs. The flux with
 * annexes is rebuilt in Envoyer, on the worker thread the base's ExecuteServiceAction uses, and
 * the chrono-micen lands in Parametres only once the answer arrives.
 */
using System;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.DTO;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>Back-office request: deposits the deed signed by the notary (its annexes put back) and keeps the chrono-micen given.</summary>
    public class DeposerActeRequestViewModel : ServiceRequestViewModelBase
    {
        public DeposerActeRequestViewModel(int monitor, string fluxADeposer, string chronoOffice, string idSeance, LieuStockage lieuStockage, Logiciel logiciel,
                                           Environnement environnement, DateTime? dateSignature, string annexesExternesPath, bool hasAnnexes, SchemaEcaase schema)
            : base(monitor, logiciel, environnement)
        {
            FluxADeposer = fluxADeposer;
            ChronoOffice = chronoOffice;
            IdSeance = idSeance;
            LieuStockage = lieuStockage;
            DateSignature = dateSignature;
            AnnexesExternesPath = annexesExternesPath;
            HasAnnexes = hasAnnexes;
            SchemaEcaase = schema;
            // Parametres starts with the software, the office chrono and the signing date.
            // ChronoMicen stays null until Envoyer has an answer, and the counts and nature are
            // not filled here.
            Parametres = new DeposerActeParametres { Logiciel = logiciel, ChronoOffice = chronoOffice, DateSignature = dateSignature };
        }

        public string FluxADeposer { get; }
        public string ChronoOffice { get; }
        public string IdSeance { get; }
        public LieuStockage LieuStockage { get; }
        public DateTime? DateSignature { get; }
        public string AnnexesExternesPath { get; }
        public bool HasAnnexes { get; }
        public SchemaEcaase SchemaEcaase { get; }

        /// <summary>The chrono-micen the back office gave the deposited deed.</summary>
        public string ChronoMicen => Parametres.ChronoMicen;

        /// <summary>What the deposit tells the LRA.</summary>
        public DeposerActeParametres Parametres { get; }

        protected override ParameterResponse Envoyer(MinutierContext contexte)
        {
            // FluxAvecAnnexes writes the decoded flux to a temp file and puts the annexes back
            // from AnnexesExternesPath. When HasAnnexes is false, the flux is empty or the folder
            // is missing, the flux goes out unchanged.
            var requete = new SignerActeRequest(new PostActeClientDTO(ChronoOffice, FluxAvecAnnexes(FluxADeposer, AnnexesExternesPath, HasAnnexes, SchemaEcaase), LieuStockage, IdSeance));
            var reponse = new SignerActeResponse(Refs.SignerActe.ReponseService.Envoyer(contexte, requete));
            // The chrono-micen is copied even when the answer carries an error. If the send
            // throws, this line is not reached and ChronoMicen keeps its earlier value.
            Parametres.ChronoMicen = reponse.ChronoMicen;
            return reponse;
        }
    }

    /// <summary>The deposit's outcome handed on to the LRA.</summary>
    public class DeposerActeParametres
    {
        public Logiciel Logiciel { get; set; }
        public string ChronoOffice { get; set; }
        public DateTime? DateSignature { get; set; }
        public string ChronoMicen { get; set; }
        public string NatureMinutes { get; set; }
        public int NombreEnveloppesRecueil { get; set; }
        public int NombreRecueils { get; set; }
    }
}
