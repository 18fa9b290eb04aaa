using Ralbenex.WinNotaires.Teleactes.Common.DdeCopie;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Teleactes.Business.DdeCopie
{
    /// <summary>
    /// A copy request as the follow-up screens and the reply processing handle it: its full XML read from the file's
    /// archive, completed from its DEMCOPIE record, with the DOCAACT entry of its document; saved back to all three.
    /// </summary>
    public class DdeCopieControleur
    {
        /// <summary>Loads the request numbered so; an unknown number gives a new, empty one.</summary>
        public DdeCopieControleur(int numero)
        {
            DemandeCopieBDD = DdeCopieStorage.GetDemCopieBDD(numero);
            if (!DemandeCopieBDD.IsNew())
            {
                Demande = (DemandeCopie)DdeCopieStorage.LoadFullXmlFromZip(NomFichier.PrefixeXml(DemandeCopieBDD.IsWinnot2005),
                    (int)DemandeCopieBDD.NumeroDossier, (int)DemandeCopieBDD.NumeroDocument, (int)DemandeCopieBDD.NumeroActe);
                DdeCopieStorage.InitializeDemandeCopie(Demande, DemandeCopieBDD);
            }
            else
                Demande = new DemandeCopie();
            DocaactBDD = DdeCopieStorage.GetDocaActBDD(Demande.NumeroDocument);
        }

        /// <summary>A request being created (numbers 0 until it is saved).</summary>
        public DdeCopieControleur(DemandeCopie demande)
        {
            Demande = demande;
            DemandeCopieBDD = DdeCopieStorage.GetDemCopieBDD(demande.Numero);
            DocaactBDD = DdeCopieStorage.GetDocaActBDD(demande.NumeroDocument);
        }

        public DemandeCopie Demande { get; private set; }
        public DemCopie DemandeCopieBDD { get; private set; }
        public DocaAct DocaactBDD { get; private set; }

        public bool Save()
        {
            return DdeCopieStorage.SaveDemCopie(Demande, DemandeCopieBDD, DocaactBDD);
        }

        /// <summary>
        /// Signs the request's flux (the collaborator's signature of the whole flux, as a requisition's); the signed flux is
        /// kept with the request, which is then signed (DemandeSignee) and saved.
        /// </summary>
        public bool Signer()
        {
            Demande.FluxSigne = string.Empty;
            var flux = Requisition.FluxRequisition.CreateFlux(Requisition.FluxRequisitionSend.CreateLabel(Demande.CodeSages, Demande.NumeroDocument, Demande.Titre), Demande);
            string fluxSigne = Requisition.FluxRequisitionSend.Signer(Requisition.FluxRequisitionSend.GetUnsignedFlux(flux, Demande.VersionCH),
                ZalsaRen.WinNotaires.Planete.Services.Helper.userRoleEnum.collaborateur, Demande.VersionCH);
            if (string.IsNullOrEmpty(fluxSigne))
                return false;
            Demande.FluxSigne = fluxSigne;
            Demande.DateSignature = System.DateTime.Now;
            Demande.Etat = ZalsaRen.WinNotaires.Common.Teleactes.EtatDemCopie.DemandeSignee;
            return Save();
        }

        /// <summary>Sends the signed flux to the land-registry office; once sent the request is being processed and saved.</summary>
        public bool EnvoyerDemandeCopie()
        {
            if (string.IsNullOrEmpty(Requisition.FluxRequisitionSend.Envoyer(Demande.FluxSigne, Demande.CodeSages,
                ZalsaRen.WinNotaires.Common.Constantes.Teleactes.V2009.fluxIdRequis, Demande.VersionCH)))
                return false;
            Demande.DateEnvoi = System.DateTime.Now;
            Demande.Etat = ZalsaRen.WinNotaires.Common.Teleactes.EtatDemCopie.EnvoyeeEnCoursDeTraitement;
            return Save();
        }
    }
}
