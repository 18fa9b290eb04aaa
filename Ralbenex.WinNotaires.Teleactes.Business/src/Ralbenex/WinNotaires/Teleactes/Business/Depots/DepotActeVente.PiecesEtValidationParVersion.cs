/*
 * Builds the supporting pieces of a sale deposit and runs its version-specific validation rules.
 * GetEtatsCivils and GetCommunesCadastres flatten the deposit's parties and cadastral references.
 * AjouterVerificationEtatCivil and AjouterDocumentArpentage turn those into VerifEtatCivil and
 * DocumentArpentage entries on the deposit; the former fetches each justificatif from the GED as
 * base64 through GetDocumentEtatCivilFromDossierClient. The SelfValidation methods are picked by
 * ruleset name: the 2007, 2008 and 2009 rulesets start from ValidateCommon, while the Simulation
 * ones start from ValidateCommonMustHave and add fewer checks. CheckIfModifForAttr compares the
 * saved state of an attestation rectificative with the current data, so Validate2009 can warn when
 * nothing was changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.Common.Validation.Validators;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Business.Interface;
using Ralbenex.Common.Data;


using Ralbenex.WinNotaires.Teleactes.Business.Depots.AttRect;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues;
using ZalsaRen.Common.IO;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Business.EtatCivil;
using Ralbenex.WinNotaires.Business.Ged.QuavodexGedX;
using System.IO;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Business.Virement;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Data.Interfaces;



namespace Ralbenex.WinNotaires.Teleactes.Business.Depots
{
    /// <summary>
    /// Télé acte d'un depot.
    /// </summary>
    public partial class DepotActeVente : Ralbenex.WinNotaires.Teleactes.Common.Depot.ActeVente, IVirementContainer, ITeleactable, ISimpleTeleactable, ICodeSagesContainer, ISignable, IGestionSpf, IControleSpf
    {
        /// <summary>
        /// Retourne le texte de la déclaration fiscale
        /// </summary>
        /// <remarks>Celui-ci affirme que les droits ont étés régulièrement payés.</remarks>
        /// <returns></returns>
        public string GetTexteDeclarationFiscale()
        {
            // A deposit without a parent deposit number (zero or negative) gets a fixed paragraph
            // block reading NEANT instead of the payment attestation.
            if (this.NumeroMere < 1)
                return @"<Paragraphes><Paragraphe page=""1""><br/></Paragraphe><Paragraphe page=""1"">NEANT</Paragraphe></Paragraphes>";
            else
            {
                // The parent deposit supplies the Sages code used to look up the conservation
                // name. When either lookup finds nothing, the method returns an empty string
                // rather than a partial text.
                ZalsaRen.WinNotaires.Business.Depot depotParent = ZalsaRen.WinNotaires.Business.Depot.GetDepotFromDepNum(this.NumeroMere);
                if (depotParent == null)
                    return string.Empty;
                string nomConservation = ZalsaRen.WinNotaires.Business.CodeSages.GetNomConservation(depotParent.Sages);
                if (string.IsNullOrEmpty(nomConservation))
                    return string.Empty;
                // The conservation name goes into the same Paragraphes/Paragraphe markup as the
                // NEANT branch, with a leading empty paragraph in both cases.
                return String.Format(@"<Paragraphes><Paragraphe page=""1""><br/></Paragraphe><Paragraphe page=""1"">Le notaire soussigné atteste que le montant des droits a été régulièrement payé  au service de la publicité foncière de {0}.</Paragraphe></Paragraphes>",nomConservation);
            }
        }

        /// <summary>
        /// Retourne une liste des communes concernées pas les cadastrales
        /// </summary>
        /// <returns></returns>
        public List<ToPad> GetCommunesCadastres()
        {
            // Entries are not merged: two cadastral references in the same commune yield two ToPad
            // objects with identical codes and label, and AjouterDocumentArpentage has to cope
            // with the repeats.
            var communes = new List<ToPad>();
            // A null immeuble collection yields an empty list rather than null.
            if (ImmeubleActeCollection == null)
                return communes;

            foreach (ImmeubleActe immeubleActe in ImmeubleActeCollection)
            {
                // Flattens immeuble, then volume, then cadastral reference. Each ToPad copies only
                // the commune code, department code and commune name of one reference.
                foreach (VolumeTeleactesType item in immeubleActe?.Immeuble?.VolumeCollection)
                {
                    foreach (ReferenceCadastraleTeleactesType refCad in item?.CadastreCollection)
                    {
                        var topad = new ToPad();
                        topad.CodeCommune = refCad.Code_commune;
                        topad.CodeDepartement = refCad.Code_departement;
                        topad.Libelle = refCad.Commune;
                        communes.Add(topad);
                    }
                }
            }
            return communes;
        }

        /// <summary>
        /// Returns the état civil of each natural-person party. As a side effect, it gives every
        /// état civil with a blank ID the key it has in the parties dictionary, so
        /// AjouterVerificationEtatCivil has an ID to parse as a client number.
        /// </summary>
        public List<EtatCivilType> GetEtatsCivils()
        {
            List<EtatCivilType> listEc = new List<EtatCivilType>();

            var parties = GetDictionnaireParties();
            if (!parties.Any())
                return listEc;
            
            // The ID backfill runs over all parties, legal persons included, before the filter. It
            // writes into the Etat_civil objects held by the dictionary values, not into copies
            // made here.
            foreach (var item in parties)
            {
                if (item.Value?.ClientPersonnePhysique?.Etat_civil != null
                    && string.IsNullOrWhiteSpace(item.Value?.ClientPersonnePhysique?.Etat_civil.ID))
                {
                    item.Value.ClientPersonnePhysique.Etat_civil.ID = item.Key;
                }
            }
            // Legal persons and parties without a ClientPersonnePhysique or Etat_civil are
            // dropped. The result keeps the dictionary's enumeration order.
            listEc = (from x in parties
                      where x.Value != null 
                      && !x.Value.IsPersonneMoral 
                      && x.Value?.ClientPersonnePhysique?.Etat_civil != null
                      select x.Value.ClientPersonnePhysique.Etat_civil).ToList();

            return listEc;
        }

        /// <summary>
        /// Ajout de la verification de l'état civil
        /// </summary>
        /// <param name="depot"></param>
        private static void AjouterVerificationEtatCivil(DepotActeVente depot)
        {
            // One VerifEtatCivil is built per état civil returned by GetEtatsCivils, carrying the
            // name, first names, birth date and ID.
            var listifcit = depot.GetEtatsCivils();
            foreach (EtatCivilType ec in listifcit)
            {
                VerifEtatCivil vef = new VerifEtatCivil();
                vef.Nom = ec.Nom;
                vef.PrenomCollection = ec.PrenomCollection;
                vef.DateNaissance = ec.DateDeNaissance;
                vef.Identifiant = ec.ID;
                // If the ID is not numeric, TryParse leaves idClient at 0, so the GED lookup then
                // searches with client number 0.
                decimal idClient;
                decimal.TryParse(ec.ID, out idClient);

                vef.PdfBase64 = GetDocumentEtatCivilFromDossierClient(depot.NumeroDossier, idClient);

                // Adding only when no equal entry exists keeps repeated calls from piling up
                // entries, as far as VerifEtatCivil equality tells them apart.
                if (!depot.VerifEtatCivils.Contains(vef))
                {
                    depot.VerifEtatCivils.Add(vef);
                }
            }
        }

        /// <summary>
        /// Return string base64 d'un justificatif d'etat civil si disponible et valide sinon null.
        /// </summary>
        /// <param name="numeroDossier"></param>
        /// <param name="idClient"></param>
        /// <returns></returns>
        public static string GetDocumentEtatCivilFromDossierClient(decimal numeroDossier, decimal idClient)
        {
            // Scans the folder's DemandeEtatCivil documents in the order the collection returns
            // them. It stops at the first one that passes every filter and has a GED file.
            var listDocuments = DocaActCollection.GetFromDossier(numeroDossier, Ralbenex.WinNotaires.Data.WinnotTools.CodeDocument.DemandeEtatCivil);
            foreach (DocaAct act in listDocuments)
            {
                var item = Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatCivil.GetEtatCivilByDocNum(act.Num);

                // A request qualifies only if it has one of the two accepted request types,
                // belongs to this client, and is in the Entierement or Precomplete state. Anything
                // else moves on to the next document.
                if(item != null 
                    && (item.TypeDemande == TypeEtatCivil.CentreIndependantEtatCivil || item.TypeDemande == TypeEtatCivil.MinuteEtakInfo)
                    && item.NumeroClient == idClient
                    && (item.EtatEtatCivil == EtatEtatCivil.Entierement || item.EtatEtatCivil == EtatEtatCivil.Precomplete))
                {
                    var demandeEtatCivil = DemandeEtatCivil.LoadFromEtatCivil(item);
                    var docGedCollection = ZalsaRen.WinNotaires.Business.DocgedCollection.FromDocNum(demandeEtatCivil.NumeroDocument);
                    if (docGedCollection != null && docGedCollection.Any())
                    {
                        // Only the first GED entry of the document is used. A missing Docged or
                        // GedDocument record skips to the next candidate document rather than
                        // failing.
                        Docged docged = docGedCollection.FirstOrDefault();
                        if (docged == null)
                            continue;

                        GedDocument gedDocument = Ralbenex.WinNotaires.Business.Ged.QuavodexGedX.GedDocument.GetGedDocument(docged.Gedid);
                        if (gedDocument == null)
                            continue;

                        // The file path is the configured GED documents root combined with the
                        // document's relative path.
                        string cheminFinal = System.IO.Path.Combine(ZalsaRen.WinNotaires.Business.Parametres.GEDDocumentsPath, gedDocument.RelativePath);
                        if(!string.IsNullOrEmpty(cheminFinal))
                        {
                            // The whole file is read into memory and returned as base64, so the
                            // string is about four thirds the size of the file: a 300 KB PDF gives
                            // roughly 400 KB of text.
                            byte[] tabb = ZalsaRen.Common.IO.Files.StreamFile(cheminFinal, false);
                            return System.Convert.ToBase64String(tabb);
                        }
                    }
                }
            }
            // Null means no qualifying justificatif was found; AjouterVerificationEtatCivil stores
            // that null as is in PdfBase64.
            return null;
        }

        /// <summary>
        /// Ajout documents d'arpentage
        /// </summary>
        /// <param name="depot"></param>
        private static void AjouterDocumentArpentage(DepotActeVente depot)
        {
            // Documents d'arpentage are created only when the deed description contains a division
            // clause; otherwise the collection is left untouched.
            if (!TeleactesBusiness.HasClauseDivisionDA(depot.ActeDesc))
                return;
            var communes = depot.GetCommunesCadastres();

            foreach (ToPad com in communes)
            {
                // One document is built per commune entry. GetCommunesCadastres repeats a commune
                // for each parcel, so whether three parcels in one commune collapse into one
                // document depends on how DocumentArpentage compares in the Contains check below.
                var doc = new DocumentArpentage();
                doc.NumeroDepartement = com.CodeDepartement;
                doc.CodeInseeCommune = com.CodeCommune;
                doc.Commune = com.Libelle;
                if (!depot.DocumentsArpentages.Contains(doc))
                {
                    depot.DocumentsArpentages.Add(doc);
                }
            }
        }

        /// <summary>
        /// Passe le dépôt à l'état valide s'il est valide, exonéré de CSI et de coût nul
        /// </summary>
        public void ModifierEtatExoCsi()
        {
            // All three conditions must hold. The cost is cast to int, which truncates toward
            // zero, so a cost of 0.99 also counts as zero. Otherwise Etat keeps its current value.
            if (this.IsValid && this.IsExoCsi && (int)this.CoutDuDepot.Cout == 0)
            {
                this.Etat = EtatDepot.Valide;
            }
        }

        /// <summary>
        /// Validations spécifiques à l'export XML TELEACTES VERSION1.1-2.0 : 2007.
        /// </summary>
        /// <param name="results">The validation results to which the outcome of the
        ///             validation should be added.</param>
        [SelfValidation(Ruleset = "Ruleset2007")]
        private void Validate2007(ValidationResults results)
        {
            // ValidateCommon supplies the checks shared with the 2008 and 2009 rulesets; the two
            // checks below are specific to 2007.
            ValidateCommon(results);

            if (!RGAuMoinsUnDroit2007())
                results.AddResult(new ValidationResult("Vous devez spécifier au moins un régime fiscal.", this, "DroitCollection", null, null));

            // RGValidateCH2007 failing means the chosen Service de la Publicité Foncière does not
            // accept the 2007 format, and the error is attached to CodeSages.
            if (!RGValidateCH2007())
                results.AddResult(new ValidationResult("Le Service de la Publicité Foncière ne supporte pas Téléactes 2007", this, "CodeSages", null, null));
        }

        /// <summary>
        /// Validations spécifiques à l'export XML TELEACTES VERSION1.1-2.0 : 2007.
        /// </summary>
        /// <param name="results">The validation results to which the outcome of the
        ///             validation should be added.</param>
        [SelfValidation(Ruleset = "RulesetSimulation2007")]
        private void ValidateWord2007(ValidationResults results)
        {
            // The simulation ruleset starts from ValidateCommonMustHave instead of ValidateCommon,
            // then repeats the same two 2007 checks.
            ValidateCommonMustHave(results);

            if (!RGAuMoinsUnDroit2007())
                results.AddResult(new ValidationResult("Vous devez spécifier au moins un régime fiscal.", this, "DroitCollection", null, null));

            if (!RGValidateCH2007())
                results.AddResult(new ValidationResult("Le Service de la Publicité Foncière ne supporte pas Téléactes 2007", this, "CodeSages", null, null));
        }


        /// <summary>
        /// Validations spécifiques à l'export XML TELEACTES VERSION1.1-2.0 : 2008.
        /// </summary>
        /// <param name="results">The validation results to which the outcome of the
        ///             validation should be added.</param>
        [SelfValidation(Ruleset = "Ruleset2008")]
        private void Validate2008(ValidationResults results)
        {
            ValidateCommon(results);

            // The 'autres opérations' text must be empty unless the formality is a
            // multidisposition one. Both conditions must fail for the error to be added.
            if (!IsValidAutreOperations(this) && !DepotActeDeVente.Formalite.Multidisposition)
                results.AddResult(new ValidationResult("La balise 'Autres opérations à publier' doit être vide.",
                                                       this, "TexteActe", null, null));
           
            if (!RGAuMoinsUnDroit2008())
                results.AddResult(new ValidationResult("Vous devez spécifier au moins un régime fiscal.", this, "DroitCollection", null, null));

            if (!RGExistArtCgi())
                results.AddResult(new ValidationResult("Acte non téléactable, l’article n’est pas présent dans la liste des articles CGI acceptés par Téléactes (FIDJI).", this, "DroitCollection", null, null));

            bool isBloquant;
            // GetWarningNbPVI returns a message and whether it blocks. Only a non-empty blocking
            // warning becomes a validation error here; this ruleset ignores non-blocking ones.
            string libelleWarn = GetWarningNbPVI(out isBloquant);
            if (!string.IsNullOrEmpty(libelleWarn) && isBloquant)
                results.AddResult(new ValidationResult(libelleWarn, this, "PlusValues", null, null));
            if (!RGAuMoinsUnePVI())
                results.AddResult(new ValidationResult("Vous devez spécifier au moins une déclaration PVI/TFCTC/TCTNRC (en cas d'exonération, indiquer les clauses dans celle-ci).",
                                                   this, "PlusValues", null, null));
            
        }

        /// <summary>
        /// Validations spécifiques à l'export XML TELEACTES VERSION1.1-2.0 : 2008.
        /// </summary>
        /// <param name="results">The validation results to which the outcome of the
        ///             validation should be added.</param>
        [SelfValidation(Ruleset = "RulesetSimulation2008")]
        private void ValidateWord2008(ValidationResults results)
        {
            // Simulation 2008 keeps only the regime-fiscal and CGI-article checks, without the PVI
            // and autres-opérations rules of Validate2008.
            ValidateCommonMustHave(results);
            if (!RGAuMoinsUnDroit2008())
                results.AddResult(new ValidationResult("Vous devez spécifier au moins un régime fiscal.", this, "DroitCollection", null, null));

            if (!RGExistArtCgi())
                results.AddResult(new ValidationResult("Acte non téléactable, l’article n’est pas présent dans la liste des articles CGI acceptés par Téléactes (FIDJI).", this, "DroitCollection", null, null));
        }

        /// <summary>
        /// Validations spécifiques à l'export XML TELEACTES VERSION3.0 : 2009.
        /// </summary>
        /// <param name="results">The validation results to which the outcome of the
        ///             validation should be added.</param>
        [SelfValidation(Ruleset = "Ruleset2009")]
        private void Validate2009(ValidationResults results)
        {
            // 2009 reuses the 2008 regime-fiscal rule; the remaining checks depend on TypeDeDepot.
            ValidateCommon(results);

            if (!RGAuMoinsUnDroit2008())
                results.AddResult(new ValidationResult("Vous devez spécifier au moins un régime fiscal.", this, "DroitCollection", null, null));

            if (!RGExistArtCgi())
                results.AddResult(new ValidationResult("Acte non téléactable, l’article n’est pas présent dans la liste des articles CGI acceptés par Téléactes (FIDJI).", this, "DroitCollection", null, null));

            // The publication-date rule is skipped for complementary deposits. Its failure is
            // reported against DepotActeDeVente with the key 'Déclaration fiscale', not against
            // this deposit.
            if (this.TypeDeDepot != TypeDepot.DepotComplementaire)
            {
                if (!this.RGDatesPublicationsDateActeValide())
                    results.AddResult(new ValidationResult("La date de publication de la rubrique déclaration fiscale doit être antérieure à la date de l'acte", DepotActeDeVente, "Déclaration fiscale", null, null));
            }

            // An attestation rectificative gets only the 'nothing modified' check; every rule in
            // the else branch is skipped for it.
            if (this.TypeDeDepot == TypeDepot.AttestationRectificative)
            {
                if (!CheckIfModifForAttr())
                    results.AddResult(new ValidationResult("Attention, vous n’avez pas modifié les données structurées initialement transmises au Service de la Publicité Foncière. Confirmez-vous votre saisie ?", this, "AttestationRectificative", null, null));
            }
            else
            {
                if (!RGRefus())
                    results.AddResult(new ValidationResult("Les références de refus préalable sont erronées", this, "IsRefusPrealable", null, null));

                if (!this.RGListExtraitM1Valid())
                    results.AddResult(new ValidationResult("Vous devez spécifier au moins un extrait M1", DepotActeDeVente, "ExtraitM1Collection", null, null));
                // A complementary deposit stops here. It is checked for refus references and M1
                // extracts, but not for arpentage, CSI, PVI or état civil rules.
                if (this.TypeDeDepot == TypeDepot.DepotComplementaire)
                    return;

                if (!this.RGDocumentArpentageValide())
                    results.AddResult(new ValidationResult("La présence d’au moins un document d'arpentage est obligatoire s’il existe une division cadastrale dans l’acte", this, "DocumentsArpentages", null, null));

                if (!this.RG262DatePieceDAListe())
                    results.AddResult(new ValidationResult("La date du document d'arpentage doit être antérieure ou égale à la date de signature de l'acte", this, "DocumentsArpentages", null, null));

                // Because of the else if, at most one CSI exemption message is added: the
                // positive-cost rule runs only when the requisitions rule passes.
                if (!this.RGErreurExoCSIAvecRequis())
                    results.AddResult(new ValidationResult("On ne peut pas avoir d'exonération de CSI avec des requisitions complémentaires", this, "IsExoCsi", null, null));
                else if (!this.RGErreurExoCSIEtMontantPositif())
                {
                    results.AddResult(new ValidationResult("On ne peut pas avoir d'exonération de CSI avec un coût positif", this, "IsExoCsi", null, null));
                }

                bool isBloquant;
                string libelleWarn = GetWarningNbPVI(out isBloquant);
                if (!string.IsNullOrEmpty(libelleWarn) && isBloquant)
                    results.AddResult(new ValidationResult(libelleWarn, this, "PlusValues", null, null));
                if (!RGAuMoinsUnePVI())
                    results.AddResult(new ValidationResult("Vous devez spécifier au moins une déclaration PVI/TFCTC/TCTNRC (en cas d'exonération, indiquer les clauses dans celle-ci).",
                                                       this, "PlusValues", null, null));
            
                if (!CheckIfElementsDepotNotEqualsPVI())
                    results.AddResult(new ValidationResult("Une des PVI contient des informations différentes de votre dépôt", this, "PlusValuesImmo", null, null));

                if (!this.Check_DEC_PersonneIds())
                    results.AddResult(new ValidationResult("Un des justificatifs d'état civil est lié à une personne qui n'existe pas dans le dépôt.", this, "VerifEtatCivils", null, null));
                // The CSI error is attached to the PrixVente object under CoutCSI rather than to
                // the deposit itself.
                if (!IsValidCSI())
                    results.AddResult(new ValidationResult("Vous devez saisir un montant pour le calcul de la CSI ou cocher la case 'Néant'", this.PrixVente, "CoutCSI", null, null));
            }
        }

        /// <summary>
        /// Checks the modif for attr.
        /// </summary>
        /// <returns></returns>
        private bool CheckIfModifForAttr()
        {

            // The saved lists come from ReguLElement.ElementsAModifierDepot. They are compared
            // with the current Acquereurs, Vendeurs and ImmeubleActeCollection, pairing items by
            // Identifiant, with a nested loop for each list.
            var cloneAcquereur = this.ReguLElement.ElementsAModifierDepot.Acquereurs;


            var cloneVendeur = this.ReguLElement.ElementsAModifierDepot.Vendeurs;


            var cloneBien = this.ReguLElement.ElementsAModifierDepot.Biens;



            // Returns true as soon as one acquéreur, vendeur or bien differs from its saved
            // counterpart of the same Identifiant. False only if every matched pair is equal, and
            // true when no pair matched at all.
            bool compared = false;
            // Example: saved acquéreurs with ids 1 and 2 equal the current ones, but vendeur id 5
            // differs, so the vendeur loop returns true and Validate2009 adds no warning.
            // Validate2009 adds its confirmation message only when this method returns false.
            for (int i = 0; i < cloneAcquereur.Count; i++)
            {
                for (int j = 0; j < this.Acquereurs.Count; j++)
                {
                    if (cloneAcquereur[i].Identifiant == this.Acquereurs[j].Identifiant)
                    {
                        compared = true;
                        if (!cloneAcquereur[i].Equals(this.Acquereurs[j]))
                            return true;
                    }
                }
            }

            for (int i = 0; i < cloneVendeur.Count; i++)
            {
                for (int j = 0; j < this.Vendeurs.Count; j++)
                {
                    if (cloneVendeur[i].Identifiant == this.Vendeurs[j].Identifiant)
                    {
                        compared = true;
                        if (!cloneVendeur[i].Equals(this.Vendeurs[j]))
                            return true;
                    }
                }
            }

            // Biens are paired by Immeuble.Identifiant. An item present on only one side is never
            // paired, so adding or removing one is not counted as a modification.
            for (int i = 0; i < cloneBien.Count; i++)
            {
                for (int j = 0; j < this.ImmeubleActeCollection.Count; j++)
                {
                    if (cloneBien[i].Immeuble.Identifiant == this.ImmeubleActeCollection[j].Immeuble.Identifiant)
                    {
                        compared = true;
                        // A bien counts as unchanged only when both the Immeuble and its
                        // DroitAcquereurCollection compare equal. A change to either one counts
                        // as a modification.
                        if (!cloneBien[i].Immeuble.Equals(this.ImmeubleActeCollection[j].Immeuble)
                            || !cloneBien[i].DroitAcquereurCollection.Equals(this.ImmeubleActeCollection[j].DroitAcquereurCollection)
                            )
                            return true;
                    }
                }
            }
            return !compared;
        }



        /// <summary>
        /// Validations spécifiques à l'export XML TELEACTES VERSION3.0 : 2009 Version word.
        /// </summary>
        /// <param name="results">The validation results to which the outcome of the
        ///             validation should be added.</param>
        [SelfValidation(Ruleset = "RulesetSimulation2009")]
        private void ValidateWord2009(ValidationResults results)
        {
            // Simulation 2009 only requires the common must-have data and at least one regime
            // fiscal.
            ValidateCommonMustHave(results);
            if (!RGAuMoinsUnDroit2008())
                results.AddResult(new ValidationResult("Vous devez spécifier au moins un régime fiscal.", this, "DroitCollection", null, null));
        }
    }
}
