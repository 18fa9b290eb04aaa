using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Domaine de l&#39;élément
    /// </summary>
    /// <value>Domaine de l&#39;élément</value>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonDomaine
    {
        /// <summary>
        /// Enum Unknown
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Enum FPRASSURANCEVIE for value: FPR_ASSURANCE_VIE
        /// </summary>
        [EnumMember(Value = "FPR_ASSURANCE_VIE")]
        FPRASSURANCEVIE = 1,

        /// <summary>
        /// Enum FPRATTESTATION for value: FPR_ATTESTATION
        /// </summary>
        [EnumMember(Value = "FPR_ATTESTATION")]
        FPRATTESTATION = 2,

        /// <summary>
        /// Enum FPRAUTORISATIONACCEPTATION for value: FPR_AUTORISATION_ACCEPTATION
        /// </summary>
        [EnumMember(Value = "FPR_AUTORISATION_ACCEPTATION")]
        FPRAUTORISATIONACCEPTATION = 3,

        /// <summary>
        /// Enum FPRAVIS for value: FPR_AVIS
        /// </summary>
        [EnumMember(Value = "FPR_AVIS")]
        FPRAVIS = 4,

        /// <summary>
        /// Enum FPRAVOCAT for value: FPR_AVOCAT
        /// </summary>
        [EnumMember(Value = "FPR_AVOCAT")]
        FPRAVOCAT = 5,

        /// <summary>
        /// Enum FPRBANQUE for value: FPR_BANQUE
        /// </summary>
        [EnumMember(Value = "FPR_BANQUE")]
        FPRBANQUE = 6,

        /// <summary>
        /// Enum FPRCALCULATEUR for value: FPR_CALCULATEUR
        /// </summary>
        [EnumMember(Value = "FPR_CALCULATEUR")]
        FPRCALCULATEUR = 7,

        /// <summary>
        /// Enum FPRCERTIFICAT for value: FPR_CERTIFICAT
        /// </summary>
        [EnumMember(Value = "FPR_CERTIFICAT")]
        FPRCERTIFICAT = 8,

        /// <summary>
        /// Enum FPRCOMPTABILITE for value: FPR_COMPTABILITE
        /// </summary>
        [EnumMember(Value = "FPR_COMPTABILITE")]
        FPRCOMPTABILITE = 9,

        /// <summary>
        /// Enum FPRCONFRERE for value: FPR_CONFRERE
        /// </summary>
        [EnumMember(Value = "FPR_CONFRERE")]
        FPRCONFRERE = 10,

        /// <summary>
        /// Enum FPRCONVENTION for value: FPR_CONVENTION
        /// </summary>
        [EnumMember(Value = "FPR_CONVENTION")]
        FPRCONVENTION = 11,

        /// <summary>
        /// Enum FPRCONVOCATION for value: FPR_CONVOCATION
        /// </summary>
        [EnumMember(Value = "FPR_CONVOCATION")]
        FPRCONVOCATION = 12,

        /// <summary>
        /// Enum FPRCOURRIER for value: FPR_COURRIER
        /// </summary>
        [EnumMember(Value = "FPR_COURRIER")]
        FPRCOURRIER = 13,

        /// <summary>
        /// Enum FPRDEMANDE for value: FPR_DEMANDE
        /// </summary>
        [EnumMember(Value = "FPR_DEMANDE")]
        FPRDEMANDE = 14,

        /// <summary>
        /// Enum FPRDESIGNATION for value: FPR_DESIGNATION
        /// </summary>
        [EnumMember(Value = "FPR_DESIGNATION")]
        FPRDESIGNATION = 15,

        /// <summary>
        /// Enum FPRDIVERS for value: FPR_DIVERS
        /// </summary>
        [EnumMember(Value = "FPR_DIVERS")]
        FPRDIVERS = 16,

        /// <summary>
        /// Enum FPRENVIRONNEMENTSANTEPUBLIQUE for value: FPR_ENVIRONNEMENT_SANTE_PUBLIQUE
        /// </summary>
        [EnumMember(Value = "FPR_ENVIRONNEMENT_SANTE_PUBLIQUE")]
        FPRENVIRONNEMENTSANTEPUBLIQUE = 17,

        /// <summary>
        /// Enum FPRETATCIVIL for value: FPR_ETAT_CIVIL
        /// </summary>
        [EnumMember(Value = "FPR_ETAT_CIVIL")]
        FPRETATCIVIL = 18,

        /// <summary>
        /// Enum FPREXTRAITRCSRM for value: FPR_EXTRAIT_RCS_RM
        /// </summary>
        [EnumMember(Value = "FPR_EXTRAIT_RCS_RM")]
        FPREXTRAITRCSRM = 19,

        /// <summary>
        /// Enum FPRFISCAL for value: FPR_FISCAL
        /// </summary>
        [EnumMember(Value = "FPR_FISCAL")]
        FPRFISCAL = 20,

        /// <summary>
        /// Enum FPRFORMULAIRE for value: FPR_FORMULAIRE
        /// </summary>
        [EnumMember(Value = "FPR_FORMULAIRE")]
        FPRFORMULAIRE = 21,

        /// <summary>
        /// Enum FPRINFORMATION for value: FPR_INFORMATION
        /// </summary>
        [EnumMember(Value = "FPR_INFORMATION")]
        FPRINFORMATION = 22,

        /// <summary>
        /// Enum FPRIMMEUBLE for value: FPR_IMMEUBLE
        /// </summary>
        [EnumMember(Value = "FPR_IMMEUBLE")]
        FPRIMMEUBLE = 23,

        /// <summary>
        /// Enum FPRLETTREDENVOI for value: FPR_LETTRE_D_ENVOI
        /// </summary>
        [EnumMember(Value = "FPR_LETTRE_D_ENVOI")]
        FPRLETTREDENVOI = 24,

        /// <summary>
        /// Enum FPRLISTE for value: FPR_LISTE
        /// </summary>
        [EnumMember(Value = "FPR_LISTE")]
        FPRLISTE = 25,

        /// <summary>
        /// Enum FPRMISSIONMANDAT for value: FPR_MISSION_MANDAT
        /// </summary>
        [EnumMember(Value = "FPR_MISSION_MANDAT")]
        FPRMISSIONMANDAT = 26,

        /// <summary>
        /// Enum FPRMODELE for value: FPR_MODELE
        /// </summary>
        [EnumMember(Value = "FPR_MODELE")]
        FPRMODELE = 27,

        /// <summary>
        /// Enum FPRNOTIFICATION for value: FPR_NOTIFICATION
        /// </summary>
        [EnumMember(Value = "FPR_NOTIFICATION")]
        FPRNOTIFICATION = 28,

        /// <summary>
        /// Enum FPRPREEMPTION for value: FPR_PREEMPTION
        /// </summary>
        [EnumMember(Value = "FPR_PREEMPTION")]
        FPRPREEMPTION = 29,

        /// <summary>
        /// Enum FPRPROCURATION for value: FPR_PROCURATION
        /// </summary>
        [EnumMember(Value = "FPR_PROCURATION")]
        FPRPROCURATION = 30,

        /// <summary>
        /// Enum FPRRESCRIT for value: FPR_RESCRIT
        /// </summary>
        [EnumMember(Value = "FPR_RESCRIT")]
        FPRRESCRIT = 31,

        /// <summary>
        /// Enum FPRSECRETARIAT for value: FPR_SECRETARIAT
        /// </summary>
        [EnumMember(Value = "FPR_SECRETARIAT")]
        FPRSECRETARIAT = 32,

        /// <summary>
        /// Enum FPRSPRLF for value: FPR_SPR_LF
        /// </summary>
        [EnumMember(Value = "FPR_SPR_LF")]
        FPRSPRLF = 33,

        /// <summary>
        /// Enum FPRSYNDIC for value: FPR_SYNDIC
        /// </summary>
        [EnumMember(Value = "FPR_SYNDIC")]
        FPRSYNDIC = 34,

        /// <summary>
        /// Enum FPRTELEACTE for value: FPR_TELEACTE
        /// </summary>
        [EnumMember(Value = "FPR_TELEACTE")]
        FPRTELEACTE = 35,

        /// <summary>
        /// Enum FPRTRIBUNAL for value: FPR_TRIBUNAL
        /// </summary>
        [EnumMember(Value = "FPR_TRIBUNAL")]
        FPRTRIBUNAL = 36,

        /// <summary>
        /// Enum FPRTUTORIEL for value: FPR_TUTORIEL
        /// </summary>
        [EnumMember(Value = "FPR_TUTORIEL")]
        FPRTUTORIEL = 37,

        /// <summary>
        /// Enum FPRURBANISME for value: FPR_URBANISME
        /// </summary>
        [EnumMember(Value = "FPR_URBANISME")]
        FPRURBANISME = 38,

        /// <summary>
        /// Enum ACTREDACTION for value: ACT_REDACTION
        /// </summary>
        [EnumMember(Value = "ACT_REDACTION")]
        ACTREDACTION = 39,

        /// <summary>
        /// Enum ACTMICEN for value: ACT_MICEN
        /// </summary>
        [EnumMember(Value = "ACT_MICEN")]
        ACTMICEN = 40,

        /// <summary>
        /// Enum FPOACTE for value: FPO_ACTE
        /// </summary>
        [EnumMember(Value = "FPO_ACTE")]
        FPOACTE = 41,

        /// <summary>
        /// Enum FPOANNEXE for value: FPO_ANNEXE
        /// </summary>
        [EnumMember(Value = "FPO_ANNEXE")]
        FPOANNEXE = 42,

        /// <summary>
        /// Enum FPOASSURANCEVIE for value: FPO_ASSURANCE_VIE
        /// </summary>
        [EnumMember(Value = "FPO_ASSURANCE_VIE")]
        FPOASSURANCEVIE = 43,

        /// <summary>
        /// Enum FPOATTESTATION for value: FPO_ATTESTATION
        /// </summary>
        [EnumMember(Value = "FPO_ATTESTATION")]
        FPOATTESTATION = 44,

        /// <summary>
        /// Enum FPOAUTORISATION for value: FPO_AUTORISATION
        /// </summary>
        [EnumMember(Value = "FPO_AUTORISATION")]
        FPOAUTORISATION = 45,

        /// <summary>
        /// Enum FPOAVIS for value: FPO_AVIS
        /// </summary>
        [EnumMember(Value = "FPO_AVIS")]
        FPOAVIS = 46,

        /// <summary>
        /// Enum FPOAVOCAT for value: FPO_AVOCAT
        /// </summary>
        [EnumMember(Value = "FPO_AVOCAT")]
        FPOAVOCAT = 47,

        /// <summary>
        /// Enum FPOBANQUE for value: FPO_BANQUE
        /// </summary>
        [EnumMember(Value = "FPO_BANQUE")]
        FPOBANQUE = 48,

        /// <summary>
        /// Enum FPOBASEIMMOBILIERE for value: FPO_BASE_IMMOBILIERE
        /// </summary>
        [EnumMember(Value = "FPO_BASE_IMMOBILIERE")]
        FPOBASEIMMOBILIERE = 49,

        /// <summary>
        /// Enum FPOBORDEREAU for value: FPO_BORDEREAU
        /// </summary>
        [EnumMember(Value = "FPO_BORDEREAU")]
        FPOBORDEREAU = 50,

        /// <summary>
        /// Enum FPOCERTIFICAT for value: FPO_CERTIFICAT
        /// </summary>
        [EnumMember(Value = "FPO_CERTIFICAT")]
        FPOCERTIFICAT = 51,

        /// <summary>
        /// Enum FPOCLOTURE for value: FPO_CLOTURE
        /// </summary>
        [EnumMember(Value = "FPO_CLOTURE")]
        FPOCLOTURE = 52,

        /// <summary>
        /// Enum FPOCOMPTABILITE for value: FPO_COMPTABILITE
        /// </summary>
        [EnumMember(Value = "FPO_COMPTABILITE")]
        FPOCOMPTABILITE = 53,

        /// <summary>
        /// Enum FPOCONFRERE for value: FPO_CONFRERE
        /// </summary>
        [EnumMember(Value = "FPO_CONFRERE")]
        FPOCONFRERE = 54,

        /// <summary>
        /// Enum FPOCOPIEEXECUTOIRE for value: FPO_COPIE_EXECUTOIRE
        /// </summary>
        [EnumMember(Value = "FPO_COPIE_EXECUTOIRE")]
        FPOCOPIEEXECUTOIRE = 55,

        /// <summary>
        /// Enum FPOCOPIEHYPOTHECAIRE for value: FPO_COPIE_HYPOTHECAIRE
        /// </summary>
        [EnumMember(Value = "FPO_COPIE_HYPOTHECAIRE")]
        FPOCOPIEHYPOTHECAIRE = 56,

        /// <summary>
        /// Enum FPOCOPIESIMPLE for value: FPO_COPIE_SIMPLE
        /// </summary>
        [EnumMember(Value = "FPO_COPIE_SIMPLE")]
        FPOCOPIESIMPLE = 57,

        /// <summary>
        /// Enum FPOCOURRIER for value: FPO_COURRIER
        /// </summary>
        [EnumMember(Value = "FPO_COURRIER")]
        FPOCOURRIER = 58,

        /// <summary>
        /// Enum FPODECHARGE for value: FPO_DECHARGE
        /// </summary>
        [EnumMember(Value = "FPO_DECHARGE")]
        FPODECHARGE = 59,

        /// <summary>
        /// Enum FPODECLARATION for value: FPO_DECLARATION
        /// </summary>
        [EnumMember(Value = "FPO_DECLARATION")]
        FPODECLARATION = 60,

        /// <summary>
        /// Enum FPODECLARATIONSUCCESSION for value: FPO_DECLARATION_SUCCESSION
        /// </summary>
        [EnumMember(Value = "FPO_DECLARATION_SUCCESSION")]
        FPODECLARATIONSUCCESSION = 61,

        /// <summary>
        /// Enum FPODEMANDE for value: FPO_DEMANDE
        /// </summary>
        [EnumMember(Value = "FPO_DEMANDE")]
        FPODEMANDE = 62,

        /// <summary>
        /// Enum FPODIVERS for value: FPO_DIVERS
        /// </summary>
        [EnumMember(Value = "FPO_DIVERS")]
        FPODIVERS = 63,

        /// <summary>
        /// Enum FPODROITS for value: FPO_DROITS
        /// </summary>
        [EnumMember(Value = "FPO_DROITS")]
        FPODROITS = 64,

        /// <summary>
        /// Enum FPOENREGISTREMENT for value: FPO_ENREGISTREMENT
        /// </summary>
        [EnumMember(Value = "FPO_ENREGISTREMENT")]
        FPOENREGISTREMENT = 65,

        /// <summary>
        /// Enum FPOFISCAL for value: FPO_FISCAL
        /// </summary>
        [EnumMember(Value = "FPO_FISCAL")]
        FPOFISCAL = 66,

        /// <summary>
        /// Enum FPOINFORMATION for value: FPO_INFORMATION
        /// </summary>
        [EnumMember(Value = "FPO_INFORMATION")]
        FPOINFORMATION = 67,

        /// <summary>
        /// Enum FPOLETTREDENVOI for value: FPO_LETTRE_D_ENVOI
        /// </summary>
        [EnumMember(Value = "FPO_LETTRE_D_ENVOI")]
        FPOLETTREDENVOI = 68,

        /// <summary>
        /// Enum FPOLISTE for value: FPO_LISTE
        /// </summary>
        [EnumMember(Value = "FPO_LISTE")]
        FPOLISTE = 69,

        /// <summary>
        /// Enum FPOMICEN for value: FPO_MICEN
        /// </summary>
        [EnumMember(Value = "FPO_MICEN")]
        FPOMICEN = 70,

        /// <summary>
        /// Enum FPOMODELE for value: FPO_MODELE
        /// </summary>
        [EnumMember(Value = "FPO_MODELE")]
        FPOMODELE = 71,

        /// <summary>
        /// Enum FPONOTIFICATION for value: FPO_NOTIFICATION
        /// </summary>
        [EnumMember(Value = "FPO_NOTIFICATION")]
        FPONOTIFICATION = 72,

        /// <summary>
        /// Enum FPOPROCURATION for value: FPO_PROCURATION
        /// </summary>
        [EnumMember(Value = "FPO_PROCURATION")]
        FPOPROCURATION = 73,

        /// <summary>
        /// Enum FPOPLUSVALUE for value: FPO_PLUS_VALUE
        /// </summary>
        [EnumMember(Value = "FPO_PLUS_VALUE")]
        FPOPLUSVALUE = 74,

        /// <summary>
        /// Enum FPOSECRETARIAT for value: FPO_SECRETARIAT
        /// </summary>
        [EnumMember(Value = "FPO_SECRETARIAT")]
        FPOSECRETARIAT = 75,

        /// <summary>
        /// Enum FPOSPFLF for value: FPO_SPF_LF
        /// </summary>
        [EnumMember(Value = "FPO_SPF_LF")]
        FPOSPFLF = 76,

        /// <summary>
        /// Enum FPOSYNDIC for value: FPO_SYNDIC
        /// </summary>
        [EnumMember(Value = "FPO_SYNDIC")]
        FPOSYNDIC = 77,

        /// <summary>
        /// Enum FPOTELEACTE for value: FPO_TELEACTE
        /// </summary>
        [EnumMember(Value = "FPO_TELEACTE")]
        FPOTELEACTE = 78,

        /// <summary>
        /// Enum FPOTRIBUNAL for value: FPO_TRIBUNAL
        /// </summary>
        [EnumMember(Value = "FPO_TRIBUNAL")]
        FPOTRIBUNAL = 79,

        /// <summary>
        /// Enum COMSMS for value: COM_SMS
        /// </summary>
        [EnumMember(Value = "COM_SMS")]
        COMSMS = 80,

        /// <summary>
        /// Enum COMMAIL for value: COM_MAIL
        /// </summary>
        [EnumMember(Value = "COM_MAIL")]
        COMMAIL = 81,

        /// <summary>
        /// Enum COMPOSTIT for value: COM_POSTIT
        /// </summary>
        [EnumMember(Value = "COM_POSTIT")]
        COMPOSTIT = 82,

        /// <summary>
        /// Enum COMENVELOPPE for value: COM_ENVELOPPE
        /// </summary>
        [EnumMember(Value = "COM_ENVELOPPE")]
        COMENVELOPPE = 83,

        /// <summary>
        /// Enum COMAPPEL for value: COM_APPEL
        /// </summary>
        [EnumMember(Value = "COM_APPEL")]
        COMAPPEL = 84,

        /// <summary>
        /// Enum PJO for value: PJO
        /// </summary>
        [EnumMember(Value = "PJO")]
        PJO = 85,

        /// <summary>
        /// Enum DIVERS for value: DIVERS
        /// </summary>
        [EnumMember(Value = "DIVERS")]
        DIVERS = 86,

        /// <summary>
        /// Enum DOSSIERLOCAL for value: DOSSIER_LOCAL
        /// </summary>
        [EnumMember(Value = "DOSSIER_LOCAL")]
        DOSSIER_LOCAL = 87
    }
}
