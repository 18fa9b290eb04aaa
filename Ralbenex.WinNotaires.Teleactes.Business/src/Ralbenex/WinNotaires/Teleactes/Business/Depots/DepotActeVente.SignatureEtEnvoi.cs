/*
 * Adds the signing, sending, rendering and bookkeeping steps of a property filing to the
 * DepotActeVente partial class. Most operations first check TypeDeDepot: rectificative
 * attestations go to AttrSend, real-estate attestations to AtteSend, servitude constitutions to
 * ServitudeSend, and every other type to DepotSend. The expected sequence is SignerFlux (state
 * becomes SigneEnAttenteEnvoi), then SignerBalise from SigneEnAttenteCA or ReSignerGesApres (state
 * becomes Signe or SigneEnAttentesFormalitePosterieures), then optionally signing the later
 * formalities to reach Signe, then EnvoyerDepot. The _inscriptions, _plusValues, _prorogations and
 * _depotsLies fields are shared. Their properties create them on first read, but some methods read
 * the fields directly and skip any that are still null.
 */
#pragma warning disable 1591
namespace Ralbenex.WinNotaires.Teleactes.Business.Depots
{
#region Using
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows;
using System.Xml.Serialization;
using Ralbenex.Common.Data;
using Ralbenex.Common.DataAccess;
using static Ralbenex.Common.Log;
using Ralbenex.Common.Tools;
using Ralbenex.Notaires.EtatCivil.ExtractionPdf;
using Ralbenex.Notaires.RealSsl;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Data.Helpers;
using Ralbenex.WinNotaires.Data.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Business.Depots.AttRect;
using Ralbenex.WinNotaires.Teleactes.Business.Helpers;
using Ralbenex.WinNotaires.Teleactes.Business.Historique;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Business.Interface;
using Ralbenex.WinNotaires.Teleactes.Business.ItemBase;
using Ralbenex.WinNotaires.Teleactes.Business.Partie;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues;
using Ralbenex.WinNotaires.Teleactes.Business.PublicitesFoncieres;
using Ralbenex.WinNotaires.Teleactes.Business.Requisition;
using Ralbenex.WinNotaires.Teleactes.Business.Virement;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Fichiers;
using Ralbenex.WinNotaires.Teleactes.Common.FluxDemat;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Planete.Common.NG2.Signature.SignatureOT;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Planete;
using ZalsaRen.WinNotaires.SignCommon;
using static Ralbenex.WinNotaires.Teleactes.Business.SignCommon;
using ZalsaRen.WinNotaires.SignCommon.NewTeleactesSendCorrecteur;
#endregion

    public partial class DepotActeVente : Ralbenex.WinNotaires.Teleactes.Common.Depot.ActeVente, IVirementContainer, ITeleactable, ISimpleTeleactable, ICodeSagesContainer, ISignable, IGestionSpf, IControleSpf
    {
        #region Champs

        /// <summary>
        /// Lazily created: the first read builds an empty CoutDepot, so callers never get null. The
        /// setter raises a change notification only when the new value differs from the stored one
        /// under !=.
        /// </summary>
        public CoutDepot CoutDuDepot
        {
            get
            {
                if (_coutDuDepot == null)
                    _coutDuDepot = new CoutDepot();
                return _coutDuDepot;
            }
            set
            {
                if (_coutDuDepot != value)
                {
                    _coutDuDepot = value;
                    this.NotifyPropertyChanged("CoutDuDepot");
                }
            }
        }

        #endregion

        #region Signature et envoi

        /// <summary>
        /// Returns false if any loaded inscription is below SigneNonEnvoye, or if any PVI is below
        /// PVISignee. The PVI loop runs only when the inscriptions passed and the list is
        /// non-empty. Null or empty collections count as signed, so a deposit with no formalities
        /// yields true.
        /// </summary>
        private bool FormalitesSignes()
        {
            var rez = true;
            if (_inscriptions != null)
            {
                foreach (var insc in _inscriptions)
                    if (insc.Etat < EtatInscription.SigneNonEnvoye)
                        rez = false;
            }

            if (_plusValues != null)
            {
                // The single & evaluates both operands, but the result is the same as && here
                // because rez can only move from true to false.
                if (_plusValues.Count > 0 & rez)
                {
                    foreach (var pvi in _plusValues)
                        if (pvi.Etat < EtatPvi.PVISignee)
                            rez = false;
                }
            }
            return rez;
        }

