/*
 * Business rules that check a sale-deed filing before submission. The checks compare the
 * properties, sellers, acquirer rights, capital-gain (PVI) declarations, mortgage inscriptions and
 * prorogation requisitions against one another and against the filing's own CodeSages and
 * VersionCH. Rules over collections return either a bool or the index of the first offending item,
 * with -1 meaning no fault. Public per-item variants return a user message through a ref string.
 * UpdateCodeSages sets CodeSages first, then UpdateRuleset derives VersionCH through GetVersion,
 * picks the Ruleset, and only then runs UpdateTypeBien, which depends on that Ruleset. The last
 * two checks compare object counts with the elements of the signed XML flux.
 */
using ZalsaRen.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using Ralbenex.WinNotaires.Data.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Business.Interface;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues;
using Ralbenex.WinNotaires.Teleactes.Business.Virement;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;

using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Business.Depots
{
    public partial class DepotActeVente : ActeVente, IVirementContainer, ITeleactable, ISimpleTeleactable, ICodeSagesContainer, ISignable, IGestionSpf, IControleSpf
    {
        //Méthodes Privée
        //RG19
        private int RGDeclarationsPVIImmeubleEtVendeurExistent()
        {
            // Récupération des PVI
            var iCount = -1;
            // With no PVI there is nothing to check, so no index can be reported.
            if (PlusValues.Count == 0)
                return -1;

            // Récupération des couples [Immeubles|Vendeur] inclus dans la déclaration
            var liImmeurlesVendeur = new List<string>();
            // Each entry is a two-element array of the property's IdentifiantTa and a seller
            // identifier, built once and shared by every PVI check below.
            var sourceDictionaries = new List<string[]>();

            foreach (ImmeubleActe immeubleActe in ImmeubleActeCollection)
            {
                // Properties with a null seller collection simply contribute no pairs.
                if (immeubleActe.VendeurCollection != null)
                    foreach (var sVendeur in immeubleActe.VendeurCollection)
                        sourceDictionaries.Add(new[] { immeubleActe.Immeuble.IdentifiantTa, sVendeur });
            }


            // Pour chaque PI, vérifier que le cédant est bien inclus dans le bon bien
            foreach (PlusValuesImmo pvi in PlusValues)
            {
                // The list is reused across iterations, so it must be emptied before collecting
                // this PVI's transferors.
                liImmeurlesVendeur.Clear();
                // iCount starts at -1 and is incremented before any skip, so it stays aligned with
                // the PVI's position. For example, a null first PVI and a second PVI missing
                // BienCede gives 1.
                iCount++;
                //On passe directement si la PVI est Vide
                if (pvi == null || pvi.Formulaire2048 == null)
                    continue;

                // vérifier que la déclaration a bien une reférence explicite sur le bien
                if (pvi.Formulaire2048.BienCede == null || pvi.Formulaire2048.Cedant == null)
                {
                    return iCount;
                }

                var sImmeubleId = pvi.Formulaire2048.BienCede.IdentifiantTa;
                // A declaration whose property has no IdentifiantTa cannot match any pair, so it
                // counts as failing.
                if (string.IsNullOrEmpty(sImmeubleId)) return iCount;


                // Individual transferors take precedence. The legal-entity transferor is used only
                // when the individual list is null or empty, and a declaration with neither fails.
                if (pvi.Formulaire2048.Cedant.CedantPersonnePhysique != null && pvi.Formulaire2048.Cedant.CedantPersonnePhysique.Count > 0)
                {
                    foreach (var cedantPersonnePhysique in pvi.Formulaire2048.Cedant.CedantPersonnePhysique)
                        liImmeurlesVendeur.Add(cedantPersonnePhysique.Identifiant);
                }
                else if (pvi.Formulaire2048.Cedant.CedantPersonneMorale != null)
                    liImmeurlesVendeur.Add(pvi.Formulaire2048.Cedant.CedantPersonneMorale.Identifiant);
                else
                    return iCount;

                // Rechercher si le cédant a bien été saisi
                var bFound = false;
                // bFound is reset for each seller, so every seller of the declaration is checked.
                foreach (var sIdent in liImmeurlesVendeur)
                {
                    bFound = false;
                    foreach (var strings in sourceDictionaries)
                    {
                        // The match needs both the same property and the same seller. A seller who
                        // sells a different property does not count.
                        if (strings[0] == sImmeubleId && strings[1] == sIdent)
                        {
                            bFound = true;
                            break;
                        }
                    }
                    if (!bFound)
                        return iCount;
                }
            }

            // Reached only when every non-null PVI with a form passed all checks.
            return -1;
        }

        //RG25
        private bool InscriptionsVirementDemandes()
        {
            // Returns false as soon as any inscription is below ASaisir, is Annulee, or is
            // ASigner. This relies on the ordering of the EtatInscription values. A null list
            // passes.
            if (_inscriptions != null)
            {
                foreach (InscriptionHypothecaire inscription in _inscriptions)
                {
                    if (!(inscription.Etat >= EtatInscription.ASaisir && inscription.Etat != EtatInscription.Annulee) || inscription.Etat == EtatInscription.ASigner)
                        return false;
                }
            }
            return true;
        }

        //RG25 - Appelé depuis form
        public bool CheckInscriptionsReady(InscriptionHypothecaire inscription, ref string errorMessage)
        {
            if (inscription != null)
            {
                // Same state test as InscriptionsVirementDemandes, applied to a single inscription
                // so the caller can show the message. A null inscription passes.
                if (!(inscription.Etat >= EtatInscription.ASaisir && inscription.Etat != EtatInscription.Annulee) || inscription.Etat == EtatInscription.ASigner)
                {
                    errorMessage = "Vous devez demander un virement";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the index of the first property whose acquirer-rights collection is null or
        /// empty, or -1 when every property has at least one right.
        /// </summary>
        private int RG_AuMoinsUnDroitAcquereur()
        {
            for (int i = 0; i < ImmeubleActeCollection.Count; i++)
            {
                if (ImmeubleActeCollection[i].DroitAcquereurCollection == null) return i;
                if (ImmeubleActeCollection[i].DroitAcquereurCollection.Count < 1) return i;
            }
            return -1;
        }

        /// <summary>
        /// Single-property form of the rule above. It returns a bool instead of an index.
        /// </summary>
        public static bool RG_AuMoinsUnDroitAcquereur(ImmeubleActe immActe)
        {
            if (immActe.DroitAcquereurCollection == null) return false;
            if (immActe.DroitAcquereurCollection.Count < 1) return false;
            return true;
        }

        private bool RG49_AuMoinsUnVendeur()
        {
            if (base.Vendeurs == null || base.Vendeurs.Count == 0) return false;
            return true;
        }

        private bool RG49_AuMoinsUnAcquereur()
        {
            if (base.Acquereurs == null || base.Acquereurs.Count == 0) return false;
            return true;
        }

        /// <summary>
        /// Every seller named on a property must have a PVI declaration, as reported by
        /// PlusValues.ExisteVendeur. Returns false at the first seller without one.
        /// </summary>
        private bool PVI_RG51()
        {
            foreach (ImmeubleActe immAct in ImmeubleActeCollection)
            {
                foreach (string vendeur in immAct.VendeurCollection)
                {
                    if (!PlusValues.ExisteVendeur(vendeur))
                        return false;
                }
            }
            return true;
        }

        private bool RG51()
        {
            foreach (ImmeubleActe immAct in ImmeubleActeCollection)
            {
                foreach (string vendeur in immAct.VendeurCollection)
                {
                    // The key is tested through GetDictionnaireParties() but read from
                    // _dictionnaireParties. The party found must also belong to the Vendeurs list,
                    // not merely exist.
                    if (!GetDictionnaireParties().ContainsKey(vendeur))
                        return false;
                    PartiesActe pa = _dictionnaireParties[vendeur];
                    if (!Vendeurs.Contains(pa))
                        return false;
                }
            }
            return true;
        }

        private bool RG53()
        {
            // Deposits of type AciiDemande skip the acquirer consistency check entirely.
            if (TypeDeDepot == TypeDepot.AciiDemande)
                return true;

            foreach (ImmeubleActe immAct in ImmeubleActeCollection)
            {
                foreach (DroitAcquereurType droitAquereur in immAct.DroitAcquereurCollection)
                {
                    string sIdAquereur = droitAquereur.Identifiant;
                    // The null dictionary test sits inside the loop, so with no acquirer rights at
                    // all the rule still passes.
                    if (_dictionnaireParties == null)
                        return false;
                    if (!_dictionnaireParties.ContainsKey(sIdAquereur))
                        return false;
                    // The identifier must resolve to a known party, and that party must be in
                    // Acquereurs. Being a seller or another role is not enough.
                    PartiesActe pa = _dictionnaireParties[sIdAquereur];
                    if (!Acquereurs.Contains(pa))
                        return false;
                }
            }
            return true;
        }

        public int RG54_CheckDoublonsDroitsAcquereurs()
        {
            // i is the property index. It advances for every property, including those skipped for
            // having fewer than two rights.
            int i = 0;
            foreach (ImmeubleActe immAct in ImmeubleActeCollection)
            {
                if (immAct.DroitAcquereurCollection.Count >= 2)
                {
                    for (int count = 0; count < immAct.DroitAcquereurCollection.Count; count++)
                    {
                        for (int j = 0; j < immAct.DroitAcquereurCollection.Count; j++)
                        {
                            if (count == j) continue;
                            // Rights are compared pairwise with Equals, skipping self-comparison.
                            // For example, rights [A, B, A] on the third property return 2.
                            if (immAct.DroitAcquereurCollection[count].Equals(immAct.DroitAcquereurCollection[j])) return i;
                        }
                    }
                }
                i++;
            }
            return -1;
        }

        public bool RGAuMoinsUnDroit2007()
        {
            return DroitCollection.Count > 0;
        }

        public bool RGAuMoinsUnDroit2008()
        {
            return Droits2008.Count > 0;
        }

        public bool RGExistArtCgi()
        {
            // With no 2008 rights there is no article to check, so the rule passes.
            if (Droits2008.Count == 0)
                return true;

            var dateRef = DateSignature;
            // An unset signature date (DateTime.MinValue) falls back to today, so articles are
            // checked against the current date until the deed is signed.
            if (DateSignature == DateTime.MinValue)
                dateRef = DateTime.Today;

            foreach (var dr in Droits2008)
            {
                if (!ArticleCGI2008Collection.ExistArtCgi(dr.Articlecgi, dateRef))
                    return false;
            }
            return true;
        }

        public bool RGAuMoinsUneModaliteDePaiement()
        {
            return PrixVente.ModalitePaiementCollection.Count > 0;
        }

        public bool RGDistinctModaliteDePaiement()
        {
            if (PrixVente.ModalitePaiementCollection.Count > 0)
                return PrixVente.ModalitePaiementCollection.Distinct().Count() == PrixVente.ModalitePaiementCollection.Count;

            return true;
        }

        public bool RGAuMoinsUnExtraitM1()
        {
            return DepotActeDeVente.ExtraitM1Collection.Count > 0;
        }

        private bool RGReferenceRequisitionInitialeCodeH()
        {
            if (Prorogations != null)
            {
                foreach (RequisitionHF req in Prorogations)
                {
                    // Requisitions eligible for ANF or flagged as on formality are not required to
                    // reference an initial requisition with code H.
                    if (req.IsEligibleANF || req.IsSurFormalite) continue;
                    ProrogationType proro;
                    // Complementary-only requisitions are wrapped with the
                    // IsProrogationComplementaire subtype, and the others with REQINIT, before
                    // reading their initial requisition reference.
                    if (req.IsReqHFComplementaireSeule)
                        proro = new ProrogationType(req, ProrogationType.ParameterSubtype.IsProrogationComplementaire);
                    else proro = new ProrogationType(req, ProrogationType.ParameterSubtype.REQINIT);
                    if (proro.RequisitionInitiale.ReferenceRequisitionInitiale.Code != "H")
                        return false;
                }
            }
            return true;
        }

        #region CodeSages
        /// <summary>
        /// The active CodeSages of the properties must designate the same land registry service as
        /// the filing's CodeSages. A deed with no properties passes.
        /// </summary>
        private bool CodeSagesBiensValide()
        {
            if (ImmeubleActeCollection.Count == 0)
                return true;

            string sCodeSages = ImmeubleActeCollection.GetCodeSagesActif();

            // A null active code fails the rule. Judging by the name GetCodeSagesActif, this is
            // the case where no single active service can be derived from the properties.
            if (sCodeSages == null)
                return false;

            // Il existe des immeubles, le service de la PF sur l'immeuble est le même que celui dont on a le flux signé
            if (ZalsaRen.WinNotaires.Business.CodeSages.GetSages(CodeSages)?.Code == sCodeSages)
                return true;

            // Anomalie le service de la PF est différent
            return false;
        }

        /// <summary>
        /// Stops at the first prorogation from a different service. The message filled in by the
        /// single-item check is discarded here.
        /// </summary>
        private bool RGCodeSagesProrogationsValide()
        {
            if (_prorogations == null || _prorogations.Count == 0)
                return true;

            string errorMessage = string.Empty;

            foreach (RequisitionHF prorogation in _prorogations)
            {
                if (!RGCodeSagesProrogationValide(prorogation, ref errorMessage))
                    return false;
            }
            return true;
        }

        public int RGValidateAdresseBien()
        {
            int i = 0;
            // Returns the index of the first property whose address fails validation under
            // _ruleset, or -1.
            foreach (ImmeubleActe item in ImmeubleActeCollection)
            {
                // Only addresses whose Localite is at most 26 characters are passed to ValidItem.
                // Longer ones are skipped and count as valid here.
                if (item.Immeuble.Adresse.Localite.Length <= 26)
                {
                    if (!ValidItem.IsValidObject(item.Immeuble.Adresse, _ruleset))
                        return i;
                }
                i++;
            }

            return -1;
        }

        public bool RGCodeSagesProrogationValide(RequisitionHF prorogation, ref string errorList)
        {
            // A null prorogation passes, so the caller may hand in an unset selection.
            if (prorogation == null)
                return true;

            // Rg 2.20.2 
            if (prorogation.CodeSages == CodeSages)
                return true;

            errorList = "Cette Réquisition complémentaire ne dépend pas du même Service de la Publicité Foncière";
            return false;
        }

        private bool RGCodeSagesInscriptionsValide()
        {
            if (_inscriptions == null || _inscriptions.Count == 0)
                return true;

            string errorMessage = string.Empty;

            foreach (InscriptionHypothecaire inscription in _inscriptions)
            {
                if (!RGCodeSagesInscriptionValide(inscription, ref errorMessage))
                    return false;
            }

            return true;
        }

        public bool RGCodeSagesInscriptionValide(InscriptionHypothecaire inscription, ref string errorList)
        {
            if (inscription == null)
                return true;

            // RG 4.8.2
            if (inscription.CodeSages == CodeSages)
                return true;

            errorList = "Cette inscription ne dépend pas du même Service de la Publicité Foncière";
            return false;
        }

        /// <summary>
        /// Stops at the first PVI from a different service. The per-item message is discarded.
        /// </summary>
        private bool RGCodeSagesPVISValide()
        {
            if (_plusValues == null || _plusValues.Count == 0)
                return true;

            string errorMessage = "";

            foreach (PlusValuesImmo pvi in _plusValues)
            {
                if (!RGCodeSagesPVIValide(pvi, ref errorMessage))
                    return false;
            }

            return true;
        }

        public bool RGCodeSagesPVIValide(PlusValuesImmo pvi, ref string errorList)
        {
            if (pvi == null)
                return true;

            // RG 3.9.2
            if (ZalsaRen.WinNotaires.Business.CodeSages.GetSages(pvi.CodeSages).Code == CodeSages)
                return true;

            errorList = "Cette PVI ne dépend pas du même Service de la Publicité Foncière";
            return false;
        }
        #endregion

        /// <summary>
        /// The filing's CodeSages must be accepted by TeleactesCommon.IsCH2007.
        /// </summary>
        private bool RGValidateCH2007()
        {
            return TeleactesCommon.IsCH2007(CodeSages);
        }

        private bool RGAuMoinsUnePVI()
        {
            // Sales filed as VenteSansPvi need no PVI. All other deposit types need at least one.
            if (TypeDeDepot == TypeDepot.VenteSansPvi)
                return true;

            if (_plusValues == null || _plusValues.Count == 0)
                return false;

            return true;
        }

        public bool PrixEvaluationValide()
        {
            // An exact zero transaction price is the only value rejected.
            return PrixVente.PrixTransaction != 0M;
        }

        /// <summary>
        /// Each prorogation must carry the same VersionCH as the filing. Checking stops at the
        /// first mismatch, and its message is dropped.
        /// </summary>
        private bool RGVersionProrogationsValide()
        {
            if (_prorogations == null || _prorogations.Count == 0)
                return true;

            string errorMessage = string.Empty;

            foreach (RequisitionHF prorogation in _prorogations)
            {
                if (!RGVersionProrogationValide(prorogation, ref errorMessage))
                    return false;
            }
            return true;
        }

        public bool RGVersionProrogationValide(RequisitionHF prorogation, ref string errorList)
        {
            if (prorogation == null)
                return true;

            // RG 2.20.2 
            if (prorogation.VersionCH == VersionCH)
                return true;

            errorList = "Cette Réquisition complémentaire ne dépend pas de la même version de téléactes";
            return false;
        }

        /// <summary>
        /// Same version check as for prorogations, applied to every inscription.
        /// </summary>
        private bool RGVersionInscriptionsValide()
        {
            if (_inscriptions == null || _inscriptions.Count == 0)
                return true;

            string errorMessage = string.Empty;

            foreach (InscriptionHypothecaire inscription in _inscriptions)
            {
                if (!RGVersionInscriptionValide(inscription, ref errorMessage))
                    return false;
            }

            return true;
        }

        public bool RGVersionInscriptionValide(InscriptionHypothecaire inscription, ref string errorList)
        {
            if (inscription == null)
                return true;

            // RG 4.10.2
            if (inscription.VersionCH == VersionCH)
                return true;

            errorList = "Cette inscription ne dépend pas de la même version de téléactes";
            return false;
        }

        /// <summary>
        /// Same version check applied to every PVI.
        /// </summary>
        private bool RGVersionPVISValide()
        {
            if (_plusValues == null || _plusValues.Count == 0)
                return true;

            string errorMessage = "";

            foreach (PlusValuesImmo pvi in _plusValues)
            {
                if (!RGVersionPVIValide(pvi, ref errorMessage))
                    return false;
            }
            return true;
        }

        public bool RGVersionPVIValide(PlusValuesImmo pvi, ref string errorList)
        {
            if (pvi == null)
                return true;

            // RG 3.9.2
            if (pvi.VersionCH == VersionCH)
                return true;

            errorList = "Cette PVI ne dépend pas de la même version de téléactes";
            return false;
        }

        #region ITeleactesActe Members

        /// <summary>
        /// The version is derived from CodeSages and then frozen. Once the filing is past
        /// EnCoursDePreparation, or VersionCH is already set, the stored value is returned. A blank
        /// CodeSages yields Indeterminee.
        /// </summary>
        public VersionProjet GetVersion()
        {
            // Récupérer la version du projet en fonction du pays ET de la version du CH
            if (string.IsNullOrEmpty(CodeSages))
                return VersionProjet.Indeterminee;

            // On ne permet pas de changer la version du projet
            if (Etat > EtatDepot.EnCoursDePreparation || VersionCH != VersionProjet.Indeterminee)
                return VersionCH;

            // The Sages version text is mapped to VersionProjet by matching an enum value's
            // description.
            string sVersion = ZalsaRen.WinNotaires.Business.CodeSages.GetVersion(CodeSages);
            return (VersionProjet)EnumTools.GetEnumFromDescription(typeof(VersionProjet), sVersion);
        }

        public void UpdateCodeSages(string xmlDataMap)
        {
            // CodeSages is replaced only when the properties yield a non-empty active code. It
            // must be set before UpdateRuleset, since GetVersion reads it.
            string sCodeSages = ImmeubleActeCollection.GetCodeSagesActif();
            if (!string.IsNullOrEmpty(sCodeSages))
                CodeSages = sCodeSages;

            UpdateRuleset(xmlDataMap);

            // Positionnement sur tous les immeubles du service de la PF
            for (int i = 0; i < ImmeubleActeCollection.Count; i++)
            {
                // After the ruleset is updated, every property's relative-effect entries are
                // stamped with the filing's CodeSages.
                ImmeubleActeCollection[i].Immeuble.Effet_relatifCollection.SetCodeChDepot(CodeSages);
            }
        }

        public void UpdateRuleset(string xmlDataMap)
        {
            // Without a data map, the version comes from GetVersion. A data map that yields
            // Indeterminee also falls back to GetVersion.
            if (string.IsNullOrEmpty(xmlDataMap))
                VersionCH = GetVersion();
            else
            {
                VersionCH = TeleactesCommon.GetVersionFromXmlDataMap(xmlDataMap);
                if (VersionCH == VersionProjet.Indeterminee)
                    VersionCH = GetVersion();
            }

            // The Ruleset depends on both the version and the deposit type, and UpdateTypeBien
            // reads it. This assignment must therefore come first.
            Ruleset = ZalsaRen.WinNotaires.Common.Constantes.Teleactes.GetRuleset(VersionCH, TypeDeDepot);
            UpdateTypeBien();
        }

        /// <summary>
        /// Fills in only properties whose nature is still unset (the _ value). This happens only
        /// while the filing is being prepared and the ruleset is 2008 or later.
        /// </summary>
        private void UpdateTypeBien()
        {
            //on met à jour le type de bien avec la version du flux signé
            if (Etat == EtatDepot.EnCoursDePreparation && TeleactesCommon.RulesetEqualOrIsGreaterThan2008(Ruleset))
            {
                foreach (ImmeubleActe item in ImmeubleActeCollection)
                {
                    if (item.Immeuble.NatureImmeubleAvecSansEdd == NatureImmeubleAvecSansEdd._)
                    {
                        // Properties with lots or numbered volumes become parcelleavecEDD. Every
                        // other unset property becomes parcellesansEDD.
                        if (item.Immeuble.LotCollection.Count > 0 || item.Immeuble.VolumeCollection.HasVolumesNumero)
                            item.Immeuble.NatureImmeubleAvecSansEdd = NatureImmeubleAvecSansEdd.parcelleavecEDD;
                        else
                            item.Immeuble.NatureImmeubleAvecSansEdd = NatureImmeubleAvecSansEdd.parcellesansEDD;
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty string when no PVI is expected or the count matches. Otherwise it
        /// returns a singular or plural warning. For example, 2 expected and 1 present gives the
        /// plural message for 2. The error flag is always false here.
        /// </summary>
        public string GetWarningNbPVI(out bool error)
        {
            int iNbPVI = NombreDePVIACreer;
            error = false;

            if (iNbPVI == 0 || PlusValues.Count == iNbPVI) return string.Empty;

            if (iNbPVI == 1)
                return string.Format("Votre dépôt devrait contenir {0} déclaration PVI-TFCT", NombreDePVIACreer);

            return string.Format("Votre dépôt devrait contenir {0} déclarations PVI-TFCT", NombreDePVIACreer);
        }

        public string GetWarningNbInscriptions()
        {
            // Version 2007 filings get no inscription warning.
            if (VersionCH == VersionProjet.Version2007) return string.Empty;
            var nDecareIns = 0;
            var nCode2 = 0;
            var bPaiement = false;
                nDecareIns = _inscriptions.Count;
                bPaiement = PrixVente.ModalitePaiementCollection.Contains(ModalitePaiement._4);

            // The warning appears only when there is no inscription while payment modality _4 is
            // among the sale's payment modalities.
            if (nDecareIns <= 0 & bPaiement)
                return "Votre dépôt devrait contenir au moins une inscription";
            
            return string.Empty;
        }

        /// <summary>
        /// The expected number of PVI declarations is 0 for version 2007 or when no seller is
        /// found. Otherwise it is the sum, over distinct properties, of distinct sellers computed
        /// with spouse information.
        /// </summary>
        private int NombreDePVIACreer
        {
            get
            {
                if (VersionCH == VersionProjet.Version2007) return 0;
                var lstIdVendeurs = new List<decimal>();
                foreach (ImmeubleActe immeubleActe in ImmeubleActeCollection)
                {
                    // Seller identifiers are converted to decimal and de-duplicated across all
                    // properties, so a seller of two properties counts once in this list.
                    foreach (string sIdVendeur in immeubleActe.VendeurCollection)
                        if (!lstIdVendeurs.Contains(sIdVendeur.ToDecimal()))
                            lstIdVendeurs.Add(sIdVendeur.ToDecimal());
                }

                // Si la liste des vendeurs est vide, pas de PVI
                if (lstIdVendeurs.Count < 1) return 0;

                // CALCUL
                if (_nombreDePVIACreer < 0 || !(_nombreDePVIACreerRefreshHandle == lstIdVendeurs.Count))
                {
                    _nombreDePVIACreerRefreshHandle = lstIdVendeurs.Count;
                    // Spouse data is fetched once for all distinct sellers and shared by every
                    // per-property count below.
                    var conjointAdresse = EvenementsEtatCivil.GetConjoints(lstIdVendeurs.ToArray());

                    // Rg dicitonnaire immeuble
                    var dicoImmeubles = new List<string>();
                    int iNombrePVi = 0;
                    foreach (ImmeubleActe immAct in ImmeubleActeCollection)
                    {
                        // Properties are counted once per Identifiant. A second ImmeubleActe for
                        // the same property adds nothing.
                        if (!dicoImmeubles.Contains(immAct.Immeuble.Identifiant))
                        {
                            // Each call overwrites _nbConjointAdresseDifferentes, so after the
                            // loop it holds the value from the last property counted.
                            iNombrePVi += immAct.VendeurCollection.GetNumberOfDistinctVendeurs(conjointAdresse, out _nbConjointAdresseDifferentes);
                        }
                        dicoImmeubles.Add(immAct.Immeuble.Identifiant);
                    }
                    _nombreDePVIACreer = iNombrePVi;
                }
                return _nombreDePVIACreer;
            }
        }

        #endregion

        public bool NbInsciptionsValid()
        {
            // Compares the number of inscriptions with the number of direct children of the signed
            // flux root whose local name contains "inscription", ignoring case.
            int countInsciptions = Inscriptions.Count;

            // XDocument.Parse throws on malformed XML, so FluxSigne must hold a well-formed
            // document before this check runs.
            var xdoc = System.Xml.Linq.XDocument.Parse(FluxSigne);

            if (xdoc.Root == null)
                return false;

            var nodeList = xdoc.Root.Nodes()
                .Where(xAttr => ((System.Xml.Linq.XElement)xAttr).Name.LocalName.ContainsIgnoreCase("inscription"))
                .Select(xAttr => ((System.Xml.Linq.XElement)xAttr).Value);

            if (nodeList.Count() == countInsciptions)
                return true;

            return false;
        }

        public bool NbPVIsValid()
        {
            // PVIs with total exemption are not expected in the flux. For example, three PVIs with
            // one exempt must match two elements.
            int countPvi = PlusValues.Count(pvi => !pvi.ExonerationTotal);

            var xdoc = System.Xml.Linq.XDocument.Parse(FluxSigne);

            if (xdoc.Root == null)
                return false;

            // Only root children named exactly D-2048-IMM (ignoring case) are searched. Their
            // children whose name contains DEPOT-2048-IMM are then counted.
            var nodeRoot = xdoc.Root.Nodes()
                .Where(xAttr => ((System.Xml.Linq.XElement)xAttr).Name.LocalName.EqualsIgnoreCase("D-2048-IMM"))
                .Select(xAttr => (System.Xml.Linq.XElement)xAttr);

            var nodeList = nodeRoot.Nodes()
                .Where(xAttr => ((System.Xml.Linq.XElement)xAttr).Name.LocalName.ContainsIgnoreCase("DEPOT-2048-IMM"))
                .Select(xAttr => ((System.Xml.Linq.XElement)xAttr).Value);

            if (nodeList.Count() == countPvi)
                return true;

            return false;
        }
    }
}
