/*
 * Immeuble describes one record of the tImmeuble table as a subclass of Bien, with each property
 * tied by attribute to a column whose name carries the imm prefix given in the class attribute.
 * The constructor stamps the object's identifiers. Four properties hold coded values as nullable
 * int-backed enums, and each enum member carries its stored code as a name suffix. The other
 * properties are plain strings mapped with no helper, plus one ZIP/city entry mapped through the
 * ZipCity helper.
 */
namespace VelveRel.Inot.Domain.Auto
{
    using System;
    using VelveRel.Inot.DataMapping.Sql;


    /// <summary>
    /// The second argument matches the imm prefix shared by every column named in this class's
    /// property attributes, and the table name is repeated in each property attribute, so renaming
    /// the table means editing all of them.
    /// </summary>
    [InotClass("tImmeuble", "imm", true)]
    public class Immeuble: Bien
    {
        /// <summary>
        /// The constructor uses this constant as the ObjectBoid value; the global:: qualifier makes
        /// System.String resolve to the framework type even if another namespace named System is in
        /// scope.
        /// </summary>
        public const global::System.String BOID = "IMMO";

        /// <summary>
        /// Initialised with a fresh ZipEntry, so a newly constructed instance never returns null
        /// here unless a caller assigns null; it is the only property in this class that uses the
        /// ZipCity helper.
        /// </summary>
        [InotProperty("tImmeuble", "immBURH", MapperHelperEnum.ZipCity)]
        public virtual InotConfiguration.ZipEntry Service_de_la_publicite_fonciere { get; set;}=   new  InotConfiguration.ZipEntry();

        /// <summary>
        /// ObjectBoid and ObjectBoEntId are not declared in this class, so they come from the Bien
        /// hierarchy; every instance gets BOID and "I" at construction, and any later assignment
        /// replaces these values.
        /// </summary>
        public Immeuble()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "I";
        }

        /// <summary>
        /// Nullable, so null (no value) is distinct from Unmanaged (-1); a non-nullable variable of
        /// this enum type would default to 0, which names no member.
        /// </summary>
        [InotProperty("tImmeuble", "immTYPI", MapperHelperEnum.IntTraduction)]
        public virtual Nullable<Nature_TYPIEnum> Nature { get; set; }

        /// <summary>
        /// The codes run from 50001 to 50004 with no gaps, plus Unmanaged; the numeric suffix of
        /// each member name repeats its value, so a new member should keep name and value in step.
        /// </summary>
        public enum Nature_TYPIEnum : int
        {
            /// <summary>
            /// The same -1 sentinel is declared in every enum in this class.
            /// </summary>
            Unmanaged = -1,
            Copropriete_50001 = 50001,
            Terrain_50002 = 50002,
            Propriete_bâtie_50003 = 50003,
            Lotissement_50004 = 50004,
        }

        /// <summary>
        /// Stored as raw text with MapperHelperEnum.None, so this class does no conversion between
        /// column and property.
        /// </summary>
        [InotProperty("tImmeuble", "immREFC", MapperHelperEnum.None)]
        public virtual System.String Ref_Cadastrales { get; set; }

        /// <summary>
        /// N maps column immNVOI and is a string, so this class does no numeric parsing of it.
        /// </summary>
        [InotProperty("tImmeuble", "immNVOI", MapperHelperEnum.None)]
        public virtual System.String N { get; set; }

        /// <summary>
        /// EVOI reuses the column suffix as its property name; like Nature it is nullable, so an
        /// unset value and Unmanaged are different states.
        /// </summary>
        [InotProperty("tImmeuble", "immEVOI", MapperHelperEnum.IntTraduction)]
        public virtual Nullable<_EVOIEnum> EVOI { get; set; }

        /// <summary>
        /// Letters A to Z plus Bis and Ter occupy 200202 to 200229, but Bis sits at 200204 between
        /// B and C, and Ter at 200223 between T and U. A letter therefore cannot be derived from
        /// its alphabet position by offset: C is 200205, not 200202 + 2 = 200204. Quater and
        /// Qinques jump to 200523 and 200524, so a range check of 200202..200229 would reject them.
        /// </summary>
        public enum _EVOIEnum : int
        {
            /// <summary>
            /// Explicit code for a value outside the listed letters, separate from a null property.
            /// </summary>
            Unmanaged = -1,
            A_200202 = 200202,
            B_200203 = 200203,
            Bis_200204 = 200204,
            C_200205 = 200205,
            D_200206 = 200206,
            E_200207 = 200207,
            F_200208 = 200208,
            G_200209 = 200209,
            H_200210 = 200210,
            I_200211 = 200211,
            J_200212 = 200212,
            K_200213 = 200213,
            L_200214 = 200214,
            M_200215 = 200215,
            N_200216 = 200216,
            O_200217 = 200217,
            P_200218 = 200218,
            Q_200219 = 200219,
            R_200220 = 200220,
            S_200221 = 200221,
            T_200222 = 200222,
            Ter_200223 = 200223,
            U_200224 = 200224,
            V_200225 = 200225,
            W_200226 = 200226,
            X_200227 = 200227,
            Y_200228 = 200228,
            Z_200229 = 200229,
            Quater_200523 = 200523,
            Qinques_200524 = 200524,
        }

