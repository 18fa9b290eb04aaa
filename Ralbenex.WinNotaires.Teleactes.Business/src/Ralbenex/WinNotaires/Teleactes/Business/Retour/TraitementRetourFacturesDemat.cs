/*
 * Processes a returned dematerialized invoice. It decodes the invoice XML from the flux file,
 * saves an invoice record for the given document number, and copies the decoded XML to an
 * accounting export folder when one is configured. It then records the flux in history and updates
 * the message history. Success flags are chained so history steps run only after a successful
 * save, but the accounting copy runs right after the save whatever its result. GetTypeFlux maps a
 * flux type code to a TypeFlux value.
 */
using System;
using System.Linq;
using System.Web.Services;
using System.Xml;
using System.Xml.Linq;
using Ralbenex.WinNotaires.Teleactes.Business.FacturesDemat.WebService_Cer;
using Ralbenex.WinNotaires.Teleactes.Business.FacturesDemat;
using Ralbenex.WinNotaires.Data;
using FITCEPC = Ralbenex.WinNotaires.Teleactes.Business.FacturesDemat.Factures;
using Ralbenex.WinNotaires.Teleactes.Business.Historique;
using System.IO;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Planete;
using ZalsaRen.WinNotaires.Business;
 namespace Ralbenex.WinNotaires.Teleactes.Business.Retour
{
    public static class TraitementRetourFacturesDemat
    {
        /// <summary>
        /// Traitement d'une facture, ajout de TEDosTrait et sauvegarde Historique
        /// </summary>
        internal static bool TraitementFacture(int docnum, string xmlPath, TypeFlux typeFlux, XmlDocument xmlDoc, VersionProjet version)
        {
            //Update des données
            bool retour = true;
            string horodatage = string.Empty;
            // A docnum of zero or less skips all work and the method returns true.
            if (docnum > 0)
            {
                var facture = new ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Teleactes.Facture();
                facture.DocNum = docnum;
                XDocument decodedFile = Factures.GetFactureFromBase64(xmlPath);
                int msgNum = 0;
                // If decoding yields null, nothing is saved and the method still returns true.
                if (decodedFile != null)
                {
                    // First() throws if no solde element exists in the v2009 namespace, and
                    // likewise for libelle-facture below.
                    string solde = decodedFile.Descendants(XName.Get("solde", "http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009")).First().Value;
                    facture.Total = solde;
                    string nomFichierDecrypte = decodedFile.Descendants(XName.Get("libelle-facture", "http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009")).First().Value;
                    facture.Titre = nomFichierDecrypte;
                    msgNum = WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes);
                    facture.Msgnum = msgNum;
                    retour = facture.Save();
                    int numFac = (int)facture.Num;
                    // Runs even when Save returned false, so the export file can exist without a
                    // saved invoice.
                    CopyToCompta(decodedFile, numFac);
                    if (retour)
                        retour = Historique.Historique.SauvegardeFlux(xmlPath, (int)facture.DosNum, (int)facture.ActNum, string.Empty, (int)facture.Num, typeFlux, ref horodatage);

                    if (retour)
                    {
                        // When msgNum is not positive, the else branch requests a fresh message ID
                        // instead.
                        if (msgNum > 0)
                            retour = Tahist.UpdateTaHIST(msgNum, docnum, string.Empty, ((int)typeFlux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)facture.ActNum, (int)facture.DosNum, 0, "", ParametresIni.DernierConnecte, horodatage);
                        else
                            retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum, string.Empty, ((int)typeFlux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)facture.ActNum, (int)facture.DosNum, 0, "", ParametresIni.DernierConnecte, horodatage);
                    }
                }
            }

            return retour;
        }

        private static void CopyToCompta(XDocument decodedFile, decimal docnum)
        {
            // A null or empty export folder setting disables the copy entirely.
            if (!string.IsNullOrEmpty(Parametres.RepertoireVirDem))
            {
                string date = decodedFile.Descendants(XName.Get("date-facture", "http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009")).First().Value.Replace("-", "");
                // The date's dashes are removed, so "YYYY-MM-DD" becomes "YYYYMMDD". The name is
                // mask + date + "_" + trimmed IDWinnot + invoice number + "_FAC.xml", placed in a
                // FAC subfolder.
                string idvir = Parametres.MasqueFAC + date + "_" + Parametres.IDWinnot.ToString().Trim() + docnum.ToString().Trim() + "_FAC.xml";
                string pathvirfac = Path.Combine("FAC", idvir);
                decodedFile.Save(Path.Combine(Parametres.RepertoireVirDem, pathvirfac));
            }
        }

        internal static TypeFlux GetTypeFlux(string codeTypeFlux, string typeReponseCH, string codeTypeDossier)
        {
            // Only codeTypeFlux decides the result: "FT" maps to FactureDematerialiseeV4, and any
            // other code, including null, maps to Indetermine.
            switch (codeTypeFlux)
            {
                case "FT": //Facture notaire
                    return TypeFlux.FactureDematerialiseeV4;
                default:
                    return TypeFlux.Indetermine;
            }
        }
    }
}
