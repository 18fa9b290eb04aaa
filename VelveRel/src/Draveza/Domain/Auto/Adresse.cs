/*
 * Describes an address stored as an extension object: two free-text address lines, a street
 * number, a country, a number suffix, a street type, and a postcode-and-city entry. The class has
 * no logic of its own. It is made of virtual auto-properties, each tagged with a DravezaProperty
 * attribute that repeats the class attribute's "tObjectExtension" string and gives its own key
 * string, a MapperHelperEnum choice, a letter and a number. Two nested enums list the allowed
 * street types and number suffixes. Each enum member carries a Tra label, and each enum ends with
 * an Unmanaged member set to -1.
 */
using System;

namespace VelveRel.Draveza.Domain.Auto
{
    using global::System;
    using global::VelveRel.Draveza.DataMapping.Sql;
    using global::VelveRel.Draveza.DravezaConfiguration;
    
    /// <summary>
    /// The first argument here is the same "tObjectExtension" string that every property attribute
    /// below starts with. "oex" is also the prefix of each property's key string, so renaming
    /// either one means updating every attribute in the class.
    /// </summary>
    [DravezaClass("tObjectExtension", "oex", true)]
    public class Adresse : BaseExtendedBo 
    {
    
        /// <summary>
        /// Returns a fixed constant, so every Adresse instance reports the same identifier whatever
        /// its property values are. The override ties this subclass to that one identifier within
        /// BaseExtendedBo.
        /// </summary>
        public override string ObjectExtensionProId { get { return "XADR"; } }
        /// <summary>
        /// Street types used by the Type property. Each member pairs a Tra label with an explicit
        /// integer, and that integer, not the member's position, is the value the enum holds. The
        /// values run without gaps from 200230 (ancien_chemin) to 200440 (chemin_communalbis).
        /// After that, a separate block starts at 2000131 and ends at 2000138. Any new member needs
        /// a value not already used in either range.
        /// </summary>
        public enum Type_VOIEEnum
        {
            /// <summary>
            /// The identifier is the Tra label with spaces, hyphens and accents reduced to
            /// underscores or plain letters; the label keeps the original spelling.
            /// </summary>
            [Tra("ancien chemin")]
            ancien_chemin = 200230,
            [Tra("aerodrome")]
            aerodrome = 200231,
            [Tra("aerogare")]
            aerogare = 200232,
            [Tra("agglomeration")]
            agglomeration = 200233,
            [Tra("aire")]
            aire = 200234,
            [Tra("allée")]
            allee = 200235,
            [Tra("angle")]
            angle = 200236,
            [Tra("arcade")]
            arcade = 200237,
            [Tra("ancienne route")]
            ancienne_route = 200238,
            [Tra("autoroute")]
            autoroute = 200239,
            [Tra("avenue")]
            avenue = 200240,
            /// <summary>
            /// The leading underscore is needed because base is a reserved C# keyword. The Tra
            /// label still reads "base".
            /// </summary>
            [Tra("base")]
            _base = 200241,
            [Tra("boulevard")]
            boulevard = 200242,
            [Tra("berge")]
            berge = 200243,
            [Tra("bord")]
            bord = 200244,
            [Tra("barriere")]
            barriere = 200245,
            [Tra("bourg")]
            bourg = 200246,
            [Tra("bretelle")]
            bretelle = 200247,
            [Tra("bassin")]
            bassin = 200248,
            [Tra("carriera")]
            carriera = 200249,
            /// <summary>
            /// Where the Tra label lists two spellings separated by a comma, the identifier puts
            /// COMA in place of the comma, as in calleCOMA_callada for "calle, callada".
            /// </summary>
            [Tra("calle, callada")]
            calleCOMA_callada = 200250,
            [Tra("camin")]
            camin = 200251,
            [Tra("camp")]
            camp = 200252,
            [Tra("canal")]
            canal = 200253,
            [Tra("carrefour")]
            carrefour = 200254,
            [Tra("carriere")]
            carriere = 200255,
            [Tra("caserne")]
            caserne = 200256,
            [Tra("chemin communal")]
            chemin_communal = 200257,
            [Tra("centre commercial")]
            centre_commercial = 200258,
            [Tra("chemin departemental")]
            chemin_departemental = 200259,
            [Tra("chemin forestier")]
            chemin_forestier = 200260,
            [Tra("chasse")]
            chasse = 200261,
            [Tra("chemin")]
            chemin = 200262,
            [Tra("cheminement")]
            cheminement = 200263,
            [Tra("chalet")]
            chalet = 200264,
            [Tra("champ")]
            champ = 200265,
            [Tra("chaussee")]
            chaussee = 200266,
            [Tra("chateau")]
            chateau = 200267,
            [Tra("chemin viscinal")]
            chemin_viscinal = 200268,
            [Tra("cite")]
            cite = 200269,
            [Tra("coursive")]
            coursive = 200270,
            [Tra("clos")]
            clos = 200271,
            [Tra("couloir")]
            couloir = 200272,
            [Tra("coin")]
            coin = 200273,
            [Tra("col")]
            col = 200274,
            [Tra("corniche")]
            corniche = 200275,
            [Tra("coron")]
            coron = 200276,
            [Tra("cote")]
            cote = 200277,
            [Tra("cour")]
            cour = 200278,
            [Tra("camping")]
            camping = 200279,
            [Tra("chemin rural")]
            chemin_rural = 200280,
            [Tra("cours")]
            cours = 200281,
            [Tra("croix")]
            croix = 200282,
            [Tra("contour")]
            contour = 200283,
            [Tra("centre")]
            centre = 200284,
            [Tra("darse, darce")]
            darseCOMA_darce = 200285,
            [Tra("deviation")]
            deviation = 200286,
            [Tra("digue")]
            digue = 200287,
            [Tra("domaine")]
            domaine = 200288,
            [Tra("draille")]
            draille = 200289,
            [Tra("descente")]
            descente = 200290,
            [Tra("ecart")]
            ecart = 200291,
            [Tra("ecluse")]
            ecluse = 200292,
            [Tra("embranchement")]
            embranchement = 200293,
            [Tra("emplacement")]
            emplacement = 200294,
            [Tra("enclos")]
            enclos = 200295,
            [Tra("enclave")]
            enclave = 200296,
            [Tra("escalier")]
            escalier = 200297,
            [Tra("esplanade")]
            esplanade = 200298,
            [Tra("espace")]
            espace = 200299,
            [Tra("etang")]
            etang = 200300,
            [Tra("fond")]
            fond = 200301,
            [Tra("faubourg")]
            faubourg = 200302,
            [Tra("fontaine")]
            fontaine = 200303,
            [Tra("foret")]
            foret = 200304,
            [Tra("fort")]
            fort = 200305,
            [Tra("fosse")]
            fosse = 200306,
            [Tra("ferme")]
            ferme = 200307,
            [Tra("galerie")]
            galerie = 200308,
            [Tra("gare")]
            gare = 200309,
            [Tra("grand boulevard")]
            grand_boulevard = 200310,
            [Tra("grande place")]
            grande_place = 200311,
            [Tra("grande rue")]
            grande_rue = 200312,
            [Tra("greve")]
            greve = 200313,
            [Tra("habitation")]
            habitation = 200314,
            [Tra("hameau")]
            hameau = 200315,
            [Tra("hippodrome")]
            hippodrome = 200316,
            [Tra("halle")]
            halle = 200317,
            [Tra("halage")]
            halage = 200318,
            [Tra("hlm")]
            hlm = 200319,
            [Tra("hauteur")]
            hauteur = 200320,
            [Tra("ile")]
            ile = 200321,
            [Tra("ilot")]
            ilot = 200322,
            [Tra("immeuble(s)")]
            immeubles = 200323,
            [Tra("impasse")]
            impasse = 200324,
            [Tra("jardin")]
            jardin = 200325,
            [Tra("jetee")]
            jetee = 200326,
            [Tra("lac")]
            lac = 200327,
            [Tra("lieu-dit")]
            lieu_dit = 200328,
            [Tra("levee")]
            levee = 200329,
            [Tra("lices")]
            lices = 200330,
            [Tra("ligne")]
            ligne = 200331,
            [Tra("lotissement")]
            lotissement = 200332,
            [Tra("mail")]
            mail = 200333,
            [Tra("maison")]
            maison = 200334,
            [Tra("marche")]
            marche = 200335,
            [Tra("mare")]
            mare = 200336,
            [Tra("mas")]
            mas = 200337,
            [Tra("morne")]
            morne = 200338,
            [Tra("marina")]
            marina = 200339,
            [Tra("montee")]
            montee = 200340,
            [Tra("nouvelle route")]
            nouvelle_route = 200341,
            [Tra("parc")]
            parc = 200342,
            [Tra("passage")]
            passage = 200343,
            [Tra("petit chemin")]
            petit_chemin = 200344,
            [Tra("porche")]
            porche = 200345,
            [Tra("phare")]
            phare = 200346,
            [Tra("piste")]
            piste = 200347,
            [Tra("parking")]
            parking = 200348,
            [Tra("place")]
            place = 200349,
            [Tra("placa")]
            placa = 200350,
            [Tra("plage")]
            plage = 200351,
            [Tra("plan")]
            plan = 200352,
            [Tra("placis")]
            placis = 200353,
            [Tra("passerelle")]
            passerelle = 200354,
            [Tra("plaine")]
            plaine = 200355,
            [Tra("plateau")]
            plateau = 200356,
            [Tra("pointe")]
            pointe = 200357,
            [Tra("pont")]
            pont = 200358,
            [Tra("port")]
            port = 200359,
            [Tra("poste")]
            poste = 200360,
            [Tra("poterne")]
            poterne = 200361,
            [Tra("promenade")]
            promenade = 200362,
            [Tra("petite route")]
            petite_route = 200363,
            [Tra("parvis")]
            parvis = 200364,
            [Tra("petite allee")]
            petite_allee = 200365,
            [Tra("porte")]
            porte = 200366,
            [Tra("petite rue")]
            petite_rue = 200367,
            [Tra("placette")]
            placette = 200368,
            [Tra("quartier")]
            quartier = 200369,
            [Tra("quai")]
            quai = 200370,
            [Tra("raccourci")]
            raccourci = 200371,
            [Tra("rempart")]
            rempart = 200372,
            [Tra("résidence")]
            residence = 200373,
            [Tra("rive")]
            rive = 200374,
            [Tra("ruelle")]
            ruelle = 200375,
            [Tra("rocade")]
            rocade = 200376,
            [Tra("rampe")]
            rampe = 200377,
            [Tra("rond-point")]
            rond_point = 200378,
            [Tra("rotonde")]
            rotonde = 200379,
            [Tra("route")]
            route = 200380,
            [Tra("rue")]
            rue = 200381,
            [Tra("ruette")]
            ruette = 200382,
            [Tra("ruisseau")]
            ruisseau = 200383,
            [Tra("ruellette")]
            ruellette = 200384,
            [Tra("ravine")]
            ravine = 200385,
            [Tra("sas")]
            sas = 200386,
            [Tra("sentier, sente")]
            sentierCOMA_sente = 200387,
            [Tra("square")]
            square = 200388,
            [Tra("stade")]
            stade = 200389,
            [Tra("terre")]
            terre = 200390,
            [Tra("tour")]
            tour = 200391,
            [Tra("terre plein")]
            terre_plein = 200392,
            [Tra("traverse")]
            traverse = 200393,
            [Tra("traboule")]
            traboule = 200394,
            [Tra("terrain")]
            terrain = 200395,
            [Tra("tertre")]
            tertre = 200396,
            [Tra("terrasse")]
            terrasse = 200397,
            [Tra("tunnel")]
            tunnel = 200398,
            [Tra("val")]
            val = 200399,
            [Tra("vallon, vallee")]
            vallonCOMA_vallee = 200400,
            [Tra("voie communale")]
            voie_communale = 200401,
            [Tra("vieux chemin")]
            vieux_chemin = 200402,
            [Tra("venelle")]
            venelle = 200403,
            [Tra("via")]
            via = 200404,
            [Tra("viaduc")]
            viaduc = 200405,
            [Tra("ville")]
            ville = 200406,
            [Tra("villa")]
            villa = 200407,
            [Tra("village")]
            village = 200408,
            [Tra("voie")]
            voie = 200409,
            [Tra("voirie")]
            voirie = 200410,
            [Tra("voute")]
            voute = 200411,
            [Tra("voyeul")]
            voyeul = 200412,
            [Tra("vieille route")]
            vieille_route = 200413,
            [Tra("zone d\'activité")]
            zone_dactivite = 200414,
            [Tra("zone d\'aménagement concerté")]
            zone_damenagement_concerte = 200415,
            [Tra("zone d\'aménagement différé")]
            zone_damenagement_differe = 200416,
            [Tra("zone industrielle")]
            zone_industrielle = 200417,
            [Tra("zone")]
            zone = 200418,
            [Tra("zup")]
            zup = 200419,
            [Tra("batiment")]
            batiment = 200420,
            [Tra("pavillon")]
            pavillon = 200421,
            /// <summary>
            /// This member carries the same "aerodrome" label as aerodrome (200231) but has its own
            /// value, 200422. The label alone therefore does not identify one member; only the
            /// integer tells the two apart.
            /// </summary>
            [Tra("aerodrome")]
            Aerodrome2 = 200422,
            [Tra("pre")]
            pre = 200423,
            [Tra("aeroport")]
            aeroport = 200424,
            [Tra("rond")]
            rond = 200425,
            [Tra("palais")]
            palais = 200426,
            [Tra("boucle")]
            boucle = 200427,
            [Tra("grande avenue")]
            grande_avenue = 200428,
            [Tra("cottage")]
            cottage = 200429,
            [Tra("station")]
            station = 200430,
            [Tra("pavee")]
            pavee = 200431,
            [Tra("sentier")]
            sentier = 200432,
            [Tra("moulin")]
            moulin = 200433,
            [Tra("bois")]
            bois = 200434,
            [Tra("grand")]
            grand = 200435,
            [Tra("prairie")]
            prairie = 200436,
            [Tra("cercle")]
            cercle = 200437,
            [Tra("Groupe")]
            Groupe = 200438,
            [Tra("petite avenue")]
            petite_avenue = 200439,
            [Tra("chemin communal(bis)")]
            chemin_communalbis = 200440,
            /// <summary>
            /// The values jump from 200440 to the seven-digit range starting at 2000131. Sorting
            /// the members by value keeps this block after everything above it, so its order
            /// matches its declaration order.
            /// </summary>
            [Tra("carré")]
            carre = 2000131,
            /// <summary>
            /// The identifier keeps the non-ASCII "î" from its label, which C# allows in
            /// identifiers. Code that refers to this member must spell it the same way.
            /// </summary>
            [Tra("cloître")]
            cloître = 2000132,
            [Tra("haut")]
            haut = 2000133,
            [Tra("petit")]
            petit = 2000134,
            [Tra("route départementale")]
            route_departementale = 2000135,
            [Tra("route nationale")]
            route_nationale = 2000136,
            [Tra("sente")]
            sente = 2000137,
            [Tra("zone à urbaniser en priorité")]
            zone_a_urbaniser_en_priorite = 2000138,
            /// <summary>
            /// Holds -1, outside both positive ranges, so it can never collide with a labelled
            /// member. It has no Tra attribute, unlike every other member in this enum.
            /// </summary>
            Unmanaged = -1
        }
          
