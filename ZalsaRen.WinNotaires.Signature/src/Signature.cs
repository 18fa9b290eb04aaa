using System;
using System.Collections.Generic;
using Ralbenex.Common.LogWinnot;
using Ralbenex.WinNotaires.Data;
using System.Net;
using System.Runtime.Remoting;

namespace ZalsaRen.WinNotaires.Signature
{
    /// <summary>
    /// Offre les services de signature de l'empreinte de la carte et du vrai sceau notarial
    /// sur un objet Key-Value-Bag.
    /// </summary>
    public class Signature
    {
        const string SigningProcessFailed = "La signature du flux a échoué.\r\n{0}";
        const string IntegrityCheckFailed = "L'intégrité du flux a été compromise.";
        const string SignatureServiceUnavailable = "Le service de signature est indisponible.";
        private static readonly bool _isCitrix;

        /// <summary>
        /// This default is always replaced in the static constructor, so only the port 9090 and the
        /// object name matter here.
        /// </summary>
        private static readonly string _signatureServiceUrl = "tcp://localHost:9090/SignatureService.rem";

        static Signature()
        {
            // determination de l'environnement cittrice
            _isCitrix = ParametresIni.IsCitrix;
            // An explicit Citrix setting wins over detection, and the forced "no" setting skips
            // the Terminal Services probe altogether.
            if (!_isCitrix && !ParametresIni.IsCitrixForceNon)
                    _isCitrix = TerminalServerHelper.IsTerminalServerSession();

            // determination de l'adresse IP du poste ou est installé le service de signature
            string webPassProxyIPAddress = "localhost";
            string proxyPlanete = ParametresIni.ProxyPlanete;
            if (_isCitrix)
            {
                // si l'appli est appelé a distance, c'est forcement par webpass
                // en mode acroterm, ce calcul ne peut pas fonctionner, mais il n'a pas de raison
                // d'etre utilisé car le module sécondaire est installé sur le meme poste.
                webPassProxyIPAddress = TerminalServerHelper.GetClientIPAddress();
            }
            else
            {
                // on recupere l'adresse IP utilisée par le navigateur pour accéder 
                // aux services web du notaire. Ce calcul est fait sur la base de
                // l'information du parametre proxy dans le fichier de paramétrage
                string[] proxyA = proxyPlanete.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                if (proxyA.Length == 2)
                    webPassProxyIPAddress = proxyA[0];
            }

            // on opere un controle parce que le proxy dans WinNotaires.ini pourrais 
            // contenir n'importe quoi si l'utilisateur est un mauvais garnement
            IPAddress ip;
            if (!IPAddress.TryParse(webPassProxyIPAddress, out ip))
                webPassProxyIPAddress = "127.0.0.1";

            Log.GlobalLogger.Info("ZalsaRen.WinNotaires.SignatureOT.GetSignatureService : webpassProxyIPAddress = " + webPassProxyIPAddress);
            
            _signatureServiceUrl = string.Format("tcp://{0}:9090/SignatureService.rem", webPassProxyIPAddress);
        }

        private static ISignatureService GetSignatureService()
        {
            ISignatureServiceFactory sf;

            // Outside a remote session the factory runs in-process. Inside one, a remoting proxy
            // to the client machine is used, and every call on the returned service then goes over
            // TCP.
            if (!_isCitrix)
            {
                sf = new SignatureServiceFactory();
            }
            else
            {
                // Connect does not reach the server here; a service that cannot be reached only
                // fails at the first call made through the proxy.
                sf = (ISignatureServiceFactory)RemotingServices.Connect(typeof(ISignatureServiceFactory), _signatureServiceUrl);
            }

            return sf.GetSignatureService();
        }

        /// <summary>
        /// Ajoute la signature d'un collaborateur sur l'objet Key-Value-Bag désigné par le flux XML du premier paramètre.
        /// Le résultat est la valeur de retour de type string désignant un flux XML contenant l'objet signé.
        /// </summary>
        /// <param name="xmlStream">Une chaine de caractère contenant un flux XML des couples clef valeur</param>
        /// <param name="identifiant">Le champ 'author' de la signature XAdES</param>
        /// <returns>Un flux XML avec les champs signés</returns>
        public static string AddSignatureCollaborateur(string xmlStream, string identifiant)
        {
            return AddSignatureCollaborateur(xmlStream, identifiant, true, string.Empty, string.Empty, 0);
        }


