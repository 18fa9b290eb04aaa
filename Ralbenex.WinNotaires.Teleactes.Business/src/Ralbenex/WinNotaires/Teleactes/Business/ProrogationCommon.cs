using System;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;

namespace Ralbenex.WinNotaires.Teleactes.Business
{
    public static class ProrogationCommon
    {
        /// <summary>
        /// Builds the next extension request in a chain from an earlier one; the earlier object is
        /// only read.
        /// </summary>
        public static IProrogeable AddProrogation(IProrogeable teleactableInit)
        {
            //on utilise le clonage XML à la place du deepCopy depuis la 8.43
            //car je n'arrive pas à le faire récursif ==> beaucoup trop long (en initialisant les collections au fil de l'eau)
            var newTeleactable = teleactableInit.Clone();

            // The copy must not carry the earlier signature, document number, payment, bank
            // details, registry references or status dates; each is reset so the new request
            // starts unsent and unpaid.
            newTeleactable.FluxSigne = string.Empty;
            newTeleactable.NumeroDocument = 0;
            newTeleactable.DateCreation = DateTime.Now;
            // Si on n'a pas de numéro de demande initiale (ex: chainage d'une prorogation 2 à partir d'une prorogation 1)
            // alors le numéro de la demande initiale est le numéro de la demande Mère
            if (teleactableInit.NumeroDemandeInitiale <= 0)
                newTeleactable.NumeroDemandeInitiale = teleactableInit.NumeroDocument;
            else
                newTeleactable.NumeroDemandeInitiale = teleactableInit.NumeroDemandeInitiale;
            // Parent is always the direct predecessor, while the initial number stays the chain's
            // first request. Example: request 10 (no initial) gives child initial 10, parent 10;
            // extending that child (say number 11) gives initial 10, parent 11.
            newTeleactable.NumeroMere = teleactableInit.NumeroDocument;
            newTeleactable.NumeroVirement = 0;
            newTeleactable.VirementCDC.Numero = string.Empty;
            newTeleactable.Usager.Rib_usager.Compte = string.Empty;
            newTeleactable.Usager.Rib_usager.Code_banque = string.Empty;
            newTeleactable.Usager.Rib_usager.Code_guichet = string.Empty;
            newTeleactable.Usager.Rib_usager.Domiciliation = string.Empty;
            newTeleactable.IntegrationAnneeReference = string.Empty;
            newTeleactable.IntegrationNumeroReference = string.Empty;
            newTeleactable.IntegrationReferenceCode = string.Empty;
            newTeleactable.IntegrationReferenceKey = string.Empty;
            newTeleactable.IsRetourPapier = false;
            newTeleactable.DateIntegrationFIDJI = DateTime.MinValue;
            newTeleactable.DateDemandeVirement = DateTime.MinValue;
            newTeleactable.DateEnvoi = DateTime.MinValue;
            newTeleactable.DateReceptionAOP = DateTime.MinValue;
            newTeleactable.DateRefusAOP = DateTime.MinValue;
            newTeleactable.DateRenouvellement = DateTime.MinValue;
            newTeleactable.DateSignature = DateTime.MinValue;
            newTeleactable.DateAcceptation = DateTime.MinValue;
            // Sequence number rises by one per link, so the order of the chain is kept.
            newTeleactable.NumeroOrdre = teleactableInit.NumeroOrdre + 1;

            return newTeleactable;
        }
    }
}
