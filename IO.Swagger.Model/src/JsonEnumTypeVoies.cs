using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Enum vocabulaire PredefinedTypeVoies.  Note: ces énumérations ne sont plus utilisées, et nos API n'attendent plus à utiliser ces codes à la place des libélles.  Les codes n'auront plus d'incidences.  Elles sont conservées juste pour éviter d'avoir à réécrire certaines classes qui en dépendent.
    /// </summary>
    /// <value>Enum vocabulaire PredefinedTypeVoies.  Note: ces énumérations ne sont plus utilisées, et nos API n'attendent plus à utiliser ces codes à la place des libélles.  Les codes n'auront plus d'incidences.  Elles sont conservées juste pour éviter d'avoir à réécrire certaines classes qui en dépendent.</value>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonEnumTypeVoies
    {
        /// <summary>
        /// Enum ACH for value: ACH
        /// </summary>
        [EnumMember(Value = "ACH")]
        ACH = 1,
        /// <summary>
        /// Enum AER for value: AER
        /// </summary>
        [EnumMember(Value = "AER")]
        AER = 2,
        /// <summary>
        /// Enum AERG for value: AERG
        /// </summary>
        [EnumMember(Value = "AERG")]
        AERG = 3,
        /// <summary>
        /// Enum AGL for value: AGL
        /// </summary>
        [EnumMember(Value = "AGL")]
        AGL = 4,
        /// <summary>
        /// Enum AIRE for value: AIRE
        /// </summary>
        [EnumMember(Value = "AIRE")]
        AIRE = 5,
        /// <summary>
        /// Enum ALL for value: ALL
        /// </summary>
        [EnumMember(Value = "ALL")]
        ALL = 6,
        /// <summary>
        /// Enum ANGL for value: ANGL
        /// </summary>
        [EnumMember(Value = "ANGL")]
        ANGL = 7,
        /// <summary>
        /// Enum ARC for value: ARC
        /// </summary>
        [EnumMember(Value = "ARC")]
        ARC = 8,
        /// <summary>
        /// Enum ART for value: ART
        /// </summary>
        [EnumMember(Value = "ART")]
        ART = 9,
        /// <summary>
        /// Enum AUT for value: AUT
        /// </summary>
        [EnumMember(Value = "AUT")]
        AUT = 10,
        /// <summary>
        /// Enum AV for value: AV
        /// </summary>
        [EnumMember(Value = "AV")]
        AV = 11,
        /// <summary>
        /// Enum BASE for value: BASE
        /// </summary>
        [EnumMember(Value = "BASE")]
        BASE = 12,
        /// <summary>
        /// Enum BD for value: BD
        /// </summary>
        [EnumMember(Value = "BD")]
        BD = 13,
        /// <summary>
        /// Enum BER for value: BER
        /// </summary>
        [EnumMember(Value = "BER")]
        BER = 14,
        /// <summary>
        /// Enum BORD for value: BORD
        /// </summary>
        [EnumMember(Value = "BORD")]
        BORD = 15,
        /// <summary>
        /// Enum BRE for value: BRE
        /// </summary>
        [EnumMember(Value = "BRE")]
        BRE = 16,
        /// <summary>
        /// Enum BRG for value: BRG
        /// </summary>
        [EnumMember(Value = "BRG")]
        BRG = 17,
        /// <summary>
        /// Enum BRTL for value: BRTL
        /// </summary>
        [EnumMember(Value = "BRTL")]
        BRTL = 18,
        /// <summary>
        /// Enum BSN for value: BSN
        /// </summary>
        [EnumMember(Value = "BSN")]
        BSN = 19,
        /// <summary>
        /// Enum CAE for value: CAE
        /// </summary>
        [EnumMember(Value = "CAE")]
        CAE = 20,
        /// <summary>
        /// Enum CALL for value: CALL
        /// </summary>
        [EnumMember(Value = "CALL")]
        CALL = 21,
        /// <summary>
        /// Enum CAMI for value: CAMI
        /// </summary>
        [EnumMember(Value = "CAMI")]
        CAMI = 22,
        /// <summary>
        /// Enum CAMP for value: CAMP
        /// </summary>
        [EnumMember(Value = "CAMP")]
        CAMP = 23,
        /// <summary>
        /// Enum CAN for value: CAN
        /// </summary>
        [EnumMember(Value = "CAN")]
        CAN = 24,
        /// <summary>
        /// Enum CAR for value: CAR
        /// </summary>
        [EnumMember(Value = "CAR")]
        CAR = 25,
        /// <summary>
        /// Enum CARE for value: CARE
        /// </summary>
        [EnumMember(Value = "CARE")]
        CARE = 26,
        /// <summary>
        /// Enum CASR for value: CASR
        /// </summary>
        [EnumMember(Value = "CASR")]
        CASR = 27,
        /// <summary>
        /// Enum CC for value: CC
        /// </summary>
        [EnumMember(Value = "CC")]
        CC = 28,
        /// <summary>
        /// Enum CCAL for value: CCAL
        /// </summary>
        [EnumMember(Value = "CCAL")]
        CCAL = 29,
        /// <summary>
        /// Enum CD for value: CD
        /// </summary>
        [EnumMember(Value = "CD")]
        CD = 30,
        /// <summary>
        /// Enum CF for value: CF
        /// </summary>
        [EnumMember(Value = "CF")]
        CF = 31,
        /// <summary>
        /// Enum CHA for value: CHA
        /// </summary>
        [EnumMember(Value = "CHA")]
        CHA = 32,
        /// <summary>
        /// Enum CHE for value: CHE
        /// </summary>
        [EnumMember(Value = "CHE")]
        CHE = 33,
        /// <summary>
        /// Enum CHEM for value: CHEM
        /// </summary>
        [EnumMember(Value = "CHEM")]
        CHEM = 34,
        /// <summary>
        /// Enum CHL for value: CHL
        /// </summary>
        [EnumMember(Value = "CHL")]
        CHL = 35,
        /// <summary>
        /// Enum CHP for value: CHP
        /// </summary>
        [EnumMember(Value = "CHP")]
        CHP = 36,
        /// <summary>
        /// Enum CHS for value: CHS
        /// </summary>
        [EnumMember(Value = "CHS")]
        CHS = 37,
        /// <summary>
        /// Enum CHT for value: CHT
        /// </summary>
        [EnumMember(Value = "CHT")]
        CHT = 38,
        /// <summary>
        /// Enum CHV for value: CHV
        /// </summary>
        [EnumMember(Value = "CHV")]
        CHV = 39,
        /// <summary>
        /// Enum CITE for value: CITE
        /// </summary>
        [EnumMember(Value = "CITE")]
        CITE = 40,
        /// <summary>
        /// Enum CIVE for value: CIVE
        /// </summary>
        [EnumMember(Value = "CIVE")]
        CIVE = 41,
        /// <summary>
        /// Enum CLOS for value: CLOS
        /// </summary>
        [EnumMember(Value = "CLOS")]
        CLOS = 42,
        /// <summary>
        /// Enum CLR for value: CLR
        /// </summary>
        [EnumMember(Value = "CLR")]
        CLR = 43,
        /// <summary>
        /// Enum COIN for value: COIN
        /// </summary>
        [EnumMember(Value = "COIN")]
        COIN = 44,
        /// <summary>
        /// Enum COL for value: COL
        /// </summary>
        [EnumMember(Value = "COL")]
        COL = 45,
        /// <summary>
        /// Enum COR for value: COR
        /// </summary>
        [EnumMember(Value = "COR")]
        COR = 46,
        /// <summary>
        /// Enum CORO for value: CORO
        /// </summary>
        [EnumMember(Value = "CORO")]
        CORO = 47,
        /// <summary>
        /// Enum COTE for value: COTE
        /// </summary>
        [EnumMember(Value = "COTE")]
        COTE = 48,
        /// <summary>
        /// Enum COUR for value: COUR
        /// </summary>
        [EnumMember(Value = "COUR")]
        COUR = 49,
        /// <summary>
        /// Enum CPG for value: CPG
        /// </summary>
        [EnumMember(Value = "CPG")]
        CPG = 50,
        /// <summary>
        /// Enum CR for value: CR
        /// </summary>
        [EnumMember(Value = "CR")]
        CR = 51,
        /// <summary>
        /// Enum CRS for value: CRS
        /// </summary>
        [EnumMember(Value = "CRS")]
        CRS = 52,
        /// <summary>
        /// Enum CRX for value: CRX
        /// </summary>
        [EnumMember(Value = "CRX")]
        CRX = 53,
        /// <summary>
        /// Enum CTR for value: CTR
        /// </summary>
        [EnumMember(Value = "CTR")]
        CTR = 54,
        /// <summary>
        /// Enum CTRE for value: CTRE
        /// </summary>
        [EnumMember(Value = "CTRE")]
        CTRE = 55,
        /// <summary>
        /// Enum DARS for value: DARS
        /// </summary>
        [EnumMember(Value = "DARS")]
        DARS = 56,
        /// <summary>
        /// Enum DEVI for value: DEVI
        /// </summary>
        [EnumMember(Value = "DEVI")]
        DEVI = 57,
        /// <summary>
        /// Enum DIG for value: DIG
        /// </summary>
        [EnumMember(Value = "DIG")]
        DIG = 58,
        /// <summary>
        /// Enum DOM for value: DOM
        /// </summary>
        [EnumMember(Value = "DOM")]
        DOM = 59,
        /// <summary>
        /// Enum DRA for value: DRA
        /// </summary>
        [EnumMember(Value = "DRA")]
        DRA = 60,
        /// <summary>
        /// Enum DSC for value: DSC
        /// </summary>
        [EnumMember(Value = "DSC")]
        DSC = 61,
        /// <summary>
        /// Enum ECA for value: ECA
        /// </summary>
        [EnumMember(Value = "ECA")]
        ECA = 62,
        /// <summary>
        /// Enum ECL for value: ECL
        /// </summary>
        [EnumMember(Value = "ECL")]
        ECL = 63,
        /// <summary>
        /// Enum EMBR for value: EMBR
        /// </summary>
        [EnumMember(Value = "EMBR")]
        EMBR = 64,
        /// <summary>
        /// Enum EMP for value: EMP
        /// </summary>
        [EnumMember(Value = "EMP")]
        EMP = 65,
        /// <summary>
        /// Enum ENC for value: ENC
        /// </summary>
        [EnumMember(Value = "ENC")]
        ENC = 66,
        /// <summary>
        /// Enum ENV for value: ENV
        /// </summary>
        [EnumMember(Value = "ENV")]
        ENV = 67,
        /// <summary>
        /// Enum ESC for value: ESC
        /// </summary>
        [EnumMember(Value = "ESC")]
        ESC = 68,
        /// <summary>
        /// Enum ESP for value: ESP
        /// </summary>
        [EnumMember(Value = "ESP")]
        ESP = 69,
        /// <summary>
        /// Enum ESPA for value: ESPA
        /// </summary>
        [EnumMember(Value = "ESPA")]
        ESPA = 70,
        /// <summary>
        /// Enum ETNG for value: ETNG
        /// </summary>
        [EnumMember(Value = "ETNG")]
        ETNG = 71,
        /// <summary>
        /// Enum FD for value: FD
        /// </summary>
        [EnumMember(Value = "FD")]
        FD = 72,
        /// <summary>
        /// Enum FG for value: FG
        /// </summary>
        [EnumMember(Value = "FG")]
        FG = 73,
        /// <summary>
        /// Enum FON for value: FON
        /// </summary>
        [EnumMember(Value = "FON")]
        FON = 74,
        /// <summary>
        /// Enum FOR for value: FOR
        /// </summary>
        [EnumMember(Value = "FOR")]
        FOR = 75,
        /// <summary>
        /// Enum FORT for value: FORT
        /// </summary>
        [EnumMember(Value = "FORT")]
        FORT = 76,
        /// <summary>
        /// Enum FOS for value: FOS
        /// </summary>
        [EnumMember(Value = "FOS")]
        FOS = 77,
        /// <summary>
        /// Enum FRM for value: FRM
        /// </summary>
        [EnumMember(Value = "FRM")]
        FRM = 78,
        /// <summary>
        /// Enum GAL for value: GAL
        /// </summary>
        [EnumMember(Value = "GAL")]
        GAL = 79,
        /// <summary>
        /// Enum GARE for value: GARE
        /// </summary>
        [EnumMember(Value = "GARE")]
        GARE = 80,
        /// <summary>
        /// Enum GBD for value: GBD
        /// </summary>
        [EnumMember(Value = "GBD")]
        GBD = 81,
        /// <summary>
        /// Enum GPL for value: GPL
        /// </summary>
        [EnumMember(Value = "GPL")]
        GPL = 82,
        /// <summary>
        /// Enum GR for value: GR
        /// </summary>
        [EnumMember(Value = "GR")]
        GR = 83,
        /// <summary>
        /// Enum GREV for value: GREV
        /// </summary>
        [EnumMember(Value = "GREV")]
        GREV = 84,
        /// <summary>
        /// Enum HAB for value: HAB
        /// </summary>
        [EnumMember(Value = "HAB")]
        HAB = 85,
        /// <summary>
        /// Enum HAM for value: HAM
        /// </summary>
        [EnumMember(Value = "HAM")]
        HAM = 86,
        /// <summary>
        /// Enum HIP for value: HIP
        /// </summary>
        [EnumMember(Value = "HIP")]
        HIP = 87,
        /// <summary>
        /// Enum HLE for value: HLE
        /// </summary>
        [EnumMember(Value = "HLE")]
        HLE = 88,
        /// <summary>
        /// Enum HLG for value: HLG
        /// </summary>
        [EnumMember(Value = "HLG")]
        HLG = 89,
        /// <summary>
        /// Enum HLM for value: HLM
        /// </summary>
        [EnumMember(Value = "HLM")]
        HLM = 90,
        /// <summary>
        /// Enum HTR for value: HTR
        /// </summary>
        [EnumMember(Value = "HTR")]
        HTR = 91,
        /// <summary>
        /// Enum ILE for value: ILE
        /// </summary>
        [EnumMember(Value = "ILE")]
        ILE = 92,
        /// <summary>
        /// Enum ILOT for value: ILOT
        /// </summary>
        [EnumMember(Value = "ILOT")]
        ILOT = 93,
        /// <summary>
        /// Enum IMM for value: IMM
        /// </summary>
        [EnumMember(Value = "IMM")]
        IMM = 94,
        /// <summary>
        /// Enum IMP for value: IMP
        /// </summary>
        [EnumMember(Value = "IMP")]
        IMP = 95,
        /// <summary>
        /// Enum JARD for value: JARD
        /// </summary>
        [EnumMember(Value = "JARD")]
        JARD = 96,
        /// <summary>
        /// Enum JTE for value: JTE
        /// </summary>
        [EnumMember(Value = "JTE")]
        JTE = 97,
        /// <summary>
        /// Enum LAC for value: LAC
        /// </summary>
        [EnumMember(Value = "LAC")]
        LAC = 98,
        /// <summary>
        /// Enum LD for value: LD
        /// </summary>
        [EnumMember(Value = "LD")]
        LD = 99,
        /// <summary>
        /// Enum LEVE for value: LEVE
        /// </summary>
        [EnumMember(Value = "LEVE")]
        LEVE = 100,
        /// <summary>
        /// Enum LICE for value: LICE
        /// </summary>
        [EnumMember(Value = "LICE")]
        LICE = 101,
        /// <summary>
        /// Enum LIGN for value: LIGN
        /// </summary>
        [EnumMember(Value = "LIGN")]
        LIGN = 102,
        /// <summary>
        /// Enum LOT for value: LOT
        /// </summary>
        [EnumMember(Value = "LOT")]
        LOT = 103,
        /// <summary>
        /// Enum MAIL for value: MAIL
        /// </summary>
        [EnumMember(Value = "MAIL")]
        MAIL = 104,
        /// <summary>
        /// Enum MAIS for value: MAIS
        /// </summary>
        [EnumMember(Value = "MAIS")]
        MAIS = 105,
        /// <summary>
        /// Enum MAR for value: MAR
        /// </summary>
        [EnumMember(Value = "MAR")]
        MAR = 106,
        /// <summary>
        /// Enum MARE for value: MARE
        /// </summary>
        [EnumMember(Value = "MARE")]
        MARE = 107,
        /// <summary>
        /// Enum MAS for value: MAS
        /// </summary>
        [EnumMember(Value = "MAS")]
        MAS = 108,
        /// <summary>
        /// Enum MNE for value: MNE
        /// </summary>
        [EnumMember(Value = "MNE")]
        MNE = 109,
        /// <summary>
        /// Enum MRN for value: MRN
        /// </summary>
        [EnumMember(Value = "MRN")]
        MRN = 110,
        /// <summary>
        /// Enum MTE for value: MTE
        /// </summary>
        [EnumMember(Value = "MTE")]
        MTE = 111,
        /// <summary>
        /// Enum NTE for value: NTE
        /// </summary>
        [EnumMember(Value = "NTE")]
        NTE = 112,
        /// <summary>
        /// Enum PAE for value: PAE
        /// </summary>
        [EnumMember(Value = "PAE")]
        PAE = 113,
        /// <summary>
        /// Enum PARC for value: PARC
        /// </summary>
        [EnumMember(Value = "PARC")]
        PARC = 114,
        /// <summary>
        /// Enum PAS for value: PAS
        /// </summary>
        [EnumMember(Value = "PAS")]
        PAS = 115,
        /// <summary>
        /// Enum PCH for value: PCH
        /// </summary>
        [EnumMember(Value = "PCH")]
        PCH = 116,
        /// <summary>
        /// Enum PCHE for value: PCHE
        /// </summary>
        [EnumMember(Value = "PCHE")]
        PCHE = 117,
        /// <summary>
        /// Enum PHAR for value: PHAR
        /// </summary>
        [EnumMember(Value = "PHAR")]
        PHAR = 118,
        /// <summary>
        /// Enum PIST for value: PIST
        /// </summary>
        [EnumMember(Value = "PIST")]
        PIST = 119,
        /// <summary>
        /// Enum PKG for value: PKG
        /// </summary>
        [EnumMember(Value = "PKG")]
        PKG = 120,
        /// <summary>
        /// Enum PL for value: PL
        /// </summary>
        [EnumMember(Value = "PL")]
        PL = 121,
        /// <summary>
        /// Enum PLA for value: PLA
        /// </summary>
        [EnumMember(Value = "PLA")]
        PLA = 122,
        /// <summary>
        /// Enum PLAG for value: PLAG
        /// </summary>
        [EnumMember(Value = "PLAG")]
        PLAG = 123,
        /// <summary>
        /// Enum PLAN for value: PLAN
        /// </summary>
        [EnumMember(Value = "PLAN")]
        PLAN = 124,
        /// <summary>
        /// Enum PLCI for value: PLCI
        /// </summary>
        [EnumMember(Value = "PLCI")]
        PLCI = 125,
        /// <summary>
        /// Enum PLE for value: PLE
        /// </summary>
        [EnumMember(Value = "PLE")]
        PLE = 126,
        /// <summary>
        /// Enum PLN for value: PLN
        /// </summary>
        [EnumMember(Value = "PLN")]
        PLN = 127,
        /// <summary>
        /// Enum PLT for value: PLT
        /// </summary>
        [EnumMember(Value = "PLT")]
        PLT = 128,
        /// <summary>
        /// Enum PNT for value: PNT
        /// </summary>
        [EnumMember(Value = "PNT")]
        PNT = 129,
        /// <summary>
        /// Enum PONT for value: PONT
        /// </summary>
        [EnumMember(Value = "PONT")]
        PONT = 130,
        /// <summary>
        /// Enum PORT for value: PORT
        /// </summary>
        [EnumMember(Value = "PORT")]
        PORT = 131,
        /// <summary>
        /// Enum POST for value: POST
        /// </summary>
        [EnumMember(Value = "POST")]
        POST = 132,
        /// <summary>
        /// Enum POT for value: POT
        /// </summary>
        [EnumMember(Value = "POT")]
        POT = 133,
        /// <summary>
        /// Enum PROM for value: PROM
        /// </summary>
        [EnumMember(Value = "PROM")]
        PROM = 134,
        /// <summary>
        /// Enum PRT for value: PRT
        /// </summary>
        [EnumMember(Value = "PRT")]
        PRT = 135,
        /// <summary>
        /// Enum PRV for value: PRV
        /// </summary>
        [EnumMember(Value = "PRV")]
        PRV = 136,
        /// <summary>
        /// Enum PTA for value: PTA
        /// </summary>
        [EnumMember(Value = "PTA")]
        PTA = 137,
        /// <summary>
        /// Enum PTE for value: PTE
        /// </summary>
        [EnumMember(Value = "PTE")]
        PTE = 138,
        /// <summary>
        /// Enum PTR for value: PTR
        /// </summary>
        [EnumMember(Value = "PTR")]
        PTR = 139,
        /// <summary>
        /// Enum PTTE for value: PTTE
        /// </summary>
        [EnumMember(Value = "PTTE")]
        PTTE = 140,
        /// <summary>
        /// Enum QUA for value: QUA
        /// </summary>
        [EnumMember(Value = "QUA")]
        QUA = 141,
        /// <summary>
        /// Enum QUAI for value: QUAI
        /// </summary>
        [EnumMember(Value = "QUAI")]
        QUAI = 142,
        /// <summary>
        /// Enum RAC for value: RAC
        /// </summary>
        [EnumMember(Value = "RAC")]
        RAC = 143,
        /// <summary>
        /// Enum REM for value: REM
        /// </summary>
        [EnumMember(Value = "REM")]
        REM = 144,
        /// <summary>
        /// Enum RES for value: RES
        /// </summary>
        [EnumMember(Value = "RES")]
        RES = 145,
        /// <summary>
        /// Enum RIVE for value: RIVE
        /// </summary>
        [EnumMember(Value = "RIVE")]
        RIVE = 146,
        /// <summary>
        /// Enum RLE for value: RLE
        /// </summary>
        [EnumMember(Value = "RLE")]
        RLE = 147,
        /// <summary>
        /// Enum ROC for value: ROC
        /// </summary>
        [EnumMember(Value = "ROC")]
        ROC = 148,
        /// <summary>
        /// Enum RPE for value: RPE
        /// </summary>
        [EnumMember(Value = "RPE")]
        RPE = 149,
        /// <summary>
        /// Enum RPT for value: RPT
        /// </summary>
        [EnumMember(Value = "RPT")]
        RPT = 150,
        /// <summary>
        /// Enum RTD for value: RTD
        /// </summary>
        [EnumMember(Value = "RTD")]
        RTD = 151,
        /// <summary>
        /// Enum RTE for value: RTE
        /// </summary>
        [EnumMember(Value = "RTE")]
        RTE = 152,
        /// <summary>
        /// Enum RUE for value: RUE
        /// </summary>
        [EnumMember(Value = "RUE")]
        RUE = 153,
        /// <summary>
        /// Enum RUET for value: RUET
        /// </summary>
        [EnumMember(Value = "RUET")]
        RUET = 154,
        /// <summary>
        /// Enum RUIS for value: RUIS
        /// </summary>
        [EnumMember(Value = "RUIS")]
        RUIS = 155,
        /// <summary>
        /// Enum RULT for value: RULT
        /// </summary>
        [EnumMember(Value = "RULT")]
        RULT = 156,
        /// <summary>
        /// Enum RVE for value: RVE
        /// </summary>
        [EnumMember(Value = "RVE")]
        RVE = 157,
        /// <summary>
        /// Enum SAS for value: SAS
        /// </summary>
        [EnumMember(Value = "SAS")]
        SAS = 158,
        /// <summary>
        /// Enum SEN for value: SEN
        /// </summary>
        [EnumMember(Value = "SEN")]
        SEN = 159,
        /// <summary>
        /// Enum SQ for value: SQ
        /// </summary>
        [EnumMember(Value = "SQ")]
        SQ = 160,
        /// <summary>
        /// Enum STDE for value: STDE
        /// </summary>
        [EnumMember(Value = "STDE")]
        STDE = 161,
        /// <summary>
        /// Enum TER for value: TER
        /// </summary>
        [EnumMember(Value = "TER")]
        TER = 162,
        /// <summary>
        /// Enum TOUR for value: TOUR
        /// </summary>
        [EnumMember(Value = "TOUR")]
        TOUR = 163,
        /// <summary>
        /// Enum TPL for value: TPL
        /// </summary>
        [EnumMember(Value = "TPL")]
        TPL = 164,
        /// <summary>
        /// Enum TRA for value: TRA
        /// </summary>
        [EnumMember(Value = "TRA")]
        TRA = 165,
        /// <summary>
        /// Enum TRAB for value: TRAB
        /// </summary>
        [EnumMember(Value = "TRAB")]
        TRAB = 166,
        /// <summary>
        /// Enum TRN for value: TRN
        /// </summary>
        [EnumMember(Value = "TRN")]
        TRN = 167,
        /// <summary>
        /// Enum TRT for value: TRT
        /// </summary>
        [EnumMember(Value = "TRT")]
        TRT = 168,
        /// <summary>
        /// Enum TSSE for value: TSSE
        /// </summary>
        [EnumMember(Value = "TSSE")]
        TSSE = 169,
        /// <summary>
        /// Enum TUN for value: TUN
        /// </summary>
        [EnumMember(Value = "TUN")]
        TUN = 170,
        /// <summary>
        /// Enum VAL for value: VAL
        /// </summary>
        [EnumMember(Value = "VAL")]
        VAL = 171,
        /// <summary>
        /// Enum VALL for value: VALL
        /// </summary>
        [EnumMember(Value = "VALL")]
        VALL = 172,
        /// <summary>
        /// Enum VC for value: VC
        /// </summary>
        [EnumMember(Value = "VC")]
        VC = 173,
        /// <summary>
        /// Enum VCHE for value: VCHE
        /// </summary>
        [EnumMember(Value = "VCHE")]
        VCHE = 174,
        /// <summary>
        /// Enum VEN for value: VEN
        /// </summary>
        [EnumMember(Value = "VEN")]
        VEN = 175,
        /// <summary>
        /// Enum VIA for value: VIA
        /// </summary>
        [EnumMember(Value = "VIA")]
        VIA = 176,
        /// <summary>
        /// Enum VIAD for value: VIAD
        /// </summary>
        [EnumMember(Value = "VIAD")]
        VIAD = 177,
        /// <summary>
        /// Enum VIL for value: VIL
        /// </summary>
        [EnumMember(Value = "VIL")]
        VIL = 178,
        /// <summary>
        /// Enum VGE for value: VGE
        /// </summary>
        [EnumMember(Value = "VGE")]
        VGE = 179,
        /// <summary>
        /// Enum VLA for value: VLA
        /// </summary>
        [EnumMember(Value = "VLA")]
        VLA = 180,
        /// <summary>
        /// Enum VOIE for value: VOIE
        /// </summary>
        [EnumMember(Value = "VOIE")]
        VOIE = 181,
        /// <summary>
        /// Enum VOIR for value: VOIR
        /// </summary>
        [EnumMember(Value = "VOIR")]
        VOIR = 182,
        /// <summary>
        /// Enum VOUT for value: VOUT
        /// </summary>
        [EnumMember(Value = "VOUT")]
        VOUT = 183,
        /// <summary>
        /// Enum VOY for value: VOY
        /// </summary>
        [EnumMember(Value = "VOY")]
        VOY = 184,
        /// <summary>
        /// Enum VTE for value: VTE
        /// </summary>
        [EnumMember(Value = "VTE")]
        VTE = 185,
        /// <summary>
        /// Enum ZA for value: ZA
        /// </summary>
        [EnumMember(Value = "ZA")]
        ZA = 186,
        /// <summary>
        /// Enum ZAC for value: ZAC
        /// </summary>
        [EnumMember(Value = "ZAC")]
        ZAC = 187,
        /// <summary>
        /// Enum ZAD for value: ZAD
        /// </summary>
        [EnumMember(Value = "ZAD")]
        ZAD = 188,
        /// <summary>
        /// Enum ZI for value: ZI
        /// </summary>
        [EnumMember(Value = "ZI")]
        ZI = 189,
        /// <summary>
        /// Enum ZONE for value: ZONE
        /// </summary>
        [EnumMember(Value = "ZONE")]
        ZONE = 190,
        /// <summary>
        /// Enum ZUP for value: ZUP
        /// </summary>
        [EnumMember(Value = "ZUP")]
        ZUP = 191,
        /// <summary>
        /// Enum AEP for value: AEP
        /// </summary>
        [EnumMember(Value = "AEP")]
        AEP = 192,
        /// <summary>
        /// Enum BAT for value: BAT
        /// </summary>
        [EnumMember(Value = "BAT")]
        BAT = 193,
        /// <summary>
        /// Enum BOIS for value: BOIS
        /// </summary>
        [EnumMember(Value = "BOIS")]
        BOIS = 194,
        /// <summary>
        /// Enum BOUC for value: BOUC
        /// </summary>
        [EnumMember(Value = "BOUC")]
        BOUC = 195,
        /// <summary>
        /// Enum CA for value: CA
        /// </summary>
        [EnumMember(Value = "CA")]
        CA = 196,
        /// <summary>
        /// Enum CERC for value: CERC
        /// </summary>
        [EnumMember(Value = "CERC")]
        CERC = 197,
        /// <summary>
        /// Enum CLO for value: CLO
        /// </summary>
        [EnumMember(Value = "CLO")]
        CLO = 198,
        /// <summary>
        /// Enum COMM for value: COMM
        /// </summary>
        [EnumMember(Value = "COMM")]
        COMM = 199,
        /// <summary>
        /// Enum COTT for value: COTT
        /// </summary>
        [EnumMember(Value = "COTT")]
        COTT = 200,
        /// <summary>
        /// Enum GAV for value: GAV
        /// </summary>
        [EnumMember(Value = "GAV")]
        GAV = 201,
        /// <summary>
        /// Enum GPE for value: GPE
        /// </summary>
        [EnumMember(Value = "GPE")]
        GPE = 202,
        /// <summary>
        /// Enum MLN for value: MLN
        /// </summary>
        [EnumMember(Value = "MLN")]
        MLN = 203,
        /// <summary>
        /// Enum PAL for value: PAL
        /// </summary>
        [EnumMember(Value = "PAL")]
        PAL = 204,
        /// <summary>
        /// Enum PAV for value: PAV
        /// </summary>
        [EnumMember(Value = "PAV")]
        PAV = 205,
        /// <summary>
        /// Enum PRA for value: PRA
        /// </summary>
        [EnumMember(Value = "PRA")]
        PRA = 206,
        /// <summary>
        /// Enum PRE for value: PRE
        /// </summary>
        [EnumMember(Value = "PRE")]
        PRE = 207,
        /// <summary>
        /// Enum PVE for value: PVE
        /// </summary>
        [EnumMember(Value = "PVE")]
        PVE = 208,
        /// <summary>
        /// Enum RD for value: RD
        /// </summary>
        [EnumMember(Value = "RD")]
        RD = 209,
        /// <summary>
        /// Enum RN for value: RN
        /// </summary>
        [EnumMember(Value = "RN")]
        RN = 210,
        /// <summary>
        /// Enum SENT for value: SENT
        /// </summary>
        [EnumMember(Value = "SENT")]
        SENT = 211,
        /// <summary>
        /// Enum GD for value: GD
        /// </summary>
        [EnumMember(Value = "GD")]
        GD = 212,
        /// <summary>
        /// Enum STA for value: STA
        /// </summary>
        [EnumMember(Value = "STA")]
        STA = 213,
        /// <summary>
        /// Enum HT for value: HT
        /// </summary>
        [EnumMember(Value = "HT")]
        HT = 214,
        /// <summary>
        /// Enum PT for value: PT
        /// </summary>
        [EnumMember(Value = "PT")]
        PT = 215,
        /// <summary>
        /// Enum ROND for value: ROND
        /// </summary>
        [EnumMember(Value = "ROND")]
        ROND = 216    }
}
