/*
 * Builds teleactes formalities from data the importer has already loaded: a simple mortgage
 * release, a release that covers several sureties, a capital gains declaration, a mortgage
 * inscription and a rectified inscription. The inputs come from shared state (Immeubles, Prets,
 * Garanties, Vendeurs, Acquereurs, Preteurs, SuretesRadiees, _actnum) and from helpers such as
 * GetNomNotaire, FindQuestion and ClauseExists. Each import method creates a fresh result, then
 * fills the drafter and the act date. Property records go through
 * WinnotDataImporter.BienToImmeubles. The filing nature and the rights come last.
 * ImportInscription changes the shared Prets list and the loan's Debiteurs, and it relies on the
 * static Update* helpers to fill the guarantee block.
 */
#region using directives
using System;
using System.Collections.Generic;
using System.Linq;

using Ralbenex.WinNotaires.Teleactes.Business.Depots.AttRect;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
#endregion

namespace Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange
{
    /// <summary>
    /// Importeur de données depuis un datamap de winnot
    /// </summary>
    public partial class XmlDataMapImporter
    {
        /// <summary>
        /// Méthode d'import finale
        /// </summary>
        public Radiations.RadiationHypothequaireSimple ImportRadiationSimple(string xmlDatamap)
        {
            // The result is filled in a fixed order: encumbered buildings first, then the
            // reference of the original inscription, then date overrides, filing nature, taxable
            // base and rights. Several steps overwrite CodeSages or DateInscriptionInitiale, so
            // the last writer wins.
            Radiations.RadiationHypothequaireSimple radiationHypothequaire = new Radiations.RadiationHypothequaireSimple();

            #region Récupération des informations d'un prêt
            // The act's Biens variable is read only when no Immeubles are loaded and _actnum is
            // non-negative. In every other case the else branch loops over Immeubles, which may be
            // empty and then adds no encumbered building.
            if (Immeubles.Count == 0 && _actnum >= 0)
            {
                Acte acte = Acte.GetActe(_actnum);

                if (acte != null)
                {
                    VariableActe var = acte.Variables[CodesVariableActe.Biens];

                    if (var != null && var.Biens != null)
                    {
                        foreach (Bien bien in var.Biens)
                        {
                            ImmeubleTypeCollection immeubles =
                                WinnotDataImporter.BienToImmeubles(bien, WinnotDataImporter.ImportType.Radiation);

                            foreach (ImmeubleType immeuble in immeubles)
                            {
                                // CodeSages is overwritten for each building, so after the loops
                                // it holds the code of the last building. It can be replaced again
                                // below when a Radact exists for the act.
                                radiationHypothequaire.CodeSages = immeuble.VolumeCollection.GetCodeSages();
                                foreach (EffetRelatifType effetRelatif in immeuble.Effet_relatifCollection)
                                    // Mise à jour du code sages de dépôt de l'effet relatif
                                    effetRelatif.Code_ch_depot = radiationHypothequaire.CodeSages;

                                radiationHypothequaire.Formalite.ImmeubleGreveCollection.Add(immeuble);
                            }
                        }
                    }
                }
            }
            else
            {
                // Same conversion as the fallback branch: each building's effets relatifs receive
                // that building's own SAGES code as their deposit code.
                foreach (Bien bien in Immeubles)
                {
                    ImmeubleTypeCollection immeubles =
                        WinnotDataImporter.BienToImmeubles(bien, WinnotDataImporter.ImportType.Radiation);

                    foreach (ImmeubleType immeuble in immeubles)
                    {
                        radiationHypothequaire.CodeSages = immeuble.VolumeCollection.GetCodeSages();
                        foreach (EffetRelatifType effetRelatif in immeuble.Effet_relatifCollection)
                            // Mise à jour du code sages de dépôt de l'effet relatif
                            effetRelatif.Code_ch_depot = radiationHypothequaire.CodeSages;

                        radiationHypothequaire.Formalite.ImmeubleGreveCollection.Add(immeuble);
                    }
                }
            }
            #endregion

            #region Récupération des informations de la sûretés à radier
            radiationHypothequaire.Formalite.Redacteur.Nom = GetNomNotaire();
            radiationHypothequaire.Depot.DateActe = GetDateActe();
            // This initial inscription date is provisional. A type 2 reference replaces it further
            // down, and a parsable answer to the "Date inscription" question replaces both.
            radiationHypothequaire.Depot.DateInscriptionInitiale = GetDateInscriptionInitial();

            // Without a Radact, CodeSages keeps the code from the buildings and no reference to
            // the original inscription is built.
            Radact radact = Radact.GetRadactFromActNum(_actnum);
            if (radact != null)
            {
                // The office code entered for the original inscription takes priority; the
                // Radact's ChCode is used only when that answer is null or empty.
                string ch = GetCHInscriptionInitial();
                if (!String.IsNullOrEmpty(ch))
                    radiationHypothequaire.CodeSages = ch;
                else
                    radiationHypothequaire.CodeSages = radact.ChCode;

                // Only one of ReferenceFormaliteType1 and ReferenceFormaliteType2 is created, and
                // Type1 records which one it is.
                if (radact.IsType1)
                {
                    radiationHypothequaire.Type1 = true;
                    radiationHypothequaire.Formalite.InscriptionInitiale.
                        ReferenceInscriptionInitiale.ReferenceFormaliteType1 =
                        new RefType1DateType();

                    RefType1DateType refType = radiationHypothequaire.
                        Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1;

                    refType.Annee = GetRadT1Annee();
                    // The letter is read as a description string and mapped to the enum member
                    // carrying that description; the result is then cast to
                    // Enum_Lettre_Enliassement.
                    refType.Lettre_enliassement =
                        (Enum_Lettre_Enliassement)
                        EnumTools.GetEnumFromDescription(typeof(Enum_Lettre_Enliassement),
                                                                   GetRadT1Lettre());
                    refType.Numero_enliassement = GetRadT1Numero();
                }
                else
                {
                    radiationHypothequaire.Type1 = false;
                    radiationHypothequaire.Formalite.InscriptionInitiale.
                        ReferenceInscriptionInitiale.ReferenceFormaliteType2 =
                        new RefType2Type();

                    RefType2Type refType = radiationHypothequaire.
                        Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2;

                    refType.Date = GetRadT2Date();
                    refType.Volume = GetRadT2Volume();
                    refType.Numero = GetRadT2Numero();

                    // For a type 2 reference, the reference date also becomes the initial
                    // inscription date. This replaces the value set before the Radact lookup.
                    radiationHypothequaire.Depot.DateInscriptionInitiale = GetRadT2Date();
                }
            }

            // This override comes last. An empty or unparsable answer keeps the earlier date; a
            // parsable one replaces it whatever the reference type.
            string date = FindQuestion("Date inscription");
            if (!String.IsNullOrEmpty(date))
            {
                DateTime dateResult;
                if (DateTime.TryParse(date, out dateResult))
                    radiationHypothequaire.Depot.DateInscriptionInitiale = dateResult;
            }

            #region Modification tu type de dépôt
            // The default nature is Mainlevee, and either clause 0065 or clause 0121 switches it
            // to PreciserPortee.
            radiationHypothequaire.Depot.NatureFormalite = NatureFormaliteRadiationSimplifiee.Mainlevee;

            if (ClauseExists("0065") || ClauseExists("0121"))
                radiationHypothequaire.Depot.NatureFormalite = NatureFormaliteRadiationSimplifiee.PreciserPortee;
            #endregion

            // A partial amount of zero means there is no partial release, so the full amount is
            // used. For example, partial 0 and full 150000 give an Assiette of 150000.
            decimal montantInscription = GetMontantInsciptionPartielle();
            if (montantInscription == 0)
                montantInscription = GetMontantInsciption();

            radiationHypothequaire.CoutRadiation.Assiette = (double)montantInscription;

            // Rights are computed for the "MLV" code at the act date. The Assiette computed just
            // above does not feed this call.
            radiationHypothequaire.Formalite.Droits2008 = Ralbenex.WinNotaires.Teleactes.Common.TeleactesCommon.GetDroitstFromBibleActNum2008(
                    _actnum, xmlDatamap, "MLV", radiationHypothequaire.Depot.DateActe);

            // The taxable base is forced to the Assiette only when exactly one rights line comes
            // back. With several lines, their bases stay as returned.
            if (radiationHypothequaire.Formalite.Droits2008.Count == 1)
                radiationHypothequaire.Formalite.Droits2008[0].Basetaxable = (decimal)radiationHypothequaire.CoutRadiation.Assiette;
            #endregion

            return radiationHypothequaire;
        }

