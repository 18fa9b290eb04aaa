// Stand-in for the RALBENEX Update server, which is not part of the first commit: a small SOAP 1.1 server
// (document/literal, the operations of the client class DeploiementService) on 127.0.0.1, built on HttpListener.
// It answers from a folder of deployments: each sub-folder (not starting with "_") is one deployment, whose files
// are served at /fichiers/<deployment>/<file>; an optional deploiement.xml in it (an ElementDeploiement) sets its
// flags and files, and an optional update.xml at the top (an UpdateInfo) sets the client's settings. Uploads are
// received by PUT at /envois/<id>/<file> into _envois/<server id>/. What the client reports is kept in memory
// (Appels, Serveurs, Etats, Evenements) and written to the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Ralbenex.Update.Client.Metier.DeploiementService;

namespace Ralbenex.Update.Server.Stub
{
    public class ServeurEnregistre
    {
        public string Id { get; set; }
        public string Matricule { get; set; }
        public string NomMachine { get; set; }
        public string NumeroDeSerie { get; set; }
        public string Libelle { get; set; }
    }

    public class ServeurDeploiement : IDisposable
    {
        private const string Ns = "http://tempuri.org/";
        private const string NsSoap = "http://schemas.xmlsoap.org/soap/envelope/";
        private readonly object _verrou = new object();
        private readonly HttpListener _ecoute = new HttpListener();
        private readonly List<string> _appels = new List<string>();
        private readonly Dictionary<string, ProgressionEnvoi> _envois = new Dictionary<string, ProgressionEnvoi>();

        public ServeurDeploiement(string dossierDeploiements, int port)
        {
            Dossier = Path.GetFullPath(dossierDeploiements);
            Adresse = "http://127.0.0.1:" + port + "/";
            _ecoute.Prefixes.Add(Adresse);
            Serveurs = new Dictionary<string, ServeurEnregistre>();
            Etats = new Dictionary<string, DeploiementInfo>();
            Evenements = new List<EvenementInfo>();
            PremiersTelechargements = new Dictionary<string, DateTime>();
        }

        public string Dossier { get; private set; }
        public string Adresse { get; private set; }
        public string UrlService { get { return Adresse + "DeploiementService.svc"; } }
        public bool AfficherAppels { get; set; }
        /// <summary>Lock to hold while reading the records below from another thread.</summary>
        public object Verrou { get { return _verrou; } }

        /// <summary>Machines paired, by server id.</summary>
        public Dictionary<string, ServeurEnregistre> Serveurs { get; private set; }
        /// <summary>Last state reported for each deployment step, by step id.</summary>
        public Dictionary<string, DeploiementInfo> Etats { get; private set; }
        public List<EvenementInfo> Evenements { get; private set; }
        /// <summary>Time of the first download of each file, by "deployment/file".</summary>
        public Dictionary<string, DateTime> PremiersTelechargements { get; private set; }

        public string[] Appels
        {
            get { lock (_verrou) return _appels.ToArray(); }
        }

        public void Demarrer()
        {
            _ecoute.Start();
            Thread fil = new Thread(Ecouter) { IsBackground = true, Name = "ServeurDeploiement" };
            fil.Start();
        }

        public void Dispose()
        {
            try { _ecoute.Stop(); _ecoute.Close(); } catch { }
        }

        public string CheminRecu(string idServeur, string nomFichier)
        {
            return Path.Combine(Path.Combine(Path.Combine(Dossier, "_envois"), idServeur ?? "inconnu"), Path.GetFileName(nomFichier));
        }

        private void Noter(string appel)
        {
            lock (_verrou) _appels.Add(appel);
            if (AfficherAppels)
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + appel);
        }