        /// <summary>
        /// Maps column immVOIE; null means no value, while Unmanaged is the explicit -1 code.
        /// </summary>
        [InotProperty("tImmeuble", "immVOIE", MapperHelperEnum.IntTraduction)]
        public virtual Nullable<Type_VOIEEnum> Type { get; set; }

        /// <summary>
        /// Most members run without gaps from 200230 to 200440; the last eight use seven-digit
        /// codes 2000131 to 2000138, so code that assumes six-digit values or a single continuous
        /// range will mishandle them.
        /// </summary>
        public enum Type_VOIEEnum : int
        {
            /// <summary>
            /// Same -1 sentinel as the other enums in this class, outside both numeric ranges.
            /// </summary>
            Unmanaged = -1,
            ancien_chemin_200230 = 200230,
            aerodrome_200231 = 200231,
            aerogare_200232 = 200232,
            agglomeration_200233 = 200233,
            aire_200234 = 200234,
            allee_200235 = 200235,
            angle_200236 = 200236,
            arcade_200237 = 200237,
            ancienne_route_200238 = 200238,
            autoroute_200239 = 200239,
            avenue_200240 = 200240,
            /// <summary>
            /// The leading underscore is needed because base is a C# keyword and cannot be used as
            /// a bare identifier.
            /// </summary>
            _base_200241 = 200241,
            boulevard_200242 = 200242,
            berge_200243 = 200243,
            bord_200244 = 200244,
            barriere_200245 = 200245,
            bourg_200246 = 200246,
            bretelle_200247 = 200247,
            bassin_200248 = 200248,
            carriera_200249 = 200249,
            calleCOMA_callada_200250 = 200250,
            camin_200251 = 200251,
            camp_200252 = 200252,
            canal_200253 = 200253,
            carrefour_200254 = 200254,
            carriere_200255 = 200255,
            caserne_200256 = 200256,
            chemin_communal_200257 = 200257,
            centre_commercial_200258 = 200258,
            chemin_departemental_200259 = 200259,
            chemin_forestier_200260 = 200260,
            chasse_200261 = 200261,
            chemin_200262 = 200262,
            cheminement_200263 = 200263,
            chalet_200264 = 200264,
            champ_200265 = 200265,
            chaussee_200266 = 200266,
            chateau_200267 = 200267,
            chemin_viscinal_200268 = 200268,
            cite_200269 = 200269,
            coursive_200270 = 200270,
            clos_200271 = 200271,
            couloir_200272 = 200272,
            coin_200273 = 200273,
            col_200274 = 200274,
            corniche_200275 = 200275,
            coron_200276 = 200276,
            cote_200277 = 200277,
            cour_200278 = 200278,
            camping_200279 = 200279,
            chemin_rural_200280 = 200280,
            cours_200281 = 200281,
            croix_200282 = 200282,
            contour_200283 = 200283,
            centre_200284 = 200284,
            darseCOMA_darce_200285 = 200285,
            deviation_200286 = 200286,
            digue_200287 = 200287,
            domaine_200288 = 200288,
            draille_200289 = 200289,
            descente_200290 = 200290,
            ecart_200291 = 200291,
            ecluse_200292 = 200292,
            embranchement_200293 = 200293,
            emplacement_200294 = 200294,
            enclos_200295 = 200295,
            enclave_200296 = 200296,
            escalier_200297 = 200297,
            esplanade_200298 = 200298,
            espace_200299 = 200299,
            etang_200300 = 200300,
            fond_200301 = 200301,
            faubourg_200302 = 200302,
            fontaine_200303 = 200303,
            foret_200304 = 200304,
            fort_200305 = 200305,
            fosse_200306 = 200306,
            ferme_200307 = 200307,
            galerie_200308 = 200308,
            gare_200309 = 200309,
            grand_boulevard_200310 = 200310,
            grande_place_200311 = 200311,
            grande_rue_200312 = 200312,
            greve_200313 = 200313,
            habitation_200314 = 200314,
            hameau_200315 = 200315,
            hippodrome_200316 = 200316,
            halle_200317 = 200317,
            halage_200318 = 200318,
            hlm_200319 = 200319,
            hauteur_200320 = 200320,
            ile_200321 = 200321,
            ilot_200322 = 200322,
            immeubles_200323 = 200323,
            impasse_200324 = 200324,
            jardin_200325 = 200325,
            jetee_200326 = 200326,
            lac_200327 = 200327,
            lieu_dit_200328 = 200328,
            levee_200329 = 200329,
            lices_200330 = 200330,
            ligne_200331 = 200331,
            lotissement_200332 = 200332,
            mail_200333 = 200333,
            maison_200334 = 200334,
            marche_200335 = 200335,
            mare_200336 = 200336,
            mas_200337 = 200337,
            morne_200338 = 200338,
            marina_200339 = 200339,
            montee_200340 = 200340,
            nouvelle_route_200341 = 200341,
            parc_200342 = 200342,
            passage_200343 = 200343,
            petit_chemin_200344 = 200344,
            porche_200345 = 200345,
            phare_200346 = 200346,
            piste_200347 = 200347,
            parking_200348 = 200348,
            place_200349 = 200349,
            placa_200350 = 200350,
            plage_200351 = 200351,
            plan_200352 = 200352,
            placis_200353 = 200353,
            passerelle_200354 = 200354,
            plaine_200355 = 200355,
            plateau_200356 = 200356,
            pointe_200357 = 200357,
            pont_200358 = 200358,
            port_200359 = 200359,
            poste_200360 = 200360,
            poterne_200361 = 200361,
            promenade_200362 = 200362,
            petite_route_200363 = 200363,
            parvis_200364 = 200364,
            petite_allee_200365 = 200365,
            porte_200366 = 200366,
            petite_rue_200367 = 200367,
            placette_200368 = 200368,
            quartier_200369 = 200369,
            quai_200370 = 200370,
            raccourci_200371 = 200371,
            rempart_200372 = 200372,
            residence_200373 = 200373,
            rive_200374 = 200374,
            ruelle_200375 = 200375,
            rocade_200376 = 200376,
            rampe_200377 = 200377,
            rond_point_200378 = 200378,
            rotonde_200379 = 200379,
            route_200380 = 200380,
            rue_200381 = 200381,
            ruette_200382 = 200382,
            ruisseau_200383 = 200383,
            ruellette_200384 = 200384,
            ravine_200385 = 200385,
            sas_200386 = 200386,
            sentierCOMA_sente_200387 = 200387,
            square_200388 = 200388,
            stade_200389 = 200389,
            terre_200390 = 200390,
            tour_200391 = 200391,
            terre_plein_200392 = 200392,
            traverse_200393 = 200393,
            traboule_200394 = 200394,
            terrain_200395 = 200395,
            tertre_200396 = 200396,
            terrasse_200397 = 200397,
            tunnel_200398 = 200398,
            val_200399 = 200399,
            vallonCOMA_vallee_200400 = 200400,
            voie_communale_200401 = 200401,
            vieux_chemin_200402 = 200402,
            venelle_200403 = 200403,
            via_200404 = 200404,
            viaduc_200405 = 200405,
            ville_200406 = 200406,
            villa_200407 = 200407,
            village_200408 = 200408,
            voie_200409 = 200409,
            voirie_200410 = 200410,
            voute_200411 = 200411,
            voyeul_200412 = 200412,
            vieille_route_200413 = 200413,
            zone_dactivite_200414 = 200414,
            zone_damenagement_concerte_200415 = 200415,
            zone_damenagement_differe_200416 = 200416,
            zone_industrielle_200417 = 200417,
            zone_200418 = 200418,
            zup_200419 = 200419,
            batiment_200420 = 200420,
            pavillon_200421 = 200421,
            /// <summary>
            /// Aerodrome2 is a distinct member from aerodrome (200231), with its own code 200422,
            /// so the two never compare equal.
            /// </summary>
            Aerodrome2_200422 = 200422,
            pre_200423 = 200423,
            aeroport_200424 = 200424,
            rond_200425 = 200425,
            palais_200426 = 200426,
            boucle_200427 = 200427,
            grande_avenue_200428 = 200428,
            cottage_200429 = 200429,
            station_200430 = 200430,
            pavee_200431 = 200431,
            sentier_200432 = 200432,
            moulin_200433 = 200433,
            bois_200434 = 200434,
            grand_200435 = 200435,
            prairie_200436 = 200436,
            cercle_200437 = 200437,
            Groupe_200438 = 200438,
            petite_avenue_200439 = 200439,
            chemin_communalbis_200440 = 200440,
            /// <summary>
            /// The seven-digit block starts here; numerically it falls far above 200440, so sorting
            /// by value places these members after zup and the six-digit codes that follow it.
            /// </summary>
            carre_2000131 = 2000131,
            cloître_2000132 = 2000132,
            haut_2000133 = 2000133,
            petit_2000134 = 2000134,
            route_departementale_2000135 = 2000135,
            route_nationale_2000136 = 2000136,
            sente_2000137 = 2000137,
            zone_a_urbaniser_en_priorite_2000138 = 2000138,
        }

        /// <summary>
        /// The three address lines map to separate columns, immIDR1 to immIDR3, as plain text;
        /// nothing in this class joins or validates them.
        /// </summary>
        [InotProperty("tImmeuble", "immIDR1", MapperHelperEnum.None)]
        public virtual System.String Adresse_1 { get; set; }

        [InotProperty("tImmeuble", "immIDR2", MapperHelperEnum.None)]
        public virtual System.String Adresse_2 { get; set; }

        [InotProperty("tImmeuble", "immIDR3", MapperHelperEnum.None)]
        public virtual System.String Adresse_3 { get; set; }

        /// <summary>
        /// Free text mapped without a helper, like the address lines.
        /// </summary>
        [InotProperty("tImmeuble", "immNOTI", MapperHelperEnum.None)]
        public virtual System.String Commentaire { get; set; }
    }
}