        /// <summary>
        /// Signe un flux.
        /// </summary>
        // ReSharper disable once InconsistentNaming
        public bool SignerFlux()
        {
            // The same three guards appear in SignerFlux, SignerBalise and EnvoyerDepot. A
            // destination SPF that no longer exists triggers the merger correction before the
            // exception is thrown, so the deposit is already redirected when the user re-signs.
            if (!IsSPFToujoursActif())
            {
                CorrectionFusionSpfPendantDepot();
                throw new ApplicationException("Cette opération n'est pas autorisée. Le S.P.F de destination n'existe plus.\r\nVeuillez re-signer avec le nouveau Spf.");
            }
            if (PresenceProrogationFusionSPF())
            {
                throw new ApplicationException("Ce dépôt comporte au moins une complémentaire (prorogation) dont le format n’est plus accepté par Télé@ctes. Il doit être annulé et regénéré en utilisant les nouvelles réquisitions complémentaires sur formalité." );
                
            }
           
            // CanSignFluxDepot is checked before the user authorisation, so an unsignable deposit
            // reports that reason even for an unauthorised user.
            if (!CanSignFluxDepot)
                throw new InvalidOperationException("Impossible de signer le dépot. Vérifier la signature des formalités et la non expiration du modèle 1.");
            if (!ZalsaRen.WinNotaires.Planete.Services.Helper.IsAuthorisedUser())
                throw new InvalidOperationException("Cette opération n'est pas autorisée.");
            // Each branch moves the state to SigneEnAttenteEnvoi only when its sender reports
            // success. On false the state is left unchanged, so the call can be retried.
            bool rez;

            if (TypeDeDepot == TypeDepot.AttestationRectificative)
            {

                rez = AttrSend.SignerDepotAttr(this);
                if (rez)
                    Etat = EtatDepot.SigneEnAttenteEnvoi;
            }

            else if (TypeDeDepot == TypeDepot.AttestationImmobiliere)
            {

                rez = AtteSend.SignerDepotAtte  (this);
                if (rez)
                    Etat = EtatDepot.SigneEnAttenteEnvoi;
            }

            else if (TypeDeDepot == TypeDepot.ConstitutionServitude)
            {

                rez = ServitudeSend.SignerDepotServitude(this);
                if (rez)
                    Etat = EtatDepot.SigneEnAttenteEnvoi;
            }

            else
            {
                rez = DepotSend.SignerDepot(this);
                if (rez)
                    Etat = EtatDepot.SigneEnAttenteEnvoi;
            }
            return rez;
        }

        /// <summary>
        /// SAve le evt reçu , signature du sceau
        /// </summary>
        /// <param name="evt"> evt reçu</param>
        /// <returns>vrai si sauvegarde réussi</returns>
        public bool SignerBaliseNotaire(SceauAbsentDelegate evt)
        {
            // Signs only the deposit's own tags, never the later formalities, by passing false for
            // withFormalitesPosterieurs.
            return SignerBalise(evt, false);
        }

        /// <summary>
        /// Signe les balises du dépôt et des formalités postérieures si demandé.
        /// </summary>
        /// <param name="evt">Sceau absent</param>
        /// <param name="withFormalitesPosterieurs">Signature des formalités postérieures.</param>
        /// <returns>vrai si sauvegarde réussi</returns>
        public bool SignerBalise(SceauAbsentDelegate evt, bool withFormalitesPosterieurs)
        {
            // Same SPF and prorogation guards as SignerFlux. No CanSignFluxDepot check is made
            // here; the copy check below applies instead.
            if (!IsSPFToujoursActif())
            {
                CorrectionFusionSpfPendantDepot();
                throw new ApplicationException("Cette opération n'est pas autorisée. Le S.P.F de destination n'existe plus.\r\nVeuillez re-signer avec le nouveau Spf.");
            }
            if (PresenceProrogationFusionSPF())
            {
                throw new ApplicationException("Ce dépôt comporte au moins une complémentaire (prorogation) dont le format n’est plus accepté par Télé@ctes. Il doit être annulé et regénéré en utilisant les nouvelles réquisitions complémentaires sur formalité." );
                
            }

            if (!ZalsaRen.WinNotaires.Planete.Services.Helper.IsAuthorisedUser())
                throw new InvalidOperationException("Cette opération n'est pas autorisée.");
            // Stays false when the state matches neither block below, so a call in any other state
            // returns false without side effects.
            var rez = false;
            if (Etat == EtatDepot.SigneEnAttenteCA || Etat == EtatDepot.ReSignerGesApres)
            {
                // La signature du dépôt est impossible si pas de CA.
                if (!CanSignCopieAuthentique)
                    throw new InvalidOperationException("Les extraits M1 ne sont pas valides ou les preuves de virement ne sont pas reçues.");
                // Each sender receives true as its second argument together with the missing-seal
                // delegate, which it can invoke when the seal is absent.
                if (TypeDeDepot == TypeDepot.AttestationRectificative)
                    rez = AttrSend.SignerAttestation(this, true, evt);


                else if (TypeDeDepot == TypeDepot.AttestationImmobiliere)
                    rez = AtteSend.SignerAttestation(this, true, evt);


                else if (TypeDeDepot == TypeDepot.ConstitutionServitude)
                    rez = ServitudeSend.SignerServitude(this, true, evt);

                else
                    rez = DepotSend.SignerActeVente(this, true, evt);
                
                if (rez)
                {
                    // Only a plain deposit with no inscriptions and with no PVIs, or only exempt
                    // ones, goes straight to Signe. The three attestation and servitude types
                    // always wait for later formalities, even when they have none.
                    if (TypeDeDepot != TypeDepot.AttestationRectificative && TypeDeDepot != TypeDepot.ConstitutionServitude && TypeDeDepot != TypeDepot.AttestationImmobiliere
                        && (_inscriptions.Count == 0 && (_plusValues.Count == 0 || _plusValues.AreAllExonere)))
                        Etat = EtatDepot.Signe;
                    else Etat = EtatDepot.SigneEnAttentesFormalitePosterieures;
                    
                   
                    // Saving overwrites rez, so a successful signature whose save fails still
                    // returns false.
                    rez = this.Save();
                }
            }

            // This is not nested in the block above. A deposit already in
            // SigneEnAttentesFormalitePosterieures when called also has its later formalities
            // signed, without its own tags being signed again.
            if (withFormalitesPosterieurs && (Etat == EtatDepot.SigneEnAttentesFormalitePosterieures))
            {
                // SignerFormalitesPosterieures throws when a formality fails to sign, so this line
                // either returns a result or propagates the exception.
                rez = SignerFormalitesPosterieures(evt);
                
                if (rez)
                    rez = this.Save();
            }

            return rez;
        }