        /// <summary>
        /// Free-text first address line, stored as given with MapperHelperEnum.None. Its letter is
        /// 'A', and the letters run A, B, C for the three string properties.
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexADR1", MapperHelperEnum.None, 'A', 0)]
        public virtual String Adresse_1 {get; set;}  

        [DravezaProperty("tObjectExtension", "oexADR2", MapperHelperEnum.None, 'B', 0)]
        public virtual String Adresse_2 {get; set;}  

        /// <summary>
        /// Although it holds the street number, the type is String, not an integer, so values such
        /// as "12" or "12-14" keep whatever text they were given. A letter suffix goes in EVOI
        /// instead.
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexNVOI", MapperHelperEnum.None, 'C', 0)]
        public virtual String N {get; set;}  

        /// <summary>
        /// Of all the property attributes, only this one passes a nonzero final number (200059);
        /// the others pass 0. It is one of three IntTraduction properties, and its value is a
        /// nullable Pays_COUNEnum. Null is therefore a separate state from any member of that enum.
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexCOUN", MapperHelperEnum.IntTraduction, 'E', 200059)]
        public virtual Pays_COUNEnum? Pays {get; set;}  

        /// <summary>
        /// Optional suffix to the street number, taken from _EVOIEnum. Because the type is
        /// nullable, "no suffix" is represented by null rather than by Unmanaged, so code reading
        /// it must treat the two cases separately.
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexEVOI", MapperHelperEnum.IntTraduction, 'F', 0)]
        public virtual _EVOIEnum? EVOI {get; set;}  

