using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "EtatSeanceSignatureADistance", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.Enumerations")]
    public enum EtatSeanceSignatureADistance
    {
        [Description("-")]
        [DescriptionItemCollection("-")]
        [EnumMember]
        Aucun = 0,

        [Description("La séance est initialisée")]
        [DescriptionItemCollection("Séances à distance initialisées")]
        [EnumMember]
        Initialisee = 10,

        [Description("La séance est préparée")]
        [DescriptionItemCollection("Séances à distance préparées")]
        [EnumMember]
        Preparee = 20,

        [Description("La séance est active")]
        [DescriptionItemCollection("Séances à distance actives")]
        [EnumMember]
        Active = 30,

        [Description("La séance est suspendue")]
        [DescriptionItemCollection("Séances à distance suspendues")]
        [EnumMember]
        Suspendue = 40,

        [Description("La séance est cloturée")]
        [DescriptionItemCollection("Séances à distance cloturées")]
        [EnumMember]
        Cloturee = 50,

        [Description("La séance est supprimée")]
        [DescriptionItemCollection("Séances à distance supprimées")]
        [EnumMember]
        Supprimee = 60,
        
        [Description("La séance est purgée")]
        [DescriptionItemCollection("Séances à distance purgées")]
        [EnumMember]
        Purgee = 70,

        // États donnés par le service des séances du Minutier
        [Description("La séance est en préparation")]
        [DescriptionItemCollection("Séances à distance en préparation")]
        [EnumMember]
        EnPreparation = 80,

        [Description("La séance est ouverte à la signature")]
        [DescriptionItemCollection("Séances à distance ouvertes à la signature")]
        [EnumMember]
        EnSignature = 81,

        [Description("La signature est en cours")]
        [DescriptionItemCollection("Séances à distance en cours de signature")]
        [EnumMember]
        SignatureEnCours = 82,

        [Description("La séance est à clôturer")]
        [DescriptionItemCollection("Séances à distance à clôturer")]
        [EnumMember]
        ACloture = 83,

        [Description("La séance est terminée")]
        [DescriptionItemCollection("Séances à distance terminées")]
        [EnumMember]
        Terminee = 84,

        [Description("La séance est annulée")]
        [DescriptionItemCollection("Séances à distance annulées")]
        [EnumMember]
        Annulee = 85,

        [Description("La séance n'existe pas")]
        [DescriptionItemCollection("Séances à distance inexistantes")]
        [EnumMember]
        Inexistante = 86,
        // The names the business core (001) uses.
        SEANCE_AUCUN = Aucun,
        SEANCE_INITIALISEE = Initialisee,
        SEANCE_PREPAREE = Preparee,
        SEANCE_ACTIVE = Active,
        SEANCE_SUSPENDUE = Suspendue,
        SEANCE_CLOTUREE = Cloturee,
        SEANCE_SUPPRIMEE = Supprimee,
        SEANCE_PURGEE = Purgee,
        ACTIFS = Active,
        [EnumMember] TIMEOUT = 87,
        [EnumMember] SIGNATURE_NOTAIRE_INSTRUMENTAIRE = 88,
        // States of the tracking screen's filter tree (042 Suivi/EtatFormalitesViewModel).
        [Description("Toutes les signatures sont faites"), DescriptionItemCollection("Séances à distance toutes signées"), EnumMember] ToutesSignee = 89,
        [Description("Une partie des signatures est faite"), DescriptionItemCollection("Séances à distance partiellement signées"), EnumMember] PartiellementSignee = 90,
        [Description("Aucune signature n'est faite"), DescriptionItemCollection("Séances à distance sans signature"), EnumMember] AucuneSignee = 91,
        [Description("Le site est créé"), DescriptionItemCollection("Séances à distance au site créé"), EnumMember] SiterCree = 92,
        [Description("Les signataires sont créés"), DescriptionItemCollection("Séances à distance aux signataires créés"), EnumMember] SignataireCree = 93,
        [Description("Le séancier est créé"), DescriptionItemCollection("Séances à distance au séancier créé"), EnumMember] SeancierCree = 94,
        [Description("La séance est en finalisation"), DescriptionItemCollection("Séances à distance en finalisation"), EnumMember] Finalisation = 95
    }
}
