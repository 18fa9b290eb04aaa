/*
 * Lists the kinds of mention a deed can carry, in three contiguous blocks: V4 labels from 0 to 6,
 * V1 codes from 7 to 16, and publication notices from 17 to 19. Every member belongs to the data
 * contract and is serialized by its name, with its display text in Description.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [DataContract()]
    public enum NatureMention
    {
        #region v4
        
        [Description("Délivrance d'une copie exécutoire"), EnumMember]
        V4_DelivranceCopieExecutoire = 0,
        [Description("Notification de l'endossement de la copie exécutoire"), EnumMember]
        V4_NotificationEndossementCopieExecutoire = 1,
        [Description("Jugement d'homologation"), EnumMember]
        V4_JugementHomologation = 2,
        [Description("Jugement de séparation de biens"), EnumMember]
        V4_JugementSeparationBiens = 3,
        [Description("Quittance d'enregistrement"), EnumMember]
        V4_QuittanceEnregistrement = 4,
        [Description("Publicité foncière"), EnumMember]
        V4_PubliciteFonciere = 5,
        [Description("Autre"), EnumMember]
        V4_Autre = 6,
        #endregion

        #region v1

        /// <summary>
        /// The V1 descriptions are upper-case codes rather than labels. V1_LEGALE_* covers six of
        /// the seven V4 topics, with Publicité foncière as the exception, under numbers of its own.
        /// </summary>
        [Description("EXECUTOIRE"), EnumMember]
        V1_EXECUTOIRE = 7,
        [Description("ANNULATION"), EnumMember]
        V1_ANNULATION = 8,
        [Description("PUBLICATION"), EnumMember]
        V1_PUBLICATION = 9,
        [Description("RECTIFICATION"), EnumMember]
        V1_RECTIFICATION = 10,
        [Description("LEGALE_COPIE_EXECUTOIRE"), EnumMember]
        V1_LEGALE_COPIE_EXECUTOIRE = 11,
        [Description("LEGALE_ENDOSSEMENT_COPIE_EXECUTOIRE"), EnumMember]
        V1_LEGALE_ENDOSSEMENT_COPIE_EXECUTOIRE = 12,
        [Description("LEGALE_JUGEMENT_HOMOLOGATION"), EnumMember]
        V1_LEGALE_JUGEMENT_HOMOLOGATION = 13,
        [Description("LEGALE_JUGEMENT_SEPARATION_BIENS"), EnumMember]
        V1_LEGALE_JUGEMENT_SEPARATION_BIENS = 14,
        [Description("LEGALE_QUITTANCE_ENREGISTREMENT"), EnumMember]
        V1_LEGALE_QUITTANCE_ENREGISTREMENT = 15,
        [Description("LEGALE_AUTRE"), EnumMember]
        V1_LEGALE_AUTRE = 16,
        #endregion
        #region publication
        [Description("Arrêté interministériel"), EnumMember]
        ArreteInterministeriel = 17,
        [Description("Arrêté ministériel"), EnumMember]
        ArreteMinisteriel = 18,
        /// <summary>
        /// Numbers are unique across the three blocks and top out at 19; a member given an existing
        /// number would become an alias of it.
        /// </summary>
        [Description("Publication au JOAFE"), EnumMember]
        PublicationJoafe = 19
        #endregion
    }
}
