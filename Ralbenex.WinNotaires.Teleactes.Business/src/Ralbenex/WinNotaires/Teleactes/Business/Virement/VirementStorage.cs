/*
 * Stores a transfer request (DemandeDeVirement) in three places. Its fields go to the Ddevir
 * database row through Save and Load, and a full XmlSerializer snapshot goes to the document store
 * through SaveFullXmlToZip and LoadFullXmlFromZip. SaveToComptaDirectory writes a version-specific
 * export, checked against the XSD, into a send directory. The VersionVirement enum is picked from
 * the Parametres accounting flags on creation and kept as an integer in VersionEnv. It selects the
 * writer, the schema, the file name and the directory. Save must run first, because it assigns the
 * request and document numbers that the file names and the store keys use.
 */
using System;
using System.IO;
using System.Text;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business.Comptabilite;
using Ralbenex.WinNotaires.Teleactes.Business.Depots;
using Ralbenex.WinNotaires.Teleactes.Business.DispensesRequisitions;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Business.Operation;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues;
using Ralbenex.WinNotaires.Teleactes.Business.Radiations;
using Ralbenex.WinNotaires.Teleactes.Business.Requisition;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation.Schema;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.Documents.Xml;
using Ralbenex.WinNotaires.Teleactes.Common.Virement;
using Ralbenex.WinNotaires.Teleactes.Common.Virement.AO;
using Ralbenex.WinNotaires.Teleactes.Common.Virement.ERR;
using Ralbenex.WinNotaires.Teleactes.Common.XML;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.Common.Xml;
using WinnotTools = Ralbenex.WinNotaires.Data.WinnotTools;
using System.Runtime.Serialization;
using System.Xml;
using Ralbenex.WinNotaires.Teleactes.Business.DdeCopie;
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.Teleactes.Business.Virement
{
    /// <summary>
    /// Stateless helper: every member is static, and all shared settings (directories, masks,
    /// IDWinnot, version flags) are read from Parametres and ParametresIni at each call.
    /// </summary>
    public class VirementStorage
    {
        /// <summary>
        /// Creation d'une demande de virement
        /// </summary>
        /// <param name="dosnum"></param>
        /// <param name="actnum"></param>
        /// <returns></returns>
        public static DemandeDeVirement Create(int dosnum, int actnum)
        {
            // The new request gets an empty Ddevir row, so a later Save updates this row instead
            // of fetching one. The version flags are tested in order V4, 2008, 2007, so the first
            // true flag wins and 2005 is used when none is set. NumeroDeVirement and
            // NumeroDeDocument are left for Save to assign.
            var instance = new DemandeDeVirement
                               {
                                   _demandeVirementBDD = new Ddevir(),
                                   NumeroDeDossier = dosnum,
                                   NumeroDActe = actnum,
                                   Etat = EtatVirement.EnCoursDePreparation
                               };
            // D'office on génère pour la version en cours de décodage.
            if (Parametres.IsComptaV4)
                instance.VersionVirement = VersionVirement.VersionV4;
            else if (Parametres.IsComptaEn2008)
                instance.VersionVirement = VersionVirement.Version2008;
            else if (Parametres.IsComptaEn2007)
                instance.VersionVirement = VersionVirement.Version2007;
            else
                instance.VersionVirement = VersionVirement.Version2005;

            return instance;
        }

        /// <summary>
        /// Chargement d'une demande de virement
        /// </summary>
        /// <param name="numeroDeVirement"></param>
        /// <returns></returns>
        public static DemandeDeVirement Load(int numeroDeVirement)
        {
            // Rebuilds a request from its Ddevir row, using the stored XML snapshot as a base when
            // one exists, then overwrites the key fields with the database values.
            DemandeDeVirement virementBean;

            // The row is fetched even for a number of 0 or less, but the load branch needs both a
            // positive number and a row; otherwise a blank request is returned.
            var virementBDD = Ddevir.GetDdevir(numeroDeVirement);
            if (numeroDeVirement > 0 && virementBDD != null)
            {
                // Chargement en XML
                virementBean = LoadFullXmlFromZip(NomFichier.PrefixeXml(false),
                                                  (int) virementBDD.DosNum,
                                                  (int) virementBDD.DocNum,
                                                  (int) virementBDD.ActNum);

                // No snapshot in the store: start from an empty request so the database fields
                // below still fill it.
                if (virementBean == null)
                {
                    virementBean = new DemandeDeVirement();
                }
          
                // From here the database row wins over the snapshot for every field it holds,
                // except the account number handled below.
                virementBean._demandeVirementBDD = virementBDD;
                virementBean.NumeroDeDocument = (int)virementBDD.DocNum;
                virementBean.NumeroDeVirement = (int)virementBDD.VirNum;
                virementBean.NumeroDeDossier = (int)virementBDD.DosNum;
                // VersionEnv holds the enum as a decimal string, written by Save; for example "3"
                // becomes (VersionVirement)3. A blank value means Version2005, and a non-numeric
                // value makes Convert.ToInt32 throw a FormatException.
                var enregistremetnVersion = virementBDD.VersionEnv.Trim();
                if (!string.IsNullOrEmpty(enregistremetnVersion))
                    virementBean.VersionVirement = (VersionVirement)Convert.ToInt32(enregistremetnVersion);
                else
                    virementBean.VersionVirement = VersionVirement.Version2005;

                virementBean.NumeroDeVirement = (int)virementBDD.VirNum;
                virementBean.NumeroDActe = (int)virementBDD.ActNum;
                virementBean.Code_Sages = virementBDD.Sages;
                virementBean.DateDeCreation = virementBDD.DateCreation;
                virementBean.Libelle = virementBDD.Libelle;
                virementBean.Montant = (double)virementBDD.Montant;
                virementBean.Nom_affaire = virementBDD.Affaire;
                virementBean.IsVirementManuel = virementBDD.TypeVirement;
                virementBean.Etat = (EtatVirement) virementBDD.Etat;

                // The account number from the snapshot is kept when present; the database value
                // only fills an empty one.
                if (string.IsNullOrEmpty(virementBean.Numero_compte))
                    virementBean.Numero_compte = virementBDD.Compte;

                // A stored state of 0 is mapped to EnCoursDePreparation rather than to whatever
                // enum member 0 would cast to.
                if (virementBDD.Etat == 0)
                    virementBean.Etat = EtatVirement.EnCoursDePreparation;

                // Marks the request as already stored.
                virementBean.IsNew = false;
            }
            else
            {
                // Unknown or non-positive number: a fresh request with a new row, no dossier or
                // acte, and the version chosen with the same flag order as Create.
                virementBean = new DemandeDeVirement {_demandeVirementBDD = new Ddevir()};
                if (Parametres.IsComptaV4)
                    virementBean.VersionVirement = VersionVirement.VersionV4;
                else if (Parametres.IsComptaEn2008)
                    virementBean.VersionVirement = VersionVirement.Version2008;
                else if (Parametres.IsComptaEn2007)
                    virementBean.VersionVirement = VersionVirement.Version2007;
                else
                    virementBean.VersionVirement = VersionVirement.Version2005;
            }
            return virementBean;
        }

        /// <summary>
        /// Sauvegarde d'une demande de virement dans DDEVIR
        /// </summary>
        /// <param name="virementBean"></param>
        public static bool Save(DemandeDeVirement virementBean)
        {
            // Writes every field into the attached Ddevir row and saves it. The row is reused when
            // already attached, else fetched by NumeroDeVirement, else created.
            var virementBDD = virementBean._demandeVirementBDD;

            if (virementBDD == null)
            {
                virementBDD = Ddevir.GetDdevir(virementBean.NumeroDeVirement);

                if (virementBDD == null)
                    virementBDD = new Ddevir();

                // Attaching the row means repeated saves of the same request update one row.
                virementBean._demandeVirementBDD = virementBDD;
            }

            // Numbers still at 0 are taken from the WinnotTools counters before being copied, so
            // after this call both are non-zero and the caller's object carries them too.
            if (virementBean.NumeroDeVirement == 0)
                virementBean.NumeroDeVirement = WinnotTools.GetID(WinnotTools.NomObjet.DemandeDeVirement);

            if (virementBean.NumeroDeDocument == 0)
                virementBean.NumeroDeDocument = WinnotTools.GetID(WinnotTools.NomObjet.Document);

            // Field copy mirroring Load, except DateEnvoi, which Load does not read back.
            virementBDD.VirNum = virementBean.NumeroDeVirement;
            virementBDD.DosNum = virementBean.NumeroDeDossier;
            virementBDD.ActNum = virementBean.NumeroDActe;
            virementBDD.DocNum = virementBean.NumeroDeDocument;
            virementBDD.DateCreation = virementBean.DateDeCreation;
            virementBDD.Libelle = virementBean.Libelle;
            virementBDD.TypeVirement = virementBean.IsVirementManuel;
            virementBDD.Sages = virementBean.Code_Sages;
            virementBDD.Montant = (decimal)virementBean.Montant;
            virementBDD.Affaire = virementBean.Nom_affaire;
            virementBDD.Compte = virementBean.Numero_compte;
            // The enum is stored as its integer text so Load can parse it back with
            // Convert.ToInt32.
            virementBDD.VersionEnv = ((int)virementBean.VersionVirement).ToString();
            virementBDD.DateEnvoi = virementBean.Date;
            virementBDD.Etat = (decimal) virementBean.Etat;
            // The result of the row's own Save is passed through unchanged.
            return virementBDD.Save();
        }

        /// <summary>
        /// Permet d'avoir accès à la serialisation xml d'une demande de virement lors des tests.
        /// </summary>
        /// <returns>Métode doit être appelée uniquement pour les tests</returns>
        public static string SerializeForTest(DemandeDeVirement virement)
        {
            // Exposes the private XmlSerializer snapshot format so tests can inspect it.
            return SerializeDemandeDeVirement(virement);
        }

        /// <summary>
        /// Produces the internal snapshot XML, not the export format: UTF-8, indented, with an XML
        /// declaration, serialized with XmlSerializer over the object's runtime type.
        /// </summary>
        private static string SerializeDemandeDeVirement(DemandeDeVirement virement)
        {
            var strXml = string.Empty;
            XmlSerializer serializer;
            using (var ms = new MemoryStream())
            {
                var settings = new XmlWriterSettings
                                   {
                                       CheckCharacters = true,
                                       ConformanceLevel = ConformanceLevel.Document,
                                       Encoding = Encoding.UTF8,
                                       OmitXmlDeclaration = false,
                                       Indent = true
                                   };
                // The writer must be disposed before reading, so that everything it buffered is
                // flushed into the memory stream.
                using (var xmlWriter = XmlWriter.Create(ms, settings))
                {
                    serializer = new XmlSerializer(virement.GetType());
                    try
                    {
                        serializer.Serialize(xmlWriter, virement);
                    }
                    catch (Exception ex)
                    {
                        // Any serializer failure is rethrown as a SerializationException carrying
                        // the original as its inner exception.
                        throw new SerializationException("Erreur lors de la serialisation du virement", ex);
                    }
                }
                using (var reader = new StreamReader(ms, Encoding.UTF8))
                {
                    // The stream position is at the end after writing; it is rewound so ReadToEnd
                    // returns the whole document.
                    ms.Seek(0, SeekOrigin.Begin);
                    strXml = reader.ReadToEnd();
                }
            }
            return strXml;
        }

        /// <summary>
        /// Sauvegarde le flux xml complet de l'objet virement en interne pour les enventuels renvoi sur changement de versions.
        /// Ecrit le flux xml directement dans Packages dans le fichier Local.zip
        /// </summary>
        /// <param name="virement"></param>
        /// <returns></returns>
        public static bool SaveFullXmlToZip(DemandeDeVirement virement)
        {
            // Serializes the snapshot, writes it to a temporary file named after NumeroDeDocument,
            // then hands that file to the document store under the prefix, dossier, document and
            // acte that Load uses to find it.
            var strXml = SerializeDemandeDeVirement(virement);
            var cheminXml = Path.Combine(ParametresIni.RepertoireTemporaire, NomFichier.FullXml(virement.NumeroDeDocument));
            // Delete followed by AppendAllText amounts to an overwrite; File.Delete does nothing
            // when the file is absent.
            File.Delete(cheminXml);
            File.AppendAllText(cheminXml, strXml);
            // The boolean result of the document store call is the method's result; the temporary
            // file is not removed here.
            return WinnotDocumentHelper.SaveDocumentWinnot(NomFichier.PrefixeXml(false), virement.NumeroDeDossier,
                                                           virement.NumeroDeDocument, virement.NumeroDActe, "");
        }

        /// <summary>
        /// Charge le flux xml complet de l'objet virement depuis Packages dans le fichier Local.zip
        /// </summary>
        /// <param name="prefixe"></param>
        /// <param name="numDos"></param>
        /// <param name="numDoc"></param>
        /// <param name="numActe"></param>
        /// <returns></returns>
        private static DemandeDeVirement LoadFullXmlFromZip(string prefixe, int numDos, int numDoc, int numActe)
        {
            // Returns null when the store has no matching document, which Load treats as "no
            // snapshot".
            var csXml = WinnotDocumentHelper.ExtractDocument(prefixe, numDos, numDoc, numActe, "");
            if (csXml != null)
                return XmlSerialization.LoadFromFile<DemandeDeVirement>(csXml, true);
            return null;
        }

        /// <summary>
        /// Sauvegarde d'une demande de virement pour l'envoi
        /// </summary>
        /// <param name="virement"></param>
        /// <param name="container"></param>
        /// <returns></returns>
        public static int SaveToComptaDirectory(DemandeDeVirement virement, IVirementContainer container)
        {
            // Builds the export with the writer for the request's version, validates it, then
            // writes it to the send or degraded-mode directory. It returns 1 on success and -1
            // only when the directory does not exist. Schema failures (ApplicationException) and
            // unsupported versions propagate to the caller.
            int returnedValue;
            try
            {

                string strXml;

                using (var ms = new MemoryStream())
                {
                    var settings = new XmlWriterSettings
                                       {
                                           CheckCharacters = true,
                                           ConformanceLevel = ConformanceLevel.Document,
                                           Encoding = Encoding.UTF8,
                                           OmitXmlDeclaration = false,
                                           Indent = true
                                       };
                    using (var xmlWriter = XmlWriter.Create(ms, settings))
                    {
                        // Uses the hand-written version-specific writer, so this XML differs from
                        // the snapshot written by SerializeDemandeDeVirement.
                        XmlWriteDemandeDeVirement(virement, xmlWriter);
                    }
                    using (var reader = new StreamReader(ms, Encoding.UTF8))
                    {
                        ms.Seek(0, SeekOrigin.Begin);
                        strXml = reader.ReadToEnd();
                    }
                }
                // Validation runs before any file is created, so XML that does not match the
                // schema is never written to the directory.
                CheckSchema(virement.VersionVirement, strXml);
                var fileName = GetFileName(virement, container);
                // AppendAllText creates the file when it is absent.
                File.AppendAllText(fileName, strXml);

                returnedValue = 1;
            }
            catch (DirectoryNotFoundException)
            {
                // Only a missing directory is turned into a return code; any other IO error is
                // thrown.
                returnedValue = -1;
            }
            return returnedValue;
        }

        /// <summary>
        /// Export xml d'une demande de virement
        /// </summary>
        /// <param name="virement"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteDemandeDeVirement(DemandeDeVirement virement, XmlWriter xmlWriter)
        {
            // V4 maps to the 2009 writer; any version other than V4, 2008 or 2007 falls through to
            // the 2005 writer.
            if (virement.VersionVirement == VersionVirement.VersionV4)
                Serialisation2009.XmlWriteDemandeDeVirement2009(virement, xmlWriter);
            else if (virement.VersionVirement == VersionVirement.Version2008)
                Serialisation2008.XmlWriteDemandeDeVirement2008(virement, xmlWriter);
            else if (virement.VersionVirement == VersionVirement.Version2007)
                Serialisation2007.XmlWriteDemandeDeVirement2007(virement, xmlWriter);
            else
                Serialisation2005.XmlWriteDemandeDeVirement2005(virement, xmlWriter);
        }

        /// <summary>
        /// Récupère le chemin complet du fichier dans lequel on doit écrire.
        /// </summary>
        /// <param name="virement"></param>
        /// <param name="container"></param>
        /// <returns></returns>
        private static string GetFileName(DemandeDeVirement virement, IVirementContainer container)
        {
            // Picks directory and name from the request's own version, not from the current
            // Parametres flags. In degraded mode the file goes to RepertoireModeDegrade and, for
            // V4, 2008 and 2007, is numbered by NumeroDeVirement; otherwise it is numbered by
            // NumeroDeDocument. For example, a normal V4 request with document 812 gets
            // DemandeDeVirementV4(812, container) inside RepertoireDesDemandesDeVirement.
            string fileName;
            if (virement.VersionVirement == VersionVirement.VersionV4)
            {
                if (virement.IsVirementModeDegrade)
                    fileName = Path.Combine(virement.RepertoireModeDegrade, DemandeDeVirementV4(virement.NumeroDeVirement, container));
                else
                    fileName = Path.Combine(Parametres.RepertoireDesDemandesDeVirement, DemandeDeVirementV4(virement.NumeroDeDocument, container));
            }
            else if (virement.VersionVirement == VersionVirement.Version2008)
            {
                if (virement.IsVirementModeDegrade)
                    fileName = Path.Combine(virement.RepertoireModeDegrade, DemandeDeVirement2008(virement.NumeroDeVirement, container));
                else
                    fileName = Path.Combine(Parametres.RepertoireDesDemandesDeVirement, DemandeDeVirement2008(virement.NumeroDeDocument, container));
            }
            else if (virement.VersionVirement == VersionVirement.Version2007)
            {
                if (virement.IsVirementModeDegrade)
                    fileName = Path.Combine(virement.RepertoireModeDegrade, DemandeDeVirement2007(virement.NumeroDeVirement, container));
                else
                    fileName = Path.Combine(Parametres.RepertoireDesDemandesDeVirement, DemandeDeVirement2007(virement.NumeroDeDocument, container));
            }
            else
            {
                // For 2005 requests, degraded mode uses the 2007 naming with NumeroDeDocument,
                // while normal mode uses the 2005 naming in RepertoireEnvoiTAV2005.
                if (virement.IsVirementModeDegrade)
                    fileName = Path.Combine(virement.RepertoireModeDegrade, DemandeDeVirement2007(virement.NumeroDeDocument, container));
                else
                    fileName = Path.Combine(Parametres.RepertoireEnvoiTAV2005, DemandeDeVirement2005(virement.NumeroDeDocument, container));
            }
            return fileName;
        }

        /// <summary>
        /// Le flux xml doit être conforme aux XSD.
        /// Dans le cas contraire, on ne l'écrit pas, ni le fichier .ti2
        /// </summary>
        /// <param name="version">Version de virement</param>
        /// <param name="fluxXml">Flux xml à vérifier</param>
        private static void CheckSchema(VersionVirement version, string fluxXml)
        {
            // LoadXml throws an XmlException on malformed text before any schema check.
            var xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(fluxXml);
            // The message is built from XMLHelper.ValidationErrors rather than from the list
            // returned by the validate call; each error is put on its own line.
            if (GetErrorCount(version, xmlDocument) != 0)
            {
                var xmlErrorMessage = string.Empty;
                XMLHelper.ValidationErrors.ForEach(
                    s => { xmlErrorMessage += String.Format("{0}{1}", Environment.NewLine, s); });
                throw new ApplicationException(string.Format("Les données signées ne sont pas conformes : \r\n{0}",
                                                              xmlErrorMessage));
            }
        }

        /// <summary>
        /// Retourne le nombre d'erreurs de conformité avec les XSD.
        /// </summary>
        /// <param name="version">Version xml</param>
        /// <param name="fluxDOM">Document à tester</param>
        /// <returns></returns>
        private static int GetErrorCount(VersionVirement version, XmlDocument fluxDOM)
        {
            int errorCount;
            // Only 2007, 2008 and 2009 have a schema here; a Version2005 request has none and
            // counts no error. Any other version throws NotSupportedException, which
            // SaveToComptaDirectory does not catch.
            if (version == VersionVirement.VersionV4)
                errorCount = XMLHelper.ValidateWithSchema2009(fluxDOM).Count;
            else if (version == VersionVirement.Version2008)
                errorCount = XMLHelper.ValidateWithSchema2008(fluxDOM).Count;
            else if (version == VersionVirement.Version2007)
                errorCount = XMLHelper.ValidateWithSchema2007(fluxDOM).Count;
            else if (version == VersionVirement.Version2005)
                errorCount = 0;
            else
                throw new NotSupportedException("Version Virement non supportée");
            return errorCount;
        }

        /// <summary>
        /// Supprime la demande de virement du repertoire d'envoi
        /// </summary>
        /// <param name="virementBean"></param>
        /// <param name="container"></param>
        /// <returns></returns>
        public static bool DeleteFromComptaDirectory(DemandeDeVirement virementBean, IVirementContainer container)
        {
            // First tries the path built from the current Parametres flags. That path uses
            // NumeroDeVirement for V4, 2008 and 2007, and NumeroDeDocument for 2005. Because every
            // name embeds today's date, a file is only matched on the day it was named.
            var dir = "";

            if (Parametres.IsComptaV4)
                dir = Path.Combine(Parametres.RepertoireDesDemandesDeVirement, DemandeDeVirementV4(virementBean.NumeroDeVirement, container));

            else if (Parametres.IsComptaEn2008)
                dir = Path.Combine(Parametres.RepertoireDesDemandesDeVirement, DemandeDeVirement2008(virementBean.NumeroDeVirement, container));

            else if (Parametres.IsComptaEn2007)
                dir = Path.Combine(Parametres.RepertoireDesDemandesDeVirement, DemandeDeVirement2007(virementBean.NumeroDeVirement, container));

            else
                dir = Path.Combine(Parametres.RepertoireEnvoiTAV2005, DemandeDeVirement2005(virementBean.NumeroDeDocument, container));

            // Returns true as soon as one file is deleted, so the second path is not tried then.
            if (File.Exists(dir))
            {
                File.Delete(dir);
                return true;
            }
            
            // Suppression de la demande de virement en mode Degrade
            dir = GetFileName(virementBean, container);
            if(File.Exists(dir))
            {
                File.Delete(dir);
                return true;
            }
            // Neither path existed: nothing was deleted.
            return false;
        }

        /// <summary>
        /// Chaine standard d'identification des demandes de virement V4.0
        /// </summary>
        /// <param name="numeroDeVirement"></param>
        /// <param name="container"></param>
        /// <returns></returns>
        public static string DemandeDeVirementV4(int numeroDeVirement, IVirementContainer container)
        {
            // Builds the V4 export name: a prefix chosen by the container's runtime type, then the
            // date, IDWinnot and the number. The tests run in order and the first match wins. Each
            // configured mask is trimmed, and an empty mask falls back to a fixed default, so the
            // prefix is never empty when the underscore check runs.
            var fileName = string.Empty;

            if (container is PlusValuesImmo)
            {
                fileName = Parametres.MasqueDdeVirPVITA.Trim();

                if (string.IsNullOrEmpty(fileName))
                    fileName = "TELEACTES_PUB_V4_";
            }
            else if (container is InscriptionHypothecaire)
            {
                // A rectifying slip uses the regularisation mask; any other inscription uses the
                // inscription mask.
                var insc = (InscriptionHypothecaire)container;
                fileName = insc.TypeInscription == TypeInscript.BordereauRectificatif
                               ? Parametres.MasqueDdeVirRegulTA.Trim()
                               : Parametres.MasqueDdeVirInscriptionTA.Trim();

                if (string.IsNullOrEmpty(fileName))
                    fileName = "TELEACTES_INSC_V4_";
            }
            else if (container is DepotActeVente)
            {
                var depot = (DepotActeVente)container;
                // Rectifying attestations and DepotSignificationRemp share the regularisation
                // mask, and servitude deposits have their own mask (V4 only). All other deposit
                // types use the deposit mask; every empty mask falls back to the PUB default.
                if (depot.TypeDeDepot == TypeDepot.AttestationRectificative || depot.TypeDeDepot == TypeDepot.DepotSignificationRemp)
                    fileName = Parametres.MasqueDdeVirRegulTA.Trim();
                else if (depot.TypeDeDepot == TypeDepot.AttestationImmobiliere)
                    fileName = Parametres.MasqueDdeVirAtteTA.Trim();
                else if (depot.TypeDeDepot == TypeDepot.ConstitutionServitude)
                    fileName = Parametres.MasqueDdeVirServitudeTA.Trim();
                else
                    fileName = Parametres.MasqueDdeVirDepotTA.Trim();

                if (string.IsNullOrEmpty(fileName))
                    fileName = "TELEACTES_PUB_V4_";
            }
            else if (container is RadiationHypothequaire)
            {
                fileName = Parametres.MasqueDdeVirRadiationTA.Trim();

                if (string.IsNullOrEmpty(fileName))
                    fileName = "TELEACTES_RAD_V4_";
            }
            else if (container is RequisitionControleur || container is DdeCopieControleur)
            {
                fileName = Parametres.MasqueDdeVirRequisTA.Trim();
                if (string.IsNullOrEmpty(fileName))
                    fileName = "TELEACTES_REQUI_V4_";
            }
            else if (container is RadiationHypothequaireSimple)
            {
                fileName = Parametres.MasqueDdeVirRadiationSimplTA.Trim();

                if (string.IsNullOrEmpty(fileName))
                    fileName = "TELEACTES_RADSIMPL_V4_";
            }
            else
            {
                // An unrecognised container always gets INDETERMINE_, since fileName is still
                // empty here.
                if (string.IsNullOrEmpty(fileName))
                    fileName = "INDETERMINE_";
            }

            // Guarantees exactly one separator before the date when a configured mask lacks the
            // trailing underscore.
            if (fileName[fileName.Length - 1] != '_')
                fileName += "_";

            // IDWinnot and the number are joined with no separator. For example, a mask "TA_PUB",
            // IDWinnot 12 and number 345 give "TA_PUB_" + yyyyMMdd + "_12345_DDV.xml", the same
            // "_{ID}{number}" run that the Scan methods search for.
            return String.Format("{0}{1}_{2}{3}_DDV.xml", fileName, DateTime.Today.ToString("yyyyMMdd"), Parametres.IDWinnot, numeroDeVirement);  
        }

        /// <summary>
        /// Chaine standard d'identification des demandes de virement V3.0.1
        /// </summary>
        /// <param name="numeroDeVirement"></param>
        /// <param name="container"></param>
        /// <returns></returns>
        public static string DemandeDeVirement2008(int numeroDeVirement, IVirementContainer container)
        {
            // Same rules as the V4 naming, with V3 defaults and no separate servitude mask.
            var fileName = string.Empty;

            if (container is PlusValuesImmo)
            {
                fileName = Parametres.MasqueDdeVirPVITA.Trim();

                if (string.IsNullOrEmpty(fileName))
                    fileName = "TELEACTES_PUB_V3_";
            }
            else if (container is InscriptionHypothecaire)
            {
                var insc = (InscriptionHypothecaire)container;
                fileName = insc.TypeInscription == TypeInscript.BordereauRectificatif
                               ? Parametres.MasqueDdeVirRegulTA.Trim()
                               : Parametres.MasqueDdeVirInscriptionTA.Trim();

                if (string.IsNullOrEmpty(fileName))
                    fileName = "TELEACTES_INSC_V3_";
            }
            else if (container is DepotActeVente)
            {
                var depot = (DepotActeVente)container;
                // Servitude deposits fall into the last branch here and use the deposit mask.
                if (depot.TypeDeDepot == TypeDepot.AttestationRectificative || depot.TypeDeDepot == TypeDepot.DepotSignificationRemp)
                    fileName = Parametres.MasqueDdeVirRegulTA.Trim();
                else if (depot.TypeDeDepot == TypeDepot.AttestationImmobiliere)
                    fileName = Parametres.MasqueDdeVirAtteTA.Trim();
                else
                    fileName = Parametres.MasqueDdeVirDepotTA.Trim();

                if (string.IsNullOrEmpty(fileName))
                    fileName = "TELEACTES_PUB_V3_";
            }
            else if (container is RadiationHypothequaire)
            {
                fileName = Parametres.MasqueDdeVirRadiationTA.Trim();

                if (string.IsNullOrEmpty(fileName))
                    fileName = "TELEACTES_RAD_V3_";
            }
            else if (container is RequisitionControleur || container is DdeCopieControleur)
            {
                fileName = Parametres.MasqueDdeVirRequisTA.Trim();
                if (string.IsNullOrEmpty(fileName))
                    fileName = "TELEACTES_REQUI_V3_";
            }
            else if (container is RadiationHypothequaireSimple)
            {
                fileName = Parametres.MasqueDdeVirRadiationSimplTA.Trim();

                if (string.IsNullOrEmpty(fileName))
                    fileName = "TELEACTES_RADSIMPL_V3_";
            }
            else
            {
                if (string.IsNullOrEmpty(fileName))
                    fileName = "INDETERMINE_";
            }

            if (fileName[fileName.Length - 1] != '_')
                fileName += "_";

            return String.Format("{0}{1}_{2}{3}_DDV.xml", fileName, DateTime.Today.ToString("yyyyMMdd"), Parametres.IDWinnot, numeroDeVirement);
        }

        /// <summary>
        /// Chaine standard d'identification des demandes de virement V2.4.2
        /// </summary>
        /// <param name="numeroDeVirement"></param>
        /// <param name="container"></param>
        /// <returns></returns>
        public static string DemandeDeVirement2007(int numeroDeVirement, IVirementContainer container)
        {
            // V2.4.2 naming: inscriptions always use the inscription mask and deposits always the
            // deposit mask, whatever their subtype. Simple radiations fall back to the same RAD
            // default as full radiations.
            var fileName = string.Empty;

            if (container is PlusValuesImmo)
            {
                fileName = Parametres.MasqueDdeVirPVITA.Trim();

                if (string.IsNullOrEmpty(fileName))
                    fileName = "TELEACTES_PUB_";
            }
            else if (container is InscriptionHypothecaire)
            {
                fileName = Parametres.MasqueDdeVirInscriptionTA.Trim();

                if (string.IsNullOrEmpty(fileName))
                    fileName = "TELEACTES_INSC_";
            }
            else if (container is DepotActeVente)
            {
                fileName = Parametres.MasqueDdeVirDepotTA.Trim();
                if (string.IsNullOrEmpty(fileName))
                    fileName = "TELEACTES_PUB_";
            }
            else if (container is RadiationHypothequaire)
            {
                fileName = Parametres.MasqueDdeVirRadiationTA.Trim();

                if (string.IsNullOrEmpty(fileName))
                    fileName = "TELEACTES_RAD_";
            }
            else if (container is RequisitionControleur || container is DdeCopieControleur)
            {
                fileName = Parametres.MasqueDdeVirRequisTA.Trim();
                if (string.IsNullOrEmpty(fileName))
                    fileName = "TELEACTES_REQUI_";
            }
            else if (container is RadiationHypothequaireSimple)
            {
                // Same default as the full radiation branch, so both kinds share one prefix when
                // their masks are empty.
                fileName = Parametres.MasqueDdeVirRadiationSimplTA.Trim();

                if (string.IsNullOrEmpty(fileName))
                    fileName = "TELEACTES_RAD_";
            }
            else
            {
                if (string.IsNullOrEmpty(fileName))
                    fileName = "INDETERMINE_";
            }

            if (fileName[fileName.Length - 1] != '_')
                fileName += "_";

            return String.Format("{0}{1}_{2}{3}_DDV.xml", fileName, DateTime.Today.ToString("yyyyMMdd"), Parametres.IDWinnot, numeroDeVirement);
        }

        /// <summary>
        /// Chaine standard d'identification des demandes de virement V2.0.5
        /// </summary>
        /// <param name="numero_du_document"></param>
        /// <param name="container"></param>
        /// <returns></returns>
        public static string DemandeDeVirement2005(int numero_du_document, IVirementContainer container)
        {
            // The 2005 naming ignores the container and uses a single requisition mask.
            var fileName = Parametres.MasqueDdeVirementRequisTAV2005.Trim();

            if (string.IsNullOrEmpty(fileName))
                fileName = "TELEACTES_REQUI_";

            if (fileName[fileName.Length - 1] != '_')
                fileName += "_";

            // Unlike the later formats, the name has no IDWinnot and no _DDV suffix, for example
            // "TELEACTES_REQUI_" + yyyyMMdd + "_812.xml" for document 812.
            return (fileName + DateTime.Today.ToString("yyyyMMdd") + "_" + numero_du_document + ".xml");
        }

        /// <summary>
        /// Recupère un objet AO depuis un fichier
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static AVOPERE GetAOFromFile(string file)
        {
            // Reads an AVOPERE acknowledgement file, choosing the serializer's default namespace
            // according to the file content.
            AVOPERE ack = new AVOPERE();

            XmlDocument xdoc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities; the document is
            // only used for the namespace test.
            xdoc.XmlResolver = null;
            xdoc.Load(file);
            XmlSerializer serializer;
            // When the text mentions that namespace, the serializer is built with it as default
            // namespace so namespaced elements bind; otherwise elements are expected without a
            // namespace.
            if (xdoc.OuterXml.ContainsIgnoreCase("elements.schema.notaire.edi.icdc.fr"))
                serializer = new XmlSerializer(typeof(AVOPERE), @"elements.schema.notaire.edi.icdc.fr");
            else
                serializer = new XmlSerializer(typeof(AVOPERE));

            // The file is opened a second time for deserialization; a content mismatch makes
            // Deserialize throw an InvalidOperationException.
            StreamReader reader = new StreamReader(file);
            ack = (AVOPERE)serializer.Deserialize(reader);
            reader.Close();

            return ack;
        }

        /// <summary>
        /// Retourne un objet Erreur, depuis un fichier
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static Erreur GetErrFromFile(string file)
        {
            Erreur err = new Erreur();

            // Error files are deserialized with no namespace handling, unlike acknowledgements.
            XmlSerializer serializer = new XmlSerializer(typeof(Erreur));
            StreamReader reader = new StreamReader(file);
            err = (Erreur)serializer.Deserialize(reader);
            reader.Close();
            return err;
        }
          
       /// <summary>
       /// Scanne le repertoire des virement en recherche de fichier XML de Rejet
       /// </summary>
       /// <param name="directoryToScan"></param>
       /// <param name="numeroDeVirement"></param>
       /// <returns></returns>
        public static FileInfo ScanDirectoryForAO(string directoryToScan, int numeroDeVirement)
        {
            // Looks for the acknowledgement matching this installation and transfer number, using
            // the same "_{IDWinnot}{number}" run as the export names. GetFiles throws a
            // DirectoryNotFoundException when the directory is missing.
            DirectoryInfo dirToScan = new DirectoryInfo(directoryToScan);

            // The wildcard after AO allows the suffix letter to vary; for IDWinnot 12 and number
            // 345 the filter is "*_12345_AO?.xml".
            string filter = String.Format("*_{0}{1}_AO?.xml", Parametres.IDWinnot, numeroDeVirement);
            var files = dirToScan.GetFiles(filter);

            // A file is returned only when exactly one matches; none or several both give null.
            switch (files.Length)
            {
                case 1:
                    return files[0];
                case 0:
                    return null;
            }
            return null;
        }

        /// <summary>
        /// Scanne le repertoire des virements en recherche de fichier XML d'Erreur
        /// </summary>
        /// <param name="directoryToScan"></param>
        /// <param name="numeroDeVirement"></param>
        /// <returns></returns>
        public static FileInfo ScanDirectoryForError(string directoryToScan, int numeroDeVirement)
        {
            DirectoryInfo dirToScan = new DirectoryInfo(directoryToScan);

            // Same lookup as ScanDirectoryForAO for an _ERR.xml response, for example
            // "*_12345_ERR.xml".
            string filter = String.Format("*_{0}{1}_ERR.xml", Parametres.IDWinnot, numeroDeVirement);
            var files = dirToScan.GetFiles(filter);

            // As for acknowledgements, several matching error files give null, just like none.
            switch (files.Length)
            {
                case 1:
                    return files[0];
                case 0:
                    return null;
            }
            return null;
        }
    }
}
