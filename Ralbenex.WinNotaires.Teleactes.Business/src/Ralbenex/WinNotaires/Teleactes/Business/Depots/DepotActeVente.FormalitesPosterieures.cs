/*
 * Keeps a deposit's follow-up formalities in step with the deposit: its inscriptions,
 * PlusValuesImmo entries and prorogation requisitions, plus the M1 extracts it carries. A
 * correction pass spreads one Sages code over the deposit's properties and formalities, moves some
 * states back or forward, saves each formality and then the deposit. Read-only predicates decide
 * which user actions are open, combining the deposit state with extract validity and the
 * formalities' states. Import methods list patrimony items with no deposit yet, the add and remove
 * methods keep the in-memory collections and the depot links together, and a generator creates
 * exemption PVIs per property and seller group.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using Ralbenex.Notaires.EtatCivil.ExtractionPdf;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues;
using Ralbenex.WinNotaires.Teleactes.Business.Requisition;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using Ralbenex.WinNotaires.Teleactes.Common;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Business.Virement;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using ZalsaRen.WinNotaires.Common;
using Ralbenex.WinNotaires.Teleactes.Business.Interface;
using Ralbenex.WinNotaires.Data.Interfaces;


namespace Ralbenex.WinNotaires.Teleactes.Business.Depots
{
    public partial class DepotActeVente : ActeVente, IVirementContainer, ITeleactable, ISimpleTeleactable,
        ICodeSagesContainer, ISignable, IGestionSpf, IControleSpf
    {
		/// <summary>
        /// Correction Fusion spf alors que le dossier fut envoyé au Spf pending.
        /// </summary>
        public void CorrectionFusionSpfPendantDepot(string CodeSagesCorrigé = null)
        {
            // maj du codeSages (si par des mises au jour de mapping les codes commun spf ont changés
            if (CodeSagesCorrigé == null)
            {
                // With no code passed, the current code is looked up and, when an entry is found,
                // replaced by that entry's code; when none is found the current code stays. Either
                // way the resulting code becomes the one spread over everything below.
                ZalsaRen.WinNotaires.Business.CodeSages s = ZalsaRen.WinNotaires.Business.CodeSages.GetSages(this.CodeSages);
                if (s != null) CodeSages = s.Code;
                CodeSagesCorrigé = this.CodeSages;
            }
            else
            {
                // A passed code is taken as is, with no lookup, and overrides the deposit's own
                // code.
                this.CodeSages = CodeSagesCorrigé;
            }
            //Mise a jour du Code Sages sur les immeubles
            this.ImmeubleActeCollection = TeleactesBusiness.ChangeSpf(this.ImmeubleActeCollection, CodeSagesCorrigé);
            // Dispositions may be null or empty; otherwise each disposition's property list gets
            // the same code as the deposit's properties.
            if (this.Dispositions != null && this.Dispositions.Count > 0)
            {
                foreach (var d in this.Dispositions)
                {
                    d.Immeubles = TeleactesBusiness.ChangeSpf(d.Immeubles, CodeSagesCorrigé);
                }
            }
            // Formalités postérieurs
            if (this.Etat == EtatDepot.AttenteIM1 || this.Etat == EtatDepot.Prepare) this.Etat = EtatDepot.EnvoiBo;
            // Only the listed states carry the code on to the formalities and save. In any other
            // state no Save call is made here, so the code and state changes above stay in memory.
            switch (this.Etat)
            {
                case EtatDepot.EnErreurApresEnvoi:
                case EtatDepot.AOPrelevee:
                case EtatDepot.AORefusee:
                case EtatDepot.AOValidee:
                case EtatDepot.EnvoyeMiseaDepot:
                case EtatDepot.PreDepot:
                case EtatDepot.EnCoursDePreparation:
                case EtatDepot.Prepare:
                case EtatDepot.Signe:
                case EtatDepot.EnvoiBo:
                case EtatDepot.AttenteIM1:
                    if (this.PlusValues != null && this.PlusValues.Count() > 0)
                    {
                        foreach (PlusValuesImmo pvi in this.PlusValues)
                        {
                            // PVIs at OTNonDisponible are skipped entirely; every other PVI gets
                            // the code and is saved, even when nothing changed.
                            if (pvi.Etat != EtatPvi.OTNonDisponible)
                            {
                                if (pvi.CodeSages != CodeSagesCorrigé)
                                {
                                    pvi.CodeSages = CodeSagesCorrigé;
                                }
                                switch (pvi.Etat)
                                {
                                    case EtatPvi.EnAttente:
                                    case EtatPvi.EnCours:
                                    case EtatPvi.EnErreur:
                                    case EtatPvi.EnCoursDePreparation:
                                    case EtatPvi.Prepare:
                                    case EtatPvi.Refuse:
                                    case EtatPvi.PVISignee:
                                    case EtatPvi.PVIValidee:
                                        break;
                                    case EtatPvi.AttenteSignature:
                                        // A PVI waiting for signature is moved on: a fully exempt
                                        // one to PVISignee, any other to PVIValidee. All other
                                        // states keep their value.
                                        if (pvi.ExonerationTotal) pvi.Etat = EtatPvi.PVISignee; else pvi.Etat = EtatPvi.PVIValidee;
                                        break;
                                    default:
                                        break;
                                }
                                pvi.Save();
                            }
                        }
                    }
                    // Formalités
                    if (this.Inscriptions != null && this.Inscriptions.Count() > 0)
                    {
                        foreach (InscriptionHypothecaire inscr in this.Inscriptions)
                        {
                            // The code is set on every inscription in memory, but a Save is only
                            // issued for the first group of states and for EnvoiBo; the remaining
                            // states are not saved here.
                            if (inscr.CodeSages != CodeSagesCorrigé) inscr.CodeSages = CodeSagesCorrigé;
                            // Inscriptions without a formality or with a null or empty
                            // encumbered-property list skip the property update.
                            if (inscr.Formalite != null && inscr.Formalite.ImmeubleGreveCollection != null && inscr.Formalite.ImmeubleGreveCollection.Count > 0)
                            {
                                inscr.Formalite.ImmeubleGreveCollection = TeleactesBusiness.ChangeSpf(inscr.Formalite.ImmeubleGreveCollection, CodeSagesCorrigé);
                            }
                            switch (inscr.Etat)
                            {
                                case EtatInscription.AOPrelevee:
                                case EtatInscription.AORefusee:
                                case EtatInscription.AOValidee:
                                case EtatInscription.EnAttente:
                                case EtatInscription.EnCours:
                                case EtatInscription.EnErreur:
                                case EtatInscription.EnPreparation:
                                case EtatInscription.Prepare:
                                    inscr.Save();
                                    break;
                                case EtatInscription.EnvoiBo:
                                    // An inscription already at EnvoiBo is moved back to Prepare
                                    // before saving.
                                    inscr.Etat = EtatInscription.Prepare;
                                    inscr.Save();
                                    break;
                                case EtatInscription.OTNonDisponible:
                                    break;
                                case EtatInscription.Point:
                                    break;
                                case EtatInscription.PointNotIn400Max:
                                    break;
                                case EtatInscription.PointPresent:
                                    break;
                                case EtatInscription.Present:
                                    break;
                                case EtatInscription.RemiseSupprimee:
                                    break;
                                case EtatInscription.RemiseValidee:
                                    break;
                                case EtatInscription.Signe:
                                    break;
                                case EtatInscription.SupprimeANouveau:
                                    break;
                                case EtatInscription.ValideInvalide:
                                    break;
                                case EtatInscription.ValideValide:
                                    break;
                                case EtatInscription.ValiderPhysiquement:
                                    break;
                                default:
                                    break;
                            }

                        }
                    }
                    if (this.Prorogations != null && this.Prorogations.Count() > 0)
                    {
                        foreach (RequisitionHF HF in this.Prorogations)
                        {
                            switch (HF.Etat)
                            {
                                case EtatRequis.AORefusee:
                                case EtatRequis.AOValidee:
                                case EtatRequis.AOPrelevee:
                                case EtatRequis.EnAttente:
                                case EtatRequis.EnCours:
                                case EtatRequis.Prepare:
                                case EtatRequis.EnErreur:
                                    // Each requisition in these states is reloaded through a new
                                    // controller by its number, given the corrected code and
                                    // saved; the listed entry itself is not changed.
                                    RequisitionControleur Rq = new RequisitionControleur(HF.Numero);
                                    if (Rq.CodeSages != CodeSagesCorrigé) Rq.CodeSages = CodeSagesCorrigé;
                                    Rq.Save();
                                    break;
                                case EtatRequis.EnvoiBo:
                                    // For EnvoiBo the controller gets the code, the listed entry
                                    // is moved back to Prepare, then the controller is saved.
                                    RequisitionControleur RqC = new RequisitionControleur(HF.Numero);
                                    if (RqC.CodeSages != CodeSagesCorrigé) RqC.CodeSages = CodeSagesCorrigé;
                                    HF.Etat = EtatRequis.Prepare;
                                    RqC.Save();
                                    break;
                                case EtatRequis.CommunicationLiberation:
                                    break;
                                case EtatRequis.Delivre:
                                    break;
                                case EtatRequis.Depose:
                                    break;
                                case EtatRequis.DemandeCopie:
                                    break;
                                case EtatRequis.DemandeRelev:
                                    break;
                                case EtatRequis.Edite:
                                    break;
                                case EtatRequis.Effectue:
                                    break;
                                case EtatRequis.EnErreurApresEnvoi:
                                    break;
                                case EtatRequis.FormDemandeCopie:
                                    break;
                                case EtatRequis.InstanceAntePublication:
                                    break;
                                case EtatRequis.InstanceConservation:
                                    break;
                                case EtatRequis.Liberation:
                                    break;
                                case EtatRequis.Liberee:
                                    break;
                                case EtatRequis.OTNonDisponible:
                                    break;
                                case EtatRequis.PaiementMandat:
                                    break;
                                case EtatRequis.PaiementValide:
                                    break;
                                case EtatRequis.Preparee:
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    // The deposit is saved last, after all its formalities.
                    this.Save();

                    break;
            }
        }

        /// <summary>
        /// True in any AO state; in EnCoursDePreparation only when the AOP can be reused and the
        /// deposit is valid.
        /// </summary>
        public bool CanImportAO()
        {
            return ((Etat == EtatDepot.AORefusee) || (Etat == EtatDepot.AOPrelevee) || (Etat == EtatDepot.AOValidee) ||
                (Etat == EtatDepot.EnCoursDePreparation && CanReUseAOP && IsValid));
        }

        public bool CanDemanderVirement
        {
            get
            {
                // True in the listed states, or in any state once the deposit is valid and already
                // persisted.
                return ((Etat == EtatDepot.AORefusee) || (Etat == EtatDepot.Signe) || (Etat == EtatDepot.EnvoyeMiseaDepot) || (Etat == EtatDepot.PreDepot) || (Etat == EtatDepot.PreDepot)) ||
                    (IsValid && !IsNew);
            }
        }

        public bool CanConsulterVirement
        {
            get
            {
                // True only in the AO states (except AOValidee and AOPrelevee are both included),
                // Signe, PreDepot or EnvoyeMiseaDepot.
                return ((Etat == EtatDepot.AORefusee) || (Etat == EtatDepot.AOPrelevee) || (Etat == EtatDepot.Signe) || (Etat == EtatDepot.AOValidee) || (Etat == EtatDepot.PreDepot)) ||
                (Etat == EtatDepot.EnvoyeMiseaDepot);
            }
        }

        public bool CanSignCopieAuthentique
        {
            get
            {
                // After an error following sending, signing is open whatever the extracts; from
                // Signe it also needs every M1 extract to pass.
                return (Etat == EtatDepot.EnErreurApresEnvoi) ||
                    ((Etat == EtatDepot.Signe) && (ExtraitM1Valides()));
            }
        }

        public bool CanSignFluxDepot
        {
            get
            {
                // Authentique, Complementaire and Audit deposits sign from EnvoiBo; other types
                // sign from AttenteIM1 and also need their formalities signed.
                if (TypeDeDepot == TypeDepot.Authentique || TypeDeDepot == TypeDepot.Complementaire || TypeDeDepot == TypeDepot.Audit)
                    return ((Etat == EtatDepot.EnvoiBo) && (ExtraitM1Valides()));
                else
                    return ((Etat == EtatDepot.AttenteIM1) && (ExtraitM1Valides()) && (FormalitesSignes()));
            }
        }

        public bool CanEnvoyerDepot
        {
            get
            {
                // Sending needs the Prepare state and valid extracts.
                return ((Etat == EtatDepot.Prepare) && (ExtraitM1Valides()));
            }
        }
        /// <summary>
        /// Vérifie si toutes les Extraits M1 sont valides, sur les 2 dernières années.
        /// </summary>
        public bool ExtraitM1Valides()
        {
            // Audit deposits skip the extract check, and a deposit with no extract collection
            // passes.
            if (TypeDeDepot == TypeDepot.Audit) return true;

            if (_depotActeDeVente.ExtraitM1Collection == null) return true;
            foreach (ExtraitM1 m1 in _depotActeDeVente.ExtraitM1Collection)
                if (!m1.RGModele1NonExpire() && Etat <= EtatDepot.SignePostComptable) return false;
            return true;
        }


        public bool ExtraitM1ExpireDans15Jours()
        {
            // Audit deposits answer true here; other deposits answer true as soon as one extract
            // expires within 15 days, and false with no collection or none expiring.
            if (TypeDeDepot == TypeDepot.Audit) return true;

            if (_depotActeDeVente.ExtraitM1Collection == null) return false;
            foreach (ExtraitM1 m1 in _depotActeDeVente.ExtraitM1Collection)
                if (m1.EtraitM1ExpireDans15Jours()) return true;
            return false;
        }

        public bool CanSignFormalitePost
        {
            get
            {
                // Post formalities can be signed only from EnvoiBo, once every inscription and PVI
                // has reached its validated state.
                return (Etat == EtatDepot.EnvoiBo) && FormalitesValides();
            }
        }

        public bool HasAnyFormalites
        {
            // Reads the backing lists directly; prorogations are not counted.
            get { return _plusValues.Any() || _inscriptions.Any(); }
        }

        public Int32 GetStateIcon()
        {
            // Maps the current EtatDepot value to its icon index through the enum helper.
            return EnumTools.GetIconIndexOfEnum(typeof(EtatDepot), (Int32)Etat);
        }

        public void AjouterExtraitM1(ExtraitM1 m1)
        {
            // The extract collection is created on first add; an extract already contained is not
            // added twice.
            if (DepotActeDeVente.ExtraitM1Collection == null) DepotActeDeVente.ExtraitM1Collection = new ExtraitM1Collection();
            if (DepotActeDeVente.ExtraitM1Collection.Contains(m1)) return;
            DepotActeDeVente.ExtraitM1Collection.Add(m1);
        }

        public void RetirerExtraitM1(ExtraitM1 m1)
        {
            // With no collection there is nothing to remove and the call does nothing.
            if (DepotActeDeVente.ExtraitM1Collection != null)
            {
                DepotActeDeVente.ExtraitM1Collection.Remove(m1);
            }
        }

        /// <summary>
        /// Importe les inscriptions hypothécaires existants dans le patrimoine et ne sont pas actuellement utilisé sur un dépôt.
        /// </summary>
        public List<InscriptionHypothecaire> ImportInscriptions()
        {
            // -1 is passed as the depot filter and DepNum is checked again per item. An
            // inscription is kept only if it loads and its state sits before Prepare in the enum
            // order.
            InscriptCollection InscriptionsPatrimoine = InscriptCollection.FromActNum(NumeroActe, new decimal[] { -1 }, TypeInscript.Inscription);
            if (InscriptionsPatrimoine.Count > 0)
            {
                List<InscriptionHypothecaire> list = new List<InscriptionHypothecaire>();
                foreach (Inscript inscr in InscriptionsPatrimoine)
                {
                    if (inscr.DepNum == -1)
                    {
                        // DepNum égal -1 => l'inscription n'a pas de depot associé
                        InscriptionHypothecaire insc = InscriptionHypothecaire.Load(inscr.Numero);
                        if (insc != null && insc.Etat < EtatInscription.Prepare)
                        {
                            list.Add(insc);
                        }
                    }
                }
                // May be empty when every item was filtered out; null is returned only when the
                // patrimony query found nothing, so callers must handle both.
                return list;
            }
            else
                return null;
        }
        /// <summary>
        /// Importe les pvi existants dans le patrimoine et ne sont pas actuellement utilisé sur un dépôt.
        /// </summary>
        public List<PlusValuesImmo> ImportPvis()
        {
            // Same pattern as the inscription import but with no state filter: every loadable PVI
            // without a depot is kept; null when the query found nothing.
            PviCollection PvisPatrimoine = PviCollection.FromActNum(NumeroActe, new decimal[] { -1 });
            if (PvisPatrimoine.Count > 0)
            {
                List<PlusValuesImmo> list = new List<PlusValuesImmo>();
                foreach (Pvi pvin in PvisPatrimoine)
                {
                    // DepNum égal -1 => la pvi n'a pas de depot associé
                    if (pvin.DepNum == -1)
                    {
                        PlusValuesImmo pvi = PlusValuesImmo.Load(pvin.Numero);
                        if (pvi != null) list.Add(pvi);
                    }
                }
                return list;
            }
            else
                return null;
        }


        public void AjouterPvi(PlusValuesImmo pvi)
        {
            // No duplicate check is made; the link uses this deposit's Numero, so the deposit must
            // already have its number.
            this.PlusValues.Add(pvi);
            pvi.LinkToDepot(this.Numero);
        }
        public void AjouterInscription(InscriptionHypothecaire inscription)
        {
            this.Inscriptions.Add(inscription);
            inscription.LinkToDepot(this.Numero);
        }

        public void RemovePvi(PlusValuesImmo pvi)
        {
            // A null PVI is ignored; otherwise it leaves the collection and is unlinked from the
            // deposit.
            if (pvi != null)
            {
                this.PlusValues.Remove(pvi);
                pvi.UnlinkFromDepot();
            }
        }

        public List<decimal> AutoCreatePlusValuesExo(UpdateStateDelegate updatestate)
        {
            // Builds seller groups, pairs each group with each property not yet covered by a PVI,
            // then creates one saved exemption PVI per pair, reporting progress through
            // updatestate, and returns the new PVI numbers (empty when nothing is created).
            int total = 0;
            List<List<decimal>> vendeurIDCollections = new List<List<decimal>>();
            foreach (PartiesActe vendeur in this.Vendeurs)
            {
                List<decimal> vendeurIDs = new List<decimal>() { Convert.ToDecimal(vendeur.Identifiant) };
                Boolean isCoupleWithContrat = false;
                // A seller's spouse from the client-act record joins the group; GetInfosConjoints
                // then returns num, and a non-zero num marks the couple as having a contract.
                Cliaact cliActe = Cliaact.GetClientFromCliaact(vendeurIDs[0], NumeroActe);
                if (cliActe != null && cliActe.ConjointNum > 0)
                {
                    vendeurIDs.Add(cliActe.ConjointNum);
                    EvenementsEtatCivil ecC = EvenementsEtatCivil.GetConjoints(vendeurIDs.ToArray());
                    int moded, num;
                    VendeurCollection.GetInfosConjoints(vendeurIDs[0], vendeurIDs[1], ecC, out moded, out num);
                    if (num != 0) isCoupleWithContrat = true;
                }
                Boolean toAdd = false;
                // Despite its name, toAdd here means one of the seller's IDs is already in a
                // group, so that seller is skipped. Example: A and B married; when B comes, its
                // IDs are {B, A}, both already placed, so no new group is made.
                foreach (List<decimal> lvID in vendeurIDCollections)
                {
                    foreach (decimal vendid in vendeurIDs)
                    {
                        if (lvID.Contains(vendid)) toAdd = true;
                    }
                }
                if (!toAdd)
                {
                    // A couple without a contract forms one group {A, B}; with a contract each
                    // spouse gets a group of their own, {A} and {B}.
                    if (!isCoupleWithContrat) vendeurIDCollections.Add(vendeurIDs);
                    else
                    {
                        vendeurIDCollections.Add(new List<decimal>() { vendeurIDs[0] });
                        vendeurIDCollections.Add(new List<decimal>() { vendeurIDs[1] });
                    }
                }
            }
            List<immeubleVendeurID> immeubleVendeur = new List<immeubleVendeurID>();
            foreach (ImmeubleActe immeubleActe in this.ImmeubleActeCollection)
            {
                foreach (List<decimal> vendeurIDs in vendeurIDCollections)
                {
                    Boolean toAdd = true;
                    foreach (decimal vendeurID in vendeurIDs)
                    {
                        // A pair is dropped when any existing PVI has this property as the ceded
                        // asset and any group ID among its cedants. Example: two properties and
                        // groups {A} and {B} with no PVI yet give four pairs.
                        if (PlusValues.Where(p => p.Formulaire2048.BienCede?.Identifiant == immeubleActe.Immeuble.Identifiant &&
                            p.Formulaire2048.Cedant.Identifiants.Contains((int)vendeurID)).Any())
                            toAdd = false;
                    }
                    if (toAdd)
                    {
                        // Group lists are compared by reference, which holds since every pair
                        // reuses the same list instance from the group collection.
                        if (!immeubleVendeur.Where(iv => iv.immeuble.Immeuble.Identifiant == immeubleActe.Immeuble.Identifiant && iv.vendeursIDs == vendeurIDs).Any())
                        {
                            immeubleVendeur.Add(new immeubleVendeurID
                            {
                                immeuble = immeubleActe,
                                vendeursIDs = vendeurIDs
                            });
                        }
                    }
                }
            }
            List<decimal> result = new List<decimal>();
            // With no pairs the empty list is returned and updatestate is never called; otherwise
            // updatestate must not be null.
            if (immeubleVendeur?.Count() == 0) return result;
            else
            {
                total = immeubleVendeur.Count();
                Int32 num = 0;
                foreach (immeubleVendeurID ivID in immeubleVendeur)
                {
                    num++;
                    updatestate($"Création PVI : {num} / {total}");
                    PlusValuesImmo pvi = PlusValuesImmo.Create(NumeroActe, ivID.immeuble.Immeuble.GetIdWinnot(), ivID.vendeursIDs, null, true);
                    // Descriptions containing BATIR once uppercased and stripped of accents get
                    // the TAB form flag; all other properties get the IMM flag and both generic
                    // exemption clauses.
                    if (ivID.immeuble.Immeuble.Description.ToUpper().SupprimerAccents().Contains("BATIR"))
                        pvi.Cerfa2048_TAB_SD = true;
                    else
                    {
                        pvi.Cerfa2048_IMM_SD = true;
                        pvi.SetClauseExoGeneriqueTCTNRC(DepotPvi.ClauseExoTCTNRC);
                        pvi.SetClauseExoGeneriqueTFCTC();
                    }
                    // Each PVI is set to preparation, its 2048 form reset and saved before being
                    // linked, so the link uses a saved number.
                    pvi.Etat = EtatPvi.EnCoursDePreparation;
                    pvi.ResetFormulaire2048();
                    pvi.Save();
                    AjouterPvi(pvi);
                    result.Add(pvi.Numero);
                }
                return result;
            }
        }


        public void RemoveInscription(InscriptionHypothecaire inscription)
        {
            // A null inscription is ignored; otherwise it leaves the collection and is unlinked
            // from the deposit.
            if (inscription != null)
            {
                this.Inscriptions.Remove(inscription);
                inscription.UnlinkFromDepot();
            }
        }

        private void RefreshFormalitesPosterieures()
        {
            // Both lists are emptied and rebuilt from the records stored under this deposit's
            // number, then prorogations are reloaded too.
            this.Inscriptions.Clear();
            this.PlusValues.Clear();
            foreach (Inscript inscr in InscriptCollection.FromDepNum(this.Numero, TypeInscript.Inscription)) _inscriptions.Add(InscriptionHypothecaire.LoadFromInscript(inscr));
            foreach (Pvi pvi in PviCollection.FromDepNum(this.Numero)) _plusValues.Add(PlusValuesImmo.LoadFromPvi(pvi));
            this.RefreshProrogations();
        }

        public void RefreshProrogations()
        {
            // Each requisition stored under this deposit is loaded through its controller; entries
            // whose controller yields no requisition are skipped.
            _prorogations.Clear();
            foreach (Requis req in RequisCollection.FromDepNum(this.Numero))
            {
                Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur ctrl = new RequisitionControleur((int)req.Numero);
                if (ctrl.Requisition != null) _prorogations.Add(ctrl.Requisition);
            }
        }

        private bool FormalitesValides()
        {
            // Relies on EtatInscription order: one inscription before AOValidee fails the check at
            // once, before the PVIs are looked at.
            foreach (InscriptionHypothecaire inscr in _inscriptions)
                if (inscr.Etat < EtatInscription.AOValidee) return false;
            // With no declarations this returns true. Otherwise every declaration must be at
            // Valide or beyond.
            bool ret = true;
            foreach (PlusValuesImmo pvi in _plusValues)
                if (pvi.Etat < EtatPvi.PVIValidee) ret = false;
            return ret;
        }

    }
}