        /// <summary>
        /// Ajoute la signature d'un collaborateur sur l'objet Key-Value-Bag désigné par le flux XML du premier paramètre.
        /// Le résultat est la valeur de retour de type string désignant un flux XML contenant l'objet signé.
        /// </summary>
        /// <param name="xmlStream">Une chaine de caractère contenant un flux XML des couples clef valeur</param>
        /// <param name="identifiant">Le champ 'author' de la signature XAdES</param>
        /// <param name="forcelogin">Flag forçant le login du collaborateur avant la signature</param>
        /// <returns>Un flux XML avec les champs signés</returns>
        public static string AddSignatureCollaborateur(string xmlStream, string identifiant, int forcelogin)
        {
            return AddSignatureCollaborateur(xmlStream, identifiant, true, string.Empty, string.Empty, forcelogin);
        }


        /// <summary>
        /// Ajoute la signature d'un collaborateur sur l'objet Key-Value-Bag désigné par le flux XML du premier paramètre.
        /// Le résultat est la valeur de retour de type string désignant un flux XML contenant l'objet signé.
        /// </summary>
        /// <param name="xmlStream">Une chaine de caractère contenant un flux XML des couples clef valeur</param>
        /// <param name="identifiant">Le champ 'author' de la signature XAdES</param>
        /// <returns>Un flux XML avec les champs signés</returns>
        public static string AddSignatureCollaborateur(string xmlStream, string identifiant, string ville, string codePostal)
        {
            return AddSignatureCollaborateur(xmlStream, identifiant, true, ville, codePostal, 0);
        }


        /// <summary>
        /// Ajoute la signature d'un collaborateur sur l'objet Key-Value-Bag désigné par le flux XML du premier paramètre.
        /// Le résultat est la valeur de retour de type string désignant un flux XML contenant l'objet signé.
        /// </summary>
        /// <param name="xmlStream">Une chaine de caractère contenant un flux XML des couples clef valeur</param>
        /// <param name="xades">Booléen désignant si on doit utiliser le standard XAdES (depuis la v2.2 toujours true)</param>
        /// <param name="identifiant">Le champ 'author' de la signature XAdES</param>
        /// <param name="forceLogin">Flag forcant a zero pour que la methode demande le login du collaborateur squ'il n'est pas authentifier</param>
        /// <returns>Un flux XML avec les champs signés</returns>
        private static string AddSignatureCollaborateur(string xmlStream, string identifiant, bool xades, string ville, string codePostal, int forceLogin)
        {
            var signer = GetSignatureService();
            // These log lines query the service again before the check below, so each availability
            // method runs twice per signature.
            Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.AddSignatureCollaborateur : signatureService.IsTrustySignInstalled() = " + signer.IsTrustySignInstalled().ToString());
            Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.AddSignatureCollaborateur : signatureService.IsConnected() = " + signer.IsConnected().ToString());
            if (!signer.IsTrustySignInstalled() || !signer.IsConnected())
            {
                ApplicationException ex = new ApplicationException(SignatureServiceUnavailable);
                Log.ExceptionLogger.Info("ZalsaRen.WinNotaires.Signature.AddSignatureCollaborateur : Le service de signature est indisponible.", ex);
                throw ex;
            }

            string signedXmlStream = xmlStream;
            Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.AddSignatureCollaborateur : IsTrusty2() = " + IsTrusty2().ToString());
            // IsTrusty2 builds its own service instance and casts it to TrustySignService, which
            // requires the factory to return that concrete type.
            if (IsTrusty2())
            {
                // Pack 2 receives forceLogin as a boolean (any non-zero value), while pack 1
                // receives the raw integer.
                if (!signer.SignDocumentWithPolicy(ref signedXmlStream, xades, identifiant, forceLogin != 0, ville, codePostal))
                {
                    string message = string.Format(SigningProcessFailed, signer.GetLastErrorString());
                    ApplicationException ex = new ApplicationException(message);
                    Log.ExceptionLogger.Info("ZalsaRen.WinNotaires.Signature.AddSignatureCollaborateur : " + message, ex);
                    throw ex;
                }
            }
            else // Trusty 1
            {
                if (!signer.SignDocument(ref signedXmlStream, xades, identifiant, forceLogin))
                {
                    string message = string.Format(SigningProcessFailed, signer.GetLastErrorString());
                    ApplicationException ex = new ApplicationException(message);
                    Log.ExceptionLogger.Info("ZalsaRen.WinNotaires.Signature.AddSignatureCollaborateur : " + message, ex);
                    throw ex;
                }
            }

            // The stream is checked again after signing, so a signer that reports success but
            // returns a damaged stream is still rejected.
            if (!signer.CheckIntegrity(signedXmlStream))
            {
                ApplicationException ex = new ApplicationException(IntegrityCheckFailed);
                Log.ExceptionLogger.Info("ZalsaRen.WinNotaires.Signature.AddSignatureCollaborateur : L'intégrité du flux a été compromise.", ex);
                throw ex;
            }

            return signedXmlStream;
        }


