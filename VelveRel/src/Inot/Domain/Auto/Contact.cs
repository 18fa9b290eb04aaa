/*
 * Describes a Contact as a Personne whose properties are each bound by InotProperty to a "per"
 * column of tPerson, together with a MapperHelperEnum kind. The constructor fixes the ObjectBoid
 * and ObjectBoEntId values. Coded fields are nullable enums whose member names end in their
 * numeric code. Several members override base declarations only to attach the column binding for
 * this class.
 */
namespace VelveRel.Inot.Domain.Auto
{
    using System;
    using System.Collections.Generic;
    using VelveRel.Inot.DataMapping.Sql;
    using VelveRel.Inot.Domain.Mapper;
    using VelveRel.Inot.Domain.MetaData;
    using VelveRel.Inot.InotConfiguration;

    [InotClass("tPerson", "per")]
    public class Contact : Personne
    {
        public const string BOID = "COCT";

        /// <summary>
        /// Runs the Personne constructor first, then overwrites ObjectBoid with "COCT" and
        /// ObjectBoEntId with "P". Partenaire calls this constructor and then overwrites ObjectBoid
        /// again with its own BOID.
        /// </summary>
        public Contact () : base()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "P";
        }

        [InotProperty("tPerson", "perEMAI", MapperHelperEnum.None)]
        public override string Email { get ; set ; }

        public enum Civilite_CIVEnum
        {
            /// <summary>
            /// Unmanaged (-1) is a named member and is distinct from a null property. Each other
            /// member keeps its name suffix equal to its value, e.g. Madame_20289 = 20289.
            /// </summary>
            Unmanaged = -1,
            Monsieur_20287 = 20287,
            Madame_20289 = 20289,
            Mademoiselle_20291 = 20291,
            ETUDE_10008387 = 10008387
        }

        [InotProperty("tPerson", "perCIV", MapperHelperEnum.IntTraduction)]
        public virtual Civilite_CIVEnum? Civilite { get; set; }

        [InotProperty("tPerson", "perFNAM", MapperHelperEnum.None)]
        public virtual string Prenom { get ; set ; }

        [InotProperty("tPerson", "perNAIS", MapperHelperEnum.DateNaissance)]
        public virtual DateTime? DNaissance { get ; set ; }

        /// <summary>
        /// Pays takes its enum type from outside Contact and carries the extra attribute argument
        /// 200059, as do the Pays fields of Fiche_historique_marital.
        /// </summary>
        [InotProperty("tPerson", "perCOUN", MapperHelperEnum.IntTraduction, 200059)]
        public virtual Pays_COUNEnum? Pays { get; set; }

        /// <summary>
        /// Each phone and fax field carries a distinct extra argument from 20001 to 20005, and the
        /// declaration order does not follow them: Tel1 (20002) comes before Tel (20001).
        /// </summary>
        [InotProperty("tPerson", "perTEL1", MapperHelperEnum.None, 20002)]
        public virtual string Tel1 { get; set; }

        [InotProperty("tPerson", "perTEL", MapperHelperEnum.None, 20001)]
        public virtual string Tel { get; set; }

        [InotProperty("tPerson", "perTEL2", MapperHelperEnum.None, 20003)]
        public virtual string Tel2 { get; set; }

        [InotProperty("tPerson", "perFAX1", MapperHelperEnum.None, 20005)]
        public virtual string Fax1 { get; set; }

        [InotProperty("tPerson", "perFAX", MapperHelperEnum.None, 20004)]
        public virtual string Fax { get; set; }

        /// <summary>
        /// Starts as an empty ZipEntry rather than null, so reading CP___Ville_Naissance on a fresh
        /// Contact needs no null check unless a caller assigns null.
        /// </summary>
        [InotProperty("tPerson", "perCPDB", MapperHelperEnum.ZipCity)]
        public virtual ZipEntry CP___Ville_Naissance { get ; set ; } = new ZipEntry();

        [InotProperty("tPerson", "perNOTP", MapperHelperEnum.None)]
        public override string Commentaires { get ; set ; }

        [InotProperty("tPerson", "perNOTP1", MapperHelperEnum.None)]
        public virtual string Commentaires1 { get ; set ; }

        [InotProperty("tPerson", "perCHAB", MapperHelperEnum.Boolean)]
        public override bool? Client_habituel { get ; set ; }

        [InotProperty("tPerson", "perVOEU", MapperHelperEnum.Boolean)]
        public override bool? Envoi_des_voeux { get ; set ; }

        [InotProperty("tPerson", "perNPIN", MapperHelperEnum.None)]
        public override string N_interne { get ; set ; }

        [InotProperty("tPerson", "perNOTR", MapperHelperEnum.User, 45001)]
        public override KeyValuePair<int,string>? Notaire_de_letude { get ; set ; }

        [InotProperty("tPerson", "perNOTC", MapperHelperEnum.None)]
        public override string Notaire_client { get ; set ; }

        /// <summary>
        /// Enums that name only Unmanaged still accept any stored number, because C# does not
        /// range-check enum casts; such values just have no member name.
        /// </summary>
        public enum Nature_client_NATCEnum
        {
            Unmanaged = -1,
        }

        /// <summary>
        /// Unlike the properties above, this one and the Renseignement fields are not virtual, so a
        /// subclass can only hide them with its own declarations, as Partenaire does for
        /// Renseignement_1 to 3.
        /// </summary>
        [InotProperty("tPerson", "perNATC", MapperHelperEnum.IntTraduction)]
        public Nature_client_NATCEnum? Nature_client { get; set; }

        public enum Annexe_ANNEEnum
        {
            Unmanaged = -1,
        }

        [InotProperty("tPerson", "perANNE", MapperHelperEnum.IntTraduction)]
        public Annexe_ANNEEnum? Annexe { get; set; }

        public enum Renseignement_1_RSG1Enum
        {
            Unmanaged = -1,
        }

        [InotProperty("tPerson", "perRSG1", MapperHelperEnum.IntTraduction)]
        public Renseignement_1_RSG1Enum? Renseignement_1 { get; set; }

        public enum Renseignement_2_RSG2Enum
        {
            Unmanaged = -1,
        }

        [InotProperty("tPerson", "perRSG2", MapperHelperEnum.IntTraduction)]
        public Renseignement_2_RSG2Enum? Renseignement_2 { get; set; }

        public enum Renseignement_3_RSG3Enum
        {
            Unmanaged = -1,
        }

        [InotProperty("tPerson", "perRSG3", MapperHelperEnum.IntTraduction)]
        public Renseignement_3_RSG3Enum? Renseignement_3 { get; set; }

        public enum Renseignement_4_RSG4Enum
        {
            Unmanaged = -1,
        }

        [InotProperty("tPerson", "perRSG4", MapperHelperEnum.IntTraduction)]
        public Renseignement_4_RSG4Enum? Renseignement_4 { get; set; }

        public enum Renseignement_5_RSG5Enum
        {
            Unmanaged = -1,
        }

        [InotProperty("tPerson", "perRSG5", MapperHelperEnum.IntTraduction)]
        public Renseignement_5_RSG5Enum? Renseignement_5 { get; set; }
    }
}
