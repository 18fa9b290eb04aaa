#if !SYNCHRO
#if MODULES || FONCTIONS || PRODUITS || python
#pragma warning disable 0169 // unused field.
#endif
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Transactions;
using Ralbenex.Common.Data;
using Ralbenex.Common.SecuNav.Plugins;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Crédit de type POST-PAYE
    /// </summary>
    [Serializable]
    [StorageInfo("secunav.CREDIT_POSTPAYE", "ID_CREDIT_POSTPAYE", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public class CreditPostPaye : StoredObject<CreditPostPaye, Guid>
    {
        #region types et variables locaux

        // Variables membres locales
        private string _codeClient;
        private Int32 _consomme;
        private DateTime? _dateDerniereSynchro;
        private byte[] _creditVerif = new byte[1];

        private string _idModule;
        private Module _module;
        private StoredObjectList<ConsommationPostPayee> _consommations;

        #endregion

        public CreditPostPaye()
        {
        }

        [StorageInfo("CODE_CLIENT")]
        public string CodeClient
        {
            get { return _codeClient; }
            set
            {
                if (value != _codeClient)
                {
                    _codeClient = value;
                    NotifyChange("CodeClient");
                }
            }
        }

        [StorageInfo("CONSOMME")]
        public Int32 Consomme
        {
            get { return _consomme; }
            set
            {
                if (value != _consomme)
                {
                    _consomme = value;
                    NotifyChange("Consomme");
                }
            }
        }

        [StorageInfo("DATE_DERNIERE_SYNCHRO")]
        public DateTime? DateDerniereSynchro
        {
            get { return _dateDerniereSynchro; }
            set
            {
                if (value != _dateDerniereSynchro)
                {
                    _dateDerniereSynchro = value;
                    NotifyChange("DateDerniereSynchro");
                }
            }
        }

        [StorageInfo("CREDIT_VERIF")]
        public byte[] CreditVerif
        {
            get { return _creditVerif; }
            set
            {
                _creditVerif = value;
                NotifyChange("CreditVerif");
            }
        }

        [StorageInfo("ID_MODULE")]
        public string IdModule
        {
            get { return _idModule; }
            set
            {
                if (value != _idModule)
                {
                    _idModule = value;
                    _module = null;
                    NotifyChange("IdModule");
                }
            }
        }

        [PropertyStorageInfo(true, "IdModule")]
        public Module Module
        {
            get
            {
                if (_module == null &&
                    !DontLazyLoad)
                {
                    if (SecuNavPluginHelper.SecuNavPlugin != null) // si plugin de synchro
                    {
                        _module = new Module();
                        _module.Id = _idModule;
                        _module.TypeLicence = TypeLicenceEnum.ParModule;
                    }
                    else
                    {
                        _module = Module.LoadInstanceFromId(_idModule);
                    }
                }
                return _module;
            }
            set
            {
                _module = value;
                if (_module != null)
                {
                    _idModule = value.Id;
                }
                else
                {
                    _idModule = null;
                }
                NotifyChange("IdModule");
            }
        }
        private static fr.ralbenex_informatique.licences.Service _service = null;

        private static fr.ralbenex_informatique.licences.Service Service
        {
            get
            {
                if (_service == null)
                {
                    _service = new fr.ralbenex_informatique.licences.Service();
                    _service.Timeout = 25 * 60 * 1000; // 25 mn
                    _service.UseDefaultCredentials = true;
                    ServiceHelper.ParametrerConnexionProxy(_service);
                }
                return _service;
            }
        }

        [PropertyStorageInfo(true)]
        public StoredObjectList<ConsommationPostPayee> Consommations
        {
            get
            {
                if (_consommations == null)
                {
                    _consommations = LoadCollection<ConsommationPostPayee>();
                }
                return _consommations;
            }
            set
            {
                if (value != _consommations)
                {
                    _consommations = value;
                    NotifyChange();
                }
            }
        }
        #region Méthodes privées

        internal byte[] CrypterVerifCredit()
        {
            try
            {
                var mySHA384 = new SHA384Managed();
                UTF8Encoding objUtf8 = new UTF8Encoding();
                string key = "<SECRET_SALT_PLACEHOLDER>";
                byte[] toEncrypt = objUtf8.GetBytes(
                    Id.ToString() +
                    CodeClient +
                    IdModule +
                    Consomme.ToString() +
                    key);
                byte[] hash = mySHA384.ComputeHash(toEncrypt);
                mySHA384.Clear();

                byte[] hashAvecVersion = new byte[hash.Length + 1];
                hashAvecVersion[0] = 1; // la version 1 = SHA384 et Salt sur 30
                hash.CopyTo(hashAvecVersion, 1);
                return hashAvecVersion;
            }
            catch (Exception ex)
            {
                throw new SecuNavException("Erreur lors du cryptage de la ligne crédit postpayé " + Id, ex);
            }
        }

        #region Envoi synchro

        private static object _envoiEnCours = new object();
        private static object _lockCredit = new object();
        private static Dictionary<string, DateTime> _dateDerniereVerifSousModule = new Dictionary<string, DateTime>();

            /// <summary>
            /// Méthode permettant de lancer de manière asynchrone l'envoi des consommations sur le serveur Ralbenex
            /// </summary>
            /// <param name="consommations">Consommations à envoyer</param>
        private static void EnvoyerConsommationAsync(List<ConsommationPostPayee> consommations)
        {
            if ((consommations != null) &&
                (consommations.Count > 0))
            {
                ThreadPool.QueueUserWorkItem(
                    delegate
                    {
                        lock (_envoiEnCours)
                        {
                            EnvoyerConsommation(consommations);
                        }
                    });
            }
        }

        /// <summary>
        /// Méthode permettant de lancer de manière asynchrone l'envoi des consommations sur le serveur Ralbenex
        /// </summary>
        /// <param name="consommations">Consommations à envoyer</param>
        private static void EnvoyerConsommationModeWebAsync(List<ConsommationPostPayee> consommations)
        {
            if ((consommations != null) &&
                (consommations.Count > 0))
            {
                ThreadPool.QueueUserWorkItem(
                    delegate
                        {
                            lock (_envoiEnCours)
                            {
                                EnvoyerConsommationModeWeb(consommations);
                            }
                        });
            }
        }

        /// <summary>
        /// Méthode permettant d'envoyer les consommations sur le serveur Ralbenex
        /// </summary>
        /// <param name="consos">Ensemble des consommations à synchroniser</param>
        /// <param name="loop">nombre de boucles</param>
        private static void EnvoyerConsommation(List<ConsommationPostPayee> consos, int loop = 0)
        {
            Log.WriteSync("SecuNav : Module sécurité", "Validation hors domaine Ralbenex", LogType.Informatif);
            if (ConsommationController.ValiderEnvoi(Service))
            {
                Log.WriteSync("SecuNav : Module sécurité", "Contrôle d'envoi validé", LogType.Informatif);
                if ((consos != null) &&
                    (consos.Count > 0) &&
                    (loop < 10))
                {
                    string codeClient = consos[0].Credit.CodeClient;                    
                    string idModule = consos[0].Credit.IdModule;

                    // transfert en infos de WS des données
                    try
                    {
                        fr.ralbenex_informatique.licences.ConsoInfo[] consosLocales = new fr.ralbenex_informatique.licences.ConsoInfo[consos.Count];
                        for (int i = 0; i < consos.Count; i++)
                        {
                            consosLocales[i] = new fr.ralbenex_informatique.licences.ConsoInfo();
                            consosLocales[i].IdConsommation = consos[i].Id;
                            consosLocales[i].IdCredit = consos[i].IdCredit.ToString();
                            consosLocales[i].LoginUtilisateur = consos[i].LoginUtilisateur;
                            consosLocales[i].CompteWindows = consos[i].CompteWindows;
                            consosLocales[i].Ordinateur = consos[i].Ordinateur;
                            consosLocales[i].Commentaire = consos[i].Commentaire;
                            consosLocales[i].Info1 = consos[i].Info1;
                            consosLocales[i].Info2 = consos[i].Info2;
                            consosLocales[i].Info3 = consos[i].Info3;
                            consosLocales[i].Info4 = consos[i].Info4;
                            consosLocales[i].Info5 = consos[i].Info5;
                            consosLocales[i].Quantite = consos[i].Quantite;
                            consosLocales[i].DateCreation = consos[i].DateConsommation;
                            consosLocales[i].ConsommationVerif = consos[i].CrypterVerifConsommationPourWS();
                        }
                        // envoi
                        Guid idConsommation = Guid.Empty;
                        Log.WriteSync("SecuNav : Module sécurité", "Début envoi consos par internet", LogType.Informatif);
                        idConsommation = Service.EnregistrerConsommationCreditPostPaye(codeClient, idModule, consosLocales);
                        Log.WriteSync("SecuNav : Module sécurité", "Fin envoi consos par internet", LogType.Informatif);

                        // déterminer la date / heure actuelle de synchro éventuelle de consommation
                        DateTime dateSynchro = DateTime.Now;
                        if (SecuNavPluginHelper.SecuNavPlugin != null) // si plugin de synchro
                        {
                            dateSynchro = SecuNavPluginHelper.SecuNavPlugin.ObtenirDateHeureActuelle();
                        }
                        else
                        {
                            dateSynchro = DatabaseUtil.GetServerDate(DataManager.GetConnectionString(typeof(Licence)));
                        }
                        Log.WriteSync("SecuNav : Module sécurité", "Début Maj données de synchro", LogType.Informatif);
                        // mettre à jour la synchro
                        CreditPostPaye credit = consos[0].Credit;

                        lock (_lockCredit)
                        {
                            DataTransaction tran = null;
                            try
                            {
                                if (SecuNavPluginHelper.SecuNavPlugin == null) // sinon pas encore implémenté
                                {
                                    tran = new DataTransaction(System.Data.IsolationLevel.ReadCommitted);
                                    tran.BeginTransaction();
                                }

                                for (int i = 0; i < consos.Count; i++)
                                {
                                    // mettre à jour la consommation et le crédit
                                    if (consos[i].DateSynchro == null)
                                    {
                                        consos[i].DateSynchro = dateSynchro;
                                        consos[i].ConsommationVerif = consos[i].CrypterVerifConsommation();
                                        consos[i].Save(tran);
                                    }
                                }

                                credit.UpdateDateSynchro(dateSynchro, tran);
                                if (tran != null)
                                {
                                    tran.CommitTransaction();
                                }
                            }
                            catch (Exception ex)
                            {
                                if (tran != null)
                                {
                                    tran.RollbackTransaction();
                                }
                                throw ex;
                            }
                        }
                        Log.WriteSync("SecuNav : Module sécurité", "Fin Maj données de synchro", LogType.Informatif);
                        Log.WriteSync("SecuNav : Module sécurité", "Début détection des consommations manquantes", LogType.Informatif);
                        // vérifier s'il y a des consommations à envoyer avant celle de la date la plus ancienne
                        DateTime dateLaPlusAncienne = consos[0].DateConsommation;
                        foreach (ConsommationPostPayee conso in consos)
                        {
                            if (conso.DateConsommation < dateLaPlusAncienne)
                            {
                                dateLaPlusAncienne = conso.DateConsommation;
                            }
                        }
                        if (idConsommation == Guid.Empty)
                        {
                            // aucune donnée en retour du WS, on regarde via date
                            IList<ConsommationPostPayee> consommations =
                                ConsommationPostPayee.ObtenirConsommationsAvantDate(credit.Id, dateLaPlusAncienne);
                            if (consommations != null &&
                                consommations.Count > 0)
                            {
                                // un ou plusieurs précédents consommations
                                // envoi récursif
                                EnvoyerConsommation(new List<ConsommationPostPayee>(consommations), loop + 1);
                            }
                        }
                        else
                        {
                            ConsommationPostPayee consommationFound = ConsommationPostPayee.LoadInstanceFromId(idConsommation);
                            if (consommationFound != null)
                            {
                                // une ou plusieurs consommations qui ne font pas partie de l'envoi WS
                                IList<ConsommationPostPayee> consommations =
                                    ConsommationPostPayee.ObtenirConsommationsEntreDates(
                                        credit.Id, consommationFound.DateConsommation, dateLaPlusAncienne, true);
                                if (consommations != null &&
                                    consommations.Count > 0)
                                {
                                    // un ou plusieurs précédents consommations
                                    // envoi récursif
                                    EnvoyerConsommation(new List<ConsommationPostPayee>(consommations), loop + 1);
                                }
                            }
                        }
                        Log.WriteSync("SecuNav : Module sécurité", "Fin détection des consommations manquantes", LogType.Informatif);
                    }
                    catch (Exception ex)
                    {
                        // on va tenter de renvoyé les données plus tard
                        Log.Write("SecuNav : Module sécurité", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Méthode permettant d'envoyer les consommations sur le serveur Ralbenex
        /// </summary>
        /// <param name="consos">Ensemble des consommations à synchroniser</param>
        /// <param name="loop">nombre de boucles</param>
        private static void EnvoyerConsommationModeWeb(List<ConsommationPostPayee> consos, int loop = 0)
        {
            if (ConsommationController.ValiderEnvoi(Service))
            {
                if ((consos != null) &&
                    (consos.Count > 0) &&
                    (loop < 10))
                {
                    string codeClient = consos[0].Credit.CodeClient;                    
                    string idModule = consos[0].Credit.IdModule;

                    DataTransaction tran = null;
                    try
                    {
                        // transfert en infos de WS des données
                        fr.ralbenex_informatique.licences.ConsoInfo[] consosLocales = new fr.ralbenex_informatique.licences.ConsoInfo[consos.Count];
                        for (int i = 0; i < consos.Count; i++)
                        {
                            consosLocales[i] = new fr.ralbenex_informatique.licences.ConsoInfo();
                            consosLocales[i].IdConsommation = consos[i].Id;
                            consosLocales[i].IdCredit = consos[i].IdCredit.ToString();
                            consosLocales[i].LoginUtilisateur = consos[i].LoginUtilisateur;
                            consosLocales[i].CompteWindows = consos[i].CompteWindows;
                            consosLocales[i].Ordinateur = consos[i].Ordinateur;
                            consosLocales[i].Commentaire = consos[i].Commentaire;
                            consosLocales[i].Info1 = consos[i].Info1;
                            consosLocales[i].Info2 = consos[i].Info2;
                            consosLocales[i].Info3 = consos[i].Info3;
                            consosLocales[i].Info4 = consos[i].Info4;
                            consosLocales[i].Info5 = consos[i].Info5;
                            consosLocales[i].Quantite = consos[i].Quantite;
                            consosLocales[i].DateCreation = consos[i].DateConsommation;
                            consosLocales[i].ConsommationVerif = consos[i].CrypterVerifConsommationPourWS();
                        }
                        // wsenvoi
                        Guid idConsommation = Guid.Empty;
                        idConsommation = Service.EnregistrerConsommationCreditPostPaye(codeClient, idModule, consosLocales);

                        // déterminer la date / heure actuelle de synchro éventuelle de consommation
                        DateTime dateSynchro = DateTime.Now;

                        // mettre à jour la synchro
                        CreditPostPaye credit = consos[0].Credit;
                        {
                            tran = new DataTransaction(System.Data.IsolationLevel.ReadCommitted);
                            tran.BeginTransaction();

                            for (int i = 0; i < consos.Count; i++)
                            {
                                // mettre à jour la consommation et le crédit
                                if (consos[i].DateSynchro == null)
                                {
                                    consos[i].DateSynchro = dateSynchro;
                                    consos[i].ConsommationVerif = consos[i].CrypterVerifConsommation();
                                    consos[i].Save();
                                }
                            }
                            credit.UpdateDateSynchro(dateSynchro, tran);
                            tran.CommitTransaction();
                        }

                        // vérifier s'il y a des consommations à envoyer avant celle de la date la plus ancienne
                        DateTime dateLaPlusAncienne = consos[0].DateConsommation;
                        foreach (ConsommationPostPayee conso in consos)
                        {
                            if (conso.DateConsommation < dateLaPlusAncienne)
                            {
                                dateLaPlusAncienne = conso.DateConsommation;
                            }
                        }
                        if (idConsommation == Guid.Empty)
                        {
                            // aucune donnée en retour du WS, on regarde via date
                            IList<ConsommationPostPayee> consommations =
                                ConsommationPostPayee.ObtenirConsommationsAvantDate(credit.Id, dateLaPlusAncienne);
                            if (consommations != null &&
                                consommations.Count > 0)
                            {
                                // un ou plusieurs précédents consommations
                                // envoi récursif
                                EnvoyerConsommationModeWeb(new List<ConsommationPostPayee>(consommations), loop + 1);
                            }
                        }
                        else
                        {
                            ConsommationPostPayee consommationFound = ConsommationPostPayee.LoadInstanceFromId(idConsommation);
                            if (consommationFound != null)
                            {
                                // une ou plusieurs consommations qui ne font pas partie de l'envoi WS
                                IList<ConsommationPostPayee> consommations =
                                    ConsommationPostPayee.ObtenirConsommationsEntreDates(
                                        credit.Id, consommationFound.DateConsommation, dateLaPlusAncienne, true);
                                if (consommations != null &&
                                    consommations.Count > 0)
                                {
                                    // un ou plusieurs précédents consommations
                                    // envoi récursif
                                    EnvoyerConsommationModeWeb(new List<ConsommationPostPayee>(consommations), loop + 1);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // on va tenter de renvoyé les données plus tard
                        Log.Write("SecuNav : Module sécurité", ex);
                        if (tran != null)
                        {
                            tran.RollbackTransaction();
                        }
                    }
                }
            }
        }

        private void UpdateDateSynchro(DateTime dateSynchro, DataTransaction dtn)
        {
            if (SecuNavPluginHelper.SecuNavPlugin != null) // si plugin de synchro
            {
                SecuNavPluginHelper.SecuNavPlugin.MettreAJourDateSynchroCreditPostPaye(Id, dateSynchro);
                return;
            }
            string sql = "UPDATE secunav.CREDIT_POSTPAYE SET DATE_DERNIERE_SYNCHRO = @DateSynchro " + "WHERE ID_CREDIT_POSTPAYE = @IdCredit";
            DataManager.ExecuteCommand(sql, false, new string[] { "DateSynchro", "IdCredit" }, new object[] { dateSynchro, Id },
                new List<Type>(new Type[] { typeof(DateTime), typeof(Guid) }), DataManager.GetConnectionString(typeof(CreditPostPaye)), dtn);
        }

        #endregion

        #endregion
        // méthodes


        public int CompterNombreDeConsommations()
        {
            if (SecuNavPluginHelper.SecuNavPlugin != null) // si plugin de synchro
            {
                return SecuNavPluginHelper.SecuNavPlugin.CompterNombreDeConsommationsPostPayees(Id);
            }
            int consommationEnBase = (int)DataManager.LoadSingleValue("SELECT COUNT(*) FROM secunav.CONSOMMATION_POSTPAYEE WHERE ID_CREDIT_POSTPAYE = @IdCredit",
                                                        false, new string[] { "IdCredit" }, new object[] { Id },
                                                        DataManager.GetConnectionString(typeof(ConsommationPostPayee)));
            return consommationEnBase;
        }
        
        /// <summary>
        /// Charger un crédit via un module et le code du client principal
        /// </summary>
        /// <param name="idModule">Identifiant du module</param>
        /// <returns>Crédit postpayé trouvé</returns>
        public static CreditPostPaye LoadByModule(string idModule)
        {
            string codeClient = Ralbenex.Common.SecuNav.CodeClient.CodePrincipal.Code;
            return LoadByModule(idModule, codeClient);
        }

        /// <summary>
        /// Charger un crédit via un module et le code client
        /// </summary>
        /// <param name="idModule">Identifiant du module</param>
        /// <param name="codeClient">Code du client ou 01234567 pour sécunav</param>
        /// <returns>Crédit postpayé trouvé</returns>
        public static CreditPostPaye LoadByModule(string idModule, string codeClient)
        {
            if (SecuNavPluginHelper.SecuNavPlugin != null) // si plugin de synchro
            {
                return SecuNavPluginHelper.SecuNavPlugin.ObtenirCreditPostPayeParModule(
                    idModule, codeClient);
            }
            StoredObjectList<CreditPostPaye> liste = LoadCollection(
                "ID_MODULE = " + SQLUtil.ToSql(idModule) + " AND CODE_CLIENT = " + SQLUtil.ToSql(codeClient),
                "DATE_CREATION");
            if (liste.Count > 0)
            {
                return liste[0];
            }
            return null;
        }

        /// <summary>
        /// Consommer une licence postpayé sans vérification de crédit !
        /// </summary>
        /// <param name="codeClient">Code du client concerné</param>
        /// <param name="idModule">Identifiant du module concerné</param>
        /// <param name="commentaire">Commentaire d'utilisation</param>
        /// <param name="info1">données libres</param>
        /// <param name="info2">données libres</param>
        /// <param name="info3">données libres</param>
        /// <param name="info4">données libres</param>
        /// <param name="info5">données libres</param>
        /// <param name="quantite">Quantité</param>
        public static void DecompterUtilisationModeWeb(string codeClient,
                                                       string idModule, string commentaire,
                                                       string info1 = null, string info2 = null, string info3 = null,
                                                       string info4 = null, string info5 = null, decimal quantite = 1)
        {
            Utilisation util = new Utilisation();
            util.Commentaire = commentaire;
            util.Info1 = info1;
            util.Info2 = info2;
            util.Info3 = info3;
            util.Info4 = info4;
            util.Info5 = info5;
            util.Quantite = quantite;
            DecompterUtilisationsModeWeb(codeClient, idModule, new Utilisation[] { util }); 
        }

        /// <summary>
        /// Consommer des utilisations de licence PostPayé sans vérification de validité du crédit !
        /// </summary>
        /// <param name="utilisations">Utilisations à décompter</param>
        /// <param name="idModule">Identifiant du module concerné</param>
        /// <param name="codeClient">Code du client concerné</param>
        public static void DecompterUtilisationsModeWeb(string codeClient, string idModule, IList<Utilisation> utilisations)
        {
            Module module = Module.LoadInstance(idModule);
            if (module == null)
            {
                throw new SecuNavException("Impossible de décompter une exécution sur un module inconnu : " + idModule);
            }
            DateTime dateOpeNonTechToSQL = DateTime.Now;
            List<ConsommationPostPayee> consommations = new List<ConsommationPostPayee>();
            using (TransactionScope scope = new TransactionScope())
            {
                // Charge le crédit postpayé du module concerné
                CreditPostPaye credit = LoadByModule(idModule, codeClient);
                if(credit == null)
                {
                    credit = new CreditPostPaye();
                    credit.IdModule = idModule;
                    credit.CodeClient = codeClient;
                    credit.Consomme = 0;
                }

                // décompter le crédit
                credit.Consomme += utilisations.Count;

                // Crédit du crypto
                credit.CreditVerif = credit.CrypterVerifCredit();

                credit.Save();

                // Génère les consommations postpayées
                ConsommationPostPayee consommation;
                Utilisateur utilisateurConnecte;
                foreach(Utilisation util in utilisations)
                {
                    consommation = new ConsommationPostPayee();
                    consommation.IdCredit = credit.Id;
                    consommation.Commentaire = util.Commentaire;
                    consommation.Info1 = util.Info1;
                    consommation.Info2 = util.Info2;
                    consommation.Info3 = util.Info3;
                    consommation.Info4 = util.Info4;
                    consommation.Info5 = util.Info5;
                    consommation.Quantite = util.Quantite;
                    consommation.Ordinateur = Environment.MachineName;
                    consommation.CompteWindows = Environment.UserDomainName + "\\" + Environment.UserName;
                    // determiner l'utilisateur Ralbenex connecté
                    utilisateurConnecte = Utilisateur.ObtenirUtilisateurConnecte();
                    if (utilisateurConnecte != null)
                    {
                        consommation.LoginUtilisateur = utilisateurConnecte.Login;
                    }
                    consommation.DateConsommation = dateOpeNonTechToSQL;
                    consommation.ConsommationVerif = consommation.CrypterVerifConsommation();
                    consommation.Save();
                    consommations.Add(consommation);
                }
                scope.Complete();
            }
            EnvoyerConsommationModeWebAsync(consommations);
        }

        /// <summary>
        /// Consommer une utilisation de licence PostPayé sans vérification de validité du crédit !
        /// </summary>
        /// <param name="idModule">Identifiant du module concerné</param>
        /// <param name="commentaire">Commentaire sur l'utilisation</param>
        /// <param name="info1">données libres</param>
        /// <param name="info2">données libres</param>
        /// <param name="info3">données libres</param>
        /// <param name="info4">données libres</param>
        /// <param name="info5">données libres</param>
        /// <param name="quantite">Quantité</param>
        /// <param name="codeClient">Code du client concerné, null si client principal</param>
        /// <param name="envoiSynchrone">Si true, envoi synchrone au serveur de synchro web. A n'utiliser que avecprudence, d'où la valeur par défaut.</param>
        public static void DecompterUtilisation(string idModule, string commentaire,
                                                string info1 = null, string info2 = null, string info3 = null,
                                                string info4 = null, string info5 = null, decimal quantite = 1,
                                                string codeClient = null, bool envoiSynchrone = false)
        {
            Utilisation util = new Utilisation();
            util.Commentaire = commentaire;
            util.Info1 = info1;
            util.Info2 = info2;
            util.Info3 = info3;
            util.Info4 = info4;
            util.Info5 = info5;
            util.Quantite = quantite;
            DecompterUtilisations(idModule, new Utilisation[] { util }, codeClient, envoiSynchrone);
        }

        /// <summary>
        /// Consommer des utilisations de licence PostPayé sans vérification de validité du crédit !
        /// </summary>
        /// <param name="utilisations">Utilisations à décompter</param>
        /// <param name="idModule">Identifiant du module concerné</param>
        /// <param name="codeClient">Code du client concerné, null si client principal</param>
        /// <param name="envoiSynchrone">Si true, envoi synchrone au serveur de synchro web. A n'utiliser que avecprudence, d'où la valeur par défaut.</param>
        public static void DecompterUtilisations(string idModule, IList<Utilisation> utilisations, string codeClient = null, bool envoiSynchrone = false)
        {
            Log.WriteSync("SecuNav : Module sécurité", "Début DécompterUtilisations", LogType.Informatif);
            if (codeClient == null)
            {
                codeClient = Ralbenex.Common.SecuNav.CodeClient.CodePrincipal.Code;
            }

            Module module = Module.LoadInstance(idModule);
            if (module == null)
            {
                throw new SecuNavException("Impossible de décompter une exécution sur un module inconnu : " + idModule);
            }
            // déterminer la date / heure actuelle de synchro éventuelle de consommation
            DateTime dateOpeNonTechToSQL = DateTime.Now; // ouverture session non technique donc locale
            if (SecuNavPluginHelper.SecuNavPlugin != null) // si plugin de synchro
            {
                dateOpeNonTechToSQL = SecuNavPluginHelper.SecuNavPlugin.ObtenirDateHeureActuelle();
            }
            else
            {
                dateOpeNonTechToSQL = DatabaseUtil.GetServerDate(DataManager.GetConnectionString(typeof(Licence)));
            }

            List<ConsommationPostPayee> consommations = new List<ConsommationPostPayee>();
            lock (_lockCredit)
            {
                DataTransaction tran = null;
                try
                {
                    if (SecuNavPluginHelper.SecuNavPlugin == null) // sinon pas encore implémenté
                    {
                        tran = new DataTransaction(System.Data.IsolationLevel.ReadCommitted);
                        tran.BeginTransaction();
                    }
                    // Charge le crédit postpayé du module concerné
                    CreditPostPaye credit = LoadByModule(idModule, codeClient);
                    if (credit == null)
                    {
                        credit = new CreditPostPaye();
                        credit.IdModule = idModule;
                        credit.CodeClient = codeClient;
                        credit.Consomme = 0;
                    }

                    // décompter le crédit
                    credit.Consomme += utilisations.Count;
                    credit.CreditVerif = credit.CrypterVerifCredit();
                    credit.Save(tran);

                    // Génère les consommations postpayées
                    ConsommationPostPayee consommation;
                    Utilisateur utilisateurConnecte;
                    foreach (Utilisation util in utilisations)
                    {
                        consommation = new ConsommationPostPayee();
                        consommation.IdCredit = credit.Id;
                        consommation.Commentaire = util.Commentaire;
                        consommation.Info1 = util.Info1;
                        consommation.Info2 = util.Info2;
                        consommation.Info3 = util.Info3;
                        consommation.Info4 = util.Info4;
                        consommation.Info5 = util.Info5;
                        consommation.Quantite = util.Quantite;
                        consommation.Ordinateur = Environment.MachineName;
                        consommation.CompteWindows = Environment.UserDomainName + "\\" + Environment.UserName;
                        // determiner l'utilisateur Ralbenex connecté
                        utilisateurConnecte = Utilisateur.ObtenirUtilisateurConnecte();
                        if (utilisateurConnecte != null)
                        {
                            consommation.LoginUtilisateur = utilisateurConnecte.Login;
                        }
                        consommation.DateConsommation = dateOpeNonTechToSQL;
                        consommation.ConsommationVerif = consommation.CrypterVerifConsommation();
                        consommation.Save(tran);
                        consommations.Add(consommation);
                    }
                    if (tran != null)
                    {
                        Log.WriteSync("SecuNav : Module sécurité", "Avant transaction complete des consommations en base locale", LogType.Informatif);
                        tran.CommitTransaction();
                        Log.WriteSync("SecuNav : Module sécurité", "Apres transaction complete des consommations en base locale", LogType.Informatif);
                        Log.WriteSync("SecuNav : Module sécurité", "Fin Enregistrement des consommations en base locale", LogType.Informatif);
                    }
                }
                catch (Exception ex)
                {
                    Log.WriteSync("SecuNav : Module sécurité", ex);
                    if (tran != null)
                    {
                        tran.RollbackTransaction();
                    }
                    throw ex;
                }
            }
            if (envoiSynchrone)
            {
                EnvoyerConsommation(consommations, 0);
            }
            else
            {
                EnvoyerConsommationAsync(consommations);
            }
        }

        public static VerificationCredit VerifierAutorisationCredit(string idModule, string codeClient = null)
        {
            Module module = Module.LoadInstance(idModule);
            if (module == null)
            {               
                return null;
            }
            if (codeClient == null)
            {
                codeClient = Ralbenex.Common.SecuNav.CodeClient.CodePrincipal.Code;
            }
            VerificationLicence verif = Module.VerifierLicence(idModule);
            if (verif.Code != CodeVerificationLicence.LicenceConforme)
            {
                return new VerificationCredit()
                {
                    Autorisation = AutorisationCredit.AucuneLicence,
                    UtilisationsRestantes = -1,
                    UtilisationsTotales = -1,
                    UtilisationsConsommees = -1
                };
            }
            DateTime dateOpeNonTechToSQL = DateTime.Now; // ouverture session non technique donc locale
            if (SecuNavPluginHelper.SecuNavPlugin != null) // si plugin de synchro
            {
                dateOpeNonTechToSQL = SecuNavPluginHelper.SecuNavPlugin.ObtenirDateHeureActuelle();
            }
            else
            {
                dateOpeNonTechToSQL = DatabaseUtil.GetServerDate(DataManager.GetConnectionString(typeof(Licence)));
            }
            // on vérifie ensuite si le module fait bien partie des modules inclus pour la licence
            // on évite de faire cela avant pour les licences multiples
            bool verifierSousModule = true;
            if (_dateDerniereVerifSousModule.ContainsKey(idModule))
            {
                DateTime dateDerniereVerif = _dateDerniereVerifSousModule[idModule];
                if (dateDerniereVerif.AddDays(1) > dateOpeNonTechToSQL)
                {
                    // inférieur à 1 j, on ne fait pas la vérif
                    verifierSousModule = false;
                }
            }
            if (verifierSousModule)
            {
                try
                {
                    // va demander au WS si la licence du module est inclue dans celle du client actuel
                    // verif tenant compte de la gestion des restrictions aux codes personnels
                    string codePersonnel = CodePersonnel.ObtenirCodePersonnelCommun();
                    bool retourVerif = false;
                    if (codeClient == "01234567")
                    {
                        // cas particulier SecuNav client local, on n'a pas besoin de configuration (voir VerifierLicenceEnLocal dans module)
                        retourVerif = true;
                    }
                    else
                    {
                        retourVerif = Service.VerifierSousModule(codeClient, codePersonnel, idModule);
                    }
                    if (retourVerif)
                    {
                        // si ok on prend cette date en base locale
                        if (_dateDerniereVerifSousModule.ContainsKey(idModule))
                        {
                            _dateDerniereVerifSousModule[idModule] = dateOpeNonTechToSQL;
                        }
                        else
                        {
                            _dateDerniereVerifSousModule.Add(idModule, dateOpeNonTechToSQL);
                        }
                    }
                    else
                    {
                        // on n'autorise pas
                        if (_dateDerniereVerifSousModule.ContainsKey(idModule))
                        {
                            _dateDerniereVerifSousModule.Remove(idModule);
                        }
                        return new VerificationCredit()
                        {
                            Autorisation = AutorisationCredit.AucuneLicence,
                            UtilisationsRestantes = -1,
                            UtilisationsTotales = -1,
                            UtilisationsConsommees = -1
                        };
                    }
                }
                catch (Exception ex)
                {
                    Log.Write("SecuNav : Module sécurité", ex);
                }
            }

            // Charge le crédit postpayé du module concerné
            CreditPostPaye credit = LoadByModule(idModule, codeClient);
            // détermine si le crédit est toujours utilisable en fonction de sa consommation.            
            IList<ConsommationPostPayee> listeAverifier = null;
            if (credit != null)
            {
                Int32 consommationEnBase = credit.CompterNombreDeConsommations();
                if (consommationEnBase != credit.Consomme)
                {
                    Log.Write("SecuNav : Module sécurité", "Le nombre de lignes de consommations postpayées est différent de la consommation du crédit",
                        LogType.Erreur);
                    return new VerificationCredit()
                               {
                                   Autorisation = AutorisationCredit.CreditAltere,
                                   UtilisationsRestantes = -1,
                                   UtilisationsTotales = -1,
                                   UtilisationsConsommees = -1
                               };
                }
                listeAverifier = ConsommationPostPayee.ObtenirConsommationsAVerifier(credit.Id, credit.DateDerniereSynchro);
                if (listeAverifier != null &&
                    listeAverifier.Count > 0)
                {
                    // lancement des vérifications de la liste des consommations jugés altérés
                    // (celle dont la version de cryptage est supérieur)
                    foreach (ConsommationPostPayee conso in listeAverifier)
                    {
                        if (Convert.ToBase64String(conso.ConsommationVerif) !=
                            Convert.ToBase64String(conso.CrypterVerifConsommation()))
                        {
                            Log.Write("SecuNav : Module sécurité", "La consommation '" + conso.Id + "' a été altérée",
                                LogType.Erreur);
                            return new VerificationCredit()
                                       {
                                           Autorisation = AutorisationCredit.CreditAltere,
                                           UtilisationsRestantes = -1,
                                           UtilisationsTotales = -1,
                                           UtilisationsConsommees = credit.Consomme
                                       };
                        }
                    }
                }
                // On vérifie le crédit
                if (Convert.ToBase64String(credit.CreditVerif) != Convert.ToBase64String(credit.CrypterVerifCredit()))
                {
                    Log.Write("SecuNav : Module sécurité", "Le crédit '" + credit.Id + "' a été altéré", LogType.Erreur);
                    return new VerificationCredit()
                               {
                                   Autorisation = AutorisationCredit.CreditAltere,
                                   UtilisationsRestantes = -1,
                                   UtilisationsTotales = -1,
                                   UtilisationsConsommees = credit.Consomme
                               };
                }
                if (credit.DateDerniereSynchro != null)
                {
                    if (credit.DateDerniereSynchro.Value.AddDays(20) < dateOpeNonTechToSQL)
                    {
                        // on essaye de synchroniser avant d'avertir
                        SynchroniserUtilisations(idModule, codeClient);
                        credit = LoadInstanceFromId(credit.Id);
                        if (credit.DateDerniereSynchro != null)
                        {
                            if (credit.DateDerniereSynchro.Value.AddDays(20) < dateOpeNonTechToSQL)
                            {
                                return new VerificationCredit()
                                           {
                                               Autorisation = AutorisationCredit.SynchroNecessaire,
                                               UtilisationsRestantes = -1,
                                               UtilisationsTotales = -1,
                                               UtilisationsConsommees = credit.Consomme
                                           };
                            }
                        }
                    }
                }
                {
                    // on vérifie la date de la 1ere dernière consommation
                    if (credit.DateDerniereSynchro == null &&
                        listeAverifier != null &&
                        listeAverifier.Count > 0)
                    {
                        // il y a des consos à vérifier, le crédit n'a jamais été synchro
                        // on teste la 1ere consommation après date d'installation
                        if (listeAverifier[0].DateConsommation.AddDays(20) < dateOpeNonTechToSQL)
                        {
                            // on essaye de synchroniser avant d'avertir
                            SynchroniserUtilisations(idModule, codeClient);
                            credit = LoadInstanceFromId(credit.Id);
                            if (credit.DateDerniereSynchro == null)
                            {
                                return new VerificationCredit()
                                           {
                                               Autorisation = AutorisationCredit.SynchroNecessaire,
                                               UtilisationsRestantes = -1,
                                               UtilisationsTotales = -1,
                                               UtilisationsConsommees = credit.Consomme
                                           };
                            }
                        }
                    }
                }

                // Le crédit est validé
                return new VerificationCredit()
                           {
                               Autorisation = AutorisationCredit.CreditValide,
                               UtilisationsRestantes = -1,
                               UtilisationsTotales = -1,
                               UtilisationsConsommees = credit.Consomme
                           };
            }
            // Crédit postpayé à zéro
            return new VerificationCredit()
                       {
                           Autorisation = AutorisationCredit.CreditValide,
                           UtilisationsRestantes = -1,
                           UtilisationsTotales = -1,
                           UtilisationsConsommees = 0
                       };
        }

        public static VerificationCredit VerifierAutorisationCreditModeWeb(string idModule, string codeClient)
        {
            // Validation des données
            if (idModule == null)
            {
                throw new ArgumentNullException("idModule");
            }
            if (codeClient == null)
            {
                throw new ArgumentNullException("codeClient");
            }

            Module matchingModule = Module.LoadInstance(idModule);
            if (matchingModule == null)
            {
                throw new Exception(string.Format("Le module {0} est inconnu en base SecuNav", idModule));
            }

            // Vérification de la licence
            VerificationLicence verif = Module.VerifierLicence(idModule, codeClient);
            if (verif.Code != CodeVerificationLicence.LicenceConforme)
            {
                return new VerificationCredit()
                {
                    Autorisation = AutorisationCredit.AucuneLicence,
                    UtilisationsRestantes = -1,
                    UtilisationsTotales = -1,
                    UtilisationsConsommees = -1
                };
            }
            /**
             * La vérification sous-module n'est pas faite en mode web seur pour le moment (avec vérification au
             * moment de la consommation)
             */
            DateTime dateOpeNonTechToSQL = DateTime.Now;
            // Charge le crédit postpayé du module concerné
            var credit = LoadByModule(idModule, codeClient);
                       
            // détermine si le crédit est toujours utilisable en fonction de sa consommation
            IList<ConsommationPostPayee> listeAverifier = null;
            if (credit != null)
            {
                if (credit.DateDerniereSynchro != null)
                {
                    if (credit.DateDerniereSynchro.Value.AddDays(20) < dateOpeNonTechToSQL)
                    {
                        // on essaye de synchroniser avant d'avertir
                        SynchroniserUtilisations(idModule, codeClient);
                        credit = LoadInstanceFromId(credit.Id);
                        if (credit.DateDerniereSynchro != null)
                        {
                            if (credit.DateDerniereSynchro.Value.AddDays(20) < dateOpeNonTechToSQL)
                            {
                                return new VerificationCredit()
                                {
                                    Autorisation = AutorisationCredit.SynchroNecessaire,
                                    UtilisationsRestantes = -1,
                                    UtilisationsTotales = -1,
                                    UtilisationsConsommees = credit.Consomme
                                };
                            }
                        }
                    }
                }
                listeAverifier = ConsommationPostPayee.ObtenirConsommationsAVerifier(credit.Id, credit.DateDerniereSynchro);
                {
                    // on vérifie la date de la 1ere dernière consommation
                    if (credit.DateDerniereSynchro == null &&
                        listeAverifier != null &&
                        listeAverifier.Count > 0)
                    {
                        // il y a des consos à vérifier, le crédit n'a jamais été synchro
                        // on teste la 1ere consommation après date d'installation
                        if (listeAverifier[0].DateConsommation.AddDays(20) < dateOpeNonTechToSQL)
                        {
                            // on essaye de synchroniser avant d'avertir
                            SynchroniserUtilisations(idModule, codeClient);
                            credit = LoadInstanceFromId(credit.Id);
                            if (credit.DateDerniereSynchro == null)
                            {

                                return new VerificationCredit()
                                {
                                    Autorisation = AutorisationCredit.SynchroNecessaire,
                                    UtilisationsRestantes = -1,
                                    UtilisationsTotales = -1,
                                    UtilisationsConsommees = credit.Consomme
                                };

                            }
                        }
                    }
                }

                // Le crédit est validé
                return new VerificationCredit()
                {
                    Autorisation = AutorisationCredit.CreditValide,
                    UtilisationsRestantes = -1,
                    UtilisationsTotales = -1,
                    UtilisationsConsommees = credit.Consomme
                };
            }
            // Crédit postpayé à zéro
            return new VerificationCredit()
            {
                Autorisation = AutorisationCredit.CreditValide,
                UtilisationsRestantes = -1,
                UtilisationsTotales = -1,
                UtilisationsConsommees = 0
            };
        }

        /// <summary>
        /// Lancer une synchro sur les consommations pour un module et un code client donnée.
        /// </summary>
        /// <param name="idModule">module</param>
        /// <param name="codeClient">code client, null si client principal</param>
        public static void SynchroniserUtilisations(string idModule, string codeClient = null)
        {
            Module module = Module.LoadInstance(idModule);
            if (module == null)
            {
                // on ne peut pas faire de synchro car module inconnu
                return;
            }
            if (codeClient == null)
            {
                codeClient = Ralbenex.Common.SecuNav.CodeClient.CodePrincipal.Code;
            }
            try
            {
                CreditPostPaye credit = LoadByModule(idModule, codeClient);

                Guid idConsommation = Guid.Empty;
                idConsommation = Service.EnregistrerConsommationCreditPostPaye(codeClient, idModule, null);
                DateTime dateSynchro = DateTime.Now;
                if (SecuNavPluginHelper.SecuNavPlugin != null) // si plugin de synchro
                {
                    dateSynchro = SecuNavPluginHelper.SecuNavPlugin.ObtenirDateHeureActuelle();
                }
                else
                {
                    dateSynchro = DatabaseUtil.GetServerDate(DataManager.GetConnectionString(typeof(Licence)));
                }
                if (idConsommation == Guid.Empty)
                {
                    // aucune donnée en retour du WS, on regarde via date
                    IList<ConsommationPostPayee> consommations =
                        ConsommationPostPayee.ObtenirConsommationsAvantDate(credit.Id, dateSynchro);
                    if (consommations != null &&
                        consommations.Count > 0)
                    {
                        // un ou plusieurs précédents consommations
                        // envoi récursif
                        EnvoyerConsommation(new List<ConsommationPostPayee>(consommations), 1);
                    }
                }
                else
                {
                    ConsommationPostPayee consommationFound =
                        ConsommationPostPayee.LoadInstanceFromId(idConsommation);
                    if (consommationFound != null)
                    {
                        // une ou plusieurs consommations qui ne font pas partie de l'envoi WS
                        IList<ConsommationPostPayee> consommations =
                            ConsommationPostPayee.ObtenirConsommationsEntreDates(
                                credit.Id, consommationFound.DateConsommation, dateSynchro, true);
                        if (consommations != null &&
                            consommations.Count > 0)
                        {
                            // un ou plusieurs précédents consommations
                            // envoi récursif
                            EnvoyerConsommation(new List<ConsommationPostPayee>(consommations), 1);
                        }
                    }
                }
                // mettre à jour la synchro
                credit.DateDerniereSynchro = dateSynchro;
                credit.CreditVerif = credit.CrypterVerifCredit();
                credit.Save();
            }
            catch (Exception ex)
            {
                Log.Write("SecuNav : Module sécurité", ex);
            }
        }

        #region Remplacement save
        public override void Save(DataTransaction transaction)
        {
            if (SecuNavPluginHelper.SecuNavPlugin != null)
            {
                SecuNavPluginHelper.SecuNavPlugin.EnregistrerCreditPostPaye(this);
                return;
            }
            base.Save(transaction);
        }
        public override void Save()
        {
            if (SecuNavPluginHelper.SecuNavPlugin != null)
            {
                SecuNavPluginHelper.SecuNavPlugin.EnregistrerCreditPostPaye(this);
                return;
            }
            base.Save();
        }

        public static CreditPostPaye LoadInstanceFromId(Guid idCreditPostpayee)
        {
            if (SecuNavPluginHelper.SecuNavPlugin != null)
            {
                return SecuNavPluginHelper.SecuNavPlugin.ObtenirCreditPostPayeParId(idCreditPostpayee);
            }
            return LoadInstanceFromId<CreditPostPaye>(idCreditPostpayee);
        }
        #endregion
    }
}
#endif
