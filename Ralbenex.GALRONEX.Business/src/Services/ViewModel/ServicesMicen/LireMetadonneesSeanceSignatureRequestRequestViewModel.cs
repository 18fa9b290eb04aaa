using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Services.DTO.Extensions;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen
{
    /// <summary>
    /// Back-office request: the metadata of a remote signing session - its state, its object and, for each participant
    /// notary, the state of their signature collection (metadata "recueil:&lt;crpcen&gt;"), with the proofs of the
    /// exchanges (metadata "preuvesechanges").
    /// </summary>
    public class LireMetadonneesSeanceSignatureRequestRequestViewModel : ServiceRequestViewModelBase
    {
        private const string PrefixeRecueil = "recueil:";
        private readonly LireMetadonneesSeanceSignatureRequest _requete;

        public LireMetadonneesSeanceSignatureRequestRequestViewModel(int monitor, string idSeance, Logiciel logiciel, Environnement environnement)
            : base(monitor, logiciel, environnement)
        {
            _requete = new LireMetadonneesSeanceSignatureRequest { IdSeance = idSeance };
        }

        /// <summary>Null until the back office answered.</summary>
        public EtatSeanceSignatureADistance? EtatSeance { get; private set; }
        public string ObjetSeance { get; private set; }
        public RecueilMetaCollection RecueilsMeta { get; private set; }
        /// <summary>All the session's metadata as the back office gave them.</summary>
        public Dictionary<string, string> MetaDatasSeance { get; private set; } = new Dictionary<string, string>();

        protected override ParameterResponse Envoyer(MinutierContext contexte)
        {
            var reponse = new LireMetadonneesSeanceSignatureResponse(Refs.LireMetadonneesSeanceSignatureActeADistance.ReponseService.Envoyer(contexte, _requete));
            if (!reponse.HasErreur && reponse.ReponseDTO != null)
            {
                var metas = reponse.ReponseDTO.MetaDatasSeance ?? new Dictionary<string, string>();
                MetaDatasSeance = metas;
                EtatSeance = reponse.ReponseDTO.Etat.ToEtatSeance();
                ObjetSeance = metas.TryGetValue("objet", out string objet) ? objet : null;
                RecueilsMeta = new RecueilMetaCollection
                {
                    PreuvesEchanges = new PreuvesEchangesMeta { EchangesDistancesXML = metas.TryGetValue("preuvesechanges", out string preuves) ? preuves : string.Empty },
                };
                foreach (var meta in metas.Where(m => m.Key.StartsWith(PrefixeRecueil, StringComparison.OrdinalIgnoreCase)))
                    RecueilsMeta.Add(new RecueilMeta
                    {
                        Crpcen = meta.Key.Substring(PrefixeRecueil.Length),
                        Etat = Enum.TryParse(meta.Value, true, out EtatRecueil etat) ? etat : EtatRecueil.Inconnu,
                    });
            }
            return reponse;
        }

        /// <summary>A participant notary's signature collection in the session.</summary>
        public class RecueilMeta
        {
            public string Crpcen { get; set; }
            public EtatRecueil Etat { get; set; }
        }

        /// <summary>The proofs of the remote exchanges, kept by the back office.</summary>
        public class PreuvesEchangesMeta
        {
            public string EchangesDistancesXML { get; set; }
        }

        public class RecueilMetaCollection : List<RecueilMeta>
        {
            public PreuvesEchangesMeta PreuvesEchanges { get; set; } = new PreuvesEchangesMeta { EchangesDistancesXML = string.Empty };

            /// <summary>At least one participant notary deposited a signature collection.</summary>
            public bool DepotsStarted() => this.Any(r => r.Etat == EtatRecueil.Actif || r.Etat == EtatRecueil.Complet || r.Etat == EtatRecueil.MapCompleted);

            /// <summary>Every participant notary deposited a complete collection.</summary>
            public bool DepotsDone() => Count > 0 && this.All(r => r.Etat == EtatRecueil.Complet || r.Etat == EtatRecueil.MapCompleted);

            public string ToDescription() => string.Join(Environment.NewLine, this.Select(r => $"Notaire {r.Crpcen} : {r.Etat.GetDescription()}"));
        }
    }
}
