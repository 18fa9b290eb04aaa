using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Ralbenex.WinNotaires.Business;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using ZalsaRen.Common;
using ZalsaRen.Common.IO;
using ZalsaRen.WinNotaires.Business;
using Ralbenex.WinNotaires.Business.BaseJuridique;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Data;
using System.IO;
using ZalsaRen.Common.Xml;
using System.Text.RegularExpressions;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;

namespace Ralbenex.WinNotaires.Teleactes.Common
{
    public static class TeleactesCommon
    {
        #region Cle

        /// <summary>
        /// Vérifie que la clé est bonne.
        /// </summary>
        /// <param name="integrationReferenceCode">Code de la référence.</param>
        /// <param name="integrationAnneeReference">Année de référence.</param>
        /// <param name="integrationNumeroReference">Numero de référence.</param>
        /// <param name="integrationReferenceKey">Clé de l'enregistrement.</param>
        /// <returns>Whether the key is valid.</returns>
        public static bool ValidKey(string integrationReferenceCode, string integrationAnneeReference, string integrationNumeroReference, string integrationReferenceKey)
        {
            // An empty or null key is rejected outright, without computing anything. A non-empty
            // key is trimmed and left-padded to two digits before the compare, so "7" matches a
            // calculated "07".
            if (!string.IsNullOrEmpty(integrationReferenceKey))
                return CalculateKey(integrationReferenceCode, integrationAnneeReference, integrationNumeroReference) == integrationReferenceKey.Trim().PadLeft(2, '0');

            return false;
        }

        /// <summary>
        /// Calcule la clé de l'enregistrement dans la correspondance.
        /// </summary>
        /// <param name="integrationReferenceCode">Code de la référence.</param>
        /// <param name="integrationAnneeReference">Année de référence.</param>
        /// <param name="integrationNumeroReference">Numero de référence.</param>
        /// <returns>Key as string.</returns>
        public static string CalculateKey(string integrationReferenceCode, string integrationAnneeReference, string integrationNumeroReference)
        {
            // The key is 97 minus the remainder of a digit string modulo 97, so a parsed value
            // gives a key from 1 to 97. A remainder of 0 gives 97, not 0.
            int code = 0;
            var annee = string.Empty;
            var numero = string.Empty;
            double calc;
            int key = 0;

            if (!String.IsNullOrEmpty(integrationReferenceCode))
                code = (integrationReferenceCode.ToUpper())[0] - 64; //la lettre commencera à 1 et non 65

            // The year is padded to 15 digits and the number to 5 digits. With the one- or
            // two-digit letter code between them, every part keeps a fixed place in the
            // concatenated string.
            if (!String.IsNullOrEmpty(integrationAnneeReference))
                annee = integrationAnneeReference.Trim().PadLeft(15, '0');

            if (!String.IsNullOrEmpty(integrationNumeroReference))
                numero = integrationNumeroReference.Trim().PadLeft(5, '0');

            // For example, code "B", year "2009" and number "123" give "000000000002009" + "2" +
            // "00123" + "00" before the modulo. Two trailing zeros are appended to the digit
            // string before the modulo is taken.
            if (Double.TryParse(annee + code + numero + "00", out calc))
                key = (int)(97 - (calc % 97));

            // When the parse fails, key stays 0 and the result is "00". A computed key such as 5
            // is padded to "05".
            return key.ToString().Trim().PadLeft(2, '0');
        }

        #endregion

        /// <summary>
        /// Determine if the CodeSages is CH2007 or CH2005
        /// </summary>
        /// <param name="codeSages">CodeSages</param>
        /// <returns>IsCH2007 boolean</returns>
        public static bool IsCH2007(String codeSages)
        {
            // A missing code sages is treated as CH2007, not CH2005.
            if (String.IsNullOrEmpty(codeSages))
                return true;

            return (!CodeSages.IsCH2005(codeSages));
        }

        /// <summary>
        /// Permet de récupérer la version CH contenue dans un datamap
        /// </summary>
        /// <param name="xmlDatamap">Document XML.</param>
        /// <returns>Version CH.</returns>
        public static VersionProjet GetVersionFromXmlDataMap(string xmlDatamap)
        {
            // An empty datamap is not parsed. It maps to the default CH70, the same value returned
            // for an unknown namespace.
            if (String.IsNullOrEmpty(xmlDatamap))
                return VersionProjet.CH70;

            var doc = new XDocument();

            try
            {
                doc = XDocument.Parse(xmlDatamap);
            }
            catch (XmlException ex)
            {
                var additionalMessage = string.Empty;

                try
                {
                    // On a parse error, the input is split on any line-ending style so the line
                    // reported by the exception can be found again.
                    var datamapLines = Regex.Split(xmlDatamap, "\r\n|\r|\n");

                    // The walk starts at the failing line and goes back up to the nearest line
                    // containing "<item". Each line is prepended, so the extra text reads top to
                    // bottom. The failing line must be below the last line, so an error on the
                    // final line adds no context.
                    if (ex.LineNumber >= 1 && ex.LineNumber < datamapLines.Count())
                    {
                        var lineNumber = ex.LineNumber - 1;

                        while (lineNumber >= 0)
                        {
                            additionalMessage = datamapLines[lineNumber] + Environment.NewLine + additionalMessage;
                            if (datamapLines[lineNumber].Contains("<item"))
                            {
                                break;
                            }
                            lineNumber--;
                        }
                    }

                    if (!string.IsNullOrEmpty(additionalMessage))
                        additionalMessage = Environment.NewLine + additionalMessage;
                }
                catch
                {
                    // If building the context fails for any reason, only the original parse
                    // message is rethrown.
                    throw new XmlException(ex.Message);
                }

                // The caller always gets an XmlException. Its message carries the datamap lines
                // around the fault, but the original line and position details are not kept.
                throw new XmlException(ex.Message + Environment.NewLine + additionalMessage);
            }

            if (doc.Root == null)
                return VersionProjet.CH70;

            // Only the namespace of the root element picks the version. Sale and release schemas
            // of the same year map to the same version, and any other namespace falls back to
            // CH70.
            switch (doc.Root.Name.NamespaceName)
            {
                case "http://schemas.actes-editeur.example/acte-vente-simple":
                    return VersionProjet.Version2005;
                case "http://schemas.actes-editeur.example/acte-vente-2007":
                    return VersionProjet.Version2007;
                case "http://schemas.actes-editeur.example/acte-vente-2008":
                    return VersionProjet.Version2008;
                case "http://schemas.actes-editeur.example/acte-vente-2009":
                    return VersionProjet.Version2009;
                case "http://schemas.actes-editeur.example/acte-mainlevee":
                    return VersionProjet.Version2007;
                case "http://schemas.actes-editeur.example/acte-mainlevee-tv2008":
                    return VersionProjet.Version2008;
                case "http://schemas.actes-editeur.example/acte-mainlevee-simpl-tv2008":
                    return VersionProjet.Version2008;
                case "http://schemas.actes-editeur.example/acte-mainlevee-tv2009":
                    return VersionProjet.Version2009;
                case "http://schemas.actes-editeur.example/acte-mainlevee-simpl-tv2009":
                    return VersionProjet.Version2009;
                case "http://schemas.actes-editeur.example/acte-atttestation-rect-tv2009":
                    return VersionProjet.Version2009;
                case "http://schemas.actes-editeur.example/acte-bordereau-rect-tv2009":
                    return VersionProjet.Version2009;
                case "http://schemas.actes-editeur.example/acte-atte-2009":
                    return VersionProjet.Version2009;
                case "http://schemas.actes-editeur.example/acte-ser-2009":
                    return VersionProjet.Version2009;
                default:
                    return VersionProjet.CH70;
            }
        }

