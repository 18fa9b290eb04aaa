#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Ralbenex.WinNotaires.Teleactes.Business.Depots;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Business.Radiations;
using Ralbenex.WinNotaires.Teleactes.Business.Properties;
using Ralbenex.WinNotaires.Teleactes.Business.Requisition;
using Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.Common;
using Ralbenex.WinNotaires.Business.BaseJuridique;
using Clause = Ralbenex.WinNotaires.Business.BaseJuridique.Clause;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.Servitudes;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.AutresOperationsPublies;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.Teleactes;

#endregion

namespace Ralbenex.WinNotaires.Teleactes.Business
{
    public static class TeleactesBusiness
    {
        #region common
        public static string XsltCauseRejetRefus(decimal numeroDocument, SuiviTypeFormalite typeFormalite,
                                                 string typeRefus)
        {
            // An unknown formality type, or a document that cannot be loaded, yields an empty XML
            // string, which is still passed to the transform.
            string xmlRejetRefus = XmlCauseRejetRefus(numeroDocument, typeFormalite, typeRefus);
            return TransformXsltRejetRefus(xmlRejetRefus);
        }
        
        private static string XmlCauseRejetRefus(decimal numeroDocument, SuiviTypeFormalite typeFormalite, string typeRefus)
        {
            string xmlRejetRefus;
            switch (typeFormalite)
            {
                case SuiviTypeFormalite.Depot:
                    xmlRejetRefus = XmlCauseRejetRefusDepot(numeroDocument, typeRefus);
                    break;
                case SuiviTypeFormalite.Insciption:
                    xmlRejetRefus = XmlCauseRejetRefusInscripion(numeroDocument, typeRefus);
                    break;
                case SuiviTypeFormalite.Radiation:
                    xmlRejetRefus = XmlCauseRejetRefusRadiation(numeroDocument, typeRefus);
                    break;
                default:
                    xmlRejetRefus = string.Empty;
                    break;
            }

            return xmlRejetRefus;
        }
        #endregion

        #region sous fonction de XsltCauseRejetRefus
        /// <summary>
        /// Récupère le xml de cause de rejet refus avant la transformation
        /// </summary>
        /// <param name="numeroDocument"></param>
        /// <param name="typeRefus"></param>
        /// <returns></returns>
        private static string XmlCauseRejetRefusDepot(decimal numeroDocument,  string typeRefus)
        {
            Depot depot = Depot.GetDepotFromDocNum(numeroDocument);

            if (depot == null)
                return string.Empty;

            Depots.DepotActeVente acte = DepotActeVente.LoadFromDepot(depot);
            if (acte == null)
                return string.Empty;

            return XmlCauseRejetRefusBase(numeroDocument, depot.Error, depot.NumeroDossier, depot.Titre, GetPartiesDepot(acte), typeRefus);
        }

        private static string XmlCauseRejetRefusRadiation(decimal numeroDocument,  string typeRefus)
        {
            Radiat radiation = Radiat.GetRadiatFromDocNum(numeroDocument);
            if (radiation == null)
                return string.Empty;
            //La radiation simplifiée avec une structure différente
            if (radiation.RadiationSimplifiee)
            {
                // A simplified cancellation has no party list, so the report gets an empty parties
                // field.
                RadiationHypothequaireSimple radiat = RadiationHypothequaireSimple.LoadFromRadiat(radiation);
                if (radiat == null)
                    return string.Empty;

                return XmlCauseRejetRefusBase(numeroDocument, radiation.Error, radiation.NumeroDossier, radiation.Titre, string.Empty, typeRefus);
            }
            else
            {
                RadiationHypothequaire radiat = RadiationHypothequaire.LoadFromRadiat(radiation);
                if (radiat == null)
                    return string.Empty;

                return XmlCauseRejetRefusBase(numeroDocument, radiation.Error, radiation.NumeroDossier, radiation.Titre, GetPartiesRadiation(radiat), typeRefus);
            }
        }

        private static string XmlCauseRejetRefusInscripion(decimal numeroDocument,  string typeRefus)
        {
            Inscript inscription = Inscript.GetInscriptFromDocNum(numeroDocument);
            if (inscription == null)
                return string.Empty;

            InscriptionHypothecaire inscript = InscriptionHypothecaire.LoadFromInscript(inscription);
            if (inscript == null)
                return string.Empty;

            return XmlCauseRejetRefusBase(numeroDocument, inscription.Error, inscription.NumeroDossier, inscription.Titre, GetPartiesInscript(inscript), typeRefus);
        }

        private static string XmlCauseRejetRefusBase(decimal numeroDocument, string rejetRefus, decimal numDossier, string titre, string parties, string typeRefus)
        {
            // The element names are read by the editRejetRefus stylesheet, so they must not be
            // renamed independently.
            XDocument xml = new XDocument(
                new XElement("root"
                    , new XElement("NodeRR"
                        , new XElement("NomDossier", ZalsaRen.WinNotaires.Business.Dossier.NomDossier(numDossier))
                        , new XElement("Nom", titre)
                        , new XElement("NumeroDocument", numeroDocument)
                        , new XElement("Parties", parties)
                        , new XElement("RejetRefus", rejetRefus)
                        , new XElement("TypeRefus", typeRefus))));

            return xml.ToString();
        }

        public static string GetPartiesDepot(DepotActeVente depot)
        {
            // Each name ends with a comma, including the last one. Sellers are listed before
            // buyers, and an empty result means no parties.
            string partiesDepot = string.Empty;
            if (depot.Vendeurs != null && depot.Vendeurs.Count > 0)
            {
                foreach (PartiesActe p in depot.Vendeurs)
                    partiesDepot += string.Format("{0} {1},", p.GetNom(), p.GetPrenom());
            }

            if (depot.Acquereurs != null && depot.Acquereurs.Count > 0)
            {
                foreach (PartiesActe p in depot.Acquereurs)
                    partiesDepot += string.Format("{0} {1},", p.GetNom(), p.GetPrenom());
            }

            return partiesDepot;
        }

        public static string GetPartiesInscript(InscriptionHypothecaire inscript)
        {
            string partiesInscript = string.Empty;
            // Creditors are listed before debtors, each followed by a comma.
            if (inscript.Formalite.Creanciers != null)
            {
                foreach (PartiesInscription p in inscript.Formalite.Creanciers)
                    partiesInscript += string.Format("{0} {1},", p.GetNom(), p.GetPrenom());
            }

            if (inscript.Formalite.Debiteurs != null)
            {
                foreach (PartiesInscription p in inscript.Formalite.Debiteurs)
                    partiesInscript += string.Format("{0} {1},", p.GetNom(), p.GetPrenom());
            }

            return partiesInscript;
        }

