/*
 * Credit stores one purchased block of uses for a module, persisted through the StoredObject base
 * or, when a SecuNav plugin is registered, through that plugin. VerifierAutorisationCredit loads
 * the module's active credits, recomputes each one's SHA-384 check value with CrypterVerifCredit,
 * compares it with the stored CreditVerif, and sums the totals into a VerificationCredit.
 * DecompterUtilisation runs that check and picks one credit. It then increments that credit's
 * consumption, refreshes its state and check value, saves it, records one Consommation per use,
 * and hands those to a thread-pool job that sends them to the licence web service. Any change to
 * the credit's id, NbreCredits, Consomme, DateExpiration or state must be followed by recomputing
 * CreditVerif, or the next verification treats the credit as altered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Security.Cryptography;
using System.Threading;
using Ralbenex.Common.SecuNav.fr.ralbenex_informatique.licences;
using Ralbenex.Common.SecuNav.Plugins;

namespace Ralbenex.Common.SecuNav
{
  using Common = Ralbenex.Common.Data;

  /// <summary>
  /// Description résumée de Credit.
  /// </summary>
  [Serializable]
  [Common.StorageInfo("secunav.CREDIT", "ID_CREDIT", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
  public class Credit
    : Common.StoredObject<Credit, string>
  {
    #region Attributs WS statiques

    #region service

    /// <summary>
    /// Web-service proxy shared by every Credit, taken from ServiceLicence. EnvoyerConsommation
    /// passes it to ConsommationController.ValiderEnvoi and calls it to upload consumption.
    /// </summary>
    private static fr.ralbenex_informatique.licences.Service Service
    {
      get
      {
        return ServiceLicence.Service;
      }
    }

    #endregion

    #endregion

    #region Attributs privés

    private int _nbreCredits;
    private int _consomme;
    private DateTime? _dateExpiration;
    /// <summary>
    /// One-byte default. CrypterVerifCredit produces 49 bytes, so a credit that still holds this
    /// value never matches its recomputed check value.
    /// </summary>
    private byte[] _creditVerif = new byte[1];

    /// <summary>
    /// Starts at state 1, the value Save assigns when nothing is consumed and the value the
    /// EtatCredit setter falls back to on null.
    /// </summary>
    private Byte? _idEtatCredit = new Byte?(1);
    private EtatCredit _etatCredit;

    private string _idModule;
    private Module _module;

    private Guid _idLicence = Guid.Empty;
    private Licence _licence;

    private Guid? _idCreateur = new Guid?(Guid.Empty);
    private Utilisateur _createur;

    /// <summary>
    /// Static lock taken by each background send, so within the process only one
    /// EnvoyerConsommation batch runs at a time.
    /// </summary>
    private static Object _envoiEnCours = new Object();

    private Common.StoredObjectList<Consommation> _consommations;

    #endregion

    #region Constructeur

    /// <summary>
    /// Constructeur par défaut de l'objet. 
    /// </summary>
    public Credit()
    {

    }

    #endregion

    #region Propriétés publiques

    [Common.StorageInfo("NBRE_CREDITS")]
    public int NbreCredits
    {
      get
      {
        return _nbreCredits;
      }
      set
      {
        // Only a real change raises a notification; assigning the same count does nothing.
        if (value.Equals(_nbreCredits) == false)
        {
          _nbreCredits = value;
          NotifyChange("NbreCredits");
        }
      }
    }

    [Common.StorageInfo("CONSOMME")]
    public int Consomme
    {
      get
      {
        return _consomme;
      }
      set
      {
        if (value.Equals(_consomme) == false)
        {
          _consomme = value;
          NotifyChange("Consomme");
        }
      }
    }

    [Common.StorageInfo("DATE_EXPIRATION")]
    public DateTime? DateExpiration
    {
      get
      {
        return _dateExpiration;
      }
      set
      {
        // Nullable comparison: going from null to a date, from a date to null, or to a different
        // date all count as a change.
        if (value != _dateExpiration)
        {
          _dateExpiration = value;
          NotifyChange("DateExpiration");
        }
      }
    }

    [Common.StorageInfo("CREDIT_VERIF")]
    public byte[] CreditVerif
    {
      get
      {
        return _creditVerif;
      }
      set
      {
        // There is no equality test here, so every assignment notifies, even with identical bytes.
        _creditVerif = value;
        NotifyChange("CreditVerif");
      }
    }

    [Common.StorageInfo("ID_ETAT_CREDIT")]
    public Byte? IdEtatCredit
    {
      get
      {
        return _idEtatCredit;
      }
      set
      {
        // Value and presence are compared separately, so switching between null and 0 still counts
        // as a change. The cached EtatCredit is dropped so the getter reloads the matching one.
        if (value.GetValueOrDefault().Equals(_idEtatCredit.GetValueOrDefault()) == false
          || value.HasValue != _idEtatCredit.HasValue)
        {
          _idEtatCredit = value;
          _etatCredit = null;
          NotifyChange("IdEtatCredit");
        }
      }
    }

    [Common.PropertyStorageInfo(true, "IdEtatCredit")]
    public EtatCredit EtatCredit
    {
      get
      {
        // Loaded on first read. With a null id it stays null.
        if (_etatCredit == null && _idEtatCredit != null)
        {
          _etatCredit = LoadLinkedInstanceFromId<EtatCredit, byte>(_idEtatCredit.Value);
        }
        return _etatCredit;
      }
      set
      {
        if (value != _etatCredit)
        {
          _etatCredit = value;
          if (_etatCredit != null)
          {
            _idEtatCredit = _etatCredit.Id;
          }
          else
          {
            // Clearing the linked state resets the id to 1, not to null.
            _idEtatCredit = 1;
          }
          NotifyChange("IdEtatCredit");
        }
      }
    }

    [Common.StorageInfo("ID_MODULE")]
    public string IdModule
    {
      get
      {
        return _idModule;
      }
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

    [Common.PropertyStorageInfo(true, "IdModule")]
    public Module Module
    {
      get
      {
        // DontLazyLoad blocks both paths. With a plugin registered, no lookup is made: a Module
        // carrying only the id and the per-module licence type is built instead.
        if (_module == null && DontLazyLoad == false)
        {
          if (SecuNavPluginHelper.SecuNavPlugin != null)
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
        // Unlike the other setters, this one assigns and notifies even when the value is
        // unchanged.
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

    [Common.StorageInfo("ID_LICENCE")]
    public Guid IdLicence
    {
      get
      {
        return _idLicence;
      }
      set
      {
        if (value != _idLicence)
        {
          // Drops the cached Licence so the next read loads the one matching the new id.
          _idLicence = value;
          _licence = null;
          NotifyChange("IdLicence");
        }
      }
    }

    [Common.PropertyStorageInfo(true, "IdLicence")]
    public Licence Licence
    {
      get
      {
        // While nothing is cached, every read loads by _idLicence, including when the id is
        // Guid.Empty.
        if (_licence == null)
        {
          _licence = LoadLinkedInstanceFromId<Licence,
            Guid>(_idLicence);
        }
        return _licence;
      }
      set
      {
        if (value != _licence)
        {
          _licence = value;
          if (_licence != null)
          {
            _idLicence = _licence.Id;
          }
          else
          {
            _idLicence = Guid.Empty;
          }
          NotifyChange("IdLicence");
        }
      }
    }

    [Common.StorageInfo("ID_CREATEUR")]
    public Guid? IdCreateur
    {
      get
      {
        return _idCreateur;
      }
      set
      {
        // Counts a change when presence or value differs. Clearing the cached creator forces a
        // reload by the new id.
        if ((_idCreateur != value) || ((_idCreateur != null) && (value != null) && (_idCreateur.GetValueOrDefault() != value.GetValueOrDefault())))
        {
          _idCreateur = value;
          _createur = null;
          NotifyChange("IdCreateur");
        }
      }
    }

    [Common.PropertyStorageInfo(true, "IdCreateur")]
    public Utilisateur Createur
    {
      get
      {
        if (_createur == null && _idCreateur != null)
        {
          _createur = LoadLinkedInstanceFromId<Utilisateur,
            Guid>(_idCreateur.Value);
        }
        return _createur;
      }
      set
      {
        _createur = value;
        if (_createur != null)
        {
          _idCreateur = value.Id;
        }
        else
        {
          // A null creator stores Guid.Empty rather than null, so the getter will then try to load
          // a user with the empty id.
          _idCreateur = Guid.Empty;
        }
        NotifyChange("IdCreateur");
      }
    }

    public int NbreRestant
    {
      get
      {
        // Can be negative: 10 credits with 12 consumed gives -2.
        return NbreCredits - Consomme;
      }
    }

    [Common.PropertyStorageInfo(true)]
    public Common.StoredObjectList<Consommation> Consommations
    {
      get
      {
        if (_consommations == null)
        {
          // Loaded once, on first access, through the base class's LoadCollection.
          _consommations = LoadCollection<Consommation>();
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

    #endregion

    /// <summary>
    /// Builds the integrity value from the fields that define the balance. Id, state id, total,
    /// consumed and the expiration date text are concatenated with a fixed salt, UTF-8 encoded and
    /// hashed with SHA-384. The 48-byte hash is prefixed with a version byte, giving 49 bytes.
    /// Failures are wrapped in a SecuNavException naming the credit.
    /// </summary>
    internal byte[] CrypterVerifCredit()
    {
      try
      {
        SHA384Managed sha = new SHA384Managed();

        UTF8Encoding utf8 = new UTF8Encoding();
        string sel = "<CREDIT_VERIF_SALT>";

        string dateExpiration = string.Empty;
        if (DateExpiration.HasValue)
        {
          dateExpiration = DateExpiration.Value.ToString("yyyy/MM/dd HH:mm:ss");
        }

        // A null state contributes an empty string, as does a missing expiration date.
        byte[] hash = utf8.GetBytes(Id + _idEtatCredit.ToString() + NbreCredits.ToString() + Consomme.ToString() + dateExpiration + sel);
        byte[] sha384Hash = sha.ComputeHash(hash);
        // Releases the hash object's resources once the digest is taken.
        sha.Clear();

        byte[] resultat = new byte[sha384Hash.Length + 1];
        // The leading byte 1 tags the format; the hash occupies bytes 1 to 48.
        resultat[0] = 1;
        sha384Hash.CopyTo(resultat, 1);

        return resultat;
      }
      catch (Exception ex)
      {
        throw new SecuNavException("Erreur lors du cryptage de la ligne de crédit " + Id, ex);
      }
    }

    /// <summary>
    /// Returns the module's active credits ordered by expiration. With a plugin, its array is
    /// copied and sorted; a null array from the plugin yields null. Without a plugin, the database
    /// is queried for this module's rows in state 1 or 2, ordered by DATE_EXPIRATION.
    /// </summary>
    private static IList<Credit> ObtenirCreditsActifsParModule(string idModule)
    {
      if (SecuNavPluginHelper.SecuNavPlugin != null)
      {
        Credit[] credits = SecuNavPluginHelper.SecuNavPlugin.ObtenirCreditsActifsParModule(idModule);

        if (credits != null)
        {
          List<Credit> creditsTries = new List<Credit>(credits);
          // c1 sorts first only when both credits have dates and c1's is earlier. Equal dates,
          // including both null, compare as 0. Every other pair returns 1.
          creditsTries.Sort(delegate(Credit c1, Credit c2)
          {
            if ((c1.DateExpiration != null) && (c2.DateExpiration != null) && (c1.DateExpiration.GetValueOrDefault() < c2.DateExpiration.GetValueOrDefault()))
            {
              return -1;
            }
            if (c1.DateExpiration == c2.DateExpiration)
            {
              return 0;
            }

            return 1;
          });

          return creditsTries;
        }
      }
      else
      {
        // Single quotes in the id are doubled before it is embedded in the filter string.
        return LoadCollection("ID_MODULE = '" + (idModule == null ? null : idModule.Replace("'", "''")) + "' AND (ID_ETAT_CREDIT = 1 OR ID_ETAT_CREDIT = 2)", "DATE_EXPIRATION");
      }

      return null;
    }

    /// <summary>
    /// Queues the send and returns at once, so the caller does not wait for the web service. A null
    /// or empty list queues nothing.
    /// </summary>
    private static void EnvoyerConsommationAsync(List<Consommation> consommations)
    {
      if ((consommations != null) && (consommations.Count > 0))
      {
        ThreadPool.QueueUserWorkItem(delegate
        {
          lock (_envoiEnCours)
          {
            EnvoyerConsommation(consommations);
          }
        });
      }
    }

    /// <summary>
    /// Runs only when ValiderEnvoi accepts the service, the list is non-empty and fewer than 10
    /// passes have run (loop 0 to 9). Every exception is logged and swallowed, so a failed upload
    /// never reaches the caller.
    /// </summary>
    private static void EnvoyerConsommation(List<Consommation> consommations, int loop = 0)
    {
      if (ConsommationController.ValiderEnvoi(Service))
      {
        if ((consommations != null) && (consommations.Count > 0) && (loop < 10))
        {
          try
          {
            ConsoInfo[] infosConso = new ConsoInfo[consommations.Count];
            for (int i = 0; i < consommations.Count; i++)
            {
              infosConso[i] = new ConsoInfo();
              infosConso[i].IdConsommation = consommations[i].Id;
              infosConso[i].IdCredit = consommations[i].IdCredit;
              infosConso[i].LoginUtilisateur = consommations[i].LoginUtilisateur;
              infosConso[i].CompteWindows = consommations[i].CompteWindows;
              infosConso[i].Ordinateur = consommations[i].Ordinateur;
              infosConso[i].Commentaire = consommations[i].Commentaire;
              infosConso[i].Info1 = consommations[i].Info1;
              infosConso[i].Info2 = consommations[i].Info2;
              infosConso[i].Info3 = consommations[i].Info3;
              infosConso[i].Info4 = consommations[i].Info4;
              infosConso[i].Info5 = consommations[i].Info5;
              infosConso[i].DateCreation = consommations[i].DateConsommation;
            }

            // The Guid returned by the service decides the follow-up resend below.
            Guid idDerniere = Service.EnregistrerConsommationCredit(infosConso);

            // The oldest date starts from the first record's DateCreation, then is compared with
            // ConsoInfo dates that were filled from DateConsommation.
            DateTime dateCreationPlusAncienne = consommations[0].DateCreation;
            foreach (ConsoInfo c in infosConso)
            {
              if (c.DateCreation < dateCreationPlusAncienne)
              {
                dateCreationPlusAncienne = c.DateCreation;
              }
            }

            // Local records before that date. Nothing more is sent when there are none, or when
            // the first of them has the returned id.
            IList<Consommation> consoNonEnvoyees = Consommation.ObtenirConsommationsAvantDate(dateCreationPlusAncienne);
            if ((consoNonEnvoyees != null) && (consoNonEnvoyees.Count > 0) && (idDerniere != consoNonEnvoyees[0].Id))
            {
              // An empty Guid means every older record is resent in the next pass.
              if (idDerniere == Guid.Empty)
              {
                EnvoyerConsommation(new List<Consommation>(consoNonEnvoyees), loop + 1);
              }
              else
              {
                // Otherwise the records before the one with the returned id are collected and
                // reversed. For example, A, B, X, C with X returned gives A, B, sent as B, A. If
                // the id is absent, every record is taken.
                List<Consommation> liste = new List<Consommation>();
                foreach (Consommation c in consoNonEnvoyees)
                {
                  if (c.Id == idDerniere)
                  {
                    break;
                  }
                  liste.Add(c);
                }
                liste.Reverse();

                EnvoyerConsommation(liste, loop + 1);
              }
            }
          }
          catch (Exception ex)
          {
            Log.Write("SecuNav : Module sécurité", ex);
          }
        }
      }
    }

    /// <summary>
    /// Vérifie si l'on a le droit d'utiliser le module passé en attribut 
    /// </summary>
    /// <param name="idModule">l'identifiant du module</param>
    public static VerificationCredit VerifierAutorisationCredit(string idModule)
    {
      // Returns null for an unknown module, whereas DecompterUtilisation throws.
      Module module = Module.LoadInstance(idModule);
      if (module == null)
      {
        return null;
      }

      IList<Credit> credits = ObtenirCreditsActifsParModule(idModule);

      if ((credits != null) && (credits.Count > 0))
      {
        List<Credit> creditsValides = new List<Credit>();
        // Vérif sur tous les crédits
        foreach (Credit credit in credits)
        {
          // A credit is kept only if three things hold: its stored check value matches the
          // recomputed one (compared as Base64 text), it has uses left, and it either has no
          // expiration or expires after today.
          if ((Convert.ToBase64String(credit.CreditVerif) == Convert.ToBase64String(credit.CrypterVerifCredit()))
            && (credit.NbreRestant > 0)
            && ((credit.DateExpiration == null) || ((credit.DateExpiration != null) && (credit.DateExpiration.Value > DateTime.Today))))
          {
            creditsValides.Add(credit);
          }
          else
          {
            // The first failing credit ends the whole check. It is saved in state 6 with a fresh
            // check value sealing that state, and CreditAltere is returned even when the credit is
            // merely exhausted or expired. Save leaves state 6 untouched.
            credit.IdEtatCredit = 6;
            credit.CreditVerif = credit.CrypterVerifCredit();
            credit.Save();

            return new VerificationCredit()
            {
              UtilisationsRestantes = 0,
              UtilisationsTotales = 0,
              UtilisationsConsommees = credit.Consomme,
              Autorisation = AutorisationCredit.CreditAltere
            };
          }
        }

        // Despite its name, restantsTotal holds the sum of NbreCredits. For example, credits of 10
        // and 5 with 4 and 5 consumed give 15 total, 9 consumed, 6 remaining and CreditValide.
        int restantsTotal = 0;
        int consommeTotal = 0;
        foreach (Credit credit in creditsValides)
        {
          restantsTotal += credit.NbreCredits;
          consommeTotal += credit.Consomme;
        }
        if (consommeTotal >= restantsTotal)
        {
          VerificationCredit verificationCredit = new VerificationCredit()
          {
            UtilisationsRestantes = restantsTotal - consommeTotal,
            UtilisationsTotales = restantsTotal,
            UtilisationsConsommees = consommeTotal,
            Autorisation = AutorisationCredit.CreditEpuise
          };

          return verificationCredit;
        }
        else
        {
          VerificationCredit verificationCredit = new VerificationCredit()
          {
            UtilisationsRestantes = restantsTotal - consommeTotal,
            UtilisationsTotales = restantsTotal,
            UtilisationsConsommees = consommeTotal,
            Autorisation = AutorisationCredit.CreditValide
          };

          return verificationCredit;
        }
      }
      // Reached when no active credit exists, including when the plugin returns null.
      return new VerificationCredit()
      {
        UtilisationsRestantes = 0,
        UtilisationsTotales = 0,
        UtilisationsConsommees = 0,
        Autorisation = AutorisationCredit.AucunCredit
      };
    }

    /// <summary>
    /// Obtenir les utilisations restantes/consommées et la date d'expiration sur un module donné
    /// </summary>
    /// <param name="idModule">l'identifiant du module</param>
    [Obsolete("Utiliser VerifierAutorisationCredit()")]
    public static VerificationCredit ObtenirUtilisations(string idModule)
    {
      // Alias with the same result.
      return VerifierAutorisationCredit(idModule);
    }

    /// <summary>
    /// Décompte une utilisation sur un module donné
    /// </summary>
    /// <param name="idModule">l'identifiant du module</param>
    /// <param name="commentaire">les commentaires de la consommation</param>
    /// <param name="info1">info 1 de la consommation</param>
    /// <param name="info2">info 2 de la consommation</param>
    /// <param name="info3">info 3 de la consommation</param>
    /// <param name="info4">info 4 de la consommation</param>
    /// <param name="info5">info 5 de la consommation</param>
    public static void DecompterUtilisation(string idModule, string commentaire, string info1 = null, string info2 = null, string info3 = null, string info4 = null, string info5 = null, int nbreConsomme = 1)
    {
      Module module = Module.LoadInstance(idModule);
      if (module == null)
      {
        throw new SecuNavException("Impossible de décompter une utilisation sur un module inconnu : " + idModule);
      }

      // This may save a credit in state 6 as a side effect. The credits are then fetched again
      // below, so the pick comes from a fresh load.
      VerificationCredit credit = VerifierAutorisationCredit(idModule);
      if (credit.Autorisation != AutorisationCredit.CreditValide)
      {
        throw new SecuNavException("Impossible de décompter une utilisation sur le module '" + idModule + "' car aucun crédit valide n'est présent");
      }

      IList<Credit> credits = ObtenirCreditsActifsParModule(idModule);

      if ((credits != null) && (credits.Count > 0))
      {
        // A dated credit beats an undated one, and an earlier date beats a later one. Otherwise c
        // replaces the current pick only if c has already been used and has fewer uses left. For
        // example, with both undated, a current pick with 5 left loses to a used c with 3 left.
        Credit creditDispo = null;
        // Prendre le premier valide
        foreach (Credit c in credits)
        {
          if (creditDispo == null)
          {
            creditDispo = c;
          }
          else
          {
            if ((creditDispo.DateExpiration == null) && (c.DateExpiration != null))
            {
              creditDispo = c;
            }
            else if ((creditDispo.DateExpiration != null) && (c.DateExpiration != null) && (creditDispo.DateExpiration.Value > c.DateExpiration.Value))
            {
              creditDispo = c;
            }
            else
            {
              if ((c.Consomme > 0) && (creditDispo.NbreRestant > c.NbreRestant))
              {
                creditDispo = c;
              }
            }
          }
        }

        // Only the chosen credit is checked; remaining uses on other credits are not combined.
        // Asking for 3 when the pick has 2 left throws even if another credit has plenty.
        if (creditDispo.NbreRestant < nbreConsomme)
        {
          throw new SecuNavException("Impossible de décompter des utilisations sur le module '" + idModule + "' car le nombre d'utilisations restantes est insuffisant");
        }

        // Consumption, state (3 at zero remaining, else 2) and check value are all set before
        // Save. Save's own state rule gives the same state here, so the stored hash stays valid.
        creditDispo.Consomme += nbreConsomme;
        if (creditDispo.NbreRestant == 0)
        {
          creditDispo.IdEtatCredit = 3;
        }
        else
        {
          creditDispo.IdEtatCredit = 2;
        }
        creditDispo.CreditVerif = creditDispo.CrypterVerifCredit();
        creditDispo.Save();

        List<Consommation> consommations = new List<Consommation>();

        for (int i = 0; i < nbreConsomme; i++)
        {
          Consommation conso = new Consommation();
          conso.IdCredit = creditDispo.Id;
          conso.Commentaire = commentaire;
          conso.Info1 = info1;
          conso.Info2 = info2;
          conso.Info3 = info3;
          conso.Info4 = info4;
          conso.Info5 = info5;
          conso.Ordinateur = Environment.MachineName;
          conso.CompteWindows = Environment.UserDomainName + @"\" + Environment.UserName;

          Utilisateur utilisateurConnecte = Utilisateur.ObtenirUtilisateurConnecte();
          if (utilisateurConnecte != null)
          {
            conso.LoginUtilisateur = utilisateurConnecte.Login;
          }

          conso.Save();

          consommations.Add(conso);
        }

        // Sending happens in the background; upload failures are logged there and do not affect
        // this call.
        EnvoyerConsommationAsync(consommations);
      }
      else
      {
        throw new SecuNavException("Impossible de décompter une utilisation sur le module '" + idModule + "' car aucun crédit valide n'est présent");
      }
    }

    /// <summary>
    /// The 1 ms pause spaces out consecutive calls before the ticks are read. The id is "FL"
    /// followed by DateTime.Now.Ticks.
    /// </summary>
    public static string GenererNouvelIdentifiant()
    {
      Thread.Sleep(1);
      return "FL" + DateTime.Now.Ticks;
    }

    public override void Save()
    {
      // States 4, 5 and 6 are kept as set. Any other state, or none, is recomputed from
      // consumption: 1 when nothing is consumed, 3 when consumption reaches the total, 2 in
      // between. For example, 10 credits with 10 consumed gives 3. CreditVerif is not recomputed
      // here, so callers refresh it before calling Save.
      if ((IdEtatCredit != 4) || (IdEtatCredit == null))
      {
        if ((IdEtatCredit != 5) || (IdEtatCredit == null))
        {
          if ((IdEtatCredit != 6) || (IdEtatCredit == null))
          {
            if (this.Consomme == 0)
            {
              IdEtatCredit = 1;
            }
            else if (this.Consomme >= this.NbreCredits)
            {
              IdEtatCredit = 3;
            }
            else
            {
              IdEtatCredit = 2;
            }
          }
        }
      }

      // With a plugin, the plugin alone stores the credit and the base save is skipped.
      if (SecuNavPluginHelper.SecuNavPlugin != null)
      {
        SecuNavPluginHelper.SecuNavPlugin.EnregistrerCredit(this);
        return;
      }

      base.Save();
    }
  }
}