        /// <summary>
        /// Builds the single disposant/beneficiaire label for a set of parties. Whatever the case,
        /// a non-empty set always ends with at least the first party's name.
        /// </summary>
        public static string GetDisposantBeneficiaire<T>(IParties<T> parties)
            where T : IPersonneContainer
        {
            string dispBenef = string.Empty;

            if (parties.Count == 1)
                dispBenef = parties[0].GetNom();

            else if (parties.Count == 2 && parties.AreAllPersonnesPhysique)
            {
                // For exactly two natural persons, a joint label is built only when the first
                // person has a matrimonial regime. In that case, the first person's recorded
                // spouse name must also equal the second person's surname, compared
                // case-insensitively after trimming.
                switch (parties[0].ClientPersonnePhysique.Regime_matrimonial_2008)
                {
                    case Enum_Regime_Matrimonial_2008.Aucun:
                    case Enum_Regime_Matrimonial_2008.SeulsPermisAConduire:
                    case Enum_Regime_Matrimonial_2008.NonConnu:
                        dispBenef = parties[0].GetNom();
                        break;
                    default:
                        if (parties[0].ClientPersonnePhysique.Nom_conjoint.Trim().ToUpper().Equals(parties[1].ClientPersonnePhysique.Etat_civil.Nom.Trim().ToUpper()))
                            dispBenef = parties[0].ClientPersonnePhysique.Etat_civil.Nom + " EPX " + parties[0].ClientPersonnePhysique.Nom_conjoint;
                        break;
                }
            }
            else if (parties.Count > 2 && parties.AreAllPersonnesPhysiqueAndRegimeFill)
                dispBenef = parties.NamesIfAreAllPersonnesPhysique;

            else if (parties.Count > 1 && !parties.AreAllPersonnesPhysique)
                dispBenef = parties[0].GetNom();


            // Covers an empty label from any branch above, including an empty set. With zero
            // parties the result is an empty string.
            if (String.IsNullOrEmpty(dispBenef) && parties.Count > 0)
                dispBenef = parties[0].GetNom();

            return dispBenef;
        }

        /// <summary>
        /// Enlève tous fichiers mhtmls du répertoire temporaire du poste. 
        /// </summary>
        /// <remarks>
        /// Appeler cette méthode pour effacer les fichiers mhtmls qui auraient éventuellement pu rester la génération
        /// du PDF n'a pas fonctionné correctement.
        /// </remarks>
        public static void DeleteAllMhtFiles()
        {
            // Removes leftover .mht files from the workstation temp directory, because a failed
            // PDF generation can leave them there.
            Files.DeleteFilesInDirectory(ParametresIni.RepertoireTemporaire, "*.mht");
        }

        public static void DeleteAllPdfFiles(string path)
        {
            Files.DeleteFilesInDirectory(path, "*.pdf");
        }

        public static void DeleteAllFiles(string path)
        {
            Files.DeleteAllFilesInDirectory(path);
        }

        /// <summary>
        /// Méthode pour creer un fichier à partir d'un Byte[]
        /// </summary>
        /// <param name="path">Chemin plus nom du fichier à créer</param>
        /// <param name="bytes">Byte[] du fichier</param>
        public static string CreateFileFromByteArray(string path, byte[] bytes)
        {
            return Files.StreamFileToFile(bytes, path);
        }

        /// <summary>
        /// Méthode pour retourner un tableau de bytes
        /// </summary>
        /// <param name="path">Chemin plus nom du fichier à récupérer</param>
        /// <param name="deleteOriginalFile">Booleen pour indiquer si on detruit le fichier original ou non</param>
        /// <returns>Tableau de bytes</returns>
        public static byte[] CreateByteArrayFromFile(string path, bool deleteOriginalFile)
        {
            return Files.StreamFile(path, deleteOriginalFile);
        }

        /// <summary>
        /// On recupere le libelle, le code commune, le code departement et le code postal depuis le toPad a partir, a partir de :
        /// - Du code postal, departement et libelle commune du droit
        /// - du code postal, departement et libelle commune de l'immeuble principal de l'acte
        /// - de l'adresse principale de l'immeuble principal de l'acte
        /// </summary>
        /// <param name="droit"></param>
        /// <param name="bien"></param>
        public static void GetTopadForDroits(this IDroits droit, Bien bien)
        {
            // The department is derived from the property's postal code. It is used on every
            // branch below, except the first, which takes its department from the lookup.
            var codeDepartement = ToPad.DepartementFromCodePostal(bien.CodePostal);

            // On recupere un topad a partir du code departement et du libelle ch
            var toPad = ToPadCollection.FromCodeDepartementVilleWithLibelleCh(codeDepartement, bien.Ville);
               
            // The lookup result is accepted only if it is non-empty, all rows share the same code
            // sages and the first label is filled. Otherwise the match counts as ambiguous and the
            // address is used instead.
            if (toPad != null && toPad.Count >= 1 && toPad.AreAllCodeSagesEqual() && !String.IsNullOrEmpty(toPad[0].Libelle))
            {
                droit.Commune = toPad[0].Libelle;
                droit.CodeCommune = toPad[0].CodeCommune;
                droit.CodeDepartement = toPad[0].CodeDepartement;
            }
            else
            {
                if (bien.Adresses != null && bien.Adresses.Count > 0)
                {
                    // The second source is the commune label resolved on the principal address.
                    // When the address gives no label, the property's own city and commune code
                    // are used.
                    var adressePrincipale = bien.Adresses.GetAdressePrincipale();
                    // A partir des infos toPad de l'adresse principale
                    if (adressePrincipale != null && !String.IsNullOrEmpty(adressePrincipale.LibelleCommuneFromTopad))
                    {
                        droit.Commune = adressePrincipale.LibelleCommuneFromTopad;
                        droit.CodeCommune = adressePrincipale.CodeCommune;
                        droit.CodeDepartement = codeDepartement;
                    }
                    // si quand meme on a rien du tout, ben on recupere les infos de l'immeuble principal
                    else
                    {
                        droit.Commune = bien.Ville;
                        droit.CodeCommune = bien.CodeCommune;
                        droit.CodeDepartement = codeDepartement;
                    }
                }
                else
                {
                    droit.Commune = bien.Ville;
                    droit.CodeCommune = bien.CodeCommune;
                    droit.CodeDepartement = codeDepartement;
                }
            }
        }


        /// <summary>
        /// on recupere les infos de l'immeuble dans la designation de l'acte
        /// </summary>
        /// <param name="acteNum"></param>
        /// <param name="droit"></param>
        /// <param name="code"></param>
        public static void GetBienForDroits(decimal acteNum, IDroits droit, string code)
        {
            // Nothing is changed on the droit when the deed has no property for this code.
            var bien = GetBien(acteNum, code);

            if (bien != null)
                GetTopadForDroits(droit, bien);

        }

        /// <summary>
        /// on recupere les infos de l'immeuble dans la designation de l'acte
        /// </summary>
        /// <param name="acteNum"></param>
        /// <param name="code"></param>
        private static Bien GetBien(decimal acteNum, string code)
        {
            // Only the first property listed for the deed and code is used.
            Bien bien = null;
            var biensActe = BiensActe.GetBiensActe(acteNum, code);
            if (biensActe != null && biensActe.Count > 0)
                bien = Bien.GetBien(biensActe[0].Id);

            return bien;
        }

