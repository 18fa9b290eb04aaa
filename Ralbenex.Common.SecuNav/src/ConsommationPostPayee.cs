/*
 * Holds one consumption logged against a post-paid credit as a persisted object, and offers static
 * queries plus save and load operations. Each of these is routed to the SecuNav plugin when one is
 * set, and otherwise falls back to the StoredObject base storage, using SQL filters on the credit
 * id and consumption date. A consumption links to its credit through IdCredit, and Credit lazily
 * loads and caches the credit object. Two methods build a 49-byte verification digest from the
 * identifiers, quantity, day-level dates and a fixed key; one includes the synchronisation day and
 * the other leaves it out.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Xml.Serialization;
using Ralbenex.Common.Data;
using Ralbenex.Common.SecuNav.Plugins;
using System.Collections;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Contient le log d'une consommation effectuée par un utilisateur pour un crédit post-payé donné
    /// </summary>
    [Serializable]
    [StorageInfo("secunav.CONSOMMATION_POSTPAYEE", "ID_CONSOMMATION_POSTPAYEE", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public class ConsommationPostPayee : StoredObject<ConsommationPostPayee, Guid>
    {
        #region "Champs privés"

        private string _loginUtilisateur;
        private string _compteWindows;
        private string _ordinateur;
        private string _commentaire;
        private string _info1;
        private string _info2;
        private string _info3;
        private string _info4;
        private string _info5;

        private decimal _quantite;
        /// <summary>
        /// Defaults to the local time at construction, so a new consumption is stamped with the
        /// moment it was created unless a caller sets another date.
        /// </summary>
        private DateTime _dateConsommation = DateTime.Now;
        /// <summary>
        /// Stays null until a synchronisation date is assigned; while it is null,
        /// CrypterVerifConsommation digests an empty string in its place.
        /// </summary>
        private DateTime? _dateSynchro = null;
        /// <summary>
        /// Starts as a one-byte array rather than null, which is much shorter than the 49-byte
        /// arrays the digest methods return.
        /// </summary>
        private Byte[] _consommationVerif = new byte[1] ;

        /// <summary>
        /// Guid.Empty means no credit is linked; the Credit setter writes this field back to
        /// Guid.Empty when given null.
        /// </summary>
        private Guid _idCredit = Guid.Empty;
        /// <summary>
        /// Caches the credit loaded for _idCredit; the IdCredit setter clears it so the cache
        /// cannot outlive a change of id.
        /// </summary>
        private CreditPostPaye _credit = null;

        #endregion

        #region "Constructeurs"

        public ConsommationPostPayee()
            : base()
        {
        }
        #endregion 

        #region "Propriétés publiques"

        [StorageInfo("LOGIN_UTILISATEUR")]
        public string LoginUtilisateur
        {
            get { return _loginUtilisateur; }
            set
            {
                // Only a real change raises NotifyChange, so assigning the same value again leaves
                // the object unchanged; the other scalar properties below follow the same pattern.
                if (value != _loginUtilisateur)
                {
                    _loginUtilisateur = value;
                    NotifyChange("LoginUtilisateur");
                }
            }
        }

        [StorageInfo("COMPTE_WINDOWS")]
        public string CompteWindows
        {
            get { return _compteWindows; }
            set
            {
                if (value != _compteWindows)
                {
                    _compteWindows = value;
                    NotifyChange("CompteWindows");
                }
            }
        }

        [StorageInfo("ORDINATEUR")]
        public string Ordinateur
        {
            get { return _ordinateur; }
            set
            {
                if (value != _ordinateur)
                {
                    _ordinateur = value;
                    NotifyChange("Ordinateur");
                }
            }
        }
        [StorageInfo("COMMENTAIRE")]
        public string Commentaire
        {
            get { return _commentaire; }
            set
            {
                if (value != _commentaire)
                {
                    _commentaire = value;
                    NotifyChange("Commentaire");
                }
            }
        }

        [StorageInfo("INFO1")]
        public string Info1
        {
            get { return _info1; }
            set
            {
                if (value != _info1)
                {
                    _info1 = value;
                    NotifyChange("Info1");
                }
            }
        }

        [StorageInfo("INFO2")]
        public string Info2
        {
            get { return _info2; }
            set
            {
                if (value != _info2)
                {
                    _info2 = value;
                    NotifyChange("Info2");
                }
            }
        }

        [StorageInfo("INFO3")]
        public string Info3
        {
            get { return _info3; }
            set
            {
                if (value != _info3)
                {
                    _info3 = value;
                    NotifyChange("Info3");
                }
            }
        }

        [StorageInfo("INFO4")]
        public string Info4
        {
            get { return _info4; }
            set
            {
                if (value != _info4)
                {
                    _info4 = value;
                    NotifyChange("Info4");
                }
            }
        }

        [StorageInfo("INFO5")]
        public string Info5
        {
            get { return _info5; }
            set
            {
                if (value != _info5)
                {
                    _info5 = value;
                    NotifyChange("Info5");
                }
            }
        }


        [StorageInfo("QUANTITE")]
        public decimal Quantite
        {
            get { return _quantite; }
            set
            {
                if (value != _quantite)
                {
                    _quantite = value;
                    NotifyChange("Quantite");
                }
            }
        }

        [StorageInfo("DATE_CONSOMMATION")]
        public DateTime DateConsommation
        {
            get { return _dateConsommation; }
            set
            {
                // Besides storage, this value drives every date filter in the queries below, while
                // the digest methods use only its day part.
                if (value != _dateConsommation)
                {
                    _dateConsommation = value;
                    NotifyChange("DateConsommation");
                }
            }
        }

        [StorageInfo("DATE_SYNCHRO")]
        public DateTime? DateSynchro
        {
            get { return _dateSynchro; }
            set
            {
                // Nullable comparison treats null against null as equal, so clearing an already
                // empty date raises no notification.
                if (value != _dateSynchro)
                {
                    _dateSynchro = value;
                    NotifyChange("DateSynchro");
                }
            }
        }

        [StorageInfo("CONSOMMATION_VERIF")]
        public Byte[] ConsommationVerif
        {
            get { return _consommationVerif; }
            set
            {
                // Unlike the other setters there is no equality test, so every assignment
                // notifies, even if the same array instance is assigned again.
                _consommationVerif = value;
                NotifyChange("ConsommationVerif");
            }
        }

        [StorageInfo("ID_CREDIT_POSTPAYE")]
        public Guid IdCredit
        {
            get { return _idCredit; }
            set
            {
                if (value != _idCredit)
                {
                    _idCredit = value;
                    // Dropping the cached credit forces the next Credit read to load the object
                    // matching the new id.
                    _credit = null;
                    NotifyChange("IdCredit");
                }
            }
        }

        [PropertyStorageInfo(true, "IdCredit")]
        public CreditPostPaye Credit
        {
            get
            {
                // Loads on first read and then reuses the cached object; when DontLazyLoad is set
                // and nothing is cached, the getter returns null without loading.
                if (_credit == null && !DontLazyLoad)
                    _credit = CreditPostPaye.LoadInstanceFromId(_idCredit);
                return _credit;
            }
            set
            {
                // Writes the id field directly rather than through IdCredit, so the object just
                // assigned stays cached, and the IdCredit notification is raised even when the id
                // does not change.
                _credit = value;
                if (_credit != null)
                    _idCredit = value.Id;
                else
                    _idCredit = Guid.Empty;

                NotifyChange("IdCredit");
            }
        }
        #endregion 

        #region 'Méthodes'

        /// <summary>
        /// Retourne uniuement les consommations qui n'ont pas déjà été vérifiées
        /// </summary>
        /// <param name="idCredit"></param>
        /// <param name="dateDerniereSynchro"></param>
        /// <returns></returns>
        internal static IList<ConsommationPostPayee> ObtenirConsommationsAVerifier(Guid idCredit, DateTime? dateDerniereSynchro)
        {
            // With a plugin, the last synchronisation date becomes a strict lower bound with no
            // upper bound.
            if (SecuNavPluginHelper.SecuNavPlugin != null)
                return SecuNavPluginHelper.SecuNavPlugin.ObtenirConsommationsPostPayeesEntreDates(idCredit, dateDerniereSynchro, null, true);

            // SQLUtil.ToSql formats the credit id for the filter, whereas the other two queries
            // wrap the id in quotes by hand.
            string where = "ID_CREDIT_POSTPAYE = " + SQLUtil.ToSql(idCredit.ToString() );
            // With a date, only consumptions strictly after it are kept, so one stamped at exactly
            // that moment is excluded; without a date, every consumption of the credit is
            // returned.
            if (dateDerniereSynchro.HasValue)
                where += " AND DATE_CONSOMMATION > '"+ dateDerniereSynchro.Value.ToString("dd/MM/yyyy HH:mm:ss.fff") + "'";

            return LoadCollection(where,"DATE_CONSOMMATION");
        }

        /// <summary>
        /// Obtenir les consommations réalisées sur un crédit postpayé en limitant au moment avant une date donnée
        /// Attention date limite doit être strictement inférieur à la date limite, le temps actuel n'est pas inclut.
        /// </summary>
        /// <param name="idCredit"></param>
        /// <param name="dateLimite"></param>
        /// <returns></returns>
        public static IList<ConsommationPostPayee> ObtenirConsommationsAvantDate(Guid idCredit, DateTime dateLimite)
        {
            // The plugin receives no start date and the limit as the end date, with the strict
            // flag set to false.
            if (SecuNavPluginHelper.SecuNavPlugin != null)
                return SecuNavPluginHelper.SecuNavPlugin.ObtenirConsommationsPostPayeesEntreDates(idCredit, null,dateLimite, false);

            
            // The comparison is strictly less than, and the date is written day first down to
            // milliseconds, so a consumption stamped exactly at dateLimite is excluded.
            return LoadCollection("ID_CREDIT_POSTPAYE = '" + idCredit.ToString() +
                "' AND DATE_CONSOMMATION < '" + dateLimite.ToString("dd/MM/yyyy HH:mm:ss.fff") +"'",
                "DATE_CONSOMMATION"
                );
        }

        /// <summary>
        /// Obtenir les consommations réalisées entre deux dates sur un crédit post-payé donné
        /// </summary>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="dateDebutStrict"></param>
        /// <returns></returns>
        public static IList<ConsommationPostPayee> ObtenirConsommationsEntreDates(Guid idCredit, DateTime dateDebut,DateTime dateFin,bool dateDebutStrict=true)
        {

            // The plugin receives dateDebutStrict unchanged, so both paths apply the same choice
            // of lower bound.
            if (SecuNavPluginHelper.SecuNavPlugin != null)
                return SecuNavPluginHelper.SecuNavPlugin.ObtenirConsommationsPostPayeesEntreDates(idCredit, dateDebut, dateFin, dateDebutStrict);

            // The default lower bound is inclusive (>=); when dateDebutStrict is true the next
            // line replaces the whole prefix with an exclusive one. The upper bound is always
            // exclusive, so a consumption exactly at dateFin is never returned.
            string where = "ID_CREDIT_POSTPAYE = '" + idCredit.ToString() + "' AND DATE_CONSOMMATION >= '";
            if (dateDebutStrict)
                where = "ID_CREDIT_POSTPAYE = '" + idCredit.ToString() + "' AND DATE_CONSOMMATION > '";

            return LoadCollection(where + dateDebut.ToString("dd/MM/yyyy HH:mm:ss.fff") + "' AND DATE_CONSOMMATION < '" + dateFin.ToString("dd/MM/yyyy HH:mm:ss.fff") +"'", 
                "DATE_CONSOMMATION");
        }


        


        /// <summary>
        /// Extracte le résumé décrit un SHA buffer et data length de façon binaire pour réduire espace en BD
        /// </summary>
        /// <returns></returns>
        internal byte[] CrypterVerifConsommation()
        {
            //Lancer exception si erreur
            try
            {
                // SHA-384 yields a 48-byte hash, so the method returns 49 bytes once the version
                // byte is added.
                SHA384Managed sha = new SHA384Managed();
                System.Text.UTF8Encoding byteConverter = new System.Text.UTF8Encoding();
                // The key is appended after all the data fields, so the hash cannot be reproduced
                // from the stored fields alone.
                string clef = "<VERIF_KEY>";

                String dateSyncString = String.Empty;
                // Only the day of synchronisation enters the digest, and an unsynchronised
                // consumption contributes nothing.
                if (DateSynchro!=null)
                    dateSyncString = DateSynchro.Value.ToString("yyyyMMdd");

                // For example, a Quantite of 2.5 is formatted as "2.50" under "f2", with the
                // decimal separator of the current culture. Dates enter at day precision only, so
                // changing the time of day leaves the digest unchanged, while changing any id, the
                // quantity or either day changes it.
                byte[] valueToDigest = byteConverter.GetBytes(
                    Id.ToString()
                    + IdCredit.ToString()
                    + Quantite.ToString("f2")
                    + DateConsommation.ToString("yyyyMMdd")
                    + dateSyncString                    
                    + clef
                    );
                byte[] InfoCredDigest = sha.ComputeHash(valueToDigest);
                // Clear releases the hash object's resources once the single hash has been
                // computed.
                sha.Clear();

                //On rajoute un 1 au début pour le type de résumé
                byte[] digestPrefixed = new byte[InfoCredDigest.Length + 1];
                // The leading byte tags the digest format, and the 48 hash bytes follow from index
                // 1.
                digestPrefixed[0] = 1; //Première version idVersion
                InfoCredDigest.CopyTo(digestPrefixed, 1);


                return digestPrefixed;


            }
            catch (Exception e)
            {
                // Any failure is rethrown as SecuNavException carrying the consumption Id, with
                // the original exception kept as the inner one.
                throw new SecuNavException("Erreur lors du cryptage de la ligne de résumé d'exécution "+ Id, e);
            }
        }

        /// <summary>
        /// Computes the same digest as CrypterVerifConsommation but never includes the
        /// synchronisation day, so the two results match only while DateSynchro is null.
        /// </summary>
        internal byte[] CrypterVerifConsommationPourWS()
        {
            //Lancer exception si erreur
            try
            {
                SHA384Managed sha = new SHA384Managed();
                System.Text.UTF8Encoding byteConverter = new System.Text.UTF8Encoding();
                string clef = "<VERIF_KEY>";

                // Always empty here, whatever DateSynchro holds.
                string dateSyncString = String.Empty;

                byte[] valueToDigest = byteConverter.GetBytes(
                    Id.ToString()
                    + IdCredit.ToString()
                    + Quantite.ToString("f2")
                    + DateConsommation.ToString("yyyyMMdd")
                    + dateSyncString
                    + clef
                    );
                byte[] InfoCredDigest = sha.ComputeHash(valueToDigest);
                sha.Clear();

                //On rajoute un 1 au début pour le type de résumé
                byte[] digestPrefixed = new byte[InfoCredDigest.Length + 1];
                digestPrefixed[0] = 1; //Première version idVersion
                InfoCredDigest.CopyTo(digestPrefixed, 1);


                return digestPrefixed;


            }
            catch (Exception e)
            {
                throw new SecuNavException("Erreur lors du cryptage de la ligne de résumé d'exécution " + Id, e);
            }
        }

        #endregion

        #region Plugin Methodes

        /// <summary>
        /// Enregistrement de la consommation
        /// </summary>
        public override void Save(Ralbenex.Common.Data.DataTransaction transaction)
        {
            // With a plugin active, the plugin stores the consumption and the transaction argument
            // is not used.
            if (SecuNavPluginHelper.SecuNavPlugin != null)
            {
                SecuNavPluginHelper.SecuNavPlugin.EnregistrerConsommationPostPayee(this);
            }
            else
            {
                base.Save(transaction);
            }
        }

        /// <summary>
        /// Enregistrement de la consommation
        /// </summary>
        public override void Save()
        {
            // Same routing as the overload above, with base.Save() used when no plugin is set.
            if (SecuNavPluginHelper.SecuNavPlugin != null)
            {
                SecuNavPluginHelper.SecuNavPlugin.EnregistrerConsommationPostPayee(this);
            }
            else
            {
                base.Save();
            }
        }


        public static ConsommationPostPayee LoadInstanceFromId(Guid idConsoPostpaye)
        {
            // Looks the consumption up through the plugin when one is configured, in line with the
            // save and query methods.
            if (SecuNavPluginHelper.SecuNavPlugin != null)
            {                
                return SecuNavPluginHelper.SecuNavPlugin.ObtenirConsommationPostPayeParId(idConsoPostpaye);
            }
            else
            {
                // Without a plugin, the generic StoredObject loader reads the row by its id.
                return LoadInstanceFromId<ConsommationPostPayee>(idConsoPostpaye);
            }
        }
        #endregion

    }

   


}
