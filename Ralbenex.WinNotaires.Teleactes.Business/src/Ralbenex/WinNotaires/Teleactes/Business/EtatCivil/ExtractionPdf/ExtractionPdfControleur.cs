/*
 * Compares civil-status data read from a validation response against the original request and
 * against the client records stored in the database, then writes selected differences back to
 * those clients. The response is an ExtractionReponseVA built from a PDF file or from a string.
 * ReponseEstIdentique turns the request into a DemandeVA and compares persons field by field.
 * ReponseEstIdentiqueWinNot loads the holder and spouse clients and, through EstIdentiqueWinNot
 * and its birth, death and marriage helpers, appends one ComparaisonElement per gap to a
 * collection passed by reference. SauveInformationClientToBdd takes that collection and hands each
 * involved client to SauvegardeClient, which applies the entries not flagged for manual update. A
 * civility gap marks its entry as a client inversion, which blocks every automatic update of that
 * client and yields a message for manual handling instead.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil;
using ZalsaRen.WinNotaires.Business;
using Ralbenex.Notaires.EtatCivil.ExtractionPdf;
using ZalsaRen.Common;
using Ralbenex.WinNotaires.Teleactes.Common.Enum;
using Ralbenex.WinNotaires.DataAccess;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.Client;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.Clerc;
using ZalsaRen.Common.Extensions;


namespace Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.ExtractionPdf
{
    /// <summary>
    /// Classe de controle de l'extraction PDF
    /// </summary>
    public class ExtractionPdfControleur
    {
        /// <summary>
        /// Sauvegarde des informations du client en fonction du résultat de la comparaison 
        /// </summary>
        /// <param name="collComp"> collection de comparaison (saisie) entre la réponse et la demande</param>
        /// <param name="demandeEtatCivil"> demande etat civil savant de comparer</param>
        /// <returns>true si la sauvegarde c'est parfait bien déroulée</returns>
        public static bool SauveInformationClientToBdd(CollectionComparaisonElement collComp, DemandeEtatCivil demandeEtatCivil, ref string messageRetour)
        {
            // The result starts false and each SauvegardeClient call overwrites it, so it holds
            // the outcome for the last client processed among the holder, the holder's parents,
            // the spouse and the spouse's parents. It stays false when the collection is null or
            // empty, or when no client is found. Clients are looked up by NumeroClientWinNot with
            // Client.GetClient and skipped when that returns null.
            bool isOk = false;
            if (collComp != null && collComp.Count > 0)
            {
                // Sauvegarde les informations du client principal
                ZalsaRen.WinNotaires.Business.Client clientPrincipal = null;
                // The holder's parents are processed whenever the holder exists in the request,
                // even if the holder's own client record is not found. The spouse's parents are
                // processed only when the spouse's client record is found.
                if (demandeEtatCivil.TitulairePrincipal != null)
                {
                    clientPrincipal = ZalsaRen.WinNotaires.Business.Client.GetClient(demandeEtatCivil.TitulairePrincipal.NumeroClientWinNot);
                    if (clientPrincipal != null)
                    {
                        isOk = SauvegardeClient(clientPrincipal, collComp, ref messageRetour);
                    }
                    // Sauvegarde les informations du premier parent si il existe
                    if (demandeEtatCivil.TitulairePrincipal.Parents_Collection != null && demandeEtatCivil.TitulairePrincipal.Parents_Collection.ToList().Count() > 0)
                    {
                        // Each parent is cast to TitulaireTypeV5 to read its client number, and
                        // only parents with a number above zero are loaded. Only the first two
                        // entries of Parents_Collection are considered, in the order the
                        // collection lists them.
                        PersonneType parent1 = demandeEtatCivil.TitulairePrincipal.Parents_Collection.ToList().ElementAt<PersonneType>(0);
                        if (parent1 != null)
                        {
                            if (((TitulaireTypeV5)(parent1)).NumeroClientWinNot > 0)
                            {
                                ZalsaRen.WinNotaires.Business.Client clientPremierParent = ZalsaRen.WinNotaires.Business.Client.GetClient(((TitulaireTypeV5)(parent1)).NumeroClientWinNot);
                                if (clientPremierParent != null)
                                {
                                    isOk = SauvegardeClient(clientPremierParent, collComp, ref messageRetour);
                                }
                            }
                        }
                        // Sauvegarde les informations du second pparent si il existe
                        if (demandeEtatCivil.TitulairePrincipal.Parents_Collection.ToList().Count() > 1)
                        {
                            PersonneType parent2 = demandeEtatCivil.TitulairePrincipal.Parents_Collection.ToList().ElementAt<PersonneType>(1);
                            if (parent2 != null)
                            {
                                if (((TitulaireTypeV5)(parent2)).NumeroClientWinNot > 0)
                                {
                                    ZalsaRen.WinNotaires.Business.Client clientSecondParent = ZalsaRen.WinNotaires.Business.Client.GetClient(((TitulaireTypeV5)(parent2)).NumeroClientWinNot);
                                    if (clientSecondParent != null)
                                    {
                                        isOk = SauvegardeClient(clientSecondParent, collComp, ref messageRetour);
                                    }
                                }
                            }
                        }
                    }
                }
                // Sauvegarde les informations du client conjoint
                ZalsaRen.WinNotaires.Business.Client clientConjoint = null;
                if (demandeEtatCivil.TitulaireConjoint != null)
                {
                    // The spouse goes through the same steps as the holder with the same
                    // comparison collection. SauvegardeClient filters the collection by client
                    // number, so each client only receives the entries recorded under its own
                    // number.
                    clientConjoint = ZalsaRen.WinNotaires.Business.Client.GetClient(demandeEtatCivil.TitulaireConjoint.NumeroClientWinNot);
                    if (clientConjoint != null)
                    {
                        isOk = SauvegardeClient(clientConjoint, collComp, ref messageRetour);
                        // Sauvegarde les informations du premier parent si il existe
                        if (demandeEtatCivil.TitulaireConjoint.Parents_Collection != null && demandeEtatCivil.TitulaireConjoint.Parents_Collection.ToList().Count() > 0)
                        {
                            PersonneType parent1 = demandeEtatCivil.TitulaireConjoint.Parents_Collection.ToList().ElementAt<PersonneType>(0);
                            if (parent1 != null)
                            {
                                if (((TitulaireTypeV5)(parent1)).NumeroClientWinNot > 0)
                                {
                                    ZalsaRen.WinNotaires.Business.Client clientPremierParent = ZalsaRen.WinNotaires.Business.Client.GetClient(((TitulaireTypeV5)(parent1)).NumeroClientWinNot);
                                    if (clientPremierParent != null)
                                    {
                                        isOk = SauvegardeClient(clientPremierParent, collComp, ref messageRetour);
                                    }
                                }
                            }
                            // Sauvegarde les informations du second pparent si il existe
                            if (demandeEtatCivil.TitulaireConjoint.Parents_Collection.ToList().Count() > 1)
                            {
                                PersonneType parent2 = demandeEtatCivil.TitulaireConjoint.Parents_Collection.ToList().ElementAt<PersonneType>(1);
                                if (parent2 != null)
                                {
                                    if (((TitulaireTypeV5)(parent2)).NumeroClientWinNot > 0)
                                    {
                                        ZalsaRen.WinNotaires.Business.Client clientSecondParent = ZalsaRen.WinNotaires.Business.Client.GetClient(((TitulaireTypeV5)(parent2)).NumeroClientWinNot);
                                        if (clientSecondParent != null)
                                        {
                                            isOk = SauvegardeClient(clientSecondParent, collComp, ref messageRetour);
                                        }
                                    }

                                }
                            }

                        }
                    }
                }

            }
            return isOk;
        }

        /// <summary>
        /// Sauvegarde le client passé en param suivant les infos de la collection de comparaison
        /// </summary>
        /// <param name="client">le client à sauver</param>
        /// <param name="collComp"> la collection contenant tous les écarts à sauvegarder sur le client</param>
        public static bool SauvegardeClient(ZalsaRen.WinNotaires.Business.Client client, CollectionComparaisonElement collComp, ref string messageRetour)
        {
            // isOk stays true unless an inversion entry is found for this client. modifie records
            // whether at least one entry was applied, so Save is called only then. The collection
            // is scanned twice because the inversion check must finish before any field is
            // changed.
            bool isOk = true;
            bool modifie = false;
            bool isInverse = false;
            // First pass: any entry for this client number that carries InversionClient marks the
            // whole client for manual handling. AddDifference sets that flag when the stored and
            // returned civility differ.
            foreach (ComparaisonElement compElem in collComp)
            {
                if (compElem.NumeroClientWinnot == client.Num)
                {
                    if (compElem.InversionClient == true)
                    {
                        isInverse = true;
                        isOk = false;
                        if (!string.IsNullOrEmpty(messageRetour)) messageRetour += Environment.NewLine;
                        // Messages for several clients accumulate in the same ref string,
                        // separated by new lines. The message is appended once per inversion entry
                        // found for the client. Nom and Prenom are trimmed here, so they must not
                        // be null.
                        messageRetour += "Le client " + client.Qualite + " " + client.Nom.Trim() + " " + client.Prenom.Trim() + " n° " + client.Num.ToString() + " doit être traité et vérifié manuellement ";
                    }
                }
            }
            // ne pas mettre à jour les informations manuelles et sauvegardées auparavat automatiquement
            foreach (ComparaisonElement compElem in collComp)
            {
                // Second pass: entries flagged MajManuelle are skipped, and nothing at all is
                // applied once the client is marked as inverted. The remaining entries for this
                // client overwrite the property chosen by NomChampBddWinnot with the returned
                // value. Field names the switch does not handle change nothing but still set
                // modifie, which leads to a save.
                if (compElem.MajManuelle == false && isInverse == false)
                {
                    if (compElem.NumeroClientWinnot == client.Num)
                    {
                        modifie = true;
                        switch (compElem.NomChampBddWinnot)
                        {

                            case "Qualite":
                                client.Qualite = compElem.ValeurReponse;
                                break;
                            case "Nom":
                                client.Nom = compElem.ValeurReponse;
                                break;
                            case "Prenom":
                                // The returned first names are split on commas: the first goes to
                                // Prenom and the rest are rejoined with commas into Prenoms2. For
                                // example "Jean,Pierre,Paul" gives Prenom "Jean" and Prenoms2
                                // "Pierre,Paul", while "Jean" alone gives an empty Prenoms2.
                                // Spaces after the commas are kept as they are.
                                string[] prenoms = compElem.ValeurReponse.Split(',');
                                // controle sur la taille du resultat pour éviter le plantage de l'application
                                if (prenoms.Count() >= 1) client.Prenom = prenoms[0];
                                string PrenomsAllConcatene = "";
                                int i = 1;
                                while (i <= prenoms.Count() - 1)
                                {
                                    if (i == 1) PrenomsAllConcatene += prenoms[i];
                                    else
                                        PrenomsAllConcatene += "," + prenoms[i];
                                    i++;
                                }
                                client.Prenoms2 = PrenomsAllConcatene;
                                break;
                            case "DateNaissance":
                                try
                                {
                                    // Convert.ToDateTime parses with the current culture, so the
                                    // returned text must match its date format. A parse failure is
                                    // rethrown, which ends the pass with this client unsaved and
                                    // sends the exception on to the caller of
                                    // SauveInformationClientToBdd.
                                    client.DateNaissance = Convert.ToDateTime(compElem.ValeurReponse);
                                }
                                catch (Exception)
                                {
                                    throw;
                                }
                                break;
                            case "LieuNaissance":
                                // FiltreVille cuts the returned place name at its first
                                // parenthesis. The stored birth postal code is emptied at the same
                                // time, so the record keeps no postal code from the previous
                                // place.
                                client.LieuNaissance = FiltreVille(compElem.ValeurReponse);
                                client.CodePostalNaissance = "";
                                break;
                            case "PaysNaissance":
                                client.PaysNaissance = compElem.ValeurReponse;
                                break;
                            case "DateDeces":
                                try
                                {
                                    client.DateDeces = Convert.ToDateTime(compElem.ValeurReponse);
                                }
                                catch (Exception)
                                {
                                    throw;
                                }
                                break;
                            case "LieuDeces":
                                // Same treatment as the birth place: the death place name is
                                // filtered and the death postal code is emptied.
                                client.LieuDeces = FiltreVille(compElem.ValeurReponse);
                                client.CodePostalDeces = "";
                                break;
                            case "PaysDeces":
                                client.PaysDeces = compElem.ValeurReponse;
                                break;

                        }
                    }
                }
            }
            if (modifie)
            {
                // Save runs once per client, after all its entries are applied. It is skipped when
                // every entry was manual, belonged to another client, or the client was marked as
                // inverted.
                client.Save();
            }


            return isOk;
        }

        /// <summary>
        /// Permet de filtrer le libelle de ville pour enlever certains caractéres indesiables
        /// tel que  '(' qui empeche la génération des coordonnées géogrpahiques
        /// </summary>
        /// <param name="ville"></param>
        /// <returns></returns>
        public static string FiltreVille(string ville)
        {
            // Keeps the text before the first '('. For example "Lyon (69)" becomes "Lyon " with
            // its trailing space, and a name without a parenthesis is returned unchanged. The
            // input must not be null, since Split is called on it.
            string CommuneSansParenthese = ville;
            string[] tableauParenthese = ville.Split('(');
            if (tableauParenthese.Count() > 0)
            {
                CommuneSansParenthese = tableauParenthese[0];
            }
            return CommuneSansParenthese;
        }

        /// <summary>
        /// Supprime les accents et les espaces des commune pour permmettre une comparaison plus aisé
        /// </summary>
        /// <param name="chaine"></param>
        /// <returns></returns>
        public static String SupprimerAccentsEtTraitementLibelleCommune(string chaine)
        {
            // Null or empty input is returned unchanged. Otherwise SupprimerAccents is applied,
            // then spaces, apostrophes and hyphens are removed and the text is upper-cased, so
            // "Saint-Jean d'Angely" becomes "SAINTJEANDANGELY". The comparison methods below
            // compare this form with the response commune passed through
            // Helper.GetNomCommunePourComparaison.
            if (!string.IsNullOrEmpty(chaine))
            {
                chaine = chaine.SupprimerAccents();
                chaine = chaine.Replace(" ", "").Replace("'", "").Replace("-", "").ToUpper().Trim();
            }
            return chaine;
        }

        /// <summary>
        /// Récupération des informations extraites du PDF
        /// </summary>
        /// <param name="nomFichierPdf">le nom du fichier pdf</param>
        /// <returns> le résulat de l'extraction</returns>
        public static ExtractionReponseVA GetResultatExtractionFromFilePdf(string nomFichierPdf)
        {
            // The one-argument constructor receives the PDF file name.
            // GetResultatExtractionFromString instead calls the two-argument constructor with the
            // given string and an empty second argument.
            return new ExtractionReponseVA(nomFichierPdf);
        }
        public static ExtractionReponseVA GetResultatExtractionFromString(string chaineATraiter)
        {
            return new ExtractionReponseVA(chaineATraiter, "");
        }

        /// <summary>
        /// Controle que la reponse VA passé en paramère est identique à la demande
        /// le controle s'arrete à la première difference trouvée.
        /// </summary>
        /// <param name="reponseVA"></param>
        /// <returns></returns>
        public static bool ReponseEstIdentique(DemandeEtatCivil demandeEtatCivil, ExtractionReponseVA reponseVA, out Dictionary<string, string> listeDifferences)
        {
            // The request is first converted to a DemandeVA so that both sides are PersonneVA
            // objects compared with EstIdentique. Every comparison receives false as its last
            // argument.
            DemandeVA demandeVA = ConvertDemandeEtatCiviltoDemandeVA(demandeEtatCivil);

            // Each comparison overwrites listeDifferences, so it holds only the differences of the
            // last comparison made. The spouse is compared only when both the request and the
            // response have one.
            bool isIdentique = demandeVA.Titulaire1.EstIdentique(reponseVA.Titulaire, out listeDifferences, false);
            if (isIdentique && reponseVA.Conjoint != null && demandeVA.Titulaire2 != null)
                isIdentique = demandeVA.Titulaire2.EstIdentique(reponseVA.Conjoint, out listeDifferences, false);
            // A response counts as identical only when its Mentions collection exists and is
            // empty. A null collection counts as a difference here, whereas
            // ReponseEstIdentiqueWinNot treats a null collection as having no mentions.
            if (isIdentique)
                isIdentique = reponseVA.Mentions != null && reponseVA.Mentions.Count == 0;
            return isIdentique;
        }
        /// <summary>
        /// The result is false when either the holder or the spouse differs. All differences
        /// still gather in collCompar.
        /// </summary>
        public static bool ReponseEstIdentiqueWinNot(DemandeEtatCivil demandeEtatCivil, ExtractionReponseVA reponseVa, ref CollectionComparaisonElement collCompar)
        {

            ZalsaRen.WinNotaires.Business.Client clientWinnot = null;
            // Starts true, so a request whose holder and spouse have no client number, or whose
            // clients are not found, counts as identical as long as there are no mentions. The
            // holder is compared as type 1 and the spouse as type 2. The type selects the group
            // label of birth differences and whether marriage details are checked.
            bool estIdentiqueWinNot = true;
            if (demandeEtatCivil != null && demandeEtatCivil.TitulairePrincipal != null && demandeEtatCivil.TitulairePrincipal.NumeroClientWinNot > 0)
            {
                clientWinnot = ZalsaRen.WinNotaires.Business.Client.GetClient(demandeEtatCivil.TitulairePrincipal.NumeroClientWinNot);
                if (clientWinnot != null)
                {
                    // collCompar is passed by ref and only appended to, so entries it already
                    // holds are kept alongside the new ones.
                    estIdentiqueWinNot = EstIdentiqueWinNot(reponseVa.Titulaire, clientWinnot, ref collCompar, 1, reponseVa);
                }
            }

            if (demandeEtatCivil != null && demandeEtatCivil.TitulaireConjoint != null && demandeEtatCivil.TitulaireConjoint.NumeroClientWinNot > 0)
            {
                clientWinnot = ZalsaRen.WinNotaires.Business.Client.GetClient(demandeEtatCivil.TitulaireConjoint.NumeroClientWinNot);
                if (clientWinnot != null)
                {
                    // The spouse comparison is evaluated before the &&, so it runs and adds its
                    // differences to collCompar even when the holder already differs.
                    // reponseVa.Conjoint may be null; EstIdentiqueWinNot then compares against an
                    // empty PersonneVA.
                    estIdentiqueWinNot = EstIdentiqueWinNot(reponseVa.Conjoint, clientWinnot, ref collCompar, 2, reponseVa) && estIdentiqueWinNot;
                }
            }

            if (estIdentiqueWinNot)
                estIdentiqueWinNot = reponseVa.Mentions == null || reponseVa.Mentions.Count == 0;
            return estIdentiqueWinNot;
        }


        /// <summary>
        /// Transforme la demande Etat civil en demande de validation
        /// </summary>
        /// <param name="demandeEtatCivil"></param>
        /// <returns></returns>
        private static DemandeVA ConvertDemandeEtatCiviltoDemandeVA(DemandeEtatCivil demandeEtatCivil)
        {
            // Builds the request side of ReponseEstIdentique. The holder is always loaded as
            // Titulaire1, and the spouse is loaded as Titulaire2 only when TitulaireCollection
            // holds more than one entry. For A5Demande requests, the event data of the act type is
            // added to Titulaire1 only.
            DemandeVA demandeVA = new DemandeVA();
            //transformation du titulaire principal
            PersonneVA titulaire = new PersonneVA();
            ChargementPersonneVa(titulaire, demandeEtatCivil.TitulairePrincipal, true);
            demandeVA.Titulaire1 = titulaire;
            if (demandeEtatCivil.TitulaireCollection.Count > 1)
            {
                PersonneVA titulaireConjoint = new PersonneVA();
                ChargementPersonneVa(titulaireConjoint, demandeEtatCivil.TitulaireConjoint, false);
                demandeVA.Titulaire2 = titulaireConjoint;
            }
            //dans le cas d'une demande format 5.1.1 
            if (demandeEtatCivil.VersionEtatCivil == EnumVersionFormat.A5Demande)
            {
                string dateEvenement = "";
                // The event date is built as "day/month/year"; a missing day is taken as the 1st
                // and, only then, a missing month as January (a day without a month is kept as is).
                if (!string.IsNullOrEmpty(demandeEtatCivil.Evenement.DateEvenement.Jour))
                    dateEvenement = demandeEtatCivil.Evenement.DateEvenement.Jour + "/" + demandeEtatCivil.Evenement.DateEvenement.Mois + "/";
                else
                    dateEvenement = "1/" + (string.IsNullOrEmpty(demandeEtatCivil.Evenement.DateEvenement.Mois) ? "1" : demandeEtatCivil.Evenement.DateEvenement.Mois) + "/";
                // For example Jour "5", Mois "3" and Annee "1980" give "5/3/1980", and empty Jour
                // and Mois give "1/1/1980". Convert.ToDateTime reads this with the current
                // culture, so the culture decides the order of day and month.
                dateEvenement += demandeEtatCivil.Evenement.DateEvenement.Annee;
                // The act type decides which event is set. VAM fills the marriage date and place,
                // VAD fills the death date and place, and VAN copies again the birth day, month
                // and year already loaded by ChargementPersonneVa. The date string is built for
                // every type but converted only for VAM and VAD.
                if (demandeEtatCivil.QualificationDemande.TypeActe == TypeActeEC.VAM)
                {
                    demandeVA.Titulaire1.DateMariage = Convert.ToDateTime(dateEvenement);
                    demandeVA.Titulaire1.CodeDepartementMariage = demandeEtatCivil.Evenement.Lieu.Departement;
                    demandeVA.Titulaire1.LibelleCommuneMariage = demandeEtatCivil.Evenement.Lieu.Libelle_commune;
                    demandeVA.Titulaire1.PaysMariage = demandeEtatCivil.Evenement.Lieu.Libelle_pays;
                }
                if (demandeEtatCivil.QualificationDemande.TypeActe == TypeActeEC.VAD)
                {
                    demandeVA.Titulaire1.DateDeces = Convert.ToDateTime(dateEvenement);
                    demandeVA.Titulaire1.CodeDepartementDeces = demandeEtatCivil.Evenement.Lieu.Departement;
                    demandeVA.Titulaire1.LibelleCommuneDeces = demandeEtatCivil.Evenement.Lieu.Libelle_commune;
                    demandeVA.Titulaire1.PaysDeces = demandeEtatCivil.Evenement.Lieu.Libelle_pays;
                }
                if (demandeEtatCivil.QualificationDemande.TypeActe == TypeActeEC.VAN)
                {
                    demandeVA.Titulaire1.JourNaissance = demandeEtatCivil.TitulairePrincipal.JourNaissance;
                    demandeVA.Titulaire1.MoisNaissance = demandeEtatCivil.TitulairePrincipal.MoisNaissance;
                    demandeVA.Titulaire1.AnneeNaissance = demandeEtatCivil.TitulairePrincipal.AnneeNaissance;
                }

            }
            return demandeVA;
        }
        /// <summary>
        /// Charge une personne de validation d'attribut à partir d'une personne
        /// </summary>
        /// <param name="personneVa">PersonneVA dans laquelle sont chargée les informations</param>
        /// <param name="titulaire">personne chargée de donnée de référence</param>
        /// <param name="isPrincipal">flag indiquant si il s'agit du titulaire principal</param>
        /// <returns></returns>
        private static bool ChargementPersonneVa(PersonneVA personneVa, TitulaireTypeV5 titulaire, bool isPrincipal)
        {

            // Copies name, first names, birth parts and birth place into the PersonneVA; any sex
            // other than F becomes "M". Only the first two parents are loaded, as PremierParent
            // and SecondParent, each through ChargementParent. The boolean result is always true.
            personneVa.Nom = titulaire.Nom;
            personneVa.Prenoms = titulaire.Prenoms;
            if (titulaire.Sexe == Sexe.F)
                personneVa.Sexe = "F";
            else
                personneVa.Sexe = "M";
            personneVa.JourNaissance = titulaire.JourNaissance;
            personneVa.MoisNaissance = titulaire.MoisNaissance;
            personneVa.AnneeNaissance = titulaire.AnneeNaissance;
            personneVa.LibelleCommuneNaissance = titulaire.Libelle_communeNaissance;
            personneVa.CodeDepartementNaissance = titulaire.DepartementNaissance;
            personneVa.CodeInseeNaissance = titulaire.Code_communeNaissance;
            personneVa.PaysNaissance = titulaire.Libelle_paysNaissance;
            // Parents_Collection is read without a null check, so the request must provide it,
            // even when it is empty.
            if (titulaire.Parents_Collection.Count > 0)
            {
                PersonneVA parent = new PersonneVA();
                ChargementParent(parent, titulaire.Parents_Collection[0]);
                personneVa.PremierParent = parent;

            }
            if (titulaire.Parents_Collection.Count > 1)
            {
                PersonneVA parent = new PersonneVA();
                ChargementParent(parent, titulaire.Parents_Collection[1]);
                personneVa.SecondParent = parent;
            }
            return true;

        }
        /// <summary>
        /// Charge un parent de validation d'attribut à partir d'un parent
        /// </summary>
        /// <param name="parent">PersonneVA dans laquelle sont chargée les informations du parent demande</param>
        /// <param name="parentDemande">le parent chargé de donnée de référence</param>
        /// <returns></returns>
        private static bool ChargementParent(PersonneVA parent, PersonneType parentDemande)
        {
            // Same field mapping as ChargementPersonneVa for a single parent, without loading that
            // parent's own parents; it always returns true.
            parent.Nom = parentDemande.Nom;
            parent.Prenoms = parentDemande.Prenoms;
            if (parentDemande.Sexe == Sexe.F)
                parent.Sexe = "F";
            else
                parent.Sexe = "M";
            parent.JourNaissance = parentDemande.JourNaissance;
            parent.MoisNaissance = parentDemande.MoisNaissance;
            parent.AnneeNaissance = parentDemande.AnneeNaissance;
            parent.LibelleCommuneNaissance = parentDemande.Libelle_communeNaissance;
            parent.CodeDepartementNaissance = parentDemande.DepartementNaissance;
            parent.CodeInseeNaissance = parentDemande.Code_communeNaissance;
            parent.PaysNaissance = parentDemande.Libelle_paysNaissance;
            return true;
        }

        /// <summary>
        /// Permet d'effectuer une comparaison entre une Personne Validation attribut et une personne Winnot
        /// si ces deux deux personnes sont identique, la fonction retournera true
        /// </summary>
        /// <param name="personne"> personne de validation d'attribut à topad de comparaison</param>
        /// <param name="personneWinNot"> personne winnot à topad de comparaison</param>
        /// <returns>true si les deux personnes sont indenentiques</returns>
        public static bool EstIdentiqueWinNot(PersonneVA personne, ZalsaRen.WinNotaires.Business.Client personneWinNot, ref CollectionComparaisonElement collComparaison, int TypeClient, ExtractionReponseVA reponseVa)
        {
            // Runs every comparison even after a difference, so collComparaison receives all gaps.
            // It checks birth details with TypeClient as group selector, then death details, then
            // marriage details only for the holder (TypeClient 1). The parents stored in the
            // database are then paired by position with the first and second parent of the
            // response, which are compared as types 3 and 4.
            bool isIdentique = true;
            // personne is replaced by an empty PersonneVA when null, and its string fields are set
            // to non-null values, so the comparisons below can call Trim and ToUpper on them.
            EviteNullPersonneVA(ref personne);
            if (!ComparerInformationsNaissanceWinNot(personne, personneWinNot, ref collComparaison, TypeClient))
                isIdentique = false;
            if (!ComparerInformationsDecesWinNot(personne, personneWinNot, ref collComparaison, (TypeClient == 1)))
            {
                isIdentique = false;
            }
            if (!ComparerInformationsMariageWinNot(personne, personneWinNot, ref collComparaison, (TypeClient == 1), reponseVa))
            {
                isIdentique = false;
            }

            #region Vérification des parents

            Collection<ZalsaRen.WinNotaires.Business.Client> ParentCreeDeToutPiece = new Collection<ZalsaRen.WinNotaires.Business.Client>();

            // Parent links are read from Famliens for this client, and each linked client is
            // loaded through Clinum2. Only links whose client is found are kept, so positions in
            // ParentCreeDeToutPiece follow the order of the clients found.
            Famliens parents = Famliens.GetParentsFromClient(personneWinNot.Num);
            int i = 0;
            if (parents != null && parents.Count > 0)
            {
                foreach (Famlien fam in parents)
                {
                    i++;
                    ZalsaRen.WinNotaires.Business.Client client = ZalsaRen.WinNotaires.Business.Client.GetClient(fam.Clinum2);
                    if (client != null)
                    {
                        ParentCreeDeToutPiece.Add(client);
                    }
                    client = null;
                }
            }
            parents = null;
            // A response parent is compared only when the response carries it. A stored parent
            // with no counterpart in the response produces no entry. Only birth information is
            // compared for parents.
            if (personne.PremierParent != null)
            {
                PersonneVA premierParent = personne.PremierParent;
                EviteNullPersonneVA(ref premierParent);
                bool estParentIdentique = false;
                // When no stored parent exists at this position, the parent counts as identical.
                // Its response values are passed to AddDifference with the negative number -3 (or
                // -4 for the second parent) in place of a client number.
                if (ParentCreeDeToutPiece.Count >= 1)
                    estParentIdentique = ComparerInformationsNaissanceWinNot(premierParent, ParentCreeDeToutPiece.ElementAt(0), ref collComparaison, 3);
                else
                {
                    estParentIdentique = true;
                    AddDifference("Qualité", premierParent.Civilite, "", false, "Parent 1", ref collComparaison, -3, "");
                    AddDifference("Nom", premierParent.Nom, "", false, "Parent 1", ref collComparaison, -3, "");
                    AddDifference("Prénoms", premierParent.Prenoms, "", false, "Parent 1", ref collComparaison, -3, "");
                    if (premierParent.DateNaissance != null)
                        AddDifference("Date Naissance", premierParent.DateNaissance, "", false, "Parent 1", ref collComparaison, -3, "");
                    AddDifference("Libellé Commune Naissance", premierParent.LibelleCommuneNaissance, "", false, "Parent 1", ref collComparaison, -3, "");
                    AddDifference("Code Département Naissance", premierParent.CodeDepartementNaissance, "", true, "Parent 1", ref collComparaison, -3, ""); 
                    AddDifference("Pays Naissance", premierParent.PaysNaissance, "", false, "Parent 1", ref collComparaison, -3, "");
                }
                if (!estParentIdentique)
                {
                    isIdentique = false;
                }
            }
            if (personne.SecondParent != null)
            {
                PersonneVA secondParent = personne.SecondParent;
                EviteNullPersonneVA(ref secondParent);
                bool estParentIdentique;
                if (ParentCreeDeToutPiece.Count >= 2)
                    estParentIdentique = ComparerInformationsNaissanceWinNot(secondParent, ParentCreeDeToutPiece.ElementAt(1), ref collComparaison, 4);
                else
                {
                    estParentIdentique = true;
                    AddDifference("Qualité", secondParent.Civilite, "", false, "Parent 2", ref collComparaison, -4, "");
                    AddDifference("Nom", secondParent.Nom, "", false, "Parent 2", ref collComparaison, -4, "");
                    AddDifference("Prénoms", secondParent.Prenoms, "", false, "Parent 2",ref collComparaison, -4, "");
                    if (secondParent.DateNaissance != null)
                        AddDifference("Date Naissance", secondParent.DateNaissance, "", false, "Parent 2",ref collComparaison, -4, "");
                    AddDifference("Libellé Commune Naissance", secondParent.LibelleCommuneNaissance, "", false, "Parent 2",  ref collComparaison, -4, "");
                    AddDifference("Code Département Naissance", secondParent.CodeDepartementNaissance, "", true, "Parent 2", ref collComparaison, -4, "");
                    AddDifference("Pays Naissance", secondParent.PaysNaissance, "", false, "Parent 2", ref collComparaison, -4, "");
                    }
                if (!estParentIdentique)
                {
                    isIdentique = false;
                }
            }
            #endregion

            return isIdentique;

        }
        /// <summary>
        /// Permet d'éviter les errreurs de nulitté sur une personneVA
        /// </summary>
        /// <param name="personne"></param>
        private static void EviteNullPersonneVA(ref PersonneVA personne)
        {
            // Works on a ref parameter, so a null person is replaced for the caller as well. Null
            // or empty strings become empty strings, except Sexe, which defaults to "M". Civilite
            // and the date fields are left as they are.
            if (personne == null) personne = new PersonneVA();
            if (string.IsNullOrEmpty(personne.AnneeNaissance)) personne.AnneeNaissance = "";
            if (string.IsNullOrEmpty(personne.CodeDepartementDeces)) personne.CodeDepartementDeces = "";
            if (string.IsNullOrEmpty(personne.CodeDepartementMariage)) personne.CodeDepartementMariage = "";
            if (string.IsNullOrEmpty(personne.CodeDepartementNaissance)) personne.CodeDepartementNaissance = "";
            if (string.IsNullOrEmpty(personne.CodeInseeNaissance)) personne.CodeInseeNaissance = "";
            if (string.IsNullOrEmpty(personne.CodePostalDeces)) personne.CodePostalDeces = "";
            if (string.IsNullOrEmpty(personne.CodePostalMariage)) personne.CodePostalMariage = "";
            if (string.IsNullOrEmpty(personne.CodePostalNaissance)) personne.CodePostalNaissance = "";
            if (string.IsNullOrEmpty(personne.JourNaissance)) personne.JourNaissance = "";
            if (string.IsNullOrEmpty(personne.LibelleCommuneDeces)) personne.LibelleCommuneDeces = "";
            if (string.IsNullOrEmpty(personne.LibelleCommuneMariage)) personne.LibelleCommuneMariage = "";
            if (string.IsNullOrEmpty(personne.LibelleCommuneNaissance)) personne.LibelleCommuneNaissance = "";
            if (string.IsNullOrEmpty(personne.LibelleCommuneDeces)) personne.LibelleCommuneDeces = "";
            if (string.IsNullOrEmpty(personne.MoisNaissance)) personne.MoisNaissance = "";
            if (string.IsNullOrEmpty(personne.Nom)) personne.Nom = "";
            if (string.IsNullOrEmpty(personne.Observations)) personne.Observations = "";
            if (string.IsNullOrEmpty(personne.PaysDeces)) personne.PaysDeces = "";
            if (string.IsNullOrEmpty(personne.PaysMariage)) personne.PaysMariage = "";
            if (string.IsNullOrEmpty(personne.PaysNaissance)) personne.PaysNaissance = "";
            if (string.IsNullOrEmpty(personne.Prenoms)) personne.Prenoms = "";
            if (string.IsNullOrEmpty(personne.Sexe)) personne.Sexe = "M";



        }

        /// <summary>
        /// Compare les informations de naissance d'une peronne issue d'une validation d'attribut à une 
        /// personne issue du winnot
        /// </summary>
        /// <param name="personne"></param>
        /// <param name="personneWinNot"></param>
        /// <param name="collComparaison"></param>
        /// <param name="typeClient"></param>
        /// <returns></returns>
        private static bool ComparerInformationsNaissanceWinNot(PersonneVA personne, ZalsaRen.WinNotaires.Business.Client personneWinNot, ref CollectionComparaisonElement collComparaison, int typeClient)
        {
            // Compares identity and birth data and adds one ComparaisonElement per differing
            // field. Group labels are 1 Titulaire, 2 Conjoint, 3 Parent 1 and 4 Parent 2; any
            // other value leaves the label empty. Each entry carries the stored client's Num and
            // the database field name that SauvegardeClient switches on.
            bool entitesIdentiques = true;
            string prefix = string.Empty;
            string libelleClient = string.Empty;
            switch (typeClient)
            {
                case 1:
                    libelleClient = "Titulaire";
                    break;
                case 2:
                    libelleClient = "Conjoint";
                    break;
                case 3:
                    libelleClient = "Parent 1";
                    break;
                case 4:
                    libelleClient = "Parent 2";
                    break;
            }
            
            // Civility is compared after upper-casing, trimming and SupprimerAccents on both
            // sides, so Qualite and Civilite must be non-null. A gap is recorded under the field
            // name "Qualite". AddDifference turns it into an inversion flag when both values are
            // non-empty and differ.
            if (personneWinNot.Qualite.ToUpper().Trim().SupprimerAccents() != personne.Civilite.Trim().ToUpper().SupprimerAccents())
            {
                entitesIdentiques = false;
                AddDifference(prefix + "Qualite", personneWinNot.Qualite, personne.Civilite, false, libelleClient, ref collComparaison, personneWinNot.Num, "Qualite");
            }
                
            // A null stored name is replaced by an empty string on the loaded client object, so
            // the normalization chain below can run on it.
            if(personneWinNot.Nom == null) personneWinNot.Nom = "";
            if (personne.Nom.Trim().ToUpper().SupprimerAccents().TransformerCaracteresLigatures() != personneWinNot.Nom.Trim().ToUpper().SupprimerAccents().TransformerCaracteresLigatures())
            {
                entitesIdentiques = false;
                AddDifference(prefix + "Nom", personneWinNot.Nom, personne.Nom, false, libelleClient, ref collComparaison, personneWinNot.Num, "Nom");
            }

            // Stored first names are Prenom followed by each non-empty comma-separated entry of
            // Prenoms2, joined with ", ". For example Prenom "Jean" and Prenoms2 "Pierre,,Paul"
            // give "Jean, Pierre, Paul". The comparison then removes commas and spaces on both
            // sides, so this matches "Jean Pierre Paul" once both become "JEANPIERREPAUL".
            string prenoms = "";
            if (!string.IsNullOrEmpty(personneWinNot.Prenom))
            {
                prenoms = personneWinNot.Prenom;
            }
            if (!string.IsNullOrEmpty(personneWinNot.Prenoms2))
            {
                string[] prenomsAdditionnels = personneWinNot.Prenoms2.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string prenom in prenomsAdditionnels)
                {
                    if (string.IsNullOrEmpty(prenoms))
                        prenoms = prenom;
                    else
                        prenoms = prenoms.Trim() + ", " + prenom.Trim();
                }
            }
            if (personne.Prenoms.Replace(",", "").Replace(" ", "").ToUpper().Trim().SupprimerAccents().TransformerCaracteresLigatures() != prenoms.Replace(",", "").Replace(" ", "").ToUpper().Trim().SupprimerAccents().TransformerCaracteresLigatures())
            {
                entitesIdentiques = false;
                // The gap is stored under "Prenom", so SauvegardeClient splits the returned value
                // on commas between Prenom and Prenoms2.
                AddDifference(prefix + "Prénoms", prenoms, personne.Prenoms, false, libelleClient, ref collComparaison, personneWinNot.Num, "Prenom");
            }
            // The response birth date is a string compared with the stored date's
            // ToShortDateString, so both must use the current culture's short format. When the
            // response has no date, a stored date other than DateTime.MinValue is reported with an
            // empty response value.
            if (personne.DateNaissance != null)
            {
                if (personne.DateNaissance != personneWinNot.DateNaissance.ToShortDateString())
                {
                    entitesIdentiques = false;
                    AddDifference(prefix + "Date Naissance", personneWinNot.DateNaissance.ToShortDateString(), personne.DateNaissance, false, libelleClient,  ref collComparaison, personneWinNot.Num, "DateNaissance"); 
                }
            }
            else
            {
                if (personne.DateNaissance == null && personneWinNot.DateNaissance != DateTime.MinValue)
                {
                    entitesIdentiques = false;
                    AddDifference(prefix + "Date Naissance", personneWinNot.DateNaissance.ToShortDateString(), "", false, libelleClient,  ref collComparaison, personneWinNot.Num, "DateNaissance"); 
                }
            }
            
            // ----------------------
            // Informations Naissance
            // ----------------------
            #region naissance
            string codeInsee;
            string codeDepartement;
            string libellecommune;

            codeInsee = string.Empty;
            codeDepartement = string.Empty;
            libellecommune = string.Empty;

            // The stored birth place is resolved through ToPadCollection.FromCPostToTopad with its
            // postal code and name; the first match supplies the INSEE code, department and
            // commune label. Without a match, the department is derived from the postal code and
            // CommuneCollection.GetCommuneInexistanteFromDepartementAndVille is tried. Its result
            // is used only when the out value is 1, with the INSEE code built as Dep followed by
            // Com.
            ToPadCollection codePostaux = ToPadCollection.FromCPostToTopad(personneWinNot.CodePostalNaissance, personneWinNot.LieuNaissance);
            if (codePostaux != null && codePostaux.Count >= 1)
            {
                codeInsee = codePostaux[0].CodeInsee;
                codeDepartement = codePostaux[0].CodeDepartement;
                libellecommune = codePostaux[0].Libelle;
            }
            else
            {
                codeDepartement = ToPad.DepartementFromCodePostal(personneWinNot.CodePostalNaissance);
                int commune = 0;
                CommuneCollection communes = CommuneCollection.GetCommuneInexistanteFromDepartementAndVille(personneWinNot.CodePostalNaissance,
                    personneWinNot.LieuNaissance, out commune);
                if (commune == 1)
                {
                    codeInsee = communes.First().Dep + communes.First().Com;
                    libellecommune = communes.First().Ncc;
                }
            }
            codePostaux = null;

            // The response commune goes through Helper.GetNomCommunePourComparaison and the stored
            // label through SupprimerAccentsEtTraitementLibelleCommune before they are compared.
            // The recorded base value is the raw LieuNaissance rather than the resolved label. The
            // field name "LieuNaissance" makes SauvegardeClient filter the returned name through
            // FiltreVille.
            if ((personne.LibelleCommuneNaissance == null && !string.IsNullOrEmpty(libellecommune.ToUpper().Trim()))
                || Helper.GetNomCommunePourComparaison(personne.LibelleCommuneNaissance).ToUpper().Trim() !=
                                                        SupprimerAccentsEtTraitementLibelleCommune(libellecommune))
            {
                entitesIdentiques = false;
                AddDifference(prefix + "Libellé Commune Naissance", personneWinNot.LieuNaissance, Helper.GetNomCommunePourComparaison(personne.LibelleCommuneNaissance), false, libelleClient, ref collComparaison, personneWinNot.Num, "LieuNaissance");
            }

            // The department gap is recorded with manual update set, so SauvegardeClient does not
            // apply it automatically. CodeDepartementNaissance is non-null here because
            // EviteNullPersonneVA ran first.
            if (personne.CodeDepartementNaissance.ToUpper().Trim() !=
                                                                    codeDepartement.ToUpper().Trim())
            {
                entitesIdentiques = false;
                AddDifference(prefix + "Code Département Naissance", codeDepartement, personne.CodeDepartementNaissance, true, libelleClient, ref collComparaison, personneWinNot.Num, "Departement");
            }

            // Countries are null-coalesced to empty strings on both sides, then upper-cased,
            // trimmed and passed through SupprimerAccents.
            if ((personne.PaysNaissance ?? "").ToUpper().Trim().SupprimerAccents() != (personneWinNot.PaysNaissance ?? "").ToUpper().Trim().SupprimerAccents())
            {
                entitesIdentiques = false;
                AddDifference(prefix + "Pays Naissance", personneWinNot.PaysNaissance, personne.PaysNaissance, false, libelleClient, ref collComparaison, personneWinNot.Num, "PaysNaissance");
            }

            #endregion

            return entitesIdentiques;
        }
        /// <summary>
        /// Compare les informations de mariage d'une peronne issue d'une validation d'attribut à une 
        /// personne issue du winnot
        /// </summary>
        /// <param name="personne"></param>
        /// <param name="personneWinNot"></param>
        /// <param name="collComparaison"></param>
        /// <param name="isClientPrincipal"></param>
        /// <param name="reponseVa"></param>
        /// <returns></returns>
        private static bool ComparerInformationsMariageWinNot(PersonneVA personne, ZalsaRen.WinNotaires.Business.Client personneWinNot, ref CollectionComparaisonElement collComparaison, bool isClientPrincipal, ExtractionReponseVA reponseVa)
        {
            // Returns true without any check when the response person is not married. The
            // comparisons themselves run only for the holder.
            string prefix = string.Empty;
            bool entitesIdentiques = true;
            // ----------------------
            // Informations Marriage
            // ----------------------
            if (personne.EstMarie)
            {
                string paysMariage;
                string codeInsee;
                string codeDepartement;
                string libellecommune;
                string dateMariage;

                paysMariage = string.Empty;
                codeInsee = string.Empty;
                codeDepartement = string.Empty;
                libellecommune = string.Empty;
                dateMariage = string.Empty;

                // Stored marriage values come from FicheSituationMatrimoniale only when its
                // situation is Mariage. Otherwise they all stay empty, so each filled response
                // value shows up as a gap. DateEvenement supplies the marriage date in short-date
                // form.
                if (personneWinNot.FicheSituationMatrimoniale != null && personneWinNot.FicheSituationMatrimoniale.Situation == ZalsaRen.WinNotaires.Business.TypeEvenementEtatCivil.Mariage)
                {
                    if (personneWinNot.FicheSituationMatrimoniale != null)
                    {
                        dateMariage = personneWinNot.FicheSituationMatrimoniale.DateEvenement.ToShortDateString();

                        // With a stored marriage place, its label and the upper-cased country
                        // label are taken, then refined by FromCPostToTopad when that finds a
                        // match. Without a place, the department comes from the marriage postal
                        // code, and the commune fallback is used only when its out value is 1.
                        if (!string.IsNullOrEmpty(personneWinNot.FicheSituationMatrimoniale.LieuMariage))
                        {
                            libellecommune = personneWinNot.FicheSituationMatrimoniale.LieuMariage;

                            if (!string.IsNullOrEmpty(personneWinNot.FicheSituationMatrimoniale.PaysMariage))
                                paysMariage = ZalsaRen.WinNotaires.Business.Pays.GetLibellePays(personneWinNot.FicheSituationMatrimoniale.PaysMariage).ToUpper();
                            ToPadCollection codePostaux = ToPadCollection.FromCPostToTopad(personneWinNot.FicheSituationMatrimoniale.CodePostalLieuMariage, personneWinNot.FicheSituationMatrimoniale.LieuMariage);

                            if (codePostaux != null && codePostaux.Count >= 1)
                            {
                                codeInsee = codePostaux[0].CodeInsee;
                                codeDepartement = codePostaux[0].CodeDepartement;
                                libellecommune = codePostaux[0].Libelle;
                            }
                            codePostaux = null;
                        }
                        else
                        {
                            codeDepartement = ToPad.DepartementFromCodePostal(personneWinNot.FicheSituationMatrimoniale.CodePostalLieuMariage);
                            int commune = 0;
                            CommuneCollection communes = CommuneCollection.GetCommuneInexistanteFromDepartementAndVille(personneWinNot.FicheSituationMatrimoniale.CodePostalLieuMariage,
                                personneWinNot.FicheSituationMatrimoniale.LieuMariage, out commune);
                            if (commune == 1)
                            {
                                codeInsee = communes.First().Dep + communes.First().Com;
                                libellecommune = communes.First().Ncc;
                            }
                        }
                    }
                }
                if (isClientPrincipal)
                {
                    // Every marriage gap is recorded with manual update set and the group
                    // "Titulaire", so SauvegardeClient writes none of them back. Dates are
                    // compared as short-date strings, and an empty stored date string differs from
                    // any response date string.
                    if (personne.DateMariage.ToShortDateString() != dateMariage)
                    {
                        entitesIdentiques = false;
                        AddDifference(prefix + "Date Mariage", dateMariage, personne.DateMariage.ToShortDateString(), true, "Titulaire", ref collComparaison, personneWinNot.Num, "Date Mariage");
                    }

                    if (Helper.GetNomCommunePourComparaison( personne.LibelleCommuneMariage ).ToStringAcceptNullUpperTrim()
                        != SupprimerAccentsEtTraitementLibelleCommune( libellecommune ) )
                    {
                        entitesIdentiques = false;
                        AddDifference(prefix + "Commune Mariage", libellecommune, Helper.GetNomCommunePourComparaison(personne.LibelleCommuneMariage), true, "Titulaire", ref collComparaison, personneWinNot.Num, "LieuMariage");
                    }

                    if (personne.CodeDepartementMariage.ToStringAcceptNullUpperTrim() != codeDepartement.ToStringAcceptNullUpperTrim())
                    {
                        entitesIdentiques = false;
                        AddDifference(prefix + "Département Mariage", codeDepartement, personne.CodeDepartementMariage, true, "Titulaire", ref collComparaison, personneWinNot.Num, "Département");
                    }

                    if (personne.PaysMariage.ToStringAcceptNullUpperTrim().SupprimerAccents() != paysMariage.ToStringAcceptNullUpperTrim().SupprimerAccents())
                    {
                        entitesIdentiques = false;
                        AddDifference(prefix + "Pays Mariage", paysMariage, personne.PaysMariage, true, "Titulaire", ref collComparaison, personneWinNot.Num, "PaysMariage");
                    }

                    // Contract details are compared only when both the stored matrimonial record
                    // and the response contract exist. The response date, notary name, notary
                    // commune, country and law are checked against the record's DateEvenement,
                    // NomNotaireAyantRecuActeMariage, LieuNotaire, PaysNotaire and
                    // RegimeMatrimonialString. Each text pair is normalized with
                    // ToStringAcceptNullUpperTrim and SupprimerAccents.
                    if (personneWinNot.FicheSituationMatrimoniale != null && reponseVa.InformationsContratMariage != null)
                    {
                        if (reponseVa.InformationsContratMariage.Date != personneWinNot.FicheSituationMatrimoniale.DateEvenement)
                        {
                            entitesIdentiques = false;
                            AddDifference(prefix + "Date Contrat Mariage", personneWinNot.FicheSituationMatrimoniale.DateEvenement.ToShortDateString(), reponseVa.InformationsContratMariage.Date.ToShortDateString(), true, "Titulaire", ref collComparaison, personneWinNot.Num, "CO_DATE");
                        }
                        if (reponseVa.InformationsContratMariage.NomNotaire.ToStringAcceptNullUpperTrim().SupprimerAccents() != personneWinNot.FicheSituationMatrimoniale.NomNotaireAyantRecuActeMariage.ToStringAcceptNullUpperTrim().SupprimerAccents())
                        {
                            entitesIdentiques = false;
                            AddDifference(prefix + "Nom notaire Contrat Mariage", personneWinNot.FicheSituationMatrimoniale.NomNotaireAyantRecuActeMariage, reponseVa.InformationsContratMariage.NomNotaire, true, "Titulaire", ref collComparaison, personneWinNot.Num, "CO_NOTC");
                        }
                        if (reponseVa.InformationsContratMariage.LibelleCommune.ToStringAcceptNullUpperTrim().SupprimerAccents() != personneWinNot.FicheSituationMatrimoniale.LieuNotaire.ToStringAcceptNullUpperTrim().SupprimerAccents())
                        {
                            entitesIdentiques = false;
                            AddDifference(prefix + "Commune Contrat Mariage", personneWinNot.FicheSituationMatrimoniale.LieuNotaire, reponseVa.InformationsContratMariage.LibelleCommune, true, "Titulaire", ref collComparaison, personneWinNot.Num, "CO_LIEUC");
                        }
                        if (reponseVa.InformationsContratMariage.Pays.ToStringAcceptNullUpperTrim().SupprimerAccents() != personneWinNot.FicheSituationMatrimoniale.PaysNotaire.ToStringAcceptNullUpperTrim().SupprimerAccents())
                        {
                            entitesIdentiques = false;
                            AddDifference(prefix + "Pays Contrat Mariage", personneWinNot.FicheSituationMatrimoniale.PaysNotaire, reponseVa.InformationsContratMariage.Pays, true, "Titulaire", ref collComparaison, personneWinNot.Num, "CO_PAYSC");
                        }
                        if (reponseVa.InformationsContratMariage.Loi.ToStringAcceptNullUpperTrim().SupprimerAccents() != personneWinNot.FicheSituationMatrimoniale.RegimeMatrimonialString.ToStringAcceptNullUpperTrim().SupprimerAccents())
                        {
                            entitesIdentiques = false;
                            AddDifference(prefix + "Loi Contrat Mariage", personneWinNot.FicheSituationMatrimoniale.RegimeMatrimonialString, reponseVa.InformationsContratMariage.Loi, true, "Titulaire", ref collComparaison, personneWinNot.Num, "CO_SITUA");
                        }


                    }


                }
            }
            return entitesIdentiques;
        }
        /// <summary>
        /// Compare les informations de décès d'une peronne issue d'une validation d'attribut à une 
        /// personne issue du winnot
        /// </summary>
        /// <param name="personne"></param>
        /// <param name="personneWinNot"></param>
        /// <param name="collComparaison"></param>
        /// <param name="isClientPrincipal"></param>
        /// <returns></returns>
        private static bool ComparerInformationsDecesWinNot(PersonneVA personne, ZalsaRen.WinNotaires.Business.Client personneWinNot, ref CollectionComparaisonElement collComparaison, bool isClientPrincipal)
        {
            // Checks are made only when the response person is deceased. Place, department and
            // country are resolved from the stored client the same way as for birth.
            string prefix = string.Empty;
            bool entitesIdentiques = true;
            // ------------------
            // Informations Deces
            // ------------------
            if (personne.EstDecede)
            {
                // Death dates are compared as DateTime values, including the time of day. A gap
                // stores both sides as short-date strings, and Convert.ToDateTime parses the
                // returned one back when SauvegardeClient applies it.
                if (personne.DateDeces != personneWinNot.DateDeces)
                {
                    entitesIdentiques = false;
                    AddDifference(prefix + "Date décès", personneWinNot.DateDeces.ToShortDateString(), personne.DateDeces.ToShortDateString(), false, "Titulaire", ref collComparaison, personneWinNot.Num, "DateDeces");
                }
                string paysDeces;
                string codeInsee;
                string codeDepartement;
                string libellecommune;

                paysDeces = string.Empty;
                codeInsee = string.Empty;
                codeDepartement = string.Empty;
                libellecommune = string.Empty;

                // Without a stored death place, the department, label and country all stay empty.
                // With one, a missing stored country falls back to the upper-cased library label
                // for "France" before the place lookup.
                if (!string.IsNullOrEmpty(personneWinNot.LieuDeces))
                {
                    libellecommune = personneWinNot.LieuDeces;

                    if (!string.IsNullOrEmpty(personneWinNot.PaysDeces))
                        paysDeces = ZalsaRen.WinNotaires.Business.Pays.GetLibellePays(personneWinNot.PaysDeces).ToUpper();
                    else
                        paysDeces = ZalsaRen.WinNotaires.Business.Pays.GetLibellePays("France").ToUpper();

                    ToPadCollection codePostaux = ToPadCollection.FromCPostToTopad(personneWinNot.CodePostalDeces, personneWinNot.LieuDeces);
                    if (codePostaux != null && codePostaux.Count >= 1)
                    {
                        codeInsee = codePostaux[0].CodeInsee;
                        codeDepartement = codePostaux[0].CodeDepartement;
                        libellecommune = codePostaux[0].Libelle;
                    }
                    else
                    {
                        codeDepartement = ToPad.DepartementFromCodePostal(personneWinNot.CodePostalDeces);
                        int commune = 0;
                        CommuneCollection communes = CommuneCollection.GetCommuneInexistanteFromDepartementAndVille(personneWinNot.CodePostalDeces,
                            personneWinNot.LieuDeces, out commune);
                        if (commune == 1)
                        {
                            codeInsee = communes.First().Dep + communes.First().Com;
                            libellecommune = communes.First().Ncc;
                        }
                    }
                    codePostaux = null;

                }

                // Date, commune and country gaps are recorded without manual update, so
                // SauvegardeClient writes back DateDeces, the filtered LieuDeces and PaysDeces.
                // The department gap is manual. The recorded base value is the raw LieuDeces, not
                // the resolved label.
                if (Helper.GetNomCommunePourComparaison(personne.LibelleCommuneDeces).ToStringAcceptNullUpperTrim() != 
                    SupprimerAccentsEtTraitementLibelleCommune(libellecommune) )
                {
                    entitesIdentiques = false;
                    AddDifference(prefix + "Libellé Commune Décès", personneWinNot.LieuDeces, Helper.GetNomCommunePourComparaison(personne.LibelleCommuneDeces), false, "Titulaire", ref collComparaison, personneWinNot.Num, "LieuDeces"); 
                }
                if (personne.CodeDepartementDeces.ToStringAcceptNullUpperTrim() != codeDepartement.ToStringAcceptNullUpperTrim())
                {
                    entitesIdentiques = false;
                    AddDifference(prefix + "Code département Décès", codeDepartement, personne.CodeDepartementDeces, true, "Titulaire", ref collComparaison, personneWinNot.Num, "departement");
                }
                if (personne.PaysDeces.ToStringAcceptNullUpperTrim().SupprimerAccents() != paysDeces.ToStringAcceptNullUpperTrim().SupprimerAccents())
                {
                    entitesIdentiques = false;
                    AddDifference(prefix + "Libellé Pays Décès", personneWinNot.PaysDeces, personne.PaysDeces, false, "Titulaire", ref collComparaison, personneWinNot.Num, "PaysDeces");
                }
            }
            return entitesIdentiques;
        }
        public static bool CompareTitulairefromClient(ZalsaRen.WinNotaires.Business.Client client,
            DemandeEtatCivil ret, ExtractionReponseVA reponseVA)
        {
            bool pasDeDifference = false;

            return pasDeDifference;
        }

        public static void CompareParentToTitulaireFromClient(TitulaireTypeV5 titu,
           ZalsaRen.WinNotaires.Business.Client client, ExtractionReponseVA reponseVA)
        {
            // Builds a TitulaireTypeV5 describing the given client and appends it to
            // titu.Parents_Collection. The name is Particule, a space, then Nom, so an empty
            // particle leaves a leading space, as in " DUPONT". Birth parts are filled only when
            // DateNaissance is not DateTime.MinValue, without zero padding: 5 March 1980 gives
            // "1980", "3" and "5".
            string firstname = "";
            PersonneType parent = new TitulaireTypeV5();
            // mise en place du nom
            ((TitulaireTypeV5)(parent)).Nom = client.Particule + " " + client.Nom;
            firstname = ((TitulaireTypeV5)(parent)).Nom.Trim();
            //mise en place de la date de naissance de la personnne si elle est correcte
            if (client.DateNaissance != DateTime.MinValue)
            {
                ((TitulaireTypeV5)(parent)).AnneeNaissance = client.DateNaissance.Year.ToString();
                ((TitulaireTypeV5)(parent)).MoisNaissance = client.DateNaissance.Month.ToString();
                ((TitulaireTypeV5)(parent)).JourNaissance = client.DateNaissance.Day.ToString();
                ((TitulaireTypeV5)(parent)).Libelle_communeNaissance = client.LieuNaissance;
            }
            // mise en place du pays
            if (string.IsNullOrEmpty(client.PaysNaissance) || client.PaysNaissance.ToLower().Trim() == "france")
                ((TitulaireTypeV5)(parent)).Libelle_paysNaissance = ZalsaRen.WinNotaires.Business.Pays.GetLibellePays("france").ToUpper();
            else
            {
                ((TitulaireTypeV5)(parent)).Libelle_paysNaissance = ZalsaRen.WinNotaires.Business.Pays.GetLibellePays(client.PaysNaissance).ToUpper();
            }

            // An empty country, or "france" in any case, is stored as the upper-cased library
            // label for "france". Only such births are resolved to INSEE code, department and
            // label through FromCPostToTopad, with the department-and-commune fallback used when
            // its out value is 1. Foreign births keep only the raw LieuNaissance, and only when
            // the birth date was set.
            if (string.IsNullOrEmpty(client.PaysNaissance) || client.PaysNaissance.ToLower().Trim() == "france")
            {
                ToPadCollection codePostaux = ToPadCollection.FromCPostToTopad(client.CodePostalNaissance, client.LieuNaissance);
                if (codePostaux != null && codePostaux.Count >= 1)
                {
                    ((TitulaireTypeV5)(parent)).Code_communeNaissance = codePostaux[0].CodeInsee;
                    ((TitulaireTypeV5)(parent)).DepartementNaissance = codePostaux[0].CodeDepartement;
                    ((TitulaireTypeV5)(parent)).Libelle_communeNaissance = codePostaux[0].Libelle;
                }
                else
                {
                    ((TitulaireTypeV5)(parent)).DepartementNaissance = ToPad.DepartementFromCodePostal(client.CodePostalNaissance);
                    int commune = 0;
                    CommuneCollection communes = CommuneCollection.GetCommuneInexistanteFromDepartementAndVille(client.CodePostalNaissance,
                        client.LieuNaissance, out commune);
                    if (commune == 1)
                    {
                        ((TitulaireTypeV5)(parent)).Code_communeNaissance = communes.First().Dep + communes.First().Com;
                        ((TitulaireTypeV5)(parent)).Libelle_communeNaissance = communes.First().Ncc;
                    }
                }
                codePostaux = null;
            }
            // A trimmed Qualite equal to "MONSIEUR" in any case gives Sexe M. Any other value,
            // including an empty one, gives F. Qualite must be non-null.
            if (client.Qualite.ToUpper().Trim() == "MONSIEUR")
            {
                ((TitulaireTypeV5)(parent)).Sexe = Sexe.M;
                firstname = "MONSIEUR " + firstname;
            }
            else
            {
                firstname = "Madame " + firstname;
                ((TitulaireTypeV5)(parent)).Sexe = Sexe.F;
            }
            // First names are numbered from 1: Prenom takes number 1, and each non-empty Prenoms2
            // entry takes the next number starting at 2. This holds even when Prenom is empty, so
            // "Pierre,Paul" alone becomes numbers 2 and 3.
            if (!string.IsNullOrEmpty(client.Prenom))
            {
                prenomType pren = new prenomType();
                pren.Numero = 1;
                pren.Prenom = client.Prenom;
                firstname = firstname + " " + pren.Prenom;
                ((TitulaireTypeV5)(parent)).Prenoms_Collection.Add(pren);
            }

            if (!string.IsNullOrEmpty(client.Prenoms2))
            {
                string[] prenomsAdditionnels = client.Prenoms2.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                int position = 1;
                foreach (string prenom in prenomsAdditionnels)
                {
                    prenomType pren = new prenomType();
                    position++;
                    pren.Numero = position;
                    pren.Prenom = prenom;
                    ((TitulaireTypeV5)(parent)).Prenoms_Collection.Add(pren);
                }
            }
            // chargement des informations du parents adopte decede
            if (!string.IsNullOrEmpty(client.LieuDeces) || client.DateDeces != DateTime.MinValue)
                parent.Decede = YesNoIndetermine.O;
            // The parent is marked deceased with YesNoIndetermine.O when a death place, or a death
            // date other than DateTime.MinValue, is stored; otherwise Decede keeps its default.
            // The new parent is appended after any parents already in the collection.
            titu.Parents_Collection.Add(parent);
        }

        /// <summary>
        /// permet de renseigner la collection de comparaison de resultat des comprisions
        /// </summary>
        /// <param name="champ"></param>
        /// <param name="valeurBase"></param>
        /// <param name="valeurReponse"></param>
        /// <param name="majmanuelle"></param>
        /// <param name="groupe"></param>
        /// <param name="collComparaison"></param>
        public static void AddDifference(string champ, string valeurBase, string valeurReponse, bool majmanuelle, string groupe, ref CollectionComparaisonElement collComparaison, decimal numero, string champwinnot)
        {
            // Builds one ComparaisonElement from the stored value, the response value, the
            // manual-update flag, the group label, the client number and the database field name.
            // A null response value first becomes an empty string, so the later tests only need to
            // handle empty strings.
            if (string.IsNullOrEmpty(valeurReponse)) valeurReponse = "";
            ComparaisonElement element = new ComparaisonElement();
            element.Champ = champ;
            element.ValeurBase = valeurBase;
            element.ValeurReponse = valeurReponse;
            element.MajManuelle = majmanuelle;
            element.Groupe = groupe;
            element.NumeroClientWinnot = numero;
            element.NomChampBddWinnot = champwinnot;
            // InversionClient becomes true only for the field name QUALITE (trimmed, any case),
            // when both values are non-empty and differ after trimming and upper-casing. For
            // example "Monsieur" against "Madame" sets it. SauvegardeClient then refuses automatic
            // updates for that client.
            element.InversionClient = false;

            // detection de l'écart de qualité sur les clients
            if (champwinnot.ToUpper().Trim() == "QUALITE")
            {
                // on détecte une inversion de clients si la réponse et la base ont des qualité 
                // différentes sur un même client (la qualité se trouve sur la response et non sur 
                // les données transmises
                // le gain de temps à la correction ne serait pas conséquent vue la situation !"
                if (!string.IsNullOrEmpty(valeurBase) && !string.IsNullOrEmpty(valeurReponse))
                    if (valeurBase.Trim().ToUpper() != valeurReponse.Trim().ToUpper())
                    {
                        element.InversionClient = true;
                    }

            }
            // Sans valeur de réponse, seul l'écart sur le nom du titulaire est conservé
            if (string.IsNullOrEmpty(valeurReponse) && !string.IsNullOrEmpty(valeurBase) || string.IsNullOrEmpty(valeurReponse) && string.IsNullOrEmpty(valeurBase))
            {
                // Because the response value can no longer be null, both halves of the condition
                // reduce to an empty response. Such an entry is kept only for field "Nom" in group
                // "Titulaire", while every entry with a non-empty response is added.
                if (champ == "Nom" && groupe == "Titulaire")
                {
                    collComparaison.Add(element);
                }
            }
            else
                collComparaison.Add(element);
            


        }
    }
}