        private void Ecouter()
        {
            while (_ecoute.IsListening)
            {
                HttpListenerContext contexte;
                try { contexte = _ecoute.GetContext(); }
                catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Traiter(contexte));
            }
        }

        private void Traiter(HttpListenerContext contexte)
        {
            HttpListenerRequest requete = contexte.Request;
            HttpListenerResponse reponse = contexte.Response;
            try
            {
                string[] segments = requete.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
                if (requete.HttpMethod == "GET" && segments.Length == 3 && segments[0] == "fichiers")
                    EnvoyerFichier(reponse, segments[1], segments[2]);
                else if (requete.HttpMethod == "PUT" && segments.Length == 3 && segments[0] == "envois")
                    RecevoirFichier(requete, reponse, segments[1], segments[2]);
                else if (requete.HttpMethod == "POST")
                    TraiterSoap(requete, reponse);
                else
                    Repondre(reponse, 200, "text/plain", "RALBENEX Update (stand-in)");
            }
            catch (Exception ex)
            {
                try { Repondre(reponse, 500, "text/plain", ex.Message); } catch { }
            }
        }

        private static void Repondre(HttpListenerResponse reponse, int statut, string type, string texte)
        {
            byte[] contenu = Encoding.UTF8.GetBytes(texte);
            reponse.StatusCode = statut;
            reponse.ContentType = type + "; charset=utf-8";
            reponse.ContentLength64 = contenu.Length;
            reponse.OutputStream.Write(contenu, 0, contenu.Length);
            reponse.Close();
        }

        private string DansDossier(params string[] parties)
        {
            string chemin = Path.GetFullPath(Path.Combine(new[] { Dossier }.Concat(parties).ToArray()));
            if (!chemin.StartsWith(Dossier.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar))
                throw new UnauthorizedAccessException(chemin);
            return chemin;
        }

        private void EnvoyerFichier(HttpListenerResponse reponse, string deploiement, string nom)
        {
            string chemin = DansDossier(deploiement, nom);
            if (!File.Exists(chemin))
            {
                Repondre(reponse, 404, "text/plain", "introuvable");
                return;
            }
            lock (_verrou)
                if (!PremiersTelechargements.ContainsKey(deploiement + "/" + nom))
                    PremiersTelechargements[deploiement + "/" + nom] = DateTime.Now;
            Noter("GET " + deploiement + "/" + nom);
            reponse.ContentType = "application/octet-stream";
            using (FileStream fichier = File.OpenRead(chemin))
            {
                reponse.ContentLength64 = fichier.Length;
                fichier.CopyTo(reponse.OutputStream);
            }
            reponse.Close();
        }

        private void RecevoirFichier(HttpListenerRequest requete, HttpListenerResponse reponse, string idEnvoi, string nom)
        {
            ProgressionEnvoi envoi;
            lock (_verrou) _envois.TryGetValue(idEnvoi, out envoi);
            if (envoi == null)
            {
                Repondre(reponse, 404, "text/plain", "envoi inconnu");
                return;
            }
            string chemin = CheminRecu(envoi.IdServeur, nom);
            Directory.CreateDirectory(Path.GetDirectoryName(chemin));
            using (FileStream fichier = File.Create(chemin))
                requete.InputStream.CopyTo(fichier);
            Noter("PUT " + envoi.IdServeur + " " + nom + " " + new FileInfo(chemin).Length + " octets");
            Repondre(reponse, 200, "text/plain", "ok");
        }

        #region SOAP

        private void TraiterSoap(HttpListenerRequest requete, HttpListenerResponse reponse)
        {
            string action = (requete.Headers["SOAPAction"] ?? string.Empty).Trim('"');
            string operation = action.Substring(action.LastIndexOf('/') + 1);
            MethodInfo methode = typeof(DeploiementService).GetMethod(operation);
            MethodInfo implementation = GetType().GetMethod(operation, BindingFlags.Instance | BindingFlags.NonPublic);
            if (methode == null || implementation == null)
            {
                Repondre(reponse, 500, "text/xml", Faute("Opération inconnue : " + operation));
                return;
            }
            XmlReflectionImporter importeur = new XmlReflectionImporter();
            XmlReflectionMember[] parametres = methode.GetParameters().Select(p => new XmlReflectionMember
            {
                MemberName = p.Name,
                MemberType = p.ParameterType,
                XmlAttributes = new XmlAttributes(p)
            }).ToArray();
            XmlSerializer lecteur = XmlSerializer.FromMappings(new XmlMapping[] { importeur.ImportMembersMapping(operation, Ns, parametres, true) })[0];
            object[] valeurs;
            using (XmlReader xml = XmlReader.Create(requete.InputStream))
            {
                xml.ReadToFollowing("Body", NsSoap);
                xml.Read();
                xml.MoveToContent();
                valeurs = (object[])lecteur.Deserialize(xml);
            }
            object resultat;
            try
            {
                resultat = implementation.Invoke(this, valeurs);
            }
            catch (TargetInvocationException ex)
            {
                Repondre(reponse, 500, "text/xml", Faute(ex.InnerException.Message));
                return;
            }
            XmlReflectionMember[] retour = methode.ReturnType == typeof(void) ? new XmlReflectionMember[0] : new[]
            {
                new XmlReflectionMember { MemberName = operation + "Result", MemberType = methode.ReturnType, XmlAttributes = new XmlAttributes(methode.ReturnTypeCustomAttributes) }
            };
            XmlSerializer ecrivain = XmlSerializer.FromMappings(new XmlMapping[] { importeur.ImportMembersMapping(operation + "Response", Ns, retour, true) })[0];
            StringBuilder texte = new StringBuilder();
            using (XmlWriter xml = XmlWriter.Create(texte, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                xml.WriteStartElement("soap", "Envelope", NsSoap);
                xml.WriteStartElement("soap", "Body", NsSoap);
                ecrivain.Serialize(xml, methode.ReturnType == typeof(void) ? new object[0] : new[] { resultat });
                xml.WriteEndElement();
                xml.WriteEndElement();
            }
            Repondre(reponse, 200, "text/xml", texte.ToString());
        }

        private static string Faute(string message)
        {
            return "<soap:Envelope xmlns:soap=\"" + NsSoap + "\"><soap:Body><soap:Fault><faultcode>soap:Server</faultcode><faultstring>"
                + System.Security.SecurityElement.Escape(message) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>";
        }

        #endregion

        #region Opérations

        private static string GuidDepuis(string texte)
        {
            using (MD5 md5 = MD5.Create())
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(texte))).ToString();
        }

        private static T Charger<T>(string chemin) where T : class
        {
            if (!File.Exists(chemin))
                return null;
            using (FileStream fichier = File.OpenRead(chemin))
                return (T)new XmlSerializer(typeof(T)).Deserialize(fichier);
        }

        private ServeurEnregistre Serveur(string id)
        {
            ServeurEnregistre serveur;
            if (!Serveurs.TryGetValue(id ?? string.Empty, out serveur))
                Serveurs[id ?? string.Empty] = serveur = new ServeurEnregistre { Id = id };
            return serveur;
        }

        private UpdateInfo Check(string idServeur, RalbenexSoftware[] applicationsInstallees)
        {
            Noter("Check " + idServeur + " " + string.Join(", ", (applicationsInstallees ?? new RalbenexSoftware[0]).Select(a => a.NomOfficiel + " " + a.Version)));
            UpdateInfo info = Charger<UpdateInfo>(Path.Combine(Dossier, "update.xml"))
                ?? new UpdateInfo { FrequenceInterrogation = 1, FrequenceInterrogationSpecified = true, InstallationAuto = true, InstallationAutoSpecified = true };
            List<ElementDeploiement> elements = new List<ElementDeploiement>();
            foreach (string dossier in Directory.GetDirectories(Dossier).OrderBy(d => d, StringComparer.Ordinal))
            {
                string nom = Path.GetFileName(dossier);
                if (nom.StartsWith("_"))
                    continue;
                ElementDeploiement element = Charger<ElementDeploiement>(Path.Combine(dossier, "deploiement.xml"))
                    ?? new ElementDeploiement { AInstallerApresTelechargement = true, AInstallerApresTelechargementSpecified = true };
                element.IdDeploiement = element.IdDeploiement ?? GuidDepuis("deploiement:" + nom);
                element.IdEtapeDeploiement = element.IdEtapeDeploiement ?? GuidDepuis("etape:" + nom);
                element.LibelleDeploiement = element.LibelleDeploiement ?? nom;
                if (element.FichiersInstallation == null || element.FichiersInstallation.Length == 0)
                {
                    element.FichiersInstallation = Directory.GetFiles(dossier).Select(Path.GetFileName)
                        .Where(f => f != "deploiement.xml").OrderBy(f => f, StringComparer.Ordinal)
                        .Select(f => new FichierInstallation { Url = f, ExeALancer = Path.GetExtension(f).ToLower() == ".exe", ExeALancerSpecified = true })
                        .ToArray();
                }
                foreach (FichierInstallation fichier in element.FichiersInstallation)
                {
                    if (!Uri.IsWellFormedUriString(fichier.Url, UriKind.Absolute))
                        fichier.Url = Adresse + "fichiers/" + Uri.EscapeDataString(nom) + "/" + Uri.EscapeDataString(fichier.Url);
                }
                lock (_verrou)
                {
                    DeploiementInfo etat;
                    if (Etats.TryGetValue(element.IdEtapeDeploiement, out etat))
                    {
                        element.IdEtatAvancement = etat.IdEtatAvancement;
                        element.IdEtatAvancementSpecified = true;
                    }
                }
                elements.Add(element);
            }
            info.Elements = elements.ToArray();
            return info;
        }

        private void UpdateDeploiementInfo(string idServeur, DeploiementInfo deploiementInfo)
        {
            lock (_verrou)
            {
                DeploiementInfo precedent;
                // a progress report alone keeps the last state's label
                if (Etats.TryGetValue(deploiementInfo.IdEtapeDeploiement, out precedent) && deploiementInfo.LibelleProgression == null)
                    deploiementInfo.LibelleProgression = precedent.LibelleProgression;
                Etats[deploiementInfo.IdEtapeDeploiement] = deploiementInfo;
            }
            Noter("UpdateDeploiementInfo " + idServeur + " étape " + deploiementInfo.IdEtapeDeploiement + " état " + deploiementInfo.IdEtatAvancement
                + (deploiementInfo.TailleTransfereeSpecified ? " " + deploiementInfo.TailleTransferee + " octets" : string.Empty)
                + " : " + deploiementInfo.LibelleProgression);
        }

        private EnvoiInfo[] MettreAJourProgressionEnvoi(ProgressionEnvoi[] progressionEnvois)
        {
            List<EnvoiInfo> envois = new List<EnvoiInfo>();
            foreach (ProgressionEnvoi progression in progressionEnvois ?? new ProgressionEnvoi[0])
            {
                string id = progression.IdEnvoi;
                bool nouveau = false;
                lock (_verrou)
                {
                    if (id == null)
                    {
                        id = _envois.Values.Where(e => e.IdServeur == progression.IdServeur && e.NomFichier == progression.NomFichier).Select(e => e.IdEnvoi).FirstOrDefault();
                        nouveau = id == null;
                        id = id ?? Guid.NewGuid().ToString();
                    }
                    progression.IdEnvoi = id;
                    _envois[id] = progression;
                }
                string recu = CheminRecu(progression.IdServeur, progression.NomFichier);
                EtatEnvoi etat = File.Exists(recu) && new FileInfo(recu).Length == progression.TailleTotale ? EtatEnvoi.Termine : (nouveau ? EtatEnvoi.Nouveau : EtatEnvoi.EnCours);
                Noter("MettreAJourProgressionEnvoi " + progression.IdServeur + " " + progression.NomFichier + " "
                    + progression.TailleTransferee + "/" + progression.TailleTotale + " octets : " + etat);
                envois.Add(new EnvoiInfo
                {
                    IdEnvoi = id,
                    NomFichier = progression.NomFichier,
                    Url = Adresse + "envois/" + id + "/" + Uri.EscapeDataString(progression.NomFichier),
                    Etat = etat,
                    EtatSpecified = true,
                    AuthentificationSpecified = true
                });
            }
            return envois.ToArray();
        }

        private ServeurInfo ObtenirServeurParMatricule(string matricule, string nomMachine)
        {
            string id = GuidDepuis("serveur:" + matricule);
            lock (_verrou)
            {
                ServeurEnregistre serveur = Serveur(id);
                serveur.Matricule = matricule;
                serveur.NomMachine = nomMachine;
            }
            Noter("ObtenirServeurParMatricule " + matricule + " " + nomMachine + " -> " + id);
            return new ServeurInfo { Id = id, Nom = nomMachine };
        }

        private void MettreAJourMatriculeServeur(string idServeur, string matricule)
        {
            lock (_verrou) Serveur(idServeur).Matricule = matricule;
            Noter("MettreAJourMatriculeServeur " + idServeur + " " + matricule);
        }

        private void MettreAJourNumeroDeSerie(string idServeur, string numeroDeSerie)
        {
            lock (_verrou) Serveur(idServeur).NumeroDeSerie = numeroDeSerie;
            Noter("MettreAJourNumeroDeSerie " + idServeur + " " + numeroDeSerie);
        }

        private void MettreAJourLibelleServeur(string idServeur, string libelle)
        {
            lock (_verrou) Serveur(idServeur).Libelle = libelle;
            Noter("MettreAJourLibelleServeur " + idServeur + " " + libelle);
        }

        private void AddEvenements(string idServeur, EvenementInfo[] evenements)
        {
            lock (_verrou) Evenements.AddRange(evenements ?? new EvenementInfo[0]);
            Noter("AddEvenements " + idServeur + " " + (evenements == null ? 0 : evenements.Length) + " événement(s)");
        }

        #endregion
    }

    public static class Program
    {
        /// <summary>RalbenexUpdateServer.exe [port (8731)] [deployments folder (.)]</summary>
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            string dossier = args.Length > 1 ? args[1] : ".";
            using (ServeurDeploiement serveur = new ServeurDeploiement(dossier, port) { AfficherAppels = true })
            {
                serveur.Demarrer();
                Console.WriteLine("Stand-in RALBENEX Update server on " + serveur.UrlService + ", deployments in " + serveur.Dossier);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