        /// <summary>
        /// Méthode d'import de plusieurs sûretés radiées
        /// </summary>
        public Radiations.RadiationHypothequaireSimple ImportRadiationSimpleMulti(string xmlDataMap, CodeSages chDepot, string ChPrincipaleFromActe)
        {
            // Produces one release holding one SuretesRadiees entry per selected Radact. Each
            // entry carries its own original reference, buildings, rights and base.
            Radiations.RadiationHypothequaireSimple radiationHypothequaire = new Radiations.RadiationHypothequaireSimple();

            #region Récupération des informations de la sûretés à radier
            radiationHypothequaire.Formalite.Redacteur.Nom = GetNomNotaire();
            radiationHypothequaire.Depot.DateActe = GetDateActe();

            // Counts the sureties that actually received buildings, giving them the letters A, B,
            // C and so on. A surety without buildings does not use up a letter.
            int counter = 0;

            if (SuretesRadiees != null && SuretesRadiees.Count > 0)
            {
                List<Radact> listOfRadiations;

                // With a deposit code, only Radact entries whose ChCode normalizes through
                // CodeSages.GetSages to that code are kept. Without one, every surety is
                // processed.
                if (chDepot != null && !String.IsNullOrEmpty(chDepot?.Code))
                    listOfRadiations = SuretesRadiees.Where(c => CodeSages.GetSages(c?.ChCode).Code == chDepot?.Code).ToList();
                else
                    listOfRadiations = SuretesRadiees;

                foreach (var radact in listOfRadiations)
                {
                    // Buildings are gathered from every entry in the filtered list that has the
                    // same Numero as this one. Entries sharing a Numero therefore each receive the
                    // combined set.
                    List<Bien> biens = listOfRadiations.Where(d => d.Numero == radact.Numero).SelectMany(s => ImmeublesGrevesRad.GetImmeublesGreves(s)).ToList();

                    var suretesRadiees = new Ralbenex.WinNotaires.Teleactes.Common.Radiations.SuretesRadiees();
                    if (radact.IsType1)
                    {
                        suretesRadiees.Type1 = true;
                        suretesRadiees.InscriptionInitiale.
                            ReferenceInscriptionInitiale.ReferenceFormaliteType1 =
                            new RefType1DateType();

                        var refType = suretesRadiees.
                            InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1;

                        refType.Annee = radact.Type1Annee;
                        refType.Lettre_enliassement =
                            (Enum_Lettre_Enliassement)
                            EnumTools.GetEnumFromDescription(typeof(Enum_Lettre_Enliassement),
                                                                       radact.Type1Lettre);
                        refType.Numero_enliassement = radact.Type1Numero;
                        refType.CodeSages = radact.ChCode;

                        suretesRadiees.InscriptionInitiale.DateInscription = radact.ChDate;
                    }
                    else
                    {
                        suretesRadiees.Type1 = false;
                        suretesRadiees.InscriptionInitiale.
                            ReferenceInscriptionInitiale.ReferenceFormaliteType2 =
                            new RefType2Type();

                        var refType = suretesRadiees.
                            InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2;

                        refType.Date = radact.Type2Date;
                        refType.Volume = radact.Type2Volume;
                        refType.Numero = radact.Type2Numero;
                        refType.CodeSages = radact.ChCode;

                        suretesRadiees.InscriptionInitiale.DateInscription = radact.Type2Date;
                    }

                    // The formality type is converted through its integer value, so both enums
                    // must share the same numbering.
                    suretesRadiees.FormaliteRadiatType = (Ralbenex.WinNotaires.Teleactes.Common.Radiations.TypeFormaliteRadiat)((int)radact.TypeFormalite);

                    if (biens != null && biens.Count > 0)
                    {
                        // Builds the letter from the counter by offset from 'A': 0 gives 'A', 1
                        // gives 'B'.
                        char identity = (char)((int)'A' + counter);

                        counter++;

                        foreach (Bien bien in biens)
                        {
                            ImmeubleTypeCollection immeubles =
                                WinnotDataImporter.BienToImmeubles(bien, WinnotDataImporter.ImportType.Radiation);

                            List<ImmeubleType> immeublesDepot;

                            // With a deposit code, only buildings whose volumes report that code
                            // as active are kept for this filing.
                            if (chDepot != null && !String.IsNullOrEmpty(chDepot?.Code))
                                immeublesDepot = immeubles.Where(i => i.VolumeCollection.GetCodeSagesActif() == chDepot.Code).ToList();
                            else
                                immeublesDepot = immeubles.ToList();

                            // The filtered list is moved into a fresh ImmeubleTypeCollection
                            // before the buildings are stamped and added to the surety.
                            var collImmeuble = new ImmeubleTypeCollection();

                            foreach (var immeuble in immeublesDepot)
                                collImmeuble.Add(immeuble);

                            foreach (ImmeubleType immeuble in collImmeuble)
                            {
                                // This per-building code is used only as the effets relatifs'
                                // deposit code and to normalize the release's CodeSages. After the
                                // loop it is replaced by the Radact's ChCode.
                                suretesRadiees.InscriptionInitiale.CodeSages =
                                    immeuble.VolumeCollection.GetCodeSages();
                                if (!String.IsNullOrEmpty(suretesRadiees.InscriptionInitiale.CodeSages))
                                    radiationHypothequaire.CodeSages =
                                        CodeSages.GetSages(suretesRadiees.InscriptionInitiale.CodeSages).Code;

                                foreach (EffetRelatifType effetRelatif in immeuble.Effet_relatifCollection)
                                {
                                    // Mise à jour du code sages de dépôt de l'effet relatif
                                    effetRelatif.Code_ch_depot =
                                        suretesRadiees.InscriptionInitiale.CodeSages;
                                }

                                // A TA identifier containing 'E' has every 'E' replaced by the
                                // surety letter, so "12E" becomes "12A". Otherwise the identifier
                                // keeps its first nine characters plus the letter: "123456789012"
                                // becomes "123456789A".
                                if (immeuble.IdentifiantTa.Contains('E'))
                                    immeuble.IdentifiantTa = immeuble.IdentifiantTa.Replace('E', identity);
                                else
                                    immeuble.IdentifiantTa = immeuble.IdentifiantTa.Substring(0, Math.Min(immeuble.IdentifiantTa.Length, 9)) + identity.ToString();

                                suretesRadiees.ImmeubleGreveCollection.Add(immeuble);
                            }
                        }
                    }

                    // Secondary-office rights apply when a principal office is given and the
                    // deposit code differs from it. A null chDepot also counts as different,
                    // because its code compares as null.
                    if (!String.IsNullOrEmpty(ChPrincipaleFromActe) && (chDepot?.Code != ChPrincipaleFromActe))
                        suretesRadiees.Droits2008 = Ralbenex.WinNotaires.Teleactes.Common.TeleactesCommon.GetDroitsForBureauSecondaire2008(
                            _actnum, xmlDataMap, "MLV", 0, suretesRadiees.ImmeubleGreveCollection, radiationHypothequaire.Depot.DateActe);
                    else
                        suretesRadiees.Droits2008 = Ralbenex.WinNotaires.Teleactes.Common.TeleactesCommon.GetDroitstFromBibleActNum2008(
                            _actnum, xmlDataMap, "MLV", 0, suretesRadiees.ImmeubleGreveCollection, radiationHypothequaire.Depot.DateActe);

                    // With exactly one rights line, the taxable base is the partial amount for a
                    // partial release and the full inscription amount otherwise.
                    if (suretesRadiees.Droits2008.Count == 1)
                        suretesRadiees.Droits2008[0].Basetaxable = radact.IsPartielle ? radact.MontantPartielle : radact.MontantInscription;

                    // The Assiette is set only when TypeFormalite equals zero; for other formality
                    // types it keeps its initial value.
                    if (radact.TypeFormalite == 0)
                        suretesRadiees.CoutRadiation.Assiette = radact.IsPartielle ? (double)radact.MontantPartielle : (double)radact.MontantInscription;

                    // The surety's final office code is always its Radact's ChCode, overriding
                    // whatever the building loop set.
                    suretesRadiees.InscriptionInitiale.CodeSages = radact.ChCode;

                    // The release's CodeSages ends up as the normalized code of the last Radact
                    // with a non-empty ChCode, unless a later building sets it again.
                    if (!String.IsNullOrEmpty(radact.ChCode))
                        radiationHypothequaire.CodeSages = CodeSages.GetSages(radact.ChCode).Code;

                    radiationHypothequaire.Formalite.SureteRadiees.Add(suretesRadiees);
                }
            }

            #region Modification du type de dépôt
            // Same rule as the simple release: Mainlevee, or PreciserPortee when clause 0065 or
            // 0121 exists.
            radiationHypothequaire.Depot.NatureFormalite = NatureFormaliteRadiationSimplifiee.Mainlevee;

            if (ClauseExists("0065") || ClauseExists("0121"))
                radiationHypothequaire.Depot.NatureFormalite = NatureFormaliteRadiationSimplifiee.PreciserPortee;
            #endregion
            #endregion

            return radiationHypothequaire;
        }