        /// <summary>
        /// Signs each non-exempt PVI and then each inscription, and concatenates the returned
        /// fluxes into PviSigne and InscriptionsSigne, which are reset first. It returns true and
        /// sets the state to Signe only when every formality signed. An empty list returns false
        /// and changes nothing.
        /// </summary>
        private bool SignerFormalitesPosterieures(SceauAbsentDelegate evt)
        {
            // Inscriptions have no stored identifier, so they are numbered by position starting at
            // 1.
            var compteur = 1; // Compteur des inscriptions
            var success = false;
            int sigDepotFormaliteId = 0;
            int cptTotFormalite = 0;
            InscriptionsSigne = string.Empty;
            PviSigne = string.Empty;


            // Concaténation des PVI et inscriptions en ISimpleTeleactable et ajout dans la liste formalites.
            var formalites = PlusValues.Where(pvi => pvi.Formulaire2048.TypeDeclaration != TypeDeclaration2048IMM.VendeurExonere).Cast<ISimpleTeleactable>().ToList();
            formalites.AddRange(Inscriptions.Cast<ISimpleTeleactable>());
            
            // Example: one non-exempt PVI with SigDepotPviId 40 and two inscriptions are signed in
            // that order with ids 40, 1 and 2, and compteur ends at 3.
            foreach (ISimpleTeleactable pvi in formalites)
            {
                var depotPvi = pvi as PlusValuesImmo;
                

                if (depotPvi != null)
                {
                    // Sets the PVI's default attestation values, when it needs them, before its
                    // flux is produced.
                    depotPvi.SetAttestationDefaultValueIfNeeded();
                    sigDepotFormaliteId = depotPvi.SigDepotPviId;
                }
                else
                {
                    var inscriptionHypo = pvi as InscriptionHypothecaire;
                    if (inscriptionHypo != null)
                        sigDepotFormaliteId = compteur++;
                    else
                        throw new NotSupportedException("Type de formalité non attendu");
                }

                // An empty or null flux means signing failed. The loop then throws at once, and
                // formalities signed before it keep their text in the concatenated strings, but no
                // statuses are updated.
                var flux = DepotSend.SignerFormalite(pvi, sigDepotFormaliteId, 0, evt);

                if (!string.IsNullOrEmpty(flux))
                {
                    success = true;
                    cptTotFormalite++;
                    if (pvi is InscriptionHypothecaire)
                        InscriptionsSigne += flux;
                    else if (pvi is PlusValuesImmo)
                        PviSigne  += flux;
                }
                else
                {
                    success = false;
                    throw new Exception("Une des formalités postérieures n'a pu être signé !");
                }
            }

            if (success)
            {
                // Every iteration either increments cptTotFormalite or throws, so after a
                // successful loop the counts match.
                if (formalites.Count == cptTotFormalite)
                {
                    // Loops over all PVIs, exempt ones included, and all inscriptions. Each is
                    // marked SigneNonEnvoye, stamped with this deposit's Numero and saved
                    // individually before the deposit's own state changes.
                    foreach (var pvi in PlusValues)
                    {
                        pvi.Etat = EtatPvi.SigneNonEnvoye;
                        pvi.NumeroDepot = Numero;
                        pvi.Save();
                    }

                    foreach (var inscription in Inscriptions)
                    {
                        inscription.Etat = EtatInscription.SigneNonEnvoye;
                        inscription.NumeroDepot = Numero;
                        inscription.Save();
                    }

                    Etat = EtatDepot.Signe;

                    // Records the signature in the history. The deposit itself is not saved here;
                    // SignerBalise saves it after this method returns true.
                    DepotSend.HistoriseSignature(this, 63);

                    return true;
                }
                success = false;
                throw new Exception("Une des formalités postérieures n'a pu être signé !");
            }
            // Reached only when formalites was empty, since every non-empty run either returns
            // true or throws.
            return false;
        }

