/*
 * Connects the interop layer to the office's case database. OpenSession checks a configured user
 * against the office user list; the other members then answer searches, reads and downloads for
 * dossiers, persons, properties, acts and their documents, and store uploaded files. Reads go
 * either through the plugin held after OpenSession, whose results Unpack unwraps, or straight to
 * static business classes. Results are mapped into the interop DTOs, with commune and country
 * codes looked up through the injected _cog provider. A dossier's document list is merged from
 * several sources by identifier, and each document is later found again by its unique id and
 * extracted to a temporary file for download. Uploads are written to a temp file, then filed
 * through GedOnline when the office has it, or else through a COM GED helper.
 */
using Ralbenex.Connecteur.WinNotaires.Plugin;
using ZalsaRen.WinNotaires.Business;
using System;
using System.Threading.Tasks;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.norm02;
using BRINETRO.Interop.Domain.LraInterfaces;
using System.Linq;
using System.Collections.Generic;
using BRINETRO.Interop.Domain.Exceptions;
using BRINETRO.Interop.Domain.Rights;
using Ralbenex.Connecteur.Plugin.Core;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Business.Pieces;
using Microsoft.Win32;
using Microsoft.Extensions.Logging;
using System.IO;
using Ralbenex.Common.Data;
using Ralbenex.Common.DataAccess;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Ralbenex.WinNotaires.Business.Ged.QuavodexGedX;
using Ralbenex.WinNotaires.Business.Ged;
using Ralbenex.WinNotaires.Data;
using static Ralbenex.WinNotaires.Data.WinnotTools;
using Ralbenex.WinNotaires.Business.CoProprietes;
using BRINETRO.Interop.Domain.Configuration;
using Ralbenex.WinNotaires.Mail.Data;
using Ralbenex.WinNotaires.AAE.PiecesController;
using System.ComponentModel;
using Ralbenex.Common;
using System.Reflection;
using ICSharpCode.SharpZipLib.Zip;
using Ralbenex.WinNotaires.AAE.PiecesModel;

namespace BRINETRO.Interop.WinnotConnector
{
    /// <summary>
    /// Implements every connector interface over one shared state: the plugin, the last accepted
    /// settings and the session flag. Search, read and upload members that call _plugin only work
    /// after a successful OpenSession. Members that use the static business classes (Dossier,
    /// ClientCollection, Piece, Actes) do not touch _plugin. Most members are async without
    /// awaiting anything, so they run synchronously, and an exception comes back as a faulted Task
    /// rather than being thrown at the call.
    /// </summary>
    public class WinnotConnector : ILraConnector, IRecherche, IObjet, BRINETRO.Interop.Domain.LraInterfaces.IFichier, ILier, ICti
    {
        /// <summary>
        /// Null until OpenSession succeeds. Any member that dereferences it before then fails with
        /// a NullReferenceException.
        /// </summary>
        private IPlugin _plugin;
        readonly ApplicationConfiguration _aconf;
        readonly LocalConfiguration _config;
        readonly ILoggerFactory _factory;
        readonly BRINETRO.Interop.Domain.IInseeProvider _cog;
        /// <summary>
        /// Concatenated URL, user name and encrypted password of the last successful OpenSession.
        /// When the same settings come back, the user-list check is skipped.
        /// </summary>
        private string _lastoksettings;

        /// <summary>
        /// Logger created from the injected factory in the constructor and used by every method
        /// that reports partial or total failures.
        /// </summary>
        private ILogger<WinnotConnector> LogMgr { get; }
        /// <summary>
        /// Only ever set to true, on both successful paths of OpenSession; nothing shown sets it
        /// back to false.
        /// </summary>
        public bool IsSessionOpen { get; private set; }

        public string OauthUrl => null;

        public bool CtiIndexActive => false;

        /// <summary>
        /// Keeps the configurations, the logger factory and the commune/country code provider; no
        /// database or plugin work happens until OpenSession.
        /// </summary>
        public WinnotConnector(ApplicationConfiguration aconf, LocalConfiguration config, ILoggerFactory factory, BRINETRO.Interop.Domain.IInseeProvider cog)
        {
            _cog = cog;
            _aconf = aconf;
            _config = config;
            _factory = factory;
            LogMgr = _factory.CreateLogger<WinnotConnector>();
        }

        /// <summary>
        /// Returns true when the configured user may open a session. It returns false, after
        /// logging, when the user list is empty, the user is unknown, the password does not match,
        /// or anything throws. No exception escapes this method.
        /// </summary>
        public async Task<bool> OpenSession()
        {
            try
            {
                // A fresh plugin object is created on every call, including the cached path, so
                // _plugin is replaced each time a session opens.
                var plugin = new WinnotPlugin();

                // Key with no separators, e.g. URL "srv", user "AB" and encrypted password "xyz"
                // give "srvABxyz". It is compared as a whole with the last key that passed the
                // check.
                var cacheKey = _config.LraUrl + _config.LraUserName + _config.LraEncryptedPassword;
                // Cached path: the same settings already passed the user and password check, so
                // the session opens without querying the user list again.
                if (_lastoksettings != null && _lastoksettings == cacheKey)
                {
                    IsSessionOpen = true;
                    _plugin = plugin;
                    // disable debugtrace slow down
                    var f_trace = typeof(Ralbenex.Common.LogWinnot.DebugTools).GetField("_isTraceActive", BindingFlags.Static | BindingFlags.NonPublic);
                    f_trace.SetValue(null, false);
                    return true;
                }

                Utilisateur result;
                try
                {
                    // Loads every office user. A null or empty list is treated as a configuration
                    // problem and the session is refused.
                    var utilsQuery = Utilisateurs.GetUtilisateursEtude();
                    if (utilsQuery == null || !utilsQuery.Any())
                    {
                        LogMgr.LogError("Erreur au chargement de la liste des utilisateurs : aucun résultat");
                        return false;
                    }

                    // Looks up the user by comparing the configured login with the Initiales
                    // field, with an exact, case-sensitive ==. The first match wins if several
                    // share the same initials.
                    result = utilsQuery.FirstOrDefault(u => u.Initiales == _config.LraUserName);
                     
                    if (result is null)
                    {
                        LogMgr.LogError("Utilisateur non trouvé pour le login  "+_config.LraUserName);
                        return false;
                    }

                    // A user with an empty stored password is accepted whatever password is
                    // configured. Otherwise the stored value must equal the first 10 characters of
                    // the decrypted configured password, ignoring case. For example, a configured
                    // "abcdefghijkl" is compared as "abcdefghij", so a stored "ABCDEFGHIJ"
                    // matches.
                    if (!string.IsNullOrEmpty(result.MotDePasse) && !string.Equals(result.MotDePasse, Trunc(_config.GetLraPassword(), 10), StringComparison.OrdinalIgnoreCase))
                    {
                        LogMgr.LogError("Mot de passe incorrect pour l'utilisateur " + _config.LraUserName);
                        return false;
                    }
                }
                catch (Exception exc)
                {
                    // Failures while reading the user list are logged here with their own message
                    // and end as false, so they never reach the outer catch.
                    LogMgr.LogError(exc, "Une erreur s'est produite dans l'appel à plugin.GetUtilisateurs()");
                    return false;
                }

                if (result is null)
                {
                    return false;
                }

                // The plugin is kept and the trace flag turned off only after the user check
                // passes, then the settings are remembered for the cached path.
                _plugin = plugin;
                // disable debugtrace slow down
                var f_istraceactive = typeof(Ralbenex.Common.LogWinnot.DebugTools).GetField("_isTraceActive", BindingFlags.Static | BindingFlags.NonPublic);
                f_istraceactive.SetValue(null, false);

                IsSessionOpen = true;
                // Stored last, so a failed attempt never replaces the key of the previous
                // successful settings.
                _lastoksettings = cacheKey;
                return true;
            }
            catch (Exception exc)
            {
                // Catches anything else, such as reading configuration or the reflection step, and
                // logs the server and user that failed.
                LogMgr.LogError(exc, $"Impossible d'initialiser le connecteur WINNOT. Erreur à l'ouverture de session pour le serveur {_config.LraUrl} et l'utilisateur {_config.LraUserName}");
                return false;
            }
        }

        /// <summary>
        /// Returns the Crpcen value of the current office parameters as the session description; it
        /// does not depend on OpenSession.
        /// </summary>
        public async Task<string> SessionInfo()
        {
            return Ralbenex.WinNotaires.Data.ParametresEtude.Current.Crpcen;
        }

        /// <summary>
        /// Null-safe prefix: a null string compares as false and is returned unchanged. Shorter
        /// strings are returned as they are, and Trunc("abcdef", 3) gives "abc".
        /// </summary>
        string Trunc(string s, int len) => s?.Length > len ? s.Substring(0, len) : s;


        /// <summary>
        /// Rewrites LraUrl as the host name of the server that holds the data directory, then
        /// always returns true. An unexpected path or registry value shows up as an exception, not
        /// as false.
        /// </summary>
        public bool ForceInitialize()
        {
            // patch user url
            var uri = new Uri(ParametresIni.RepertoireDesDonnees);
            // For a UNC data directory such as \\srv01\donnees, the Uri host "srv01" becomes the
            // LRA URL.
            if(uri.IsUnc)
                _config.LraUrl = uri.Host;
            else if(uri.IsFile && System.Environment.OSVersion.Platform == PlatformID.Win32NT && !string.IsNullOrEmpty(uri.LocalPath))
            {
                // For a local path on Windows, the first character of the path (the drive letter,
                // e.g. 'Z' from Z:\donnees) selects the current user's persistent mapped-drive key
                // Network\Z. This key exists only for drives mapped to a network share.
                var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey($"Network\\{uri.LocalPath.FirstOrDefault().ToString()}");
                try
                {
                    if(key != null)
                    {
                        // The share path stored for the mapped drive is parsed as a Uri and its
                        // host is used. If RemotePath is missing, the null string makes the Uri
                        // constructor throw, and the finally block still disposes the key.
                        var remote = (string)key.GetValue("RemotePath");
                        uri = new Uri(remote);
                        _config.LraUrl = uri.Host;
                    }
                }
                finally
                {
                    if(key != null)
                        key.Dispose();
                }
            }

            return true;
        }

        /// <summary>
        /// Builds a one-line label for the object a grant points to: reference and title for a
        /// dossier, full name for a person, commune and address for a property. It returns null
        /// when nothing matches or the target is of any other kind, and only the first result is
        /// used.
        /// </summary>
        public async Task<string> ResumeObjet(GrantTarget target, string targetObjectId)
        {
            if (target == GrantTarget.Dossier)
            {
                var dossiers = _plugin.GetDossierByIdentifiant(targetObjectId);
                if (dossiers is not null && dossiers.ReturnValue is not null && dossiers.ReturnValue.Any())
                {
                    var dossier = dossiers.ReturnValue.First();
                    return $"{dossier.Reference} {dossier.Intitule}";
                }
            }
            else if (target == GrantTarget.Personne)
            {
                var personnes = _plugin.GetClientByIdentifiant(targetObjectId);
                if (personnes is not null && personnes.ReturnValue is not null && personnes.ReturnValue.Any())
                {
                    var pers = personnes.ReturnValue.First();
                    return pers.NomPrenoms;
                }
            }
            else if (target == GrantTarget.Bien)
            {
                var biens = _plugin.GetImmeubleByIdentifiant(targetObjectId);
                if (biens is not null && biens.ReturnValue is not null && biens.ReturnValue.Any())
                {
                    var bien = biens.ReturnValue.First();
                    return $"{bien.Commune} - {bien.Adresse}";
                }
            }

            return null;
        }