        /// <summary>
        /// Builds a capital gains declaration for one sold property and its parties. The property
        /// is biennum, or the first sold property when biennum is zero or less. The sellers can be
        /// restricted by idCedant; every buyer is added.
        /// </summary>
        public PlusValues.PlusValuesImmo ImportPlusValue(decimal biennum, List<decimal> idCedant)
        {
            PlusValues.PlusValuesImmo plusValues = new PlusValues.PlusValuesImmo
            {
                PrixDeVente = GetPrixVente()
            };

            #region Informations générales
            plusValues.Formulaire2048.RedacteurActe.Nom = GetNomNotaire();
            // Both declaration dates start from the act date. The default-value checks below fill
            // in any date the act did not provide.
            plusValues.Formulaire2048.Liquidation.DateDeclaration = GetDateActe();
            plusValues.Formulaire2048.Liquidation.DateSignatureDeclaration = GetDateActe();

            if (plusValues.Formulaire2048.Liquidation.DateDeclaration == default(DateTime))
                plusValues.Formulaire2048.Liquidation.DateDeclaration = DateTime.Now;

            // When the transfer date is still the default value, it falls back to
            // DateDeclarationDefaultNow, as does the signature date below.
            if (plusValues.Formulaire2048.Cession.TransfertPropriete.Date == default(DateTime))
                plusValues.Formulaire2048.Cession.TransfertPropriete.Date = plusValues.Formulaire2048.Liquidation.DateDeclarationDefaultNow;

            if (plusValues.Formulaire2048.Liquidation.DateSignatureDeclaration == default(DateTime))
                plusValues.Formulaire2048.Liquidation.DateSignatureDeclaration = plusValues.Formulaire2048.Liquidation.DateDeclarationDefaultNow;

            // When the answer parses as a decimal it sets PrixAcquisition, even though the
            // question is about the value of the sold property; otherwise PrixAcquisition is left
            // unchanged.
            string value = FindQuestion("Plus-value : Valeur du bien vendu");
            if (!String.IsNullOrEmpty(value))
            {
                decimal val;
                if (decimal.TryParse(value, out val))
                    plusValues.PrixAcquisition = val;
            }
            #endregion

            #region Informations sur le bien vendu
            foreach (Bien bien in Immeubles)
            {
                // Only properties sold in this act are considered. The first one matching biennum,
                // or the first sold one when biennum is zero or less, becomes BienCede; if none
                // matches, BienCede is not set.
                if (!BiensActe.IsBienVenduActe(bien.Id, ActeNum))
                    continue;
                if (bien.Id == biennum || biennum <= 0)
                {
                    plusValues.Formulaire2048.BienCede =
                        WinnotDataImporter.Desaact2DesignationBien(bien, WinnotDataImporter.ImportType.PlusValue);
                    break;
                }
            }
            #endregion

            #region Informations sur les cedants
            foreach (Client client in Vendeurs)
            {
                // A null or empty idCedant keeps every seller; otherwise only clients whose Num is
                // listed are kept.
                if (idCedant != null && idCedant.Count > 0)
                    if (!idCedant.Contains(client.Num))
                        continue;

                // A client that is neither a natural nor a legal person is skipped. The trimmed
                // client number is used as the party identifier.
                if (client.IsPP())
                    plusValues.AjouterCedant(WinnotDataImporter.Client2PersonnePhysique(client, client.Num.ToString().Trim()));
                else if (client.IsPM())
                    plusValues.AjouterCedant(WinnotDataImporter.Client2PersonneMorale(client, client.Num.ToString().Trim()));
            }
            #endregion

            #region Informations sur les cessionnaires
            foreach (Client client in Acquereurs)
            {
                if (client.IsPP())
                    plusValues.AjouterAcquereur(WinnotDataImporter.Client2PersonnePhysique(client, client.Num.ToString().Trim()));
                else if (client.IsPM())
                    plusValues.AjouterAcquereur(WinnotDataImporter.Client2PersonneMorale(client, client.Num.ToString().Trim()));
            }
            #endregion

            return plusValues;
        }

