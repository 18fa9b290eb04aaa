using System;
using ZalsaRen.WinNotaires.Common.AaseMicen;
using Ralbenex.WinNotaires.AAE.Enumerations;

namespace ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface
{
    /// <summary>
    /// Interface dédiée aux informations/object demandés dans la fenêtre de SUIVI
    /// </summary>
    public interface ISuivi
    {
        /// <summary>
        /// Référence ANF en numérique
        /// </summary>
        decimal NumeroDocument { get; set; }

        /// <summary>
        /// Référence Dossier ANF en numérique
        /// </summary>
        decimal NumeroDossier { get; set; }

        /// <summary>
        /// Id base de l'acte
        /// </summary>
        decimal NumeroActe { get; set; }

        /// <summary>
        /// Titre de l'acte ANF
        /// </summary>
        string Titre { get; set; }

        /// <summary>
        /// Numero d'acte visible
        /// </summary>
        decimal Numero { get; set; }

        /// <summary>
        /// Sages   --> caractéristique acte
        /// </summary>
        string Sages { get; set; }

        /// <summary>
        /// Libelle conservation
        /// </summary>
        string NomConservation { get; set; }

        /// <summary>
        /// Sages actif
        /// </summary>
        bool IsSagesActif { get; }

        /// <summary>
        /// Date création Acte
        /// </summary>
        DateTime DateCreation { get; set; }

        /// <summary>
        /// Date signature flux ANF
        /// </summary>
        DateTime DateSignatureFlux { get; set; }

        /// <summary>
        /// Date signature acte
        /// </summary>
        DateTime DateSignatureActe { get; set; }

        /// <summary>
        /// Date envoi flux ANF
        /// </summary>
        DateTime DateEnvoiFlux { get; set; }

        /// <summary>
        /// Date demande de virement
        /// </summary>
        DateTime DateDemandeVirement { get; set; }

        /// <summary>
        /// Date réponse AO ANF
        /// </summary>
        DateTime DateAOPositif { get; set; }

        /// <summary>
        /// Date d'acceptation du virement
        /// </summary>
        DateTime DateAccept { get; set; }

        /// <summary>
        /// Libelle du dossier ANF
        /// </summary>
        string NomDossier { get; set; }

        /// <summary>
        /// Notaire
        /// </summary>
        string Notaire { get; set; }

        /// <summary>
        /// Référence planete
        /// </summary>
        string ReferencePlanete { get; }

        /// <summary>
        /// Destinataire ANF -->environnement
        /// </summary>
        string Destinataire { get; }

        /// <summary>
        /// Eligible ANF
        /// </summary>
        bool IsEligibleANF { get; }

        #region Données Suivi AAE
        /// <summary>
        /// SeanceId AaseDistance
        /// </summary>
        string AADSeanceId { get; set; }

        /// <summary>
        /// Objet signature électronique
        /// </summary>
        string AADObjet { get; set; }

        /// <summary>
        /// Date mise à jour de l'état de la signature électronique
        /// </summary>
        string AADDateMaj { get; set; }

        /// <summary>
        /// Référence SEN(Compte) du notaire avec lequel est effectuée la signature électronique
        /// </summary>
        string AADCrpcenNI { get; set; }

        /// <summary>
        /// Références CRPCEN des notaires participants
        /// </summary>
        string AADCrpcenNPs { get; }

        /// <summary>
        /// Date d'initialisation de la signature électronique
        /// </summary>
        string AADDateInitialisation { get; set; }

        /// <summary>
        /// Date de cloture de la signature électronique
        /// </summary>
        string AADDateCloture { get; set; }

        /// <summary>
        /// date de purge de la signature électronique
        /// </summary>
        string AADDatePurge { get; set; }

        /// <summary>
        /// Date de dépôt de la signature électronique
        /// </summary>
        string AADDateDemarrage { get; set; }

        /// <summary>
        /// Environnement de la signature
        /// </summary>
        EnvironnementType AADEnvironnement { get; set; }

        /// <summary>
        /// Etat de la signature électronique
        /// </summary>
        EtatAaseDistance AADEtat { get; set; }
        #endregion
    }
}