        /// <summary>
        /// Street type drawn from Type_VOIEEnum through IntTraduction, like Pays and EVOI. A null
        /// value and the Unmanaged member (-1) are two different states: for example, Type == null
        /// is not equal to Type == Type_VOIEEnum.Unmanaged.
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexVOIE", MapperHelperEnum.IntTraduction, 'G', 0)]
        public virtual Type_VOIEEnum? Type {get; set;}  

        /// <summary>
        /// This is the only property that uses MapperHelperEnum.ZipCity. It takes letter 'D', which
        /// sits between N's 'C' and Pays's 'E' even though the property is declared last, so the
        /// letters do not follow declaration order. The initializer gives every new Adresse a
        /// non-null ZipEntry built from null. The public setter can still replace it with null
        /// afterwards.
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexTOWN", MapperHelperEnum.ZipCity, 'D', 0)]
        public virtual ZipEntry CP___Ville { get; set; } = new ZipEntry(null);

        /// <summary>
        /// Street-number suffixes used by EVOI, each labelled by Tra with its own spelling. A
        /// member N exists here as well as the string property N on the class. They live in
        /// different scopes, so they do not clash, but code must qualify _EVOIEnum.N to reach the
        /// enum member.
        /// </summary>
        public enum _EVOIEnum
        {
            [Tra("A")]
            A = 200202,
            [Tra("B")]
            B = 200203,
            /// <summary>
            /// Bis sits between B and C in the sequence, so letter values are not a fixed offset
            /// from A. For example, C is 200205, not 200202 + 2 = 200204 (that value is Bis). Ter
            /// at 200223 pushes U through Z one step further in the same way.
            /// </summary>
            [Tra("Bis")]
            Bis = 200204,
            [Tra("C")]
            C = 200205,
            [Tra("D")]
            D = 200206,
            [Tra("E")]
            E = 200207,
            [Tra("F")]
            F = 200208,
            [Tra("G")]
            G = 200209,
            [Tra("H")]
            H = 200210,
            [Tra("I")]
            I = 200211,
            [Tra("J")]
            J = 200212,
            [Tra("K")]
            K = 200213,
            [Tra("L")]
            L = 200214,
            [Tra("M")]
            M = 200215,
            [Tra("N")]
            N = 200216,
            [Tra("O")]
            O = 200217,
            [Tra("P")]
            P = 200218,
            [Tra("Q")]
            Q = 200219,
            [Tra("R")]
            R = 200220,
            [Tra("S")]
            S = 200221,
            [Tra("T")]
            T = 200222,
            [Tra("Ter")]
            Ter = 200223,
            [Tra("U")]
            U = 200224,
            [Tra("V")]
            V = 200225,
            [Tra("W")]
            W = 200226,
            [Tra("X")]
            X = 200227,
            [Tra("Y")]
            Y = 200228,
            [Tra("Z")]
            Z = 200229,
            /// <summary>
            /// Quater and Qinques break away from the 200202–200229 run and take 200523 and 200524.
            /// Code that treats suffixes as a contiguous range of values would miss these two
            /// members.
            /// </summary>
            [Tra("Quater")]
            Quater = 200523,
            [Tra("Qinques")]
            Qinques = 200524,
            /// <summary>
            /// As in Type_VOIEEnum, -1 lies outside every labelled value and has no Tra label. A
            /// nullable EVOI set to this member is distinct from one left null.
            /// </summary>
            Unmanaged = -1
        }
    }
}
