using System;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.Common.Xml;

namespace Ralbenex.WinNotaires.Teleactes.Business.Requisition
{
    /// <summary>
    /// A requisition as the follow-up screens and the reply processing handle it: its full XML read from the file's
    /// archive, completed from its REQUIS record, with the DOCAACT entry of its document; saved back to all three.
    /// </summary>
    public class RequisitionControleur
    {
        /// <summary>Loads the requisition numbered so; an unknown number gives a new, empty one.</summary>
        public RequisitionControleur(int numero)
        {
            RequisitionBDD = RequisitionStorage.GetRequisBDD(numero);
            if (!RequisitionBDD.IsNew())
            {
                Requisition = (RequisitionHF)RequisitionStorage.LoadFullXmlFromZip(NomFichier.PrefixeXml(RequisitionBDD.IsWinnot2005),
                    (int)RequisitionBDD.NumeroDossier, (int)RequisitionBDD.NumeroDocument, (int)RequisitionBDD.NumeroActe);
                RequisitionStorage.InitializeRequisitionHF(Requisition, RequisitionBDD);
            }
            else
                Requisition = new RequisitionHF();
            DocaactBDD = RequisitionStorage.GetDocaActBDD(Requisition.NumeroDocument);
        }

        /// <summary>A requisition being created (numbers 0 until it is saved).</summary>
        public RequisitionControleur(RequisitionHF requisition)
        {
            Requisition = requisition;
            RequisitionBDD = RequisitionStorage.GetRequisBDD(requisition.Numero);
            DocaactBDD = RequisitionStorage.GetDocaActBDD(requisition.NumeroDocument);
        }

        public RequisitionHF Requisition { get; private set; }
        public Requis RequisitionBDD { get; private set; }
        public DocaAct DocaactBDD { get; private set; }

        public string CodeSages { get { return Requisition.CodeSages; } set { Requisition.CodeSages = value; } }
        public string Titre { get { return Requisition.Titre; } set { Requisition.Titre = value; } }
        public decimal NumeroDossier { get { return Requisition.NumeroDossier; } }
        public DateTime DateEnvoi { get { return Requisition.DateEnvoi; } set { Requisition.DateEnvoi = value; } }

        public bool Save()
        {
            return RequisitionStorage.SaveRequis(Requisition, RequisitionBDD, DocaactBDD);
        }

        /// <summary>
        /// Signs the requisition's flux in the given role (see FluxRequisitionSend.Signer); the signed flux is kept with
        /// the requisition, which is then signed (RequisitionSignee) and saved.
        /// </summary>
        public bool Signer(ZalsaRen.WinNotaires.Planete.Services.Helper.userRoleEnum role)
        {
            Requisition.FluxSigne = string.Empty;
            var flux = FluxRequisition.CreateFlux(FluxRequisitionSend.CreateLabel(CodeSages, Requisition.NumeroDocument, Titre), Requisition);
            string fluxSigne = FluxRequisitionSend.Signer(FluxRequisitionSend.GetUnsignedFlux(flux, Requisition.VersionCH), role, Requisition.VersionCH);
            if (string.IsNullOrEmpty(fluxSigne))
                return false;
            Requisition.FluxSigne = fluxSigne;
            Requisition.DateSignature = DateTime.Now;
            Requisition.Etat = ZalsaRen.WinNotaires.Common.Teleactes.EtatRequis.RequisitionSignee;
            return Save();
        }

        /// <summary>
        /// Sends the signed flux to the land-registry office (a complement or a requisition on a filing under its own
        /// flux id); once sent the requisition is being processed (EnvoyeeEnCoursDeTraitement) and saved.
        /// </summary>
        public bool EnvoyerRequisition()
        {
            string fluxId = Requisition.IsReqHFComplementaireSeule ? ZalsaRen.WinNotaires.Common.Constantes.Teleactes.V2009.fluxIdRequisComplementaire
                : Requisition.IsSurFormalite ? ZalsaRen.WinNotaires.Common.Constantes.Teleactes.V2009.fluxIdRequisSurFormalite
                : ZalsaRen.WinNotaires.Common.Constantes.Teleactes.V2009.fluxIdRequis;
            if (string.IsNullOrEmpty(FluxRequisitionSend.Envoyer(Requisition.FluxSigne, CodeSages, fluxId, Requisition.VersionCH)))
                return false;
            DateEnvoi = DateTime.Now;
            Requisition.Etat = ZalsaRen.WinNotaires.Common.Teleactes.EtatRequis.EnvoyeeEnCoursDeTraitement;
            return Save();
        }

        /// <summary>
        /// A copy of the requisition, saved as a new one, attached to the filing or the registration given (a negative
        /// number keeps the original's); returns the new requisition's number.
        /// </summary>
        public decimal DuplicateAll(decimal numeroDepot, decimal numeroInscription)
        {
            var copie = XmlSerialization.LoadFromString<RequisitionHF>(XmlSerialization.ToXmlString(Requisition), true);
            copie.IsNew = true;
            copie.Numero = 0;
            copie.NumeroDocument = 0;
            copie.Etat = Requisition.Etat;
            copie.NumeroDossier = Requisition.NumeroDossier;
            copie.NumeroActe = Requisition.NumeroActe;
            copie.NumeroDeRéquisitionInitiale = Requisition.Numero;
            copie.NumeroDepot = numeroDepot >= 0 ? numeroDepot : Requisition.NumeroDepot;
            copie.NumeroInscription = numeroInscription >= 0 ? numeroInscription : Requisition.NumeroInscription;
            var controleur = new RequisitionControleur(copie);
            return controleur.Save() ? copie.Numero : 0m;
        }
    }
}
