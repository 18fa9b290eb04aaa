/*
 * Holds enums that label signing steps, generated-document kinds and counter-backed object kinds,
 * plus helpers that read and write numeric identifiers. GetID takes the Numero counter for a
 * NomObjet and creates one if absent, starting above the client counter. It then increments the
 * counter, saves it and, for some kinds, calls itself again while that kind's Doublon check
 * reports the value as taken. SetID shares the same counter creation but overwrites the counter
 * with a given number. GetCode reads the code held in a CodeDocument member's attributes.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.DroitsObjects;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Teleactes;

namespace Ralbenex.WinNotaires.Data
{
    /// <summary>
    /// Outils de base de WinNotaires
    /// </summary>
    public static class WinnotTools
    {
        #region Enum

        /// <summary>
        /// Steps of a filing's signature written to its history rows (TAHIST message field) by the
        /// signing code: preview, print, waiting for the capital-gains form, waiting for the registration.
        /// </summary>
        public enum Etats
        {
            DocApercu = 901,
            Impression = 902,
            EnAttentePV = 903,
            EnAttenteInscription = 904
        }

        /// <summary>
        /// Code des documents générés par WinNotaires
        /// </summary>
        public enum CodeDocument
        {
            /// <summary>
            /// On each member, Description holds the one-character code that GetCode returns, here
            /// "A". XmlEnum sets the text XmlSerializer writes and reads for the member in place of
            /// its name.
            /// </summary>
            [Description("A")]
            [XmlEnum("Actes")]
            Actes = 1,
            [Description("B")]
            [XmlEnum("Bordereaux")]
            Bordereaux = 2,
            [Description("C")]
            [XmlEnum("Courriers Client")]
            CourriersClient = 3,
            [Description("D")]
            [XmlEnum("Depots")]
            Depots = 4,
            [Description("I")]
            [XmlEnum("Inscriptions")]
            Inscriptions = 5,
            [Description("K")]
            [XmlEnum("Demande Internet SPDC")]
            DemandeInternetSPDC = 6,
            [Description("M")]
            [XmlEnum("Courriers Avec Matrices")]
            CourriersAvecMatrices = 7,
            [Description("N")]
            [XmlEnum("Radiations")]
            Radiations = 8,
            [Description("P")]
            [XmlEnum("Depots Perval")]
            DepotsPerval = 9,
            [Description("Q")]
            [XmlEnum("Formulaires")]
            Formulaires = 10,
            [Description("R")]
            [XmlEnum("Requisitions")]
            Requisitions = 11,
            [Description("V")]
            [XmlEnum("PlusValues")]
            PlusValues = 12,
            [Description("W")]
            [XmlEnum("Alertes")]
            Alertes = 13,
            [Description("X")]
            [XmlEnum("Courriers")]
            Courriers = 14,
            [Description("Z")]
            [XmlEnum("Avant-Produits")]
            AvantProduits = 15,
            [Description("S")]
            [XmlEnum("Aase Micen Acte")]
            AaseMicenActe = 16,
            [Description("T")]
            [XmlEnum("Aase Micen Mention")]
            AaseMicenMention = 17,
            [Description("U")]
            [XmlEnum("Aase Micen Copie")]
            AaseMicenCopie = 18,
            [Description("H")]
            [XmlEnum("Avant-contrat")]
            AvantContrat = 19,
            [Description("Y")]
            [XmlEnum("Questionnaire Perval")]
            QuestionnairePerval = 20,
            [Description("1")]
            [XmlEnum("Erin")]
            Erin = 21,
            [Description("2")]
            [XmlEnum("Document Excel")]
            DocumentExcel = 22,
            [Description("3")]
            [XmlEnum("Demande Etat Civil")]
            DemandeEtatCivil = 23,
            [Description("4")]
            [XmlEnum("Demande Copie Document")]
            DemandeCopieDocument = 24,
            [Description("5")]
            [XmlEnum("Document PDF")]
            DocumentPDF = 25,
            [Description("6")]
            [XmlEnum("Document Casier Judiciaire")]
            DemandeCasierJudiciaire = 26,
            [Description("7")]
            [XmlEnum("Document Word")]
            DocumentWord = 27,
            [Description("8")]
            [XmlEnum("Document Importé")]
            DocumentImporte = 28,
            [Description("9")]
            [XmlEnum("Document Titre")]
            DocumentTitre = 29,
            [Description("&")]
            [XmlEnum("Lre")]
            DemandeLre = 30,
            /// <summary>
            /// This code is a non-ASCII character, so any storage or file that carries it must keep
            /// the character intact.
            /// </summary>
            [Description("é")]
            [XmlEnum("Pièces Lre")]
            PiecesLre = 31,
            [Description("O")]
            [XmlEnum("Imports SRC")]
            ImportsSrc = 32,
            /// <summary>
            /// The code "0" (digit zero) for PanierAlfi differs from the code "O" (letter) used by
            /// ImportsSrc, although the two look alike.
            /// </summary>
            [Description("0")]
            [XmlEnum("Panier ALFI")]
            PanierAlfi = 33,
            // Kinds that the pieces of a file tell apart but that have no letter code of their own.
            BrouillonActe = 34,
            MicenAaseSsp = 35
        };

        /// <summary>
        /// Enumération des différantes tables permettant de déterminer les
        /// clés des bases de données
        /// </summary>
        public enum NomObjet
        {
            /// <summary>
            /// No member has the value 8; Répertoire follows Prêt at 9. Each member selects its own
            /// counter through Numero.GetNumero in GetID and SetID.
            /// </summary>
            Client = 1,
            Acte = 2,
            Dossier = 3,
            Document = 4,
            Désignation = 5,
            Cadastre = 6,
            Prêt = 7,
            Répertoire = 9,
            RegistreDesFormalites = 10,
            LienMatrimonial = 11,
            RéférenceDossier = 12,
            CourrierLibre = 13,
            MasseAPartager = 14,
            BordereauDesActesDéposés = 15,
            Annexe = 16,
            ComparutionDirecte = 17,
            GroupeAgenda = 18,
            Assurance = 19,
            Simulation = 20,
            Appel = 21,
            Solde = 22,
            DemandeDeVirement = 23,
            MessagePourLesEnvoisTeleactes = 24,
            EffetRelatifStructuré = 25,
            DroitsPourActe = 26,
            Acompte = 27,
            DonationAntérieure = 28,
            DétailDesDroits = 29,
            LienBienAssiseLot = 30,
            Garantie = 31,
            Adresse = 32,
            Batiment = 33,
            Edd = 34,
            Lot = 35,
            SpdcMod1 = 36,
            EddLien = 37,
            Aase = 38,
            Radact = 39,
            Facture = 40,
            Servact = 41,
            Message = 42,
            MessagePiece = 43,
            MessageDest = 44,
            AlfiPanier = 45,
            Perval = 46,
            Tac = 47,
            AlfiErin = 48,
            AlfiJournal = 49,
            AlfiAttenteDepot = 50,
            FamLien = 51,
            DocaactLien = 52,
            DosHist = 53,
            Lre = 54,
            PieceLre = 55,
            /// <summary>
            /// TaxeDroi is the last member with a case in GetID's switch. AopAct and every later
            /// member match no case, so they get the incremented counter with no duplicate check.
            /// </summary>
            TaxeDroi = 56,
            AopAct = 57,
            /// <summary>
            /// Table NOTACT créée lors de l'upgrade pour stocker les notaires ayant signés l'acte
            /// </summary>
            NotaireActe = 58,
            /// <summary>
            /// Gestion "Dossier à distance" : liste des rdv en visio pour un dossier (client)
            /// </summary>
            SeancesADistance = 59,
            CasierJudiciaire = 60,
            /// <summary>Capital-gains declarations (PVI table of 048).</summary>
            PVI = 61,
            /// <summary>Civil-status requests (ETATCIVIL table of 048).</summary>
            EtatCivil = 62,
        }


        #endregion

        #region Méthodes
  /// <summary>
        /// Retourne le code long dui code document
        /// </summary>
        /// <param name="codeDocument"></param>
        /// <returns></returns>
        public static string GetCode(CodeDocument codeDocument)
        {
            // Returns the member's Description text, which is its one-character code, for example
            // "X" for Courriers. BrouillonActe and MicenAaseSsp carry no Description attribute.
            return EnumTools.GetDescriptionOfEnum(codeDocument);
        }

        /// <summary>
        /// Retourne un numéro unique pour l'objet demandé
        /// </summary>
        /// <param name="myObj">Nom de la base correspondante à l'identifiant</param>
        /// <returns></returns>
        public static int GetID(NomObjet myObj)
        {
            // A fresh request starts with no retries counted, so the counter advances by one on
            // the first attempt.
            int numberOfRecur = 0;
            return GetID(myObj, ref numberOfRecur);
            
        }
        /// <summary>
        /// The retry count is passed by ref, so every nested call in one request adds to the same
        /// count and sees the retries made before it.
        /// </summary>
        public static int GetID(NomObjet myObj, ref int numberOfRecur)
        {
            Numero leNumero = Numero.GetNumero(myObj);
            if (leNumero == null)
            {
                // On se place 1000000 plus haut que le n° de dossier client max
                // car le n° de clé affiché peut être supérieur au n° de client max
                Numero numeroClient = Numero.GetNumero(NomObjet.Client);
                // The top client number is rounded down to a multiple of 1000000, then raised by
                // 1000000; for example 2345678 gives 3000000. Every new counter row starts from this value.
                int numerobdd = (int)((numeroClient == null ? 0 : numeroClient.Num) / 1000000) * 1000000 + 1000000;

                // Each pass saves a new Numero with the start value and looks the counter up
                // again. The loop stops as soon as a counter is found, or after 100 passes if none
                // is.
                for (int i = 0; leNumero == null && i++ < 100; leNumero = Numero.GetNumero(myObj))
                {
                    Numero newgar = new Numero();
                    newgar.Num = numerobdd;
                    newgar.Save();
                }
            }
            // If no counter could be obtained, this block is skipped and the method returns 0.
            if (leNumero != null)
            {
                // The first four attempts, with retry counts 0 to 3, add one; later attempts jump
                // by 1000. Starting from 500, with every value reported as taken, the attempts
                // give 501, 502, 503 and 504, then 1504, then 2504.
                if (numberOfRecur <= 3)
                    leNumero.Num++;
                else
                    leNumero.Num += 1000;
                int val = (int)leNumero.Num;
                // The counter is saved before the duplicate check, so a value rejected below is
                // still used up and will not be offered again by this counter.
                leNumero.Save();
                // Only Client, Acte, Dossier, Document, Désignation, Cadastre, Prêt, Répertoire,
                // RegistreDesFormalites, LienMatrimonial, Aase, Radact, Facture and Servact check
                // the new value for duplicates. All other kinds return it directly.
                switch (myObj)
                {
                    case NomObjet.Client:
                        // When Doublon reports a count above zero, the shared retry count is
                        // raised and the inner call's value replaces val. The same pattern repeats
                        // in every checking case below.
                        if (ZalsaRen.WinNotaires.Business.Client.Doublon(val) > 0)
                        {
                            numberOfRecur++;
                            // The chain has no depth limit of its own; it ends only when a value
                            // passes the Doublon check.
                            val = GetID(myObj, ref numberOfRecur);
                        }
                        break;

                    case NomObjet.Acte:
                        if (Acte.Doublon(val) > 0)
                        {
                            numberOfRecur++;
                            val = GetID(myObj, ref numberOfRecur);
                        }
                        break;

                    case NomObjet.Dossier:
                        if (Dossier.Doublon(val) > 0)
                        {
                            numberOfRecur++;
                            val = GetID(myObj, ref numberOfRecur);
                        }
                        break;

                    case NomObjet.Document:
                        if (DocaAct.Doublon(val) > 0)
                        {
                            numberOfRecur++;
                            val = GetID(myObj, ref numberOfRecur);
                        }
                        break;

                    case NomObjet.Désignation:
                        if (Bien.Doublon(val) > 0)
                        {
                            numberOfRecur++;
                            val = GetID(myObj, ref numberOfRecur);
                        }
                        break;

                    case NomObjet.Cadastre:
                        if (Cadastre.Doublon(val) > 0)
                        {
                            numberOfRecur++;
                            val = GetID(myObj, ref numberOfRecur);
                        }
                        break;

                    case NomObjet.Prêt:
                        if (Creance.Doublon(val) > 0)
                        {
                            numberOfRecur++;
                            val = GetID(myObj, ref numberOfRecur);
                        }
                        break;

                    case NomObjet.Répertoire:
                        if (Repert.Doublon(val) > 0)
                        {
                            numberOfRecur++;
                            val = GetID(myObj, ref numberOfRecur);
                        }
                        break;

                    case NomObjet.RegistreDesFormalites:
                        if (Formalit.Doublon(val) > 0)
                        {
                            numberOfRecur++;
                            val = GetID(myObj, ref numberOfRecur);
                        }
                        break;

                    case NomObjet.LienMatrimonial:
                        if (EvenementEtatCivil.Doublon(val) > 0)
                        {
                            numberOfRecur++;
                            val = GetID(myObj, ref numberOfRecur);
                        }
                        break;

                    // From RéférenceDossier through EddLien, the kinds break at once and keep the
                    // value just taken from the counter.
                    case NomObjet.RéférenceDossier:
                        break;

                    case NomObjet.CourrierLibre:
                        break;

                    case NomObjet.MasseAPartager:
                        break;

                    case NomObjet.BordereauDesActesDéposés:
                        break;

                    case NomObjet.Annexe:
                        break;

                    case NomObjet.ComparutionDirecte:
                        break;

                    case NomObjet.GroupeAgenda:
                        break;

                    case NomObjet.Assurance:
                        break;

                    case NomObjet.Simulation:
                        break;

                    case NomObjet.Appel:
                        break;

                    case NomObjet.Solde:
                        break;

                    case NomObjet.DemandeDeVirement:
                        break;

                    case NomObjet.MessagePourLesEnvoisTeleactes:
                        break;

                    case NomObjet.EffetRelatifStructuré:
                        break;

                    case NomObjet.DroitsPourActe:
                        break;

                    case NomObjet.Acompte:
                        break;

                    case NomObjet.DonationAntérieure:
                        break;

                    case NomObjet.DétailDesDroits:
                        break;

                    case NomObjet.LienBienAssiseLot:
                        break;

                    case NomObjet.Garantie:
                        break;

                    case NomObjet.Adresse:
                        break;

                    case NomObjet.Batiment:
                        break;

                    case NomObjet.Edd:
                        break;

                    case NomObjet.Lot:
                        break;

                    case NomObjet.SpdcMod1:
                        break;

                    case NomObjet.EddLien:
                        break;

                    case NomObjet.Aase:
                        if (AaseBase.Doublon(val) > 0)
                        {
                            numberOfRecur++;
                            val = GetID(myObj, ref numberOfRecur);
                        }
                        break;

                    case NomObjet.Radact:
                        if (Radact.Doublon(val) > 0)
                        {
                            numberOfRecur++;
                            val = GetID(myObj, ref numberOfRecur);
                        }
                        break;

                    case NomObjet.Facture:
                        if (ZalsaRen.WinNotaires.Business.Facture.Doublon(val) > 0)
                        {
                            numberOfRecur++;
                            val = GetID(myObj, ref numberOfRecur);
                        }
                        break;

                    case NomObjet.Servact:
                        if (Servact.Doublon(val) > 0)
                        {
                            numberOfRecur++;
                            val = GetID(myObj, ref numberOfRecur);
                        }
                        break;

                    // From Message through TaxeDroi, the kinds likewise take the counter value
                    // without a duplicate check.
                    case NomObjet.Message:
                        break;

                    case NomObjet.MessagePiece:
                        break;

                    case NomObjet.MessageDest:
                        break;

                    case NomObjet.AlfiPanier:
                        break;

                    case NomObjet.Perval:
                        break;

                    case NomObjet.Tac:
                        break;

                    case NomObjet.AlfiErin:
                        break;

                    case NomObjet.AlfiJournal:
                        break;

                    case NomObjet.AlfiAttenteDepot:
                        break;

                    case NomObjet.FamLien:
                        break;

                    case NomObjet.DocaactLien:
                        break;

                    case NomObjet.DosHist:
                        break;

                    case NomObjet.Lre:
                        break;

                    case NomObjet.PieceLre:
                        break;

                    case NomObjet.TaxeDroi:
                        break;
                }
                // The result is either the first value taken or the value that the nested calls
                // finally accepted.
                return val;
            }
            // Callers get 0, not an exception, when no counter row exists after the creation
            // attempts.
            return 0;
        }


        /// <summary>
        /// Forces the counter for myObj to a given number, creating the counter first in the same
        /// way as GetID. After SetID(Acte, 5000), the next GetID(Acte) returns 5001 if Doublon
        /// reports it free.
        /// </summary>
        public static void SetID(NomObjet myObj, int numero)
        {
            Numero leNumero = Numero.GetNumero(myObj);
            if (leNumero == null)
            {
                // On se place 1000000 plus haut que le n° de dossier client max
                // car le n° de clé affiché peut être supérieur au n° de client max
                Numero numeroClient = Numero.GetNumero(NomObjet.Client);
                // With no client counter, this start value is 0 / 1000000 * 1000000 + 1000000 =
                // 1000000.
                int numerobdd = (int)((numeroClient == null ? 0 : numeroClient.Num) / 1000000) * 1000000 + 1000000;

                // This loop works as in GetID: it saves a counter with the start value and looks
                // it up again, for at most 100 passes.
                for (int i = 0; leNumero == null && i++ < 100; leNumero = Numero.GetNumero(myObj))
                {
                    Numero newgar = new Numero();
                    newgar.Num = numerobdd;
                    newgar.Save();
                }
            }
            if (leNumero != null)
            {
                int val = numero;
                // The number is stored without comparing it to the current value, so the counter
                // can be moved down as well as up.
                leNumero.Num = numero;
                leNumero.Save();
            }
        }

    }
    #endregion
}