        /// <summary>
        /// Reads the dossier with every optional part left off, so no acts, annexes or documents
        /// are loaded.
        /// </summary>
        public async Task<DossierType> LireDossierAssociations(string id)
        {
            return await LireDossier(id);
        }

        /// <summary>
        /// Turns a plugin result into a list. A stored exception is rethrown with throw
        /// result.Exception, which restarts its stack trace at this line. A null payload becomes an
        /// empty list, so callers can use Any and First checks without null tests.
        /// </summary>
        private List<T> Unpack<T>(GlobalObject<T> result) where T : IBaseObject
        {
            if(result.Exception != null)
                throw result.Exception;
            if(result.ReturnValue is null)
                return new List<T>();
            return result.ReturnValue;
        }

        /// <summary>
        /// Searches acts by reference first and falls back to a search by title only when the
        /// reference search finds nothing, so the two result sets are never mixed.
        /// </summary>
        public async Task<ListePaginee<FicheType>> ChercherActes(string criteria, RequetePaginee pagination)
        {
            // evolution pour eviter les limites de 50 en pagination non gérées
            var collection = Unpack(_plugin.GetActesByReference(criteria, default(EnumSigned), Int32.MaxValue));
            if(collection.Any())
                return new ListePaginee<FicheType>(collection.Skip((pagination.NumeroPage-1)*pagination.TaillePage).Take(pagination.TaillePage).Select(a => new FicheType { id = a.Identifiant, intitule = a.Intitule }), pagination, collection.Count());
            collection = Unpack(_plugin.GetActesByIntitule(criteria, default(EnumSigned), Int32.MaxValue));
            return new ListePaginee<FicheType>(collection.Skip((pagination.NumeroPage-1)*pagination.TaillePage).Take(pagination.TaillePage).Select(a => new FicheType { id = a.Identifiant, intitule = a.Intitule }), pagination, collection.Count());
        }

        /// <summary>
        /// Property search through the plugin, paged in memory like the other searches; the address
        /// serves as the label.
        /// </summary>
        public async Task<ListePaginee<FicheType>> ChercherBiens(string criteria, RequetePaginee pagination)
        {
            var collection = Unpack(_plugin.GetImmeuble(criteria));
            // The business id is the cadastral prefix, section and plan number joined with no
            // separator, e.g. "000" + "AB" + "123" gives "000AB123".
            return new ListePaginee<FicheType>(collection.Skip((pagination.NumeroPage-1)*pagination.TaillePage).Take(pagination.TaillePage).Select(a => new FicheType { id = a.Identifiant, intitule = a.Adresse, identifiantMetier=a.PrefixeCadastral + a.SectionCadastrale + a.NumeroDePlanCadastral } ), pagination, collection.Count());
        }

        /// <summary>
        /// With no criteria or "*", returns the 200 most recently opened dossiers. Otherwise it
        /// returns every dossier whose reference or name contains the text. Both queries go through
        /// the same non-public loader and are paged in memory.
        /// </summary>
        public async Task<ListePaginee<FicheType>> ChercherDossiers(string criteria, RequetePaginee pagination)
        {
            List<Dossier>dossiers;
            if(string.IsNullOrEmpty(criteria) || criteria == "*")
            {
                //Empty criteria -> last 200 records
                var db = new DatabaseCriteria(CriteriaOptimizeMode.DeferredFields, CriteriaFetchOptions.NewObjectNotInPool);
                // DOS_OUV descending with a 200-row cap gives the latest dossiers first; without
                // the cap a blank search would load the whole table.
                db.OrderBy("DOS_OUV", ListSortDirection.Descending);
                db.MaximumFetchRows = 200;
                // The loader taking a DatabaseCriteria is private to Dossiers and is reached by
                // reflection. If it cannot be found, mi is null and Invoke throws; this method
                // does not catch that.
                var mi = typeof(Dossiers).GetMethod("GetDossiers", BindingFlags.Static | BindingFlags.NonPublic);
                dossiers = ((Dossiers)mi.Invoke(null, new object[] { db }))?.ToList();
            }
            else
            {
                var db = new DatabaseCriteria(CriteriaOptimizeMode.DeferredFields, CriteriaFetchOptions.NewObjectNotInPool);
                // Reference contains the text OR name contains the text. This branch sets no row
                // cap, so every match is loaded before paging.
                db.AddFilter("DOS_REF", criteria, CompareMode.Contains);
                db.AddOrFilter("DOS_NOM", criteria, CompareMode.Contains);
                db.OrderBy("DOS_NOM", ListSortDirection.Descending);
                var mi = typeof(Dossiers).GetMethod("GetDossiers", BindingFlags.Static | BindingFlags.NonPublic);
                dossiers = ((Dossiers)mi.Invoke(null, new object[] { db }))?.ToList();
            }

            // A null result from the loader is replaced by an empty list, so the paging below
            // still returns an empty page with a count of 0.
            if (dossiers is null)
                dossiers = new List<Dossier>();
            
            // Each dossier becomes a card keyed by its number. Four "KEY=value" comments carry the
            // notary, clerk, secretary and archive state.
            return new ListePaginee<FicheType>(dossiers.Skip((pagination.NumeroPage-1)*pagination.TaillePage).Take(pagination.TaillePage).Select(a => new FicheType {
                id = a.Num.ToString(), intitule = a.Nom, identifiantMetier = a.Reference, dateCreation = a.Douv,
                commentaires = new List<FicheTypeCommentaires> {
                    new FicheTypeCommentaires { Value = "NOTAIRE=" + a.Notaire },
                    new FicheTypeCommentaires { Value = "CLERC=" + a.Clerc },
                    new FicheTypeCommentaires { Value = "SECRETAIRE=" + a.Sec },
                    new FicheTypeCommentaires { Value =  "ETAT=" + (a.Arch ? "Archivé" : "En cours") }
                } }), pagination, dossiers.Count());
        }
        /// <summary>
        /// Person search. A blank or "*" criteria returns the 200 most recently modified clients.
        /// Otherwise the text is split into surnames and first names for natural persons, and the
        /// whole text is also searched as a legal-person name.
        /// </summary>
        public async Task<ListePaginee<FicheType>> ChercherPersonnes(string criteria, RequetePaginee pagination)
        {
            if (string.IsNullOrEmpty(criteria) || criteria == "*")
            {
                var db = new DatabaseCriteria(CriteriaOptimizeMode.DeferredFields, CriteriaFetchOptions.NewObjectNotInPool);
                // CLIMODIF descending with a 200-row cap lists recently changed clients first
                // without loading the whole client table.
                db.OrderBy("CLIMODIF", ListSortDirection.Descending);
                db.MaximumFetchRows = 200;
                var collection = ClientCollection.GetClients(db);
                return new ListePaginee<FicheType>(
                    collection.Skip((pagination.NumeroPage - 1) * pagination.TaillePage).Take(pagination.TaillePage).Select(f => new FicheType
                    {
                        id = f.Num.ToString(),
                        intitule = f.NomPrenom1Prenom2,
                        identifiantMetier = f.Numero,
                        dateModification = f.DateModification
                    }),
                    pagination,
                    collection.Count());
            }

            // Words written entirely in upper case count as surnames and the others as first
            // names. For example, "DUPONT Jean Marie" gives noms "DUPONT" and prenoms "Jean
            // Marie". A word with no letters, such as "12", equals its upper-case form and goes to
            // noms.
            var noms = string.Join(" ", criteria.Split(' ').Where(str => str == str.ToUpper()));
            var prenoms = string.Join(" ", criteria.Split(' ').Where(str => str != str.ToUpper()));

            var pphy = Unpack(_plugin.GetClient(noms, prenoms, EnumPersonnes.PersonnePhysique));

            // Fallback for lower-case input: when nothing was found and every word went to
            // prenoms, the first word is retried as the surname and the second as the first name.
            // For example, "dupont jean marie" becomes noms "dupont" and prenoms "jean"; any
            // further words are dropped.
            if(!pphy.Any() && string.IsNullOrEmpty(noms) && !string.IsNullOrEmpty(prenoms))
            {
                // prenoms could be misplaced
                noms = prenoms.Split(' ').First();
                prenoms = prenoms.Split(' ').Skip(1).FirstOrDefault();
                pphy = Unpack(_plugin.GetClient(noms, prenoms, EnumPersonnes.PersonnePhysique));
            }

            // Legal persons are searched with the raw criteria as the name, independently of how
            // the words were split above.
            var pmor = Unpack(_plugin.GetClient(criteria, null, EnumPersonnes.PersonneMorale));
            // Both result lists are merged with Union, using the default equality of the returned
            // objects, and sorted by display name before paging.
            var data = pphy.Union(pmor).OrderBy(p => p.NomPrenoms);

            return new ListePaginee<FicheType>(
                data.Skip((pagination.NumeroPage - 1) * pagination.TaillePage).Take(pagination.TaillePage).Select(a => 
                        new FicheType
                        {
                            id = a.Identifiant,
                            intitule = a.NomPrenoms,
                            identifiantMetier = a.Identifiant,
                            commentaires = new List<FicheTypeCommentaires>{
                                new FicheTypeCommentaires { date = DateTime.Now, Value = "Agé(e) de "  + (!a.DateDeNaissance.HasValue ? "non renseigné" : ((int)((DateTime.Now - a.DateDeNaissance.Value).TotalDays/365.242199)).ToString()) +" ans" }
                            }
                        }), 
                pagination, 
                data.Count()
            );
        }

        public Task<string> CreerDossier(DossierType dto)
        {
            throw new NotImplementedException();
        }
        public Task<string> CreerImmeuble(ImmeubleType dto)
        {
            throw new NotImplementedException();
        }