        /// <summary>
        /// Ajout de la signature d'un collaborateur sur tous les élements XML portant le nom du node mentionnée en second paramètre.
        /// Le résultat des signatures se fera sur le premier élement XML qui porte un ID
        /// </summary>
        /// <remarks>
        /// Attention, il n'y a pas de erreurs de signalées sur les signatures qui échouent.
        /// La méthode garanti la non-répudiation en signant uniquement les balises qui doivent l'initialement l'être.
        /// </remarks>
        /// <param name="xmlStream">Chaine du flux XML à signer</param>
        /// <param name="nodeName">Nom du node XML</param>
        /// <param name="identifiant">Identifiant utilisé dans la signature XAdES</param>
        /// <param name="forceLogin">Forcer la login de l'utilisateur</param>
        /// <returns>Le flux XML final</returns>
        public static string AddBaliseSignatureNotaire(string xmlStream,
                                                       string nodeName,
                                                       string identifiant,
                                                       int forceLogin)
        {
            var signer = GetSignatureService();
            if (!signer.IsTrustySignInstalled() || !signer.IsConnected())
                throw new ApplicationException(SignatureServiceUnavailable);

            string signedXmlStream = xmlStream;
            // Zero is passed as the fourth argument whatever the caller's input.
            if (!signer.AddSignatureBaliseNotaire(ref signedXmlStream, nodeName, identifiant, 0, forceLogin))
            {
                string message = string.Format(SigningProcessFailed, signer.GetLastErrorString());
                throw new ApplicationException(message);
            }

            // suppression des entetes XML qui posent un sérieux souci lors de l'import de ce flux XML dans un autre flux XML
            signedXmlStream = signedXmlStream.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", string.Empty);
            signedXmlStream = signedXmlStream.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", string.Empty);

            if (!signer.CheckIntegrity(signedXmlStream))
                throw new ApplicationException(IntegrityCheckFailed);

            return signedXmlStream;
        }


        /// <summary>
        /// Verifie si le certificat lu sur la carte à puce est un certificat de notaire
        /// </summary>
        /// <returns>true si c'est un certificat de notaire - false dans le cas contraire</returns>
        public static bool IsNotaire()
        {
            var signer = GetSignatureService();
            if (!signer.IsTrustySignInstalled() || !signer.IsConnected())
                throw new ApplicationException(SignatureServiceUnavailable);

            return signer.IsNotaire();
        }


        /// <summary>
        /// Extrait le número de série de la carte
        /// </summary>
        /// <returns>La chaine HEXA de 16 caractères contenant le numéro de série</returns>
        public static string IdCarte()
        {
            var signer = GetSignatureService();
            if (!signer.IsTrustySignInstalled() || !signer.IsConnected())
                throw new ApplicationException(SignatureServiceUnavailable);

            return signer.IdCarte();
        }


        /// <summary>
        /// Retourne les indications de la signature qui vont apparaitre sur les actes que l'on signe.
        /// </summary>
        /// <param name="nomPrenom">Nom Prénom du collaborateur signant.</param>
        /// <returns>La chaine de que TrustySign devait retourner</returns>
        public static string GetIndicationsSignature(string nomPrenom)
        {
            var signer = GetSignatureService();
            if (!signer.IsTrustySignInstalled() || !signer.IsConnected())
                throw new ApplicationException(SignatureServiceUnavailable);

            string dn = signer.GetDN();
            // The date uses the current culture's short format and the local clock, not a time
            // from the card.
            string date = DateTime.Now.ToShortDateString();

            // Index 0 (nomPrenom) is never referenced by the format, so the name does not appear
            // in the output.
            return string.Format("Signé avec la carte dont le DN est \" {1} \" en date du {2}", nomPrenom, dn, date);
        }


