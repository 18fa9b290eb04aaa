using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonEtatSafer
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEtatSafer
    {
        /// <summary>
        /// Enum ENCOURSVALIDE for "EN_COURS_VALIDE"
        /// </summary>
        [EnumMember(Value = "EN_COURS_VALIDE")]
        ENCOURSVALIDE = 1,

        /// <summary>
        /// Enum ENCOURSINVALIDE for "EN_COURS_INVALIDE"
        /// </summary>
        [EnumMember(Value = "EN_COURS_INVALIDE")]
        ENCOURSINVALIDE = 2,

        /// <summary>
        /// Enum INTEGREE for "INTEGREE"
        /// </summary>
        [EnumMember(Value = "INTEGREE")]
        INTEGREE = 3,

        /// <summary>
        /// Enum AENVOYE for "A_ENVOYE"
        /// </summary>
        [EnumMember(Value = "A_ENVOYE")]
        AENVOYE = 4,

        /// <summary>
        /// Enum ENMODIFVALIDE for "EN_MODIF_VALIDE"
        /// </summary>
        [EnumMember(Value = "EN_MODIF_VALIDE")]
        ENMODIFVALIDE = 5,

        /// <summary>
        /// Enum ENMODIFINVALIDE for "EN_MODIF_INVALIDE"
        /// </summary>
        [EnumMember(Value = "EN_MODIF_INVALIDE")]
        ENMODIFINVALIDE = 6,

        /// <summary>
        /// Enum ENVOYE for "ENVOYE"
        /// </summary>
        [EnumMember(Value = "ENVOYE")]
        ENVOYE = 7,

        /// <summary>
        /// Enum ATTENTESAFER for "ATTENTE_SAFER"
        /// </summary>
        [EnumMember(Value = "ATTENTE_SAFER")]
        ATTENTESAFER = 8,

        /// <summary>
        /// Enum PREEMPTESAFER for "PREEMPTE_SAFER"
        /// </summary>
        [EnumMember(Value = "PREEMPTE_SAFER")]
        PREEMPTESAFER = 9,

        /// <summary>
        /// Enum PREEMPTESAFERAVECMODIF for "PREEMPTE_SAFER_AVEC_MODIF"
        /// </summary>
        [EnumMember(Value = "PREEMPTE_SAFER_AVEC_MODIF")]
        PREEMPTESAFERAVECMODIF = 10,

        /// <summary>
        /// Enum ATTENTEPREEMPTEUR for "ATTENTE_PREEMPTEUR"
        /// </summary>
        [EnumMember(Value = "ATTENTE_PREEMPTEUR")]
        ATTENTEPREEMPTEUR = 11,

        /// <summary>
        /// Enum INCOMPLET for "INCOMPLET"
        /// </summary>
        [EnumMember(Value = "INCOMPLET")]
        INCOMPLET = 12,

        /// <summary>
        /// Enum REJETEXEMPTIONSAFER for "REJET_EXEMPTION_SAFER"
        /// </summary>
        [EnumMember(Value = "REJET_EXEMPTION_SAFER")]
        REJETEXEMPTIONSAFER = 13,

        /// <summary>
        /// Enum REJETSAFER for "REJET_SAFER"
        /// </summary>
        [EnumMember(Value = "REJET_SAFER")]
        REJETSAFER = 14,

        /// <summary>
        /// Enum VENTEACONFIRMER for "VENTE_A_CONFIRMER"
        /// </summary>
        [EnumMember(Value = "VENTE_A_CONFIRMER")]
        VENTEACONFIRMER = 15,

        /// <summary>
        /// Enum FIXATIONJUDICIAIREPRIX for "FIXATION_JUDICIAIRE_PRIX"
        /// </summary>
        [EnumMember(Value = "FIXATION_JUDICIAIRE_PRIX")]
        FIXATIONJUDICIAIREPRIX = 16,

        /// <summary>
        /// Enum INCOHERENCESAFER for "INCOHERENCE_SAFER"
        /// </summary>
        [EnumMember(Value = "INCOHERENCE_SAFER")]
        INCOHERENCESAFER = 17,

        /// <summary>
        /// Enum VENTESAFER for "VENTE_SAFER"
        /// </summary>
        [EnumMember(Value = "VENTE_SAFER")]
        VENTESAFER = 18,

        /// <summary>
        /// Enum ANNULE for "ANNULE"
        /// </summary>
        [EnumMember(Value = "ANNULE")]
        ANNULE = 19,

        /// <summary>
        /// Enum ERREURENVOI for "ERREUR_ENVOI"
        /// </summary>
        [EnumMember(Value = "ERREUR_ENVOI")]
        ERREURENVOI = 20,

        /// <summary>
        /// Enum VENTECONFIRME for "VENTE_CONFIRME"
        /// </summary>
        [EnumMember(Value = "VENTE_CONFIRME")]
        VENTECONFIRME = 21,

        /// <summary>
        /// Enum AREMATERIALISE for "A_REMATERIALISE"
        /// </summary>
        [EnumMember(Value = "A_REMATERIALISE")]
        AREMATERIALISE = 22,

        /// <summary>
        /// Enum REMATERIALISE for "REMATERIALISE"
        /// </summary>
        [EnumMember(Value = "REMATERIALISE")]
        REMATERIALISE = 23
    }
}