        public Task<string> CreerPersonne(PersonneMoraleType dto)
        {
            throw new NotImplementedException();
        }
        public Task<string> CreerPersonne(PersonnePhysiqueType dto)
        {
            throw new NotImplementedException();
        }
        public Task<string> DelierImmeubleAuDossier(string dossierid, string immeubleid)
        {
            throw new NotImplementedException();
        }
        public Task<string> DelierPersonneAuDossier(string dossierid, string personneid, EnumTypePartie? type = null)
        {
            throw new NotImplementedException();
        }
        public Task<string> DelierPersonneAuDossier(string dossierid, string personneid, EnumRoleIntervenant? role = null)
        {
            throw new NotImplementedException();
        }
        public Task<string> LierImmeubleAuDossier(string dossierid, string immeubleid)
        {
            throw new NotImplementedException();
        }
        public Task<string> LierPersonneAuDossier(string dossierid, string personneid, PartieType partieDto)
        {
            throw new NotImplementedException();
        }
        public Task<string> LierPersonneAuDossier(string dossierid, string personneid, IntervenantType partieDto)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reads a property in two steps: the plugin record gives the cadastre, commune and postal
        /// code, and Bien.GetBien gives the address parts, lots and property type. It returns null
        /// when the plugin finds nothing. Documents are attached only when avecDocuments is true.
        /// </summary>
        public async Task<ImmeubleType> LireBien(string id, bool avecDocuments=false)
        {
            var biens = Unpack(_plugin.GetImmeubleByIdentifiant(id));
            var bien = biens.FirstOrDefault();
            
            if (bien is null)
                return null;

            // The id must parse as a decimal. A non-numeric id that the plugin still resolved
            // would throw a FormatException here.
            var rcbien = Bien.GetBien(decimal.Parse(id));
            List<DocumentSimpleType> documentsBien = null;
            
            if(avecDocuments)
            {
                // Each GED document of the property is wrapped with a parent of kind Immeuble,
                // then mapped with download links under /bien/{id}.
                var parentBien = new Ralbenex.Connecteur.WinNotaires.Plugin.Business.Parent(id, rcbien.Nom, TypeParent.Immeuble, null);
                documentsBien = Ralbenex.WinNotaires.Business.Pieces.Pieces.FromBien(Decimal.Parse(id)).Select(o => Ralbenex.Connecteur.WinNotaires.Plugin.Business.Document.GetDocumentFromDocumentWinnot(o, parentBien)).Select(d => MapDocument(d, id, "bien")).ToList();
            }
            
            // The street-number extension is matched against the enum names, ignoring case. An
            // empty or unknown value leaves complementVoieParsed false, and the extension is then
            // set to Inconnu.
            var complementVoieParsed = Enum.TryParse(rcbien.AdressePrincipale.VoieExtension, true, out BRINETRO.Interop.Domain.norm02.EnumComplementNumeroVoie complementVoie);

            // In the address, Items and ItemsElementName are parallel arrays, the XML choice
            // pattern: index 0 holds the country name tagged codePaysNom, and index 1 holds its
            // code tagged codePaysCodeInsee. Each lot maps its nature to an appartement, garage or
            // local-activité item, and any other nature becomes a maison. Its floor list is left
            // null when Etage is null.
            var r = new ImmeubleType
            {
                id = bien.Identifiant,
                intitule = bien.Commune + " : " + bien.Adresse,
                identifiantMetier = rcbien.NumeroBien.ToString(),
                localisation = new LocalisationType
                {
                    cadastre = new List<CadastreType> {
                        new CadastreType { numeroPlan = bien.NumeroDePlanCadastral, prefixeSection = bien.PrefixeCadastral, section = bien.SectionCadastrale, localite = bien.Commune }
                    },
                    adresse = new AdresseType
                    {
                        type = "DOMICILE", localite = _cog.CommuneFromCode(rcbien.CodeCommune)?.NomComplet, codeCommunePostal = bien.CodePostal, codeCommuneInsee = rcbien.CodeCommune,
                        complementAdresse1 = rcbien.AdressePrincipale.Ligne1,
                        complementAdresse2 = rcbien.AdressePrincipale.Ligne2,
                        Item = new AdresseTypeVoie
                        {
                            numero = rcbien.AdressePrincipale.VoieNumero,
                            extensionNumero = complementVoieParsed ? complementVoie : BRINETRO.Interop.Domain.norm02.EnumComplementNumeroVoie.Inconnu, typeVoie = rcbien.AdressePrincipale.VoieType, voie = rcbien.AdressePrincipale.VoieNom
                        },
                        Items = new[]{
                            rcbien.AdressePrincipale.Pays,
                            _cog.PaysCodeInseeFromName(rcbien.AdressePrincipale.Pays)
                        },
                        ItemsElementName = new ItemsChoiceType[] {
                            ItemsChoiceType.codePaysNom,
                            ItemsChoiceType.codePaysCodeInsee
                        }
                    }
                },
                lot = rcbien.LotsActifs.Select(l =>
                        new LotType
                        {
                            numero = l.Numero,
                            description = l.Description,
                            quotesparts = new List<QuotepartType> {
                                new QuotepartType { nature = "Générale", quantite = l.QuotePartGeneraleString },
                                new QuotepartType { nature = "Autre", quantite = l.QuotePartParticuliereString }
                            },
                            situation = new LotTypeSituation
                            {
                                adresse = new AdresseType
                                {
                                    localite = _cog.CommuneNomOfficiel(l.AdressePrincipaleVille, l.CodePostal), codeCommunePostal = l.CodePostal,
                                    codeCommuneInsee = _cog.CommuneCodeInsee(l.AdressePrincipaleVille, l.CodePostal),
                                    complementAdresse1 = l.AdressePrincipaleAdresse
                                },
                                batiment = l.NomBatiment,
                                entree = l.Escalier,
                                etage = l.Etage == null ? null : new List<string> { l.Etage }
                            },
                            assise = new AssiseType
                            {
                                cadastre = l.Cadastres?.Select(c => new ElementReferenceType { @ref = c.Id.ToString() })?.ToList(),
                                volume = l.EDDVolumes?.Select(v => new ElementReferenceType { @ref = v.Id.ToString() })?.ToList()
                            },
                            Item = l.NatureEnum switch
                            {
                                NatureLotRcpWinnot.Appartement => new BienAppartementType(),
                                NatureLotRcpWinnot.Garage => new BienGarageType(),
                                NatureLotRcpWinnot.LocalCommercial => new BienLocalActiviteType(),
                                _ => new BienMaisonType()
                            }
                        }
                    ).ToList(),
                copropriete = rcbien.TypeBien == TypeBien.Copropriete ? new CoproprieteType { } : null,
                lotissement = rcbien.TypeBien == TypeBien.Lotissement ? new LotissementType { } : null,
                document = documentsBien
            };

            // A real lieu-dit replaces the street-number/street item of the address with a plain
            // string. The literal "lieudit" is treated as empty.
            if (!string.IsNullOrEmpty(bien.LieuDit) && bien.LieuDit != "lieudit")
                r.localisation.adresse.Item = bien.LieuDit;

            return r;
        }

        /// <summary>
        /// Finds the document by its unique id alone; bienid is only used to build the download
        /// URI.
        /// </summary>
        public async Task<DocumentSimpleType> LireBienDocument(string bienid, string documentid)
        {
            var piece = Piece.GetPieceFromUniqueId(documentid);
            return MapPiece(piece, bienid, "bien");
        }
        
        /// <summary>
        /// Reads a dossier with its parties and properties, and optionally its acts and annexes. It
        /// returns null when the number matches no dossier. The id must parse as a decimal.
        /// </summary>
        public async Task<DossierType> LireDossier(string id, bool avecAnnexes=false, bool avecActes=false, bool avecFinance=false)
        {
            var dossier = ZalsaRen.WinNotaires.Business.Dossier.GetDossier(decimal.Parse(id));
            if (dossier is null)
                return null;

            // A dossier with any password is refused with a DeniedException instead of being
            // returned in part.
            if(!String.IsNullOrEmpty(dossier.MotDePasse))
                throw new DeniedException("Ce dossier est protégé par un mot de passe, et l'interop ne permet pas d'y accéder.");

            var fold = new DossierType
            {
                id = dossier.Num.ToString(),
                intitule = dossier.Nom,
                identifiantMetier = dossier.Reference
            };

            // Every client of the dossier becomes a party that refers to the person by number and
            // full name, with no role set.
            var clients = ClientCollection.FromDossier(decimal.Parse(id));
            if(clients is not null)
            {
                fold.parties.AddRange(clients.Select(c => new PartieType { personne = new ElementReferenceType { @ref = c.Id.ToString(), intitule = c.NomPrenom1Prenom2 } }));
            }

            var biensDossier = BiensActe.GetBiensDossier(decimal.Parse(id));
            // The dossier's act properties are grouped by property id, so a property linked
            // through several acts is listed once.
            var biens = biensDossier.GroupBy(b => b.Id).Select(b => (Id: b.Key, b));
            if (biens is not null)
            {
                fold.biens = new List<BienMutationType>();
                foreach(var bien in biens)
                {
                    fold.biens.Add( new BienMutationType { @ref = bien.Id.ToString() });
                }
            }

            Actes actes = null;

            // Acts are loaded only on request, and the same collection is reused below for their
            // annexes.
            if(avecActes)
            {
                actes = Actes.FromDossier(decimal.Parse(id), true);
                fold.documentActe = actes.Select(a => MapActe(a)).ToList();
            }

            // Annexes of acts are included only when avecActes is also true, because actes stays
            // null otherwise and only the dossier-level documents are collected.
            if(avecAnnexes)
            {
                var docs = CustomGetDocsOfFolder(decimal.Parse(id), actes, dossier);
                fold.document = docs.Select(a => MapDocument(a, id, "dossier")).ToList();
            }
            return fold;
        }

        /// <summary>
        /// Gathers the dossier's own documents, then the documents of each act, dropping any act
        /// document whose Identifiant is already in the list. Any failure is logged and the
        /// documents gathered so far are returned, so the caller never sees an exception from this
        /// method.
        /// </summary>
        public List<IGenericDocument> CustomGetDocsOfFolder(decimal dossierIdDecimal, Actes actes, Dossier dossier)
        {
            var retGenericDocuments = new List<IGenericDocument>();

            try
            {
                // Parent of kind Dossier with an empty label; it is also the parent of every act
                // parent built below.
                Ralbenex.Connecteur.WinNotaires.Plugin.Business.Parent parentDossier = new Ralbenex.Connecteur.WinNotaires.Plugin.Business.Parent(dossierIdDecimal.ToString(), "", TypeParent.Dossier, null);
                retGenericDocuments.AddRange(CustomPiecesFromDossier(dossierIdDecimal, dossier).Select(o => Ralbenex.Connecteur.WinNotaires.Plugin.Business.Document.GetDocumentFromDocumentWinnot(o, parentDossier)));
                
                if(actes is not null)
                {
                    // Acts are read in parallel. The order in which act documents are appended
                    // therefore varies between calls, and an exception in any act ends the loop
                    // through the catch below.
                    Parallel.ForEach(actes, (item) =>
                    {
                        Ralbenex.Connecteur.WinNotaires.Plugin.Business.Parent parentActe = new Ralbenex.Connecteur.WinNotaires.Plugin.Business.Parent(item.Num.ToString(), item.DocumentDisplayName, TypeParent.Acte, parentDossier);
                        var docsInActe = Ralbenex.WinNotaires.Business.Pieces.Pieces.FromActe(item).Select(o => Ralbenex.Connecteur.WinNotaires.Plugin.Business.Document.GetDocumentFromDocumentWinnot(o, parentActe)).ToList();
                        // The shared list is locked for both the duplicate check and the append.
                        // The id dictionary is rebuilt from the whole list on each act, so
                        // duplicates within a single act's own batch are not removed.
                        lock (retGenericDocuments)
                        {
                            Dictionary<string, IGenericDocument> dic = retGenericDocuments.GroupBy(k => k.Identifiant).ToDictionary(k => k.Key, k => k.First());
                            if (docsInActe.Any())
                                retGenericDocuments.AddRange(docsInActe.Where(a => !dic.ContainsKey(a.Identifiant)));
                        }
                    });
                }
            }
            catch (Exception exc)
            {
                 LogMgr.LogError(exc, "Erreur lors de la récupération des documents d'un dossier");
            }

            return retGenericDocuments;
        }

