/*
 * Describes an Etat_Sur_Formalite record stored in tDocument, built on BaseBoD like Depot. The
 * constructor stamps BOID "ETAT" and entity id "D". The mapped properties are strings, one date,
 * one integer and one coded enum.
 */
namespace VelveRel.Inot.Domain.Auto
{
    using System;
    using System.Linq.Expressions;
    using InotClass = VelveRel.Inot.DataMapping.Sql.InotClassAttribute;
    using InotProperty = VelveRel.Inot.DataMapping.Sql.InotPropertyAttribute;
    using MapperHelperEnum = VelveRel.Inot.DataMapping.Sql.MapperHelperEnum;

    /// <summary>
    /// Etat_sur_formalité / ETAT
    /// </summary>
    [InotClass("tDocument", "doc", true)]
    public partial class Etat_Sur_Formalite : BaseBoD
    {

        /// <summary>
        /// Mapped Business Object identifier
        /// </summary>
        public const string BOID = "ETAT";

        /// <summary>
        /// Constructor of class Etat_Sur_Formalite
        /// </summary>
        public Etat_Sur_Formalite() : base()
        {
            // BaseBoD's constructor has already run, so "ETAT" here is the BOID a new instance
            // carries. It is the value that separates it from Depot, which also uses BaseBoD and
            // "D".
            ObjectBoid = BOID;
            ObjectBoEntId = "D";
        }

        /// <summary>
        /// Arborescence
        /// </summary>
        [InotProperty("tDocument", "docDIRC", MapperHelperEnum.Integer)]
        public virtual Int64? Arborescence { get; set; }

        /// <summary>
        /// Codes for docESTA, only 30084 and 30085. The Etat_Reponse attribute passes 30084, the
        /// value of Positif_30084. Casting any other integer except -1 gives an unnamed member.
        /// </summary>
        public enum Etat_Reponse_ESTAEnum
        {
            /// <summary>
            /// Unmanaged value
            /// </summary>
            Unmanaged = -1,
            Positif_30084 = 30084,
            /// <summary>
            /// This is the last code in the block, so a new code would need a value that no
            /// existing member already uses.
            /// </summary>
            Negatif_30085 = 30085,
        }
        /// <summary>
        /// Etat_réponse
        /// </summary>
        [InotProperty("tDocument", "docESTA", MapperHelperEnum.IntTraduction, 30084)]
        public virtual Etat_Reponse_ESTAEnum? Etat_Reponse { get; set; }

        /// <summary>
        /// Chef
        /// </summary>
        [InotProperty("tDocument", "docECHF")]
        public virtual string Chef { get; set; }

        /// <summary>
        /// Biens_vendus
        /// </summary>
        [InotProperty("tDocument", "docEBIV")]
        public virtual string Biens_vendus { get; set; }

        /// <summary>
        /// Numéro
        /// </summary>
        [InotProperty("tDocument", "docENUM")]
        public virtual string Numero { get; set; }

        /// <summary>
        /// Délivrance
        /// </summary>
        [InotProperty("tDocument", "docEDAT", MapperHelperEnum.Date)]
        public virtual DateTime? Delivrance { get; set; }

        /// <summary>
        /// Chef_du_SPF
        /// </summary>
        [InotProperty("tDocument", "docNCON")]
        public virtual string Chef_du_SPF { get; set; }

        /// <summary>
        /// Commentaire
        /// </summary>
        [InotProperty("tDocument", "docNOTD")]
        public virtual string Commentaire { get; set; }

    } // Etat_Sur_Formalite
} // VelveRel.Inot.Domain.Auto