        /// <summary>
        /// On recupere le libelle, le code departement et le code postal depuis le toPad a partir de la collection des infos CalculDroit
        /// </summary>
        /// <param name="calcDroit"></param>
        public static void GetTopadColForDroits(CalculDroits calcDroit, IDroits droit, decimal acteNum, string code)
        {
            // On recupere à partir du code departement et du code INSEE de la commune de la CH
            var toPads = ToPadCollection.FromCodeDepartementCodeCommune(calcDroit.CodeDepartement, calcDroit.CodeCommune);

            var codePostal = string.Empty;

            // A match by code is accepted only when it is unambiguous, meaning all rows share one
            // code sages, and it carries a label.
            if (toPads != null && toPads.Count >= 1 && toPads.AreAllCodeSagesEqual() && !String.IsNullOrEmpty(toPads[0].Libelle))
            {
                droit.Commune = toPads[0].Libelle;
                codePostal = toPads[0].CodePostal;
            }
            else
            {
                // On essaie avec le code departement et le libellé ch ligne civile
                toPads = ToPadCollection.FromCodeDepartementVilleWithLibelleCh(calcDroit.CodeDepartement, calcDroit.Commune);
                // Unlike the first lookup, any non-empty result is accepted here and its first row
                // wins.
                if (toPads != null && toPads.Count > 0)
                {
                    // Le seul probleme, potentiel, avec ça c'est set moins fiabte que la FromCodeDepartementCodeCommune
                    droit.Commune = toPads[0].Libelle;
                    // This writes back into calcDroit. The final fallback at the end of this
                    // method then copies this looked-up commune code into the droit.
                    calcDroit.CodeCommune = toPads[0].CodeCommune;
                    codePostal = toPads[0].CodePostal;
                }
                else
                {
                    // A partir de l'adresse principale
                    var bien = GetBien(acteNum, code);
                    // When no property is found, the droit keeps no commune, and only the
                    // department and code steps below fill it.
                    if (bien != null)
                    {
                        if (bien.Adresses != null && bien.Adresses.Count > 0)
                        {
                            var adressePrincipale = bien.Adresses.GetAdressePrincipale();
                            // A partir des infos toPad de l'adresse principale
                            if (adressePrincipale != null && !String.IsNullOrEmpty(adressePrincipale.LibelleCommuneFromTopad))
                            {
                                droit.CodeCommune = adressePrincipale.CodeCommune;
                                droit.Commune = adressePrincipale.LibelleCommuneFromTopad;
                                codePostal = adressePrincipale.CodePostal;
                            }
                            // si quand meme on a rien du tout, ben on recupere les infos de la CH
                            else
                            {
                                droit.CodeCommune = calcDroit.CodeCommune;
                                droit.Commune = calcDroit.Commune;
                            }
                        }
                    }
                }
            }

            // The department comes from the resolved postal code when one with more than two
            // characters was found. Otherwise the CH department is kept.
            if (codePostal != null && codePostal.Length > 2)
                droit.CodeDepartement = ToPad.DepartementFromCodePostal(codePostal);
            else
                droit.CodeDepartement = calcDroit.CodeDepartement;

            // Whatever branch ran, a missing commune code is filled from the CH.
            if (String.IsNullOrEmpty(droit.CodeCommune))
                droit.CodeCommune = calcDroit.CodeCommune;
        }

        #region Droits 2008

        /// <summary>
        /// Charger les droits d'après l'acte n°
        /// </summary>
        /// <param name="actNum"></param>
        /// <returns></returns>
        public static Droits2008Collection GetDroitsFromActNum2008(decimal actNum, DateTime dats, TypeDepot depotType, decimal depotNumeroMere, string depotCodeSages)
        {
            // A date of DateTime.MinValue means no date was given. Today is used to choose the
            // article label in force.
            var datOper = dats;
            if (dats == DateTime.MinValue)
                datOper = DateTime.Today;

            var droits = new Droits2008Collection();

            // récuperation des droits de l'acte
            var calculDroits = CalculDroitsCollection.FromActNum(actNum);

            // récuperation des infos CH
            var descActe = String.Empty;
            var bibleActe = String.Empty;

            // The deed's description holds the tagged clauses. Its "bible" selects which CGI
            // articles apply to each calculation clause.
            var acte = Acte.GetActe(actNum);
            if (acte != null)
            {
                descActe = String.IsNullOrEmpty(acte.Desc) ? String.Empty : acte.Desc;
                bibleActe = acte.Sufb;
                acte = null;
            }

            // Alsace Moselle
            GetDroitsXXXX(droits, actNum, descActe, dats, bibleActe, "2950");
            
            // Pour chaque droits
            foreach (var calcDroit in calculDroits)
            {
                var artCgis = ArtcgiCollection.GetArtCgiFromModCalc(calcDroit.Clause, bibleActe);

                // Pour chaque article de CGI
                foreach (var artCgi in artCgis)
                {
                    //Problème détecté auparavant supprimé : certaines clauses (par ex : 1613) contienne des articles de loi vides
                    //génèrant des articles 881 sans ref de loi => Anomalie donc contrôle ajout donc if sur suppression si vide (07/07/2009)
                    if (String.IsNullOrEmpty(artCgi.ModeleNum) || artCgi.ModeleNum == "0")
                        continue;

                    // si l'article est présent dans l'acte alors cela veut dire qu'il faut le générer Car cela veut dire qu'il y a eu une action (les bonnes clauses sont taggées dans l'acte)
                    if (descActe.Contains(String.Format("clause id=\"{0}\"", artCgi.ModeleNum)) || descActe.Contains(String.Format("clause id=\"{0}\"", GetClauseSource(actNum, artCgi.ModeleNum))))
                    {
                        // on crée le droit
                        var droit = new Droits2008(artCgi.GetListeNumeros(), artCgi.Libelle);
                        var newLibelleArt = ArticleCGI2008Collection.LibArtCgi(droit.Articlecgi, datOper);
                        if (!String.IsNullOrEmpty(newLibelleArt))
                            droit.Articlecgi.Libelle = newLibelleArt;

                        var codeCommune = String.Empty;

                        // Code Commune
                        var designationsActe = DesignationsActe.GetDesignations(actNum);
                        if (designationsActe != null && designationsActe.Count > 0)
                            codeCommune = designationsActe[0].Code;

                        // on rempli les commune cp insee depuis la calcDroit
                        GetTopadColForDroits(calcDroit, droit, actNum, codeCommune);
                        
                        // A positive base without VAT takes priority. A zero or negative one falls
                        // back to the ordinary base.
                        if (calcDroit.AssietteHT > 0)
                            droit.Basetaxable = calcDroit.AssietteHT;
                        else
                            // l'assiette en question est une propriété de la calculDroit, les Droits2008 prennent en compte toujours la même 'taxable' dans la TaxeDroi
                            droit.Basetaxable = calcDroit.Assiette;
                        
                        // on ajoute le droit
                        if (!droits.Contains(droit))
                            droits.Add(droit);
                    }
                }
            }

            // Cas des CH "Autres opérations à publier
            var droitAutresOperationsAPublier = GetDroitAutresOperationsAPublier(descActe, actNum);
            // These droits are appended with no duplicate check.
            foreach (var droit in droitAutresOperationsAPublier)
            {
                droits.Add(droit);
            }

            // Il s'agit d'un dépot rectificatif
            if (depotNumeroMere != 0)
            {
                // For a corrective filing, only droits carrying the filing's code sages are kept.
                // Every kept droit is then forced to article 3003.
                var newDroits = new Droits2008Collection();
                foreach (var droit in droits)
                {
                    if (droit.ContainsCodeSages(depotCodeSages))
                        newDroits.Add(droit);
                }

                droits = newDroits;

                // Pour un dépôt rectificatif, on force l'article 3003 sur les droits conservés.
                var artCGIrectif = ArticleCGI2008Collection.GetArtCGI("3003", "*", "", "", "", "", "");

                foreach (var droit in droits)
                    droit.Articlecgi = artCGIrectif.First();

            }

            return droits;
        }

