/*
 * Describes an electronic-piece record stored in tDocument, built on Piece_electronique. The
 * constructor stamps BOID "ECAA" and entity id "D". The class overrides
 * Service_de_la_publicite_fonciere with a ZipEntry created from null, mapped with the ZipCity kind
 * to docBURH. It adds coded columns as nullable nested enums.
 */
namespace VelveRel.Inot.Domain.Auto
{
    using System;
    using System.Linq.Expressions;
    using InotClass = VelveRel.Inot.DataMapping.Sql.InotClassAttribute;
    using InotProperty = VelveRel.Inot.DataMapping.Sql.InotPropertyAttribute;
    using MapperHelperEnum = VelveRel.Inot.DataMapping.Sql.MapperHelperEnum;
    using ZipEntry = VelveRel.Inot.InotConfiguration.ZipEntry;

    /// <summary>
    /// Pièce électronique / ECAASE
    /// </summary>
    [InotClass("tDocument", "doc", true)]
    public partial class ECAASE : Piece_electronique
    {

        /// <summary>
        /// Mapped Business Object identifier
        /// </summary>
        public const string BOID = "ECAA";

        /// <summary>
        /// Service_de_la_publicité_foncière
        /// </summary>
        [InotProperty("tDocument", "docBURH", MapperHelperEnum.ZipCity)]
        public override ZipEntry Service_de_la_publicite_fonciere { get; set; } = new ZipEntry(null);

        /// <summary>
        /// Constructor of class ECAASE
        /// </summary>
        public ECAASE() : base()
        {
            // This runs after Piece_electronique's constructor, so "ECAA" is the id a new instance
            // carries. The BOID is four letters even though the class name is ECAASE.
            ObjectBoid = BOID;
            ObjectBoEntId = "D";
        }
        /// <summary>
        /// Codes for docMODP, 90200 to 90202. The Mode_Production attribute passes 90200, the value
        /// of Indefini_90200.
        /// </summary>
        public enum Mode_Production_MODPEnum
        {
            /// <summary>
            /// Unmanaged value
            /// </summary>
            Unmanaged = -1,
            Indefini_90200 = 90200,
            Non_90201 = 90201,
            Oui_90202 = 90202,
        }
        /// <summary>
        /// Mode_Production
        /// </summary>
        [InotProperty("tDocument", "docMODP", MapperHelperEnum.IntTraduction, 90200)]
        public virtual Mode_Production_MODPEnum? Mode_Production { get; set; }

        /// <summary>
        /// This docSTAD code set differs from Acte's; only Genere_30002 is common to both, and that
        /// is the value the Etat attribute here passes. Its values fall into the 30160–30163 and
        /// 90101–90105 blocks apart from 30002, so casting any other number gives an unnamed
        /// member.
        /// </summary>
        public enum Etat_STADEnum
        {
            /// <summary>
            /// Unmanaged value
            /// </summary>
            Unmanaged = -1,
            Genere_30002 = 30002,
            Signe_en_production_30160 = 30160,
            SigneCOMA_en_attente_de_depot_30161 = 30161,
            Depose_en_production_30162 = 30162,
            Depose_en_formation_30163 = 30163,
            Erreur_de_signature_90101 = 90101,
            Erreur_de_conformite_90102 = 90102,
            Signe_par_clerc_90103 = 90103,
            Acte_imparfait_90104 = 90104,
            Erreur_de_depot_90105 = 90105,
        }
        /// <summary>
        /// Etat
        /// </summary>
        [InotProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction, 30002)]
        public Etat_STADEnum? Etat { get; set; }

        /// <summary>
        /// Taille_du_fichier_(Ko)
        /// </summary>
        [InotProperty("tDocument", "docFLEN", MapperHelperEnum.Integer)]
        public virtual Int64? Taille_du_fichier { get; set; }

        /// <summary>
        /// Numero_de_chrono_MICEN
        /// </summary>
        [InotProperty("tDocument", "docNMCN")]
        public virtual string Numero_de_chrono_MICEN { get; set; }

        /// <summary>
        /// Codes for docSTAC. There are no members for 30179 to 30181, and the attribute passes
        /// 30176, the value of Non_genere_30176.
        /// </summary>
        public enum Etat_copie_executoire_STACEnum
        {
            /// <summary>
            /// Unmanaged value
            /// </summary>
            Unmanaged = -1,
            Non_genere_30176 = 30176,
            Genere_30177 = 30177,
            Depose_30178 = 30178,
            Signe_30182 = 30182,
        }
        /// <summary>
        /// Etat_copie_executoire
        /// </summary>
        [InotProperty("tDocument", "docSTAC", MapperHelperEnum.IntTraduction, 30176)]
        public virtual Etat_copie_executoire_STACEnum? Etat_copie_executoire { get; set; }

    } // ECAASE
} // VelveRel.Inot.Domain.Auto
