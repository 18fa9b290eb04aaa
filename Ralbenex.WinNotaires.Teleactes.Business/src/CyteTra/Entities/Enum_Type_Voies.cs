using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace CyteTra.Entities
{
    [GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://interoperabilite.real.not/FR/V3")]
    [XmlRootAttribute(Namespace="http://interoperabilite.real.not/FR/V3", IsNullable=false)]
    public enum Enum_Type_Voies {
        [XmlEnum("")]
        _,

        ACH,

        AER,

        AERG,

        AGL,

        AIRE,

        ALL,

        ANGL,

        ARC,

        ART,

        AUT,

        AV,

        BASE,

        BD,

        BER,

        BORD,

        BRE,

        BRG,

        BRTL,

        BSN,

        CAE,

        CALL,

        CAMI,

        CAMP,

        CAN,

        CAR,

        CARE,

        CASR,

        CC,

        CCAL,

        CD,

        CF,

        CHA,

        CHE,

        CHEM,

        CHL,

        CHP,

        CHS,

        CHT,

        CHV,

        CITE,

        CIVE,

        CLOS,

        CLR,

        COIN,

        COL,

        COR,

        CORO,

        COTE,

        COUR,

        CPG,

        CR,

        CRS,

        CRX,

        CTR,

        CTRE,

        DARS,

        DEVI,

        DIG,

        DOM,

        DRA,

        DSC,

        ECA,

        ECL,

        EMBR,

        EMP,

        ENC,

        ENV,

        ESC,

        ESP,

        ESPA,

        ETNG,

        FD,

        FG,

        FON,

        FOR,

        FORT,

        FOS,

        FRM,

        GAL,

        GARE,

        GBD,

        GPL,

        GR,

        GREV,

        HAB,

        HAM,

        HIP,

        HLE,

        HLG,

        HLM,

        HTR,

        ILE,

        ILOT,

        IMM,

        IMP,

        JARD,

        JTE,

        LAC,

        LD,

        LEVE,

        LICE,

        LIGN,

        LOT,

        MAIL,

        MAIS,

        MAR,

        MARE,

        MAS,

        MNE,

        MRN,

        MTE,

        NTE,

        PAE,

        PARC,

        PAS,

        PCH,

        PCHE,

        PHAR,

        PIST,

        PKG,

        PL,

        PLA,

        PLAG,

        PLAN,

        PLCI,

        PLE,

        PLN,

        PLT,

        PNT,

        PONT,

        PORT,

        POST,

        POT,

        PROM,

        PRT,

        PRV,

        PTA,

        PTE,

        PTR,

        PTTE,

        QUA,

        QUAI,

        RAC,

        REM,

        RES,

        RIVE,

        RLE,

        ROC,

        RPE,

        RPT,

        RTD,

        RTE,

        RUE,

        RUET,

        RUIS,

        RULT,

        RVE,

        SAS,

        SEN,

        SQ,

        STDE,

        TER,

        TOUR,

        TPL,

        TRA,

        TRAB,

        TRN,

        TRT,

        TSSE,

        TUN,

        VAL,

        VALL,

        VC,

        VCHE,

        VEN,

        VIA,

        VIAD,

        VIL,

        VGE,

        VLA,

        VOIE,

        VOIR,

        VOUT,

        VOY,

        VTE,

        ZA,

        ZAC,

        ZAD,

        ZI,

        ZONE,

        ZUP,

        AEP,

        BAT,

        BOIS,

        BOUC,

        CA,

        CERC,

        CLO,

        COMM,

        COTT,

        GAV,

        GPE,

        MLN,

        PAL,

        PAV,

        PRA,

        PRE,

        PVE,

        RD,

        RN,

        SENT,

        GD,

        STA,

        HT,

        PT,

        ROND,
    }

    [GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(TypeName="Enum_Type_Voies", Namespace="http://teleactes.real.not/v2009")]
    [XmlRootAttribute("Enum_Type_Voies", Namespace = "http://teleactes.real.not/v2009", IsNullable=false)]
    public enum Enum_Type_Voies1 {
        [XmlEnum("")]
        _,

        ACH,

        AER,

        AERG,

        AGL,

        AIRE,

        ALL,

        ANGL,

        ARC,

        ART,

        AUT,

        AV,

        BASE,

        BD,

        BER,

        BORD,

        BRE,

        BRG,

        BRTL,

        BSN,

        CAE,

        CALL,

        CAMI,

        CAMP,

        CAN,

        CAR,

        CARE,

        CASR,

        CC,

        CCAL,

        CD,

        CF,

        CHA,

        CHE,

        CHEM,

        CHL,

        CHP,

        CHS,

        CHT,

        CHV,

        CITE,

        CIVE,

        CLOS,

        CLR,

        COIN,

        COL,

        COR,

        CORO,

        COTE,

        COUR,

        CPG,

        CR,

        CRS,

        CRX,

        CTR,

        CTRE,

        DARS,

        DEVI,

        DIG,

        DOM,

        DRA,

        DSC,

        ECA,

        ECL,

        EMBR,

        EMP,

        ENC,

        ENV,

        ESC,

        ESP,

        ESPA,

        ETNG,

        FD,

        FG,

        FON,

        FOR,

        FORT,

        FOS,

        FRM,

        GAL,

        GARE,

        GBD,

        GPL,

        GR,

        GREV,

        HAB,

        HAM,

        HIP,

        HLE,

        HLG,

        HLM,

        HTR,

        ILE,

        ILOT,

        IMM,

        IMP,

        JARD,

        JTE,

        LAC,

        LD,

        LEVE,

        LICE,

        LIGN,

        LOT,

        MAIL,

        MAIS,

        MAR,

        MARE,

        MAS,

        MNE,

        MRN,

        MTE,

        NTE,

        PAE,

        PARC,

        PAS,

        PCH,

        PCHE,

        PHAR,

        PIST,

        PKG,

        PL,

        PLA,

        PLAG,

        PLAN,

        PLCI,

        PLE,

        PLN,

        PLT,

        PNT,

        PONT,

        PORT,

        POST,

        POT,

        PROM,

        PRT,

        PRV,

        PTA,

        PTE,

        PTR,

        PTTE,

        QUA,

        QUAI,

        RAC,

        REM,

        RES,

        RIVE,

        RLE,

        ROC,

        RPE,

        RPT,

        RTD,

        RTE,

        RUE,

        RUET,

        RUIS,

        RULT,

        RVE,

        SAS,

        SEN,

        SQ,

        STDE,

        TER,

        TOUR,

        TPL,

        TRA,

        TRAB,

        TRN,

        TRT,

        TSSE,

        TUN,

        VAL,

        VALL,

        VC,

        VCHE,

        VEN,

        VIA,

        VIAD,

        VIL,

        VGE,

        VLA,

        VOIE,

        VOIR,

        VOUT,

        VOY,

        VTE,

        ZA,

        ZAC,

        ZAD,

        ZI,

        ZONE,

        ZUP,

        AEP,

        BAT,

        BOIS,

        BOUC,

        CA,

        CERC,

        CLO,

        COMM,

        COTT,

        GAV,

        GPE,

        MLN,

        PAL,

        PAV,

        PRA,

        PRE,

        PVE,

        RD,

        RN,

        SENT,

        GD,

        STA,

        HT,

        PT,

        ROND,
    }
}