        /// <summary>
        /// Methode qui appelera les methodes d'évaluation de la signature sur le flux signé
        /// </summary>
        /// <param name="fluxXmlChunk">le flux XML signé</param>
        public static void CheckSignature(string fluxXmlChunk)
        {
            var signer = GetSignatureService();
            Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.CheckSignature : signatureService.IsTrustySignInstalled() = " + signer.IsTrustySignInstalled().ToString());
            Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.CheckSignature : signatureService.IsConnected() = " + signer.IsConnected().ToString());
            if (!signer.IsTrustySignInstalled() || !signer.IsConnected())
            {
                ApplicationException ex = new ApplicationException(SignatureServiceUnavailable);
                Log.ExceptionLogger.Info("ZalsaRen.WinNotaires.Signature.CheckSignature : Le service de signature est indisponible.", ex);
                throw ex;
            }

            // nombre de signatures dans le xml
            if (signer.GetSignatureCount(fluxXmlChunk) == 0)
            {
                string s = "La signature numérique est introuvable. L'opération d'envoi est annulée.";
                ApplicationException ex = new ApplicationException(s);
                Log.ExceptionLogger.Info("ZalsaRen.WinNotaires.Signature.CheckSignature : " + s, ex);
                throw ex;
            }

            // vérification de l'intégrité du document signé
            if (!signer.CheckIntegrity(fluxXmlChunk))
            {
                string s = "L'intégrité des données signées a été compromise. L'opération d'envoi est annulée.";
                ApplicationException ex = new ApplicationException(s);
                Log.ExceptionLogger.Info("ZalsaRen.WinNotaires.Signature.CheckSignature : " + s, ex);   
                throw ex;
            }
        }


        /// <summary>Vérifie si la version de TrustySign installé est bien une version du pack 2.</summary>
        public static bool IsTrusty2()
        {
            var signer = GetSignatureService();
            // The direct cast throws InvalidCastException if the service is not a
            // TrustySignService instance.
            return ((TrustySignService)signer).IsTrustyPack2();
        }


        /// <summary>Vérifie si la version de TrustySign installé est bien une version du pack 1.</summary>
        public static bool IsTrusty1()
        {
            var signer = GetSignatureService();
            return ((TrustySignService)signer).IsTrustyPack1();
        }

        /// <summary>
        /// Libération de la session de signature.
        /// L'utilité de cette méthode n'est pas démontrée pour l'appel remoting.
        /// </summary>
        public static void ReleaseSession()
        {
            var signer = GetSignatureService();
            signer.ReleaseSession();
        }

        /// <summary>
        /// Méthode de vérification de l'oid interdisant l'opération de dépot électronique
        /// des types nuance REAL.
        /// </summary>
        /// <returns>True, si l'opération de déposé est interdite, false dans le cas contraire.</returns>
        public static bool checkPolitique_de_certification_REAL_déposé_PSCE()
        {
            var signer = GetSignatureService();
            if(IsTrusty2())
            {
                string trustyVersion = signer.Version();
                string[] trustypart = trustyVersion.Split(char.Parse("."));
                if (trustypart.Length >= 3)
                {
                    int major;
                    int.TryParse(trustypart[0], out major);
                    int minor;
                    int.TryParse(trustypart[1], out minor);
                    int correction;
                    int.TryParse(trustypart[2], out correction);
                    // The parsed version has no effect because this branch is empty. A part that
                    // does not parse gives 0.
                    if (major >= 3 && correction >= 5)
                    {
                        // desormai le pack 2  ne peux fonctionner qu'avec un trusty a jour en 3.5
                    }
                }

                TrustySignService.OIDinfoCert oidType = ((TrustySignService)signer).CertificateOIDType();
                // A flag test: true when the REAL-deposit policy bit is set, even if other bits
                // are also set.
                return (oidType & TrustySignService.OIDinfoCert.Politique_de_certification_REAL_déposé_PSCE) == TrustySignService.OIDinfoCert.Politique_de_certification_REAL_déposé_PSCE;
            }
            else
                return false;
        }