        /// <summary>
        /// Builds the dossier's pieces from four sources in a fixed order: GED documents, mail
        /// attachments, AAE documents, then the dossier's own pieces. Each source has its own try,
        /// so a failing source is logged as a warning and the others still contribute.
        /// </summary>
        private List<Piece> CustomPiecesFromDossier(decimal dossierid, Dossier dossier)
        {
            var retPieces = new List<Piece>();

            // 1 : GED Documents
            IEnumerable<IWinnotDocumentContainer> gedDocuments;
            try
            {
                // A null document, a null conversion or a conversion that throws is skipped. Only
                // the throwing case is logged, with the document's type and name.
                gedDocuments = Piece.GetGedDocumentsFromDossier(dossierid);

                // Pour chaque document on crée une pièce directement
                foreach (var doc in gedDocuments)
                {
                    if (doc == null)
                    {
                        continue;
                    }
                    try
                    {
                        var tempPiece = doc.ToPiece(EnumPieceSource.Ged);
                        if (tempPiece == null)
                        {
                            continue;
                        }
                        retPieces.Add(tempPiece);
                    }
                    catch (Exception exc)
                    {
                        LogMgr.LogError(exc, $"Erreur partielle a la lecture du GetGedDocumentsFromDossier {doc.DocumentType} {doc.DocumentDisplayName}");
                    }
                }
            }
            catch (Exception exc)
            {
                LogMgr.LogWarning(exc, $"Erreur partielle a la récupération des pieces du dossier {dossierid}");
            }

            // 2 : GetListesDesMessageFromNumeroDossier
            List<MessagePiece> pieces;
            try {
                // Collects every attachment of every message filed on the dossier. An attachment
                // whose conversion throws is logged and left out, and a null conversion is skipped
                // silently.
                pieces = Ralbenex.WinNotaires.Mail.Data.MessageCollection.GetListeDesMessageFromNumeroDossier(dossierid).SelectMany(o => o.MessagesPieces.OfType<MessagePiece>()).ToList();
                foreach(var x in pieces.ToPieces())
                {
                    if(x == null)
                        continue;
                    try {
                        var piece = x.ToPiece(EnumPieceType.MailPJ, EnumPieceSource.ActiviteDossier);
                        if (piece == null)
                            continue;
                        retPieces.Add(x);
                    } catch (Exception exc) {
                        LogMgr.LogError(exc, $"Erreur partielle a la lecture du GetListeDesMessageFromNumeroDossier {x.DocumentType} {x.DocumentDisplayName}");
                    }
                }
            } catch (Exception exc) { 
                LogMgr.LogWarning(exc, $"Erreur partielle a la récupération des GetListeDesMessageFromNumeroDossier du dossier {dossierid}");
            }

            // 3 : AaseDocsFactory
            AaseDocs aaseDocuments;
            try {
                // AAE documents are added as they come, without a duplicate check against the
                // earlier sources.
                aaseDocuments = AaseDocsFactory.GetFromDossier(dossierid);
                foreach(var x in aaseDocuments.ToPieces())
                    if (x != null)
                        retPieces.Add(x);
            } catch (Exception exc) {
                LogMgr.LogWarning(exc, $"Erreur partielle a la récupération des AaseDocsFactory.GetFromDossier du dossier {dossierid}");
            }

        #region IN its own docs
            try {
                // The dossier's own pieces come last. One is skipped when an earlier piece with a
                // non-null WinnotDocNum has the same unique id.
                var winnotDocuments = Pieces.FromDossier(dossier);
                foreach (var itemPieceWinnotDocument in winnotDocuments)
                {
                    if(itemPieceWinnotDocument is null)
                        continue;

                    if(retPieces.Exists(p => p.WinnotDocNum != null && p.GetUniqueId() == itemPieceWinnotDocument.GetUniqueId()))
                        continue;

                    retPieces.Add(itemPieceWinnotDocument);
                }
            }
            catch (Exception exc) { 
                LogMgr.LogWarning(exc, $"Erreur partielle a la récupération des  Pieces.FromDossier du dossier {dossierid}");
            }
            #endregion
            return retPieces;
        }

