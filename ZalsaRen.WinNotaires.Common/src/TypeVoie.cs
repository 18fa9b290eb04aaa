/*
 * Holds a fixed list of French street and place type labels, each member tying together an int
 * value, a short code and a readable label. XmlSerializer reads and writes each member through its
 * XmlEnum name. For every member except the blank default, that name is the same as the
 * identifier. The Description attribute holds the label, for any code that fetches it by
 * reflection. No values are given except the first, so members are numbered by declaration order
 * from 0 (the blank member) to 216 (ROND). That makes a member's position part of its stored
 * number.
 */
namespace ZalsaRen.WinNotaires.Common
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Underlying type is int and there is no Flags attribute, so a value names exactly one kind of
    /// street or place. An int cast to this type outside 0 to 216 gives an undefined member, which
    /// XmlSerializer refuses to write and throws InvalidOperationException.
    /// </summary>
    public enum TypeVoie
    {
        /// <summary>
        /// Value 0 is default(TypeVoie), so any field or property of this type that is never set
        /// holds this member. Its XmlEnum name is empty, so it is written as empty text, and empty
        /// text read back gives this member again. ToString on it still returns the identifier, so
        /// its text form differs from its XML form.
        /// </summary>
        [Description("")]
        [XmlEnum(Name = "")]
        _ = 0,
        /// <summary>
        /// First member with an implicit value: it gets 1, and each later member is one more than
        /// the one above. For example AV, the eleventh after the blank member, is 11. Inserting a
        /// new member anywhere above a given member raises that member's number by one.
        /// </summary>
        [Description("Ancien chemin")]
        [XmlEnum(Name = "ACH")]
        ACH,
        [Description("Aérodrome")]
        [XmlEnum(Name = "AER")]
        AER,
        [Description("Aérogare")]
        [XmlEnum(Name = "AERG")]
        AERG,
        [Description("Agglomération")]
        [XmlEnum(Name = "AGL")]
        AGL,
        [Description("Aire")]
        [XmlEnum(Name = "AIRE")]
        AIRE,
        [Description("Allée")]
        [XmlEnum(Name = "ALL")]
        ALL,
        [Description("Angle")]
        [XmlEnum(Name = "ANGL")]
        ANGL,
        [Description("Arcade")]
        [XmlEnum(Name = "ARC")]
        ARC,
        [Description("Ancienne route")]
        [XmlEnum(Name = "ART")]
        ART,
        [Description("Autoroute")]
        [XmlEnum(Name = "AUT")]
        AUT,
        [Description("Avenue")]
        [XmlEnum(Name = "AV")]
        AV,
        [Description("Base")]
        [XmlEnum(Name = "BASE")]
        BASE,
        [Description("Boulevard")]
        [XmlEnum(Name = "BD")]
        BD,
        [Description("Berge")]
        [XmlEnum(Name = "BER")]
        BER,
        [Description("Bord")]
        [XmlEnum(Name = "BORD")]
        BORD,
        [Description("Barrière")]
        [XmlEnum(Name = "BRE")]
        BRE,
        [Description("Bourg")]
        [XmlEnum(Name = "BRG")]
        BRG,
        [Description("Bretelle")]
        [XmlEnum(Name = "BRTL")]
        BRTL,
        [Description("Bassin")]
        [XmlEnum(Name = "BSN")]
        BSN,
        [Description("Carriera")]
        [XmlEnum(Name = "CAE")]
        CAE,
        /// <summary>
        /// One Description string here carries two labels joined by a comma. A lookup that matches
        /// a label against descriptions has to compare against this whole string, not against
        /// either word alone.
        /// </summary>
        [Description("Calle, Callada")]
        [XmlEnum(Name = "CALL")]
        CALL,
        [Description("Camin")]
        [XmlEnum(Name = "CAMI")]
        CAMI,
        [Description("Camp")]
        [XmlEnum(Name = "CAMP")]
        CAMP,
        [Description("Canal")]
        [XmlEnum(Name = "CAN")]
        CAN,
        [Description("Carrefour")]
        [XmlEnum(Name = "CAR")]
        CAR,
        [Description("Carrière")]
        [XmlEnum(Name = "CARE")]
        CARE,
        [Description("Caserne")]
        [XmlEnum(Name = "CASR")]
        CASR,
        /// <summary>
        /// The description of this member and of COMM further down differ only in the case of one
        /// letter. A case-insensitive match from label to member therefore finds two members, and
        /// the first found depends on the order of the search.
        /// </summary>
        [Description("Chemin communal")]
        [XmlEnum(Name = "CC")]
        CC,
        [Description("Centre commercial")]
        [XmlEnum(Name = "CCAL")]
        CCAL,
        [Description("Chemin départemental")]
        [XmlEnum(Name = "CD")]
        CD,
        [Description("Chemin forestier")]
        [XmlEnum(Name = "CF")]
        CF,
        [Description("Chasse")]
        [XmlEnum(Name = "CHA")]
        CHA,
        [Description("Chemin")]
        [XmlEnum(Name = "CHE")]
        CHE,
        [Description("Cheminement")]
        [XmlEnum(Name = "CHEM")]
        CHEM,
        [Description("Chalet")]
        [XmlEnum(Name = "CHL")]
        CHL,
        [Description("Champ")]
        [XmlEnum(Name = "CHP")]
        CHP,
        [Description("Chaussée")]
        [XmlEnum(Name = "CHS")]
        CHS,
        [Description("Château")]
        [XmlEnum(Name = "CHT")]
        CHT,
        [Description("Chemin viscinal")]
        [XmlEnum(Name = "CHV")]
        CHV,
        [Description("Cité")]
        [XmlEnum(Name = "CITE")]
        CITE,
        [Description("Coursive")]
        [XmlEnum(Name = "CIVE")]
        CIVE,
        [Description("Clos")]
        [XmlEnum(Name = "CLOS")]
        CLOS,
        [Description("Couloir")]
        [XmlEnum(Name = "CLR")]
        CLR,
        [Description("Coin")]
        [XmlEnum(Name = "COIN")]
        COIN,
        [Description("Col")]
        [XmlEnum(Name = "COL")]
        COL,
        [Description("Corniche")]
        [XmlEnum(Name = "COR")]
        COR,
        [Description("Coron")]
        [XmlEnum(Name = "CORO")]
        CORO,
        [Description("Côte")]
        [XmlEnum(Name = "COTE")]
        COTE,
        [Description("Cour")]
        [XmlEnum(Name = "COUR")]
        COUR,
        [Description("Camping")]
        [XmlEnum(Name = "CPG")]
        CPG,
        [Description("Chemin rural")]
        [XmlEnum(Name = "CR")]
        CR,
        [Description("Cours")]
        [XmlEnum(Name = "CRS")]
        CRS,
        [Description("Croix")]
        [XmlEnum(Name = "CRX")]
        CRX,
        [Description("Contour")]
        [XmlEnum(Name = "CTR")]
        CTR,
        [Description("Centre")]
        [XmlEnum(Name = "CTRE")]
        CTRE,
        [Description("Darse, Darce")]
        [XmlEnum(Name = "DARS")]
        DARS,
        [Description("Déviation")]
        [XmlEnum(Name = "DEVI")]
        DEVI,
        [Description("Digue")]
        [XmlEnum(Name = "DIG")]
        DIG,
        [Description("Domaine")]
        [XmlEnum(Name = "DOM")]
        DOM,
        [Description("Draille")]
        [XmlEnum(Name = "DRA")]
        DRA,
        [Description("Descente")]
        [XmlEnum(Name = "DSC")]
        DSC,
        [Description("Ecart")]
        [XmlEnum(Name = "ECA")]
        ECA,
        [Description("Ecluse")]
        [XmlEnum(Name = "ECL")]
        ECL,
        [Description("Embranchement")]
        [XmlEnum(Name = "EMBR")]
        EMBR,
        [Description("Emplacement")]
        [XmlEnum(Name = "EMP")]
        EMP,
        [Description("Enclos")]
        [XmlEnum(Name = "ENC")]
        ENC,
        [Description("Enclave")]
        [XmlEnum(Name = "ENV")]
        ENV,
        [Description("Escalier")]
        [XmlEnum(Name = "ESC")]
        ESC,
        [Description("Esplanade")]
        [XmlEnum(Name = "ESP")]
        ESP,
        [Description("Espace")]
        [XmlEnum(Name = "ESPA")]
        ESPA,
        [Description("Etang")]
        [XmlEnum(Name = "ETNG")]
        ETNG,
        [Description("Fond")]
        [XmlEnum(Name = "FD")]
        FD,
        [Description("Faubourg")]
        [XmlEnum(Name = "FG")]
        FG,
        [Description("Fontaine")]
        [XmlEnum(Name = "FON")]
        FON,
        [Description("Forêt")]
        [XmlEnum(Name = "FOR")]
        FOR,
        [Description("Fort")]
        [XmlEnum(Name = "FORT")]
        FORT,
        [Description("Fosse")]
        [XmlEnum(Name = "FOS")]
        FOS,
        [Description("Ferme")]
        [XmlEnum(Name = "FRM")]
        FRM,
        [Description("Galerie")]
        [XmlEnum(Name = "GAL")]
        GAL,
        [Description("Gare")]
        [XmlEnum(Name = "GARE")]
        GARE,
        [Description("Grand Boulevard")]
        [XmlEnum(Name = "GBD")]
        GBD,
        [Description("Grande Place")]
        [XmlEnum(Name = "GPL")]
        GPL,
        [Description("Grande Rue")]
        [XmlEnum(Name = "GR")]
        GR,
        [Description("Grêve")]
        [XmlEnum(Name = "GREV")]
        GREV,
        [Description("Habitation")]
        [XmlEnum(Name = "HAB")]
        HAB,
        [Description("Hameau")]
        [XmlEnum(Name = "HAM")]
        HAM,
        [Description("Hippodrome")]
        [XmlEnum(Name = "HIP")]
        HIP,
        [Description("Halle")]
        [XmlEnum(Name = "HLE")]
        HLE,
        [Description("Halage")]
        [XmlEnum(Name = "HLG")]
        HLG,
        /// <summary>
        /// The label and the XML code are the same text here. Both still come from separate
        /// attributes, so changing one does not change the other.
        /// </summary>
        [Description("HLM")]
        [XmlEnum(Name = "HLM")]
        HLM,
        [Description("Hauteur")]
        [XmlEnum(Name = "HTR")]
        HTR,
        [Description("Ile")]
        [XmlEnum(Name = "ILE")]
        ILE,
        [Description("Ilôt")]
        [XmlEnum(Name = "ILOT")]
        ILOT,
        [Description("Immeuble(s)")]
        [XmlEnum(Name = "IMM")]
        IMM,
        [Description("Impasse")]
        [XmlEnum(Name = "IMP")]
        IMP,
        [Description("Jardin")]
        [XmlEnum(Name = "JARD")]
        JARD,
        [Description("Jetée")]
        [XmlEnum(Name = "JTE")]
        JTE,
        [Description("Lac")]
        [XmlEnum(Name = "LAC")]
        LAC,
        [Description("Lieu-dit")]
        [XmlEnum(Name = "LD")]
        LD,
        [Description("Levée")]
        [XmlEnum(Name = "LEVE")]
        LEVE,
        [Description("Lices")]
        [XmlEnum(Name = "LICE")]
        LICE,
        [Description("Ligne")]
        [XmlEnum(Name = "LIGN")]
        LIGN,
        [Description("Lotissement")]
        [XmlEnum(Name = "LOT")]
        LOT,
        [Description("Mail")]
        [XmlEnum(Name = "MAIL")]
        MAIL,
        [Description("Maison")]
        [XmlEnum(Name = "MAIS")]
        MAIS,
        [Description("Marche")]
        [XmlEnum(Name = "MAR")]
        MAR,
        [Description("Mare")]
        [XmlEnum(Name = "MARE")]
        MARE,
        [Description("Mas")]
        [XmlEnum(Name = "MAS")]
        MAS,
        [Description("Morne")]
        [XmlEnum(Name = "MNE")]
        MNE,
        [Description("Marina")]
        [XmlEnum(Name = "MRN")]
        MRN,
        [Description("Montée")]
        [XmlEnum(Name = "MTE")]
        MTE,
        [Description("Nouvelle route")]
        [XmlEnum(Name = "NTE")]
        NTE,
        [Description("Petite Avenue")]
        [XmlEnum(Name = "PAE")]
        PAE,
        [Description("Parc")]
        [XmlEnum(Name = "PARC")]
        PARC,
        [Description("Passage")]
        [XmlEnum(Name = "PAS")]
        PAS,
        [Description("Petit Chemin")]
        [XmlEnum(Name = "PCH")]
        PCH,
        [Description("Porche")]
        [XmlEnum(Name = "PCHE")]
        PCHE,
        [Description("Phare")]
        [XmlEnum(Name = "PHAR")]
        PHAR,
        [Description("Piste")]
        [XmlEnum(Name = "PIST")]
        PIST,
        [Description("Parking")]
        [XmlEnum(Name = "PKG")]
        PKG,
        [Description("Place")]
        [XmlEnum(Name = "PL")]
        PL,
        [Description("Plaça")]
        [XmlEnum(Name = "PLA")]
        PLA,
        [Description("PLage")]
        [XmlEnum(Name = "PLAG")]
        PLAG,
        [Description("Plan")]
        [XmlEnum(Name = "PLAN")]
        PLAN,
        [Description("Placis")]
        [XmlEnum(Name = "PLCI")]
        PLCI,
        [Description("Passerelle")]
        [XmlEnum(Name = "PLE")]
        PLE,
        [Description("Plaine")]
        [XmlEnum(Name = "PLN")]
        PLN,
        [Description("Plateau")]
        [XmlEnum(Name = "PLT")]
        PLT,
        [Description("Pointe")]
        [XmlEnum(Name = "PNT")]
        PNT,
        [Description("Pont")]
        [XmlEnum(Name = "PONT")]
        PONT,
        [Description("Port")]
        [XmlEnum(Name = "PORT")]
        PORT,
        [Description("Poste")]
        [XmlEnum(Name = "POST")]
        POST,
        [Description("Poterne")]
        [XmlEnum(Name = "POT")]
        POT,
        [Description("Promenade")]
        [XmlEnum(Name = "PROM")]
        PROM,
        [Description("Petite Route")]
        [XmlEnum(Name = "PRT")]
        PRT,
        [Description("Parvis")]
        [XmlEnum(Name = "PRV")]
        PRV,
        [Description("Petite Allée")]
        [XmlEnum(Name = "PTA")]
        PTA,
        [Description("Porte")]
        [XmlEnum(Name = "PTE")]
        PTE,
        [Description("Petite Rue")]
        [XmlEnum(Name = "PTR")]
        PTR,
        [Description("Placette")]
        [XmlEnum(Name = "PTTE")]
        PTTE,
        [Description("Quartier")]
        [XmlEnum(Name = "QUA")]
        QUA,
        [Description("Quai")]
        [XmlEnum(Name = "QUAI")]
        QUAI,
        [Description("Raccourci")]
        [XmlEnum(Name = "RAC")]
        RAC,
        [Description("Rempart")]
        [XmlEnum(Name = "REM")]
        REM,
        [Description("Résidence")]
        [XmlEnum(Name = "RES")]
        RES,
        [Description("Rive")]
        [XmlEnum(Name = "RIVE")]
        RIVE,
        [Description("Ruelle")]
        [XmlEnum(Name = "RLE")]
        RLE,
        [Description("Rocade")]
        [XmlEnum(Name = "ROC")]
        ROC,
        [Description("Rampe")]
        [XmlEnum(Name = "RPE")]
        RPE,
        [Description("Rond-point")]
        [XmlEnum(Name = "RPT")]
        RPT,
        [Description("Rotonde")]
        [XmlEnum(Name = "RTD")]
        RTD,
        [Description("Route")]
        [XmlEnum(Name = "RTE")]
        RTE,
        /// <summary>
        /// Traced example: RUE has int value 153 and is written to XML as the text RUE. Reading
        /// back matches the XmlEnum name exactly, case included, so the text rue or Rue does not
        /// map to this member and makes deserialization fail.
        /// </summary>
        [Description("Rue")]
        [XmlEnum(Name = "RUE")]
        RUE,
        [Description("Ruette")]
        [XmlEnum(Name = "RUET")]
        RUET,
        [Description("Ruisseau")]
        [XmlEnum(Name = "RUIS")]
        RUIS,
        [Description("Ruellette")]
        [XmlEnum(Name = "RULT")]
        RULT,
        [Description("Ravine")]
        [XmlEnum(Name = "RVE")]
        RVE,
        [Description("Sas")]
        [XmlEnum(Name = "SAS")]
        SAS,
        /// <summary>
        /// This member's label lists two words. SENT further down has a label equal to the first of
        /// them, so two members can render with similar text while keeping distinct codes and
        /// numbers.
        /// </summary>
        [Description("Sentier, Sente")]
        [XmlEnum(Name = "SEN")]
        SEN,
        [Description("Square")]
        [XmlEnum(Name = "SQ")]
        SQ,
        [Description("Stade")]
        [XmlEnum(Name = "STDE")]
        STDE,
        [Description("Terre")]
        [XmlEnum(Name = "TER")]
        TER,
        [Description("Tour")]
        [XmlEnum(Name = "TOUR")]
        TOUR,
        [Description("Terre plein")]
        [XmlEnum(Name = "TPL")]
        TPL,
        [Description("Traverse")]
        [XmlEnum(Name = "TRA")]
        TRA,
        [Description("Traboule")]
        [XmlEnum(Name = "TRAB")]
        TRAB,
        [Description("Terrain")]
        [XmlEnum(Name = "TRN")]
        TRN,
        [Description("Tertre")]
        [XmlEnum(Name = "TRT")]
        TRT,
        [Description("Terrasse")]
        [XmlEnum(Name = "TSSE")]
        TSSE,
        [Description("Tunnel")]
        [XmlEnum(Name = "TUN")]
        TUN,
        [Description("Val")]
        [XmlEnum(Name = "VAL")]
        VAL,
        [Description("Vallon, Vallée")]
        [XmlEnum(Name = "VALL")]
        VALL,
        [Description("Voie Communale")]
        [XmlEnum(Name = "VC")]
        VC,
        [Description("Vieux Chemin")]
        [XmlEnum(Name = "VCHE")]
        VCHE,
        [Description("Venelle")]
        [XmlEnum(Name = "VEN")]
        VEN,
        [Description("Via")]
        [XmlEnum(Name = "VIA")]
        VIA,
        [Description("Viaduc")]
        [XmlEnum(Name = "VIAD")]
        VIAD,
        [Description("Ville")]
        [XmlEnum(Name = "VIL")]
        VIL,
        [Description("Village")]
        [XmlEnum(Name = "VGE")]
        VGE,
        [Description("Villa")]
        [XmlEnum(Name = "VLA")]
        VLA,
        [Description("Voie")]
        [XmlEnum(Name = "VOIE")]
        VOIE,
        [Description("Voirie")]
        [XmlEnum(Name = "VOIR")]
        VOIR,
        [Description("Voûte")]
        [XmlEnum(Name = "VOUT")]
        VOUT,
        [Description("Voyeul")]
        [XmlEnum(Name = "VOY")]
        VOY,
        [Description("Vieille Route")]
        [XmlEnum(Name = "VTE")]
        VTE,
        [Description("Zone d'activité")]
        [XmlEnum(Name = "ZA")]
        ZA,
        [Description("Zone d'aménagement concerté")]
        [XmlEnum(Name = "ZAC")]
        ZAC,
        [Description("Zone d'aménagement différé")]
        [XmlEnum(Name = "ZAD")]
        ZAD,
        [Description("Zone industrielle")]
        [XmlEnum(Name = "ZI")]
        ZI,
        [Description("Zone")]
        [XmlEnum(Name = "ZONE")]
        ZONE,
        /// <summary>
        /// ZUP is value 191, the last member in the block that is sorted by code. Everything before
        /// it runs from ACH to ZUP in alphabetical order of identifier.
        /// </summary>
        [Description("Zup")]
        [XmlEnum(Name = "ZUP")]
        ZUP,
        /// <summary>
        /// From here on, members are not in alphabetical order. AEP is 192 and the count runs up to
        /// ROND at 216. Because these members come after ZUP rather than being sorted in, every
        /// earlier member keeps the number it had. A new member added after ROND likewise leaves
        /// all stored numbers valid, while sorting it into place would shift every member below it.
        /// </summary>
        [Description("Aéroport")]
        [XmlEnum(Name = "AEP")]
        AEP,
        [Description("Bâtiment")]
        [XmlEnum(Name = "BAT")]
        BAT,
        [Description("Bois")]
        [XmlEnum(Name = "BOIS")]
        BOIS,
        [Description("Boucle")]
        [XmlEnum(Name = "BOUC")]
        BOUC,
        [Description("Carré")]
        [XmlEnum(Name = "CA")]
        CA,
        [Description("Cercle")]
        [XmlEnum(Name = "CERC")]
        CERC,
        [Description("Cloître")]
        [XmlEnum(Name = "CLO")]
        CLO,
        /// <summary>
        /// COMM carries the same label as CC, apart from letter case, but it has its own XML code
        /// and its own number (199). Code that turns a label back into a member cannot tell these
        /// two apart without a rule of its own.
        /// </summary>
        [Description("Chemin Communal")]
        [XmlEnum(Name = "COMM")]
        COMM,
        [Description("Cottage")]
        [XmlEnum(Name = "COTT")]
        COTT,
        [Description("Grande Avenue")]
        [XmlEnum(Name = "GAV")]
        GAV,
        [Description("Groupe")]
        [XmlEnum(Name = "GPE")]
        GPE,
        [Description("Moulin")]
        [XmlEnum(Name = "MLN")]
        MLN,
        [Description("Palais")]
        [XmlEnum(Name = "PAL")]
        PAL,
        [Description("Pavillon")]
        [XmlEnum(Name = "PAV")]
        PAV,
        [Description("Prairie")]
        [XmlEnum(Name = "PRA")]
        PRA,
        [Description("Pré")]
        [XmlEnum(Name = "PRE")]
        PRE,
        [Description("Pavée")]
        [XmlEnum(Name = "PVE")]
        PVE,
        [Description("Route Départementale")]
        [XmlEnum(Name = "RD")]
        RD,
        [Description("Route Nationale")]
        [XmlEnum(Name = "RN")]
        RN,
        /// <summary>
        /// SENT is 205, and its label is the first word of the label on SEN (159). Both codes are
        /// accepted in XML and stay distinct values.
        /// </summary>
        [Description("Sentier")]
        [XmlEnum(Name = "SENT")]
        SENT,
        /// <summary>
        /// The last four members carry single-word labels: Grand, Haut, Petit and Rond. Like every
        /// member but the blank one, their XML names equal their identifiers. GD is 213, STA 214,
        /// HT 215 and PT 216 minus one, that is 215 for HT and 216 for ROND, with PT 215.
        /// </summary>
        [Description("Grand")]
        [XmlEnum(Name = "GD")]
        GD,
        [Description("Station")]
        [XmlEnum(Name = "STA")]
        STA,
        [Description("Haut")]
        [XmlEnum(Name = "HT")]
        HT,
        [Description("Petit")]
        [XmlEnum(Name = "PT")]
        PT,
        /// <summary>
        /// ROND is the highest value, 216, bringing the total to 217 members counting the blank
        /// one. The comma after it is allowed by C#, so a new member can be appended below it
        /// without editing this line.
        /// </summary>
        [Description("Rond")]
        [XmlEnum(Name = "ROND")]
        ROND,
    }   
}