        /// <summary>
        /// Envoi le dépôt
        /// </summary>
        /// <returns>vrai si envoi réussi</returns>
        public bool EnvoyerDepot()
        {
            // Stays false unless the sender returns a non-empty result.
            bool envoye = false;
            if (!IsSPFToujoursActif())
            {
                CorrectionFusionSpfPendantDepot();
                throw new ApplicationException("Cette opération n'est pas autorisée. Le S.P.F de destination n'existe plus.\r\nVeuillez re-signer avec le nouveau Spf.");
            }
            if (PresenceProrogationFusionSPF())
            {
                throw new ApplicationException("Ce dépôt comporte au moins une complémentaire (prorogation) dont le format n’est plus accepté par Télé@ctes. Il doit être annulé et regénéré en utilisant les nouvelles réquisitions complémentaires sur formalité." );
                
            }
            // Unlike the signing methods, an unauthorised user gets a SecurityException here.
            if (!ZalsaRen.WinNotaires.Planete.Services.Helper.IsAuthorisedUser())
                throw new SecurityException("Cette opération n'est pas autorisée pour le moment.");

            // The sender's non-empty return value is the only success signal. Its content is not
            // used further.
            if (!string.IsNullOrEmpty(SendCommon.SendTeleactes((ITeleactable)this)))
            {
                DateEnvoi = DateTime.Now;
                Etat = EtatDepot.EnvoyeEnCoursDeTraitement;

                // Success depends on the object reporting itself clean after the send date and
                // state have been set. The method itself does not save.
                envoye = !IsDirty();
            }

            return envoye;
        }

        public bool ValidKey()
        {
            // Delegates the check of the integration reference code, year, number and key to
            // TeleactesCommon.
            return TeleactesCommon.ValidKey(IntegrationReferenceCode, IntegrationAnneeReference, IntegrationNumeroReference, IntegrationReferenceKey);
        }

        /// <summary>
        /// Traitement du depot par papier (flux accepté sur papier)
        /// </summary>
        /// <returns>vrai si traitement réussi</returns>
        public bool TraitementRetourPapier()
        {
            // The acceptance date and state are set before saving so that the save persists them.
            DateAcceptation = DateTime.Now;
            Etat = EtatDepot.AccepteParBureau;

            // MAJ du Tahist
            var rez = this.Save();
            // Rectificative attestations use the regularisation variant of the paper flow code.
            // Every other type uses the plain paper code.
            var flux = TypeFlux.m_fluxPapier;
            if (TypeDeDepot == TypeDepot.AttestationRectificative)
                flux = TypeFlux.m_fluxPapierRegul;
            // The history row is written only if the save succeeded. It carries the flow code as
            // text and the current time as yyyyMMddHHmmss, so a failed save leaves no history
            // entry.
            if (rez)
                rez = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), (int)NumeroDocument, "", ((int)flux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"),
                                        (int)NumeroActe, (int)NumeroDossier, 0, "", ParametresIni.DernierConnecte);
            return rez;
        }

        /// <summary>
        /// Transforme le fichier XML de l'acte signé en html à afficher dans le navigateur
        /// </summary>
        /// <param name="withCadre">optionnel</param>
        /// <returns>retourne le path du fichier transformé</returns>
        public string TransformXSLTActeVente(bool withCadre)
        {
            // The XML source and the stylesheet are picked by deposit type first, then by project
            // version. A 2007 deed uses the 2007 stylesheet as is, and any other version has a
            // second-part node added for the 2008 stylesheet.
            if(TypeDeDepot == TypeDepot.ConstitutionServitude)
                 return XsltTransform.TransformXmlWithXslt(ServitudeSend.GetTexteServitude(this), Properties.Resources.servitudescript);

            if (TypeDeDepot == TypeDepot.AttestationRectificative)
                return XsltTransform.TransformXmlWithXslt(AttrSend.GetAttr(this), Properties.Resources.attrscript);

            if (TypeDeDepot == TypeDepot.AttestationImmobiliere)
                return XsltTransform.TransformXmlWithXslt(AtteSend.GetAtte(this), Properties.Resources.attescript);


            if (VersionCH == VersionProjet.Version2007)
                return XsltTransform.TransformXmlWithXslt(DepotSend.GetActeVente(this), Properties.Resources.depotscript2007sanscadres);
            
            return XsltTransform.TransformXmlWithXslt(TexteActe.AddSecondPartNodeForXsl2008(DepotSend.GetActeVente(this)),Properties.Resources.depotscriptsanscadres);
        }

