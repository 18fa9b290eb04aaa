/*
 * Implements ISecuNavPlugin, the storage side of the SecuNav licensing library, on top of
 * WinNotaires database entities and the shared ParametresEtude.Current settings. Licence strings,
 * personnel codes, client codes, post-paid credits, post-paid consumptions and licence sync dates
 * each go to their own entity. Most writers look the record up by its id, create it when it is
 * absent, overwrite its fields and save. Byte arrays arriving from SecuNav are stored as Base64
 * strings and decoded on read, and Guids are stored as strings. Members for prepaid consumptions,
 * prepaid credits, the site and software sessions do nothing or return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.Common.SecuNav;
using Ralbenex.WinNotaires.Data;
using Ralbenex.Common.Data;
using Ralbenex.Common.SecuNav.Plugins;



namespace ZalsaRen.WinNotaires.Business
{
   public class SecuNavPlugin : ISecuNavPlugin
    {
        #region ISecuNavPlugin Membres

        /// <summary>
        /// No lookup by id is done first: a new LicenceCodePersonel is built and saved on every
        /// call.
        /// </summary>
        public void AjouterCodePersonnel(string idCodePersonnel, string codePersonnelCrypte)
        {
            LicenceCodePersonel lcp = new LicenceCodePersonel();
            lcp.Num = idCodePersonnel;
            lcp.CodePersonelCrypte = codePersonnelCrypte;
            lcp.Save();
        }

        public void AjouterConsommation(Ralbenex.Common.SecuNav.Consommation consommation)
        {
        }

        /// <summary>
        /// Both values go into the shared ParametresEtude.Current, which is saved at once;
        /// ObtenirIdentifiantsProxy reads them back.
        /// </summary>
        public void AjouterIdentifiantsProxy(string proxyLogin, string proxyPwd)
        {
            Ralbenex.WinNotaires.Data.ParametresEtude.Current.LoginProxy = proxyLogin;
            Ralbenex.WinNotaires.Data.ParametresEtude.Current.MotDePasseProxy = proxyPwd;
            Ralbenex.WinNotaires.Data.ParametresEtude.Current.Save();
        }

        /// <summary>
        /// Upsert: loads the licence by id, creates it when absent, then replaces its content and
        /// saves.
        /// </summary>
        public void EnregistrerChaineLicence(string idLicence, string chaineLicence)
        {
            Licence l = Licence.GetLicence(idLicence);
            if (l == null)
            {
                l = new Licence();
                l.Num = idLicence;
            }

            l.Contenu = chaineLicence;

            l.Save();
        }

        public void EnregistrerCredit(Ralbenex.Common.SecuNav.Credit credit)
        {
        }

        /// <summary>
        /// Only the Contenu of each licence is returned; the ids are not.
        /// </summary>
        public string[] ObtenirChainesLicence()
        {
            return LicenceCollection.GetAll().Select(o => o.Contenu).ToArray();
        }

        /// <summary>
        /// Builds an n-by-2 array: column 0 holds the id and column 1 the encrypted code. For
        /// example, three stored codes give a [3, 2] array. An empty collection gives a zero-row
        /// array.
        /// </summary>
        public string[,] ObtenirCodesPersonnels()
        {
            LicenceCodePersonelCollection coll = LicenceCodePersonelCollection.GetAll();
            string[,] res = new string[coll.Count, 2];

            foreach (LicenceCodePersonel l in coll)
            {
                // The row index comes from the item's position in the collection.
                int index = coll.IndexOf(l);
                res[index, 0] = l.Num;
                res[index, 1] = l.CodePersonelCrypte;
            }
            return res;

        }

        public Ralbenex.Common.SecuNav.Consommation[] ObtenirConsommationsAvantDate(DateTime dateLimite)
        {
            return null;
        }

        public Ralbenex.Common.SecuNav.Credit[] ObtenirCreditsActifsParModule(string idModule)
        {
            return null;
        }

        public Ralbenex.Common.SecuNav.Credit[] ObtenirCreditsParLicence(string idLicence)
        {
            return null;
        }

        /// <summary>
        /// Local machine time is reported as the current date and time.
        /// </summary>
        public DateTime ObtenirDateHeureActuelle()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Returns null when the login is empty, whatever the password is; otherwise the password
        /// is returned as stored, which may be empty.
        /// </summary>
        public string[] ObtenirIdentifiantsProxy()
        {
            string login = Ralbenex.WinNotaires.Data.ParametresEtude.Current.LoginProxy;
            string pwd = Ralbenex.WinNotaires.Data.ParametresEtude.Current.MotDePasseProxy;
            if (string.IsNullOrEmpty(login)) return null;
            return new string[] { login, pwd };
        }

        /// <summary>
        /// An unknown id does nothing.
        /// </summary>
        public void SupprimerChaineLicence(string idLicence)
        {
            Licence l = Licence.GetLicence(idLicence);
            if (l != null)
            {
                l.Delete();
            }
        }

        public void SupprimerCodeClient(string idCodeClient)
        {
            LicenceClient l = LicenceClient.GetLicence(idCodeClient);
            if (l != null)
                l.Delete();
        }

        public void SupprimerCodePersonnel(string idCodePersonnel)
        {
            LicenceCodePersonel l = LicenceCodePersonel.GetLicence(idCodePersonnel);
            if (l != null)
            {
                l.Delete();
            }
        }

        /// <summary>
        /// Upsert keyed on the credit Guid as a string. On an existing record, the last sync date
        /// is kept when the incoming one has no value.
        /// </summary>
        public void EnregistrerCreditPostPaye(Ralbenex.Common.SecuNav.CreditPostPaye credit)
        {
            LicenceCreditPostpaye l = LicenceCreditPostpaye.GetCreditPostpaye(credit.Id.ToString());
            if (l == null)
            {
                l = new LicenceCreditPostpaye();
                l.Num = credit.Id.ToString();
                
            }

            l.CodeClient = credit.CodeClient;
            l.Idmodule = credit.IdModule;
            l.NbrConsomme = credit.Consomme;
            if (credit.DateDerniereSynchro.HasValue)
                l.DateDerSyncro = credit.DateDerniereSynchro.Value;

            // The verification bytes are stored as Base64.
            l.VerifCredit = Convert.ToBase64String(credit.CreditVerif);
            l.Save();
        }

        /// <summary>
        /// Takes the first matching credit for this module and client code, and returns null when
        /// the collection is null or empty.
        /// </summary>
        public Ralbenex.Common.SecuNav.CreditPostPaye ObtenirCreditPostPayeParModule(string idModule, string codeClient)
        {
            LicenceCreditPostpayeCollection coll = LicenceCreditPostpayeCollection.GetCreditPostpayeParModuleEtCodeClient(idModule, codeClient);
            if (coll != null && coll.Any())
            {
                return LicenceCreditPostpaye.GetSecuNavCreditPostPaye(coll.First());
            }
            return null;
        }

        /// <summary>
        /// Filters in two stages. The database query works on the day-only column
        /// DateConsommationShort, then the in-memory pass compares the full DateConsommation. A
        /// null or default(DateTime) bound means that side has no limit.
        /// </summary>
        public Ralbenex.Common.SecuNav.ConsommationPostPayee[] ObtenirConsommationsPostPayeesEntreDates(Guid idCredit, DateTime? dateDebut, DateTime? dateFin, bool dateDebutStrict)
        {
            Ralbenex.Common.Data.Query<LicenceConsommationPostpaye> idQuery = new Query<LicenceConsommationPostpaye>();

            idQuery.AddFilter((r => r.IdCreditPostpaye), idCredit.ToString(), CompareMode.EQUAL);

            if (dateDebut != null && dateDebut != default(DateTime))
            {
                // Truncates the bound to midnight by formatting and reparsing the short date
                // string. For example, 14:30 on day D becomes 00:00 on D, and the later in-memory
                // filter uses that midnight, not 14:30.
                dateDebut = DateTime.Parse(dateDebut.Value.ToShortDateString());
                idQuery.AddFilter((r => r.DateConsommationShort), dateDebut.Value, CompareMode.GREATER_OR_EQUAL);
            }

            if (dateFin != null && dateFin != default(DateTime))
            {
                dateFin = DateTime.Parse(dateFin.Value.ToShortDateString());
                // LOWER on the truncated end day excludes every consumption on that day. For
                // example, a dateFin of 10:00 on day E keeps nothing from day E.
                idQuery.AddFilter((r => r.DateConsommationShort), dateFin.Value, CompareMode.LOWER);
            }

            // Entities are converted to SecuNav objects before the in-memory filters run.
            List<ConsommationPostPayee> retVal = ((IEnumerable<LicenceConsommationPostpaye>)idQuery.ToList()).Select(o => LicenceConsommationPostpaye.GetSecuNavConsoPostPaye(o)).ToList();

            if (dateDebut != null && dateDebut != default(DateTime))
            {
                // With strict mode, a consumption at exactly midnight of the start day is dropped;
                // otherwise it is kept.
                if (dateDebutStrict)
                    retVal = retVal.Where(o => o.DateConsommation > dateDebut).ToList();
                else retVal = retVal.Where(o => o.DateConsommation >= dateDebut).ToList();
            }

            if (dateFin != null && dateFin != default(DateTime))
            {
                retVal = retVal.Where(o => o.DateConsommation < dateFin).ToList();
            }


            ConsommationPostPayee[] retValue = retVal.ToArray();
            return retValue;
        }

        public int CompterNombreDeConsommationsPostPayees(Guid idCredit)
        {
            // A null collection counts as zero.
            var coll = LicenceConsommationPostpayeCollection.GetConsoPostpayeParCredit(idCredit.ToString());
            return coll != null ? coll.Count : 0;
        }

        public CreditPostPaye ObtenirCreditPostPayeParId(Guid idCreditPostpaye)
        {
            LicenceCreditPostpaye l = LicenceCreditPostpaye.GetCreditPostpaye(idCreditPostpaye.ToString());
            if (l != null) 
            {
                return LicenceCreditPostpaye.GetSecuNavCreditPostPaye(l);
            }

            return null;
        }

        public void EnregistrerSite(string idSite, string adresse)
        {
        }

        public string[] ObtenirSite()
        {
            return null;
        }

        /// <summary>
        /// Upsert keyed on the consumption Guid: every field is overwritten, except DateSynchro,
        /// which is only written when it has a value.
        /// </summary>
        public void EnregistrerConsommationPostPayee(ConsommationPostPayee consommation)
        {
            LicenceConsommationPostpaye l = LicenceConsommationPostpaye.GetConsommationPostpaye(consommation.Id.ToString());
            if (l == null)
            {
                l = new LicenceConsommationPostpaye();
                l.Num = consommation.Id.ToString();
            }
            
            
            l.IdCreditPostpaye = consommation.IdCredit.ToString();
            l.LoginSecuNav = consommation.LoginUtilisateur;
            l.CompteWindows = consommation.CompteWindows;
            l.OrdinateurUtilisateur = consommation.Ordinateur;
            l.Commentaire = consommation.Commentaire;

            l.Info1 = consommation.Info1;
            l.Info2 = consommation.Info2;
            l.Info3 = consommation.Info3;
            l.Info4 = consommation.Info4;
            l.Info5 = consommation.Info5;

            l.Quantite = consommation.Quantite;
            // The verification bytes are stored as Base64, matching VerifConso.
            l.VerifConso = Convert.ToBase64String(consommation.ConsommationVerif);
            l.DateConsommation = consommation.DateConsommation;
            if (consommation.DateSynchro.HasValue)
                l.DateSynchro = consommation.DateSynchro.Value;
            l.Save();

        }

        /// <summary>
        /// An unknown credit id does nothing.
        /// </summary>
        public void MettreAJourDateSynchroCreditPostPaye(Guid idCredit, DateTime dateSynchro)
        {
            LicenceCreditPostpaye l = LicenceCreditPostpaye.GetCreditPostpaye(idCredit.ToString());
            if (l != null)
            {
                l.DateDerSyncro = dateSynchro;
                l.Save();
            }
        }

        public ConsommationPostPayee ObtenirConsommationPostPayeParId(Guid idConsoPostPayee)
        {
            LicenceConsommationPostpaye l = LicenceConsommationPostpaye.GetConsommationPostpaye(idConsoPostPayee.ToString());
            if (l != null)
            {
                return LicenceConsommationPostpaye.GetSecuNavConsoPostPaye(l);
            }

            return null;
        }

        #endregion

        /// <summary>
        /// Entries whose Num does not parse as a Guid are skipped. Verif is Base64-decoded, and
        /// Convert.FromBase64String throws on content that is not valid Base64.
        /// </summary>
        CodeClient[] ISecuNavPlugin.ObtenirCodesClients()
        {
            LicenceClientCollection lc = LicenceClientCollection.GetAll();

            List<CodeClient> l = new List<CodeClient>();

            foreach (var c in lc)
            {
                CodeClient cli = new CodeClient();
                Guid res;
                res = new Guid();
                if (Guid.TryParse(c.Num, out res))
                {
                    cli.Id = res;
                    cli.Code = c.Code;
                    cli.CodeVerif = Convert.FromBase64String(c.Verif.ToString());
                    cli.Principal = c.Principal;
                    l.Add(cli);
                }
            }

            return l.ToArray();
        }

        /// <summary>
        /// Like AjouterCodePersonnel, this builds a new record on every call without looking up the
        /// id.
        /// </summary>
        public void EnregistrerCodeClient(CodeClient client)
        {
            LicenceClient l = new LicenceClient();
            l.Num = client.Id.ToString();
            l.Code = client.Code;
            l.Verif = Convert.ToBase64String(client.CodeVerif);
            l.Principal = client.Principal;
            l.Save();
        }



        /// <summary>
        /// One sync record per client code and module code: it is created with a fresh Guid string
        /// as Num when none exists, otherwise the first existing one is updated.
        /// </summary>
        public void EnregistrerDateSynchroLicence(string codeClient, string codeModule, DateTime date)
        {
            LicsyncCollection coll = LicsyncCollection.GetLicsyncCollectionParClient(codeClient, codeModule);
            Licsync l = null;
            if (!coll.Any())
            {
                l = new Licsync()
                {
                    Num = System.Guid.NewGuid().ToString(),
                    Codecli = codeClient,
                    Codemodule = codeModule
                };
            }
            else
            {
                l = coll.First();
            }

            l.Datesync = date;
            l.Save();
        }
        
        /// <summary>
        /// Returns the sync date of the first matching record, or null when there is none.
        /// </summary>
        public DateTime? ObtenirDateSynchroLicence(string codeClient, string codeModule)
        {
            LicsyncCollection coll = LicsyncCollection.GetLicsyncCollectionParClient(codeClient, codeModule);
            if (coll.Any())
            {
                return coll.First().Datesync;
            }                
            return null;
        }

        public IList<Ralbenex.Common.SecuNav.SessionLogiciel> ObtenirSessionsLogiciel(string idModule, string codeClient)
        {
            return null;
        }

        public void EnregistrerSessionLogiciel(Ralbenex.Common.SecuNav.SessionLogiciel session)
        {
        }

        public void SupprimerSessionLogiciel(Ralbenex.Common.SecuNav.SessionLogiciel session)
        {
        }

        /// <summary>
        /// Lazily creates a persistent base id. The first call with an empty value generates a Guid
        /// and saves it, and later calls return that same Guid.
        /// </summary>
        public Guid ObtenirIdentifiantBase()
        {
            if (string.IsNullOrEmpty(Ralbenex.WinNotaires.Data.ParametresEtude.Current.SecunavId))
            {
                Ralbenex.WinNotaires.Data.ParametresEtude.Current.SecunavId = Guid.NewGuid().ToString();
                Ralbenex.WinNotaires.Data.ParametresEtude.Current.Save();
            }
            Guid res;
            res = new Guid();
            // If the stored value does not parse, TryParse leaves Guid.Empty in res, and that is
            // returned.
            Guid.TryParse(Ralbenex.WinNotaires.Data.ParametresEtude.Current.SecunavId, out res);
            return res;
        }
    }
}