        /// <summary>
        /// Génération des droits contenu dans les "autres opérations à publier" 
        /// </summary>
        /// <param name="descActe"></param>
        /// <returns></returns>
        private static Droits2008Collection GetDroitAutresOperationsAPublier(string descActe, decimal acteNum)
        {
            var droits = new Droits2008Collection();

            if (!String.IsNullOrEmpty(descActe))
            {
                // Clause 1030 and clause 1032 each add their own set of article 680 droits. A deed
                // with both clauses gets both sets.
                if (descActe.Contains(String.Format("clause id=\"{0}\"", 1030)))
                {
                    var artCgis = ArticleCGI2008Collection.GetArtCGI("680", "*7", "", "", "", "", "");

                    foreach (var art in artCgis)
                    {
                        var droit = new Droits2008 { Articlecgi = art };
                        droits.Add(droit);
                    }
                }

                if (descActe.Contains(String.Format("clause id=\"{0}\"", 1032)))
                {
                    var artCgis = ArticleCGI2008Collection.GetArtCGI("680", "*6", "", "", "", "", "");

                    foreach (var art in artCgis)
                    {
                        var droit = new Droits2008 { Articlecgi = art };
                        droits.Add(droit);
                    }
                }

                var designations = DesignationsActe.GetDesignations(acteNum);
                if (designations != null && designations.Count > 0)
                {
                    // Every generated droit receives the sum of all designation bases. Its commune
                    // ends up set from the last designation whose property resolves.
                    foreach (var droit in droits)
                    {
                        foreach (var designation in designations)
                        {
                            droit.Basetaxable += designation.Assiet;

                            //on recupere les infos de l'immeuble la designation
                            GetBienForDroits(acteNum, droit, designation.Code);
                        }

                    }
                }

            }

            return droits;
        }

        /// <summary>
        /// Charger les droits d'après l'acte n°
        /// </summary>
        /// <param name="actNum"></param>
        /// <returns></returns>
        public static Droits2008Collection GetDroitsFromActNumAttr(decimal actNum, DateTime dats, ImmeubleActeCollection immeublesOrigines)
        {
            // Liste des droits à générer
            var droits = new Droits2008Collection();

            // récuperation des infos CH
            var acte = Acte.GetActe(actNum);
            // All three branches use the article 881 C 14° *2 set. The lookup runs before the null
            // check on the deed.
            var artCgisServ = ArticleCGI2008Collection.GetArtCGI("881", "C", "14°", "*2", "", "", "");

            // An unknown deed returns null, not an empty collection.
            if (acte == null)
                return null;

            // Deeds of type "SER" and "SUC" take their base from the properties. Any other type
            // takes it from each calculation.
            if (acte.Sufb == "SER")
            {
                foreach (var artCgi in artCgisServ)
                {
                    var droit = GetDroitServ(actNum, immeublesOrigines, artCgi);
                    if (!droits.Contains(droit))
                        droits.Add(droit);
                }
            }
            else if (acte.Sufb == "SUC")
            {
                foreach (var artCgi in artCgisServ)
                {
                    var droit = GetDroitAtte(actNum, immeublesOrigines, artCgi);
                    if (!droits.Contains(droit))
                        droits.Add(droit);
                }
            }
            else
            {
                var calcDroits = CalculDroitsCollection.FromActNum(actNum);
                // Pour chaque droits
                foreach (var calcDroit in calcDroits)
                {
                    // Pour chaque article de CGI
                    foreach (var artCgi in artCgisServ)
                    {
                        var droit = new Droits2008 { Articlecgi = artCgi };

                        //on recupere le code commune
                        var codeCommune = String.Empty;
                        var designations = DesignationsActe.GetDesignations(actNum);
                        if (designations != null && designations.Count > 0)
                            codeCommune = designations[0].Code;

                        // on rempli les commune cp insee depuis la calcDroit
                        GetTopadColForDroits(calcDroit, droit, actNum, codeCommune);
                        // l'assiette en question est une propriété de la calculDroit, les Droits2008 prennent en compte toujours la même 'taxable' dans la TaxeDroi
                        droit.Basetaxable = calcDroit.Assiette;
                        // on ajoute le droit
                        if (!droits.Contains(droit))
                            droits.Add(droit);
                    }
                }
            }

            return droits;
        }

        /// <summary>
        /// Charger les droits d'après l'acte n° dans le cas d'un acte d'attestation immobiliere
        /// </summary>
        /// <param name="actNum"></param>
        /// <returns></returns>
        public static Droits2008Collection GetDroitsFromActNumAtte(decimal numeroMere, decimal actNum, DateTime dats, ImmeubleActeCollection immeubles)
        {
            var droits = new Droits2008Collection();

            // A filing with no parent filing (parent number zero or less) uses article 680 *1. A
            // corrective filing uses article 3003.
            var artCGidemande = numeroMere <= 0 ? ArticleCGI2008Collection.GetArtCGI("680", "*1", "", "", "", "", "") : ArticleCGI2008Collection.GetArtCGI("3003", "*", "", "", "", "", "");

            foreach (var artCgi in artCGidemande)
            {
                var droit = GetDroitAtte(actNum, immeubles, artCgi);

                if (!droits.Contains(droit))
                    droits.Add(droit);
            }

            return droits;
        }


        private static Droits2008 GetDroitAtte(decimal actNum, ImmeubleActeCollection immeubles, ArticleCGI2008 artCgi)
        {

            // on crée le droit :
            var droit = new Droits2008 { Articlecgi = artCgi };

            // The base stays 0 when there are no properties, or when the first property's
            // identifier is not a positive number.
            var total = default(decimal);

            if (immeubles != null && immeubles.Count > 0)
            {
                decimal immeubleIdtO;
                // Only the first property's identifier is validated. Later properties with
                // unparseable identifiers are skipped.
                if (Decimal.TryParse(immeubles[0].Immeuble.Identifiant, out immeubleIdtO) && immeubleIdtO > 0)
                {
                    foreach (var immeuble in immeubles)
                    {
                        decimal immeubleIdt;
                        if (!Decimal.TryParse(immeuble.Immeuble.Identifiant, out immeubleIdt))
                            continue;

                        var desact = Desact.GetDesact(immeubleIdt, actNum);
                        // Exempt designations add nothing to the base.
                        if (desact != null && !desact.Exoneration)
                        {
                            // Designations coded "DESG2" count for half of their succession
                            // valuation, so 100000 contributes 50000.
                            if (desact.Code.EqualsIgnoreCase("DESG2"))
                                total += desact.PrixEvaluationSuccession / 2;
                            else
                                total += desact.PrixEvaluationSuccession;
                        }
                    }

                    // The commune is always taken from the first property, even when the base sums
                    // several.
                    var bien = Bien.GetBien(immeubleIdtO);

                    if (bien != null)
                        GetTopadForDroits(droit, bien);
                }
            }

            // on dit ce qu'il y a a payer
            droit.Basetaxable = total;

            return droit;
        }