        public static string GetPartiesRadiation(RadiationHypothequaire radiat)
        {
            string partiesRadiat = string.Empty;
            if (radiat.Formalite.Creanciers != null)
            {
                foreach (PartiesInscription p in radiat.Formalite.Creanciers)
                    partiesRadiat += string.Format("{0} {1},", p.GetNom(), p.GetPrenom());
            }

            if (radiat.Formalite.Debiteurs != null)
            {
                foreach (PartiesInscription p in radiat.Formalite.Debiteurs)
                    partiesRadiat += string.Format("{0} {1},", p.GetNom(), p.GetPrenom());
            }

            return partiesRadiat;
        }

        public static string GetPartiesRequis(RequisitionControleur requis)
        {
            string partiesRequis = string.Empty;
            if (requis.Requisition.PersonneCollection != null && requis.Requisition.PersonneCollection.Count > 0)
            {
                foreach (PersonneType p in requis.Requisition.PersonneCollection)
                    partiesRequis += string.Format("{0} {1},", p.GetNom(), p.GetPrenom());
            }

            return partiesRequis;
        }

        /// <summary>
        /// Applique le fichier xslt
        /// </summary>
        /// <param name="xmlRejetRefus"></param>
        /// <returns></returns>
        private static string TransformXsltRejetRefus(string xmlRejetRefus)
        {
            return XsltTransform.TransformXmlWithXslt(xmlRejetRefus, Resources.editRejetRefus, false, false);
        }
        #endregion

        public static string GetActeXmlDatamap(decimal numeroActe)
        {
            Acte acte = Acte.GetActe(numeroActe);
            if (acte == null)
                return string.Empty;

            string fileXMLWord = acte.ExtractWord2003XmlDocument();

            if (string.IsNullOrEmpty(fileXMLWord))
                return string.Empty;

            XmlActeParser acteParser = new XmlActeParser().ParseFile(fileXMLWord);
            return acteParser.XmlDataMap;
        }

        public static List<KeyValuePair<string, object>> LoadCategoriesJuridiques(string ruleset, PersonneMoraleType personne)
        {
            // For the 2009 rulesets, when the person's four-digit category is Aucune, the list is
            // narrowed to the values whose text starts with the two-digit category, plus Aucune.
            // Otherwise, all four-digit categories are returned.
            if (ruleset == "Ruleset2009" || ruleset == "RulesetExoPVI2009" ||
                ruleset == "RulesetAtte2009" || ruleset == "RulesetRegul2009" ||
                ruleset == "RulesetServitude2009" ||
                ruleset == "RulesetSimulation2009")
            {
                if (personne != null && personne.CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.@_)
                    return (EnumTools.GetList(
                                       typeof(CategorieJuridiqueQuatreChiffres))).Where(eCatJur =>
                                                                                        (eCatJur.Value.ToString().StartsWith(personne.CategorieJuridiqueDeuxChiffres.ToString()) ||
                                                                                        (CategorieJuridiqueQuatreChiffres)eCatJur.Value == CategorieJuridiqueQuatreChiffres.@_)).ToList();
                return EnumTools.GetList(typeof(CategorieJuridiqueQuatreChiffres));
            }

            // The 2008 rulesets apply the same filter but also remove the categories listed in
            // NewCategoriesJuridiques2009. Any other ruleset gets the two-digit categories.
            if (ruleset == "Ruleset2008" || ruleset == "Perval2008" ||
                ruleset == "RulesetExoPVI2008")
            {
                if (personne != null && personne.CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.@_)
                    return (EnumTools.GetList(
                                       typeof(CategorieJuridiqueQuatreChiffres))).Where(eCatJur =>
                                                                                        (eCatJur.Value.ToString().StartsWith(personne.CategorieJuridiqueDeuxChiffres.ToString()) ||
                                                                                        (CategorieJuridiqueQuatreChiffres)eCatJur.Value == CategorieJuridiqueQuatreChiffres.@_) && 
                                                                                        !TeleactesCommon.NewCategoriesJuridiques2009.Contains((CategorieJuridiqueQuatreChiffres)eCatJur.Value)).ToList();
                return (EnumTools.GetList(
                                   typeof(CategorieJuridiqueQuatreChiffres))).Where(
                                       eCatJur => !TeleactesCommon.NewCategoriesJuridiques2009.Contains((CategorieJuridiqueQuatreChiffres)eCatJur.Value)).ToList();
            }

            return EnumTools.GetList(typeof(CategorieJuridiqueDeuxChiffres));
        }

        #region Méthodes d'extraction du texte de l'acte
        public static TexteActe ExtractTexteActe(this ZalsaRen.WinNotaires.Business.Acte acte, Action<string> updtateStatusCallback, Action<string> onErrorMessageCallback, bool anonymiserClients)
        {
            if (acte == null)
            {
                onErrorMessageCallback("Vous devez rédiger votre acte au préalable.");
                return null;
            }

            updtateStatusCallback("Extraction de l'acte...");

            // An empty extraction is reported as a missing data map instead of failing later in
            // the parser.
            string fileXmlWord = acte.ExtractWord2003XmlDocument();

            if (string.IsNullOrEmpty(fileXmlWord))
            {
                onErrorMessageCallback("L'acte ne contient pas de plan de données.\r\nVérifiez l'installation de MSWAppBar.dll.");
                return null;
            }

            return XmlActeParser.GetTexteActe(fileXmlWord, new XmlActeParser() { FiltrerClients = anonymiserClients });
        }
        #endregion

        /// <summary>
        /// Détermine si l'acte contient une clause 1569 dont le libellé est:
        /// "Prix ou indemnité sujet à la division des actes" dont le N° est 0630.
        /// </summary>
        /// <param name="descActe">La description de l'acte</param>
        /// <returns>True si une clause division D.A est trouvée. False sinon.</returns>
        public static bool HasClauseDivisionDA(string descActe)
        {
            if (string.IsNullOrEmpty(descActe))
                return false;
            
            // The result is true if the deed text contains either the study clause numbers linked
            // to 0630 in the VTE bible, or 0630 itself. A null or empty description is false
            // before any lookup.
            bool hasClauseDivisionDA = false;

            Clauses clausesDivisionDA = Clauses.GetClausesEtudeFromClauseWinNot("VTE", clauseDivisionDA.FirstOrDefault());
            if (clausesDivisionDA != null && clausesDivisionDA.Any())
                foreach (Clause clauseEtude in clausesDivisionDA)
                    hasClauseDivisionDA = hasClauseDivisionDA ||
                                          clauseDivisionDA.Any(
                                              clause =>
                                              descActe.Contains(String.Format("clause id=\"{0}\"", clauseEtude.Num)));
            hasClauseDivisionDA = hasClauseDivisionDA ||
                                  clauseDivisionDA.Any(
                                      clause =>
                                      descActe.Contains(String.Format("clause id=\"{0}\"", clause)));


            return hasClauseDivisionDA;
        }

