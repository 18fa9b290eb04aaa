/*
 * Will record mapped to the "tDocument" table with the "doc" prefix rather than to tEvent, derived
 * from BaseBoD. It stores the disposant's identity, deposit and withdrawal data, registration
 * dates, references and two composite values, a postal code with city and an extended address,
 * which are created together with the object. Coded choices are read through IntTraduction into
 * the enums below, each of which uses -1 for unlisted codes. Across the five nested enums the
 * codes form a single run from 30102 to 30117, split by field.
 */
using System;
using System.Collections.Generic;
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.DataMapping;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.InotWorker;

namespace VelveRel.Inot.Domain.Auto
{
    [InotClass("tDocument", "doc", true)]
    public class Testament : BaseBoD
    {
        public const string BOID = "TETA";
                /// <summary>
                /// Field initializers run before the base constructor, so a new Testament already
                /// holds a ZipEntry built from null instead of a null property.
                /// </summary>
                [InotProperty("tDocument","docTCAI",MapperHelperEnum.ZipCity,0)]
        public virtual ZipEntry CP___Ville_Naissance  { get; set; } = new ZipEntry(null);
                /// <summary>
                /// Also created at construction as an empty ExtendedBo typed on Adresse; the 20006
                /// argument goes to the mapper as written.
                /// </summary>
                [InotProperty("tDocument","docXADR",MapperHelperEnum.ExtendedBo,20006)]
        public virtual ExtendedBo<Adresse> Adresse  { get; set; } = new ExtendedBo<Adresse>();

        /// <summary>
        /// Five codes from 30113 to 30117, plus two in a separate range, 10022302 and 10022303.
        /// </summary>
        public enum Cause_Retrait_TCREEnum
        {
            Unmanaged = -1,
            Retrait_pour_deces_30113 = 30113,
            Retrait_pour_autre_testament_authentique_30114 = 30114,
            Retrait_pour_autre_testament_mystique_30115 = 30115,
            Retrait_pour_autre_testament_olographe_30116 = 30116,
            Retrait_sans_autre_depot_30117 = 30117,
            Deces_du_disposant_10022302 = 10022302,
            Retrait_des_causes_10022303 = 10022303,
        }

        /// <summary>
        /// Two codes, 30111 and 30112.
        /// </summary>
        public enum Moyen_disposition_TMDPEnum
        {
            Unmanaged = -1,
            Main_Propre_30111 = 30111,
            Poste_30112 = 30112,
        }

        /// <summary>
        /// Two codes, 30102 and 30103; the Nature property passes 30102, the value of Depot_30102,
        /// to its mapper.
        /// </summary>
        public enum Nature_TNATEnum
        {
            Unmanaged = -1,
            Depot_30102 = 30102,
            Retrait_30103 = 30103,
        }

        /// <summary>
        /// Five codes from 30106 to 30110.
        /// </summary>
        public enum Nature_disposition_TNDPEnum
        {
            Unmanaged = -1,
            TESTAMENT_AUTHENTIQUE_30106 = 30106,
            TESTAMENT_MYSTIQUE_30107 = 30107,
            DONATION_RECIPROQUE_30108 = 30108,
            TESTAMENT_OLOGRAPHE_30109 = 30109,
            AUTRE_30110 = 30110,
        }

        /// <summary>
        /// Two codes, 30104 and 30105.
        /// </summary>
        public enum Sexe_TSEXEnum
        {
            Unmanaged = -1,
            Masculin_30104 = 30104,
            Feminin_30105 = 30105,
        }

