using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonEnumTypeVoiesType
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEnumTypeVoiesType
    {
        /// <summary>
        /// Enum ACH for "ACH"
        /// </summary>
        [EnumMember(Value = "ACH")]
        ACH = 1,

        /// <summary>
        /// Enum AER for "AER"
        /// </summary>
        [EnumMember(Value = "AER")]
        AER = 2,

        /// <summary>
        /// Enum AERG for "AERG"
        /// </summary>
        [EnumMember(Value = "AERG")]
        AERG = 3,

        /// <summary>
        /// Enum AGL for "AGL"
        /// </summary>
        [EnumMember(Value = "AGL")]
        AGL = 4,

        /// <summary>
        /// Enum AIRE for "AIRE"
        /// </summary>
        [EnumMember(Value = "AIRE")]
        AIRE = 5,

        /// <summary>
        /// Enum ALL for "ALL"
        /// </summary>
        [EnumMember(Value = "ALL")]
        ALL = 6,

        /// <summary>
        /// Enum ANGL for "ANGL"
        /// </summary>
        [EnumMember(Value = "ANGL")]
        ANGL = 7,

        /// <summary>
        /// Enum ARC for "ARC"
        /// </summary>
        [EnumMember(Value = "ARC")]
        ARC = 8,

        /// <summary>
        /// Enum ART for "ART"
        /// </summary>
        [EnumMember(Value = "ART")]
        ART = 9,

        /// <summary>
        /// Enum AUT for "AUT"
        /// </summary>
        [EnumMember(Value = "AUT")]
        AUT = 10,

        /// <summary>
        /// Enum AV for "AV"
        /// </summary>
        [EnumMember(Value = "AV")]
        AV = 11,

        /// <summary>
        /// Enum BASE for "BASE"
        /// </summary>
        [EnumMember(Value = "BASE")]
        BASE = 12,

        /// <summary>
        /// Enum BD for "BD"
        /// </summary>
        [EnumMember(Value = "BD")]
        BD = 13,

        /// <summary>
        /// Enum BER for "BER"
        /// </summary>
        [EnumMember(Value = "BER")]
        BER = 14,

        /// <summary>
        /// Enum BORD for "BORD"
        /// </summary>
        [EnumMember(Value = "BORD")]
        BORD = 15,

        /// <summary>
        /// Enum BRE for "BRE"
        /// </summary>
        [EnumMember(Value = "BRE")]
        BRE = 16,

        /// <summary>
        /// Enum BRG for "BRG"
        /// </summary>
        [EnumMember(Value = "BRG")]
        BRG = 17,

        /// <summary>
        /// Enum BRTL for "BRTL"
        /// </summary>
        [EnumMember(Value = "BRTL")]
        BRTL = 18,

        /// <summary>
        /// Enum BSN for "BSN"
        /// </summary>
        [EnumMember(Value = "BSN")]
        BSN = 19,

        /// <summary>
        /// Enum CAE for "CAE"
        /// </summary>
        [EnumMember(Value = "CAE")]
        CAE = 20,

        /// <summary>
        /// Enum CALL for "CALL"
        /// </summary>
        [EnumMember(Value = "CALL")]
        CALL = 21,

        /// <summary>
        /// Enum CAMI for "CAMI"
        /// </summary>
        [EnumMember(Value = "CAMI")]
        CAMI = 22,

        /// <summary>
        /// Enum CAMP for "CAMP"
        /// </summary>
        [EnumMember(Value = "CAMP")]
        CAMP = 23,

        /// <summary>
        /// Enum CAN for "CAN"
        /// </summary>
        [EnumMember(Value = "CAN")]
        CAN = 24,

        /// <summary>
        /// Enum CAR for "CAR"
        /// </summary>
        [EnumMember(Value = "CAR")]
        CAR = 25,

        /// <summary>
        /// Enum CARE for "CARE"
        /// </summary>
        [EnumMember(Value = "CARE")]
        CARE = 26,

        /// <summary>
        /// Enum CASR for "CASR"
        /// </summary>
        [EnumMember(Value = "CASR")]
        CASR = 27,

        /// <summary>
        /// Enum CC for "CC"
        /// </summary>
        [EnumMember(Value = "CC")]
        CC = 28,

        /// <summary>
        /// Enum CCAL for "CCAL"
        /// </summary>
        [EnumMember(Value = "CCAL")]
        CCAL = 29,

        /// <summary>
        /// Enum CD for "CD"
        /// </summary>
        [EnumMember(Value = "CD")]
        CD = 30,

        /// <summary>
        /// Enum CF for "CF"
        /// </summary>
        [EnumMember(Value = "CF")]
        CF = 31,

        /// <summary>
        /// Enum CHA for "CHA"
        /// </summary>
        [EnumMember(Value = "CHA")]
        CHA = 32,

        /// <summary>
        /// Enum CHE for "CHE"
        /// </summary>
        [EnumMember(Value = "CHE")]
        CHE = 33,

        /// <summary>
        /// Enum CHEM for "CHEM"
        /// </summary>
        [EnumMember(Value = "CHEM")]
        CHEM = 34,

        /// <summary>
        /// Enum CHL for "CHL"
        /// </summary>
        [EnumMember(Value = "CHL")]
        CHL = 35,

        /// <summary>
        /// Enum CHP for "CHP"
        /// </summary>
        [EnumMember(Value = "CHP")]
        CHP = 36,

        /// <summary>
        /// Enum CHS for "CHS"
        /// </summary>
        [EnumMember(Value = "CHS")]
        CHS = 37,

        /// <summary>
        /// Enum CHT for "CHT"
        /// </summary>
        [EnumMember(Value = "CHT")]
        CHT = 38,

        /// <summary>
        /// Enum CHV for "CHV"
        /// </summary>
        [EnumMember(Value = "CHV")]
        CHV = 39,

        /// <summary>
        /// Enum CITE for "CITE"
        /// </summary>
        [EnumMember(Value = "CITE")]
        CITE = 40,

        /// <summary>
        /// Enum CIVE for "CIVE"
        /// </summary>
        [EnumMember(Value = "CIVE")]
        CIVE = 41,

        /// <summary>
        /// Enum CLOS for "CLOS"
        /// </summary>
        [EnumMember(Value = "CLOS")]
        CLOS = 42,

        /// <summary>
        /// Enum CLR for "CLR"
        /// </summary>
        [EnumMember(Value = "CLR")]
        CLR = 43,

        /// <summary>
        /// Enum COIN for "COIN"
        /// </summary>
        [EnumMember(Value = "COIN")]
        COIN = 44,

        /// <summary>
        /// Enum COL for "COL"
        /// </summary>
        [EnumMember(Value = "COL")]
        COL = 45,

        /// <summary>
        /// Enum COR for "COR"
        /// </summary>
        [EnumMember(Value = "COR")]
        COR = 46,

        /// <summary>
        /// Enum CORO for "CORO"
        /// </summary>
        [EnumMember(Value = "CORO")]
        CORO = 47,

        /// <summary>
        /// Enum COTE for "COTE"
        /// </summary>
        [EnumMember(Value = "COTE")]
        COTE = 48,

        /// <summary>
        /// Enum COUR for "COUR"
        /// </summary>
        [EnumMember(Value = "COUR")]
        COUR = 49,

        /// <summary>
        /// Enum CPG for "CPG"
        /// </summary>
        [EnumMember(Value = "CPG")]
        CPG = 50,

        /// <summary>
        /// Enum CR for "CR"
        /// </summary>
        [EnumMember(Value = "CR")]
        CR = 51,

        /// <summary>
        /// Enum CRS for "CRS"
        /// </summary>
        [EnumMember(Value = "CRS")]
        CRS = 52,

        /// <summary>
        /// Enum CRX for "CRX"
        /// </summary>
        [EnumMember(Value = "CRX")]
        CRX = 53,

        /// <summary>
        /// Enum CTR for "CTR"
        /// </summary>
        [EnumMember(Value = "CTR")]
        CTR = 54,

        /// <summary>
        /// Enum CTRE for "CTRE"
        /// </summary>
        [EnumMember(Value = "CTRE")]
        CTRE = 55,

        /// <summary>
        /// Enum DARS for "DARS"
        /// </summary>
        [EnumMember(Value = "DARS")]
        DARS = 56,

        /// <summary>
        /// Enum DEVI for "DEVI"
        /// </summary>
        [EnumMember(Value = "DEVI")]
        DEVI = 57,

        /// <summary>
        /// Enum DIG for "DIG"
        /// </summary>
        [EnumMember(Value = "DIG")]
        DIG = 58,

        /// <summary>
        /// Enum DOM for "DOM"
        /// </summary>
        [EnumMember(Value = "DOM")]
        DOM = 59,

        /// <summary>
        /// Enum DRA for "DRA"
        /// </summary>
        [EnumMember(Value = "DRA")]
        DRA = 60,

        /// <summary>
        /// Enum DSC for "DSC"
        /// </summary>
        [EnumMember(Value = "DSC")]
        DSC = 61,

        /// <summary>
        /// Enum ECA for "ECA"
        /// </summary>
        [EnumMember(Value = "ECA")]
        ECA = 62,

        /// <summary>
        /// Enum ECL for "ECL"
        /// </summary>
        [EnumMember(Value = "ECL")]
        ECL = 63,

        /// <summary>
        /// Enum EMBR for "EMBR"
        /// </summary>
        [EnumMember(Value = "EMBR")]
        EMBR = 64,

        /// <summary>
        /// Enum EMP for "EMP"
        /// </summary>
        [EnumMember(Value = "EMP")]
        EMP = 65,

        /// <summary>
        /// Enum ENC for "ENC"
        /// </summary>
        [EnumMember(Value = "ENC")]
        ENC = 66,

        /// <summary>
        /// Enum ENV for "ENV"
        /// </summary>
        [EnumMember(Value = "ENV")]
        ENV = 67,

        /// <summary>
        /// Enum ESC for "ESC"
        /// </summary>
        [EnumMember(Value = "ESC")]
        ESC = 68,

        /// <summary>
        /// Enum ESP for "ESP"
        /// </summary>
        [EnumMember(Value = "ESP")]
        ESP = 69,

        /// <summary>
        /// Enum ESPA for "ESPA"
        /// </summary>
        [EnumMember(Value = "ESPA")]
        ESPA = 70,

        /// <summary>
        /// Enum ETNG for "ETNG"
        /// </summary>
        [EnumMember(Value = "ETNG")]
        ETNG = 71,

        /// <summary>
        /// Enum FD for "FD"
        /// </summary>
        [EnumMember(Value = "FD")]
        FD = 72,

        /// <summary>
        /// Enum FG for "FG"
        /// </summary>
        [EnumMember(Value = "FG")]
        FG = 73,

        /// <summary>
        /// Enum FON for "FON"
        /// </summary>
        [EnumMember(Value = "FON")]
        FON = 74,

        /// <summary>
        /// Enum FOR for "FOR"
        /// </summary>
        [EnumMember(Value = "FOR")]
        FOR = 75,

        /// <summary>
        /// Enum FORT for "FORT"
        /// </summary>
        [EnumMember(Value = "FORT")]
        FORT = 76,

        /// <summary>
        /// Enum FOS for "FOS"
        /// </summary>
        [EnumMember(Value = "FOS")]
        FOS = 77,

        /// <summary>
        /// Enum FRM for "FRM"
        /// </summary>
        [EnumMember(Value = "FRM")]
        FRM = 78,

        /// <summary>
        /// Enum GAL for "GAL"
        /// </summary>
        [EnumMember(Value = "GAL")]
        GAL = 79,

        /// <summary>
        /// Enum GARE for "GARE"
        /// </summary>
        [EnumMember(Value = "GARE")]
        GARE = 80,

        /// <summary>
        /// Enum GBD for "GBD"
        /// </summary>
        [EnumMember(Value = "GBD")]
        GBD = 81,

        /// <summary>
        /// Enum GPL for "GPL"
        /// </summary>
        [EnumMember(Value = "GPL")]
        GPL = 82,

        /// <summary>
        /// Enum GR for "GR"
        /// </summary>
        [EnumMember(Value = "GR")]
        GR = 83,

        /// <summary>
        /// Enum GREV for "GREV"
        /// </summary>
        [EnumMember(Value = "GREV")]
        GREV = 84,

        /// <summary>
        /// Enum HAB for "HAB"
        /// </summary>
        [EnumMember(Value = "HAB")]
        HAB = 85,

        /// <summary>
        /// Enum HAM for "HAM"
        /// </summary>
        [EnumMember(Value = "HAM")]
        HAM = 86,

        /// <summary>
        /// Enum HIP for "HIP"
        /// </summary>
        [EnumMember(Value = "HIP")]
        HIP = 87,

        /// <summary>
        /// Enum HLE for "HLE"
        /// </summary>
        [EnumMember(Value = "HLE")]
        HLE = 88,

        /// <summary>
        /// Enum HLG for "HLG"
        /// </summary>
        [EnumMember(Value = "HLG")]
        HLG = 89,

        /// <summary>
        /// Enum HLM for "HLM"
        /// </summary>
        [EnumMember(Value = "HLM")]
        HLM = 90,

        /// <summary>
        /// Enum HTR for "HTR"
        /// </summary>
        [EnumMember(Value = "HTR")]
        HTR = 91,

        /// <summary>
        /// Enum ILE for "ILE"
        /// </summary>
        [EnumMember(Value = "ILE")]
        ILE = 92,

        /// <summary>
        /// Enum ILOT for "ILOT"
        /// </summary>
        [EnumMember(Value = "ILOT")]
        ILOT = 93,

        /// <summary>
        /// Enum IMM for "IMM"
        /// </summary>
        [EnumMember(Value = "IMM")]
        IMM = 94,

        /// <summary>
        /// Enum IMP for "IMP"
        /// </summary>
        [EnumMember(Value = "IMP")]
        IMP = 95,

        /// <summary>
        /// Enum JARD for "JARD"
        /// </summary>
        [EnumMember(Value = "JARD")]
        JARD = 96,

        /// <summary>
        /// Enum JTE for "JTE"
        /// </summary>
        [EnumMember(Value = "JTE")]
        JTE = 97,

        /// <summary>
        /// Enum LAC for "LAC"
        /// </summary>
        [EnumMember(Value = "LAC")]
        LAC = 98,

        /// <summary>
        /// Enum LD for "LD"
        /// </summary>
        [EnumMember(Value = "LD")]
        LD = 99,

        /// <summary>
        /// Enum LEVE for "LEVE"
        /// </summary>
        [EnumMember(Value = "LEVE")]
        LEVE = 100,

        /// <summary>
        /// Enum LICE for "LICE"
        /// </summary>
        [EnumMember(Value = "LICE")]
        LICE = 101,

        /// <summary>
        /// Enum LIGN for "LIGN"
        /// </summary>
        [EnumMember(Value = "LIGN")]
        LIGN = 102,

        /// <summary>
        /// Enum LOT for "LOT"
        /// </summary>
        [EnumMember(Value = "LOT")]
        LOT = 103,

        /// <summary>
        /// Enum MAIL for "MAIL"
        /// </summary>
        [EnumMember(Value = "MAIL")]
        MAIL = 104,

        /// <summary>
        /// Enum MAIS for "MAIS"
        /// </summary>
        [EnumMember(Value = "MAIS")]
        MAIS = 105,

        /// <summary>
        /// Enum MAR for "MAR"
        /// </summary>
        [EnumMember(Value = "MAR")]
        MAR = 106,

        /// <summary>
        /// Enum MARE for "MARE"
        /// </summary>
        [EnumMember(Value = "MARE")]
        MARE = 107,

        /// <summary>
        /// Enum MAS for "MAS"
        /// </summary>
        [EnumMember(Value = "MAS")]
        MAS = 108,

        /// <summary>
        /// Enum MNE for "MNE"
        /// </summary>
        [EnumMember(Value = "MNE")]
        MNE = 109,

        /// <summary>
        /// Enum MRN for "MRN"
        /// </summary>
        [EnumMember(Value = "MRN")]
        MRN = 110,

        /// <summary>
        /// Enum MTE for "MTE"
        /// </summary>
        [EnumMember(Value = "MTE")]
        MTE = 111,

        /// <summary>
        /// Enum NTE for "NTE"
        /// </summary>
        [EnumMember(Value = "NTE")]
        NTE = 112,

        /// <summary>
        /// Enum PAE for "PAE"
        /// </summary>
        [EnumMember(Value = "PAE")]
        PAE = 113,

        /// <summary>
        /// Enum PARC for "PARC"
        /// </summary>
        [EnumMember(Value = "PARC")]
        PARC = 114,

        /// <summary>
        /// Enum PAS for "PAS"
        /// </summary>
        [EnumMember(Value = "PAS")]
        PAS = 115,

        /// <summary>
        /// Enum PCH for "PCH"
        /// </summary>
        [EnumMember(Value = "PCH")]
        PCH = 116,

        /// <summary>
        /// Enum PCHE for "PCHE"
        /// </summary>
        [EnumMember(Value = "PCHE")]
        PCHE = 117,

        /// <summary>
        /// Enum PHAR for "PHAR"
        /// </summary>
        [EnumMember(Value = "PHAR")]
        PHAR = 118,

        /// <summary>
        /// Enum PIST for "PIST"
        /// </summary>
        [EnumMember(Value = "PIST")]
        PIST = 119,

        /// <summary>
        /// Enum PKG for "PKG"
        /// </summary>
        [EnumMember(Value = "PKG")]
        PKG = 120,

        /// <summary>
        /// Enum PL for "PL"
        /// </summary>
        [EnumMember(Value = "PL")]
        PL = 121,

        /// <summary>
        /// Enum PLA for "PLA"
        /// </summary>
        [EnumMember(Value = "PLA")]
        PLA = 122,

        /// <summary>
        /// Enum PLAG for "PLAG"
        /// </summary>
        [EnumMember(Value = "PLAG")]
        PLAG = 123,

        /// <summary>
        /// Enum PLAN for "PLAN"
        /// </summary>
        [EnumMember(Value = "PLAN")]
        PLAN = 124,

        /// <summary>
        /// Enum PLCI for "PLCI"
        /// </summary>
        [EnumMember(Value = "PLCI")]
        PLCI = 125,

        /// <summary>
        /// Enum PLE for "PLE"
        /// </summary>
        [EnumMember(Value = "PLE")]
        PLE = 126,

        /// <summary>
        /// Enum PLN for "PLN"
        /// </summary>
        [EnumMember(Value = "PLN")]
        PLN = 127,

        /// <summary>
        /// Enum PLT for "PLT"
        /// </summary>
        [EnumMember(Value = "PLT")]
        PLT = 128,

        /// <summary>
        /// Enum PNT for "PNT"
        /// </summary>
        [EnumMember(Value = "PNT")]
        PNT = 129,

        /// <summary>
        /// Enum PONT for "PONT"
        /// </summary>
        [EnumMember(Value = "PONT")]
        PONT = 130,

        /// <summary>
        /// Enum PORT for "PORT"
        /// </summary>
        [EnumMember(Value = "PORT")]
        PORT = 131,

        /// <summary>
        /// Enum POST for "POST"
        /// </summary>
        [EnumMember(Value = "POST")]
        POST = 132,

        /// <summary>
        /// Enum POT for "POT"
        /// </summary>
        [EnumMember(Value = "POT")]
        POT = 133,

        /// <summary>
        /// Enum PROM for "PROM"
        /// </summary>
        [EnumMember(Value = "PROM")]
        PROM = 134,

        /// <summary>
        /// Enum PRT for "PRT"
        /// </summary>
        [EnumMember(Value = "PRT")]
        PRT = 135,

        /// <summary>
        /// Enum PRV for "PRV"
        /// </summary>
        [EnumMember(Value = "PRV")]
        PRV = 136,

        /// <summary>
        /// Enum PTA for "PTA"
        /// </summary>
        [EnumMember(Value = "PTA")]
        PTA = 137,

        /// <summary>
        /// Enum PTE for "PTE"
        /// </summary>
        [EnumMember(Value = "PTE")]
        PTE = 138,

        /// <summary>
        /// Enum PTR for "PTR"
        /// </summary>
        [EnumMember(Value = "PTR")]
        PTR = 139,

        /// <summary>
        /// Enum PTTE for "PTTE"
        /// </summary>
        [EnumMember(Value = "PTTE")]
        PTTE = 140,

        /// <summary>
        /// Enum QUA for "QUA"
        /// </summary>
        [EnumMember(Value = "QUA")]
        QUA = 141,

        /// <summary>
        /// Enum QUAI for "QUAI"
        /// </summary>
        [EnumMember(Value = "QUAI")]
        QUAI = 142,

        /// <summary>
        /// Enum RAC for "RAC"
        /// </summary>
        [EnumMember(Value = "RAC")]
        RAC = 143,

        /// <summary>
        /// Enum REM for "REM"
        /// </summary>
        [EnumMember(Value = "REM")]
        REM = 144,

        /// <summary>
        /// Enum RES for "RES"
        /// </summary>
        [EnumMember(Value = "RES")]
        RES = 145,

        /// <summary>
        /// Enum RIVE for "RIVE"
        /// </summary>
        [EnumMember(Value = "RIVE")]
        RIVE = 146,

        /// <summary>
        /// Enum RLE for "RLE"
        /// </summary>
        [EnumMember(Value = "RLE")]
        RLE = 147,

        /// <summary>
        /// Enum ROC for "ROC"
        /// </summary>
        [EnumMember(Value = "ROC")]
        ROC = 148,

        /// <summary>
        /// Enum RPE for "RPE"
        /// </summary>
        [EnumMember(Value = "RPE")]
        RPE = 149,

        /// <summary>
        /// Enum RPT for "RPT"
        /// </summary>
        [EnumMember(Value = "RPT")]
        RPT = 150,

        /// <summary>
        /// Enum RTD for "RTD"
        /// </summary>
        [EnumMember(Value = "RTD")]
        RTD = 151,

        /// <summary>
        /// Enum RTE for "RTE"
        /// </summary>
        [EnumMember(Value = "RTE")]
        RTE = 152,

        /// <summary>
        /// Enum RUE for "RUE"
        /// </summary>
        [EnumMember(Value = "RUE")]
        RUE = 153,

        /// <summary>
        /// Enum RUET for "RUET"
        /// </summary>
        [EnumMember(Value = "RUET")]
        RUET = 154,

        /// <summary>
        /// Enum RUIS for "RUIS"
        /// </summary>
        [EnumMember(Value = "RUIS")]
        RUIS = 155,

        /// <summary>
        /// Enum RULT for "RULT"
        /// </summary>
        [EnumMember(Value = "RULT")]
        RULT = 156,

        /// <summary>
        /// Enum RVE for "RVE"
        /// </summary>
        [EnumMember(Value = "RVE")]
        RVE = 157,

        /// <summary>
        /// Enum SAS for "SAS"
        /// </summary>
        [EnumMember(Value = "SAS")]
        SAS = 158,

        /// <summary>
        /// Enum SEN for "SEN"
        /// </summary>
        [EnumMember(Value = "SEN")]
        SEN = 159,

        /// <summary>
        /// Enum SQ for "SQ"
        /// </summary>
        [EnumMember(Value = "SQ")]
        SQ = 160,

        /// <summary>
        /// Enum STDE for "STDE"
        /// </summary>
        [EnumMember(Value = "STDE")]
        STDE = 161,

        /// <summary>
        /// Enum TER for "TER"
        /// </summary>
        [EnumMember(Value = "TER")]
        TER = 162,

        /// <summary>
        /// Enum TOUR for "TOUR"
        /// </summary>
        [EnumMember(Value = "TOUR")]
        TOUR = 163,

        /// <summary>
        /// Enum TPL for "TPL"
        /// </summary>
        [EnumMember(Value = "TPL")]
        TPL = 164,

        /// <summary>
        /// Enum TRA for "TRA"
        /// </summary>
        [EnumMember(Value = "TRA")]
        TRA = 165,

        /// <summary>
        /// Enum TRAB for "TRAB"
        /// </summary>
        [EnumMember(Value = "TRAB")]
        TRAB = 166,

        /// <summary>
        /// Enum TRN for "TRN"
        /// </summary>
        [EnumMember(Value = "TRN")]
        TRN = 167,

        /// <summary>
        /// Enum TRT for "TRT"
        /// </summary>
        [EnumMember(Value = "TRT")]
        TRT = 168,

        /// <summary>
        /// Enum TSSE for "TSSE"
        /// </summary>
        [EnumMember(Value = "TSSE")]
        TSSE = 169,

        /// <summary>
        /// Enum TUN for "TUN"
        /// </summary>
        [EnumMember(Value = "TUN")]
        TUN = 170,

        /// <summary>
        /// Enum VAL for "VAL"
        /// </summary>
        [EnumMember(Value = "VAL")]
        VAL = 171,

        /// <summary>
        /// Enum VALL for "VALL"
        /// </summary>
        [EnumMember(Value = "VALL")]
        VALL = 172,

        /// <summary>
        /// Enum VC for "VC"
        /// </summary>
        [EnumMember(Value = "VC")]
        VC = 173,

        /// <summary>
        /// Enum VCHE for "VCHE"
        /// </summary>
        [EnumMember(Value = "VCHE")]
        VCHE = 174,

        /// <summary>
        /// Enum VEN for "VEN"
        /// </summary>
        [EnumMember(Value = "VEN")]
        VEN = 175,

        /// <summary>
        /// Enum VIA for "VIA"
        /// </summary>
        [EnumMember(Value = "VIA")]
        VIA = 176,

        /// <summary>
        /// Enum VIAD for "VIAD"
        /// </summary>
        [EnumMember(Value = "VIAD")]
        VIAD = 177,

        /// <summary>
        /// Enum VIL for "VIL"
        /// </summary>
        [EnumMember(Value = "VIL")]
        VIL = 178,

        /// <summary>
        /// Enum VGE for "VGE"
        /// </summary>
        [EnumMember(Value = "VGE")]
        VGE = 179,

        /// <summary>
        /// Enum VLA for "VLA"
        /// </summary>
        [EnumMember(Value = "VLA")]
        VLA = 180,

        /// <summary>
        /// Enum VOIE for "VOIE"
        /// </summary>
        [EnumMember(Value = "VOIE")]
        VOIE = 181,

        /// <summary>
        /// Enum VOIR for "VOIR"
        /// </summary>
        [EnumMember(Value = "VOIR")]
        VOIR = 182,

        /// <summary>
        /// Enum VOUT for "VOUT"
        /// </summary>
        [EnumMember(Value = "VOUT")]
        VOUT = 183,

        /// <summary>
        /// Enum VOY for "VOY"
        /// </summary>
        [EnumMember(Value = "VOY")]
        VOY = 184,

        /// <summary>
        /// Enum VTE for "VTE"
        /// </summary>
        [EnumMember(Value = "VTE")]
        VTE = 185,

        /// <summary>
        /// Enum ZA for "ZA"
        /// </summary>
        [EnumMember(Value = "ZA")]
        ZA = 186,

        /// <summary>
        /// Enum ZAC for "ZAC"
        /// </summary>
        [EnumMember(Value = "ZAC")]
        ZAC = 187,

        /// <summary>
        /// Enum ZAD for "ZAD"
        /// </summary>
        [EnumMember(Value = "ZAD")]
        ZAD = 188,

        /// <summary>
        /// Enum ZI for "ZI"
        /// </summary>
        [EnumMember(Value = "ZI")]
        ZI = 189,

        /// <summary>
        /// Enum ZONE for "ZONE"
        /// </summary>
        [EnumMember(Value = "ZONE")]
        ZONE = 190,

        /// <summary>
        /// Enum ZUP for "ZUP"
        /// </summary>
        [EnumMember(Value = "ZUP")]
        ZUP = 191,

        /// <summary>
        /// Enum AEP for "AEP"
        /// </summary>
        [EnumMember(Value = "AEP")]
        AEP = 192,

        /// <summary>
        /// Enum BAT for "BAT"
        /// </summary>
        [EnumMember(Value = "BAT")]
        BAT = 193,

        /// <summary>
        /// Enum BOIS for "BOIS"
        /// </summary>
        [EnumMember(Value = "BOIS")]
        BOIS = 194,

        /// <summary>
        /// Enum BOUC for "BOUC"
        /// </summary>
        [EnumMember(Value = "BOUC")]
        BOUC = 195,

        /// <summary>
        /// Enum CA for "CA"
        /// </summary>
        [EnumMember(Value = "CA")]
        CA = 196,

        /// <summary>
        /// Enum CERC for "CERC"
        /// </summary>
        [EnumMember(Value = "CERC")]
        CERC = 197,

        /// <summary>
        /// Enum CLO for "CLO"
        /// </summary>
        [EnumMember(Value = "CLO")]
        CLO = 198,

        /// <summary>
        /// Enum COMM for "COMM"
        /// </summary>
        [EnumMember(Value = "COMM")]
        COMM = 199,

        /// <summary>
        /// Enum COTT for "COTT"
        /// </summary>
        [EnumMember(Value = "COTT")]
        COTT = 200,

        /// <summary>
        /// Enum GAV for "GAV"
        /// </summary>
        [EnumMember(Value = "GAV")]
        GAV = 201,

        /// <summary>
        /// Enum GPE for "GPE"
        /// </summary>
        [EnumMember(Value = "GPE")]
        GPE = 202,

        /// <summary>
        /// Enum MLN for "MLN"
        /// </summary>
        [EnumMember(Value = "MLN")]
        MLN = 203,

        /// <summary>
        /// Enum PAL for "PAL"
        /// </summary>
        [EnumMember(Value = "PAL")]
        PAL = 204,

        /// <summary>
        /// Enum PAV for "PAV"
        /// </summary>
        [EnumMember(Value = "PAV")]
        PAV = 205,

        /// <summary>
        /// Enum PRA for "PRA"
        /// </summary>
        [EnumMember(Value = "PRA")]
        PRA = 206,

        /// <summary>
        /// Enum PRE for "PRE"
        /// </summary>
        [EnumMember(Value = "PRE")]
        PRE = 207,

        /// <summary>
        /// Enum PVE for "PVE"
        /// </summary>
        [EnumMember(Value = "PVE")]
        PVE = 208,

        /// <summary>
        /// Enum RD for "RD"
        /// </summary>
        [EnumMember(Value = "RD")]
        RD = 209,

        /// <summary>
        /// Enum RN for "RN"
        /// </summary>
        [EnumMember(Value = "RN")]
        RN = 210,

        /// <summary>
        /// Enum SENT for "SENT"
        /// </summary>
        [EnumMember(Value = "SENT")]
        SENT = 211,

        /// <summary>
        /// Enum GD for "GD"
        /// </summary>
        [EnumMember(Value = "GD")]
        GD = 212,

        /// <summary>
        /// Enum STA for "STA"
        /// </summary>
        [EnumMember(Value = "STA")]
        STA = 213,

        /// <summary>
        /// Enum HT for "HT"
        /// </summary>
        [EnumMember(Value = "HT")]
        HT = 214,

        /// <summary>
        /// Enum PT for "PT"
        /// </summary>
        [EnumMember(Value = "PT")]
        PT = 215,

        /// <summary>
        /// Enum ROND for "ROND"
        /// </summary>
        [EnumMember(Value = "ROND")]
        ROND = 216
    }
}