        private static bool IsClause1594FQ(string descActe, string bible)
        {
            List<string> clause1594FQ = clauseVente1594FQ;
            if (bible.EqualsIgnoreCase("VFA"))
                clause1594FQ = clauseVefa1594FQ;

            return clause1594FQ.Any(clause => descActe.Contains(String.Format("clause id=\"{0}\"", clause)));
        }

        private static bool IsClauseHT196(string descActe, string bible)
        {
            List<string> clauseHT196 = clauseVenteHT196;
            // For VFA deeds the rule is inverted: the HT reduction applies unless clause 1255 or
            // 1256 is present. The VTE list is not consulted for VFA.
            if (bible.EqualsIgnoreCase("VFA"))
            {
                if (clauseVefaHT.Any(clause => descActe.Contains(String.Format("clause id=\"{0}\"", clause))))
                    return false;
                return true;
            }

            return clauseHT196.Any(clause => descActe.Contains(String.Format("clause id=\"{0}\"", clause)));
        }

        private static bool IsClauseTVAsurMarge196(string descActe, string bible)
        {
            // Margin VAT only applies outside VFA deeds.
            if (bible.EqualsIgnoreCase("VFA"))
                return false;
            return clauseVenteTVAsurMarge196.Any(clause => descActe.Contains(String.Format("clause id=\"{0}\"", clause)));
        }

        private static bool IsClauseTVAsurMarge055(string descActe, string bible)
        {
            if (bible.EqualsIgnoreCase("VFA"))
                return false;
            return clauseVenteTVAsurMarge055.Any(clause => descActe.Contains(String.Format("clause id=\"{0}\"", clause)));
        }

        private static bool IsClauseHT055(string descActe, string bible)
        {
            // Only VFA deeds can match; for any other bible the list is empty and the result is
            // false.
            List<string> clauseHT055 = new List<string>();
            if (bible.EqualsIgnoreCase("VFA"))
                clauseHT055 = clauseVefaHT055;
            return clauseHT055.Any(clause => descActe.Contains(String.Format("clause id=\"{0}\"", clause)));
        }

        private static bool IsClauseHT070(string descActe, string bible)
        {
            List<string> clauseHT070 = new List<string>();
            if (bible.EqualsIgnoreCase("VFA"))
                clauseHT070 = clauseVefaHT070;
            return clauseHT070.Any(clause => descActe.Contains(String.Format("clause id=\"{0}\"", clause)));
        }

        private static bool IsDroitFixe125(string descActe, string bible)
        {
            List<string> clauseDF125 = clauseVenteDF125;
            if (bible.EqualsIgnoreCase("VFA"))
                clauseDF125 = new List<string>();

            return clauseDF125.Any(clause => descActe.Contains(String.Format("clause id=\"{0}\"", clause)));
        }

        private static bool IsDroitFixe000(string descActe, string bible)
        {
            List<string> clauseDF000 = clauseVenteDF000;
            if (bible.EqualsIgnoreCase("VFA"))
                clauseDF000 = new List<string>();

            return clauseDF000.Any(clause => descActe.Contains(String.Format("clause id=\"{0}\"", clause)));
        }

        /// <summary>
        /// Permet de calculer le coût total d'un dépôt.
        /// </summary>
        /// <param name="depot">Le dépôt dont on veut calculer le coût total.</param>
        /// <returns>Le coût total du dépôt.</returns>
        public static double CalculCoutTotalAuto(DepotActeVente depot)
        {
            // The 2007 rules use the older rights collection and the 0.1 % registrar fee. The 2008
            // rules use Droits2008 with the same 0.1 % fee. Any other version uses the 2008 base
            // and the combined CSI.
            double assietteMutationOnéreuse = 0;
            string numDpt = string.Empty;

            //Récupération des éléments nécessaires au calcul
            if (depot.VersionCH == VersionProjet.Version2007)
            {
                assietteMutationOnéreuse = CalculAssiette(depot.DroitCollection);
                numDpt = GetCodeDepartement(depot.DroitCollection);
                depot.CoutDuDepot.CoutSalaireConservateur = CalculSalaireConservateur(depot.DroitCollection,
                                                                                          depot.NumeroActe);
            }
            else if (depot.VersionCH == VersionProjet.Version2008)
            {
                assietteMutationOnéreuse = CalculAssiette2008(depot.Droits2008, depot.ActeDesc, depot.SufBible, depot.PrixVente.PrixTransaction);
                numDpt = GetCodeDepartement(depot.Droits2008);
                depot.CoutDuDepot.CoutSalaireConservateur = CalculSalaireConservateur2008(depot,
                                                                                          depot.NumeroActe);
            }
            else // VersionProjet.Version2009
            {
                assietteMutationOnéreuse = CalculAssiette2008(depot.Droits2008, depot.ActeDesc, depot.SufBible, depot.PrixVente.PrixTransaction);
                numDpt = GetCodeDepartement(depot.Droits2008);
                depot.CoutDuDepot.CoutSalaireConservateur = CalculCSI(depot);
            }
            depot.CoutDuDepot.CoutProrogation = CalculDesProro(depot.Prorogations);

            // An exempted deposit has its duties set to 0 without computing them. CoutTotalInfo
            // below does not apply this exemption.
            depot.CoutDuDepot.CoutDroits = depot.IsExoCsi?0 : CalculDesDroits(depot, assietteMutationOnéreuse, numDpt, depot.NumeroActe, depot.SufBible, depot.ActeDesc);

            // Recalc must run after every component has been assigned, since Cout is read from it.
            depot.CoutDuDepot.Recalc();
            return depot.CoutDuDepot.Cout;
        }

        public static double CalculDesDroits(decimal actNum)
        {
            var calculDroits = CalculDroitsCollection.FromActNum(actNum);

            // The sum covers every saved calculation for the act, in whatever office.
            return (double)calculDroits.Sum(droit => droit.TotalDroit);
        }
        public static bool IsNewsCalculDroitsForActe(decimal actNum)
        {
            bool nouvelleSauvegarde = true;

            var calcDroits = CalculDroitsCollection.FromActNum(actNum);

            // This returns true only when at least one calculation exists and all of them carry
            // NouvelleSauvegarde.
            if (calcDroits == null || calcDroits.Count == 0)
                nouvelleSauvegarde = false;
            if (calcDroits != null)
                foreach (ICalculDroit cd in calcDroits)
                {
                    if (!cd.NouvelleSauvegarde)
                    {
                        nouvelleSauvegarde = false;
                        break;
                    }
                }

            return nouvelleSauvegarde;
        }

        public static double CalculCoutAbattement(decimal actNum)
        {
            var calculDroits = CalculDroitsCollection.FromActNum(actNum);

            return (double)calculDroits.Sum(droit => droit.Abattaxd);
        }

        public static double CalculTaxeIdf(decimal actNum)
        {
            var calculDroits = CalculDroitsCollection.FromActNum(actNum);

            return (double)calculDroits.Sum(droit => droit.Taxidf);
        }