        /// <summary>
        /// Méthode d'import finale
        /// </summary>
        public Inscriptions.InscriptionHypothecaire ImportInscription(ref bool bDomicileEluTrt)
        {
            // Requires at least one loan and one guarantee; only the first of each is used. The
            // ref flag is set to true when the parties' residence is chosen as elected domicile
            // and is left untouched otherwise.
            Inscriptions.InscriptionHypothecaire inscription = new Inscriptions.InscriptionHypothecaire();

            #region Valeur par défaut
            inscription.Version = EnumTools.GetDescription(VersionProjet.Version2009);
            inscription.Depot.DateActe = GetDateActe();
            inscription.Formalite.Redacteur.Nom = GetNomNotaire();
            #endregion

            #region Récupération des informations d'un prêt
            // When no loans are loaded, they are fetched from the act's Creances and added to the
            // shared Prets list, so later calls see them.
            if (Prets.Count == 0)
            {
                Creances creances = Creances.FromActNum(_actnum);
                if ((creances != null) && (creances.Count > 0))
                {
                    foreach (Creance c in creances)
                        Prets.Add(c);
                }
            }

            Creance pret = Prets[0];
            #endregion

            #region Récupération des informations de la garantie
            // Without a guarantee, extraction fails with ApplicationException before any parties
            // are added.
            if (Garanties.Count == 0)
                throw new ApplicationException(
                    "Il y a eu un problème lors de l'extraction des données de la garantie");

            Garantie garantie = Garanties[0];
            #endregion

            #region Informations de création de la formalité

            //Type de la garantie
            UpdateNatureFormalite(inscription, garantie);

            //Données de création de la garantie et de la créance
            UpdateCreanceGarantieFromGarantie(inscription, garantie);
            UpdateCreanceGarantieFromCreance(inscription, pret);

            #region Domiciles élus
            // The study clause takes priority over the residence clause. With neither clause, the
            // elected domicile is an empty string.
            if (ClauseExists(ClausesDomicileEluEnLEtude))
            {
                inscription.Depot.DomicileElu = TexteDomicileEluEnLEtude;
            }
            else
            {
                if (ClauseExists(ClausesDomicileEluEnLeurDemeure))
                {
                    bDomicileEluTrt = true;
                    inscription.Depot.DomicileElu = TexteDomicileEluEnLeurDemeure;
                }
                else
                    inscription.Depot.DomicileElu = string.Empty;
            }
            #endregion

            //Données du Bien
            List<Bien> immeubles = new List<Bien>();

            // Keeps, in Immeubles order, only the buildings the guarantee encumbers. AddBiens
            // converts them and returns the office code stored on the inscription.
            foreach (Bien b in Immeubles)
            {
                if (garantie.ImmeublesGreves.Contains(b))
                    immeubles.Add(b);
            }

            inscription.CodeSages = AddBiens(immeubles, inscription.Formalite.ImmeubleGreveCollection, WinnotDataImporter.ImportType.Inscription);

            //Informations sur le débiteur du créancier
            pret.Debiteurs = Debiteurs.GetDebiteurs(pret.Num);

            AddClients(
                (from Client debiteur in pret.Debiteurs
                 select debiteur),
                inscription.Formalite.Debiteurs,
                QualiteInterventionInscription.Debiteur,
                true);

            // For BailDAOS and CreanceCarlhian guarantees the sellers are the creditors; for every
            // other type the lenders are.
            if (garantie.Type == TypeGarantiesTeleactes.BailDAOS || garantie.Type == TypeGarantiesTeleactes.CreanceCarlhian)
                //Client d'un bail emphytéotique ou d'un baial à construction, c'est un créancier, pas une caution
                AddClients(Vendeurs, inscription.Formalite.Creanciers, QualiteInterventionInscription.C);
            else
                //Pour des prêts on inscrit le prêteur
                AddClients(Preteurs, inscription.Formalite.Creanciers, QualiteInterventionInscription.C);


            //A partir des informations précédentes, on calcul le disposant et le bénéficiaire
            inscription.Depot.Personnes.Disposant =
                Ralbenex.WinNotaires.Teleactes.Common.TeleactesCommon.GetDisposantBeneficiaire<PartiesInscription>(inscription.Formalite.Creanciers);
            // The beneficiary is derived from the debtors, as the disposant is from the creditors.
            // Both are computed before the guarantors are appended as debtors, so guarantors do
            // not affect them.
            inscription.Depot.Personnes.Beneficiaire =
                Ralbenex.WinNotaires.Teleactes.Common.TeleactesCommon.GetDisposantBeneficiaire<PartiesInscription>(inscription.Formalite.Debiteurs);

            // Defaults are filled after the disposant and beneficiary are set, so they apply on
            // top of the derived parties.
            inscription.Depot.Personnes.FillDefaultValues();


            //Informations sur la caution de garantie
            AddClients(
                (from Client debiteur in Garanties[0].Cautions
                 select debiteur),
                inscription.Formalite.Debiteurs,
                QualiteInterventionInscription.Caution, true);

            #endregion
            return inscription;
        }

