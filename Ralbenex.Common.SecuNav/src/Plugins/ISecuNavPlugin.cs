/*
 * Declares the storage that a host program supplies to SecuNav in place of the secunav database,
 * grouped by kind: licence strings and their sync dates, client and personal codes, proxy
 * credentials, prepaid credits and their consumptions, post-paid credits and their consumptions,
 * the workstation's site, software sessions, and the reference clock and database identifier.
 */
using System;
using System.Collections.Generic;

namespace Ralbenex.Common.SecuNav.Plugins
{
    /// <summary>
    /// Stockage de SecuNav fourni par le programme hôte (licences, codes client et personnel, crédits,
    /// consommations, sites, sessions, date courante). Quand un plug-in est déclaré
    /// (SecuNavPluginHelper.SecuNavPlugin), SecuNav l'utilise à la place de la base secunav.
    /// </summary>
    public interface ISecuNavPlugin
    {
        string[] ObtenirChainesLicence();
        void EnregistrerChaineLicence(string idLicence, string chaineLicence);
        void SupprimerChaineLicence(string idLicence);
        /// <summary>
        /// The nullable return lets an implementation report that no sync date is recorded for this
        /// client and module.
        /// </summary>
        DateTime? ObtenirDateSynchroLicence(string codeClient, string codeModule);
        void EnregistrerDateSynchroLicence(string codeClient, string codeModule, DateTime date);

        CodeClient[] ObtenirCodesClients();
        void EnregistrerCodeClient(CodeClient client);
        void SupprimerCodeClient(string idCodeClient);

        /// <summary>
        /// Returns a two-dimensional array, while the add method below takes the identifier and the
        /// encrypted code as separate strings.
        /// </summary>
        string[,] ObtenirCodesPersonnels();
        void AjouterCodePersonnel(string idCodePersonnel, string codePersonnelCrypte);
        void SupprimerCodePersonnel(string idCodePersonnel);

        string[] ObtenirIdentifiantsProxy();
        void AjouterIdentifiantsProxy(string proxyLogin, string proxyPwd);

        Credit[] ObtenirCreditsActifsParModule(string idModule);
        Credit[] ObtenirCreditsParLicence(string idLicence);
        void EnregistrerCredit(Credit credit);
        void AjouterConsommation(Consommation consommation);
        Consommation[] ObtenirConsommationsAvantDate(DateTime dateLimite);

        CreditPostPaye ObtenirCreditPostPayeParModule(string idModule, string codeClient);
        CreditPostPaye ObtenirCreditPostPayeParId(Guid idCreditPostpaye);
        void EnregistrerCreditPostPaye(CreditPostPaye credit);
        void MettreAJourDateSynchroCreditPostPaye(Guid idCredit, DateTime dateSynchro);
        /// <summary>
        /// Both date bounds are nullable, so either end of the range can be left open.
        /// </summary>
        ConsommationPostPayee[] ObtenirConsommationsPostPayeesEntreDates(Guid idCredit, DateTime? dateDebut, DateTime? dateFin, bool dateDebutStrict);
        ConsommationPostPayee ObtenirConsommationPostPayeParId(Guid idConsoPostPayee);
        int CompterNombreDeConsommationsPostPayees(Guid idCredit);
        void EnregistrerConsommationPostPayee(ConsommationPostPayee consommation);

        /// <summary>
        /// SiteClient reads index 0 as the site identifier and index 1 as the address, and gives
        /// null when the array is null or too short.
        /// </summary>
        string[] ObtenirSite();
        /// <summary>
        /// The address arrives already joined on one line by SiteClient.FormaterAdresse.
        /// </summary>
        void EnregistrerSite(string idSite, string adresse);

        IList<SessionLogiciel> ObtenirSessionsLogiciel(string idModule, string codeClient);
        void EnregistrerSessionLogiciel(SessionLogiciel session);
        void SupprimerSessionLogiciel(SessionLogiciel session);

        DateTime ObtenirDateHeureActuelle();
        Guid ObtenirIdentifiantBase();
    }
}
