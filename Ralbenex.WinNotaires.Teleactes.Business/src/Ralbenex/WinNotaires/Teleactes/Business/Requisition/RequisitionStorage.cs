/*
 * Saves a réquisition (RequisitionHF) in three places and loads it back: as XML written to a
 * temporary file and handed to WinnotDocumentHelper, as a row in the REQUIS table (Requis), and as
 * a row in the DOCACT table (DocaAct). SaveRequis is the entry point for saving. It assigns
 * identifiers and stamps the creation date and initials, then calls SaveFullXmlToZip,
 * SaveRequisBDD and SaveDocaAct in that order. GetRequisBDD and InitializeRequisitionHF copy a
 * REQUIS row into the object, and SaveRequisBDD copies the same fields back the other way.
 * GetInfoFromWinNotForCreation fills a new réquisition from the dossier, the acte, its clients and
 * its biens. XML and load failures reach callers as SerializationException.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Enums;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange;
using ZalsaRen.Common;
using ZalsaRen.Common.Tools;
using ZalsaRen.Common.Xml;
using System.Runtime.Serialization;
using ZalsaRen.WinNotaires.Common;

namespace Ralbenex.WinNotaires.Teleactes.Business.Requisition
{
    /// <summary>
    /// Holds no state; every member is static and works only on the objects passed in and on the
    /// database and file helpers it calls.
    /// </summary>
    public class RequisitionStorage
    {
        /// <summary>
        /// Sérialisation XML de la réquisition.
        /// </summary>
        /// <param name="requisition">Réquisition à sérialiser</param>
        /// <returns>Le flux textuel contenant la sérialisation XML de la réquisition</returns>
        private static string SerializeRequisition(RequisitionHF requisition)
        {
            // The outer catch also wraps the SerializationException thrown by the inner catch, so
            // a serializer failure reaches the caller as a SerializationException whose inner
            // exception is another SerializationException.
            try
            {
                String requisToSave;

                // The XML is built in memory and decoded to a string only after the writer is
                // disposed; no file is touched here.
                using (MemoryStream ms = new MemoryStream())
                {
                    XmlWriterSettings settings = new XmlWriterSettings();
                    // With CheckCharacters on, the writer throws on characters that are not
                    // allowed in XML instead of writing them, and the outer catch turns that into
                    // a SerializationException.
                    settings.CheckCharacters = true;
                    settings.ConformanceLevel = ConformanceLevel.Document;
                    // Encoding.UTF8 makes the writer put a byte-order mark in front of the
                    // declaration; the StreamReader below detects it and strips it, so the
                    // returned string starts with the XML declaration itself.
                    settings.Encoding = Encoding.UTF8;
                    settings.OmitXmlDeclaration = false;
                    settings.Indent = true;
                    // Disposing the writer flushes its buffer into the MemoryStream; reading
                    // before this block ends would miss output. CloseOutput keeps its default of
                    // false, so the stream stays open for reading.
                    using (XmlWriter xw = XmlWriter.Create(ms, settings))
                    {
                        // Uses the runtime type, so a derived réquisition such as
                        // RequisitionHFComplementaire is written with its own members and root
                        // element.
                        XmlSerializer serializer = new XmlSerializer(requisition.GetType());
                        try
                        {
                            serializer.Serialize(xw, requisition);
                        }
                        catch (System.Exception e)
                        {
                            throw new SerializationException("Erreur lors de la sérialisation de la réquisition", e);
                        }
                    }

                    // Disposing the reader also closes the MemoryStream; the outer using then
                    // disposes it a second time, which has no further effect.
                    using (StreamReader sr = new StreamReader(ms, Encoding.UTF8))
                    {
                        // The writer left the position at the end of the data, so the stream must
                        // be rewound or ReadToEnd would return an empty string.
                        ms.Seek(0, System.IO.SeekOrigin.Begin);
                        requisToSave = sr.ReadToEnd();
                    }
                }
                return requisToSave;
            }
            catch (System.Exception e)
            {
                throw new SerializationException("Erreur lors de la sérialisation de la réquisition", e);
            }
        }

        /// <summary>
        /// Sérialisation dans un fichier ZIP du Requis.
        /// </summary>
        /// <param name="requisition">Réquisition à sauvegarder</param>
        /// <returns>True si tout se passe bien</returns>
        /// <remarks>Il génère un flux textuel contenant la sérialisation XML de l'objet passé en paramètre, puis il le sauvegarde dans
        /// le fichier zip.</remarks>
        public static bool SaveFullXmlToZip(RequisitionHF requisition)
        {
            // Sauvegarde sur disque
            try
            {
                // Serialization happens before any file is touched, so a serialization error
                // leaves an earlier temporary file from NomFichier.FullXml in place.
                String requisToSave = SerializeRequisition(requisition);
                
                // The file name depends on NumeroDocument, so the document number must already be
                // set; SaveRequis assigns it to new réquisitions before calling this method.
                String tempFile = Path.Combine(ParametresIni.RepertoireTemporaire, NomFichier.FullXml(requisition.NumeroDocument));

                // File.Delete does not throw when the file is missing, so delete followed by
                // append behaves as an overwrite. AppendAllText without an encoding writes UTF-8
                // without a BOM, which matches the utf-8 declaration in the text.
                File.Delete(tempFile);
                File.AppendAllText(tempFile, requisToSave);

                // The result of the whole method is what SaveDocumentWinnot returns; any exception
                // raised along the way is wrapped instead.
                return WinnotDocumentHelper.SaveDocumentWinnot(NomFichier.PrefixeXml(false), requisition.NumeroDossier, requisition.NumeroDocument, requisition.NumeroActe, "");
            }
            catch (Exception e)
            {
                throw new SerializationException("Erreur lors de la sauvegarde de la réquisition", e);
            }
        }

        /// <summary>
        /// Désérialisation depuis un fichier ZIP du Requis.
        /// </summary>
        /// <param name="prefixe">Préfixe du document à extraire</param>
        /// <param name="numDos">Numéro de dossier</param>
        /// <param name="numDoc">Numéro de document</param>
        /// <param name="numActe">Numéro de l'acte</param>
        /// <returns>La réquisition chargée</returns>
        public static IRequisitionHF LoadFullXmlFromZip(String prefixe, int numDos, int numDoc, int numActe)
        {
            try
            {
                // ExtractDocument returns a file name that is combined with the temporary
                // directory below, or null when nothing could be extracted.
                string extractedFile = WinnotDocumentHelper.ExtractDocument(prefixe, numDos, numDoc, numActe);

                if (extractedFile != null)
                {
                    string tempFile = Path.Combine(ParametresIni.RepertoireTemporaire, extractedFile);

                    // The file is first read as a plain RequisitionHF only to inspect
                    // IsReqHFComplementaireSeule; when that flag is set, the same file is parsed a
                    // second time as RequisitionHFComplementaire, so that derived type is what the
                    // caller receives.
                    var requisTest = XmlSerialization.LoadFromFile<RequisitionHF>(tempFile, true);
                    if (requisTest.IsReqHFComplementaireSeule)
                        return XmlSerialization.LoadFromFile<RequisitionHFComplementaire>(tempFile, true);
                    else
                        return requisTest;
                    
                }
                else
                    throw new SerializationException("Impossible d'extraire le flux de la réquisition");
            }
            catch (Exception e)
            {
                // The throw for a null extraction is inside the try, so it also gets wrapped here;
                // callers see the load message with the extraction message as the inner exception.
                throw new SerializationException("Erreur lors du chargement de la réquisition", e);
            }
        }

        /// <summary>
        /// Recherche un l'objet Requis dans la table REQUIS en passant le numéro de requis
        /// </summary>
        /// <param name="reqnum">Numéro du requis à rechercher</param>
        /// <returns>un requis ou null</returns>
        public static Requis GetRequisBDD(int reqnum)
        {
            // Passing null means only the row is fetched or created; no RequisitionHF is filled
            // from it.
            return RequisitionStorage.GetRequisBDD(reqnum, null);
        }

        /// <summary>
        /// Recherche un l'objet Requis dans la table REQUIS en passant le numéro de requis
        /// </summary>
        /// <param name="reqnum">Numéro du requis à rechercher</param>
        /// <param name="hf">requis qui souhaite etre initialisé avec les informations BDD</param>
        /// <returns>un requis ou null</returns>
        public static Requis GetRequisBDD(int reqnum, RequisitionHF hf)
        {
            // A reqnum of zero or less skips the database lookup. For example, reqnum 0 goes
            // straight to a new Requis with Numero 0 and its tracking fields zeroed.
            Requis reqBDD = null;

            if (reqnum > 0)
                reqBDD = Requis.GetRequis(reqnum);

            // A fresh Requis is returned when the lookup found nothing, so callers never receive
            // null; hf is left untouched in that case.
            if (reqBDD == null)
            {
                reqBDD = new Requis();
                reqBDD.Numero = reqnum;

                reqBDD.Cannee = 0;
                reqBDD.Ckey = "";
                reqBDD.Cnum = 0;
                reqBDD.Corder = 0;
                reqBDD.Cref = "";
                reqBDD.Datrefus = DateTime.MinValue;
                reqBDD.Datval = DateTime.MinValue;
                reqBDD.Enfnum = 0;
            }
            else
            {
                // Only a row that really exists is copied into hf, so the in-memory values of a
                // new réquisition are not replaced by the empty defaults above.
                if (hf != null)
                    RequisitionStorage.InitializeRequisitionHF(hf, reqBDD);
            }

            return reqBDD;
        }

        /// <summary>
        /// Copies a REQUIS row into the réquisition field by field; SaveRequisBDD performs the
        /// reverse mapping, so a field added to one method needs the matching line in the other.
        /// </summary>
        public static void InitializeRequisitionHF(RequisitionHF requisitionHF, Requis reqBDD)
        {
            // A row with a negative Numero leaves the réquisition completely unchanged.
            if (reqBDD.Numero >= 0)
            {
                requisitionHF.ActeSigné = reqBDD.Actsig;
                // An empty SAGES code in the row does not erase a code already present on the
                // réquisition.
                if (!string.IsNullOrEmpty(reqBDD.Sages))
                {
                    requisitionHF.CodeSages = reqBDD.Sages;
                }
                requisitionHF.DateMajFichier = reqBDD.DateMajFichier;
                requisitionHF.DateDemandeVirement = reqBDD.DateDemandeVirement;
                requisitionHF.DateCreation = reqBDD.DateCreation;
                requisitionHF.DateEnvoi = reqBDD.DateEnvoiFlux;
                requisitionHF.DateIntegrationFIDJI = reqBDD.Datint;
                requisitionHF.DateRenouvellementRéquisition = reqBDD.Datrenouv;
                requisitionHF.DateSignature = reqBDD.DateSignatureFlux;
                requisitionHF.DateAcceptation = reqBDD.DatAccept;
                requisitionHF.Erreur = reqBDD.Error;
                requisitionHF.ErreurLong = reqBDD.ErrorLong;
                // Converts the stored number straight to EtatRequis, so the values in the table
                // must match the enum's numeric values.
                requisitionHF.Etat = (EtatRequis)(int)reqBDD.Etat;
                requisitionHF.InitialesUtilisateur = reqBDD.Init;
                // The new-or-existing status comes from the row, not from the réquisition.
                requisitionHF.IsNew = reqBDD.IsNew();
                // The row's numbers are narrowed to int by these explicit casts.
                requisitionHF.NumeroActe = (int)reqBDD.NumeroActe;
                requisitionHF.NumeroDocument = (int)reqBDD.NumeroDocument;
                requisitionHF.NumeroDossier = (int)reqBDD.NumeroDossier;
                requisitionHF.Numero = (int)reqBDD.Numero;
                requisitionHF.NumeroDeRéquisitionInitiale = (int)reqBDD.Numori;
                requisitionHF.NumeroDeRéquisitionMère = (int)reqBDD.Mernum;
                requisitionHF.NumeroDeRéquisitionFille = (int)reqBDD.Enfnum;
                requisitionHF.NumeroDeVirement = (int)reqBDD.Virnum;
                requisitionHF.ReferenceRequisition = reqBDD.Ref;
                // A null title in the row becomes an empty string, so Titre is never null after
                // this copy.
                requisitionHF.Titre = reqBDD.Titre!=null ? reqBDD.Titre : string.Empty;
                requisitionHF.DateReceptionAOP = reqBDD.DateAOPositif;
                requisitionHF.NumeroDepot = reqBDD.DepNum;
                requisitionHF.NumeroInscription = reqBDD.InsNum;


                // Infos de suivi
                if (reqBDD.Cannee != 0)
                    requisitionHF.IntegrationAnneeReference = reqBDD.Cannee.ToString();
                // Zero in the year or number columns means no tracking reference, and the string
                // property keeps its current value; otherwise the number is written as text, e.g.
                // Cnum 1234 gives "1234", which SaveRequisBDD parses back with decimal.Parse.
                if (reqBDD.Cnum != 0)
                    requisitionHF.IntegrationNumeroReference = reqBDD.Cnum.ToString();

                requisitionHF.IntegrationReferenceCode = reqBDD.Cref;
                requisitionHF.IntegrationReferenceKey = reqBDD.Ckey;

                // SaveRequisBDD stores the version as the enum's numeric value, e.g. "2", and
                // Enum.Parse maps that text back to the member with value 2. Text that is neither
                // a member name nor a number throws ArgumentException.
                if (!string.IsNullOrEmpty(reqBDD.Version))
                    requisitionHF.VersionCH = (VersionProjet)Enum.Parse(typeof(VersionProjet), reqBDD.Version);

                requisitionHF.HideInSuivi = reqBDD.HideInSuivi;
                requisitionHF.DateReponseDifferee = reqBDD.DateReponseDifferee;
                requisitionHF.IsSurFormalite = reqBDD.IsSurFormalite;
                requisitionHF.IsEligibleANF = reqBDD.IsEligibleANF;
            }
        }

        /// <summary>
        /// Enrichi l'objet 'requis' passé en paramètre avec les informations de l'acte pour l'importation des réquisitions
        /// </summary>
        /// <param name="requis">Réquisition à enrichir avec les informations de l'acte</param>
        /// <param name="numeroDossier">Numéro de dossier de l'acte</param>
        /// <param name="numeroActe">Numéro de l'acte</param>
        /// <remarks>Les informations sont récupérées dans ce cas là depuis les objets légaux (acte, clients, biens...)</remarks>
        public static void GetInfoFromWinNotForCreation(RequisitionHF requis, int numeroDossier, int numeroActe)
        {
            // Marks the réquisition as new and in preparation and clears the title, whatever state
            // it had before.
            requis.IsNew = true;
            requis.Etat = EtatRequis.EnCoursDePreparation;
            requis.NumeroActe = numeroActe;
            requis.NumeroDossier = numeroDossier;
            requis.Titre = "";

            // Création du titre de la réquisition
            Dossier d = Dossier.GetDossier(numeroDossier);
            // With no dossier or an empty dossier name, the title stays empty, and so does the
            // action reference built from it below.
            if (!string.IsNullOrEmpty(d?.Nom))
            {
                // NumeroDepot or NumeroInscription must already be set by the caller to get the
                // "REQ SF" prefix; this method never assigns them. The dossier name is cut to 23
                // characters, so a 30-character name gives "REQ SF " followed by its first 23
                // characters, 30 characters in all.
                if (requis.NumeroDepot > 0 || requis.NumeroInscription > 0)
                {
                    if (d.Nom.Length < 23)
                        requis.Titre = "REQ SF " + d.Nom;
                    else
                        requis.Titre = "REQ SF " + d.Nom.Substring(0, 23);
                }
                else
                {
                    // Same 23-character cut as above, with the "REQ HF" prefix used when neither
                    // the dépôt number nor the inscription number is set.
                    if (d.Nom.Length < 23)
                        requis.Titre = "REQ HF " + d.Nom;
                    else
                        requis.Titre = "REQ HF " + d.Nom.Substring(0, 23);
                }
            }

            // Récupération des informations de l'acte
            if (numeroActe > 0)
            {
                // When numeroActe is zero or less, or the acte is not found, ReferenceRequisition
                // keeps whatever value it already had.
                Acte acte = Acte.GetActe(numeroActe);

                // Keeps only the characters matched by the pattern from the acte's Nom1, then
                // trims the result.
                if (acte != null)
                    requis.ReferenceRequisition = StringExtensions.KeepOnlyAllowedChars(acte.Nom1, @"[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]").Trim();
            }

            // Action CH
            ActionCHType actionCh = new ActionCHType();
            // The action reference reuses the title, which is at least the empty string set above,
            // so Trim cannot fail here.
            actionCh.Numero_action = "01";
            actionCh.Reference_action = requis.Titre.Trim();
            actionCh.Type_action = Enum_Action_CH.H;
            requis.Action_ch = actionCh;

            // Ajout du demandeur (l'étude rédactrice)
            if (requis.Demandeur is null)
            {
                // An existing demandeur object is reused, but its title, name, town and CRPCEN are
                // always overwritten from the office parameters.
                DemandeurType demandeur = new DemandeurType();
                requis.Demandeur = demandeur;
            }
            // Throws ArgumentException when the TypeEtudePourTeleacte parameter does not name an
            // Enum_Titre member.
            requis.Demandeur.Titre = (Enum_Titre)Enum.Parse(typeof(Enum_Titre), Parametres.TypeEtudePourTeleacte);
            requis.Demandeur.Nom = Parametres.NomEtudePourTeleacte;
            requis.Demandeur.Commune = Parametres.VilleEtude;
            requis.Demandeur.Crpcen = Parametres.CrpcenEtudePourTeleacte;

            // An existing Cout object is kept, but its total and correspondence flag are reset on
            // every call.
            if (requis.Cout == null)
            requis.Cout = new CoutType();
            requis.Cout.Total = 0.0;
            requis.Cout.Frais_correspondance = false;

            // Ajout des personnes
            ClientCollection clients = ClientCollection.FromActe(numeroActe, "ECVND");

            // Persons are appended to PersonneCollection, not replacing it, so calling this method
            // twice on the same réquisition adds every client again.
            if (clients != null)
            {
                foreach (Client client in clients)
                {
                    // The client number, trimmed, is used as the person's identifier and is also
                    // passed to the importer, so the person and its details share the same key.
                    if (client.IsPP())
                    {
                        PersonneType personne = new PersonneType();
                        personne.Identifiant = client.Num.ToString().Trim();
                        PersonnePhysiqueType pp = WinnotDataImporter.Client2PersonnePhysique(client, personne.Identifiant);
                        personne.Personne_physique = pp;
                        requis.PersonneCollection.Add(personne);

                        // Si conjoint existe alors on l'insère aussi pour la demande
                        if (client.Ca_Conjoint == 3 && client.Ca_NumConjoint > 0)
                        {
                            // The spouse is added as a separate person only when Ca_Conjoint
                            // equals 3 and a spouse number is set; the Client created here is
                            // immediately replaced by the one GetClient returns.
                            Client conjoint = new Client();
                            conjoint = Client.GetClient(client.Ca_NumConjoint);

                            PersonneType monConjoint = new PersonneType();
                            monConjoint.Identifiant = conjoint.Num.ToString().Trim();
                            PersonnePhysiqueType ppMonConjoint = WinnotDataImporter.Client2PersonnePhysique(conjoint, monConjoint.Identifiant);
                            monConjoint.Personne_physique = ppMonConjoint;
                            requis.PersonneCollection.Add(monConjoint);
                        }
                    }
                    else
                    {
                        // Every client for which IsPP is false is treated as a legal entity.
                        PersonneType personne = new PersonneType();
                        personne.Identifiant = client.Num.ToString().Trim();
                        PersonneMoraleType pm = WinnotDataImporter.Client2PersonneMorale(client, personne.Identifiant);
                        personne.Personne_morale = pm;
                        requis.PersonneCollection.Add(personne);
                    }
                }
            }

            // A single bien can expand into several immeubles, and all of them are appended to
            // ImmeubleCollection.
            BienCollection biens = BienCollection.FromActe(numeroActe, "DESGN");

            if (biens != null)
            {
                foreach (Bien bien in biens)
                {
                    ImmeubleTypeCollection immeubles = WinnotDataImporter.BienToImmeubles(bien, WinnotDataImporter.ImportType.Requisition);
                    foreach (ImmeubleType immeuble in immeubles)
                        requis.ImmeubleCollection.Add(immeuble);
                }
                // FicheGenerale is recomputed only when the bien collection exists; otherwise it
                // keeps its previous value.
                requis.FicheGenerale = requis.ImmeubleCollection.ContainsEdd();
            }

            // Période de certification : le terme dépend de la présence d'immeubles
            var periodeCertification = new PeriodeCertificationType();
            // Starts from the default starting point, then picks the term from the immeuble count:
            // D when at least one immeuble was collected, P when none was.
            periodeCertification.SetDefaultValuePointDepart();
            if (requis.ImmeubleCollection.Count > 0)
                periodeCertification.Terme = Enum_Terme.D;
            else
                periodeCertification.Terme = Enum_Terme.P;

            requis.Periode_certification = periodeCertification;


            // A SAGES code already on the réquisition, for example one copied from the database,
            // takes precedence over the code derived from the immeubles.
            if (string.IsNullOrEmpty(requis.CodeSages))
            {		
                requis.CodeSages =  requis.ImmeubleCollection.GetCodeSages();
            }

            // Report du code SAGES sur chaque immeuble et chaque référence cadastrale
            if (!string.IsNullOrEmpty(requis.CodeSages))
            {
                // Each immeuble's Effet_relatifCollection is replaced by one entry carrying the
                // code, and every cadastral reference of every volume receives the same code; with
                // no code, none of this runs and the immeubles keep their previous values.
                foreach (ImmeubleType imm in requis.ImmeubleCollection)
                {
                    EffetRelatifTypeCollection effetRelatifCollection = new EffetRelatifTypeCollection();
                    EffetRelatifType effet = new EffetRelatifType();
                    effet.Code_ch_depot = requis.CodeSages ;
                    effetRelatifCollection.Add(effet);
                    imm.Effet_relatifCollection = effetRelatifCollection;
                    foreach (VolumeTeleactesType volume in imm.VolumeCollection)
                    {
                        foreach (ReferenceCadastraleTeleactesType reference in volume.CadastreCollection)
                        {
                            reference.CodeSages = requis.CodeSages;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enregistre un objet Requis en table REQUIS
        /// </summary>
        /// <param name="_requisitionBean">réquisition à enregistrer</param>
        /// <param name="_requisBean">réquisition a enregistrer en BDD</param>
        /// <returns>True if successfull</returns>
        private static bool SaveRequisBDD(RequisitionHF _requisitionBean, Requis _requisBean)
        {
            // on vérifie si l'objet en param est pas null, si il l'ait, c'est que l'objet n'exist pas en bdd, on appel donc la méthode GetRequisBDD
            // afin d'initialiser la réquisition si démande de saute
            if (_requisBean == null)
                _requisBean = RequisitionStorage.GetRequisBDD(_requisitionBean.Numero, _requisitionBean);

            // Copies the réquisition back into the REQUIS row, mirroring InitializeRequisitionHF
            // field by field, and saves it.
            if (_requisitionBean != null)
            {
                _requisBean.NumeroActe = _requisitionBean.NumeroActe;
                _requisBean.Actsig = _requisitionBean.ActeSigné;
                _requisBean.DateAOPositif = _requisitionBean.DateReceptionAOP;
                _requisBean.DateCreation = _requisitionBean.DateCreation;
                _requisBean.DateDemandeVirement = _requisitionBean.DateDemandeVirement;
                _requisBean.DateEnvoiFlux = _requisitionBean.DateEnvoi;
                _requisBean.Datint = _requisitionBean.DateIntegrationFIDJI;
                _requisBean.Datrenouv = _requisitionBean.DateRenouvellementRéquisition;
                _requisBean.DateSignatureFlux = _requisitionBean.DateSignature;
                _requisBean.DatAccept = _requisitionBean.DateAcceptation;
                _requisBean.NumeroDocument = _requisitionBean.NumeroDocument;
                _requisBean.NumeroDossier = _requisitionBean.NumeroDossier;
                _requisBean.Error = _requisitionBean.Erreur;
                _requisBean.ErrorLong = _requisitionBean.ErreurLong;
                _requisBean.Etat = (int)_requisitionBean.Etat;
                _requisBean.Init = _requisitionBean.InitialesUtilisateur;
                _requisBean.Mernum = _requisitionBean.NumeroDeRéquisitionMère;
                _requisBean.Enfnum = _requisitionBean.NumeroDeRéquisitionFille;
                _requisBean.Numero = _requisitionBean.Numero;
                _requisBean.Numori = _requisitionBean.NumeroDeRéquisitionInitiale;
                _requisBean.Ref = _requisitionBean.ReferenceRequisition;
                _requisBean.Sages = _requisitionBean.CodeSages;
                _requisBean.Titre = _requisitionBean.Titre;
                _requisBean.Virnum = _requisitionBean.NumeroDeVirement;

                // Infos de suivi
                if (!string.IsNullOrEmpty(_requisitionBean.IntegrationAnneeReference))
                    _requisBean.Cannee = decimal.Parse(_requisitionBean.IntegrationAnneeReference);
                // Both tracking strings are parsed with decimal.Parse under the current culture,
                // so non-numeric text throws FormatException; an empty string leaves the value
                // already in the row.
                if (!string.IsNullOrEmpty(_requisitionBean.IntegrationNumeroReference))
                    _requisBean.Cnum = decimal.Parse(_requisitionBean.IntegrationNumeroReference);

                _requisBean.Cref = _requisitionBean.IntegrationReferenceCode;
                _requisBean.Ckey = _requisitionBean.IntegrationReferenceKey;

                // Stores the numeric value of VersionCH as text, e.g. a member with value 2
                // becomes "2", which InitializeRequisitionHF parses back.
                _requisBean.Version = ((int)_requisitionBean.VersionCH).ToString();

                _requisBean.DepNum = _requisitionBean.NumeroDepot;
                _requisBean.InsNum = _requisitionBean.NumeroInscription;

                // Infos de suivi
                _requisBean.HideInSuivi = _requisitionBean.HideInSuivi;

                _requisBean.IsEligibleANF = _requisitionBean.IsEligibleANF;

                _requisBean.DateReponseDifferee = _requisitionBean.DateReponseDifferee;
                _requisBean.IsSurFormalite = _requisitionBean.IsSurFormalite;

                // The method's result is exactly the result of Requis.Save.
                return _requisBean.Save();
                
            }

            return false;
        }

        /// <summary>
        /// Enregistre un objet RequisitionHF en table REQUIS, en zip requisitionHF et en table DOCACT
        /// </summary>
        /// <param name="requisition">réquisition à enregistrer</param>
        /// <param name="reqBDD">réquisition a enregistrer en BDD</param>
        /// <param name="docaactBDD">docact a enregistrer en BDD</param>
        /// <returns>True if successfull</returns>
        public static bool SaveRequis(RequisitionHF requisition, Requis reqBDD, DocaAct docaactBDD)
        {
            // Without a row object nothing is written at all, not even the XML.
            if (reqBDD != null)
            {
                // New réquisitions receive their document number and registry number first,
                // because the temporary file name, the REQUIS row and the DOCACT row all depend on
                // them.
                if (requisition.IsNew)
                {
                    requisition.NumeroDocument = WinnotTools.GetID(WinnotTools.NomObjet.Document);
                    requisition.Numero = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites);
                }

                // The creation date is set when the row is new or when the réquisition has never
                // been dated; otherwise it is kept.
                if (reqBDD.IsNew() || requisition.DateCreation == DateTime.MinValue)
                    requisition.DateCreation = DateTime.Now;

                // Checks the initials of the row, not of the réquisition, so it fills in the last
                // connected user whenever the row has none.
                if (string.IsNullOrEmpty(reqBDD.Init))
                    requisition.InitialesUtilisateur = ParametresIni.DernierConnecte;

                // IsDirty is cleared before the writes and set back only when a step returns
                // false; an exception thrown by any step leaves it false.
                requisition.IsDirty = false;

                // The && operators stop at the first step that returns false, so later steps are
                // skipped, but earlier writes such as the stored XML are not undone.
                if (SaveFullXmlToZip(requisition) && SaveRequisBDD(requisition, reqBDD) && SaveDocaAct(requisition, docaactBDD))
                    return true;
                else
                {
                    requisition.IsDirty = true;
                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Supprime un requis et la sauvegarde associée
        /// </summary>
        /// <param name="_requisitionBean">Réquisition à supprimer</param>
        /// <returns>True si l'opération a fonctionné</returns>
        public static bool DeleteRequis(RequisitionHF _requisitionBean)
        {
            // Deletes only the REQUIS row; the DOCACT row and the stored XML are handled by
            // DeleteDocaAct and other code. Returns false when no row exists for the number.
            Requis requis = Requis.GetRequis(_requisitionBean.Numero);
            if (requis != null)
                return requis.Delete();

            return false;
        }

        /// <summary>
        /// Recherche un l'objet DOCACT dans la table DOCACT en passant le numéro de document
        /// </summary>
        /// <param name="docnum">Numéro du docact à rechercher</param>
        /// <returns>un docact</returns>
        public static DocaAct GetDocaActBDD(int docnum)
        {
            // Same pattern as GetRequisBDD: a docnum of zero or less, or a missing row, yields a
            // new DocaAct carrying that number instead of null.
            DocaAct docaactBDD = null;

            if (docnum > 0)
                docaactBDD = DocaAct.GetDocaAct(docnum);

            if (docaactBDD == null)
            {
                docaactBDD = new DocaAct();
                docaactBDD.Num = docnum;
            }

            return docaactBDD;
        }

        /// <summary>
        /// Enregistre un objet DocaAct en table DOCACT
        /// </summary>
        /// <param name="_requisitionBean">réquisition à enregistrer</param>
        /// <param name="docaactBDD">docact a enregistrer en BDD</param>
        /// <returns>True if successfull</returns>
        public static bool SaveDocaAct(RequisitionHF _requisitionBean, DocaAct docaactBDD)
        {
            // on vérifie si l'objet en param est pas null, si il l'ait, on appel donc la méthode GetDocaActBDD
            // afin d'initialiser le docact
            if (docaactBDD == null)
                docaactBDD = RequisitionStorage.GetDocaActBDD(_requisitionBean.NumeroDocument);

            // Every DOCACT field is overwritten on each save: the code is always "R", the
            // secondary dates, notes, text and extension are cleared and the alarm is turned off,
            // so edits made to those columns elsewhere are lost.
            docaactBDD.Num =  _requisitionBean.NumeroDocument;
            docaactBDD.DosNum =  _requisitionBean.NumeroDossier;
            docaactBDD.ActNum =  _requisitionBean.NumeroActe;
            docaactBDD.Titre = _requisitionBean.Titre;
            docaactBDD.Date = _requisitionBean.DateCreation;
            docaactBDD.Code = "R";
            docaactBDD.Date2 = DateTime.MinValue;
            docaactBDD.Date3 = DateTime.MinValue;
            docaactBDD.Notes = "";
            docaactBDD.Texte = "";
            docaactBDD.DocumentExtension = "";
            docaactBDD.Alarm = false;

            return docaactBDD.Save();
        }

        /// <summary>
        /// Supprime un docact
        /// </summary>
        /// <param name="_requisitionBean">Réquisition à supprimer</param>
        /// <returns>True si l'opération a fonctionné</returns>
        public static bool DeleteDocaAct(RequisitionHF _requisitionBean)
        {
            // Looks the row up by the réquisition's document number; returns false when there is
            // no such row.
            DocaAct docaact = DocaAct.GetDocaAct(_requisitionBean.NumeroDocument);
            if (docaact != null)
                return docaact.Delete();

            return false;
        }
    }
}