        /// <summary>
        /// Permet de calculer le coût total du dépôt à des fins d'informatif (et non d'affichage).
        /// </summary>
        /// <param name="depot">Le dépôt dont on cherche à calculer le coût</param>
        /// <returns>Coût total du dépôt</returns>
        public static double CoutTotalInfo(DepotActeVente depot)
        {
            double assietteMutationOnéreuse = 0;
            string numDpt = string.Empty;

            //Récupération des éléments nécessaires au calcul
            if (depot.VersionCH == VersionProjet.Version2007)
            {
                assietteMutationOnéreuse = CalculAssiette(depot.DroitCollection);
                numDpt = GetCodeDepartement(depot.DroitCollection);
            }
            else
            {
                assietteMutationOnéreuse = CalculAssiette2008(depot.Droits2008, depot.ActeDesc, depot.SufBible, depot.PrixVente.PrixTransaction);
                numDpt = GetCodeDepartement(depot.Droits2008);
            }

            double coutProroInfo = CalculDesProro(depot.Prorogations);
            
            double coutDroitsInfo = 0;
            coutDroitsInfo = CalculDesDroits(depot, assietteMutationOnéreuse, numDpt, depot.NumeroActe, depot.SufBible, depot.ActeDesc);

            double csiInfo;
            if (depot.VersionCH == VersionProjet.Version2007)
                csiInfo = CalculSalaireConservateur(depot.DroitCollection, depot.NumeroActe);
            else if (depot.VersionCH == VersionProjet.Version2008)
                csiInfo = CalculSalaireConservateur2008(depot, depot.NumeroActe);
            else csiInfo = CalculCSI(depot);

            return coutProroInfo + coutDroitsInfo + csiInfo;
        }

        /// <summary>
        /// Calcul des droits des autres opérations publiées
        /// </summary>
        /// <param name="actNum"></param>
        /// <returns></returns>
        private static decimal CalculerDroitsAop(decimal actNum)
        {
            AopActCollection aopActCollection = AopActCollection.FromActNum(actNum);
            if (aopActCollection == null || !aopActCollection.Any())
                return decimal.Zero;

            decimal droits = decimal.Zero;
            foreach (AopAct aopAct in aopActCollection)
            {
                // TypeDroit 3 contributes nothing, 1 adds the fixed amount as it stands, and 0 is
                // proportional. Any other value is ignored.
                if (aopAct.TypeDroit == 3)
                {
                    //Hors champ
                }
                else if (aopAct.TypeDroit == 1)
                {
                    //Droit fixe
                    droits += aopAct.DroitFixe;
                }
                else if (aopAct.TypeDroit == 0)
                {
                    //Proportionnel
                    decimal taxeDepartementale = aopAct.BaseTaxable * aopAct.TaxeDepartementale/100;
                    decimal fraisAssiette = taxeDepartementale * aopAct.FraisAssiette/100;
                    // Rounding is to the whole euro because Math.Round on a decimal with no digits
                    // argument rounds to zero decimals, using banker's rounding (midpoint to even)
                    // rather than away from zero.
                    decimal totalAop = Math.Round(taxeDepartementale + fraisAssiette);

                    // A non-zero proportional amount is raised to at least 25, while zero stays
                    // zero. For example, a base of 1,000 at 3.8 % with 2.37 % assessment costs
                    // gives 38 + 0.90 = 38.90, which rounds to 39 and stays 39. A total of 12
                    // would be raised to 25.
                    totalAop = totalAop == 0M ? 0M : Math.Max(25M, totalAop);
                    // The running total is rounded again after each proportional addition. The
                    // fixed amounts added above are not rounded here.
                    droits = Math.Round(droits + totalAop);
                }
            }
            return droits;
        }

