namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    /// <summary>
    /// Values are implicit and follow declaration order, so inserting or reordering members changes
    /// the number of every later member.
    /// </summary>
    public enum LectureCleRealUseCase
    {
        SignerActe, // Case pour la signature d'un acte
        SignerMention, // Case pour la signature des pages de mention ajoutées par le Micen
        SignerNote,
        GetActe, // Case pour l'ouverture d'un acte
        MoveActe, // Case pour le déplacement d'un acte dans un réposiroit
        InitialiserSeanceSignatureADistance, // Case modifiant l'état du tableau de bord du Hub pour la séance de signature à distance
        ReactiverSeanceSignatureADistance,
        SuspendreSeanceSignatureADistance,
        SupprimerSeanceSignatureADistance,
        DemarrerSeanceSignatureADistance,
        // The key expected by the signing windows (Business.ViewModel.RelireCleAttendueViewModel): one given key
        // (Default), a notary key of the office (Form*), or a notary or authorised clerk key of the office (Select*).
        Default,
        FormSignature,
        FormSignatureDistanceNotaire,
        FormSignatureDistanceClerc,
        FormSignatureDistanceNotaireSansContexte,
        FormSignatureDistanceClercSansContexte,
        FormSignatureExlusiveClerc,
        FormSignatureExlusiveNotaire,
        SelectSignature,
        SelectSignatureDistance,
    }
}