        /// <summary>
        /// Met à jour les informations de créance et de garantie à partir d'une créance
        /// </summary>
        public static void UpdateCreanceGarantieFromCreance(Inscriptions.InscriptionHypothecaire inscription, Creance p)
        {
            // Copies the interest rate, the extreme due date and the last instalment date from the
            // loan onto the guarantee block.
            inscription.Formalite.CreanceGarantie.TauxInteret = p.Taux;
            inscription.Formalite.CreanceGarantie.DateExigibilite = p.DateExigibiliteExtreme;
            inscription.Formalite.CreanceGarantie.DateDerniereEcheance = p.DerniereEcheance;
        }

        /// <summary>
        /// Met à jour les informations de créance et de garantie à partir d'une garantie
        /// </summary>
        public static void UpdateCreanceGarantieFromGarantie(Inscriptions.InscriptionHypothecaire inscription, Garantie garantie)
        {
            // Copies the surety name and the loan, accessory and rechargeable amounts; the
            // guarantee's inscription date becomes the filing's effective date.
            inscription.Formalite.CreanceGarantie.NomSurete = garantie.TypeGarantie;
            inscription.Formalite.CreanceGarantie.MontantPret = garantie.Montant;
            inscription.Formalite.CreanceGarantie.MontantAccessoires = garantie.MontantAccessoires;
            inscription.Formalite.CreanceGarantie.MontantSommeRechargeable = garantie.MontantRechargeable;

            inscription.Depot.DateEffet = garantie.DateInscription;
        }

