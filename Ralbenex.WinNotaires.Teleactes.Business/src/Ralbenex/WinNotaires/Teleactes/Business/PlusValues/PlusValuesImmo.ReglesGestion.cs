/*
 * Checks the rules of a property capital-gains declaration held in Formulaire2048 and its
 * complements. Each method reads the shared form and gives back a pass or fail flag, or for some
 * checks an error message, and never changes the form. The checks cover sellers and buyers, the
 * accredited representative, partners' shares, the gain fractions, the non-resident company tax
 * block and the taxation bases in ComplementsPvi. VersionCH picks which representative rules
 * apply. The only state kept between calls is _conjCache, which stores spouse lookups per pair of
 * person ids.
 */
using System;
using System.Collections;
using System.Linq;
using Ralbenex.Common.Debug;
using ZalsaRen.Common;
using ZalsaRen.Common.Exceptions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Teleactes.Business;
using ZalsaRen.WinNotaires.Teleactes.Common;
using ZalsaRen.WinNotaires.Teleactes.Common.Enum;
using ZalsaRen.WinNotaires.Business.MiseAJour;
using Ralbenex.Common.DataAccess;
using Ralbenex.Common.Tools;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Business.Virement;
using Ralbenex.Common.Exceptions;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    /// <summary>
    /// Classe pour la création des fichiers DG et AB
    /// </summary>
    public partial class PlusValuesImmo : DepotPvi, IVirementContainer
    {
        /// <summary>
        /// Equivalent de la méthode propriétaire (c5_ex_ehier)
        /// </summary>
        /// <param name="typeDeclaration">Custom</param>
        /// <param name="prixDeVente">Ligne 19 du CERFA</param>
        /// <param name="anneeReferenceCERFA">PlusValuesImmo.AnneeReferenceCERFA</param>
        /// <param name="libellePays">Pays du cédant</param>
        /// <returns>Doit avoir un représentant accrédité</returns>
        public static bool ShouldHaveRepresentantAccredite(TypeDeclaration2048IMM typeDeclaration, decimal prixDeVente, int anneeReferenceCERFA, string libellePays)
        {
            // The tests run in order and the first match wins, so a NonDetermine type returns
            // false whatever the price or country. Example: price 200000, country "ESPAGNE", year
            // 2016 returns false only if that country is in the extended EC list; with year 2014
            // the list is not checked and the result is true. A price of exactly 150000 returns
            // false.
            if (typeDeclaration == TypeDeclaration2048IMM.NonDetermine)
                return false;
            else if (prixDeVente <= 150000)
                return false;
            else if (libellePays.EqualsIgnoreCase("FRANCE"))
                return false;
            else if (anneeReferenceCERFA >= 2015 && ConstantesPvi.CECountryExtension2007.IsInCEExtended(libellePays.ToUpper()))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Equivalent de la méthode propriétaire (c5_ex_ehier)
        /// </summary>
        /// <param name="libellePays">Pays du cédant</param>
        /// <returns>Doit avoir un représentant accrédité</returns>
        public bool ShouldHaveRepresentantAccredite(string libellePays)
        {
            // The type passed is always Immobilier, so the NonDetermine exit of the static
            // overload can never apply here and only price, year and country decide.
            return PlusValuesImmo.ShouldHaveRepresentantAccredite(TypeDeclaration2048IMM.Immobilier, this.PrixDeVente, AnneeReferenceCERFA, libellePays);
        }

        /// <summary>
        /// RG Spécifier si il y a d'autres personnes morales en plus du représentant accrédité
        /// </summary>
        /// <returns></returns>
        public bool RGValideAuMoinsUnAcquereur()
        {
            // Passes as soon as either buyer list has one entry; both lists must be non-null.
            return Formulaire2048.Cession.AcquereurPersonneMorale.Count > 0 || Formulaire2048.Cession.AcquereurPersonnePhysique.Count > 0;
        }
        /// <summary>
        /// RG On doit avoir une désignation de biens
        /// </summary>
        /// <returns></returns>
        public bool RGVerificationPresenceBien()
        {
            // Only checks that the property object exists, not whether any of its fields are
            // filled in.
            return Formulaire2048.BienCede != null;
        }

        /// <summary>
        /// Valider le total des parts des associés presents, doit être strictement inférieur à 100%
        /// </summary>
        /// <returns>True si le total est correct</returns>
        private bool RGValideTotalPartsAssocies()
        {
            // When no partner block exists there is nothing to total, so the rule passes.
            if (Formulaire2048.AssociesPresents != null)
            {
                // All seven share columns (A, B, C, CA, D, DA and E) are added together without
                // checking their sign.
                decimal total = this.Formulaire2048.AssociesPresents.TotalPartA +
                                this.Formulaire2048.AssociesPresents.TotalPartB +
                                this.Formulaire2048.AssociesPresents.TotalPartC +
                                this.Formulaire2048.AssociesPresents.TotalPartCA +
                                this.Formulaire2048.AssociesPresents.TotalPartD +
                                this.Formulaire2048.AssociesPresents.TotalPartDA +
                                this.Formulaire2048.AssociesPresents.TotalPartE;
                // The test is "at most 100", so a total of exactly 100 passes and 100.01 fails.
                return total <= 100;
            }
            else
                return true;
        }

        /// <summary>
        /// Assert si la personne morale contient un ou plusieurs personnes physiques
        /// </summary>
        /// <param name="errorMessage">Message d'erreur si le validation échoue</param>
        /// <returns></returns>
        private bool RGPersonneMoraleContientPersonnePhysique(out string errorMessage)
        {

            // Any version other than Version2009 goes to the 2008 rules, including versions newer
            // than 2009.
            if (VersionCH == VersionProjet.Version2009)
                return RGPersonneMoraleContientPersonnePhysique2009(out errorMessage);
            else
                return RGPersonneMoraleContientPersonnePhysique2008(out errorMessage);
        }

        /// <summary>
        /// Assert si la personne morale contient un ou plusieurs personnes physiques
        /// </summary>
        /// <param name="errorMessage">Message d'erreur si le validation échoue</param>
        /// <returns></returns>
        private bool RGPersonneMoraleContientPersonnePhysique2008(out string errorMessage)
        {
            // Start with an empty message so that every return path, including the passing ones,
            // leaves a defined value.
            errorMessage = string.Empty;
            // The rule only applies when a representative exists and is flagged as a legal entity
            // under the 2008 flag; otherwise it passes.
            if (Formulaire2048.Cedant.RepresentantAccredite != null && Formulaire2048.Cedant.RepresentantAccredite.IsPersonneMorale2008)
            {
                bool representantPresent = Formulaire2048.Cedant.RepresentantAccredite.Representant != null;
                if (!representantPresent)
                {
                    errorMessage = "Si le représentant accrédité est une personne morale, alors vous devez spécifier une Personne représentant la société";
                    return false;
                }
                // The person is checked against the current Ruleset before its address is looked
                // at, so an invalid person is reported first.
                bool personneRepresentantValide = ValidItem.IsValidObject(Formulaire2048.Cedant.RepresentantAccredite.Representant, Ruleset);
                if (!personneRepresentantValide)
                {
                    errorMessage = "La Personne qui représente le mandataire accrédité est invalide";
                    return false;
                }
                // A null address collection and an empty one give the same message.
                if (Formulaire2048.Cedant.RepresentantAccredite.Representant.AdresseCollection == null || Formulaire2048.Cedant.RepresentantAccredite.Representant.AdresseCollection.Count == 0)
                {
                    errorMessage = "Il faut spécifier l'adresse de la Personne qui représente le mandataire accrédité";
                    return false;
                }
                // The whole address collection is validated as one object with the same Ruleset.
                personneRepresentantValide = ValidItem.IsValidObject(Formulaire2048.Cedant.RepresentantAccredite.Representant.AdresseCollection, Ruleset);
                if (!personneRepresentantValide)
                {
                    errorMessage = "L'adresse de la Personne qui représente le mandataire accrédité est invalide";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Assert si la personne morale contient un ou plusieurs personnes physiques
        /// </summary>
        /// <param name="errorMessage">Message d'erreur si le validation échoue</param>
        /// <returns></returns>
        private bool RGPersonneMoraleContientPersonnePhysique2009(out string errorMessage)
        {
            // The 2009 rules only require the Representant2009 person and its validity; unlike the
            // 2008 rules they check no address.
            errorMessage = string.Empty;
            if (Formulaire2048.Cedant.RepresentantAccredite != null && this.Formulaire2048.Cedant.RepresentantAccredite.IsPersonneMorale2009)
            {
                bool representantPresent = Formulaire2048.Cedant.RepresentantAccredite.Representant2009 != null;
                if (!representantPresent)
                {
                    errorMessage = "Si le représentant accrédité est une personne morale, alors vous devez spécifier une Personne représentant la société";
                    return false;
                }
                bool personneRepresentantValide = ValidItem.IsValidObject(Formulaire2048.Cedant.RepresentantAccredite.Representant2009, Ruleset);
                if (!personneRepresentantValide)
                {
                    errorMessage = "La Personne qui représente le mandataire accrédité est invalide";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// RG Vérifier si les personnes physiques sont des conjoints
        /// </summary>
        /// <returns></returns>
        public bool RGCouplePersonnePhysiqueMaries()
        {
            // With no natural-person sellers, or with any count other than two, the rule passes
            // without any lookup.
            if (Formulaire2048.Cedant.CedantPersonnePhysique != null)
            {
                if (Formulaire2048.Cedant.CedantPersonnePhysique.Count == 2)
                {
                    // The first address of each seller is compared with ==; each person is
                    // expected to have at least one address.
                    bool bBadAddress = Formulaire2048.Cedant.CedantPersonnePhysique[0].AdresseCollection[0] == Formulaire2048.Cedant.CedantPersonnePhysique[1].AdresseCollection[0];

                    bool bMemeRegimeMatrimonial = Formulaire2048.Cedant.CedantPersonnePhysique[0].Regime_matrimonial ==
                                                  Formulaire2048.Cedant.CedantPersonnePhysique[1].Regime_matrimonial;

                    // Optim du code : caching, on fait le call seulement 1 fois, puis on récupère la valeur en cache
                    if (_conjCache == null)
                        _conjCache = new Hashtable();
                    // The key is order-sensitive: ids 12 and 34 give "12/34", so the swapped pair
                    // would be looked up and cached under a separate key.
                    var id1 = Formulaire2048.Cedant.CedantPersonnePhysique[0].GetIdWinnot();
                    var id2 = Formulaire2048.Cedant.CedantPersonnePhysique[1].GetIdWinnot();
                    string key = string.Concat(id1, @"/", id2);
                    object cached = _conjCache[key];
                    // A stored false is a boxed object and not null, so negative answers are also
                    // cached and the lookup runs once per key.
                    if (cached == null)
                    {
                        cached = EvenementsEtatCivil.AreConjoints(Formulaire2048.Cedant.CedantPersonnePhysique[0].GetIdWinnot(),
                                                        Formulaire2048.Cedant.CedantPersonnePhysique[1].GetIdWinnot());
                        _conjCache[key] = cached;
                    }
                    // Passes only when all three hold: same first address, same matrimonial regime
                    // and the two persons are spouses.
                    return bBadAddress && (bMemeRegimeMatrimonial && (bool)cached);
                }
            }
            return true;
        }

        /// <summary>
        /// RG Il faut au moins un cédant
        /// </summary>
        /// <returns></returns>
        public bool RG71_1_AuMoisUnCedant()
        {
            // Fails only when there is neither a legal-entity seller nor any natural-person
            // seller; the natural-person list must be non-null.
            if (Formulaire2048.Cedant.CedantPersonneMorale == null && Formulaire2048.Cedant.CedantPersonnePhysique.Count == 0)
                return false;
            return true;
        }
        /// <summary>
        /// RG Soit personne physique ou personne morale, pas les deux
        /// </summary>
        /// <returns></returns>
        public bool RG71_2_ExclusivitePersonnePhysiqueEtMorale()
        {
            // A legal entity with at least one natural person at the same time fails the rule.
            if (Formulaire2048.Cedant.CedantPersonneMorale != null && Formulaire2048.Cedant.CedantPersonnePhysique.Count != 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// RG Maxi 2 cédant
        /// </summary>
        /// <returns></returns>
        public bool RG_PasPlusDeDeuxCedants()
        {
            // Only natural-person sellers are counted; a legal-entity seller does not add to the
            // limit.
            if (Formulaire2048.Cedant.CedantPersonnePhysique.Count > 2)
                return false;
            return true;
        }

        /// <summary>
        /// RG94
        /// </summary>
        /// <returns></returns>
        private bool RG94_1(out string erreurMessage)
        {
            erreurMessage = string.Empty;
            // The fraction check runs only for a natural-person seller; a legal-entity seller
            // passes.
            if (Formulaire2048.Cedant.CedantPersonneMorale == null)
                return Test_Lignes_245(out erreurMessage);
            return true;
        }

        /// <summary>
        /// Permet de vérifier si toutes les fractions sont bien remplies.
        /// </summary>
        /// <param name="erreurMessage">Message d'erreur</param>
        /// <returns>Booléen de validité</returns>
        private bool Test_Lignes_245(out string erreurMessage)
        {
            // When the form is supplied as an external PDF, the fractions are not checked at all.
            if (Formulaire2048.PdfExterne)
            {
                erreurMessage = string.Empty;
                return true;
            }
            // An empty detail list fails straight away with its own message, before any fraction
            // is examined.
            if (Formulaire2048.PlusValueDetail.Count == 0)
            {
                erreurMessage = "Aucune fraction trouvée";
                return false;
            }

            // numFraction counts only the fractions actually checked and is the number shown to
            // the user, starting at 1.
            int numFraction = 0;
            foreach (PlusValueFraction f in Formulaire2048.PlusValueDetail)
            {
                if (Formulaire2048 != null)
                {
                    if (Formulaire2048.PlusValueDetail != null)
                    {
                        // The default-value test is on the whole detail list, not on the current
                        // fraction; if the list holds only defaults, no fraction is counted and
                        // the method ends on the "at least one" message.
                        if (!Formulaire2048.PlusValueDetail.HasOnlyDefaultValues())
                        {
                            numFraction++;
                            if (f.Brute.PrixCession.IsNullOrEmptyOrZero())
                            {
                                erreurMessage = $"La ligne 10 de la fraction {numFraction} est 0";
                                return false;
                            }
                            if (f.Brute.PrixCessionCorrige.IsNullOrEmptyOrZero())
                            {
                                erreurMessage = $"La ligne 13 de la fraction {numFraction} est 0";
                                return false;
                            }
                            if (f.Brute.ValeurVenale.IsNullOrEmptyOrZero())
                            {
                                erreurMessage = $"La ligne 20 de la fraction {numFraction} est 0";
                                return false;
                            }
                            if (f.Brute.PrixAcquisitionCorrige.IsNullOrEmptyOrZero())
                            {
                                erreurMessage = $"La ligne 25 de la fraction {numFraction} est 0";
                                return false;
                            }
                        }
                    }
                }
            }
            // Reached when every fraction was skipped, which gives a different message from an
            // empty list.
            if (numFraction == 0)
            {
                erreurMessage = "Au moins une fraction est requise";
                return false;
            }
            erreurMessage = string.Empty;
            return true;
        }

        /// <summary>
        /// RG94
        /// </summary>
        /// <returns></returns>
        private string RG94()
        {
            string traceErreur;
            if (!RG94_2())
                return "Si le cédant est une personne physique, les lignes 200 à 400 doivent être vides ";
            if (!RG94_1(out traceErreur))
                return traceErreur;
            return string.Empty;
        }
        /// <summary>
        /// RG(90)
        /// </summary>
        /// <returns></returns>
        private bool RG94_2()
        {
            // For a natural-person seller the non-resident company tax block must hold only
            // default values; a legal-entity seller passes.
            if (Formulaire2048.Cedant.CedantPersonneMorale == null)
                return Formulaire2048.ImpotSocieteNonResidente.HasDefaultValues();
            return true;
        }
        /// <summary>
        /// if cedent_personne_morale = 0
        /// return true
        /// else 
        /// if cession_par_societe.PlusValueA == vide et  
        ///     cession_par_societe.PlusValueB == vide et  
        ///     cession_par_societe.PlusValueC == vide et  
        ///     cession_par_societe.PlusValueCA == vide et  
        ///     associes_presents.partD == vide et  
        ///     cession_par_societe.loc == vide  
        /// return false
        /// return true
        /// </summary>
        private bool RG95_0()
        {
            // A natural-person seller passes, and so does a detail list that holds only default
            // values.
            if (Formulaire2048.Cedant.CedantPersonneMorale == null)
                return true;
            if (Formulaire2048.PlusValueDetail.HasOnlyDefaultValues())
                return true;

            if (!Formulaire2048.PlusValueDetail.HasOnlyDefaultValues())
            {
                // For the SD variants of the IMM or TAB form, the _PS gain columns also count as
                // filled.
                if (Cerfa2048_IMM_SD || Cerfa2048_TAB_SD)
                {
                    // Fails only when every gain column is empty or zero and partners' part D
                    // totals 0. Example: PlusValueA "0" and the rest empty with part D at 0 fails;
                    // any one non-zero value passes.
                    if (Formulaire2048.CessionParSociete.PlusValueA.IsNullOrEmptyOrZero() && 
                        Formulaire2048.CessionParSociete.PlusValueB.IsNullOrEmptyOrZero() && 
                        Formulaire2048.CessionParSociete.PlusValueC.IsNullOrEmptyOrZero() && 
                        Formulaire2048.CessionParSociete.PlusValueCA.IsNullOrEmptyOrZero() &&
                        
                        Formulaire2048.CessionParSociete.PlusValueA_PS.IsNullOrEmptyOrZero() && 
                        Formulaire2048.CessionParSociete.PlusValueB_PS.IsNullOrEmptyOrZero() && 
                        Formulaire2048.CessionParSociete.PlusValueC_PS.IsNullOrEmptyOrZero() && 
                        Formulaire2048.CessionParSociete.PlusValueCA_PS.IsNullOrEmptyOrZero() && 
                        
                        Formulaire2048.AssociesPresents.TotalPartD == 0)
                        return false;
                    return true;
                }
                else
                {
                    // Outside the SD variants the _PS columns are not read, and when the test does
                    // not fail, control goes on to the final true.
                    if (Formulaire2048.CessionParSociete.PlusValueA.IsNullOrEmptyOrZero() && 
                        Formulaire2048.CessionParSociete.PlusValueB.IsNullOrEmptyOrZero() && 
                        Formulaire2048.CessionParSociete.PlusValueC.IsNullOrEmptyOrZero() && 
                        Formulaire2048.CessionParSociete.PlusValueCA.IsNullOrEmptyOrZero() &&
                        Formulaire2048.AssociesPresents.TotalPartD == 0)
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// if cedent_personne_morale = 0
        /// return true
        /// else 
        /// if cession_par_societe.PlusValueA == vide et  
        ///     cession_par_societe.PlusValueB == vide et  
        ///     cession_par_societe.PlusValueC == vide et  
        ///     cession_par_societe.PlusValueCA == vide et  
        ///     associes_presents.partD == vide et  
        ///     impot_societe_non_resi.plus_value_imposable == vide  
        /// return false
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool RG95_1()
        {
            // Same gain-column test as RG95_0, except that a legal-entity seller with default
            // values in both the detail list and the tax block fails instead of passing.
            if (Formulaire2048.Cedant.CedantPersonneMorale == null)
                return true;
            // Both blocks left at their defaults means no gain was declared anywhere, which is not
            // accepted for a legal-entity seller.
            if ((Formulaire2048.PlusValueDetail.HasOnlyDefaultValues() && Formulaire2048.ImpotSocieteNonResidente.HasDefaultValues()))
                return false;

            // rg95n°2
            if (!Formulaire2048.PlusValueDetail.HasOnlyDefaultValues())
            {
                if (Cerfa2048_IMM_SD || Cerfa2048_TAB_SD)
                {
                    if (Formulaire2048.CessionParSociete.PlusValueA.IsNullOrEmptyOrZero() && 
                        Formulaire2048.CessionParSociete.PlusValueB.IsNullOrEmptyOrZero() && 
                        Formulaire2048.CessionParSociete.PlusValueC.IsNullOrEmptyOrZero() && 
                        Formulaire2048.CessionParSociete.PlusValueCA.IsNullOrEmptyOrZero() &&
                        
                        Formulaire2048.CessionParSociete.PlusValueA_PS.IsNullOrEmptyOrZero() && 
                        Formulaire2048.CessionParSociete.PlusValueB_PS.IsNullOrEmptyOrZero() && 
                        Formulaire2048.CessionParSociete.PlusValueC_PS.IsNullOrEmptyOrZero() && 
                        Formulaire2048.CessionParSociete.PlusValueCA_PS.IsNullOrEmptyOrZero() && 
                        
                        Formulaire2048.AssociesPresents.TotalPartD == 0)
                        return false;
                    return true;
                }
                else
                {
                    if (Formulaire2048.CessionParSociete.PlusValueA.IsNullOrEmptyOrZero() && Formulaire2048.CessionParSociete.PlusValueB.IsNullOrEmptyOrZero() && Formulaire2048.CessionParSociete.PlusValueC.IsNullOrEmptyOrZero() && Formulaire2048.CessionParSociete.PlusValueCA.IsNullOrEmptyOrZero() && Formulaire2048.AssociesPresents.TotalPartD == 0)
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// if impot_societe_non_resi.plus_value_imposable == vide
        /// return false
        /// return true
        /// </summary>
        private bool RG95_1b()
        {
            // Applies whatever the seller type: once anything is entered in the tax block, the
            // taxable gain must be non-zero.
            if (!Formulaire2048.ImpotSocieteNonResidente.HasDefaultValues() &&
                Formulaire2048.ImpotSocieteNonResidente.PlusValueImposable.IsNullOrEmptyOrZero())
                return false;
            return true;

        }
        /// <summary>
        /// if cedent_personne_morale = 0
        /// return true
        /// if impot_societe_non_resi = vide
        /// return true
        /// if impot_societe_non_resi.plus_value_imposable = 0
        /// return false
        /// if impot_societe_non_resi.prix_cession == vide ou
        ///    impot_societe_non_resi.prix_cession_corrige == vide ou
        ///    impot_societe_non_resi.valeur_vanale == vide ou
        ///    impot_societe_non_resi.valeur_vanale_corrigee == vide
        /// return false
        /// return true
        /// </summary>
        private bool RG95_3()
        {
            // Only a legal-entity seller is checked, and only when the tax block exists and holds
            // something other than defaults.
            if (Formulaire2048.Cedant.CedantPersonneMorale == null)
                return true;

            if (Formulaire2048.ImpotSocieteNonResidente == null)
                return true;

            // Meaning committe que que chose est rentré dans le formulaire IMPOSITION
            if (Formulaire2048.ImpotSocieteNonResidente.HasDefaultValues())
                return true;

            // This compares the exact string "0", so a value such as "0.00" gets past here and is
            // then judged only by the four checks that follow.
            if (Formulaire2048.ImpotSocieteNonResidente.PlusValueImposable == "0")
                return false;

            // Each of the four price and market-value lines must be non-empty and non-zero; the
            // first failing one makes the whole rule fail.
            if (Formulaire2048.ImpotSocieteNonResidente.PrixCession.IsNullOrEmptyOrZero() ||
                Formulaire2048.ImpotSocieteNonResidente.PrixCessionCorrige.IsNullOrEmptyOrZero() ||
                Formulaire2048.ImpotSocieteNonResidente.ValeurVenale.IsNullOrEmptyOrZero() ||
                Formulaire2048.ImpotSocieteNonResidente.ValeurVenaleCorrigee.IsNullOrEmptyOrZero())
                return false;
            return true;
        }

        /// <summary>
        /// Règle désactivée : toujours valide
        /// </summary>
        /// <returns></returns>
        private bool RG_Cedant_PM_Associes_PM()
        {
            // Both paths return true, so the rule passes whatever the seller type.
            if (Formulaire2048.Cedant.CedantPersonneMorale == null)
                return true;

            return true;
        }

        /// <summary>
        /// if cedent_personne_morale = 0
        /// return true
        /// if impot_societe_non_resi non vide et
        ///    impot_societe_non_resi.plus_value_imposable == vide
        /// return false
        /// return true
        /// </summary>
        private bool RG95_4()
        {
            if (Formulaire2048.Cedant.CedantPersonneMorale == null)
                return true;
            // For a legal-entity seller, a filled tax block with an empty or zero taxable gain
            // fails; a null or default-only block passes.
            if (Formulaire2048.ImpotSocieteNonResidente != null &&
                !Formulaire2048.ImpotSocieteNonResidente.HasDefaultValues() &&
                Formulaire2048.ImpotSocieteNonResidente.PlusValueImposable.IsNullOrEmptyOrZero())
                return false;
            return true;
        }

        /// <summary>
        /// RG	CEDANT24
        /// If cedent_personne_morale.situation_rcs = Immatricule
        ///   If cedent_sirenape.immatriculation = vide
        ///     return false
        /// return true
        /// </summary>
        /// <returns></returns>
        private bool RG25()
        {
            if (Formulaire2048.Cedant.CedantPersonneMorale != null)
            {
                if (Formulaire2048.Cedant.CedantPersonneMorale.Situation_rcs == Enum_Situation_RCS.I)
                {
                    if (string.IsNullOrEmpty(Formulaire2048.Cedant.SirenApe.Immatriculation))
                        return false;
                }
            }
            return true;

        }

        #region Valide les fondements de taxations

        /// <summary>
        /// Vérifie que l'assiette de chaque fondement de taxation 2008 n'est pas négative
        /// </summary>
        /// <returns></returns>
        private bool FondementsTaxation2008Positives()
        {
            // With no complements or no 2008 bases the rule passes.
            if (ComplementsPvi != null)
            {
                if (ComplementsPvi.FondementTaxation2008 != null)
                {
                    foreach (FondementTaxation2008 f in ComplementsPvi.FondementTaxation2008)
                    {
                        // Both totals start at 0 and are filled by the call through ref for each
                        // base, so no value carries over from one base to the next.
                        decimal assiette = 0;
                        decimal verse = 0;
                        f.FillAssietteFromFormulaire2048(Formulaire2048, ref assiette, ref verse);
                        // Only the base amount is checked; the amount paid is computed but not
                        // tested. The first negative base stops the loop.
                        if (assiette < 0)
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Vérifie que les assiettes de chaque fondement de taxation 2009 ne sont pas négatives
        /// </summary>
        /// <returns></returns>
        private bool FondementsTaxation2009Positives()
        {
            if (ComplementsPvi != null)
            {
                if (ComplementsPvi.FondementTaxation2009 != null)
                {
                    // Same pattern as the 2008 check, with three totals reset to 0 for each 2009
                    // base.
                    foreach (FondementTaxation2009 f in ComplementsPvi.FondementTaxation2009)
                    {
                        decimal totalPlusValueImposable = 0;
                        decimal assietteImposable = 0;
                        decimal assietteExonere = 0;
                        f.FillAssietteFromFormulaire2048(Formulaire2048, ref totalPlusValueImposable,
                                                        ref assietteImposable, ref assietteExonere);
                        // The total taxable gain and the exempt base must not be negative; the
                        // taxable base is filled but not checked.
                        if (totalPlusValueImposable < 0 || assietteExonere < 0)
                            return false;
                    }
                }
            }

            return true;
        }

        #endregion

        /// <summary>
        /// RG82 : toujours valide
        /// </summary>
        private bool RG82()
        {
            return true;
        }

        /// <summary>
        /// if 
        ///     cedent_personne_morale = 0
        /// return true
        /// else
        ///     return true
        /// </summary>
        private bool RG89()
        {
            // Applies only to a natural-person seller with a company-sale block; a legal-entity
            // seller passes.
            if (Formulaire2048.Cedant.CedantPersonneMorale == null && Formulaire2048.CessionParSociete != null)
            {
                // Here string.IsNullOrEmpty is used, so a value of "0" counts as filled and fails
                // the rule, unlike the zero-tolerant checks elsewhere.
                if (!string.IsNullOrEmpty(Formulaire2048.CessionParSociete.PlusValueA))
                    return false;
                if (!string.IsNullOrEmpty(Formulaire2048.CessionParSociete.PlusValueB))
                    return false;
                if (!string.IsNullOrEmpty(Formulaire2048.CessionParSociete.PlusValueC))
                    return false;
                if (!string.IsNullOrEmpty(Formulaire2048.CessionParSociete.PlusValueCA))
                    return false;
                if (!string.IsNullOrEmpty(Formulaire2048.ImpotSocieteNonResidente.PlusValueImposable))
                    return false;
            }
            return true;
        }

        /// <summary>
        ///if ligne_119_notnull( abattement_exceptionnel ) et
        /// cedent_personne_morale <> 0
        /// return false
        ///if ligne_119_notnull( abattement_exceptionnel ) et
        ///   cedent_adresse.libelle_pays != FRANCE
        ///return false
        /// </summary>
        /// <returns></returns>
        public bool RG85()
        {
            // Only a non-zero exceptional allowance triggers the checks below; an empty or zero
            // allowance passes.
            if (!Formulaire2048.Liquidation.Abattement.IsNullOrEmptyOrZero())
            {
                if (Formulaire2048.Cedant.CedantPersonneMorale != null)
                    return false;
                // The country is upper-cased first, so "France" and "france" both pass; any other
                // country fails.
                if (Formulaire2048.Cedant.Adresse.Libelle_pays.ToUpper() != "FRANCE")
                    return false;
            }
            return true;
        }

        /// <summary>
        ///if associes_presents.total_part_d = 0
        ///return true
        ///if_impot_societe_non_resi_notnull( regul_prix_cession, regul_prix_corrige, prix_vanale_det, event_taxation_definitive )
        ///return true
        ///return false
        /// </summary>
        /// <returns></returns>
        public bool RG165()
        {
            // The rule applies only when part D or part DA is above 0; zero or negative totals
            // pass, as does a missing partner block.
            if (Formulaire2048.AssociesPresents == null || (Formulaire2048.AssociesPresents.TotalPartD <= 0 && Formulaire2048.AssociesPresents.TotalPartDA <= 0))
                return true;
            // Once it applies, the tax block must be filled in and its taxable gain must be
            // non-empty and non-zero.
            if (Formulaire2048.ImpotSocieteNonResidente.HasDefaultValues() || Formulaire2048.ImpotSocieteNonResidente.PlusValueImposable.IsNullOrEmptyOrZero())
                return false;
            return true;
        }


        /// <summary>
        /// Permet de valider le nombre d'hectares cédé si nécessaire
        /// si Formulaire.BienCede.CodeSages n'est pas null alors il faut valider le nombre d'hectares cédé
        /// </summary>
        /// <returns></returns>
        public bool ValidateNombreHectaresCedesRequis()
        {
            // Passes when the hectare count is not required, or when the HectaresCedes text is
            // non-empty; its content is not checked.
            return (!IsNombreHectaresCedesRequis || !string.IsNullOrEmpty(Formulaire2048.BienCede.HectaresCedes));
        }

        /// <summary>
        /// Equivalent de la méthode c5_ex_ehier
        /// </summary>
        /// 
        private bool CodeSagesValide()
        {
            // With no property there is no code to check, so the rule passes.
            if( Formulaire2048.BienCede == null )
                return true;
            // A property whose GetCodeSages() gives null fails.
            if ( GetCodeSages() == null )
                return false;
            // Looks up the entry for this object's CodeSages and passes only when that entry's
            // Code equals GetCodeSages().
            if (ZalsaRen.WinNotaires.Business.CodeSages.GetSages(this.CodeSages).Code == GetCodeSages())
                return true;

            return false;
        }

        /// <summary>
        /// Validation de la règle 120
        /// </summary>
        public bool ValidateRG120()
        {
              // Declarations whose type is still NonDetermine skip the acquisition-mode check.
              if (Formulaire2048.TypeDeclaration != TypeDeclaration2048IMM.NonDetermine)
              {
                  // At least one of the three modes (for value, by succession or by donation) must
                  // be ticked; the rule does not require that only one is ticked.
                  if (!Formulaire2048.OriginePropriete.ModeAcquisition.TitreOnereux &&
                      !Formulaire2048.OriginePropriete.ModeAcquisition.ParSuccession &&
                      !Formulaire2048.OriginePropriete.ModeAcquisition.ParDonation)
                      return false;
              }
            return true;
        }
    }
}