        /// <summary>
        /// Donne le path d'un fichier MHT d'apres le XMl signé de l'acte de vente
        /// </summary>
        /// <returns>Le path ou string.empty</returns>
        public string PathMHTActeVente()
        {
            // Convenience overload that passes true.
            return PathMHTActeVente(true);
        }

        /// <summary>
        /// Donne le path d'un fichier MHT d'apres le XMl signé de l'acte de vente
        /// </summary>
        /// <param name="withCadre">optionnel</param>
        /// <returns>Le path ou string.empty</returns>
        public string PathMHTActeVente(bool withCadre)
        {
            // The HTML produced by the XSLT step is saved as an MHT file in the configured
            // temporary directory, and that file's path is returned.
            string xsltResult = TransformXSLTActeVente(withCadre);

            return ZalsaRen.Common.IO.Files.SaveFluxHtmlAsMht(xsltResult, ParametresIni.RepertoireTemporaire);
        }

        public string TranformXSLFactureDemat(string path)
        {
            // Applies the electronic-invoice stylesheet to the XML at path. The two false flags
            // are passed through to XsltTransform.
            return XsltTransform.TransformXmlWithXslt(path, Properties.Resources.FacturesDemat, false, false);
        }

        public string TranformXSLFactureDematAfterConservation(string path)
        {
            // Same as TranformXSLFactureDemat but uses the stylesheet for invoices after
            // conservation.
            return XsltTransform.TransformXmlWithXslt(path, Properties.Resources.FacturesDematAfter, false, false);
        }
        #endregion Signature et envoi
        #region Régularisation

        /// <summary>
        /// Déclenche la recherche des droits de l'acte
        /// </summary>
        public void DepotCalculCoutTotalAuto()
        {
            // A locked deposit keeps its current cost, and the automatic calculation is skipped.
            if (!IsLocked)
                TeleactesBusiness.CalculCoutTotalAuto(this);
        }

        /// <summary>
        /// Collects the mother requisition numbers: the initial requisition of each attached
        /// prorogation, then, for each requisition returned for this dossier, the parent found from
        /// its document number. Duplicates are not removed.
        /// </summary>
        public List<decimal> GetNumMereProrogations()
        {
            var laliste = new List<decimal>();
            //Ajout des prorogations non envoyées vers TLA (cadre 22 et 23).
            foreach (var prorogation in Prorogations)
            {
                laliste.Add(prorogation.NumeroDeRéquisitionInitiale);
            }

            // A null collection is tolerated and adds nothing. A requisition with no parent is
            // also skipped.
            var req_coll = RequisCollection.FromDosNumWithDepNum(NumeroDossier);
            if (req_coll != null)
            {
                foreach (var r in req_coll)
                {
                    var req = Requis.GetRequisFromEnfNum(r.NumeroDocument);
                    if (req != null)
                        laliste.Add(req.NumeroDocument);
                }
            }
            return laliste;
        }

        #endregion

        #region Prorogation

        [XmlIgnore]
        public RequisitionHFCollection Prorogations
        {
            get
            {
                // Lazily created so callers can add or iterate without a null check.
                // MarqueFormalitesCommeEnvoyees reads the field and treats null as no
                // prorogations.
                if (_prorogations == null)
                    _prorogations = new RequisitionHFCollection();

                return _prorogations;
            }

            set
            {
                // Compares references, so assigning the same collection again raises no
                // notification.
                if (!ReferenceEquals(_prorogations, value))
                {
                    _prorogations = value;
                    this.NotifyPropertyChanged("Prorogations");
                }
            }
        }

        /// <summary>
        /// Rejects null so the collection never holds a null entry.
        /// </summary>
        public void AjouterProrogation(Ralbenex.WinNotaires.Teleactes.Common.Requisition.RequisitionHF prorogation)
        {
            if (prorogation  == null)
            {
                throw new ArgumentNullException("prorogation");
            }
            Prorogations.Add(prorogation);
        }

        public void RemoveProrogation(Ralbenex.WinNotaires.Teleactes.Common.Requisition.RequisitionHF prorogation)
        {
            if (prorogation == null)
            {
                throw new ArgumentNullException("prorogation");
            }

            // Removing the prorogation from the collection is not enough. Its stored requisition
            // is also reloaded, detached by setting NumeroDepot to -1, and saved, so the link is
            // removed in storage as well as in memory.
            Prorogations.Remove(prorogation);

            var requisitionControleur = new RequisitionControleur(prorogation.Numero);
           
            requisitionControleur.Requisition.NumeroDepot = -1;
            requisitionControleur.Save();
        }
        #endregion Prorogation
        #region Droits