        /// <summary>
        /// PRPD, PVEN and HCON map to the same filing nature; BailDAOS and CreanceCarlhian both map
        /// to PRIV; every other guarantee type maps to HCOR.
        /// </summary>
        public static void UpdateNatureFormalite(Inscription inscription, Garantie garantie)
        {
            switch (garantie.Type)
            {
                case TypeGarantiesTeleactes.PRPD:
                    inscription.Depot.NatureFormalite = NatureFormaliteInscription.PRPD;
                    break;

                case TypeGarantiesTeleactes.PVEN:
                    inscription.Depot.NatureFormalite = NatureFormaliteInscription.PVEN;
                    break;

                case TypeGarantiesTeleactes.HCON:
                    inscription.Depot.NatureFormalite = NatureFormaliteInscription.HCON;
                    break;

                case TypeGarantiesTeleactes.BailDAOS:
                case TypeGarantiesTeleactes.CreanceCarlhian:
                    inscription.Depot.NatureFormalite = NatureFormaliteInscription.PRIV;
                    break;

                default:
                    inscription.Depot.NatureFormalite = NatureFormaliteInscription.HCOR;
                    break;
            }

        }

        /// <summary>
        /// Méthode d'import des informations de la rectification de bordereau de inscription
        /// </summary>
        public Inscriptions.InscriptionHypothecaire ImportBorr(RegulElement regulElement)
        {
            // Builds a rectification from the regularization element: its office code, effective
            // date, buildings and parties. The act date comes from the rectification date.
            var inscription = new Inscriptions.InscriptionHypothecaire()
            {
                Version = EnumTools.GetDescription(VersionProjet.Version2009),
                Depot = { DateActe = GetDateRectif() },
                TypeInscription = TypeInscript.Inscription,
                ReguLElement = regulElement
            };

            #region Informations pour le rédacteur
            inscription.Formalite.Redacteur.Nom = GetNomNotaire();
            #endregion

            inscription.CodeSages = regulElement.InfoInscript.CodeSages;
            inscription.Depot.DateEffet = regulElement.InfoInscript.DateEffet;

            // Buildings, debtors and creditors are taken through Clone() from the element's fields
            // to modify, so the collections on the inscription are not the element's own
            // collections.
            inscription.Formalite.ImmeubleGreveCollection = regulElement.ElementsAModifierInscript.Biens.Clone();
            inscription.Formalite.Debiteurs = regulElement.ElementsAModifierInscript.Debiteurs.Clone();
            inscription.Formalite.Creanciers = regulElement.ElementsAModifierInscript.Creanciers.Clone();

            // A rectification without a date falls back to the act's date, and keeps the default
            // value when the act cannot be found.
            if (inscription.Depot.DateActe == default(DateTime))
            {
                Acte acte = Acte.GetActe(ActeNum);
                if (acte != null)
                    inscription.Depot.DateActe = acte.Dats;
            }

            // Every creditor identifier of the base inscription is added to every building's
            // VendeurCollection: three buildings and two creditors give two entries on each of the
            // three buildings.
            foreach (ImmeubleType ima in inscription.Formalite.ImmeubleGreveCollection)
            {
                foreach (var creanciers in inscription.ReguLElement.InscriptBase.Formalite.Creanciers)
                    ima.VendeurCollection.Add(creanciers.Identifiant);
            }

            return inscription;
        }
    }
}