        /// <summary>
        /// Methode qui découpe la chaine des OID des extensions et certificats des notaires
        /// </summary>
        /// <param name="certificatOID">OID de référence issus du paramétrage ; si null, les OID connus sont utilisés</param>
        /// <returns>true si le certificat est notaire - false dans le cas contraire</returns>
        public static bool IsCertificatQualifieNotaire(CertificatOID certificatOID)
        {
            bool qualifie = true;
            var signer = GetSignatureService();
            if (IsTrusty2())
            {
                string certificats = signer.GetCertificatesOID();
                string extensions = signer.GetCertificatesOIDExtensions();
                List<string> listOidExtensions = new List<string>(extensions.Split(";".ToCharArray()));
                List<string> listOidCertificats = new List<string>(certificats.Split(";".ToCharArray()));
                bool environnementEvaluation;
                bool environnementProduction;
                if (certificatOID == null)
                {
                    // With no configuration, each environment needs the fixed principal OID plus
                    // at least one of the listed certification OIDs, and then one of the two
                    // extension OIDs.
                    if (listOidCertificats.Contains("1.2.250.1.78.1.3.3.1.3.1.2.2.3.1") && (listOidCertificats.Contains("1.2.250.1.78.1.3.3.1.3.1.1.8") || listOidCertificats.Contains("1.2.250.1.78.1.3.3.1.3.1.1.10") || listOidCertificats.Contains("1.2.250.1.78.1.3.3.1.3.1.1.12") || listOidCertificats.Contains("1.2.250.1.78.1.3.3.1.3.1.1.14") || listOidCertificats.Contains("1.2.250.1.78.1.3.3.1.3.1.1.17") || listOidCertificats.Contains("1.2.250.1.78.1.3.3.1.3.1.1.20")))
                        environnementEvaluation = (listOidExtensions.Contains("1.3.6.1.5.5.7.11") || listOidExtensions.Contains("1.3.6.1.5.5.7.1.3"));
                    else
                        environnementEvaluation = false;

                    // The same rule as the evaluation branch, with the production OID arc.
                    if (listOidCertificats.Contains("1.2.250.1.78.1.1.3.1.3.1.2.2.3.1") && (listOidCertificats.Contains("1.2.250.1.78.1.1.3.1.3.1.1.8") || listOidCertificats.Contains("1.2.250.1.78.1.1.3.1.3.1.1.10") || listOidCertificats.Contains("1.2.250.1.78.1.1.3.1.3.1.1.12") || listOidCertificats.Contains("1.2.250.1.78.1.1.3.1.3.1.1.14") || listOidCertificats.Contains("1.2.250.1.78.1.1.3.1.3.1.1.17") || listOidCertificats.Contains("1.2.250.1.78.1.1.3.1.3.1.1.20")))
                        environnementProduction = (listOidExtensions.Contains("1.3.6.1.5.5.7.11") || listOidExtensions.Contains("1.3.6.1.5.5.7.1.3"));
                    else
                        environnementProduction = false;
                }
                else
                {
                    environnementEvaluation = certificatOID.IsCertificatQualifieNotaireEvaluation(listOidExtensions, listOidCertificats);
                    environnementProduction = certificatOID.IsCertificatQualifieNotaireProduction(listOidExtensions, listOidCertificats);
                }
                // A card that qualifies in either environment is accepted; the caller does not
                // learn which one.
                qualifie = environnementProduction || environnementEvaluation;
            }
            else
                throw new InvalidOperationException("Fonction non disponible avec cette version du TrustyPack.");
            return qualifie;
        }


        /// <summary>
        /// Récupère l'image du sceau et la signature sur la carte à puce.
        /// </summary>
        /// <param name="imageSceau">Image du sceau du notaire porteur de la carte notaire.</param>
        /// <param name="imageSignature">Image de la signature du notaire porteur de la carte notaire.</param>
        /// <returns>Retourne TRUE si l'opération s'est bien déroulée, FALSE dans le cas contraire.</returns>
        public static bool GetGifImage(ref byte[] imageSceau, ref byte[] imageSignature)
        {
            var signer = GetSignatureService();
            if (IsTrusty2())
            {
                string trustyVersion = signer.Version();
                string[] trustypart = trustyVersion.Split(char.Parse("."));
                if (trustypart.Length >= 3)
                {
                    int major;
                    int.TryParse(trustypart[0], out major);
                    int minor;
                    int.TryParse(trustypart[1], out minor);
                    int correction;
                    int.TryParse(trustypart[2], out correction);
                    if (major >= 3 && correction >= 5)
                    {
                        // desormai le pack 2  ne peux fonctionner qu'avec un trusty a jour en 3.5
                    }
                }

                ((TrustySignService)signer).GetSmartcardImage(ref imageSceau, ref imageSignature);
                // This returns true whatever the images contain after the call.
                return true;
            }
            else
                return false;
        }

    }
}