        /// <summary>
        /// Charger les droits d'après l'acte n° dans le cas d'une servitude
        /// </summary>
        /// <param name="actNum"></param>
        /// <returns></returns>
        public static Droits2008Collection GetDroitsFromServitude(decimal actNum, DateTime dats, ImmeubleActeCollection immeubles)
        {
            var droits = new Droits2008Collection();
            var artCgis = new ArticleCGI2008Collection();

            // récuperation des infos CH
            var descActe = String.Empty;

            var acte = Acte.GetActe(actNum);
            if (acte != null)
            {
                descActe = String.IsNullOrEmpty(acte.Desc) ? String.Empty : acte.Desc;
                acte = null;
            }

            // Clause 0530 adds article 1045 II 3. The last match in the lookup is the one used.
            if (descActe.Contains("clause id=\"0530\""))
            {
                var artDemande = ArticleCGI2008Collection.GetArtCGI("1045", "II", "3", "", "", "", "").LastOrDefault();
                if (artDemande != null)
                    artCgis.Add(artDemande);
            }

            var servActes = ServactCollection.FromActNum(actNum);
            // If any servitude has amount type 0, article 678 *1 is used. Otherwise, including
            // when no servitude rows exist, article 1594 D *1 is used.
            if (servActes != null && servActes.Any(s => s.TypeMontant == 0))
            {
                var artDemande = ArticleCGI2008Collection.GetArtCGI("678", "*1", "", "", "", "", "").LastOrDefault();
                if (artDemande != null)
                    artCgis.Add(artDemande);
            }
            else
            {
                var artDemande = ArticleCGI2008Collection.GetArtCGI("1594", "D", "*1", "", "", "", "").LastOrDefault();
                if (artDemande != null)
                    artCgis.Add(artDemande);
            }

            foreach (var artCgi in artCgis)
            {
                var droit = GetDroitServ(actNum, immeubles, artCgi);

                if (!droits.Contains(droit))
                    droits.Add(droit);
            }

            return droits;
        }

        private static Droits2008 GetDroitServ(decimal actNum, ImmeubleActeCollection immeubles, ArticleCGI2008 artCgi)
        {

            // on crée le droit :
            var droit = new Droits2008 { Articlecgi = artCgi };

            var total = default(decimal);

            if (immeubles != null && immeubles.Count > 0)
            {
                decimal immeubleIdtO;
                if (Decimal.TryParse(immeubles[0].Immeuble.Identifiant, out immeubleIdtO) && immeubleIdtO > 0)
                {
                    // Ce qu'il va me falloir, c'est la taxe de la servitude.
                    var testServ = TaxeDroitsCollection.FromActNum(actNum);

                    // The base is the first tax row of type 1 for the deed. With none, it is 0.
                    total = testServ.Where(td => td.TypTax == 1).Select(td => td.Assiette).FirstOrDefault();

                    var bien = Bien.GetBien(immeubleIdtO);
                    if (bien != null)
                        GetTopadForDroits(droit, bien);

                }
            }

            // on dit ce qu'il y a a payer
            droit.Basetaxable = total;

            return droit;
        }

        /// <summary>
        /// Charger les droits d'après l'acte n° dans le cas d'un acte de mainlevée
        /// </summary>
        /// <param name="actNum"></param>
        /// <returns></returns>
        public static Droits2008Collection GetDroitsFromActNumBorr(decimal actNum, DateTime dats, Droits2008Collection droitInscriptions)
        {
            // récuperation des droits de l'acte
            var calculDroits = CalculDroitsCollection.FromActNum(actNum);

            var droits = new Droits2008Collection();

            // Pour chaque droits
            foreach (var calcDroit in calculDroits)
            {
                // This lookup does not depend on the calculation, so each calculation yields the
                // same set of articles.
                var artCgis = ArticleCGI2008Collection.GetArtCGI("881", "B", "*1", "", "", "", "");
                foreach (var artCgi in artCgis)
                {
                    var droit = new Droits2008 { Articlecgi = artCgi };

                    // pour le code commune :
                    var codeCommune = String.Empty;

                    var designations = DesignationsActe.GetDesignations(actNum);
                    if (designations != null && designations.Count > 0)
                        codeCommune = designations[0].Code;

                    GetTopadColForDroits(calcDroit, droit, actNum, codeCommune);

                    droit.Basetaxable = calcDroit.Assiette;

                    if (!droits.Contains(droit))
                        droits.Add(droit);
                }
            }

            // Au cas ou il n'y aurait pas de calculDroits dans l'acte, le Ruleset ne sera pas appellé donc les Droits2008 non generé,
            // c'est le cas en donation borderaux de saisie.
            if (calculDroits.Count == 0)
            {
                // On recupere le premier droit de la collection de Droits2008 genérée dans mainlevée
                // pour etre sur d'avoir un immeuble en concordance avec la CH genérée.
                var basetaxable = default(decimal);
                var codeCommuneB = "";
                var codeDepartementB = "";
                var communeB = "";
                foreach (var droitInscriptionsI in droitInscriptions)
                {
                    basetaxable = droitInscriptionsI.Basetaxable;
                    codeCommuneB = droitInscriptionsI.CodeCommune;
                    codeDepartementB = droitInscriptionsI.CodeDepartement;
                    communeB = droitInscriptionsI.Commune;
                    break;
                }

                // On genère des 881 avec les infos du premier droit de la collection de "mainlevée"
                var articles = ArticleCGI2008Collection.GetArtCGI("881", "B", "*1", "", "", "", "");

                foreach (var article in articles)
                {
                    var droit = new Droits2008 { Articlecgi = article };
                    droit.Basetaxable = basetaxable;
                    droit.CodeCommune = codeCommuneB;
                    droit.CodeDepartement = codeDepartementB;
                    droit.Commune = communeB;

                    if (!droits.Contains(droit))
                        droits.Add(droit);
                }
            }

            return droits;
        }


        #endregion

        #region Droits 2007

        public static DroitsCollection GetDroitsFromActNum2007(decimal actNum)
        {
            var droits = new DroitsCollection();

            // récuperation des droits de l'acte
            var calculDroits = CalculDroitsCollection.FromActNum(actNum);

            // récuperation des infos CH
            var descActe = String.Empty;
            var bibleActe = String.Empty;

            var acte = Acte.GetActe(actNum);
            if (acte != null)
            {
                descActe = String.IsNullOrEmpty(acte.Desc) ? String.Empty : acte.Desc;
                bibleActe = acte.Sufb;
                acte = null;
            }

            // Alsace Moselle
            GetDroits2950_2007(droits, actNum, descActe, bibleActe);
            
            // Pour chaque droits
            foreach (var calcDroit in calculDroits)
            {
                var artCgis = ArtcgiCollection.GetArtCgiFromModCalc(calcDroit.Clause, bibleActe);

                // Pour chaque article de CGI
                foreach (var artCgi in artCgis)
                {
                    //Problème détecté auparavant supprimé : certaines clauses (par ex : 1613) contienne des articles de loi vides
                    //génèrant des articles 881 sans ref de loi => Anomalie donc contrôle ajout donc if sur suppression si vide (07/07/2009)
                    if (String.IsNullOrEmpty(artCgi.ModeleNum) || artCgi.ModeleNum == "0")
                        continue;

                    // si l'article est présent dans l'acte alors cela veut dire qu'il faut le générer Car cela veut dire qu'il y a eu une action (les bonnes clauses sont taggées dans l'acte)
                    if (descActe.Contains(String.Format("clause id=\"{0}\"", artCgi.ModeleNum)) ||
                        descActe.Contains(String.Format("clause id=\"{0}\"", GetClauseSource(actNum, artCgi.ModeleNum))))
                    {
                        // on crée le droit :
                        var droit = new Droits
                        {
                            NumeroArticleCgi = artCgi.ArticleNum,
                            NumeroParagrapheCgi = artCgi.ParagrapheNum,
                            NumeroAlineaCgi = artCgi.AlineaNum
                        };

                        var codeCommune = String.Empty;

                        // codeCommune
                        var designations = DesignationsActe.GetDesignations(actNum);
                        if (designations != null && designations.Count > 0)
                            codeCommune = designations[0].Code;

                        // on rempli les commune cp insee depuis la calcDroit
                        GetTopadColForDroits(calcDroit, droit, actNum, codeCommune);

                        // l'assiette en question est une propriété de la calculDroit, droits2007 prend en compte toujours la même 'taxable' dans la TaxeDroi
                        droit.Assiette = calcDroit.Assiette;

                        if (!droits.Contains(droit))
                            droits.Add(droit);
                    }
                }
            }

            return droits;
        }

