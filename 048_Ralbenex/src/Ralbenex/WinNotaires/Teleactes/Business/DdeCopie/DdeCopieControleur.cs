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
    }
}