        /// <summary>
        /// Fills the deposit's rights from the act number. Every branch except the 2007 one writes
        /// Droits2008, while the 2007 branch fills DroitCollection. Rectificative attestations read
        /// buildings from the regularisation element's base deposit, so ReguLElement must be set
        /// for that type.
        /// </summary>
        public static void GetDroitsFromActNum(DepotActeVente depot, decimal actNum)
        {
            if (depot.TypeDeDepot == TypeDepot.AttestationRectificative)
                depot.Droits2008 = TeleactesCommon.GetDroitsFromActNumAttr(actNum ,depot .DateSignature , depot.ReguLElement.DepotBase.ImmeubleActeCollection);
            
            else if (depot.TypeDeDepot == TypeDepot.AttestationImmobiliere)
                depot.Droits2008 = TeleactesCommon.GetDroitsFromActNumAtte(depot.NumeroMere, actNum, depot.DateSignature, depot.ImmeubleActeCollection);
            
            else if (depot.TypeDeDepot == TypeDepot.ConstitutionServitude)
                depot.Droits2008 = TeleactesCommon.GetDroitsFromServitude(actNum,depot .DateSignature , depot.ImmeubleActeCollection);
         
            else if (depot.VersionCH == VersionProjet.Version2007)
                depot.DroitCollection = TeleactesCommon.GetDroitsFromActNum2007(actNum);
          
            else
                depot.Droits2008 = TeleactesCommon.GetDroitsFromActNum2008(actNum, depot.DateSignature, depot.TypeDeDepot,depot .NumeroMere ,depot.CodeSages );
        }

       #endregion

        #region IVirementContainer Members

       /// <summary>
       /// Marks every loaded formality as sent: inscriptions become EnvoyeeEnCoursDeTraitement and
       /// PVIs become PVIEnvoyee, each saved separately. Collections that were never loaded are
       /// skipped.
       /// </summary>
       public void MarqueFormalitesCommeEnvoyees()
       {
           if (_inscriptions != null)
           {
               foreach (var inscription in _inscriptions)
               {
                   inscription.Etat = EtatInscription.EnvoyeeEnCoursDeTraitement;
                   inscription.Save();
               }
           }
            
           if (_plusValues != null)
           {
               foreach (var pvi in _plusValues)
               {
                   pvi.Etat = EtatPvi.PVIEnvoyee;
                   pvi.Save();
               }
           }
            
           if (_prorogations != null)
           {
               foreach (var prorogation in _prorogations)
               {
                   // Prorogations eligible for ANF or placed on a formality keep their state; only
                   // the others become SigneEnvoye.
                   if (prorogation.IsEligibleANF || prorogation.IsSurFormalite)
                       continue;

                   prorogation.Etat = EtatRequis.SigneEnvoye;
                   // The in-memory state is copied into the stored requisition, loaded by number,
                   // as an int, and saved. The prorogation object itself is not saved.
                   var req = Requis.GetRequis(prorogation .Numero);
                   req.Etat = (int)prorogation.Etat;
                   req.Save();
               }
           }

           //#098027: [Fusion PVI / Inscription] Récupération des prorogations dans les dépôts liés.
           if (_depotsLies != null)
           {
               foreach (var depot in _depotsLies)
               {
                   if (depot._prorogations != null)
                   {
                       foreach (RequisitionHF prorogation in depot._prorogations)
                       {
                           if (prorogation.IsEligibleANF || prorogation.IsSurFormalite)
                               continue;

                           prorogation.Etat = EtatRequis.SigneEnvoye;
                           var req = Requis.GetRequis(prorogation.Numero);
                           req.Etat = (int)prorogation.Etat;
                           req.Save();
                       }
                   }
               }
           }
       }
        #endregion

        /// <summary>
        /// Méthode permettant de récupérer le fichier AOP stocké dans l'historique au moment de la génération du dépôt. 
        /// </summary>
        /// <returns></returns>
        public string ReUseAOPPath()
        {
            // Returns an empty string when there is no history directory or no file matches the
            // deposit type.
            string dde_vir_path = string.Empty;
            string directory = Historique.GetHistoryDirectory((int)NumeroDossier, (int)NumeroActe);
            if (!string.IsNullOrEmpty(directory))
            {
                // Scans the history folder of this dossier and act for *_AOP.xml files. When
                // several match the type's prefix, the last one enumerated wins.
                foreach (var f in Directory.GetFiles(directory, "*_AOP.xml"))
                {
                    var filename = System.IO.Path.GetFileNameWithoutExtension(f);
                    if (filename != null)
                        switch (TypeDeDepot)
                        {
                            // PRAU shares the regularisation prefix with rectificative
                            // attestations. Deposit types with no case here never match.
                            case TypeDepot.PRAU:
                            case TypeDepot.AttestationRectificative:
                                if (filename.StartsWith(ZalsaRen.WinNotaires.Business.Parametres.MasqueAORegulTA))
                                    dde_vir_path = System.IO.Path.Combine(directory, f);
                                break;
                            case TypeDepot.AttestationImmobiliere:
                                if (filename.StartsWith(ZalsaRen.WinNotaires.Business.Parametres.MasqueAOAtteTA))
                                    dde_vir_path = System.IO.Path.Combine(directory, f);
                                break;
                            case TypeDepot.ConstitutionServitude:
                                if (filename.StartsWith(ZalsaRen.WinNotaires.Business.Parametres.MasqueAOServitudeTA))
                                    dde_vir_path = System.IO.Path.Combine(directory, f);
                                break;
                            case TypeDepot.DepotActe:
                                if (filename.StartsWith(ZalsaRen.WinNotaires.Business.Parametres.MasqueAODepotTA))
                                    dde_vir_path = System.IO.Path.Combine(directory, f);
                                break;
                        }
                }
            }
            
            return dde_vir_path;
        }