        /// <summary>
        /// Order matters: the deposit-type exits come first, then the fixed-duty clauses (only when
        /// duties were not saved in the newer form), then the computed taxes, then the accessory
        /// taxes and published-operation duties. Each is floored at 25 when non-zero, and the
        /// overall result is floored at 25. Any path that reaches the end therefore never returns
        /// less than 25, but the early returns can give 0 or 125.
        /// </summary>
        public static double CalculDesDroits(DepotActeVente depot, double assiette, string codeDepartment, decimal actNum, string bible, string acteDesc)
        {
            //Si le type d'avenant est "rectification simple" ou "simple avertissement", alors le montant des droits est 0 Euro
            if ((depot.TypeDeDepot == TypeDepot.AvenantSansRectification))
                return 0;

            //Si le dépôt a un dépôt mère, le montant des droits est de 0€ ; un acte additionnel sans dépôt mère est à 125€
            if (depot.TypeDeDepot == TypeDepot.ActeAdditionnel || depot.TypeDeDepot == TypeDepot.DepotActe)
            {
                // A deposit or additional deed attached to a parent deposit (NumeroMere > 0) owes
                // no duties of its own. An additional deed without a parent is a flat 125,
                // whatever is in the deed.
                if (depot.NumeroMere > 0)
                    return 0;

                if (depot.TypeDeDepot == TypeDepot.ActeAdditionnel)
                    return 125;
            }

            double totalDroits = 0;

            // Acts whose saved duty calculations are all flagged as the newer save take their
            // total directly from those rows. Otherwise the total is rebuilt here from rates and
            // clauses.
            if (!IsNewsCalculDroitsForActe(depot.NumeroActe))
            {
                //Si c'est une vente et qu'une clause à droit fixe à 125 est présente, 
                //alors on applique un montant max de droits de 125 €
                if (IsDroitFixe125(acteDesc, bible))
                    return 125;

                //Si c'est une vente et qu'une clause à droit fixe à 0 est présente,
                //alors on applique un montant max de droits à 0 €
                if (IsDroitFixe000(acteDesc, bible))
                    return 0;
                
                double taxeDepartementale = CalculTaxeDepartementale(assiette, codeDepartment, actNum, bible,
                                                                     acteDesc);

                double taxeCommunale = CalculTaxeCommunale(assiette, codeDepartment, bible, acteDesc);
                double fraisRecouvrement = CalculFraisRecouvrement(taxeDepartementale, codeDepartment, bible, acteDesc);
                double taxeIdf = CalculTaxeIdf(actNum);
                //Pour un changement simple, les droits calculés ne sont pas repris
                if (!(depot.TypeDeDepot == TypeDepot.ChangementSimple))
                    totalDroits = Math.Round(taxeDepartementale, MidpointRounding.AwayFromZero) +
                                  Math.Round(taxeCommunale, MidpointRounding.AwayFromZero) +
                                  Math.Round(fraisRecouvrement, MidpointRounding.AwayFromZero) +
                                  Math.Round(taxeIdf, MidpointRounding.AwayFromZero);
            }
            else totalDroits = CalculDesDroits(depot.NumeroActe);

            #region Prise en compte des taxes accessoires dans les droits (différentes des 7841 gérées dans la méthode CalculDesDroits et groupées dans les taxes dans les droits)

            //Les taxes accessoires
            var taxesAccessoires = Math.Round(depot.CoutDuDepot.TaxesDroits.Sum(t => t.Taxe));
            // Like the published-operation duties, non-zero accessory taxes count for at least 25.
            // For example, 7.40 rounds to 7 and is raised to 25.
            taxesAccessoires = taxesAccessoires == 0M ? 0M : Math.Max(25M, taxesAccessoires);
            totalDroits = Math.Round(totalDroits + (double)taxesAccessoires);

            //Le montant des droits AOP
            decimal droitsAop = CalculerDroitsAop(actNum);
            droitsAop = droitsAop == 0M ? 0M : Math.Max(25M, droitsAop);
            totalDroits = Math.Round(totalDroits + (double)droitsAop);
            #endregion

            // The floor is applied after the final rounding. A computed 24.5 rounds to 25 and
            // passes; 24.4 rounds to 24 and is raised to 25.
            if (Math.Round(totalDroits, MidpointRounding.AwayFromZero) < 25)
                return 25;
            return Math.Round(totalDroits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The HT checks can compound if a deed matches more than one list. For example, a VFA deed
        /// with clause 1300 and without 1255 or 1256 is divided by both 1.055 and 1.2: 211,000 /
        /// 1.055 = 200,000, then / 1.2 ≈ 166,666.67.
        /// </summary>
        public static double CalculTaxeDepartementale(double assiette, string codeDepartment, decimal actNum, string bible, string acteDesc)
        {
            if (IsClauseHT055(acteDesc, bible))
                assiette = assiette / 1.055;
            if (IsClauseHT070(acteDesc, bible))
                assiette = assiette / 1.070;
            if (IsClauseHT196(acteDesc, bible))
                assiette = assiette / 1.2;

            // The allowance is the sum of Abattaxd over all saved calculations for the act. It is
            // subtracted after the HT reduction, so it applies to the pre-tax base.
            double abattement = CalculCoutAbattement(actNum);
            var calcDroit = CalculDroitsCollection.FromActNum(actNum).FirstOrDefault();
            decimal n1594d = 0;
            if(calcDroit != null)
            {
                n1594d = calcDroit.N1594D;
                // A zero rate on the first saved calculation is treated as unset and replaced with
                // 3.8 %. When the act has no saved calculation, n1594d stays 0, and the non-clause
                // branch of GetTaxeDepartemental then yields a 0 rate.
                if (n1594d == 0)
                {
                    //Compatibilité avec données v7.2 & v8
                    //Valeur par défaut du champ N1594D
                    if (bible.EqualsIgnoreCase("VFA"))
                        n1594d = 3.8M;
                    else
                        n1594d = 3.8M;
                }
                calcDroit = null;
            }
            // For example, a base of 200,000 with an allowance of 0 at 3.8 % gives 7,600.00. The
            // result is rounded to the cent here and to the euro by the caller.
            double taxeDepartementale = (assiette - abattement) * GetTaxeDepartemental(codeDepartment, bible, acteDesc, n1594d);
            return Math.Round(taxeDepartementale, 2, MidpointRounding.AwayFromZero);
        }

        public static double CalculTaxeCommunale(double assiette, string codeDepartment, string bible, string acteDesc)
        {
            // VFA deeds never carry a municipal tax.
            if (bible.EqualsIgnoreCase("VFA"))
                return 0;

            double taxeCommunale = assiette * GetTaxeCommunal(codeDepartment, bible, acteDesc);
            return Math.Round(taxeCommunale, 2, MidpointRounding.AwayFromZero);
        }

        private static double CalculFraisRecouvrement(double taxeDepartementale, string codeDepartment, string bible, string acteDesc)
        {
            // The recovery costs are a rate applied to the departmental tax, not to the base. For
            // example, 7,600 × 2.37 % = 180.12.
            return Math.Round(taxeDepartementale * GetFraisRecouvrement(codeDepartment, bible, acteDesc), 2, MidpointRounding.AwayFromZero);
        }

        #region code département

        /// <summary>
        /// Permet de récupérer le code département dans le dépôt.
        /// </summary>
        /// <param name="droits"></param>
        /// <returns></returns>
        public static string GetCodeDepartement(Droits2008Collection droits)
        {
            string codeDepartement = string.Empty;
            if (droits != null && droits.Count > 0)
                codeDepartement = droits[0].CodeDepartement;
            return codeDepartement;
        }

        public static string GetCodeDepartement(DroitsCollection droits)
        {
            string codeDepartement = string.Empty;

            if (droits != null && droits.Count > 0)
                codeDepartement = droits[0].CodeDepartement;

            return codeDepartement;
        }
        #endregion

        #region Taux et calcul de taxe
        /// <summary>
        /// Permet de récupèrer la Taxe départementale associée à un
        /// code dépatement et une bible.
        /// </summary>
        /// <param name="codeDepartement">Le code département</param>
        /// <param name="bible">Le code bible</param>
        /// <returns>La taxe départementale associée au code département et à la bible</returns>
        public static double GetTaxeDepartemental(string codeDepartement, string bible, string acteDesc, decimal n1594D)
        {
            Tx tx = Tx.GetTx(codeDepartement);

            // An unknown department code, or an empty one, falls back to a fixed 3.6 % without
            // looking at the bible or the clauses.
            if (tx != null && !String.IsNullOrEmpty(codeDepartement))
            {
                //dans le cas d'une vefa la taxe départementale est celle exigible sur les terrains à bâtir
                if (bible.EqualsIgnoreCase("VFA"))
                    return (double)(tx.Td1594fq / 100);

                //Gestion de la taxe départementale en fonction de la clause présente dans l'acte
                if (IsClause1594FQ(acteDesc, bible))
                    return (double)(tx.Td1594fq / 100);

                // This path uses the rate stored with the act (n1594D), not the rate table. The
                // table rate Td1594fq is used only for VFA deeds or deeds with a 1594FQ clause.
                return (double)(n1594D / 100);
            }

            return 0.036;
        }

        /// <summary>
        /// Permet de récupèrer la Taxe communale associée à un
        /// code dépatement et une cause d'acte.
        /// </summary>
        /// <param name="codeDepartement">Le code département</param>
        /// <param name="bible">Le code bible</param>
        /// <returns>La taxe communale associée au code département et à la cause</returns>
        public static double GetTaxeCommunal(string codeDepartement, string bible, string acteDesc)
        {
            // VFA deeds and deeds with a 1594FQ clause owe no municipal tax, even when the
            // department is unknown.
            if (bible.EqualsIgnoreCase("VFA") || IsClause1594FQ(acteDesc, bible))
                return 0;

            var tx = Tx.GetTx(codeDepartement);

            if (tx != null && !String.IsNullOrEmpty(codeDepartement))
                return (double)(tx.Tc / 100);
            // The fallback rate of 1.2 % applies when no rate row exists for the department or the
            // code is empty.
            return 0.012;
        }

        /// <summary>
        /// Permet de récupèrer la Taxe État associée à un
        /// code dépatement et une bible.
        /// </summary>
        /// <param name="codeDepartement">Le code département</param>
        /// <param name="bible">Le code bible</param>
        /// <returns>La taxe de l'état associée à un code département et à la bible</returns>
        public static double GetTaxeEtat(string codeDepartement, string bible, string acteDesc)
        {
            var tx = Tx.GetTx(codeDepartement);

            if (tx != null && !String.IsNullOrEmpty(codeDepartement))
            {
                if (bible.EqualsIgnoreCase("VFA"))
                    return (double)(tx.Fr1647b / 100);

                return (double)(tx.Fr1647a / 100);
            }
            // The fallback rate of 0.2 % applies when no rate row exists for the department or the
            // code is empty.
            return 0.002;
        }
        
        /// <summary>
        /// Retourne le taux de TVA dans les droits
        /// </summary>
        /// <returns>taux de la TVA applicable dans les droits</returns>
        public static double GetTVA(string bible, string acteDesc)
        {

            // Bible codes are compared ignoring case. Within VTE, the 0.2 list is tested before
            // the 0.07 list, so clause 2880 or 1252 only gives 0.07 when no clause from the first
            // list is present. Any other bible returns 0.
            if (bible.EqualsIgnoreCase("VTE"))
            {
                if (clauseVenteTVA19_6.Any(clause => acteDesc.Contains(String.Format("clause id=\"{0}\"", clause))))
                    return 0.2;

                if (clauseVefaTVA7.Any(clause => acteDesc.Contains(String.Format("clause id=\"{0}\"", clause))))
                    return 0.07;
            }

            if (bible.EqualsIgnoreCase("VFA"))
            {
                List<string> Cl1251Vefa1196 = new List<string>() {"1251"};
                if (Cl1251Vefa1196.Any(clause => acteDesc.Contains(String.Format("clause id=\"{0}\"", clause))))
                    return 0.2;

                List<string> Cl1300Vefa055 = new List<string>() {"1300"};
                if (Cl1300Vefa055.Any(clause => acteDesc.Contains(String.Format("clause id=\"{0}\"", clause))))
                    return 0.055;

            }
            
            return 0;
        }
        
        /// <summary>
        /// Permet de récupèrer les Frais de Recouvrement associées à un
        /// code dépatement et une bible.
        /// </summary>
        /// <param name="codeDepartement">Le code département</param>
        /// <param name="bible">Le code bible</param>
        /// <returns>La taxe du fr associée au code département et à la bible</returns>
        private static double GetFraisRecouvrement(string codeDepartement, string bible, string acteDesc)
        {
            // VFA deeds use a fixed 2.14 %, checked before the rate table, so they get this rate
            // even for an unknown department.
            if (bible.EqualsIgnoreCase("VFA"))
                return 0.0214;

            var tx = Tx.GetTx(codeDepartement);

            if (tx != null && !String.IsNullOrEmpty(codeDepartement))
            {
                // A 1594FQ clause switches to the Fr1647b rate. Other deeds use Fr1647a.
                if (IsClause1594FQ(acteDesc, bible))
                    return (double)(tx.Fr1647b/100);
                return (double)(tx.Fr1647a / 100);
            }
            return 0.025;
        }
        #endregion

        #region calcul prorogation
        /// <summary>
        /// Permet de récuperer le montant de la somme des coûts des prorogations
        /// payées par l'utilisateur. On exclu les prorogations liées indirectement
        /// par l'utilisateur puisque qu'il n'a pas choisi de les payer.
        /// </summary>
        /// <param name="prorogations">La collection de prorogations</param>
        /// <returns>Le montant des coûts des prorogations</returns>
        public static double CalculDesProro(IEnumerable<RequisitionHF> prorogations)
        {
            // Extensions flagged IsSurFormalite are left out of the sum. An empty sequence sums to
            // 0.
            return prorogations.Where(p => !p.IsSurFormalite).Sum(prorogation => prorogation.Cout.Total);
        }
        #endregion
        
        #region salaire conservateur des immeubles
        /// <summary>
        /// Calcul du salaire conservateur habituel
        /// </summary>
        /// <param name="droits"></param>
        /// <returns></returns>
        public static double CalculSalaireConservateur(IEnumerable<Droits> droits, decimal numeroActe)
        {
            // The fee is 0.1 % of the base, with a minimum of 15. For example, 120,000 gives 120
            // and 9,000 gives 15. Rounding is to the euro, away from zero, so 150,500 gives 150.5,
            // which rounds to 151.
            var valeur = CalculAssiette(droits) * 0.001;
            if (valeur < 15)
                valeur = 15;
            return Math.Round(valeur, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Calcul du salaire conservateur habituel
        /// </summary>
        /// <param name="depot"></param>
        /// <returns></returns>
        public static double CalculSalaireConservateur2008(DepotActeVente depot, decimal numeroActe)
        {
            // An amendment without rectification is a flat 15, checked before any base is
            // computed.
            if (depot.TypeDeDepot == TypeDepot.AvenantSansRectification)
                return 15d;
            
            var valeur = CalculAssiette2008(depot.Droits2008, depot.ActeDesc, depot.SufBible, depot.PrixVente.PrixTransaction) * 0.001;
            if (valeur < 15)
                valeur = 15;
            return Math.Round(valeur, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Calcul de la part de la CSI appliquée aux servitudes réelles immobilières
        /// associées à l'acte.
        /// </summary>
        /// <param name="depot">depot dont on calcul la csi</param>
        /// <returns>total de la CSI servitude</returns>
        private static double CalculerCSIServitudes(DepotActeVente depot)
        {
            double res = 0;
            // Only dispositions of type real servitude count. Each one adds its own CSI as
            // computed by Servitude, and the out parameters are not used here.
            List<decimal> numServitude = depot.Dispositions.Where(d => d.TypeDisposition == TypeDisposition.Servitude).Select(d => d.Numero).ToList();
            decimal csiTotalServitude = 0;
            bool SmicAugmente;
            string dateTimeNow;

            foreach (decimal t in numServitude)
            {
                csiTotalServitude += Servitude.CalculerCsiServitude(t, out SmicAugmente, out dateTimeNow);
            }
            res = (double)csiTotalServitude;
            return res;
        }

        /// <summary>
        /// Sums the CSI stored on each saved duty calculation, raising each row to its own minimum
        /// before adding. For example, two rows of 6 and 40 at the normal rate give 15 + 40 = 55.
        /// An empty collection gives 0 rather than a minimum.
        /// </summary>
        private static double CalculerCSIIntegreCalculDroits(DepotActeVente depot)
        {
            var calcDroits = CalculDroitsCollection.FromActNum(depot.NumeroActe);
            //Montant CSI minimum
            int csiMin = 15;
            decimal sommeCsi = 0;
            decimal csi = 0;
            foreach (var calcDroit in calcDroits)
            {
                //S'il s'agit d'un MultiSPF, on ne compte que le CSI des calculs droits associés au SPF en cours de controle
                bool compteCetteFamille = true;
                // With several registry offices, only the rows that the current office is
                // competent for are counted.
                if (depot.IsMultiSPF)
                    compteCetteFamille = depot.SPFisCompetent(calcDroit);
                if (compteCetteFamille)
                {
                    csi = calcDroit.Csi;
                    // The minimum is chosen again for every row, so a reduced-rate row never
                    // lowers the minimum of the next row.
                    if (calcDroit.TauxCsi == 0.0005M) //Si on est sur le taux réduit pour le CSI on prend 8€ de CSI minimum.
                        csiMin = 8;
                    else
                        csiMin = 15;
                    if (csi < csiMin)
                        csi = csiMin; //Le CSI ne peut etre inférieur au minimum
                    sommeCsi = sommeCsi + csi;
                }
            }
            return (double)sommeCsi;
        }

        /// <summary>
        /// Calcul du CSi mixte à savoir CSi des op pub + CSi des servitudes + CSi des autres opérations publiées
        /// </summary>
        /// <param name="depot"></param>
        /// <returns>CSi total</returns>
        public static double CalculCSI(DepotActeVente depot)
        {
            // An amendment without rectification is a flat 15 and skips servitudes and published
            // operations.
            if (depot.TypeDeDepot == TypeDepot.AvenantSansRectification)
                return 15d;

            double res = 0d;
            double valeur = 0;
            // An additional deed uses the deed price alone. Other deposits add one price per
            // designation.
            if (depot.TypeDeDepot == TypeDepot.ActeAdditionnel)
                valeur = (double)depot.PrixVente.PrixTransaction;
            else
            {
                //Calcul du CSI par quittance (addition des prix de vente)
                ZalsaRen.WinNotaires.Business.DesignationsActe desiganations = ZalsaRen.WinNotaires.Business.DesignationsActe.GetDesignations(depot.NumeroActe);
                foreach (var item in desiganations)
                {
                    // A non-zero Prxim takes precedence over PrixVente for that designation.
                    decimal prix = item.Prxim == 0
                               ? item.PrixVente
                               : item.Prxim;
                    valeur = valeur + (double)prix;
                }
            }

            double calcul = 0;
            // A simple change, or a deposit whose formality is marked CsiNeant, leaves the base
            // CSI at 0 while servitudes still count.
            if (depot.TypeDeDepot != TypeDepot.ChangementSimple && !depot.DepotActeDeVente.Formalite.CsiNeant)
            {
                // Additional deeds always use the 0.1 % rule, even when the act has newer saved
                // calculations.
                if (IsNewsCalculDroitsForActe(depot.NumeroActe) && depot.TypeDeDepot != TypeDepot.ActeAdditionnel)
                    calcul = CalculerCSIIntegreCalculDroits(depot);
                else
                {
                    // For example, designations totalling 250,000 give 250, and 10,000 gives the
                    // minimum of 15.
                    calcul = valeur * 0.001;
                    if (calcul < 15)
                        calcul = 15;
                }
                // An exemption zeroes only this base part; servitude and published-operation CSI
                // are still added afterwards, except for a simple change.
                calcul = depot.IsExoCsi ? 0 : calcul;
            }
            double csiServitude = CalculerCSIServitudes(depot);

            calcul = calcul + csiServitude;

            //Un changement simple paiera au minimun 15 euros.
            if (depot.TypeDeDepot == TypeDepot.ChangementSimple)
                calcul = depot.IsExoCsi ? 0 : Math.Max(calcul, 15);

            if (depot.TypeDeDepot != TypeDepot.ChangementSimple)
            {
                double csiAop = CalculerCsiAop(depot);
                calcul = calcul + csiAop;
            }
            res = Math.Round(calcul, MidpointRounding.AwayFromZero);
            return res;
        }

        /// <summary>
        /// Calcule le CSI des Autres Opérations Publiées
        /// </summary>
        /// <param name="depot"></param>
        /// <returns></returns>
        private static double CalculerCsiAop(DepotActeVente depot)
        {
            AopActCollection aopActCollection = AopActCollection.FromActNum(depot.NumeroActe);
            if (aopActCollection == null || !aopActCollection.Any())
                return 0;

            double csiAop = 0;
            foreach (AopAct aopAct in aopActCollection)
            {
                //S'il s'agit d'un MultiSPF, on ne compte que le CSI des autres opérations publiées qui font référence 
                //ou non aux immeubles de la spf en cours de saisie
                bool compte = true;
                if (depot.IsMultiSPF)
                {
                    // A published operation tied to properties counts only in the office that is
                    // competent for them. One with no properties counts in every office, unless
                    // the deposit has a parent, in which case it counts nowhere here.
                    if (aopAct.Immeubles.Any())
                        compte = depot.SPFisCompetent(aopAct);
                    else compte = depot.NumeroMere == 0; //S'il s'agit d'un acte additionnel (numero mere renseigné), la csi est exigible dans la 1er spf. Sinon il est exigible dans chacune des spf.
                }
                if (compte)
                    csiAop = csiAop + (double)aopAct.MontantCsi;
            }
            return csiAop;
        }
        /// <summary> 
        /// Calcul la somme des assiettes de type mutation onéreuse.
        /// Calcul par type de dépôt et CSI.
        /// </summary>
        /// <param name="droits">Collection de droits</param>
        /// <returns>Montant de l'assiette</returns>
        public static double CalculAssiette (IEnumerable<Droits> droits)
        {
            var assiette = 0.0;
            foreach (var dr in droits)
            {
                // Rights under article 1042 are left out of the base. The article number is
                // trimmed before comparison, so padded values still match.
                if (!dr.NumeroArticleCgi.Trim().Equals("1042"))
                    assiette += (double)dr.Assiette;
            }
            return assiette;
        }

        /// <summary>
        /// Exempted rows are left out. For a margin-VAT deed, the base becomes the price minus the
        /// VAT on the summed margin. For example, a price of 300,000 with a margin of 50,000 at 0.2
        /// gives 300,000 − 10,000 = 290,000.
        /// </summary>
        public static double CalculAssiette2008(IEnumerable<Droits2008> droits, string acteDesc, string bible, decimal prixVente)
        {
            var assiette = 0.0;
            foreach (var dr in droits)
            {
                if (dr.Exoneration == false)
                    assiette += (double)dr.Basetaxable;
            }
            //Dans le cas d'une TVA sur marge, l'assiette est calculée à partir du prix de vente
            if (IsClauseTVAsurMarge196(acteDesc, bible))
            {
                // The two margin checks are not exclusive; the second one overwrites the first if
                // a deed carries both clauses.
                assiette = (double) prixVente - (assiette*0.2);
            }
            // For example, a price of 300,000 with a margin of 50,000 at 0.055 gives 300,000 −
            // 2,750 = 297,250.
            if (IsClauseTVAsurMarge055(acteDesc, bible))
                assiette = (double) prixVente - (assiette*0.055);
            return assiette;
        }
        #endregion

        #region vérifications codes SPF
        /// <summary>
        /// Change le SPF de tous les effets relatifs et ou autres sur 
        /// la collection d'immeubles spécfiée.
        /// </summary>
        /// <param name="immeubles">La collection d'immeubles à mettre à jour.</param>
        /// <param name="newCodeSpf">Le code SPF.</param>
        /// <returns>La collection d'immeubles mise à jour.</returns>
        public static ImmeubleActeCollection ChangeSpf(ImmeubleActeCollection immeubles, string newCodeSpf)
        {
            // The properties are updated in place, and the same collection is returned. Nothing
            // changes for a null or empty collection, or for an empty code.
            if (immeubles != null &&
                immeubles.Count > 0 &&
                !string.IsNullOrEmpty(newCodeSpf))
            {
                foreach (ImmeubleActe immeuble in immeubles)
                {
                    //Mison à jour de la liste des effets relatifs
                    foreach (EffetRelatifType effetRelatifType in immeuble.Immeuble.Effet_relatifCollection)
                        effetRelatifType.Code_ch_depot = newCodeSpf;

                    foreach (AutreFormalitePublieeType af in immeuble.Immeuble.Autre_formalite_publieeCollection)
                    {
                        af.Code_ch_depot = newCodeSpf;
                    }
                }
            }

            return immeubles;
        }

        /// <summary>
        /// Change le SPF de tous les effets relatifs et ou autres sur 
        /// la collection d'immeubles spécfiée.
        /// </summary>
        /// <param name="immeubles">La collection d'immeubles à mettre à jour.</param>
        /// <param name="newCodeSpf">Le code SPF.</param>
        /// <returns>La collection d'immeubles mise à jour.</returns>
        public static ImmeubleTypeCollection ChangeSpf(ImmeubleTypeCollection immeubles, string newCodeSpf)
        {
            if (immeubles != null &&
                immeubles.Count > 0 &&
                !string.IsNullOrEmpty(newCodeSpf))
            {
                foreach (ImmeubleType immeuble in immeubles)
                {
                    //Mison à jour de la liste des effets relatifs
                    foreach (EffetRelatifType effetRelatifType in immeuble.Effet_relatifCollection)
                        effetRelatifType.Code_ch_depot = newCodeSpf;

                    foreach (AutreFormalitePublieeType af in immeuble.Autre_formalite_publieeCollection)
                    {
                        af.Code_ch_depot = newCodeSpf;
                    }
                    // Unlike the ImmeubleActe overload, this one also rewrites the cadastral
                    // references, setting CodeSages to the office code.
                    foreach (VolumeTeleactesType volume in immeuble.VolumeCollection)
                    {
                        //mise à jour de la liste des cadastres
                        foreach (ReferenceCadastraleTeleactesType cadastre in volume.CadastreCollection)
                            cadastre.CodeSages = newCodeSpf;
                    }
                }
            }

            return immeubles;
        }
        #endregion

        #region Fonctions vérifiant la validité d'un code sages
        /// <summary>
        /// Permet de gèrer les erreurs EFR d'un codeSages
        /// </summary>
        /// <param name="codeSages"></param>
        public static void GestionErreursEFR(string codeSages,ref string errorList)
        {
            //Récupère le code Sages
            CodeSages codeSagesInfo = CodeSages.GetSages(codeSages);
            //Récupère la collection de Sages en attente
            SagesInfoCollection sagesAdditionInEven = SagesInfoCollection.SearchSagesInaActifFromActif(codeSagesInfo.Code);
            //Vérifie si la date de prévision est atteinte
            bool DatePrevisionAtteinte = sagesAdditionInEven != null && sagesAdditionInEven.Any(s => s.Dateprevi <= DateTime.Today && s.Dateprevi != default(DateTime));
            //Si la date de prévision n'est pas atteinte on n'affiche pas les messages d'erreurs
            if (!DatePrevisionAtteinte)
            {
                //Erreur EFR : Référence 1 : code sages Exactement 7 caractères
                string exactement7Caract_ReferenceType1 = " - Référence Type 1 : code sages : Exactement 7 caractères";
                // Each message is removed both with its trailing newline and without it, so a
                // message at the end of the list, with no newline after it, is also removed.
                errorList = errorList.Replace(exactement7Caract_ReferenceType1 + Environment.NewLine, string.Empty);
                errorList = errorList.Replace(exactement7Caract_ReferenceType1, string.Empty);

                //Erreur EFR : Référence 2 : code sages Exactement 7 caractères
                string exactement7Caract_ReferenceType2 = " - Référence Type 2 : code sages : Exactement 7 caractères";
                errorList = errorList.Replace(exactement7Caract_ReferenceType2 + Environment.NewLine, string.Empty);
                errorList = errorList.Replace(exactement7Caract_ReferenceType2, string.Empty);
            }
        }
        #endregion

        #region listes de clauses
        /// <summary>
        /// Clause ids are matched as the text clause id="…" inside the deed description, so each id
        /// must be written exactly as it appears there, leading zeros included.
        /// </summary>
        private static List<string> clauseVente1594FQ = new List<string>() { "2900", "2860", "2830", "2975", "2976" };
        private static List<string> clauseVefa1594FQ = new List<string>() { "1254", "1251", "1252", "1300" };
        private static List<string> clauseVenteHT196 = new List<string>() { "2820", "2830" };
        private static List<string> clauseVenteTVAsurMarge196 = new List<string>() { "2970" };
        private static List<string> clauseVenteTVAsurMarge055 = new List<string>() { "2975" };
        private static List<string> clauseVefaHT055 = new List<string>() { "1300" };
        private static List<string> clauseVefaHT070 = new List<string>() { "1252" };
        private static List<string> clauseVefaHT = new List<string>() { "1255", "1256" };
        private static List<string> clauseVenteDF125 = new List<string>() { "2920", "2980", "2981" };
        private static List<string> clauseVenteDF000 = new List<string>() { "2950" };
        private static List<string> clauseVenteTVA19_6 = new List<string>() { "2820", "2830", "2860", "2870", "2970", "2971", "2975", "2976", "2980", "2981" };
        private static List<string> clauseVefaTVA7 = new List<string>() { "1252", "2880" };
        /// <summary>
        /// The id 0630 keeps its leading zero. Removing it would stop the match against the deed
        /// text.
        /// </summary>
        private static List<string> clauseDivisionDA = new List<string>() { "0630" };
        #endregion
    }
}