        /// <summary>
        /// Génère les droits pour un modcalc als-mol en 2950 (2007)
        /// </summary>
        /// <param name="droits"></param>
        /// <param name="acteNum"></param>
        /// <param name="descActe"></param>
        /// <param name="bibleActe"></param>
        private static void GetDroits2950_2007(ICollection<Droits> droits, decimal acteNum, string descActe, string bibleActe)
        {
            // Nothing is generated unless the deed is tagged with clause 2950.
            if (!descActe.Contains(String.Format("clause id=\"{0}\"", 2950)))
                return;

            var artCgis = ArtcgiCollection.GetArtCgiFromModCalc("2950", bibleActe);
            foreach (var artCgi in artCgis)
            {
                if (!descActe.Contains(String.Format("clause id=\"{0}\"", artCgi.ModeleNum)))
                    continue;

                // A droit is created only when the deed has designations. Its base is the sum of
                // all designation bases.
                var designations = DesignationsActe.GetDesignations(acteNum);
                if (designations != null && designations.Count > 0)
                {
                    // on crée le droit
                    var droit = new Droits
                    {
                        NumeroArticleCgi = artCgi.ArticleNum,
                        NumeroAlineaCgi = artCgi.AlineaNum,
                        NumeroParagrapheCgi = artCgi.ParagrapheNum,
                    };

                    foreach (var designation in designations)
                    {
                        droit.Assiette += designation.Assiet;

                        //on recupere les infos de l'immeuble de la designation
                        GetBienForDroits(acteNum, droit, designation.Code);
                    }

                    droits.Add(droit);
                }
            }
        }

        #endregion

        /// <summary>
        /// Retourne le numéro de la clause dont la source correspond au modèle
        /// </summary>
        /// <param name="actNum"></param>
        /// <returns></returns>
        public static string GetClauseSource(decimal actNum, string modNum)
        {
            // The deed number is cast to int to pick the bible's clause list. The first clause
            // whose source matches the model, ignoring case, wins.
            var clauses = Clauses.GetClauses(Acte.TypeBible((int)actNum), false);
            if (clauses != null)
            {
                foreach (var clause in clauses)
                {
                    if (clause.ClauseSource.EqualsIgnoreCase(modNum))
                        return clause.Num;
                }
            }

            // With no match, the empty number is returned, and callers then search for the text
            // clause id="".
            return String.Empty;
        }

        /// <summary>
        /// Charger les droits d'après l'acte n°
        /// </summary>
        /// <param name="actNum"></param>
        /// <returns></returns>
        public static Droits2008Collection GetDroitstFromBibleActNum2008(decimal actNum, string datamap, string bible, DateTime dats)
        {
            return GetDroitstFromBibleActNum2008(actNum, datamap, bible, 0, dats);
        }

        /// <summary>
        /// Charger les droits d'après l'acte n°
        /// </summary>
        /// <param name="actNum"></param>
        /// <returns></returns>
        public static Droits2008Collection GetDroitstFromBibleActNum2008(decimal actNum, string datamap, string bible, decimal assiette, DateTime dats)
        {
            return GetDroitstFromBibleActNum2008(actNum, datamap, bible, assiette, null, dats);
        }

        /// <summary>
        /// Charger les droits d'après l'acte n°
        /// </summary>
        /// <param name="actNum">Num Acte</param>
        /// <param name="datamap"></param>
        /// <param name="bible"></param>
        /// <param name="assiette">L'assiette a exoneré des frais mais dans le cas d'une mainlevée elle doit être passée a 1€ (car minimum fiscal)</param>
        /// <param name="immeubles"></param>
        /// <param name="dats"></param>
        /// <returns></returns>
        public static Droits2008Collection GetDroitstFromBibleActNum2008(decimal actNum, string datamap, string bible,
                                                                         decimal assiette, ImmeubleTypeCollection immeubles,
                                                                         DateTime dats)
        {

            var datOper = dats;
            if (dats == DateTime.MinValue)
                datOper = DateTime.Today;

            var droits = new Droits2008Collection();

            // Here the datamap passed in serves as the deed description in place of the stored
            // deed text.
            var descActe = datamap;

            // récuperation des droits de l'acte
            var calculDroits = CalculDroitsCollection.FromActNum(actNum);

            // récuperation des infos CH
            var artCgis = ArtcgiCollection.GetArtCgiFromBible(bible);

            // A bible with no article list gives an empty collection, not null.
            if (artCgis == null)
                return droits;

            // Pour chaque article de CGI
            foreach (var artCgi in artCgis)
            {
                //Problème détecté auparavant supprimé : certaines clauses (par ex : 1613) contienne des articles de loi vides
                //génèrant des articles 881 sans ref de loi => Anomalie donc contrôle ajout donc if sur suppression si vide (07/07/2009)
                if (String.IsNullOrEmpty(artCgi.ModeleNum) || artCgi.ModeleNum == "0")
                    continue;

                // si l'article est présent dans l'acte alors cela veut dire qu'il faut le générer Car cela veut dire qu'il y a eu une action (les bonnes clauses sont taggées dans l'acte)
                //Pour les MOD 1031 : numéro cité dans l'acte = 1031_x mais son assimilation BASEJURIDIQUE = 1031_y donc on se rabbat d'abord sur le code interne
                //sinon on tente une correspondance via source
                if (descActe.Contains(String.Format("clause id=\"{0}\"", artCgi.ModeleNum)) ||
                    descActe.Contains(String.Format("clause id=\"{0}\"", GetClauseSource(actNum, artCgi.ModeleNum))))
                {
                    // on crée le droit :
                    // le droit CGI concerné est stocké dans la base de données (colonnes ART_CGI, PAR_CGI, ALI_CGI) au niveau de la CH utilisée par l'acte 
                    // le test suivant vérifie donc que :
                    // 1) une ligne est paramétrée dans la table des CH qui correspond a l'article CGI que l'on souhaite activer
                    // 2) la ligne correspond bien à la CH utilisé par l'acte en cours de génération. Eg Art_CGI = 680, Par_CGI = *1, Ali_CGI = *1 etc...
                    //    BASE JURIDIQUE.CLAUSES : Clause = 5180, Model_Num = 0000005180, Bible = 68, Cgiart = '680', Cgipar = '*1', Cgiali = '*', Cgibur = 6001
                    //    CALCUL_DROITS          : AM_MONTANT_NUM = 6001, Art_CGI = 680, Par_CGI = *1, Ali_CGI = *1
                    // le droit concerné est généré avec le libéllé concernant l'article CGI
                    var droit = new Droits2008(artCgi.GetListeNumeros(), artCgi.Libelle);
                    var newLibelleArt = ArticleCGI2008Collection.LibArtCgi(droit.Articlecgi, datOper);
                    if (!String.IsNullOrEmpty(newLibelleArt))
                        droit.Articlecgi.Libelle = newLibelleArt;

                    var codeCommune = String.Empty;

                    // code Commune
                    var designationsActe = DesignationsActe.GetDesignations(actNum);
                    if (designationsActe != null && designationsActe.Count > 0)
                        codeCommune = designationsActe[0].Code;

                    // on rempli les commune cp insee depuis la calcDroit
                    if (calculDroits.Count > 0)
                    {
                        GetTopadColForDroits(calculDroits[0], droit, actNum, codeCommune);
                        // l'assiette en question est une propriété de la calculDroit, les Droits2008 prennent en compte toujours la même 'taxable' dans la TaxeDroi
                        droit.Basetaxable = calculDroits[0].Assiette;
                    }
                        // Dans certains cas, il n'y a pas de calcul car la saisie de branches suffit
                        // par exemple une mainlevée de droit d'ou la necessité de générer la commune
                    else if (bible.EqualsIgnoreCase("BOR") ||
                             (bible.EqualsIgnoreCase("MLV") && immeubles != null && immeubles.Count > 0))
                    {
                        if (immeubles != null && immeubles.Count > 0)
                        {
                            decimal immeubleIdtO;
                            if (Decimal.TryParse(immeubles[0].Identifiant, out immeubleIdtO) && immeubleIdtO > 0)
                            {
                                var bien = Bien.GetBien(immeubleIdtO);

                                if (bien != null)
                                    GetTopadForDroits(droit, bien);
                            }
                        }
                    }

                    // A positive base passed in overrides any base taken from the calculation. For
                    // a release, the documented minimum is 1.
                    if (assiette > 0)
                        droit.Basetaxable = assiette;

                    // On continue l'adjonction des droits a la liste
                    if (!droits.Contains(droit))
                        droits.Add(droit);

                }
            }

            return droits;
        }




