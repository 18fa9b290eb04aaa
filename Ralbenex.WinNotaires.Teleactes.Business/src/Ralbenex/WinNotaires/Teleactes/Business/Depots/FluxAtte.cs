/*
 * Builds the XML envelope for an attestation deposit and drives its two-step signature. FluxAtte
 * gathers the label, user, transfer, deposit parts and prorogations of a DepotActeVente, and
 * validates itself against named rulesets. AttrSend first signs the attestation text and stores it
 * in ActeVenteSigne, then signs the whole flux into FluxSigne; the second step refuses to run
 * until the first has filled ActeVenteSigne. Both steps call GetUnsignedFlux, which stamps action
 * fields on the deposit, validates the deposit, label and envelope, and serializes through
 * XmlWriteFluxAttr. Data.ParametresIni.OTActif picks between two signature libraries throughout,
 * and each successful signature writes a history entry.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using System.Xml.Serialization;
using System.ComponentModel;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager;
using System.Xml;
using System.Xml.Schema;


namespace Ralbenex.WinNotaires.Teleactes.Business.Depots
{
    /// <summary>
    /// Enveloppe du flux attestation fluide CDC.
    /// </summary>
    [Serializable()]
    [HasSelfValidationAttribute()]
    [XmlRootAttribute("flux", IsNullable = false)]
    public class FluxAtte
    {
        /// <summary>
        /// Classe de collection d'une liste de virements
        /// </summary>
        public class CollVirements : BindingList<Common.CommonsObjects.VirementCDC.VirementCDC>
        {
            /// <summary>
            /// Obtient ou défini l'élément à l'index passé en paramètre.
            /// </summary>
            /// <param name="index">index de l'élément à récupérer.</param>
            /// <returns>Un objet d'élément spécifié.</returns>
            public new Common.CommonsObjects.VirementCDC.VirementCDC this[int index]
            {
                // Both accessors only forward to the BindingList indexer; no extra checks or
                // notifications are added here.
                get { return base[index]; }
                set { base[index] = value; }
            }

            #region Détermine si 2 objets sont égaux  2007-08-29

            /// <summary>
            /// Compares element by element in list order using VirementCDC.Equals. The argument is
            /// cast without a type check, so it must be a CollVirements. Two lists holding one
            /// equal transfer each give true, and lists of different length give false before any
            /// element is read.
            /// </summary>
            public override bool Equals(object obj)
            {
                CollVirements compareTo = (CollVirements)obj;

                if (Count != compareTo.Count)
                    return false;

                for (int i = 0; i < Count; i++)
                {
                    if (!this[i].Equals(compareTo[i]))
                        return false;
                }
                return true;
            }

            public override int GetHashCode()
            {
                // The hash comes from the base object, not from the elements compared in Equals.
                return base.GetHashCode();
            }
            #endregion

        }

        #region Propriétes FluxAtte
        /// <summary>
        /// Backing fields are hidden from the debugger display; the properties below expose them
        /// unchanged.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private LabelType _label;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Usager _usager;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private CollVirements _virements;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DepotActeDeVente _depotActeDeVente;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private ActeVente _acteVente;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DepotActeVente _depotActeVente;

        /// <summary>
        /// Each ObjectValidator runs the named ruleset on the nested object, so it is checked under
        /// both the ATTE and the simulation ruleset.
        /// </summary>
        [ObjectValidator("RulesetAtte2009", Ruleset = "RulesetAtte2009")]
        [ObjectValidator("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public LabelType Label
        {
            [DebuggerStepThrough]
            get { return _label; }
            [DebuggerStepThrough]
            set { _label = value; }
        }

        [ObjectValidator("RulesetAtte2009", Ruleset = "RulesetAtte2009")]
        [ObjectValidator("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public Usager Usager
        {
            [DebuggerStepThrough]
            get { return _usager; }
            [DebuggerStepThrough]
            set { _usager = value; }
        }

        /// <summary>
        /// Sera toujours un seul virement (attestation fluide)
        /// </summary>
        [ObjectCollectionValidator(typeof(Common.CommonsObjects.VirementCDC.VirementCDC), "RulesetAtte2009", Ruleset = "RulesetAtte2009")]
        [ObjectCollectionValidator(typeof(Common.CommonsObjects.VirementCDC.VirementCDC), "RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public CollVirements Virements
        {
            [DebuggerStepThrough]
            get { return _virements; }
            [DebuggerStepThrough]
            set { _virements = value; }
        }

        [ObjectValidator("RulesetAtte2009", Ruleset = "RulesetAtte2009")]
        [ObjectValidator("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public DepotActeDeVente DepotActeDeVente
        {
            [DebuggerStepThrough]
            get { return _depotActeDeVente; }
            [DebuggerStepThrough]
            set { _depotActeDeVente = value; }
        }

        [ObjectValidator("RulesetAtte2009", Ruleset = "RulesetAtte2009")]
        [ObjectValidator("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public ActeVente ActeVente
        {
            [DebuggerStepThrough]
            get { return _acteVente; }
            [DebuggerStepThrough]
            set { _acteVente = value; }
        }

        /// <summary>
        /// CreateFlux puts the same deposit instance here and in ActeVente, so each serializer or
        /// validator reaching either property sees one shared object.
        /// </summary>
        [ObjectValidator("RulesetAtte2009", Ruleset = "RulesetAtte2009")]
        [ObjectValidator("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public Depots.DepotActeVente DepotActeVente
        {
            [DebuggerStepThrough]
            get { return _depotActeVente; }
            [DebuggerStepThrough]
            set { _depotActeVente = value; }
        }

        /// <summary>
        /// Gets or sets the _Prorogations.
        /// </summary>
        /// <value>The _Prorogations.</value>
        private RequisitionHFCollection _prorogations;

        /// <summary>
        /// Serialized as repeated qualified "prorogation" elements of type RequisitionHF. It is
        /// validated only under "Ruleset2009", not under the ATTE or simulation rulesets used by
        /// the other properties.
        /// </summary>
        [XmlElement(Type = typeof(RequisitionHF), ElementName = "prorogation", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public RequisitionHFCollection Prorogations
        {
            [DebuggerStepThrough]
            get { return _prorogations; }
            [DebuggerStepThrough]
            set { _prorogations = value; }
        }
        #endregion

        #region Création du flux ATTE  2008-09-05

        /// <summary>
        /// Crée un flux 'attestation fluide' à partir d'un état et d'un dépot
        /// </summary>
        /// <param name="label">L'état</param>
        /// <param name="depotActeVente">le dépot</param>
        /// <returns>Le flux ATTE</returns>
        public static FluxAtte CreateFlux(LabelType label, DepotActeVente depotActeVente)
        {
            // The deposit is checked before the label, so if both are null the deposit message is
            // the one thrown.
            if (depotActeVente == null) throw new ApplicationException("Impossible de trouver les informations du dépôt de l'acte de vente");
            if (label == null) throw new ApplicationException("Impossible de trouver les informations du label");

            FluxAtte flux = new FluxAtte();
            flux.Label = label;
            // Usager, DepotActeDeVente and Prorogations are copied as references, so later changes
            // to the deposit's objects show through the flux.
            flux.Usager = depotActeVente.Usager;
            // Built fresh each time, holding zero or one transfer.
            flux.Virements = ExtraireVirements(depotActeVente);
            flux.DepotActeDeVente = depotActeVente.DepotActeDeVente;
            flux.ActeVente = depotActeVente;
            flux.DepotActeVente = depotActeVente;
            flux.Prorogations = depotActeVente.Prorogations;
            return flux;
        }

        /// <summary>
        /// Extrait les virements du depot ATTE
        /// </summary>
        /// <returns>la collection de virements</returns>
        static CollVirements ExtraireVirements(DepotActeVente depotActeVente)
        {
            CollVirements listeVirements = new CollVirements();

            // depotActeVente.VirementCDC must be non-null. A transfer still at its default values
            // is left out, so the collection is empty rather than carrying a blank entry.
            if (!depotActeVente.VirementCDC.HasDefaultValues)
                listeVirements.Add(depotActeVente.VirementCDC);

            return listeVirements;
        }

        #endregion

        /// <summary>
        /// Validate_
        /// </summary>
        public bool Validate(string ruleset, ref string errorList)
        {
            // Delegates to ValidItem.IsValidObject with the given ruleset. The attribute
            // validators on the properties and the SelfValidation methods below take part, and
            // error text comes back through errorList.
            return ValidItem.IsValidObject(this, ruleset, ref errorList);
        }

        #region Règles de validation de l'objet

        /// <summary>
        /// Verifications des informations devant être correctement renseignées
        /// </summary>
        [SelfValidation(Ruleset = "RulesetAtte2009")]
        void Validate2009(ValidationResults results)
        {
            // RulesetAtte2009 self-validation is routed through ValidateCommon.
            ValidateCommon(results);
        }

        /// <summary>
        /// Verifications des informations devant être correctement renseignées
        /// </summary>
        [SelfValidation(Ruleset = "RulesetSimulation2009")]
        void Validate2009Simulation(ValidationResults results)
        {
        }

        void ValidateCommon(ValidationResults results)
        {  
        }
        #endregion
    }


    /// <summary>
    /// Classe regroupant les fonctions effectuant les appels des méthodes 
    /// publiques de signature et de dématérialisation pour l'ATTR.
    /// </summary>
    public static class AttrSend
    {
        public static bool SignerDepotAttr(DepotActeVente depot)
        {
            // Calls with force true, so an existing FluxSigne is overwritten, but the attestation
            // must already be signed.
            return SigneFluxAttrComplet(depot, true);
        }

        #region Signatures

        public static bool SignerAttestation(DepotActeVente depot, bool force, SignCommon.SceauAbsentDelegate evt)
        {
            // A null deposit returns false and leaves everything untouched.
            if (depot != null)
            {
                if (!force && !string.IsNullOrEmpty(depot.ActeVenteSigne))
                    throw new ApplicationException("L'acte est déjà signé.");

                // Both signatures are cleared before regeneration, so an exception further down
                // leaves the deposit with no stale signature.
                depot.FluxSigne = string.Empty;
                depot.ActeVenteSigne = string.Empty;
                // Seal, signature image and conformity certificate are put into TexteAttr before
                // serialization so that they become part of the XML that gets signed.
                GetImagesSignature(depot, evt);
                // fluxComplet false serializes only the first flux, without the envelope.
                string unsignedFlux = GetUnsignedFlux(depot, System.Text.Encoding.UTF8, false);
                if (string.IsNullOrEmpty(unsignedFlux))
                    throw new ApplicationException("La dématérialisation du flux a échoué. Veuillez vérifier les informations saisies.");

                XmlDocument document = new XmlDocument();
                document.LoadXml(unsignedFlux);

                // signature de l'attestation fluide
                XmlNodeList attrList = document.GetElementsByTagName("texte-ATTR");
                // The serialized flux must contain a texte-ATTR element; only the first one found
                // is signed.
                string signedAttestation = attrList.Item(0).OuterXml;
                // The OT library is given the element name "texteATTR" without a hyphen and the
                // office's city and postal code. The other library gets "texte-ATTR" and no
                // location.
                if (Data.ParametresIni.OTActif)
                    signedAttestation = ZalsaRen.WinNotaires.SignatureOT.Signature.AddBaliseSignatureNotaire(signedAttestation, "texteATTR", "sigRegulATTR",
                        0, ZalsaRen.WinNotaires.Business.Parametres.VilleEtude, ZalsaRen.WinNotaires.Business.Parametres.CodePostalEtude);
                else
                    signedAttestation = ZalsaRen.WinNotaires.Signature.Signature.AddBaliseSignatureNotaire(signedAttestation, "texte-ATTR", "sigRegulATTR", 0);

                // The UTF-8 declaration is removed so the signed fragment can be embedded inside a
                // larger document.
                depot.ActeVenteSigne = signedAttestation.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", string.Empty);

                // History state 62 marks the attestation signature; SigneFluxAttrComplet uses 64
                // for the flux.
                HistoriseSignature(depot, 62);
                return true;
            }
            return false;
        }

        #region ATTR - Fonctions de signature

        /// <summary>
        /// Ajoute l'image de signature si signature avec carte physique.
        /// </summary>
        private static bool GetImagesSignature(DepotActeVente depot, SignCommon.SceauAbsentDelegate evt)
        {
            // ATTR - Dématérialisation sans signature
            SignCommon.EtatSignature etatSignature = AddImageSceauAndSignature(depot);
            return true;
        }

        /// <summary>
        /// Ajout des images du sceau et de la signature dans l'Attestation
        /// </summary>
        private static SignCommon.EtatSignature AddImageSceauAndSignature(DepotActeVente depot)
        {
            // The blank seal image is both the default value of the two images and the marker for
            // "no image obtained".
            byte[] emptyBytes = ZalsaRen.Common.ImageToBase64.GetBytesFromImage(Teleactes.Common.Properties.Resources.sceau_vide);
            byte[] imageSceau = emptyBytes;
            byte[] imageSignature = emptyBytes;
            bool hasImageSceau = false;
            bool hasImageSignature = false;

            if (Data.ParametresIni.OTActif)
            {
                depot.IndicationsSignature = ZalsaRen.WinNotaires.SignatureOT.Signature.GetIndicationsSignature(Data.ParametresIni.DernierConnecteNomPrenom);

                // Under OT, if GetGifImage fails, none of this block runs and control falls to the
                // blank-seal default at the end.
                if (ZalsaRen.WinNotaires.SignatureOT.Signature.GetGifImage(ref imageSceau, ref imageSignature))
                {
                    // != on byte arrays compares references, so this tests whether GetGifImage
                    // replaced the array, not whether its bytes differ from the blank seal.
                    if (imageSceau != null && imageSceau != emptyBytes)
                    {
                        hasImageSceau = true;
                        depot.TexteAttr.FillImageSceau(imageSceau);
                    }
                    // A missing signature image is explicitly cleared from TexteAttr, while a
                    // missing seal leaves TexteAttr's seal as it was.
                    if (imageSignature != null && imageSignature != emptyBytes)
                    {
                        hasImageSignature = true;
                        depot.TexteAttr.FillImageSignature(imageSignature);
                    }
                    else
                        depot.TexteAttr.EmptyImageSignature();

                    // The qualified-certificate check, the two image flags and
                    // PresenceMentionPosterieur together decide the signature state returned.
                    bool hasCertifQualifieNOTAIRES = ZalsaRen.WinNotaires.SignatureOT.Signature.IsCertificatQualifieNotaire();
                    depot.TexteAttr.FillCertificatConformite();

                    return SignCommon.GetTypeSignature(depot, hasImageSceau, hasCertifQualifieNOTAIRES, hasImageSignature, depot.TexteAttr, depot.PresenceMentionPosterieur);
                }
            }
            else
            {
                depot.IndicationsSignature = ZalsaRen.WinNotaires.Signature.Signature.GetIndicationsSignature(Data.ParametresIni.DernierConnecteNomPrenom);

                // Without OT, images are read only when IsTrusty2 holds and VersionCH is at least
                // Version2008; otherwise the blank-seal default applies.
                if (ZalsaRen.WinNotaires.Signature.Signature.IsTrusty2() && depot.VersionCH >= ZalsaRen.WinNotaires.Common.Teleactes.VersionProjet.Version2008)
                {
                    if (ZalsaRen.WinNotaires.Signature.Signature.GetGifImage(ref imageSceau, ref imageSignature))
                    {
                        if (imageSceau != null && imageSceau != emptyBytes)
                        {
                            hasImageSceau = true;
                            depot.TexteAttr.FillImageSceau(imageSceau);
                        }
                        if (imageSignature != null && imageSignature != emptyBytes)
                        {
                            hasImageSignature = true;
                            depot.TexteAttr.FillImageSignature(imageSignature);
                        }
                        else
                            depot.TexteAttr.EmptyImageSignature();
                    }

                    // Unlike the OT branch, the certificate check and GetTypeSignature run here
                    // even when GetGifImage returned false.
                    bool hasCertifQualifieNOTAIRES = ZalsaRen.WinNotaires.Signature.Signature.IsCertificatQualifieNotaire(SignCommon.GetCertificatOID());
                    depot.TexteAttr.FillCertificatConformite();

                    return SignCommon.GetTypeSignature(depot, hasImageSceau, hasCertifQualifieNOTAIRES, hasImageSignature, depot.TexteAttr, depot.PresenceMentionPosterieur);
                }
            }


            // Default path: blank seal, conformity certificate, and state Trusty1.
            depot.TexteAttr.FillImageSceau(emptyBytes);
            depot.TexteAttr.FillCertificatConformite();
            return SignCommon.EtatSignature.Trusty1;
        }

        #endregion

        /// <summary>
        /// Signe le flux dépôt d'attestation
        /// </summary>
        public static bool SigneFluxAttrComplet(DepotActeVente depot, bool force)
        {
            // A null deposit returns false.
            if (depot != null)
            {
                // The order is enforced: the attestation must be signed before the envelope flux.
                if (string.IsNullOrEmpty(depot.ActeVenteSigne))
                    throw new Exception("Il faut d'abord signer l'acte avant de signer le flux");

                if (!force && !string.IsNullOrEmpty(depot.FluxSigne))
                    throw new ApplicationException("Le flux dépôt est déjà signé.");

                // Cleared first so a failure in signing or schema validation leaves no stale flux
                // signature.
                depot.FluxSigne = string.Empty;
                string unsignedFlux = GetUnsignedFlux(depot, Encoding.UTF8, true);
                string signedFlux;
                // Only the OT variant receives the "idFlux" identifier in addition to the
                // signature element name.
                if (Data.ParametresIni.OTActif)
                    signedFlux = ZalsaRen.WinNotaires.SignatureOT.Signature.AddSignatureCollaborateur(unsignedFlux, "idFlux", "sigFlux",
                        ZalsaRen.WinNotaires.Business.Parametres.VilleEtude, ZalsaRen.WinNotaires.Business.Parametres.CodePostalEtude);
                else
                    signedFlux = ZalsaRen.WinNotaires.Signature.Signature.AddSignatureCollaborateur(unsignedFlux, "sigFlux",
                        ZalsaRen.WinNotaires.Business.Parametres.VilleEtude, ZalsaRen.WinNotaires.Business.Parametres.CodePostalEtude);

                XmlDocument document = new XmlDocument();
                document.LoadXml(signedFlux);
                // The signed document is checked against the schemas for the deposit's VersionCH,
                // and the given message is used if it fails.
                SignCommon.ValidateWithSchemas(depot.VersionCH, document, "Le dépôt comporte des informations non valides.");

                // FluxSigne is set only after schema validation has passed. DateSignature takes
                // local time.
                depot.FluxSigne = signedFlux;
                depot.DateSignature = DateTime.Now;

                HistoriseSignature(depot, 64);
                return true;
            }
            return false;
        }
        #endregion

        #region [Xml/Images] Dématérialisation 2007-08-02

        public static string GetUnsignedFlux(DepotActeVente depot)
        {
            // Shortcut for the complete flux in UTF-8.
            return GetUnsignedFlux(depot, Encoding.UTF8, true);
        }

        /// <summary>
        /// Obtient le flux non signé.
        /// </summary>
        /// <param name="fluxComplet">le deuxième flux (l'enveloppe) est-il à transmettre. Pas pour les ajouts de PJs.</param>
        public static string GetUnsignedFlux(DepotActeVente depot, Encoding encoding, bool fluxComplet)
        {
            string errorList = string.Empty;
            // Remplissage du flux dépôt acte de vente avec les actions
            depot.DepotActeDeVente.Formalite.ActionCH.Numero_action = "01";
            // Titre must be non-null. When the trimmed title exceeds 30 characters, the substring
            // is taken from the untrimmed title, so leading spaces are kept. For example, two
            // spaces plus 33 characters yields the two spaces and the first 28 characters.
            depot.DepotActeDeVente.Formalite.ActionCH.Reference_action = depot.Titre.Trim().Length > 30 ? depot.Titre.Substring(0, 30) : depot.Titre.Trim();
            depot.DepotActeDeVente.Formalite.ActionCH.Type_action = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Action_CH.T;

            // Validation errors are passed to GestionErreursEFR with CodeSages, which may change
            // the list. The method throws only if text remains, so filtered-out errors let
            // serialization continue.
            if (!(ValidItem.IsValidObject(depot, depot.Ruleset, ref errorList)))
            {
                TeleactesBusiness.GestionErreursEFR(depot.CodeSages, ref errorList);
                if (!string.IsNullOrEmpty(errorList))
                    throw new ApplicationException(errorList);
            }

            // Etiquette (n° d'enveloppe)
            LabelType label = LabelType.CreateLabel(depot);
            // errorList is reset because the previous call filled it by reference.
            errorList = string.Empty;
            // Label errors are not filtered; any error throws.
            if (!(ValidItem.IsValidObject(label, depot.Ruleset, ref errorList)))
                throw new ApplicationException(errorList);

            // On utilise la classe FluxAttr. On crée ensuite le flux en XML
            FluxAttr flux = FluxAttr.CreateFlux(label, depot);

            errorList = string.Empty;
            // The envelope's errors go through the same CodeSages filtering as the deposit's.
            if (!flux.Validate(depot.Ruleset, ref errorList))
            {
                TeleactesBusiness.GestionErreursEFR(depot.CodeSages, ref errorList);
                if (!string.IsNullOrEmpty(errorList))
                    throw new ApplicationException(errorList);
            }

            string retour;
            try
            {
                // Obtient la représentation totale CH de l'objet.
                using (MemoryStream ms = new MemoryStream())
                {
                    // The XML declaration is kept and names the chosen encoding, and the output is
                    // indented.
                    XmlWriterSettings settings = new XmlWriterSettings { CheckCharacters = true, ConformanceLevel = ConformanceLevel.Document, Encoding = encoding, OmitXmlDeclaration = false, Indent = true };
                    using (XmlWriter xmlWriter = XmlWriter.Create(ms, settings))
                    {
                        // The writer is disposed before reading so that its buffered output is
                        // flushed into the stream.
                        XmlWriteFluxAttr(depot, fluxComplet, flux, xmlWriter);
                    }
                    using (StreamReader reader = new StreamReader(ms, encoding))
                    {
                        // The stream is rewound because writing left its position at the end.
                        ms.Seek(0, SeekOrigin.Begin);
                        retour = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is traced and the original exception is rethrown with its stack
                // intact.
                Trace.Write(ex.Message);
                throw;
            }
            return retour;
        }

        /// <summary>
        /// Writes the flux.
        /// </summary>
        private static void XmlWriteFluxAttr(ICodeSagesContainer depot, bool fluxComplet, FluxAttr flux, XmlWriter xmlWriter)
        {
            // Only Version2009 is serialized; any other CH version throws NotSupportedException.
            if (depot.VersionCH == ZalsaRen.WinNotaires.Common.Teleactes.VersionProjet.Version2009)
                Business.Serialisation.Serialisation2009.XmlWriteFluxAttr2009(flux, xmlWriter, fluxComplet);
            else
                throw new NotSupportedException("Cette version de CH n'est pas supportée!");
        }

        /// <summary>
        /// Obtient un PDF le l'attestation fluide
        /// </summary>
        /// <param name="depot">Le dépôt</param>
        /// <returns>Le chemin vers le PDF</returns>
        public static string GetAttr(DepotActeVente depot)
        {
            // The result is whatever TexteAttr.ToString returns.
            return depot.TexteAttr.ToString();
        }
        #endregion

        #region Outils divers ATTR

        /// <summary>
        /// Historise les signatures (L'acte envoyé ainsi que les PJs)
        /// </summary>
        /// <param name="obj">L'objet (Bloc Gestion) contenant les données.</param>
        /// <param name="etat">L'état pour l'historique.</param>
        public static void HistoriseSignature(ITeleactable obj, int etat)
        {
            // Records the state code as text with a local timestamp formatted yyyyMMddHHmmss, the
            // document, deed and file numbers, and the last connected user.
            ZalsaRen.WinNotaires.Business.Tahist.UpdateTaHIST(Data.WinnotTools.GetID(Data.WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), obj.NumeroDocument,
                                                                 string.Empty, etat.ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), obj.NumeroActe,
                                                                 obj.NumeroDossier, 0, string.Empty, Data.ParametresIni.DernierConnecte, string.Empty);
        }

        #endregion
    }
}