        /// <summary>
        /// Permet d'obtenir le num de fichier d'une demande de virement via le fichier _AOP.xml
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static int GetDdeVirNum(string fileName)
        {
            string monIDWinnot = ZalsaRen.WinNotaires.Business.Parametres.IDWinnot.ToString();
            string[] split = fileName.Split(new char[] { '_' });

            try
            {
                // Names with fewer than three segments, a segment whose first character differs
                // from IDWinnot's, or any parse or index exception all yield 0.
                if (split.Length > 2)
                {
                    string ddeVirnum = split[split.Length - 2];

                    if (ddeVirnum[0].Equals(monIDWinnot[0]))
                    {
                        return int.Parse(ddeVirnum.Substring(1));
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Méthode permettant de savoir si le dépôt est un dépôt refusé/rejeté.
        /// </summary>
        /// <returns></returns>
        private bool IsDepotRefusRejetInDossier()
        {
            //#32059 : Seulement dépôt de format < 2005
            DepotsCollection coll = ZalsaRen.WinNotaires.Business.DepotsCollection.FromDosNumNotIn2005RefuseRejete(NumeroDossier, true, TypeDepot.DepotActe);

            if (coll != null && coll.Count > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Méthode permettant de savoir si on peut réutiliser l'AOP
        /// </summary>
        public bool CanReUseAOP
        {
            // The history folder is scanned only when such a deposit exists, because && stops
            // after a false first test.
            get { return (IsDepotRefusRejetInDossier() && !String.IsNullOrEmpty(ReUseAOPPath())); }
        }

        #region Methode sur le NumActe

        /// <summary>
        ///  Retourne vrai si l'acte est de mutation immobiliere de type Bible Vente/VEFA
        ///  retourne faux si l'acte est inconnu ou refusé
        /// </summary>
        /// <param name="numeroActe">numero de l'acte</param>
        /// <returns></returns>
        public static bool IsBibleVenteOrVefa(int numeroActe)
        {
            // Delegates to Acte.
            return Acte.IsBibleVenteOrVefa(numeroActe);
        }

        /// <summary>
        /// Picks the labels for the buyer side, seller side and transferred property from the first
        /// code found in SufBible, tested in the order SUC, LIC, SER, with the sale wording as the
        /// default. Example: LIC with Pluriel and Vendeurs returns Cédants. Under SUC the seller
        /// label is always De cujus, and under SER the property is always Fonds. Any other part
        /// type returns an empty string.
        /// </summary>
        private string libGrpPartie(enumTypePartie typePartie, enumTypeNombre typeNombre)
        {
            string categorieAcquereur, categorieVendeur, categorieObjetCession;
            if (SufBible.Contains("SUC"))
            {
                categorieAcquereur = SingulierOuPluriel("Héritier", typeNombre);
                categorieVendeur = "De cujus";
                categorieObjetCession = SingulierOuPluriel("Bien", typeNombre);
            }
            else if (SufBible.Contains("LIC"))
            {
                categorieAcquereur = SingulierOuPluriel("Cessionnaire", typeNombre);
                categorieVendeur = SingulierOuPluriel("Cédant", typeNombre);
                categorieObjetCession = SingulierOuPluriel("Bien", typeNombre);
            }
            else if (SufBible.Contains("SER"))
            {
                categorieAcquereur = SingulierOuPluriel("Bénéficiaire", typeNombre);
                categorieVendeur = SingulierOuPluriel("Disposant", typeNombre);
                categorieObjetCession = "Fonds";
            }
            else
            {
                categorieAcquereur = SingulierOuPluriel("Acquéreur", typeNombre);
                categorieVendeur = SingulierOuPluriel("Vendeur", typeNombre);
                // The default property label is not built by SingulierOuPluriel: the singular is
                // Bien vendu and the plural is Biens.
                categorieObjetCession = typeNombre == enumTypeNombre.Singulier ? "Bien vendu" : "Biens";
            }

            switch (typePartie)
            {
                case enumTypePartie.Acquereurs:
                    return categorieAcquereur;

                case enumTypePartie.Vendeurs:
                    return categorieVendeur;

                case enumTypePartie.Biens:
                    return categorieObjetCession;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Builds the plural by appending s, so Héritier becomes Héritiers. Any value other than
        /// Pluriel returns the word unchanged.
        /// </summary>
        private string SingulierOuPluriel(string mot, enumTypeNombre typeNombre)
        {
            switch (typeNombre)
            {
                case enumTypeNombre.Singulier:
                    return mot;

                case enumTypeNombre.Pluriel:
                    return mot + "s";

                default:
                    return mot;
            }
        }

        #endregion
        #region Régularisation

           
            /// <summary>
            /// Validated under the RulesetRegul2009 ruleset. The setter only swaps the reference
            /// and, unlike the other properties here, raises no change notification.
            /// </summary>
            [ObjectValidator("RulesetRegul2009", Ruleset = "RulesetRegul2009")]
            public RegulElement ReguLElement
            {
                get { return _regulElement; }
                set
                {
                    if (!ReferenceEquals(_regulElement, value))
                        _regulElement = value;
                }
            }

        #endregion

        #region Refus préalable

        /// <summary>
        /// Refus préalable
        /// </summary>
        [Libelle("Refus préalable")]
        public bool IsRefusPrealable
        {
            // Each of the four refusal properties raises its change notification only when the
            // value actually changes.
            get { return _isRefusPrealable; }
            set
            {
                if (_isRefusPrealable != value)
                {
                    _isRefusPrealable = value;
                    this.NotifyPropertyChanged("IsRefusPrealable");
                }
           }
        }

        /// <summary>
        /// Année de la formalité de refus préalable
        /// </summary>
        public string RefusAnnee
        {
            get { return _refusAnnee; }
            set
            {
                if (_refusAnnee != value)
                {
                    _refusAnnee = value;
                    this.NotifyPropertyChanged("RefusAnnee");
                }
            }
        }

        /// <summary>
        /// Numéro de la formalité de refus préalable
        /// </summary>
        public string RefusNumero
        {
            get { return _refusNumero; }
            set
            {
                if (_refusNumero != value)
                {
                    _refusNumero = value;
                    this.NotifyPropertyChanged("RefusNumero");
                }
            }
        }

        /// <summary>
        /// Code du bureau de la formalité de refus préalable
        /// </summary>
        public string RefusCode
        {
            get { return _refusCode; }
            set
            {
                if (_refusCode != value)
                {
                    _refusCode = value;
                    this.NotifyPropertyChanged("RefusCode");
                }
            }
        }

        #endregion Refus préalable

        #region [Fusion PVI/Inscription] Dépôts liés

        /// <summary>
        /// Gestion des dépôts liés
        /// </summary>
        [XmlIgnore]
        [DisableHierarchicalValidation("RulesetSimulation2007")]
        [DisableHierarchicalValidation("RulesetSimulation2008")]
        [DisableHierarchicalValidation("RulesetSimulation2009")]
        [Libelle("Dépôts liés")]
        public List<DepotActeVente> DepotsLies
        {
            // Lazily created empty list. It is excluded from XML serialisation and from
            // hierarchical validation under the three simulation rulesets.
            get
            {
                if (_depotsLies == null)
                    _depotsLies = new List<DepotActeVente>();
                return _depotsLies;
            }
            set
            {
                if (!ReferenceEquals(_depotsLies, value))
                {
                    _depotsLies = value;
                    this.NotifyPropertyChanged("DepotsLies");
                }
            }
        }

        /// <summary>
        /// Méthode permettant d'importer les dépôts liés à l'acte. Par exemple, si le dépôt courant est une PVI et que son numéro de méré est égal au numéro d'une inscription de type CREL
        /// alors l'inscription trouvée est la formalité principal et la PVI est une formalité liée.
        /// </summary>
        /// <remarks>#32059 : Seulement des dépôts de format &lt; XML 2005</remarks>
        /// <remarks>Méthode à utiliser lorsque l'on souhaite gérer des alertes de signature ou d'envoi sur l'ensemble des dépôts dans l'acte.</remarks>
        public void ImportDepotsLies()
        {
            // The list is cleared first so repeated imports replace it instead of piling up
            // duplicates.
            DepotsLies.Clear();

            // Linked deposits are those whose mother number equals this deposit's Numero and whose
            // type matches TypeDeDepot.
            ZalsaRen.WinNotaires.Business.DepotsCollection parentCollection = ZalsaRen.WinNotaires.Business.DepotsCollection.FromMerNum(Numero, TypeDeDepot);

            if (parentCollection != null && parentCollection.Count > 0)
            {
                foreach (ZalsaRen.WinNotaires.Business.Depot wnotDepot in parentCollection)
                {
                    // Deposits that cannot be loaded as DepotActeVente come back null and are
                    // skipped.
                    DepotActeVente depot = DepotActeVente.LoadFromDepot(wnotDepot); 
                    if(depot != null)
                        DepotsLies.Add(depot);
                }
            }
        }

        #endregion
    }
}
#pragma warning restore 1591
