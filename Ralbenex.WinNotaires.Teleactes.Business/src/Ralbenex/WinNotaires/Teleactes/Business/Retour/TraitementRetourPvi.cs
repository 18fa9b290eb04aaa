// Written for the rebuild: TraitementRetourCommon calls TraitementRetourPvi.TraitementRetourAO, absent from the first commit.
// Transfer notices (AO) of capital-gains declarations, on the pattern of TraitementRetourInscription.
using System;
using System.IO;
using System.Xml;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Business.Retour
{
    /// <summary>
    /// Scans the notice folder for XML files named after this database's transfer requests, finds
    /// the transfer request and the capital-gains declaration it pays, and passes each match to
    /// TraitementAO. TraitementAO maps the notice type to states, saves the transfer request and
    /// the declaration, then archives the file and writes its history row. The run's result is
    /// false when an exception occurs or the last handled file fails.
    /// </summary>
    public static class TraitementRetourPvi
    {
        /// <summary>
        /// A declaration's transfer request is named like a deposit's (mask MasqueDdeVirPVITA, else TELEACTES_PUB_…, database letter +
        /// transfer number second to last); only the notices whose transfer pays a declaration are handled here.
        /// </summary>
        public static bool TraitementRetourAO()
        {
            bool retour = true;
            string idbasewinnot = Parametres.IDWinnot.ToString();
            if (!Directory.Exists(Parametres.RepertoireDesAO)) return retour;
            string masque = Parametres.MasqueDdeVirPVITA.Trim();
            foreach (string path in Directory.GetFiles(Parametres.RepertoireDesAO, "*.xml"))
            {
                string nom = Path.GetFileNameWithoutExtension(path);
                // An empty mask adds no second prefix, so only TELEACTES_PUB_ names pass.
                if (!nom.StartsWith("TELEACTES_PUB_") && (masque.Length == 0 || !nom.StartsWith(masque))) continue;
                string[] parts = nom.Split('_');
                try
                {
                    // Example: "TELEACTES_PUB_A123_X" gives "A123"; its letter must match the
                    // first character of IDWinnot, and 123 is the transfer number.
                    string test = parts.Length > 2 ? parts[parts.Length - 2] : string.Empty;
                    // A name with fewer than three parts, or a token with no digits after its
                    // letter, is skipped.
                    if (test.Length < 2 || !test[0].Equals(idbasewinnot[0])) continue;
                    Ddevir da = Ddevir.GetDdevir(int.Parse(test.Substring(1)));
                    Pvi pvi = da == null ? null : Pvi.GetPviFromVirNum(da.VirNum);
                    if (pvi != null)
                        retour = TraitementAO(da, pvi, path);
                }
                catch
                {
                    // A bad number or any failure flags the run but does not stop the loop; the
                    // file stays in the folder.
                    retour = false;
                }
            }
            return retour;
        }

        static bool TraitementAO(Ddevir da, Pvi pvi, string path)
        {
            XmlDocument xd = new XmlDocument();
            // With no resolver, external DTDs and entities in the notice are not fetched.
            xd.XmlResolver = null;
            XmlNamespaceManager nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(xd);
            xd.Load(path);
            DataAO dataAo = DataAO.GetDataAo(xd, nsmgr);

            EtatPvi etat;
            switch (dataAo.TypeAO)
            {
                case "OK": etat = EtatPvi.PreuveDeViremenRecue; dataAo.EtatVirement = EtatVirement.AOPRecu; dataAo.TypeFlux = TypeFlux.AOP; break;
                case "KO": etat = EtatPvi.ReceptionAvisOpererNegatif; dataAo.EtatVirement = EtatVirement.AONRecu; dataAo.TypeFlux = TypeFlux.AON; break;
                case "AT": etat = EtatPvi.PreuveDeVirementAttenteRecue; dataAo.EtatVirement = EtatVirement.AOATRecu; dataAo.TypeFlux = TypeFlux.AOAttente; break;
                case "BA": etat = EtatPvi.PreuveDeVirementBaseAlerteRecue; dataAo.EtatVirement = EtatVirement.AOBArecu; dataAo.TypeFlux = TypeFlux.AOBaseAlerte; break;
                // An unknown notice type returns before any record is changed.
                default: return false;
            }
            // The transfer request takes the notice's state even when the declaration is already
            // past it.
            da.Etat = (int)dataAo.EtatVirement;
            da.Save();

            // A late notice does not move a declaration that already has its transfer proof: it is only archived as not processed.
            if (pvi.Etat >= (int)EtatPvi.PreuveDeViremenRecue)
                dataAo.TypeFlux = TypeFlux.FluxAONonTraite;
            else
            {
                if (etat == EtatPvi.PreuveDeViremenRecue) pvi.DateAOPositif = DateTime.Now;
                else if (etat == EtatPvi.ReceptionAvisOpererNegatif) pvi.DateRefusAop = DateTime.Now;
                pvi.Etat = (int)etat;
                pvi.Save();
            }
            // SauvegardeFlux fills PathRelative, which the history row then records; if archiving
            // fails, && skips the row.
            return Historique.Historique.SauvegardeFlux(path, (int)pvi.NumeroDossier, (int)pvi.NumeroActe, string.Empty, 0, dataAo.TypeFlux, ref dataAo.PathRelative)
                && Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), pvi.NumeroDocument, string.Empty, ((int)dataAo.TypeFlux).ToString(),
                    DateTime.Now.ToString("yyyyMMddHHmmss"), (int)pvi.NumeroActe, (int)pvi.NumeroDossier, 0, string.Empty, ParametresIni.DernierConnecte, dataAo.PathRelative);
        }
    }
}