        public static Droits2008Collection GetDroitsForBureauSecondaire2008(decimal actNum, string datamap, string bible, decimal assiette,
                                                                         ImmeubleTypeCollection immeubles,
                                                                         DateTime dats)
        {
            // récuperation des droits de l'acte
            var calculDroits = CalculDroitsCollection.FromActNum(actNum);

            // Droits à retourner
            var droits = new Droits2008Collection();

            // This always returns exactly one droit, at article 3003, and First() requires that
            // article to exist. The calculations read above are not used.
            var artCgis3003 = ArticleCGI2008Collection.GetArtCGI("3003", "*", "", "", "", "", "");
            var droit3003 = new Droits2008();
            droit3003.Articlecgi = artCgis3003.First();

            if (bible.EqualsIgnoreCase("MLV") && immeubles != null && immeubles.Count > 0)
            {
                if (immeubles != null)
                {
                    decimal immeubleIdtO;
                    if (Decimal.TryParse(immeubles[0].Identifiant, out immeubleIdtO) && immeubleIdtO > 0)
                    {
                        var bien = Bien.GetBien(immeubleIdtO);

                        if (bien != null)
                            GetTopadForDroits(droit3003, bien);
                    }
                }
            }

            // dans le cas future ou il ne pourrait pas être gratuit
            if (assiette > 0)
                droit3003.Basetaxable = assiette;

            droits.Add(droit3003);

            return droits;
        }

        /// <summary>
        /// Générer les droits 2008  
        /// </summary>
        /// <remarks>
        /// le droit CGI concerné est stocké dans la table des CH
        /// le droit ArticleCGI est généré dans la table activite
        /// </remarks>
        /// <param name="droits">Droits existants</param>
        /// <param name="acteNum">Acte n°</param>
        /// <param name="descActe">Description de l'acte en cours</param>
        /// <param name="dats">Date de valeur de cette CH</param>
        /// <param name="bibleActe">Bible de l'acte</param>
        /// <param name="calcNum">Calcul n°</param>
        private static void GetDroitsXXXX(ICollection<Droits2008> droits, decimal acteNum, string descActe, DateTime dats, string bibleActe, string calcNum)
        {
            var datOper = dats;
            if (dats == DateTime.MinValue)
                datOper = DateTime.Today;

            // Generation happens only when the deed is tagged with the calculation clause itself
            // and with each article's model.
            if (!descActe.Contains(String.Format("clause id=\"{0}\"", calcNum))) 
                return;

            var artCgis = ArtcgiCollection.GetArtCgiFromModCalc(calcNum.ToString(), bibleActe);
            // Pour chaque article de CGI
            foreach (var artCgi in artCgis)
            {
                // si le modele n'est pas présent alors pas de générer :
                if (!descActe.Contains(String.Format("clause id=\"{0}\"", artCgi.ModeleNum)))
                    continue;

                var designations = DesignationsActe.GetDesignations(acteNum);
                if (designations != null && designations.Count > 0)
                {
                    // on crée le droit :
                    var droit = new Droits2008(artCgi.GetListeNumeros(), artCgi.Libelle);
                    var newLibelleArt = ArticleCGI2008Collection.LibArtCgi(droit.Articlecgi, datOper);

                    if (!String.IsNullOrEmpty(newLibelleArt))
                        droit.Articlecgi.Libelle = newLibelleArt;

                    // le droit CGI concerné est stocké dans la base de données (colonnes ART_CGI, PAR_CGI, ALI_CGI) au niveau de la CH utilisée par l'acte 
                    // le test suivant vérifie donc que :
                    // 1) une ligne est paramétrée dans la table des CH qui correspond a l'article CGI que l'on souhaite activer
                    // 2) la ligne correspond bien à la CH utilisé par l'acte en cours de génération. Eg Art_CGI = 680, Par_CGI = *1, Ali_CGI = *1 etc...
                    //    BASE JURIDIQUE.CLAUSES : Clause = 5180, Model_Num = 0000005180, Bible = 68, Cgiart = '680', Cgipar = '*1', Cgiali = '*', Cgibur = 6001
                    //    CALCUL_DROITS          : AM_MONTANT_NUM = 6001, Art_CGI = 680, Par_CGI = *1, Ali_CGI = *1
                    // le droit concerné est généré avec le libelle concernant l'article CGI

                    // Complete les designations lors de la generation des droits
                    foreach (var designation in designations)
                    {
                        // The base adds up every designation. The commune ends up set from the
                        // last designation whose property resolves.
                        droit.Basetaxable += designation.Assiet;

                        //on recupere l'immeuble de la designation
                        GetBienForDroits(acteNum, droit, designation.Code);
                    }

                    // on ajoute le droit
                    droits.Add(droit);
                }
            }
        }

        /// <summary>
        /// Ajoute à la liste des paragraphes, le certificat de conformité
        /// </summary>
        /// <remarks>
        /// L'ajout se fera à la page suivante de la dernière
        /// </remarks>
        /// <param name="paragraphes"></param>
        public static void AddCertificatConformite(this Paragraphes paragraphes)
        {
            // A null list is left untouched instead of throwing.
            if (paragraphes == null)
                return;

            var certificat = XmlSerialization.LoadFromString<Paragraphes>("<Paragraphes><Paragraphe page=\"1\"><br/></Paragraphe><Paragraphe page=\"1\">Le notaire soussigné certifie conforme à la minute la présente copie, transmise au service de la publicité foncière sur support électronique  (article 37 du décret de 1971 modifié) et destinée à recevoir la mention de publication.<br/></Paragraphe><Paragraphe page=\"1\">Il garantit aussi que les données structurées qui sont extraites de la copie sur support électronique sont conformes aux informations figurant dans la minute.</Paragraphe></Paragraphes>");

            // The certificate paragraphs are loaded with page 1 and are renumbered onto the
            // current last page. The "next page" in the remarks is not what the code does: they
            // are appended to that last page.
            var page = paragraphes.GetLastPage();
            
            foreach (var paragraphe in certificat)
            {
                paragraphe.Page = page.ToString();
                paragraphes.Add(paragraphe);
            }
        }

        public static readonly CategorieJuridiqueQuatreChiffres[] NewCategoriesJuridiques2009 = new [] {
                    CategorieJuridiqueQuatreChiffres.AmendesDiversesPront2,
                    CategorieJuridiqueQuatreChiffres.DroitsRépartiteur1960,
                    CategorieJuridiqueQuatreChiffres.DroitsRépartiteur1959,
                    CategorieJuridiqueQuatreChiffres.BaisseLoyerRepris,
                    CategorieJuridiqueQuatreChiffres.ParticipationPatronaleCIE,
                    CategorieJuridiqueQuatreChiffres.FraisJuridictionnelsAvecRemboursement,
                };