        /// <summary>
        /// The order of construction is: the field initializers above, then BaseBoD's constructor,
        /// then this body, which sets "TETA" and "D".
        /// </summary>
        public Testament() : base()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "D";
        }
                /// <summary>
                /// This and the other DateTime? fields are Date-mapped, unlike the string dates in
                /// the event classes.
                /// </summary>
                [InotProperty("tDocument","docTDAR",MapperHelperEnum.Date,0)]
        public virtual DateTime? Retrait  { get; set; } 
                /// <summary>
                /// Numero is a string that uses the Count mapper.
                /// </summary>
                [InotProperty("tDocument","docNUMT",MapperHelperEnum.Count,0)]
        public virtual string Numero  { get; set; } 
                [InotProperty("tDocument","docTCRE",MapperHelperEnum.IntTraduction,0)]
        public virtual Cause_Retrait_TCREEnum? Cause_Retrait  { get; set; } 
                [InotProperty("tDocument","docTNAM",MapperHelperEnum.None,0)]
        public virtual string Nom_du_disposant  { get; set; } 
                [InotProperty("tDocument","docTNAT",MapperHelperEnum.IntTraduction,30102)]
        public virtual Nature_TNATEnum? Nature  { get; set; } 
                [InotProperty("tDocument","docTCOD",MapperHelperEnum.None,0)]
        public virtual string Code  { get; set; } 
                [InotProperty("tDocument","docTCLE",MapperHelperEnum.None,0)]
        public virtual string Clerc_libre  { get; set; } 
                [InotProperty("tDocument","docTINS",MapperHelperEnum.Date,0)]
        public virtual DateTime? Inscription  { get; set; } 
                /// <summary>
                /// The User mapper gives an int key and string pair, stored beside the free-text
                /// Clerc_libre; 45000 goes to the mapper as written.
                /// </summary>
                [InotProperty("tDocument","docDCLE",MapperHelperEnum.User,45000)]
        public virtual KeyValuePair<int, string>? Clerc  { get; set; } 
                [InotProperty("tDocument","docTINM",MapperHelperEnum.Boolean,0)]
        public virtual bool? Inscription_Minitel  { get; set; } 
                [InotProperty("tDocument","docTPNA",MapperHelperEnum.None,0)]
        public virtual string Prenom_du_disposant  { get; set; } 
                [InotProperty("tDocument","docTRAD",MapperHelperEnum.Date,0)]
        public virtual DateTime? Radiation  { get; set; } 
                [InotProperty("tDocument","docTSEX",MapperHelperEnum.IntTraduction,0)]
        public virtual Sexe_TSEXEnum? Sexe  { get; set; } 
                [InotProperty("tDocument","docTDAD",MapperHelperEnum.Date,0)]
        public virtual DateTime? Retour_ADSN  { get; set; } 
                [InotProperty("tDocument","docTPCN",MapperHelperEnum.None,0)]
        public virtual string Nom_du_Conjoint  { get; set; } 
                [InotProperty("tDocument","docTNAI",MapperHelperEnum.Date,0)]
        public virtual DateTime? Naissance  { get; set; } 
                [InotProperty("tDocument","docTVIS",MapperHelperEnum.Date,0)]
        public virtual DateTime? Visa  { get; set; } 
                [InotProperty("tDocument","docTIAD",MapperHelperEnum.None,0)]
        public virtual string N_inscription_ADSN  { get; set; } 
                /// <summary>
                /// Codicilles, TDC2 and TDC3 map to docTDC1, docTDC2 and docTDC3, a series of three
                /// Date columns.
                /// </summary>
                [InotProperty("tDocument","docTDC1",MapperHelperEnum.Date,0)]
        public virtual DateTime? Codicilles  { get; set; } 
                /// <summary>
                /// Pays_COUNEnum is declared outside this class, and 200059 goes to the mapper as
                /// written.
                /// </summary>
                [InotProperty("tDocument","docCOUN",MapperHelperEnum.IntTraduction,200059)]
        public virtual Pays_COUNEnum? Pays  { get; set; } 
                [InotProperty("tDocument","docTDEC",MapperHelperEnum.Date,0)]
        public virtual DateTime? Deces  { get; set; } 
                [InotProperty("tDocument","docTDC2",MapperHelperEnum.Date,0)]
        public virtual DateTime? TDC2  { get; set; } 
                [InotProperty("tDocument","docTDC3",MapperHelperEnum.Date,0)]
        public virtual DateTime? TDC3  { get; set; } 
                [InotProperty("tDocument","docTNAC",MapperHelperEnum.None,0)]
        public virtual string N_Acte  { get; set; } 
                [InotProperty("tDocument","docTNCP",MapperHelperEnum.None,0)]
        public virtual string N_Compte  { get; set; } 
                [InotProperty("tDocument","docTNDP",MapperHelperEnum.IntTraduction,0)]
        public virtual Nature_disposition_TNDPEnum? Nature_disposition  { get; set; } 
                [InotProperty("tDocument","docTMDP",MapperHelperEnum.IntTraduction,0)]
        public virtual Moyen_disposition_TMDPEnum? Moyen_disposition  { get; set; } 
                [InotProperty("tDocument","docTDAT",MapperHelperEnum.Date,0)]
        public virtual DateTime? Disposition  { get; set; } 
                [InotProperty("tDocument","docNOTD",MapperHelperEnum.None,0)]
        public virtual string Commentaire  { get; set; } 
    }
}