        /// <summary>
        /// True only for a Document whose code is AaseMicenActe or MicenAaseSsp and whose document
        /// number resolves to an AAE or AAE-SSP record. Every other case, including a failed
        /// lookup, gives false.
        /// </summary>
        private bool IsMicenTeleActe(DocaAct docaAct)
        {
            if (docaAct.DocumentType == WinnotDocumentType.Document)
            {
                switch (docaAct.CodeDocument)
                {
                    case CodeDocument.AaseMicenActe:
                        if (AaseBase.GetAaseFromDocNum(docaAct.Num) != null)
                        {
                            return true;
                        }
                        break;
                    case CodeDocument.MicenAaseSsp:
                        if (AaseSsp.GetAaseSspFromDocNum(docaAct.Num) != null)
                        {
                            return true;
                        }
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Marks a Micen-coded entry, of either code, that has no matching AAE record. These
        /// entries are sent to the second pass of ToPieces.
        /// </summary>
        private bool IsMicenNonTeleacte(DocaAct docaAct)
        {
            if (docaAct.CodeDocument == CodeDocument.AaseMicenActe || docaAct.CodeDocument == CodeDocument.MicenAaseSsp)
                return !IsMicenTeleActe(docaAct);
            return false;
        }

        /// <summary>
        /// Rules that make an entry convertible to pieces: it must be a Document, not a draft act,
        /// not a refused requisition and not a Micen teleacte. A requisition whose record cannot be
        /// found is still accepted.
        /// </summary>
        private bool CanBeConvertedToPiece(DocaAct docaAct)
        {
            if (docaAct.CodeDocument == CodeDocument.BrouillonActe)
                return false;

            if (docaAct.DocumentType != WinnotDocumentType.Document)
                return false;

            if (docaAct.CodeDocument == CodeDocument.Requisitions)
            {
                var currentRequis = Requis.GetRequisFromDocNum(docaAct.Num);
                if (currentRequis != null)
                {
                    if (currentRequis.EtatRequis == EtatRequis.Refusee)
                    {
                        return false;
                    }
                }
            }

            if (IsMicenTeleActe(docaAct))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Lazy iterator: nothing is read until the caller enumerates. The first pass converts each
        /// eligible Document entry by itself. The second pass hands the non-Document entries and
        /// the Micen non-teleactes to the generic converter, with source ActiviteDossier.
        /// </summary>
        public IEnumerable<Piece> ToPieces(DocaActCollection docaActCollection)
        {
            var docaActsFiltered = docaActCollection.ToList();
            foreach (var docaAct in docaActsFiltered.Where(wDA => (wDA.DocumentType == WinnotDocumentType.Document) && CanBeConvertedToPiece(wDA)))
            {
                List<Piece> pieces = null;
                try
                {
                    // An entry whose conversion throws yields nothing and does not stop the
                    // enumeration of the others.
                    pieces = docaAct.ToPieces();
                }
                catch (Exception) { }
                if (pieces != null)
                {
                    foreach (var piece in pieces)
                    {
                        if (piece != null)
                        {
                            yield return piece;
                        }
                    }
                }
                pieces = null;
            }

            foreach (var piece in docaActsFiltered.Where(wDA => ((wDA.DocumentType != WinnotDocumentType.Document) || IsMicenNonTeleacte(wDA))).Cast<IWinnotDocumentContainer>().ToPieces(EnumPieceSource.ActiviteDossier))
            {
                if (piece != null)
                {
                    yield return piece;
                }
            }
        }

        private void MapIntervenant(Client client)
        {
            var r = new IntervenantType
            {
                id = client.Id.ToString(),
                intitule = client.DisplayName,
                identifiantMetier = client.Numero,
                dateModification = client.DateModification,
                contact = new List<ContactType> { MapContact(client) }
            };
        }

        /// <summary>
        /// First names are numbered from 1 in order: Prenom "Jean" with other names "Paul" and
        /// "Marie" gives 1 Jean, 2 Paul, 3 Marie. If Prenom is empty, the other names start at 1.
        /// </summary>
        PersonnePhysiqueTypeEtatCivil MapEtatCivil(Client client)
        {
            var prenoms = new List<PersonnePhysiqueTypeEtatCivilPrenom>();
            if(!string.IsNullOrEmpty(client.Prenom))
                prenoms.Add(new PersonnePhysiqueTypeEtatCivilPrenom { numero = "1", Value = client.Prenom });

            foreach(var autreprenom in client.AutresPrenoms)
                prenoms.Add(new PersonnePhysiqueTypeEtatCivilPrenom { numero = (prenoms.Count+1).ToString(), Value = autreprenom });

            // The surname fills both nom and nomUsage. A date equal to DateTime.MinValue means no
            // birth or death date, and the element is left null.
            return new PersonnePhysiqueTypeEtatCivil
            {
                prenom = prenoms,
                nom = client.Nom,
                nomUsage = client.Nom,
                civilite = client.IsHomme ? EnumCivilite.M : EnumCivilite.Mme,
                codeNationalite = _cog.PaysCodeInseeFromName(client.NationaliteOuNumeroSIREN),
                codePaysNaissance = _cog.PaysCodeInseeFromName(client.PaysNaissance),
                codeCommuneNaissanceInsee = _cog.CommuneCodeInsee(client.LieuNaissance, client.CodePostalNaissance),
                libelleCommuneNaissance = _cog.CommuneNomOfficiel(client.LieuNaissance, client.CodePostalNaissance),
                dateNaissance = (client.DateNaissance == DateTime.MinValue ? null : new DateAvecPrecisionType {
                    precision = EnumPrecisionDate.Jour, Value = client.DateNaissance
                }),
                libelleCommuneDeces = _cog.CommuneNomOfficiel(client.LieuDeces, client.CodePostalDeces),
                codeCommuneDecesInsee = _cog.CommuneCodeInsee(client.LieuDeces, client.CodePostalDeces),
                dateDeces = (client.DateDeces == DateTime.MinValue ? null : new DateAvecPrecisionType {
                    precision = EnumPrecisionDate.Jour, Value = client.DateDeces
                })
                
            };
        }
        /// <summary>
        /// Builds the single contact of a client. Telex is sent as the personal email and Email2 as
        /// the professional one. Home, work, mobile and fax numbers are added only when filled in.
        /// The one address is typed DOMICILE.
        /// </summary>
        ContactType MapContact(Client client)
        {
            var emails = new List<ContactTypeEmail>();
            if(!string.IsNullOrEmpty(client.Telex)) emails.Add(new ContactTypeEmail { type = "PERSO", Value = client.Telex });
            if(!string.IsNullOrEmpty(client.Email2)) emails.Add(new ContactTypeEmail { type = "PRO", Value = client.Email2 });

            var telephones = new List<ContactTypeTelephone>();
            if(!string.IsNullOrEmpty(client.TelephoneDomicile)) telephones.Add(new ContactTypeTelephone { type = "FIXE", Value = client.TelephoneDomicile });
            if(!string.IsNullOrEmpty(client.TelephoneProfessionnel)) telephones.Add(new ContactTypeTelephone { type = "PRO", Value = client.TelephoneProfessionnel });
            if(!string.IsNullOrEmpty(client.Port)) telephones.Add(new ContactTypeTelephone { type = "MOBILE", Value = client.Port });
            if(!string.IsNullOrEmpty(client.Fax)) telephones.Add(new ContactTypeTelephone { type = "FAX", Value = client.Fax });

            // An empty email or phone list is replaced by null, so the element is left out rather
            // than written empty.
            return new ContactType
            {
                prenom = client.Prenom,
                nom = client.Nom,
                civilite = client.IsHomme ? EnumCivilite.M : EnumCivilite.Mme,
                email = emails.Any() ? emails : null,
                telephone = telephones.Any() ? telephones : null,
                fonction = client.Profession,
                adresse = new List<AdresseType>
                {
                    new AdresseType {
                        type = "DOMICILE",
                        localite = _cog.CommuneNomOfficiel(client.Ville, client.CodePostal),
                        codeCommunePostal = client.CodePostal,
                        codeCommuneInsee = _cog.CommuneCodeInsee(client.Ville, client.CodePostal),
                        Item = ParseAdresse1(client.Adresse1),
                        complementAdresse1 = client.Adresse2,
                        Items = new[]{
                            client.Pays,
                            _cog.PaysCodeInseeFromName(client.Pays)
                        },
                        ItemsElementName = new ItemsChoiceType[] {
                            ItemsChoiceType.codePaysNom,
                            ItemsChoiceType.codePaysCodeInsee
                        }

                    }
                }
            };
        }
        /// <summary>
        /// Splits the first address line into number, extension, street type and street name. It
        /// returns null for a blank line.
        /// </summary>
        public AdresseTypeVoie ParseAdresse1(string adr1)
        {
            if(String.IsNullOrWhiteSpace(adr1))
                return null;

            var adresseVoie = new AdresseTypeVoie();
            var splitted = adr1.Split(new[]{' '}, StringSplitOptions.RemoveEmptyEntries);

            if(splitted.Length == 0) return null;

            // Numbers and extension names are consumed until the first other word. That word
            // becomes the street type, and the loop stops with i pointing at it. For example, "12
            // rue de la Paix" gives numero "12", typeVoie "rue" and voie "de la Paix", provided
            // "rue" is not an enum name.
            var i = 0;
            for(; i<splitted.Length ; i++)
            {
                // int.TryParse normalises the number, so "012" becomes "12". A later numeric word
                // replaces an earlier one.
                if(int.TryParse(splitted[i], out int nbr))
                {
                    adresseVoie.numero = nbr.ToString();
                    continue;
                }

                if(Enum.TryParse(splitted[i], true, out BRINETRO.Interop.Domain.norm02.EnumComplementNumeroVoie ecnv))
                {
                    adresseVoie.extensionNumero = ecnv;
                    continue;
                }
                
                adresseVoie.extensionNumero = BRINETRO.Interop.Domain.norm02.EnumComplementNumeroVoie.Inconnu;

                if(adresseVoie.typeVoie is null)
                {
                    adresseVoie.typeVoie = splitted[i];
                    break;
                }
                else continue;
            }

            // Everything after the street-type word becomes the street name. If every word was a
            // number or extension, i equals the word count, voie is "" and typeVoie stays null.
            adresseVoie.voie = string.Join(" ", splitted.Skip(i+1));

            return adresseVoie;
        }

        /// <summary>
        /// Maps a plugin document. The nature comes from its TypeDocument, with any value not
        /// listed becoming "Autre". The download URI follows
        /// /interop/1.0/telecharger/{parentnature}/{parentid}/document/{id}.
        /// </summary>
        DocumentSimpleType MapDocument(IGenericDocument a, string parentid, string parentnature)
        {
            var r = new DocumentSimpleType
            {
                id = a.Identifiant,
                intitule = a.Intitule,
                nature = new List<string> {
                    a.TypeDocument switch {
                        TypeDocument.Courrier => "Courrier",
                        TypeDocument.Acte => "Acte",
                        TypeDocument.Formulaire => "Formulaire",
                        TypeDocument.Micen => "Micen",
                        _ => "Autre"
                    }
                },
                fichier = new List<FichierType> {
                    new FichierType {
                        // The MIME type is looked up from the extension of the title, and the file
                        // name is the title passed through GetSafeFilename.
                        mimeType = HeyRed.Mime.MimeTypesMap.GetMimeType(a.Intitule),
                        nomFichier = FileHelper.GetSafeFilename(a.Intitule),
                        uri = $"/interop/1.0/telecharger/{parentnature}/{parentid}/document/{a.Identifiant}"
                    }
                }
            };

            return r;
        }
        /// <summary>
        /// Maps an act as a single Minute version with a Word download link of type projet. It
        /// returns null for a null act.
        /// </summary>
        public DocumentActeType MapActe(Acte a)
        {
            if (a is null) return null;
            var atype = new DocumentActeType
            {
                id = a.Num.ToString(),
                intitule = a.Nom1,
                version = new List<DocumentActeTypeVersion>
                {
                    new DocumentActeTypeVersion
                    {
                        fichier = new List<FichierType> {
                            new FichierType {
                                // The MIME type is taken from a fixed .doc file name, so every act
                                // gets the same Word type whatever its title; the file name is the
                                // act's Nom1 plus ".doc".
                                mimeType = HeyRed.Mime.MimeTypesMap.GetMimeType("test.doc"),
                                nomFichier = FileHelper.GetSafeFilename($"{a.Nom1}.doc"),
                                uri = $"/interop/1.0/telecharger/dossier/{a.Dosnum}/acte/{a.Num}?type=projet"
                            }
                        },
                        type = EnumTypeVersionDocument.Minute,
                        dateActe = a.Dats == DateTime.MinValue ? null : new DateAvecPrecisionType
                        {
                            precision = EnumPrecisionDate.Autre,
                            Value = a.Dats
                        },
                        referenceDossier = new ElementReferenceType
                        {
                            @ref = a.Dosnum.ToString()
                        }
                    }
                }
            };

            return atype;
        }
        /// <summary>
        /// Looks the act up by number only; dossierid is not used. First() throws when no act has
        /// that number.
        /// </summary>
        public async Task<DocumentActeType> LireDossierActe(string dossierid, string acteid)
        {
            var actes = Actes.GetFromNumList(new[]{Decimal.Parse(acteid)});
            
            return MapActe(actes.First());
        }
        
        /// <summary>
        /// An act annex is read like any dossier document, found by documentid only.
        /// </summary>
        public async Task<DocumentSimpleType> LireDossierActeAnnexe(string dossierid, string acteid, string documentid)
        {
            return await LireDossierDocument(dossierid, documentid);
        }
        
        /// <summary>
        /// Returns null when no piece has this unique id; download links are built under
        /// /dossier/{dossierid}.
        /// </summary>
        public async Task<DocumentSimpleType> LireDossierDocument(string dossierid, string documentid, string nature=null)
        {
            var piece = Piece.GetPieceFromUniqueId(documentid);

            if (piece is null)
                return null;

            return MapPiece(piece, dossierid, "dossier");
        }

        /// <summary>
        /// Builds a document card from a piece. The piece's unique id serves both as the id and in
        /// the download URI. A missing modification date becomes default(DateTime).
        /// </summary>
        static DocumentSimpleType MapPiece(Piece piece, string sourceId, string sourceNature)
        {
            var r = new DocumentSimpleType
                {
                    id = piece.GetUniqueId(),
                    dateCreation = piece.DateCreation,
                    dateModification = piece.DateModification ?? default,
                    intitule = piece.DocumentFilename,
                    nature = new List<string> {
                        piece.DocumentCategory
                    },
                    fichier = new List<FichierType> {
                        new FichierType {
                            nomFichier = piece.DocumentFilename,
                            uri =$"/interop/1.0/telecharger/{sourceNature}/{sourceId}/document/{piece.GetUniqueId()}",
                            mimeType = HeyRed.Mime.MimeTypesMap.GetMimeType(piece.DocumentFilename)
                        }
                    }
                };

            return r;
        }

        /// <summary>
        /// Reads a client as a natural person when it is a PP or a PP contact, as a legal person
        /// when it is a PM or a PM contact, and otherwise still as a legal person with fewer
        /// fields. It returns null for an unknown number, and the id must parse as a decimal.
        /// </summary>
        public async Task<FicheType> LirePersonne(string id, bool avecDocuments = false)
        {
            var query = Client.GetClient(decimal.Parse(id));
            if (query is null)
                return null;

            // Documents are loaded only on request and linked under /personne/{id}; otherwise the
            // list is null.
            var documents = avecDocuments ? Ralbenex.WinNotaires.Business.Pieces.Pieces.FromClient(decimal.Parse(id)).Select(p => MapPiece(p, id, "personne")).ToList() : null;
            
            if(query.IsPP() || query.IsContactPP())
            {
                // The marital record is optional. Without it, situationsMatrimoniales is null and
                // the regime-change block below is skipped.
                var evce = query.FicheSituationMatrimoniale;
                // The socio-professional category is mapped by its key. Several keys share the
                // same target, and a null category or any key not listed becomes
                // PasEncoreRenseigne. Each marital situation refers to the spouse by number, uses
                // "Monsieur" in Qualite to choose M over Mme, and keeps only the spouse's first
                // Prenom.
                var pp = new PersonnePhysiqueType
                {
                    id = id,
                    identifiantMetier = query.Numero,
                    dateModification = query.DateModification,
                    intitule = query.DisplayName,
                    contact = new List<ContactType> {
                        MapContact(query)
                    },
                    etatCivil = MapEtatCivil(query),
                    situation = new PersonnePhysiqueTypeSituation
                    {
                        profession = query.Profession,
                        categorieSocioProfessionnelle = query.CategorieSocioProfesionnelle == null   ? EnumProfession.PasEncoreRenseigne :
                                                        query.CategorieSocioProfesionnelle.Pk == 10  ? EnumProfession.PasEncoreRenseigne : 
                                                        query.CategorieSocioProfesionnelle.Pk == 21  ? EnumProfession.AvocatEtConseillerJuridique :
                                                        query.CategorieSocioProfesionnelle.Pk == 22  ? EnumProfession.Agriculteur :
                                                        query.CategorieSocioProfesionnelle.Pk == 23  ? EnumProfession.MagistratEtAssimile :
                                                        query.CategorieSocioProfesionnelle.Pk == 31  ? EnumProfession.ChefDEntrepriseDeMoinsDe10Salaries :
                                                        query.CategorieSocioProfesionnelle.Pk == 33  ? EnumProfession.EmployeATempsPartiel :
                                                        query.CategorieSocioProfesionnelle.Pk == 34  ? EnumProfession.EmployeAuxer :
                                                        query.CategorieSocioProfesionnelle.Pk == 35  ? EnumProfession.EmployeDeUneAgenceImmobiliere :
                                                        query.CategorieSocioProfesionnelle.Pk == 37  ? EnumProfession.EmployeMunicipalTitulaire :
                                                        query.CategorieSocioProfesionnelle.Pk == 38  ? EnumProfession.EmployeNonTitulaire :
                                                        query.CategorieSocioProfesionnelle.Pk == 42  ? EnumProfession.Etudiant :
                                                        query.CategorieSocioProfesionnelle.Pk == 43  ? EnumProfession.SousOfficier :
                                                        query.CategorieSocioProfesionnelle.Pk == 44  ? EnumProfession.FINContrat :
                                                        query.CategorieSocioProfesionnelle.Pk == 45  ? EnumProfession.FINMissionCDITrempEntrepriseDeTravailLTemp :
                                                        query.CategorieSocioProfesionnelle.Pk == 46  ? EnumProfession.FINMissionCDITrempEntrepriseDeTravailLTemp :
                                                        query.CategorieSocioProfesionnelle.Pk == 47  ? EnumProfession.FINMissionCDITrempEntrepriseDeTravailLTemp :
                                                        query.CategorieSocioProfesionnelle.Pk == 48  ? EnumProfession.FINMissionCDITrempEntrepriseDeTravailLTemp :
                                                        query.CategorieSocioProfesionnelle.Pk == 50  ? EnumProfession.FINMissionCDITrempEntrepriseDeTravailLTemp :
                                                        query.CategorieSocioProfesionnelle.Pk == 51  ? EnumProfession.ConjointCollaborateur :
                                                        query.CategorieSocioProfesionnelle.Pk == 54  ? EnumProfession.OuvriersQualifieDeLaManutention :
                                                        query.CategorieSocioProfesionnelle.Pk == 55  ? EnumProfession.OuvriersQualifieDeLaMaintenance :
                                                        query.CategorieSocioProfesionnelle.Pk == 56  ? EnumProfession.OuvriersQualifieDeLaManutention :
                                                        query.CategorieSocioProfesionnelle.Pk == 60  ? EnumProfession.Policier :
                                                        query.CategorieSocioProfesionnelle.Pk == 70  ? EnumProfession.Retraite :
                                                        query.CategorieSocioProfesionnelle.Pk == 80  ? EnumProfession.SansProfession :
                                                        EnumProfession.PasEncoreRenseigne
                    },
                    situationsMatrimoniales = evce is null ? null : new PersonnePhysiqueTypeSituationsMatrimoniales
                    {
                        Items = new List<SituationMatrimonialeType>{
                            evce.Situation switch {
                                TypeEvenementEtatCivil.Divorce => new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeDivorce {
                                    type = EnumSituationMatrimoniale.Divorce,
                                    dateDivorce = new DateAvecPrecisionType { precision = EnumPrecisionDate.Jour, Value = evce.DateEvenement },
                                    conjoint = new LienPersonneType {
                                        personnePhysique = new ElementReferenceType { @ref = ((Client)evce.ClientConjoint).Num.ToString() },
                                        civilite = ((Client)evce.ClientConjoint).Qualite == "Monsieur" ? EnumCivilite.M : EnumCivilite.Mme,
                                        nom = ((Client)evce.ClientConjoint).Nom,
                                        prenom = new List<LienPersonneTypePrenom> { new LienPersonneTypePrenom {
                                            numero = "1", Value = ((Client)evce.ClientConjoint).Prenom
                                        }}
                                    },
                                    debut = new() { precision = EnumPrecisionDate.Jour, Value = evce.DateEvenement },
                                    lieuDivorce = new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeDivorceLieuDivorce { detailLieuDivorce = _cog.CommuneNomOfficiel(evce.LieuDivorceOuPacs, evce.CodePostalDivorceOuPacs), type = evce.TypeDivorce == TypeDIVORCE.Consentement ? EnumLieuDivorce.PasTribunalAmiable : EnumLieuDivorce.Tribunal }
                                },
                                TypeEvenementEtatCivil.PACS => new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialePacs {
                                    type = EnumSituationMatrimoniale.Pacse,
                                    datePacs = new DateAvecPrecisionType { precision = EnumPrecisionDate.Jour, Value = evce.DateEvenement },
                                    conjoint = new LienPersonneType {
                                        personnePhysique = new ElementReferenceType { @ref = ((Client)evce.ClientConjoint).Num.ToString() },
                                        civilite = ((Client)evce.ClientConjoint).Qualite == "Monsieur" ? EnumCivilite.M : EnumCivilite.Mme,
                                        nom = ((Client)evce.ClientConjoint).Nom,
                                        prenom = new List<LienPersonneTypePrenom> { new LienPersonneTypePrenom {
                                            numero = "1", Value = ((Client)evce.ClientConjoint).Prenom
                                        }}
                                    },
                                    debut = new() { precision = EnumPrecisionDate.Jour, Value = evce.DateEvenement },
                                    lieu = new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialePacsLieu { detailLieuPacs = _cog.CommuneNomOfficiel(evce.LieuDivorceOuPacs, evce.CodePostalDivorceOuPacs), type = evce.TypePacs == TypePACS.Authentique ? EnumLieuPacs.Notaire : EnumLieuPacs.Mairie }
                                },
                                TypeEvenementEtatCivil.Mariage or TypeEvenementEtatCivil.InstanceDivorce => new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeMarie {
                                    type = EnumSituationMatrimoniale.Marie,
                                    dateMariage = new DateAvecPrecisionType { precision = EnumPrecisionDate.Jour, Value = evce.DateEvenement },
                                    conjoint = new LienPersonneType {
                                        personnePhysique = new ElementReferenceType { @ref = ((Client)evce.ClientConjoint).Num.ToString() },
                                        civilite = ((Client)evce.ClientConjoint).Qualite == "Monsieur" ? EnumCivilite.M : EnumCivilite.Mme,
                                        nom = ((Client)evce.ClientConjoint).Nom,
                                        prenom = new List<LienPersonneTypePrenom> { new LienPersonneTypePrenom {
                                            numero = "1", Value = ((Client)evce.ClientConjoint).Prenom
                                        }}
                                    },
                                    debut = new() { precision = EnumPrecisionDate.Jour, Value = evce.DateEvenement },
                                    divorceEnCours = evce.Situation == TypeEvenementEtatCivil.InstanceDivorce ? EnumOuiNon.Oui : EnumOuiNon.Non,
                                    localiteMariage = _cog.CommuneNomOfficiel(evce.LieuMariage, evce.CodePostalLieuMariage),
                                    contratMariage = evce.RegimeMatrimonial.ToString().EndsWith("AC") ? EnumOuiNon.Non : EnumOuiNon.Oui,
                                    regimeMatrimonial = evce.RegimeMatrimonial == RegimeMatrimonial.CommunauteDeMeublesEtAcquetsSC ? EnumRegimeMatrimonial.Communaute :
                                                        evce.RegimeMatrimonial == RegimeMatrimonial.CommunauteDeMeublesEtAcquetsAC ? EnumRegimeMatrimonial.Communaute :
                                                        evce.RegimeMatrimonial == RegimeMatrimonial.CommunauteDeBiensReduiteAuxAcquetsSC ? EnumRegimeMatrimonial.CommunauteAcquereurs :
                                                        evce.RegimeMatrimonial == RegimeMatrimonial.CommunauteDeBiensReduiteAuxAcquetsAC ? EnumRegimeMatrimonial.CommunauteAcquereurs :
                                                        evce.RegimeMatrimonial == RegimeMatrimonial.ParticipationAuxAcquêtsAC ? EnumRegimeMatrimonial.ParticipationAuxAcquets :
                                                        evce.RegimeMatrimonial == RegimeMatrimonial.SeparationDeBiensPureEtSimple ? EnumRegimeMatrimonial.ProviSans :
                                                        evce.RegimeMatrimonial == RegimeMatrimonial.SeparationDeBiensAvecSocieteAcquets ? EnumRegimeMatrimonial.ParticipationAliNON :
                                                        evce.RegimeMatrimonial == RegimeMatrimonial.CommunauteUniverselleAC ? EnumRegimeMatrimonial.Universelle :
                                                        evce.RegimeMatrimonial == RegimeMatrimonial.SeparationDeBiensAC ? EnumRegimeMatrimonial.Particulier :
                                                        evce.RegimeMatrimonial == RegimeMatrimonial.Autre ? EnumRegimeMatrimonial.Etranger :
                                                        EnumRegimeMatrimonial.PasEncoreRenseigne
                                },
                                TypeEvenementEtatCivil.Veuvage => new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeVeuvage {
                                    type = EnumSituationMatrimoniale.Veuve,
                                    debut = new DateAvecPrecisionType {
                                        precision = EnumPrecisionDate.Jour,
                                        Value = evce.DateEvenement
                                    },
                                    conjoint = new LienPersonneType {
                                        personnePhysique = new ElementReferenceType { @ref = ((Client)evce.ClientConjoint).Num.ToString() },
                                        civilite = ((Client)evce.ClientConjoint).Qualite == "Monsieur" ? EnumCivilite.M : EnumCivilite.Mme,
                                        nom = ((Client)evce.ClientConjoint).Nom,
                                        prenom = new List<LienPersonneTypePrenom> { new LienPersonneTypePrenom {
                                            numero = "1", Value = ((Client)evce.ClientConjoint).Prenom
                                        }}
                                    }
                                },
                                _ => new SituationMatrimonialeType
                                    {
                                        type = EnumSituationMatrimoniale.None
                                    },
                            }
                        }
                    },
                    document = documents
                };

                // After a change of matrimonial regime, the current situation is closed on the
                // change date, and a new married situation with the same spouse starts on that
                // date.
                if(evce != null && evce.ChangementRegimeMatrimonial != default)
                {
                    // Items holds one entry at this point, so Last() is the situation built above,
                    // whichever kind it is.
                    pp.situationsMatrimoniales.Items.Last().fin = new DateAvecPrecisionType { precision = EnumPrecisionDate.Jour, Value = evce.DateChangementRegime };
                    pp.situationsMatrimoniales.Items.Add(new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeMarie
                    {
                        type = EnumSituationMatrimoniale.Marie,
                        debut = new DateAvecPrecisionType { precision = EnumPrecisionDate.Jour, Value = evce.DateChangementRegime },
                        conjoint = new LienPersonneType {
                            personnePhysique = new ElementReferenceType { @ref = ((Client)evce.ClientConjoint).Num.ToString() },
                            civilite = ((Client)evce.ClientConjoint).Qualite == "Monsieur" ? EnumCivilite.M : EnumCivilite.Mme,
                            nom = ((Client)evce.ClientConjoint).Nom,
                            prenom = new List<LienPersonneTypePrenom> { new LienPersonneTypePrenom {
                                numero = "1", Value = ((Client)evce.ClientConjoint).Prenom
                            }}
                        }
                    });
                }
                return pp;
            }
            
            // For a legal person, the sigle and legal category come from the linked PersonneMorale
            // record, and the RCS block is always written.
            if(query.IsPM() || query.IsContactPM())
            {
                var pm = query.GetPersonneMorale();
                return new PersonneMoraleType {
                    id = id,
                    identifiantMetier = query.Numero,
                    dateModification = query.DateModification,
                    intitule = query.DisplayName,
                    identite = new IdentitePersonneMoraleType {
                        sigle = pm.Titre,
                        raisonSociale = query.Nom,
                        siren = query.NationaliteOuNumeroSIREN,
                        RCS = new IdentitePersonneMoraleTypeRCS {
                            situationRCS =  query.SituationRcs == SituationRCS.N    ? EnumSituationRCS.Radiee :
                                            query.SituationRcs == SituationRCS.I  ? EnumSituationRCS.Immatriculee :
                                            query.SituationRcs == SituationRCS.C   ? EnumSituationRCS.EnProcedure :
                                            EnumSituationRCS.EnProcedure,
                            adresseGreffe = new AdresseType {
                                complementAdresse1 = query.Rcs
                            }
                        },
                        categorieJuridique = pm.Code,
                        siegeSocial = new AdresseType {
                            type = "SIEGE",
                            codeCommunePostal = query.CodePostal,
                            localite = _cog.CommuneNomOfficiel(query.Ville, query.CodePostal),
                            codeCommuneInsee = _cog.CommuneCodeInsee(query.Ville, query.CodePostal),
                            complementAdresse1 = query.Adresse1,
                            complementAdresse2 = query.Adresse2
                        },
                        capital = query.Capital.ToString()
                    },
                    contact = new List<ContactType> {
                        MapContact(query)
                    },
                    document = documents,
                };
            }
            else 
            {
                // Clients that are neither PP nor PM are still returned as legal persons. This
                // branch has no sigle or legal category, and it omits the RCS block when the RCS
                // text is empty.
                return new PersonneMoraleType {
                    id = id,
                    identifiantMetier = query.Numero,
                    dateModification = query.DateModification,
                    intitule = query.DisplayName,
                    identite = new IdentitePersonneMoraleType {
                        raisonSociale = query.Nom,
                        siren = query.NationaliteOuNumeroSIREN,
                        RCS = string.IsNullOrEmpty(query.Rcs) ? null : new IdentitePersonneMoraleTypeRCS {
                            situationRCS =  query.SituationRcs == SituationRCS.N    ? EnumSituationRCS.Radiee :
                                            query.SituationRcs == SituationRCS.I  ? EnumSituationRCS.Immatriculee :
                                            query.SituationRcs == SituationRCS.C   ? EnumSituationRCS.EnProcedure :
                                            EnumSituationRCS.EnProcedure,
                            adresseGreffe = new AdresseType {
                                complementAdresse1 = query.Rcs
                            }
                        },
                        siegeSocial = new AdresseType {
                            type = "SIEGE",
                            codeCommunePostal = query.CodePostal,
                            localite = _cog.CommuneNomOfficiel(query.Ville, query.CodePostal),
                            codeCommuneInsee = _cog.CommuneCodeInsee(query.Ville, query.CodePostal),
                            complementAdresse1 = query.Adresse1,
                            complementAdresse2 = query.Adresse2
                        },
                        capital = query.Capital.ToString()
                    },
                    contact = new List<ContactType> {
                        MapContact(query)
                    },
                    document = documents,
                };
            }
        }
        /// <summary>
        /// Treats two plugin objects as equal when their Identifiant strings are equal. A null
        /// Identifiant makes GetHashCode throw.
        /// </summary>
        private class WinnotBaseObjectComparer<T> : IEqualityComparer<T> where T: IBaseObject
        {
            public bool Equals(T obj1, T obj2)
            {
                return obj1.Identifiant == obj2.Identifiant;
            }

            public int GetHashCode(T obj)
            {
                return obj.Identifiant.GetHashCode();
            }
        }
        /// <summary>
        /// Finds the document by unique id only, without checking that it belongs to personneid.
        /// </summary>
        public async Task<DocumentSimpleType> LirePersonneDocument(string personneid, string documentid)
        {
            var piece = Piece.GetPieceFromUniqueId(documentid);
            return MapPiece(piece, personneid, "personne");
        }

        /// <summary>
        /// Extracts the piece to a file and returns an open read stream on it. The caller owns the
        /// stream and must dispose it; immeubleid is not used.
        /// </summary>
        public async Task<Stream> TelechargerBienDocument(string immeubleid, string documentid)
        {
            var piece = Piece.GetPieceFromUniqueId(documentid);
            var documentFilePath = piece.ExtractDocument();
            return File.OpenRead(documentFilePath);
        }

        /// <summary>
        /// Returns null for an unknown act. Otherwise it extracts the act's stored document from
        /// the dossier archive, and uses the Word 2003 XML export when no path is returned. The
        /// option argument is not read.
        /// </summary>
        public async Task<Stream> TelechargerDossierActe(string dossierid, string acteid, TelechargerActeOption option = TelechargerActeOption.Miniute)
        {
            var acte = ZalsaRen.WinNotaires.Business.Acte.GetActe(decimal.Parse(acteid));
            if(acte is null)
                return null;

            // The same act number is passed as both the document and the sub-dossier number, with
            // an empty root directory.
            var documentFilePath = ExtractDocument("A", (long)acte.Dosnum, (long)acte.Num, (long)acte.Num, "");
            if (string.IsNullOrEmpty(documentFilePath))
                documentFilePath = acte.ExtractWord2003XmlDocument();

            return File.OpenRead(documentFilePath);
        }

    
        /// <summary>
        /// Extracts one document from its zip into the temporary directory and returns the full
        /// path. The zip entry must have the same name as the destination file. Any error comes
        /// back as an Exception that names the file and the zip, with the original as inner
        /// exception.
        /// </summary>
        public static string ExtractDocument(string prefixeDoc, long numDos, long numDoc, long numSousDos, string repertoireRacine)
        {
            // Construction du chemin du document final
            string strDestinationDocumentFilePath = Path.Combine(ParametresBDD.RepertoireTemporaire, WinnotDocumentHelper.GetDocumentName(prefixeDoc, numDoc));
            // Construction du chemin du document source
            string strOriginDocumentFilePath = WinnotDocumentHelper.GetDocZipPath(prefixeDoc, numDos, numDoc, numSousDos, repertoireRacine);
            try
            {
                // Supprimer le fichier si il existe
                if (File.Exists(strDestinationDocumentFilePath))
                {
                    // Any earlier extract of the same name is removed first, so a stale copy is
                    // never returned.
                    File.Delete(strDestinationDocumentFilePath);
                }

                // Extraire le document depuis le fichier zip
                if (ExtractFileFromZip(strOriginDocumentFilePath, Path.GetDirectoryName(strDestinationDocumentFilePath), Path.GetFileName(strDestinationDocumentFilePath)))
                {
                    // Renvoi l'instance du document extrait
                    FileInfo returnedFileInfo = new FileInfo(strDestinationDocumentFilePath);
                    return returnedFileInfo.FullName;
                }
            }
            catch (Exception exc)
            {
                throw new Exception(string.Format("Erreur lors de l'extraction de {0} dans {1}", Path.GetFileName(strDestinationDocumentFilePath), strOriginDocumentFilePath), exc);
            }
            return null;
        }



        /// <summary>
        /// Copies the named entry to outputDirectory under the same name, overwriting any existing
        /// file. It returns true on success and throws when the zip is missing or the entry is not
        /// found, so it never returns false.
        /// </summary>
        public static bool ExtractFileFromZip(string zip, string outputDirectory, string fileName)
        {
            using (FileStream fs = new FileStream(zip, FileMode.Open, FileAccess.Read))
            {
                using (ZipFile zf = new ZipFile(fs))
                {
                    ZipEntry ZipEntry = zf.GetEntry(fileName);
                    if (ZipEntry == null)
                    {
                        throw new ArgumentException(fileName, "not found in Zip");
                    }

                    using (var zipFileStream = zf.GetInputStream(ZipEntry))
                    {
                        using (var outFileStream = File.Create(Path.Combine(outputDirectory, fileName)))
                        {
                            zipFileStream.CopyTo(outFileStream);
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// The act and dossier ids are ignored: the piece is found by documentid alone and streamed
        /// from its extracted file.
        /// </summary>
        public async Task<Stream> TelechargerDossierActeDocument(string dossierid, string acteid, string documentid)
        {
            var piece = Piece.GetPieceFromUniqueId(documentid);
            var documentFilePath = piece.ExtractDocument();
            return File.OpenRead(documentFilePath);
        }
        public async Task<Stream> TelechargerDossierDocument(string dossierid, string documentid, string nature=null)
        {
            var piece = Piece.GetPieceFromUniqueId(documentid);
            var documentFilePath = piece.ExtractDocument();
            return File.OpenRead(documentFilePath);
        }

        public async Task<Stream> TelechargerPersonneDocument(string personneid, string documentid)
        {
            var piece = Piece.GetPieceFromUniqueId(documentid);
            var documentFilePath = piece.ExtractDocument();
            return File.OpenRead(documentFilePath);
        }
        #region Chargement de fichiers
        /// <summary>
        /// Requires GedOnline. The file is copied to a temp path and filed in the first GedOnline
        /// library for properties, on the first property found for bienid. It returns the
        /// identifier of the first object the plugin reports, and an empty result is an error.
        /// </summary>
        public async Task<string> ChargerBienDocument(string bienid, FichierType metadata, Stream file)
        {
            if (!ParametresIni.HasGedOnline)
                throw new NotImplementedException("GedOnline inactif : pas d'attachement au bien possible");
            var biens = Unpack(_plugin.GetImmeubleByIdentifiant(bienid));
            var libs = Unpack(_plugin.GetBibliothequesGedOnlineForImmeubles());
            var ret = _plugin.AjouterFichierImmeuble(biens.First(), metadata.nomFichier, doc: ToTemp(file, metadata), bibliothequeId: libs.First().Identifiant);
            if(ret.Exception != null)
                throw ret.Exception;
            if(!ret.ReturnValue.Any())
                throw new InvalidOperationException($"L'insertion n'a pas put être effectuée. Aucune donnée technique disponible.");
            return ret.ReturnValue.First().Identifiant;
        }

        /// <summary>
        /// Copies the upload to a unique temp path and returns it. Copying starts at the stream's
        /// current position, and the temp file is not deleted here.
        /// </summary>
        string ToTemp(Stream file, FichierType metadata)
        {
            // Only the file-name part of the client's name is kept, after an 8-character GUID
            // prefix. For example, "..\docs\rapport.pdf" becomes <Temp>\3f9a12bcrapport.pdf. A
            // null name gives just the prefix.
            var docpath =  Path.Combine(_aconf.Temp, Guid.NewGuid().ToString("N").Substring(0, 8) + Path.GetFileName(metadata.nomFichier ?? string.Empty));
            if(File.Exists(docpath)) File.Delete(docpath);
            using(var fs = File.Create(docpath))
                file.CopyTo(fs);
            return docpath;
        }

        public Task<string> ChargerDossierActe(string dossierid, DocumentActeType metadata, Stream file)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Files a document on an act. An unsigned AAE act takes it as an AAE annex. Any other act
        /// needs GedOnline and goes to the first act library, filed with the first dossier matching
        /// dossierid.
        /// </summary>
        public async Task<string> ChargerDossierActeDocument(string dossierid, string acteid, FichierType metadata, Stream file)
        {
            var dossiers = Unpack(_plugin.GetDossierByIdentifiant(dossierid));
            var actes = Unpack(_plugin.GetActeByIdentifiant(acteid));
            var acte = actes.First();

            // The AAE path does not depend on GedOnline, so an unsigned AAE act accepts
            // attachments even on offices without it.
            if(acte.IsAAE && !acte.IsSigned)
            {
                var ret = _plugin.AjouterFichierAAE(acte, metadata.nomFichier, doc: ToTemp(file, metadata));
                if(ret.Exception != null)
                    throw ret.Exception;
                if(!ret.ReturnValue.Any())
                    throw new InvalidOperationException($"L'insertion n'a pas put être effectuée. Aucune donnée technique disponible.");
                return ret.ReturnValue.First().Identifiant; 
            }

            // Without GedOnline, the two refusals tell apart an act that is not AAE from an AAE
            // act that is already signed.
            if(!ParametresIni.HasGedOnline)
            {
                if(!acte.IsAAE) throw new NotSupportedException("L'acte n'est pas AAE et GedOnline est inactif. Ce cas n'est pas supporté car la pièce serait ajoutée en annexe AAE.");
                throw new NotSupportedException("L'acte est déjà signé et GedOnline est inactif. Ce cas n'est pas supporté car la pièce serait ajoutée en annexe AAE.");
            }
            var lib = Unpack(_plugin.GetBibliothequesGedOnlineForActes()).First();
            
            var ret1 = _plugin.AjouterFichierActe(dossiers.First(), acte, metadata.nomFichier, doc: ToTemp(file, metadata), bibliothequeId: lib.Identifiant);
            if(ret1.Exception != null)
                throw ret1.Exception;
            if(!ret1.ReturnValue.Any())
                throw new InvalidOperationException($"L'insertion n'a pas put être effectuée. Aucune donnée technique disponible.");
            return ret1.ReturnValue.First().Identifiant; 
        }

        /// <summary>
        /// With GedOnline, the file goes into the first dossier library, and its id is found again
        /// by reloading the dossier's documents. Without it, the file is linked through the COM GED
        /// helper and renamed there.
        /// </summary>
        public async Task<string> ChargerDossierDocument(
            string dossierid, 
            FichierType metadata,
            Stream file)
        {
            var dossiers = Unpack(_plugin.GetDossierByIdentifiant(dossierid));
            var dossier = dossiers.First();
            
            if(ParametresIni.HasGedOnline)
            {
                LogMgr.LogDebug("Rangement avec gedonline au dossier " + dossierid);
                var libs = Unpack(_plugin.GetBibliothequesGedOnlineForDossier());
                var ret = _plugin.AjouterFichierDossier(dossier, metadata.nomFichier, doc: ToTemp(file, metadata), bibliothequeId: libs.First().Identifiant);
                if(ret.Exception != null)
                    throw ret.Exception;

                // The plugin call does not return the new id here, so the last document whose
                // title equals the uploaded file name is taken. The result is null when none
                // matches.
                var newDocs = Unpack(_plugin.GetDocumentsOfFolder(dossierid));
                var newDoc = newDocs.LastOrDefault(doc => doc.Intitule == metadata.nomFichier);
                return newDoc?.Identifiant;
            }
            else
            {
                LogMgr.LogInformation("Rangement sans gedonline au dossier " + dossierid);
                try {
                    // The dossier id must parse as an int for the COM helper. The returned GED
                    // number is then used to set the title and comment to the uploaded name.
                    int ged = QuavodexGedXHelper.LierDocumentGed(ToTemp(file, metadata), "Dossier", dossier.Intitule, int.Parse(dossierid), false);
                    LogMgr.LogInformation("Renommage dans quavodex");
                    var doc = GedDocument.GetGedDocument(ged);
                    doc.Commentaires = doc.Titre = metadata.nomFichier;
                    doc.Save();
                    LogMgr.LogInformation("ATTENTION, dans ce cas l'id de l'objet retourné n'est pas exploitable");
                    // The returned value is "QuavodexGedX." followed by the GED number, not a
                    // piece unique id.
                    return "QuavodexGedX."+ged.ToString();
                } 
                catch(COMException exc) 
                {
                    // A COMException here is reported as the GED helper not being installed on
                    // this machine; any other failure is reported as an error while saving.
                    throw new InvalidOperationException("Votre étude n'est pas équipé de la GEDONLINE, et la librairie QuavodexGedXHelper n'est pas correctement installée sur cet ordinateur", exc);
                }
                catch(Exception exc) 
                {
                    throw new InvalidOperationException("Votre étude n'est pas équipé de la GEDONLINE, et une erreur est survenue lors de l'enregistrement entre QuavodexGedXHelper et la bdd GED", exc);
                }
            }
            
        }
        /// <summary>
        /// Requires GedOnline. The file is filed on the first client matching personneid, in the
        /// first client library whose identifier is not "Bristol". An empty string is returned
        /// instead of a document id.
        /// </summary>
        public async Task<string> ChargerPersonneDocument(string personneid, FichierType metadata, Stream file)
        {
            if (!ParametresIni.HasGedOnline)
                throw new NotImplementedException("GedOnline inactif : pas d'attachement au client possible");
            var clients = Unpack(_plugin.GetClientByIdentifiant(personneid));
            var libs = Unpack(_plugin.GetBibliothequesGedOnlineForClients()).Where(c => c.Identifiant != "Bristol");
            var ret = _plugin.AjouterFichierClient(clients.First(), metadata.nomFichier, doc: ToTemp(file, metadata), bibliothequeId: libs.First().Identifiant);
            if(ret.Exception != null)
                throw ret.Exception;
            return string.Empty;
        }

        public Task<string> RemplacerDossierDocument(string dossierid, string documentid, FichierType metadata, Stream file)
        {
            throw new NotImplementedException();
        }
        #endregion
        /// <summary>
        /// Finds clients whose mobile, home, work or telex number equals the caller's number, in
        /// either national or international form, newest client number first. The results are paged
        /// in memory.
        /// </summary>
        public async Task<ListePaginee<FicheType>> ChercherPersonnesCti(string intlPhone, RequetePaginee pagination)
        {
            // "+33" is replaced by "0", so "+33612345678" also matches "0612345678". Single quotes
            // are doubled because both forms are placed inside SQL string literals.
            var phone = intlPhone.Replace("+33", "0").Replace("'", "''");
            var safeIntlPhone = intlPhone.Replace("'", "''");
            var collection = ClientCollection.GetClients(new DatabaseCriteria($@"cliport = '{phone}' OR cliteldom = '{phone}' OR clitelprof = '{phone}' OR clitelex='{phone}' 
OR cliport = '{safeIntlPhone}' OR cliteldom = '{safeIntlPhone}' OR clitelprof = '{safeIntlPhone}' OR clitelex='{safeIntlPhone}'", "clinum DESC"));

            // The card repeats the client number as the business id. Its age comment treats
            // DateTime.MinValue as a missing birth date and truncates days/365.242199 to whole
            // years.
            return new ListePaginee<FicheType>(
                collection.Skip((pagination.NumeroPage-1)*pagination.TaillePage).Take(pagination.TaillePage).Select(a => new FicheType 
                    { 
                        id = a.Num.ToString(), intitule = a.NomPrenom1Prenom2, identifiantMetier = a.Num.ToString(),
                        commentaires = new[]{
                            new FicheTypeCommentaires { date = DateTime.Now, Value = "Agé(e) de "  + (a.DateNaissance == DateTime.MinValue ? "non renseigné" : ((int)((DateTime.Now - a.DateNaissance).TotalDays/365.242199)).ToString()) +" ans" }
                        }.ToList()
                    }), pagination, collection.Count()
            );
        }

        /// <summary>
        /// Lists the dossiers of one client, paged in memory. The archive state is written as
        /// "ARCHIVE"/"EN COURS", unlike the labels used by ChercherDossiers. The id must parse as a
        /// decimal.
        /// </summary>
        public async Task<ListePaginee<FicheType>> ChercherPersonnesDossiersCti(string idpersonne, RequetePaginee pagination)
        {
            var client = ZalsaRen.WinNotaires.Business.Client.GetClient(decimal.Parse(idpersonne));
            var coll = ZalsaRen.WinNotaires.Business.Dossiers.FromClient(client);

            return new ListePaginee<FicheType>(
                coll.Skip((pagination.NumeroPage-1)*pagination.TaillePage).Take(pagination.TaillePage).Select(a => new FicheType 
                    { 
                        id = a.Num.ToString(), intitule = a.Nom, identifiantMetier = a.Reference, dateCreation = a.Ouv,
                        commentaires = new List<FicheTypeCommentaires> {
                            new FicheTypeCommentaires { Value = "NOTAIRE=" + a.Notaire },
                            new FicheTypeCommentaires { Value = "CLERC=" + a.Clerc },
                            new FicheTypeCommentaires { Value = "SECRETAIRE=" + a.Sec },
                            new FicheTypeCommentaires { Value =  "ETAT=" + (a.IsArchive ? "ARCHIVE" : "EN COURS") }
                        }}), 
                pagination, 
                coll.Count()
            );
        }

        public void SaveOauth(string access_token, string refresh_token, int expires_in)
        {
            throw new NotImplementedException();
        }

        public Task<CrawlList> CrawlPersonsCti(int start, int page = 50)
        {
            throw new NotImplementedException();
        }
    }
}