        /// <summary>
        /// Le fichier XML des articles de loi du CGI dans la Ligne Civile.
        /// </summary>
        public static readonly string PathArtCgiFile = Path.Combine(ParametresIni.RepertoireDesDonnees, "Art_CGI.xml");

        /// <summary>
        /// est ce que nous avons une version egale ou superieure a 2008 pour les regles de gestion des droits ?
        /// </summary>
        /// <param name="ruleset"></param>
        /// <returns></returns>
        public static bool RulesetEqualOrIsGreaterThan2008(string ruleset)
        {
            // This is a closed list of ruleset names. A new ruleset must be added here and in the
            // 2009 checks below, or it counts as older.
            return (ruleset == "Ruleset2008" || ruleset == "Ruleset2009" ||
                    ruleset == "RulesetRegul2009" || ruleset == "RulesetAtte2009" ||
                    ruleset == "RulesetServitude2009" || ruleset == "RulesetSimulation2008" || 
                    ruleset == "RulesetExoPVI2008" || ruleset == "RulesetSimulation2009" ||
                    ruleset == "RulesetExoPVI2009"  ||  ruleset == "Perval2008"); 
        }


        public static bool RulesetEqualOrIsGreaterThan2009(string ruleset)
        {
            return (ruleset == "Ruleset2009" || ruleset == "RulesetRegul2009" || ruleset == "RulesetServitude2009" || ruleset == "RulesetAtte2009" || ruleset == "RulesetSimulation2009" ||
                    ruleset == "RulesetExoPVI2009");
        }

        public static bool RulesetEqual2009(string ruleset)
        {
            return (ruleset == "Ruleset2009" || ruleset == "RulesetRegul2009" || ruleset == "RulesetServitude2009" || ruleset == "RulesetAtte2009" || ruleset == "RulesetSimulation2009" ||
                    ruleset == "RulesetExoPVI2009");
        }

        /// <summary>
        /// est ce que nous avons une version egale ou superieure a 2008 pour les regles de gestion des droits ?
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static bool VersionCHEqualOrIsGreaterThan2008(VersionProjet version)
        {
            // Only CH2008 and CH2009 qualify. CH70, CH2005 and CH2007 do not.
            return (version == VersionProjet.Version2008 || version == VersionProjet.Version2009);
        }

        public static bool VersionCHEqualOrIsGreaterThan2009(VersionProjet version)
        {
            return (version == VersionProjet.Version2009);
        }

        /// <summary>
        /// est ce que la personne a un conjoint dans la collection de parties ?
        /// </summary>
        /// <param name="pp"></param>
        /// <param name="personnes"></param>
        /// <returns></returns>
        public static bool HasConjointInList(this PersonnePhysiqueType pp, PartiesActeCollection personnes)
        {
            // Spouse matching compares surnames only, ignoring case, against the recorded spouse
            // name.
            if (!pp.HasConjoint)
                return false;

            var exist = false;
            HasConjoint(pp, personnes, out exist);
            return exist;
        }

        private static void HasConjoint(PersonnePhysiqueType pp, IEnumerable<PartiesActe> personnes, out bool hasConjoint)
        {
            hasConjoint = false;
            foreach (var p in personnes)
            {
                // Groups are searched through their representatives, recursively. The search stops
                // at the first match at any depth.
                if (p.IsGroup)
                {
                    HasConjoint(pp, p.Representants, out hasConjoint);
                    if (hasConjoint)
                        break;
                }
                else
                {
                    if (p.ClientPersonnePhysique != null && p.ClientPersonnePhysique.Etat_civil.Nom.EqualsIgnoreCase(pp.Nom_conjoint))
                    {
                        hasConjoint = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// est ce que la personne a un conjoint dans la collection de parties ?
        /// </summary>
        /// <param name="pp"></param>
        /// <param name="personnes"></param>
        /// <returns></returns>
        public static bool HasConjointInList(this PersonnePhysiqueType pp, IEnumerable<PartiesInscription> personnes)
        {
            if (!pp.HasConjoint)
                return false;

            foreach (var p in personnes)
            {
                if (p.ClientPersonnePhysique != null && p.ClientPersonnePhysique.Etat_civil.Nom.EqualsIgnoreCase(pp.Nom_conjoint))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// est ce que la personne a un conjoint dans la collection de parties ?
        /// </summary>
        /// <param name="pp"></param>
        /// <param name="personnes"></param>
        /// <returns></returns>
        public static bool HasConjointInList(this PersonnePhysiqueType pp, PersonneTypeCollection personnes)
        {
            if (!pp.HasConjoint)
                return false;

            foreach (var p in personnes)
            {
                if (p.Personne_physique != null && p.Personne_physique.Etat_civil.Nom.EqualsIgnoreCase(pp.Nom_conjoint))
                    return true;
            }

            return false;
        }


        /// <summary>
        /// Depot CH 2007, 2008 & 2009 : on tronque en cas de dépassement
        /// </summary>
        /// <param name="dispBenef"></param>
        /// <param name="version"></param>
        public static void MakeValideDisposantBenefLength(DisposantBeneficiaireType dispBenef, VersionProjet version)
        {
            // The CH2008 format caps each name at 60 characters. Other versions cap it at 200.
            // Longer names are cut with no marker.
            var maxLength = 200;
            if (version == VersionProjet.Version2008) maxLength = 60;

            dispBenef.Disposant = TruncateString(dispBenef.Disposant, maxLength);
            dispBenef.Beneficiaire = TruncateString(dispBenef.Beneficiaire, maxLength);
        }

        /// <summary>
        /// Tronque une chaine
        /// </summary>
        /// <param name="chaine"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        private static string TruncateString(string chaine, int maxLength)
        {
            // Null or empty strings pass through unchanged.
            if (!string.IsNullOrEmpty(chaine) && chaine.Length > maxLength)
                chaine = chaine.Substring(0, maxLength);

            return chaine;
        }

        #region Extrait M1

        public static ExtraitM1Collection GetExtraitsM1FromImmeubleType(List<decimal> immeublesId, decimal numeroActe)
        {
            var extraitsM1 = new ExtraitM1Collection();
            if (immeublesId == null || immeublesId.Count == 0) 
                return extraitsM1; 

            foreach (var immeubleId in immeublesId)
            {
                // Identifiers of zero or less are ignored.
                if (immeubleId <= 0) 
                    continue;

                var desact = Desact.GetDesact(immeubleId, numeroActe);
                if (desact != null)
                {
                    var extraitM1 = new ExtraitM1 {Date = desact.DateModeleUn, Numero = desact.NumeroModeleUn};
                    // Extracts with the same date and number are kept once, assuming equality on
                    // ExtraitM1 compares those fields.
                    if (!extraitsM1.Contains(extraitM1))
                        extraitsM1.Add(extraitM1);
                }
            }

            return extraitsM1;
        }

        public static List<decimal> GetAllImmeubles(ImmeubleActeCollection immeubles)
        {
            var result = new List<decimal>();

            foreach (var immeubleActe in immeubles)
            {
                decimal id;
                // Identifiers that do not parse are dropped, and duplicates are kept once in
                // first-seen order.
                if (Decimal.TryParse(immeubleActe.Immeuble.Identifiant, out id) && !result.Contains(id))
                    result.Add(id);
            }

            return result;
        }

        #endregion

        public static string GetChPrincipaleFromActe(decimal numeroActe)
        {
            var designationsActe = DesignationsActe.GetDesignations(numeroActe);

            if (designationsActe != null && designationsActe.Count > 0)
            {
                // Returns the first non-empty principal conservation, in designation order. With
                // none, it returns an empty string.
                foreach (var dAct in designationsActe)
                {
                    if (!String.IsNullOrEmpty(dAct.ConservationPrincipale))
                        return dAct.ConservationPrincipale;
                }
            }

            return String.Empty;
        }
    }
}
