/*
 * Implements the connector interfaces over three in-memory lists of dossiers, legal persons and
 * natural persons. The lists are loaded once at construction, either from XML files in a Demo
 * folder under the configured directory or, when a file is absent, from embedded resources. Search
 * methods filter these lists, page the matches and wrap them as FicheType records, and read
 * methods look items up by id. The Creer methods append to the same lists, so later searches and
 * reads on this instance see the new items. Downloads return fixed embedded content, uploads
 * report success without storing anything, and opening a session only needs a configured user name
 * and password.
 */
using Microsoft.Extensions.Logging;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Domain.LraInterfaces;
using BRINETRO.Interop.Domain.norm02;
using BRINETRO.Interop.Domain.Rights;
using BRINETRO.Interop.DemoConnector.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace BRINETRO.Interop.DemoConnector
{
    /// <summary>
    /// Holds no external connection: every lookup runs against the lists filled in the constructor,
    /// and nothing added to them is written back to disk.
    /// </summary>
    public class DemoConnector : ILraConnector, IRecherche, IObjet, IFichier, ILier, ICti
    {

        #region Private Member
        /// <summary>
        /// Shared configuration object; OpenSession reads the credentials from it and
        /// ForceInitialize overwrites its LraUrl.
        /// </summary>
        private LocalConfiguration _config;
        /// <summary>
        /// These three lists are the only data store; searches and reads query them, and the Creer
        /// methods append to them without any duplicate check.
        /// </summary>
        private List<PersonnePhysiqueType> _personnesPhysiques;
        private List<PersonneMoraleType> _personnesMorales;
        private List<DossierType> _dossiers;
        #endregion

        /// <summary>
        /// Each list is loaded on its own, so one XML file in the Demo folder can replace its
        /// embedded resource while the other two still come from resources.
        /// </summary>
        public DemoConnector(ApplicationConfiguration aconf, LocalConfiguration config, ILoggerFactory factory)
        {
            _config = config;
            LogMgr = factory.CreateLogger<DemoConnector>();
            // Override files are looked up under the Demo subfolder of aconf.Config, never under
            // LraUrl.
            var root = Path.Combine(aconf.Config, "Demo");
            if (File.Exists(Path.Combine(root, "dossiers.xml")))
            {
                using (var sr = File.OpenRead(Path.Combine(root, "dossiers.xml")))
                {
                    // The file must hold the XML shape XmlSerializer uses for a List<DossierType>;
                    // malformed content makes Deserialize throw, and construction then fails.
                    _dossiers = (List<DossierType>)new System.Xml.Serialization.XmlSerializer(typeof(List<DossierType>)).Deserialize(sr);
                };
            }
            else
            {
                using (var sr = new MemoryStream(Resources.dossiers))
                {
                    _dossiers = (List<DossierType>)new System.Xml.Serialization.XmlSerializer(typeof(List<DossierType>)).Deserialize(sr);
                }
            }
            if (File.Exists(Path.Combine(root, "personnesPhysiques.xml")))
            {
                using (var sr = File.OpenRead(Path.Combine(root, "personnesPhysiques.xml")))
                {
                    _personnesPhysiques = (List<PersonnePhysiqueType>)new System.Xml.Serialization.XmlSerializer(typeof(List<PersonnePhysiqueType>)).Deserialize(sr);
                };
            }
            else
            {
                using (var sr = new MemoryStream(Resources.personnesPhysiques))
                {
                    _personnesPhysiques = (List<PersonnePhysiqueType>)new System.Xml.Serialization.XmlSerializer(typeof(List<PersonnePhysiqueType>)).Deserialize(sr);
                }
            }
            if (File.Exists(Path.Combine(root, "personnesMorales.xml")))
            {
                using (var sr = File.OpenRead(Path.Combine(root, "personnesMorales.xml")))
                {
                    _personnesMorales = (List<PersonneMoraleType>)new System.Xml.Serialization.XmlSerializer(typeof(List<PersonneMoraleType>)).Deserialize(sr);
                };
            }
            else
            {
                using (var sr = new MemoryStream(Resources.personnesMorales))
                {
                    _personnesMorales = (List<PersonneMoraleType>)new System.Xml.Serialization.XmlSerializer(typeof(List<PersonneMoraleType>)).Deserialize(sr);
                }
            }
        }

        #region ILraConnector
        /// <summary>
        /// Reports an open session whether or not OpenSession was called or succeeded.
        /// </summary>
        public bool IsSessionOpen => true;

        public string OauthUrl => null;

        public ILogger<DemoConnector> LogMgr { get; }

        public bool CtiIndexActive => false;

        /// <summary>
        /// Succeeds only when both LraUserName and LraPassword are non-empty; for example, user "a"
        /// with an empty password gives false. The values are not checked against anything else.
        /// </summary>
        public async Task<bool> OpenSession()
        {
            return !String.IsNullOrEmpty(_config.LraUserName) && !String.IsNullOrEmpty(_config.LraPassword);
        }

        /// <summary>
        /// Returns the same fixed string whatever the configuration.
        /// </summary>
        public async Task<string> SessionInfo()
        {
            return "99006";
        }

        /// <summary>
        /// Sets LraUrl to a fixed local folder and always reports success; the lists already loaded
        /// are not reread.
        /// </summary>
        public bool ForceInitialize()
        {
            _config.LraUrl = @"C:\ProgramData\NS-SOFT\Interop\Demo";
            return true;
        }
        #endregion ILraConnector

        #region IRecherche
        /// <summary>
        /// A Dossier target yields that dossier's intitule, or null when the id is unknown. A
        /// Personne target checks legal persons before natural ones. Any other target returns null.
        /// </summary>
        public async Task<string> ResumeObjet(GrantTarget target, string targetObjectId)
        {
            if (target == GrantTarget.Dossier)
                return _dossiers.FirstOrDefault(d => d.id == targetObjectId)?.intitule;
            if (target == GrantTarget.Personne)
            {
                var pmor = _personnesMorales.FirstOrDefault(p => p.id == targetObjectId);
                if (pmor != null)
                    return pmor.intitule;
                var pphy = _personnesPhysiques.FirstOrDefault(p => p.id == targetObjectId);
                if (pphy != null)
                    return pphy.intitule;
            }
            return null;
        }

        public Task<ListePaginee<FicheType>> ChercherActes(string criteria, RequetePaginee pagination)
        {
            throw new NotImplementedException();
        }

        public Task<ListePaginee<FicheType>> ChercherBiens(string criteria, RequetePaginee pagination)
        {
            throw new NotImplementedException();
        }

        public async Task<ListePaginee<FicheType>> ChercherDossiers(string criteria, RequetePaginee pagination)
        {
            // Intitule matching is a case-insensitive substring test, because both sides are
            // uppercased: "vente" matches "VENTE MARTIN". identifiantMetier must match exactly,
            // including case.
            var data = _dossiers.Where(d => d.intitule.ToUpper().Contains(criteria.ToUpper()) || d.identifiantMetier == criteria);
            // NumeroPage counts from 1: page 3 with TaillePage 20 skips 40 matches and takes the
            // next 20. The total passed on is data.Count(), which counts every match and not just
            // the page.
            return new ListePaginee<FicheType>(
                data.Skip((pagination.NumeroPage - 1) * pagination.TaillePage)
                .Take(pagination.TaillePage)
                .Select(d => new FicheType(d){commentaires = new List<FicheTypeCommentaires>(){
                    new FicheTypeCommentaires(){Value="NOTAIRE=" + d.donneeComplementaire.First(c => c.nom=="NOTAIRE").Value},
                    new FicheTypeCommentaires(){Value="CLERC=" + d.donneeComplementaire.First(c => c.nom=="CLERC").Value},
                    new FicheTypeCommentaires(){Value="LIEN=" + $@"https://www.signatureparralbenex.fr/#/dossier/{d.id}/accueil"},
                    new FicheTypeCommentaires(){Value="NATURE=" + d.donneeComplementaire.First(c => c.nom=="NATURE").Value}}  }),
                pagination, data.Count());
        }

        public async Task<ListePaginee<FicheType>> ChercherPersonnes(string criteria, RequetePaginee pagination)
        {
            // Legal persons come before natural persons, and Union drops any item its default
            // equality comparer treats as equal. Unlike ChercherDossiers, the intitule match here
            // is case-sensitive.
            var data = _personnesMorales.Union<FicheType>(_personnesPhysiques).Where(d => d.intitule.Contains(criteria) || d.identifiantMetier == criteria);
            return new ListePaginee<FicheType>(
                data.Skip((pagination.NumeroPage - 1) * pagination.TaillePage)
                    .Take(pagination.TaillePage)
                    .Select(d => new FicheType(d)),
                pagination, data.Count());
        }

        public async Task<ListePaginee<FicheType>> ChercherPersonnesCti(string telephone, RequetePaginee pagination)
        {
            // A legal person matches when a ContactType among its representants has a telephone
            // entry exactly equal to the number; spaces and prefixes are not normalised.
            var pmor = _personnesMorales.Where(p => p.representants != null).Where(p => p.representants.Items != null && p.representants.Items.OfType<ContactType>().Any(c => c.telephone != null && c.telephone.Any(t => t.Value == telephone)));
            // Legal persons take priority: if any match, natural persons are not searched, so a
            // number shared by both kinds returns only the legal persons.
            if (pmor.Any())
                return new ListePaginee<FicheType>(
                    pmor.Skip((pagination.NumeroPage - 1) * pagination.TaillePage)
                    .Take(pagination.TaillePage)
                    .Select(d => new FicheType(d)),
                pagination, pmor.Count());
            // The contact list, its entries and each contact's telephone list are checked for
            // null, so a person whose contact has no telephone list is skipped.
            var pphy = _personnesPhysiques.Where(p => (p.contact != null && p.contact.Any(c => c != null && c.telephone != null && c.telephone.Any(t => t.Value == telephone))));
            if (pphy.Any())
                return new ListePaginee<FicheType>(
                    pphy.Skip((pagination.NumeroPage - 1) * pagination.TaillePage)
                    .Take(pagination.TaillePage)
                    .Select(d => new FicheType(d)),
                pagination, pphy.Count());
            // When neither list matches, an empty page with a total of 0 is returned.
            return new ListePaginee<FicheType>(new List<FicheType>(), pagination,0);
        }

        public async Task<ListePaginee<FicheType>> ChercherPersonnesDossiersCti(string idpersonne, RequetePaginee pagination)
        {
            // A dossier is included when an intervenant id or a partie's personne.@ref equals
            // idpersonne, so someone who is only a party still finds the dossier.
            var data = _dossiers.Where(d => d.intervenants.Any(i => i.id == idpersonne) || d.parties.Any(i => i.personne.@ref == idpersonne));
            return new ListePaginee<FicheType>(
                data.Skip((pagination.NumeroPage - 1) * pagination.TaillePage)
                    .Take(pagination.TaillePage)
                    .Select(d => new FicheType(d)
                    {
                        commentaires=new List<FicheTypeCommentaires>(){
                        new FicheTypeCommentaires(){Value="NOTAIRE=" + d.donneeComplementaire.First(c => c.nom=="NOTAIRE").Value},
                        new FicheTypeCommentaires(){Value="CLERC=" + d.donneeComplementaire.First(c => c.nom=="CLERC").Value},
                        new FicheTypeCommentaires(){Value="LIEN=" + $@"https://www.signatureparralbenex.fr/#/dossier/{d.id}/accueil"}}
                    }),
                pagination, data.Count());
        }
        #endregion IRecherche
        #region IObjet
        /// <summary>
        /// Appends dto as given and returns its own id, so the caller must set the id. Because
        /// lookups use First, an earlier dossier with the same id keeps being returned.
        /// </summary>
        public async Task<string> CreerDossier(DossierType dto)
        {
            _dossiers.Add(dto);
            return dto.id;
        }


        public async Task<string> CreerImmeuble(ImmeubleType dto)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The overload is chosen by the argument type and decides which list receives the person;
        /// the id is returned unchanged.
        /// </summary>
        public async Task<string> CreerPersonne(PersonneMoraleType dto)
        {
            _personnesMorales.Add(dto);
            return dto.id;
        }

        public async Task<string> CreerPersonne(PersonnePhysiqueType dto)
        {
            _personnesPhysiques.Add(dto);
            return dto.id;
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

        public Task<ImmeubleType> LireBien(string id, bool avecDocuments = false)
        {
            throw new NotImplementedException();
        }

        public Task<DocumentSimpleType> LireBienDocument(string bienid, string documentid)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The flags are ignored and the full stored object is returned. First throws
        /// InvalidOperationException for an unknown id, whereas LirePersonne returns null.
        /// </summary>
        public async Task<DossierType> LireDossier(string id, bool avecAnnexes = false, bool avecActes = false, bool avecFinance = false)
        {
            return _dossiers.First(d => d.id == id);
        }

        /// <summary>
        /// Both the dossier and the acte must exist, since each First throws when nothing matches.
        /// </summary>
        public async Task<DocumentActeType> LireDossierActe(string dossierid, string acteid)
        {
            return _dossiers.First(d => d.id == dossierid).documentActe.First(a => a.id == acteid);
        }

        public Task<DocumentSimpleType> LireDossierActeAnnexe(string dossierid, string acteid, string documentid)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the same stored object as LireDossier.
        /// </summary>
        public async Task<DossierType> LireDossierAssociations(string id)
        {
            return _dossiers.First(d => d.id == id);
        }

        public async Task<DocumentSimpleType> LireDossierDocument(string dossierid, string documentid, string nature = null)
        {
            // The nature argument is ignored; the dossier and the document must both exist, or
            // First throws.
            return _dossiers.First(d => d.id == dossierid).document.First(a => a.id == documentid);
        }

        /// <summary>
        /// Legal persons are checked first, so if an id appears in both lists the legal person is
        /// returned.
        /// </summary>
        public async Task<FicheType> LirePersonne(string id, bool avecDocuments = false)
        {
            var pmor = _personnesMorales.FirstOrDefault(p => p.id == id);
            if (pmor != null)
                return pmor;
            var pphy = _personnesPhysiques.FirstOrDefault(p => p.id == id);
            if (pphy != null)
                return pphy;
            return null;
        }

        public Task<DocumentSimpleType> LirePersonneDocument(string personneid, string documentid)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The ids are ignored. Each call wraps the embedded bytes in a new MemoryStream at
        /// position 0, which the caller is responsible for disposing.
        /// </summary>
        public async Task<Stream> TelechargerBienDocument(string immeubleid, string documentid)
        {
            return new MemoryStream(Resources.inscription_prise_ET_radiée);
        }

        /// <summary>
        /// The option and ids are ignored; the same embedded acte is returned for every request.
        /// </summary>
        public async Task<Stream> TelechargerDossierActe(string dossierid, string acteid, TelechargerActeOption option = TelechargerActeOption.Sans)
        {
            return new MemoryStream(Resources.demo_acte);
        }

        /// <summary>
        /// Returns the same embedded document as the other document downloads, whatever the ids.
        /// </summary>
        public async Task<Stream> TelechargerDossierActeDocument(string dossierid, string acteid, string documentid)
        {
            return new MemoryStream(Resources.inscription_prise_ET_radiée);
        }

        public async Task<Stream> TelechargerDossierDocument(string dossierid, string documentid, string nature = null)
        {
            return new MemoryStream(Resources.inscription_prise_ET_radiée);
        }

        public async Task<Stream> TelechargerPersonneDocument(string personneid, string documentid)
        {
            return new MemoryStream(Resources.inscription_prise_ET_radiée);
        }

        /// <summary>
        /// Returns "OK" without reading the stream or changing any list, so an uploaded document
        /// does not appear in later reads.
        /// </summary>
        public async Task<string> ChargerBienDocument(string bienid, FichierType metadata, Stream file)
        {
            return "OK";
        }

        public async Task<string> ChargerDossierActe(string dossierid, DocumentActeType metadata, Stream file)
        {
            return "OK";
        }

        public async Task<string> ChargerDossierActeDocument(string dossierid, string acteid, FichierType metadata, Stream file)
        {
            return "OK";
        }

        public async Task<string> ChargerDossierDocument(string dossierid, FichierType metadata, Stream file)
        {
            return "OK";
        }

        public async Task<string> ChargerPersonneDocument(string personneid, FichierType metadata, Stream file)
        {
            return "OK";
        }

        /// <summary>
        /// Like the uploads, the replacement only returns "OK", and the stored dossier and its
        /// documents stay unchanged.
        /// </summary>
        public async Task<string> RemplacerDossierDocument(string dossierid, string documentid, FichierType metadata, Stream file)
        {
            return "OK";
        }

        public void SaveOauth(string access_token, string refresh_token, int expires_in)
        {
            throw new NotImplementedException();
        }
        #endregion IObjet
    }
}
