/*
 * Implements IPlugin over a notarial back end. It searches clients, dossiers, actes, immeubles,
 * users and document titles, attaches files to those entities, lists GED Online libraries, gathers
 * the documents of a folder and downloads one. Every public method returns a GlobalObject<T>:
 * matches go in the ReturnValue list and a count in MaxReturnValues. Most methods catch failures
 * into Exception and trace them rather than throwing. The class holds no fields, so calls are
 * independent and can come in any order. The combined searches call the single-criterion searches
 * and intersect their results with MyComparer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ralbenex.Connecteur.Plugin.Core;
using Ralbenex.Connecteur.WinNotaires.Plugin.Business;
using Ralbenex.GED.Metier.EnTete;
using Ralbenex.WinNotaires.Business.Pieces;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Data.StorageFiles;
using static Ralbenex.WinNotaires.Data.WinnotTools;

namespace Ralbenex.Connecteur.WinNotaires.Plugin
{
    public class WinnotPlugin : IPlugin
    {
        /// <summary>
        /// Equality comparer that treats two business objects as the same when their Identifiant
        /// values are equal. Intersect uses it so that separate instances from two searches can
        /// match. GetHashCode must agree with Equals, so both read only Identifiant.
        /// </summary>
        private class MyComparer<T> : IEqualityComparer<T> where T:IBaseObject
        {
            #region Les interfaces
            public bool Equals(T x, T y)
            {
                return x.Identifiant == y.Identifiant;
            }

            public int GetHashCode(T obj)
            {
                return obj.Identifiant.GetHashCode();
            }
            #endregion
        }

        #region Les méthodes

        public string GetPluginName()
        {
            // Constant name the plugin host reads to identify this plugin; it is independent of
            // any runtime state.
            return "Ralbenex.Connecteur.WinNotaires.Plugin";
        }


        public GlobalObject<IClient> GetClient(string nom, string prenom, EnumPersonnes typePersonne, int renvoiMax)
        {
            GlobalObject<IClient> result = new GlobalObject<IClient>();
            
            // Null criteria become empty strings, so the client query always receives non-null
            // names.
            if (nom == null)
            {
                nom = string.Empty;
            }

            if (prenom == null)
            {
                prenom = string.Empty;
            }
            
            try
            {
                var personnes = Client.GetClients(nom, prenom, typePersonne);
                
                if (personnes != null)
                {
                    // The total is counted before sorting and truncation, so callers see how many
                    // clients matched even when fewer are returned. For example, 40 matches with
                    // renvoiMax 10 gives MaxReturnValues 40 and 10 items in ReturnValue.
                    result.MaxReturnValues = personnes.Count();
                    // Results are ordered by Nom before truncation, so Take keeps the first names
                    // alphabetically and not an arbitrary subset.
                    personnes = TrierPersonnes(TriPersonne.ParNom, personnes);
                    // A renvoiMax of 0 means no limit; any other value caps the returned list.
                    if (renvoiMax != 0)
                    {
                        personnes = personnes.Take(renvoiMax);
                    }
                    result.ReturnValue = personnes.ToList();
                }
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                Trace.TraceException(ex, "Erreur lors de la récupération du client");
            }
            
            return result;
        }


        public GlobalObject<IClient> GetClientByIdentifiant(string identifiant)
        {
            GlobalObject<IClient> result = new GlobalObject<IClient>();

            // A null or empty identifiant returns the fresh result at once, without querying and
            // without setting Exception.
            if (string.IsNullOrEmpty(identifiant))
            {
                return result;
            }

            try
            {
                var personnes = Client.GetClient(identifiant);

                if (personnes != null)
                {
                    // Lookup by identifiant is neither sorted nor truncated; every match is
                    // returned and counted.
                    result.MaxReturnValues = personnes.Count();
                    result.ReturnValue = personnes.ToList();
                }
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                Trace.TraceException(ex, "Erreur lors de la récupération du client");
            }
            
            return result;
        }

        public GlobalObject<IDossier> GetDossierByIdentifiant(string identifiant)
        {
            GlobalObject<IDossier> result = new GlobalObject<IDossier>();

            // Same early exit as the client lookup: no identifiant means an untouched result and
            // no query.
            if (string.IsNullOrEmpty(identifiant))
            {
                return result;
            }

            try
            {
                var dossier = Dossier.GetDossier(identifiant);

                if (dossier != null)
                {
                    result.MaxReturnValues = dossier.Count();
                    result.ReturnValue = dossier.ToList();
                }
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                Trace.TraceException(ex, "Erreur lors de la récupération du client");
            }

            return result;
        }

        public GlobalObject<IDossier> GetDossierByReference(string reference, int renvoiMax)
        {
            // Null becomes empty before the query. The combined search relies on this when it
            // passes a null reference through.
            if (reference == null)
            {
                reference = string.Empty;
            }

            GlobalObject<IDossier> result = new GlobalObject<IDossier>();

            try
            {
                var dossiers = Dossier.GetDossierByReference(reference);

                if (dossiers != null)
                {
                    // Counts all matches before sorting by Reference and applying renvoiMax, where
                    // 0 means unlimited.
                    result.MaxReturnValues = dossiers.Count();
                    dossiers = TrierDossiers(TriDossier.ParReference, dossiers);
                    if (renvoiMax != 0)
                    {
                        dossiers = dossiers.Take(renvoiMax);
                    }
                    result.ReturnValue = dossiers.ToList();
                }
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                Trace.TraceException(ex, "Erreur lors de la récupération des dossiers");
            }

            return result;
        }

        public GlobalObject<IDossier> GetDossierByIntitule(string intitule, int renvoiMax)
        {
            if (intitule == null)
            {
                intitule = string.Empty;
            }

            GlobalObject<IDossier> result = new GlobalObject<IDossier>();

            try
            {
                var dossiers = Dossier.GetDossiersByTitre(intitule);

                if (dossiers != null)
                {
                    // Same pattern as the reference search, but the order is by Intitule before
                    // the optional cap.
                    result.MaxReturnValues = dossiers.Count();
                    dossiers = TrierDossiers(TriDossier.ParIntitule, dossiers);
                    if (renvoiMax != 0)
                    {
                        dossiers = dossiers.Take(renvoiMax);
                    }
                    result.ReturnValue = dossiers.ToList();
                }
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                Trace.TraceException(ex, "Erreur lors de la récupération des dossiers");
            }
            return result;
        }

        public GlobalObject<IDossier> GetDossierByIntituleOrReference(string intitule, string reference,
                                                                      int renvoiMax)
        {
            GlobalObject<IDossier> result = new GlobalObject<IDossier>();
            

            // Both searches run with renvoiMax 0, so each list is complete and the intersection is
            // not missing items cut off by an early limit.
            var dossierReference = GetDossierByReference(reference, 0);
            var dossierIntitule = GetDossierByIntitule(intitule, 0);

            // When the caller gives no limit, the combined result is still capped at 150 items.
            if (renvoiMax == 0)
            {
                renvoiMax = 150;
            }


            // When both searches found something, only dossiers present in both lists are kept, in
            // the order of the reference list. For example, reference matches {A,B,C} and intitule
            // matches {B,C,D}, giving {B,C}.
            if (dossierReference.ReturnValue.Count > 0 && dossierIntitule.ReturnValue.Count > 0)
            {
                result.ReturnValue = dossierReference.ReturnValue.Intersect(dossierIntitule.ReturnValue, new MyComparer<IDossier>()).Take(renvoiMax).ToList();
            }
            else if (dossierIntitule.ReturnValue.Count > 0 && (string.IsNullOrEmpty(reference)))
            {
                result.ReturnValue = dossierIntitule.ReturnValue.Take(renvoiMax).ToList();
            }
            else if(dossierReference.ReturnValue.Count > 0 && (string.IsNullOrEmpty(intitule)))
            {
                result.ReturnValue = dossierReference.ReturnValue.Take(renvoiMax).ToList();
            }
            // Only one exception can be reported; the reference search's failure wins when both
            // failed. MaxReturnValues is never set by this method.
            if (dossierReference.Exception != null)
            {
                result.Exception = dossierReference.Exception;
            }
            else if (dossierIntitule.Exception != null)
            {
                result.Exception = dossierIntitule.Exception;
            }
            return result;
        }

        public GlobalObject<IActe> GetActesByIntitule(string intitule, EnumSigned signed, int renvoiMax, bool isAAE)
        {
            GlobalObject<IActe> result = new GlobalObject<IActe>();
            try
            {
                // The signed filter and isAAE flag go straight to the data layer. Unlike dossiers,
                // actes are not re-sorted here; the order comes from the query.
                var actes = Acte.GetActeByTitre(intitule, signed, isAAE);
                if (actes != null)
                {
                    // Counted before the optional cap, so MaxReturnValues is the full number of
                    // matching actes.
                    result.MaxReturnValues = actes.Count();
                    if (renvoiMax != 0)
                    {
                        actes = actes.Take(renvoiMax);
                    }
                    result.ReturnValue = actes.ToList();
                }
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                Trace.TraceException(ex, "Erreur lors de la récupération des dossiers");
            }
            return result;
        }

        public GlobalObject<IActe> GetActesByIntituleOrReference(string intitule, string reference, EnumSigned signed, int renvoiMax, bool isAAE)
        {
            GlobalObject<IActe> result = new GlobalObject<IActe>();
            

            // Mirrors the dossier combined search. Both searches run unlimited, then the results
            // are intersected by Identifiant or one list is taken, capped at 150 by default.
            var acteReference = GetActesByReference(reference, signed, 0, isAAE);
            var acteIntitule = GetActesByIntitule(intitule, signed, 0, isAAE);

            if (renvoiMax == 0)
            {
                renvoiMax = 150;
            }


            // Intersection keeps the order of the reference results, since Intersect yields items
            // from its first sequence.
            if (acteReference.ReturnValue.Count > 0 && acteIntitule.ReturnValue.Count > 0)
            {
                result.ReturnValue = acteReference.ReturnValue.Intersect(acteIntitule.ReturnValue, new MyComparer<IActe>()).Take(renvoiMax).ToList();
            }
            else if (acteIntitule.ReturnValue.Count > 0 && (string.IsNullOrEmpty(reference)))
            {
                result.ReturnValue = acteIntitule.ReturnValue.Take(renvoiMax).ToList();
            }
            else if (acteReference.ReturnValue.Count > 0 && (string.IsNullOrEmpty(intitule)))
            {
                result.ReturnValue = acteReference.ReturnValue.Take(renvoiMax).ToList();
            }
            // The reference-side exception has priority; an intitule failure is reported only when
            // the reference search succeeded.
            if (acteReference.Exception != null)
            {
                result.Exception = acteReference.Exception;
            }
            else if (acteIntitule.Exception != null)
            {
                result.Exception = acteIntitule.Exception;
            }
            return result;
        }

        public GlobalObject<IActe> GetActeByIdentifiant(string identifiant)
        {
            GlobalObject<IActe> result = new GlobalObject<IActe>();
            
            try
            {
                // Unlike the other identifiant lookups, there is no empty-string guard, so any
                // value, null included, is handed to the data layer.
                var actes = Acte.GetActeByIdentifiant(identifiant);
                if (actes != null)
                {
                    result.MaxReturnValues = actes.Count();
                    result.ReturnValue = actes.ToList();
                }
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                Trace.TraceException(ex, "Erreur lors de la récupération des actes");
            }
            return result;
        }

        public GlobalObject<IActe> GetActesByDossier(IDossier dossier, EnumSigned signed, int renvoiMax, bool isAAE)
        {
            GlobalObject<IActe> result = new GlobalObject<IActe>();
            try
            {
                // Fetches the actes attached to the given dossier, filtered by signed state and
                // the isAAE flag. The count is taken before the optional cap.
                var actes = Acte.GetActeByDossier(dossier, signed, isAAE);
                if (actes != null)
                {
                    result.MaxReturnValues = actes.Count();
                    if (renvoiMax != 0)
                    {
                        actes = actes.Take(renvoiMax);
                    }
                    result.ReturnValue = actes.ToList();
                }
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                Trace.TraceException(ex, "Erreur lors de la récupération des actes");
            }
            return result;
        }

        public GlobalObject<IActe> GetActesByReference(string reference, EnumSigned signed, int renvoiMax, bool isAAE)
        {
            GlobalObject<IActe> result = new GlobalObject<IActe>();
            try
            {
                // Reference search for actes; there is no null-to-empty conversion here, so the
                // reference passes through as given.
                var actes = Acte.GetActeByReference(reference, signed, isAAE);
                if (actes != null)
                {
                    result.MaxReturnValues = actes.Count();
                    if (renvoiMax != 0)
                    {
                        actes = actes.Take(renvoiMax);
                    }
                    result.ReturnValue = actes.ToList();
                }
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                Trace.TraceException(ex, "Erreur lors de la récupération des actes");
            }
            return result;
        }

        public GlobalObject<IImmeuble> GetImmeubleByIdentifiant(string identifiant)
        {
            GlobalObject<IImmeuble> result = new GlobalObject<IImmeuble>();
            // An empty identifiant returns without querying, as the client and dossier lookups do.
            if (string.IsNullOrEmpty(identifiant))
            {
                return result;
            }
            try
            {
                var immeubles = Immeuble.GetImmeuble(identifiant);
                // Unlike the search methods, the data-layer result is not null-checked before
                // counting.
                result.MaxReturnValues = immeubles.Count();
                result.ReturnValue = immeubles.ToList();
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                Trace.TraceException(ex, "Erreur lors de la récupération des immeubles");
            }
            return result;
        }

        public GlobalObject<IImmeuble> GetImmeuble(string adresse, string codePostal, string commune, string prefixeCad,
                                                   string numeroPlanCad, string numeroSectionCad, string lieuDit, int renvoiMax)
        {
            GlobalObject<IImmeuble> result = new GlobalObject<IImmeuble>();
            try
            {
                // The row limit is passed to the data layer here, so MaxReturnValues counts the
                // already limited set rather than the total number of matches.
                var immeubles = Immeuble.GetImmeuble(adresse, codePostal, commune, prefixeCad, numeroPlanCad, numeroSectionCad, lieuDit, renvoiMax);
                result.MaxReturnValues = immeubles.Count();
                result.ReturnValue = immeubles.ToList();
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                Trace.TraceException(ex, "Erreur lors de la récupération des immeubles");
            }
            return result;
        }

        public GlobalObject<IUtilisateur> GetUtilisateurs()
        {
            GlobalObject<IUtilisateur> result = new GlobalObject<IUtilisateur>();
            try
            {
                // Returns every user with no filtering or limit; the count equals the list length.
                var utilisateurs = Utilisateur.GetUsers();
                result.MaxReturnValues = utilisateurs.Count();
                result.ReturnValue = utilisateurs.ToList();
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                Trace.TraceException(ex, "Erreur lors de la récupération des utilisateurs");
            }
            return result;
        }

        public GlobalObject<ITitreDocument> GetTitresDocument()
        {
            GlobalObject<ITitreDocument> result = new GlobalObject<ITitreDocument>();
            try
            {
                // Lists all document titles as supplied by the data layer, unsorted and uncapped.
                var titres = TitreDocument.GetTitres();
                result.MaxReturnValues = titres.Count();
                result.ReturnValue = titres.ToList();
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                Trace.TraceException(ex, "Erreur lors de la récupération des titres");
            }
            return result;
        }


        public GlobalObject<IFichier> AjouterFichierDossier(IDossier dossier, string titreDocument, int nbPagesDocument,
                                                            string cheminFichier, string codeBibliothequeGed)
        {
            GlobalObject<IFichier> result = new GlobalObject<IFichier>();
            try
            {
                // The business call takes the library code before the page count, unlike this
                // method's parameter order. On success no ReturnValue is set, so callers detect
                // failure only through Exception.
                Business.Fichier.AjouterFichierAuDossier(dossier, titreDocument, codeBibliothequeGed, nbPagesDocument,
                                                         cheminFichier);
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                Trace.TraceException(ex, "Erreur lors d'ajout des fichiers dans un dossier la GED");
            }
            return result;
        }

        public GlobalObject<IFichier> AjouterFichierActe(IDossier dossier, IActe acte, string libelleDocument,
                                                         int nbPagesDocument, string cheminFichier,
                                                         string codeBibliotheque)
        {
            GlobalObject<IFichier> result = new GlobalObject<IFichier>();
            try
            {
                // Attaches a file to an acte within its dossier; the outcome is signalled only by
                // whether Exception is set.
                Business.Fichier.AjouterFichierALacte(dossier, acte, libelleDocument, codeBibliotheque, nbPagesDocument,
                                                      cheminFichier);
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                Trace.TraceException(ex, "Erreur lors d'ajout des fichiers dans un acte");
            }
            return result;
        }

        public GlobalObject<IFichier> AjouterFichierClient(IClient client, string libelleDocument, int nbPagesDocument,
                                                           string cheminFichier, string codeBibliotheque)
        {
            GlobalObject<IFichier> result = new GlobalObject<IFichier>();
            try
            {
                // Attaches a file to a client record; the library code and page count are
                // reordered for the business method.
                Business.Fichier.AjouterFichierAuClient(client, libelleDocument, codeBibliotheque, nbPagesDocument,
                                                        cheminFichier);
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                Trace.TraceException(ex, "Erreur lors d'ajout des fichiers dans un client");
            }
            return result;
        }

        public GlobalObject<IFichier> AjouterFichierImmeuble(IImmeuble immeuble, string libelleDocument,
                                                             int nbPagesDocument, string cheminFichier,
                                                             string codeBibliotheque)
        {
            GlobalObject<IFichier> result = new GlobalObject<IFichier>();
            try
            {
                // Attaches a file to an immeuble; like the other attach methods, the result
                // carries no ReturnValue.
                Business.Fichier.AjouterFichierImmeuble(immeuble, libelleDocument, codeBibliotheque, nbPagesDocument,
                                                        cheminFichier);
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                Trace.TraceException(ex, "Erreur lors d'ajout des fichiers dans un immeuble");
            }
            return result;
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Ordering is deferred and stable: it runs when the sequence is enumerated, and items with
        /// equal keys keep their query order. A value without a case returns the input unchanged.
        /// </summary>
        private static IEnumerable<IDossier> TrierDossiers(TriDossier triDossier, IEnumerable<IDossier> dossiers)
        {
            switch (triDossier)
            {
                case TriDossier.ParIntitule:
                    dossiers = dossiers.OrderBy(d => d.Intitule);
                    break;
                case TriDossier.ParReference:
                    dossiers = dossiers.OrderBy(d => d.Reference);
                    break;
            }

            return dossiers;
        }

        /// <summary>
        /// Sorts clients by Nom or by DateDeNaissance; any other value leaves the sequence as
        /// given. Like dossier sorting, it is lazy until ToList.
        /// </summary>
        private static IEnumerable<IClient> TrierPersonnes(TriPersonne triPersonne, IEnumerable<IClient> clients)
        {
            switch (triPersonne)
            {
                case TriPersonne.ParNom:
                    clients = clients.OrderBy(c => c.Nom);
                    break;
                case TriPersonne.ParDateDeNaissance:
                    clients = clients.OrderBy(c => c.DateDeNaissance);
                    break;
            }
            return clients;
        }

        #endregion

        #region GED OnLine

        public GlobalObject<IBibliothequesGedOnline> GetBibliothequesGedOnlineForDossier()
        {
            // Library lists come from BibliothequesGedOnline properties. These getters have no try
            // block, so any failure propagates to the caller.
            var result = new GlobalObject<IBibliothequesGedOnline>()
                             {
                                 ReturnValue = BibliothequesGedOnline.BibliothequesPourDossier
                             };
            // The count is read from the list just assigned, so it equals ReturnValue.Count.
            result.MaxReturnValues = result.ReturnValue.Count;

            return result;
        }

        public GlobalObject<IBibliothequesGedOnline> GetBibliothequesGedOnlineForClients()
        {
            var result = new GlobalObject<IBibliothequesGedOnline>()
                             {
                                 ReturnValue = BibliothequesGedOnline.BibliothequesPourClient
                             };
            // Same pattern as the dossier libraries, using the client library list.
            result.MaxReturnValues = result.ReturnValue.Count;

            return result;
        }

        public GlobalObject<IBibliothequesGedOnline> GetBibliothequesGedOnlineForActes()
        {
            var result = new GlobalObject<IBibliothequesGedOnline>()
                             {
                                 ReturnValue = BibliothequesGedOnline.BibliothequePourActe
                             };
            // Same pattern, reading the acte library list.
            result.MaxReturnValues = result.ReturnValue.Count;

            return result;
        }

        public GlobalObject<IBibliothequesGedOnline> GetBibliothequesGedOnlineForAAE()
        {
            var result = new GlobalObject<IBibliothequesGedOnline>()
            {
                ReturnValue = BibliothequesGedOnline.BibliothequePourAAE
            };
            // Same pattern, reading the AAE library list.
            result.MaxReturnValues = result.ReturnValue.Count;

            return result;
        }

        public GlobalObject<IBibliothequesGedOnline> GetBibliothequesGedOnlineForImmeubles()
        {
            var result = new GlobalObject<IBibliothequesGedOnline>()
                             {
                                 ReturnValue = BibliothequesGedOnline.BibliothequePourImmeuble
                             };
            // Same pattern, reading the immeuble library list.
            result.MaxReturnValues = result.ReturnValue.Count;

            return result;
        }

        public GlobalObject<IBooleanRequest> IsGedOnlineEnabled()
        {
            var result = new GlobalObject<IBooleanRequest>();
            try
            {
                // The single boolean is wrapped in a one-element list so it fits the GlobalObject
                // shape; callers read the first item's Answer.
                var answers = new List<IBooleanRequest>()
                                  {
                                      new BooleanRequest()
                                          {
                                              Answer = ParametresIni.HasGedOnline
                                          }
                                  };
                result.ReturnValue = answers;

            }
            catch (Exception ex)
            {
                // Unlike the other methods, the exception is stored and then rethrown, so the
                // caller gets the exception rather than this result object.
                result.Exception = ex;
                throw;
            }

            return result;
        }

        #endregion

        #region AAE OnLine

        public GlobalObject<IFichier> AjouterFichierAAE(IActe acte, string libelleDocument, string cheminFichier)
        {
            GlobalObject<IFichier> result = new GlobalObject<IFichier>();
            try
            {
                
                // Adds a file to an acte for AAE; no library code or page count is needed here,
                // and success leaves Exception unset.
                Business.Fichier.AjouterFichierAAE(acte, libelleDocument, cheminFichier);
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                Trace.TraceException(ex, "Erreur lors d'ajout des fichiers dans un immeuble");
            }
            return result;
        }

        #endregion

        #region DMS

        public GlobalObject<IGenericDocument> GetDocumentsOfFolder(string dossierId)
        {
            var result = new GlobalObject<IGenericDocument>();

            try
            {
                decimal dossierNum;

                // The folder id must parse as a decimal; any other text yields an empty result
                // without querying.
                if (!decimal.TryParse(dossierId, out dossierNum))
                {
                    return result;
                }
                
                ZalsaRen.WinNotaires.Business.Dossier dossier = ZalsaRen.WinNotaires.Business.Dossier.GetDossier(dossierNum);

                if (dossier == null)
                {
                    return result;
                }

                // The folder itself becomes the root parent; the acte and bien parents below point
                // to it.
                var parentDossier = new Parent(dossier.Num.ToString(), dossier.Nom, TypeParent.Dossier, null);

                // Built as a deferred LINQ chain. Mapping and filtering run only when the sequence
                // is enumerated, once for Count and again for ToList.
                IEnumerable<IGenericDocument> documents = Pieces.FromDossier(dossier, null, null, null).Select(o => Document.GetDocumentFromDocumentWinnot(o, parentDossier));

                foreach (ZalsaRen.WinNotaires.Business.Acte acte in ZalsaRen.WinNotaires.Business.Actes.FromDossier(dossier.Num, false))
                {
                    var parentActe = new Parent(acte.Num.ToString(), acte.DocumentDisplayName, TypeParent.Acte, parentDossier);
                    IEnumerable<IGenericDocument> documentsActe = Pieces.FromActe(acte).Select(o => Document.GetDocumentFromDocumentWinnot(o, parentActe));
                    // When an acte has pieces, any folder document with the same Identifiant is
                    // removed before the acte's versions are appended. A piece linked to both
                    // therefore appears once, parented to the acte.
                    if (documentsActe.Any())
                    {
                        documents = documents.Where(o => !documentsActe.Any(a => a.Identifiant == o.Identifiant));
                        documents = documents.Concat(documentsActe);
                    }
                }



                // Bien ids are de-duplicated before each bien is loaded, and ToList materializes
                // them before the loop. Bien documents are appended without any check against
                // documents already collected.
                foreach (var bien in dossier.Biens.Select(o => o.Id).Distinct().Select(o => ZalsaRen.WinNotaires.Business.Bien.GetBien(o)).ToList())
                {
                    // Parent for documents of a bien, typed Immeuble and attached under the folder
                    // parent.
                    var parentActe = new Parent(bien.Id.ToString(), bien.Nom, TypeParent.Immeuble, parentDossier);
                    IEnumerable<IGenericDocument> documentsBien = Pieces.FromBien(bien.Id).Select(o => Document.GetDocumentFromDocumentWinnot(o, parentActe));
                    documents = documents.Concat(documentsBien);
                }

                result.MaxReturnValues = documents.Count();
                result.ReturnValue = documents.ToList();
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                Trace.TraceException(ex, "Erreur lors de la récupération des documents d'un dossier");
            }

            return result;
        }

        public GlobalObject<IDocumentStream> DownloadDocument(IGenericDocument document)
        {
            var result = new GlobalObject<IDocumentStream>();

            try
            {
                if (document == null)
                {
                    return result;
                }

                Piece piece = Piece.GetPieceFromUniqueId(document.Identifiant);

                if (piece == null)
                {
                    return result;
                }


                // The piece is extracted to a file path; an empty path or a missing file returns
                // an empty result instead of an error.
                var documentFilePath = piece.ExtractDocument();

                if (string.IsNullOrEmpty(documentFilePath) || !File.Exists(documentFilePath))
                {
                    return result;
                }


                result.MaxReturnValues = 1;
                // A delegate is passed rather than an open stream, so the file is not opened here;
                // each call of the delegate opens it for reading.
                result.ReturnValue = new List<IDocumentStream>
                                         {
                                             new DocumentStream(() => File.OpenRead(documentFilePath))
                                         };
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                // The identifier is read with a null guard so that building the trace message
                // cannot itself fail.
                Trace.TraceException(ex, string.Format("Erreur lors de la récupération du document {0}", document != null ? document.Identifiant : null));
            }

            return result;
        }

        #endregion
    }
}
