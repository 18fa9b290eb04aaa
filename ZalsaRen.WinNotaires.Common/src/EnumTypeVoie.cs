/*
 * Lists the street and place kinds an address can carry, with one enum member per kind and two
 * strings attached to each through attributes. The Description string holds readable label text
 * for code that reads that attribute, while XmlSerializer writes and reads the XmlEnum string in
 * place of the member name. Values are implicit, so they start at 0 with the blank member and
 * count up in declaration order, which means position alone fixes each member's integer. For every
 * member except the blank one, the XML name equals the member name, so the XML text and ToString()
 * give the same code. The two attributes change independently: a label edit leaves stored XML
 * readable, but renaming an XmlEnum value breaks reading of data already written with the old
 * text.
 */
namespace ZalsaRen.WinNotaires.Common
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Serializable, together with the implicit integer values, means that any binary or cast-based
    /// storage records the position number, while XML storage records the XmlEnum text. The two
    /// kinds of stored data therefore react differently when members are added, removed or
    /// reordered: XML survives a reorder, but stored integers silently point to other members.
    /// </summary>
    [System.Serializable]
    public enum EnumTypeVoie
    {
        /// <summary>
        /// Blank member with value 0, so it is the default for any field, array slot or new object
        /// of this type that nothing has set. Both its label and its XML text are empty, so an
        /// unset value still serializes without error and an empty XML value reads back as this
        /// member.
        /// </summary>
        [Description("")]
        [XmlEnumAttribute("")]
        _,

        /// <summary>
        /// AEP is value 1 and is the first real kind. The order is not alphabetical (AEP comes
        /// before ACH, and BASE comes after BOUC), and Enum.GetValues returns members in numeric
        /// order, so any list built from it follows this declaration order unless the caller sorts
        /// it.
        /// </summary>
        [Description("Aéroport")]
        [XmlEnumAttribute("AEP")]
        AEP,

        [Description("ANCIEN CHEMIN")]
        [XmlEnumAttribute("ACH")]
        ACH,

        [Description("AERODROME")]
        [XmlEnumAttribute("AER")]
        AER,

        [Description("AEROGARE")]
        [XmlEnumAttribute("AERG")]
        AERG,

        /// <summary>
        /// The label text is used exactly as written, character for character, so code comparing or
        /// displaying labels gets precisely the string inside these quotes.
        /// </summary>
        [Description("AGGLOMERATION ")]
        [XmlEnumAttribute("AGL")]
        AGL,

        [Description("AIRE ")]
        [XmlEnumAttribute("AIRE")]
        AIRE,

        [Description("Allée")]
        [XmlEnumAttribute("ALL")]
        ALL,

        [Description("ANGLE")]
        [XmlEnumAttribute("ANGL")]
        ANGL,

        [Description("ARCADE")]
        [XmlEnumAttribute("ARC")]
        ARC,

        [Description("ANCIENNE ROUTE")]
        [XmlEnumAttribute("ART")]
        ART,

        [Description("AUTOROUTE")]
        [XmlEnumAttribute("AUT")]
        AUT,

        /// <summary>
        /// Worked value: counting from _ = 0 gives AEP = 1, ACH = 2 and so on up to AV = 12. AV
        /// serializes to XML as "AV" and is labelled "Avenue". Inserting one member anywhere above
        /// this line would make AV equal 13, so an integer 12 stored earlier would then read back
        /// as the member just before it.
        /// </summary>
        [Description("Avenue")]
        [XmlEnumAttribute("AV")]
        AV,

        [Description("Bâtiment")]
        [XmlEnumAttribute("BAT")]
        BAT,

        [Description("Bois")]
        [XmlEnumAttribute("BOIS")]
        BOIS,

        [Description("Boucle")]
        [XmlEnumAttribute("BOUC")]
        BOUC,

        [Description("BASE")]
        [XmlEnumAttribute("BASE")]
        BASE,

        /// <summary>
        /// Labels mix title case ("Boulevard", "Avenue") with upper case ("BERGE", "BASE"), so code
        /// that matches user text against Description values needs a case-insensitive comparison.
        /// XmlSerializer matches the XmlEnum text exactly and case-sensitively, so "bd" in XML is
        /// not read as BD, and an unknown value makes deserialization fail.
        /// </summary>
        [Description("Boulevard")]
        [XmlEnumAttribute("BD")]
        BD,

        [Description("BERGE")]
        [XmlEnumAttribute("BER")]
        BER,

        [Description("BORD")]
        [XmlEnumAttribute("BORD")]
        BORD,

        [Description("BARRIERE")]
        [XmlEnumAttribute("BRE")]
        BRE,

        [Description("BOURG")]
        [XmlEnumAttribute("BRG")]
        BRG,

        [Description("BRETELLE")]
        [XmlEnumAttribute("BRTL")]
        BRTL,

        [Description("BASSIN")]
        [XmlEnumAttribute("BSN")]
        BSN,

        /// <summary>
        /// CA carries the two-letter XML code. Across the whole list the XML codes run from two to
        /// four uppercase letters, apart from the empty one, which bounds the width any stored code
        /// field has to hold.
        /// </summary>
        [Description("Carre")]
        [XmlEnumAttribute("CA")]
        CA,

        [Description("Cercle")]
        [XmlEnumAttribute("CERC")]
        CERC,

        [Description("Cloître")]
        [XmlEnumAttribute("CLO")]
        CLO,

        /// <summary>
        /// COMM ("ch Communal") and CC ("CHEMIN COMMUNAL") have related but different labels, and
        /// so do CHE and several other chemin entries. Mapping free text back to a member must
        /// therefore look for an exact label or XML code rather than a partial word, or it can pick
        /// the wrong one.
        /// </summary>
        [Description("ch Communal")]
        [XmlEnumAttribute("COMM")]
        COMM,

        [Description("Cottage")]
        [XmlEnumAttribute("COTT")]
        COTT,

        [Description("CARRIERA")]
        [XmlEnumAttribute("CAE")]
        CAE,

        /// <summary>
        /// This label contains a comma that is part of one value and does not separate two members.
        /// Anything that splits labels on commas, or writes them into comma-separated output, must
        /// quote them to keep this entry whole. The same holds for DARS, SEN and VALL further down.
        /// </summary>
        [Description("CALLE, CALLADA")]
        [XmlEnumAttribute("CALL")]
        CALL,

        [Description("CAMIN")]
        [XmlEnumAttribute("CAMI")]
        CAMI,

        [Description("CAMP")]
        [XmlEnumAttribute("CAMP")]
        CAMP,

        [Description("CANAL")]
        [XmlEnumAttribute("CAN")]
        CAN,

        [Description("CARREFOUR")]
        [XmlEnumAttribute("CAR")]
        CAR,

        [Description("CARRIERE")]
        [XmlEnumAttribute("CARE")]
        CARE,

        [Description("CASERNE")]
        [XmlEnumAttribute("CASR")]
        CASR,

        /// <summary>
        /// CC and CD both use two-letter codes that also appear as prefixes of longer codes (CCAL,
        /// CDx-style lookups would collide). Matching a code must compare the whole string, not a
        /// prefix, or CC would also catch CCAL.
        /// </summary>
        [Description("CHEMIN COMMUNAL")]
        [XmlEnumAttribute("CC")]
        CC,

        [Description("Centre commercial")]
        [XmlEnumAttribute("CCAL")]
        CCAL,

        [Description("CHEMIN DEPARTEMENTAL")]
        [XmlEnumAttribute("CD")]
        CD,

        [Description("CHEMIN FORESTIER")]
        [XmlEnumAttribute("CF")]
        CF,

        [Description("CHASSE")]
        [XmlEnumAttribute("CHA")]
        CHA,

        [Description("CHEMIN")]
        [XmlEnumAttribute("CHE")]
        CHE,

        [Description("CHEMINEMENT")]
        [XmlEnumAttribute("CHEM")]
        CHEM,

        [Description("CHALET")]
        [XmlEnumAttribute("CHL")]
        CHL,

        [Description("CHAMP")]
        [XmlEnumAttribute("CHP")]
        CHP,

        [Description("CHAUSSEE")]
        [XmlEnumAttribute("CHS")]
        CHS,

        [Description("CHATEAU")]
        [XmlEnumAttribute("CHT")]
        CHT,

        [Description("CHEMIN VISCINAL")]
        [XmlEnumAttribute("CHV")]
        CHV,

        /// <summary>
        /// For CITE, as for many entries here, the label, the XML code and the member name are the
        /// same word, so the three strings coincide. Even so, code should still read the label
        /// through the attribute, because other members such as BD show that they can differ.
        /// </summary>
        [Description("CITE")]
        [XmlEnumAttribute("CITE")]
        CITE,

        [Description("COURSIVE")]
        [XmlEnumAttribute("CIVE")]
        CIVE,

        [Description("CLOS")]
        [XmlEnumAttribute("CLOS")]
        CLOS,

        [Description("COULOIR")]
        [XmlEnumAttribute("CLR")]
        CLR,

        [Description("COIN")]
        [XmlEnumAttribute("COIN")]
        COIN,

        [Description("COL")]
        [XmlEnumAttribute("COL")]
        COL,

        [Description("CORNICHE")]
        [XmlEnumAttribute("COR")]
        COR,

        [Description("CORON")]
        [XmlEnumAttribute("CORO")]
        CORO,

        [Description("COTE")]
        [XmlEnumAttribute("COTE")]
        COTE,

        [Description("COUR")]
        [XmlEnumAttribute("COUR")]
        COUR,

        [Description("CAMPING")]
        [XmlEnumAttribute("CPG")]
        CPG,

        [Description("CHEMIN RURAL")]
        [XmlEnumAttribute("CR")]
        CR,

        [Description("COURS")]
        [XmlEnumAttribute("CRS")]
        CRS,

        [Description("CROIX")]
        [XmlEnumAttribute("CRX")]
        CRX,

        [Description("CONTOUR")]
        [XmlEnumAttribute("CTR")]
        CTR,

        [Description("CENTRE")]
        [XmlEnumAttribute("CTRE")]
        CTRE,

        /// <summary>
        /// Second comma-bearing label, after CALL. It is still a single member with a single XML
        /// code, DARS.
        /// </summary>
        [Description("DARSE, DARCE")]
        [XmlEnumAttribute("DARS")]
        DARS,

        [Description("DEVIATION")]
        [XmlEnumAttribute("DEVI")]
        DEVI,

        [Description("DIGUE")]
        [XmlEnumAttribute("DIG")]
        DIG,

        [Description("DOMAINE")]
        [XmlEnumAttribute("DOM")]
        DOM,

        [Description("DRAILLE")]
        [XmlEnumAttribute("DRA")]
        DRA,

        [Description("DESCENTE")]
        [XmlEnumAttribute("DSC")]
        DSC,

        [Description("ECART")]
        [XmlEnumAttribute("ECA")]
        ECA,

        [Description("ECLUSE")]
        [XmlEnumAttribute("ECL")]
        ECL,

        [Description("EMBRANCHEMENT")]
        [XmlEnumAttribute("EMBR")]
        EMBR,

        [Description("EMPLACEMENT")]
        [XmlEnumAttribute("EMP")]
        EMP,

        [Description("ENCLOS")]
        [XmlEnumAttribute("ENC")]
        ENC,

        [Description("ENCLAVE")]
        [XmlEnumAttribute("ENV")]
        ENV,

        [Description("ESCALIER")]
        [XmlEnumAttribute("ESC")]
        ESC,

        [Description("ESPLANADE")]
        [XmlEnumAttribute("ESP")]
        ESP,

        [Description("ESPACE")]
        [XmlEnumAttribute("ESPA")]
        ESPA,

        [Description("ETANG")]
        [XmlEnumAttribute("ETNG")]
        ETNG,

        [Description("FOND")]
        [XmlEnumAttribute("FD")]
        FD,

        [Description("FAUBOURG")]
        [XmlEnumAttribute("FG")]
        FG,

        [Description("FONTAINE")]
        [XmlEnumAttribute("FON")]
        FON,

        [Description("FORET")]
        [XmlEnumAttribute("FOR")]
        FOR,

        [Description("FORT")]
        [XmlEnumAttribute("FORT")]
        FORT,

        [Description("FOSSE")]
        [XmlEnumAttribute("FOS")]
        FOS,

        [Description("FERME")]
        [XmlEnumAttribute("FRM")]
        FRM,

        /// <summary>
        /// GD, HT, PT and ROND carry one-word labels ("Grand", "Haut", "Petit", "Rond"), unlike the
        /// multi-word labels for GAV, GBD and GPL nearby. Code that builds an address line by
        /// putting a label before the street name gets exactly the text stored here.
        /// </summary>
        [Description("Grand")]
        [XmlEnumAttribute("GD")]
        GD,

        [Description("Grande Avenue")]
        [XmlEnumAttribute("GAV")]
        GAV,

        [Description("Groupe")]
        [XmlEnumAttribute("GPE")]
        GPE,

        [Description("GALERIE")]
        [XmlEnumAttribute("GAL")]
        GAL,

        [Description("GARE")]
        [XmlEnumAttribute("GARE")]
        GARE,

        [Description("GRAND BOULEVARD")]
        [XmlEnumAttribute("GBD")]
        GBD,

        [Description("GRANDE PLACE")]
        [XmlEnumAttribute("GPL")]
        GPL,

        [Description("GRANDE RUE")]
        [XmlEnumAttribute("GR")]
        GR,

        [Description("GREVE")]
        [XmlEnumAttribute("GREV")]
        GREV,

        [Description("Haut")]
        [XmlEnumAttribute("HT")]
        HT,

        [Description("HABITATION")]
        [XmlEnumAttribute("HAB")]
        HAB,

        [Description("HAMEAU")]
        [XmlEnumAttribute("HAM")]
        HAM,

        [Description("HIPPODROME")]
        [XmlEnumAttribute("HIP")]
        HIP,

        [Description("HALLE")]
        [XmlEnumAttribute("HLE")]
        HLE,

        [Description("HALAGE")]
        [XmlEnumAttribute("HLG")]
        HLG,

        [Description("HLM")]
        [XmlEnumAttribute("HLM")]
        HLM,

        [Description("HAUTEUR")]
        [XmlEnumAttribute("HTR")]
        HTR,

        [Description("ILE")]
        [XmlEnumAttribute("ILE")]
        ILE,

        [Description("ILOT")]
        [XmlEnumAttribute("ILOT")]
        ILOT,

        /// <summary>
        /// The label includes parentheses, so any code that treats labels as identifiers, file
        /// names or patterns must escape them.
        /// </summary>
        [Description("Immeuble(s)")]
        [XmlEnumAttribute("IMM")]
        IMM,

        [Description("Impasse")]
        [XmlEnumAttribute("IMP")]
        IMP,

        [Description("JARDIN")]
        [XmlEnumAttribute("JARD")]
        JARD,

        [Description("JETEE")]
        [XmlEnumAttribute("JTE")]
        JTE,

        [Description("LAC")]
        [XmlEnumAttribute("LAC")]
        LAC,

        /// <summary>
        /// LD keeps the hyphen in its label "Lieu-dit", just as RPT keeps it in "Rond-point".
        /// Splitting labels on hyphens or spaces would break these two entries into pieces.
        /// </summary>
        [Description("Lieu-dit")]
        [XmlEnumAttribute("LD")]
        LD,

        [Description("LEVEE")]
        [XmlEnumAttribute("LEVE")]
        LEVE,

        [Description("LICES")]
        [XmlEnumAttribute("LICE")]
        LICE,

        [Description("LIGNE")]
        [XmlEnumAttribute("LIGN")]
        LIGN,

        [Description("Lotissement")]
        [XmlEnumAttribute("LOT")]
        LOT,

        [Description("Moulin")]
        [XmlEnumAttribute("MLN")]
        MLN,

        [Description("MAIL")]
        [XmlEnumAttribute("MAIL")]
        MAIL,

        [Description("MAISON")]
        [XmlEnumAttribute("MAIS")]
        MAIS,

        [Description("MARCHE")]
        [XmlEnumAttribute("MAR")]
        MAR,

        [Description("MARE")]
        [XmlEnumAttribute("MARE")]
        MARE,

        [Description("MAS")]
        [XmlEnumAttribute("MAS")]
        MAS,

        [Description("MORNE")]
        [XmlEnumAttribute("MNE")]
        MNE,

        [Description("MARINA")]
        [XmlEnumAttribute("MRN")]
        MRN,

        [Description("MONTEE")]
        [XmlEnumAttribute("MTE")]
        MTE,

        [Description("NOUVELLE ROUTE")]
        [XmlEnumAttribute("NTE")]
        NTE,

        [Description("Petit")]
        [XmlEnumAttribute("PT")]
        PT,

        [Description("Palais")]
        [XmlEnumAttribute("PAL")]
        PAL,

        [Description("Pavillon")]
        [XmlEnumAttribute("PAV")]
        PAV,

        [Description("Prairie")]
        [XmlEnumAttribute("PRA")]
        PRA,

        [Description("Pré")]
        [XmlEnumAttribute("PRE")]
        PRE,

        [Description("Pavée")]
        [XmlEnumAttribute("PVE")]
        PVE,

        [Description("PETITE AVENUE")]
        [XmlEnumAttribute("PAE")]
        PAE,

        [Description("PARC")]
        [XmlEnumAttribute("PARC")]
        PARC,

        [Description("Passage")]
        [XmlEnumAttribute("PAS")]
        PAS,

        [Description("PETIT CHEMIN")]
        [XmlEnumAttribute("PCH")]
        PCH,

        [Description("PORCHE")]
        [XmlEnumAttribute("PCHE")]
        PCHE,

        [Description("PHARE")]
        [XmlEnumAttribute("PHAR")]
        PHAR,

        [Description("PISTE")]
        [XmlEnumAttribute("PIST")]
        PIST,

        [Description("PARKING")]
        [XmlEnumAttribute("PKG")]
        PKG,

        [Description("Place")]
        [XmlEnumAttribute("PL")]
        PL,

        [Description("PLACA")]
        [XmlEnumAttribute("PLA")]
        PLA,

        [Description("PLAGE")]
        [XmlEnumAttribute("PLAG")]
        PLAG,

        [Description("PLAN")]
        [XmlEnumAttribute("PLAN")]
        PLAN,

        [Description("PLACIS")]
        [XmlEnumAttribute("PLCI")]
        PLCI,

        [Description("PASSERELLE")]
        [XmlEnumAttribute("PLE")]
        PLE,

        [Description("PLAINE")]
        [XmlEnumAttribute("PLN")]
        PLN,

        [Description("PLATEAU")]
        [XmlEnumAttribute("PLT")]
        PLT,

        [Description("POINTE")]
        [XmlEnumAttribute("PNT")]
        PNT,

        [Description("PONT")]
        [XmlEnumAttribute("PONT")]
        PONT,

        [Description("PORT")]
        [XmlEnumAttribute("PORT")]
        PORT,

        [Description("POSTE")]
        [XmlEnumAttribute("POST")]
        POST,

        [Description("POTERNE")]
        [XmlEnumAttribute("POT")]
        POT,

        [Description("PROMENADE")]
        [XmlEnumAttribute("PROM")]
        PROM,

        [Description("PETITE ROUTE")]
        [XmlEnumAttribute("PRT")]
        PRT,

        [Description("PARVIS")]
        [XmlEnumAttribute("PRV")]
        PRV,

        [Description("PETITE ALLEE")]
        [XmlEnumAttribute("PTA")]
        PTA,

        [Description("PORTE")]
        [XmlEnumAttribute("PTE")]
        PTE,

        [Description("PETITE RUE")]
        [XmlEnumAttribute("PTR")]
        PTR,

        [Description("PLACETTE")]
        [XmlEnumAttribute("PTTE")]
        PTTE,

        [Description("QUARTIER")]
        [XmlEnumAttribute("QUA")]
        QUA,

        [Description("QUAI")]
        [XmlEnumAttribute("QUAI")]
        QUAI,

        [Description("Rond")]
        [XmlEnumAttribute("ROND")]
        ROND,

        /// <summary>
        /// RD and RN are two-letter codes with multi-word labels. Like every member here, they
        /// appear in the middle of the list, so their integer values depend on every member
        /// declared above them.
        /// </summary>
        [Description("Route départementale")]
        [XmlEnumAttribute("RD")]
        RD,

        [Description("Route nationale")]
        [XmlEnumAttribute("RN")]
        RN,

        [Description("RACCOURCI")]
        [XmlEnumAttribute("RAC")]
        RAC,

        [Description("REMPART")]
        [XmlEnumAttribute("REM")]
        REM,

        [Description("Résidence")]
        [XmlEnumAttribute("RES")]
        RES,

        [Description("RIVE")]
        [XmlEnumAttribute("RIVE")]
        RIVE,

        [Description("RUELLE")]
        [XmlEnumAttribute("RLE")]
        RLE,

        [Description("ROCADE")]
        [XmlEnumAttribute("ROC")]
        ROC,

        [Description("RAMPE")]
        [XmlEnumAttribute("RPE")]
        RPE,

        [Description("Rond-point")]
        [XmlEnumAttribute("RPT")]
        RPT,

        [Description("ROTONDE")]
        [XmlEnumAttribute("RTD")]
        RTD,

        [Description("Route")]
        [XmlEnumAttribute("RTE")]
        RTE,

        /// <summary>
        /// RUE has the same text for its member name, label and XML code. Its neighbours RLE, RUET
        /// and RULT are separate members with separate codes.
        /// </summary>
        [Description("RUE")]
        [XmlEnumAttribute("RUE")]
        RUE,

        [Description("RUETTE")]
        [XmlEnumAttribute("RUET")]
        RUET,

        [Description("RUISSEAU")]
        [XmlEnumAttribute("RUIS")]
        RUIS,

        [Description("RUELLETTE")]
        [XmlEnumAttribute("RULT")]
        RULT,

        [Description("RAVINE")]
        [XmlEnumAttribute("RVE")]
        RVE,

        /// <summary>
        /// SENT ("Sentier") and SEN ("SENTIER, SENTE" below) are distinct members whose labels
        /// overlap once case is ignored. A reverse lookup by label with a case-insensitive
        /// "contains" test would match both, so resolve by XML code where one is available.
        /// </summary>
        [Description("Sentier")]
        [XmlEnumAttribute("SENT")]
        SENT,

        [Description("Station")]
        [XmlEnumAttribute("STA")]
        STA,

        [Description("SAS")]
        [XmlEnumAttribute("SAS")]
        SAS,

        [Description("SENTIER, SENTE")]
        [XmlEnumAttribute("SEN")]
        SEN,

        [Description("Square")]
        [XmlEnumAttribute("SQ")]
        SQ,

        [Description("STADE")]
        [XmlEnumAttribute("STDE")]
        STDE,

        [Description("TERRE")]
        [XmlEnumAttribute("TER")]
        TER,

        [Description("TOUR")]
        [XmlEnumAttribute("TOUR")]
        TOUR,

        [Description("TERRE PLEIN")]
        [XmlEnumAttribute("TPL")]
        TPL,

        [Description("TRAVERSE")]
        [XmlEnumAttribute("TRA")]
        TRA,

        [Description("TRABOULE")]
        [XmlEnumAttribute("TRAB")]
        TRAB,

        [Description("TERRAIN")]
        [XmlEnumAttribute("TRN")]
        TRN,

        [Description("TERTRE")]
        [XmlEnumAttribute("TRT")]
        TRT,

        [Description("TERRASSE")]
        [XmlEnumAttribute("TSSE")]
        TSSE,

        [Description("TUNNEL")]
        [XmlEnumAttribute("TUN")]
        TUN,

        [Description("VAL")]
        [XmlEnumAttribute("VAL")]
        VAL,

        /// <summary>
        /// This label also joins two words with a comma inside one entry, just as CALL and DARS do.
        /// </summary>
        [Description("VALLON, VALLEE")]
        [XmlEnumAttribute("VALL")]
        VALL,

        [Description("VOIE COMMUNALE")]
        [XmlEnumAttribute("VC")]
        VC,

        [Description("VIEUX CHEMIN")]
        [XmlEnumAttribute("VCHE")]
        VCHE,

        [Description("VENELLE")]
        [XmlEnumAttribute("VEN")]
        VEN,

        [Description("VIA")]
        [XmlEnumAttribute("VIA")]
        VIA,

        [Description("VIADUC")]
        [XmlEnumAttribute("VIAD")]
        VIAD,

        [Description("VILLE")]
        [XmlEnumAttribute("VIL")]
        VIL,

        [Description("VILLA")]
        [XmlEnumAttribute("VLA")]
        VLA,

        /// <summary>
        /// VGE ("Village"), VIL ("VILLE") and VLA ("VILLA") have similar labels but separate,
        /// unrelated codes. The code, not the label, is what ties a stored XML value to a member.
        /// </summary>
        [Description("Village")]
        [XmlEnumAttribute("VGE")]
        VGE,

        [Description("VOIE")]
        [XmlEnumAttribute("VOIE")]
        VOIE,

        [Description("VOIRIE")]
        [XmlEnumAttribute("VOIR")]
        VOIR,

        [Description("VOUTE")]
        [XmlEnumAttribute("VOUT")]
        VOUT,

        [Description("VOYEUL")]
        [XmlEnumAttribute("VOY")]
        VOY,

        [Description("VIEILLE ROUTE")]
        [XmlEnumAttribute("VTE")]
        VTE,

        /// <summary>
        /// The Zone labels contain apostrophes and accented letters, so code that embeds labels in
        /// quoted strings or query text must escape the apostrophe. Output must also use an
        /// encoding that keeps characters such as é intact; XmlSerializer handles both in the XML
        /// it writes.
        /// </summary>
        [Description("Zone d'activité")]
        [XmlEnumAttribute("ZA")]
        ZA,

        [Description("Zone d'aménagement concerté")]
        [XmlEnumAttribute("ZAC")]
        ZAC,

        [Description("Zone d'aménagement différé")]
        [XmlEnumAttribute("ZAD")]
        ZAD,

        [Description("Zone industrielle")]
        [XmlEnumAttribute("ZI")]
        ZI,

        [Description("ZONE")]
        [XmlEnumAttribute("ZONE")]
        ZONE,

        /// <summary>
        /// ZUP is the last member and holds the highest value. Adding new kinds after it is the
        /// only way to extend the list without renumbering any existing member, which keeps
        /// integers stored earlier valid, and each new entry still needs a unique XmlEnum code.
        /// </summary>
        [Description("ZUP")]
        [XmlEnumAttribute("ZUP")]
        ZUP,
    }
}
