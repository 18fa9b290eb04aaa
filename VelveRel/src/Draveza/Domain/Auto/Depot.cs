/*
 * Maps the DEPO document type onto tDocument through BaseBoD rather than Document, with two dates,
 * a file name and a previous-state integer. The constructor writes the type and entity codes after
 * the base constructor has run. The date property is named Depot_Date because C# forbids a member
 * sharing its enclosing type's name.
 */
namespace VelveRel.Draveza.Domain.Auto
{
    using System;
    using System.Linq.Expressions;
    using DravezaClass = VelveRel.Draveza.DataMapping.Sql.DravezaClassAttribute;
    using DravezaProperty = VelveRel.Draveza.DataMapping.Sql.DravezaPropertyAttribute;
    using MapperHelperEnum = VelveRel.Draveza.DataMapping.Sql.MapperHelperEnum;

    /// <summary>
    /// Dépôt / DEPO
    /// </summary>
    [DravezaClass("tDocument", "doc", true)]
    public partial class Depot : BaseBoD
    {

        /// <summary>
        /// Mapped Business Object identifier
        /// </summary>
        public const string BOID = "DEPO";

        /// <summary>
        /// Constructor of class Depot
        /// </summary>
        public Depot() : base()
        {
            // After base constructors run, these set the type code "DEPO" and the entity code "D",
            // which equals BaseBoD.BOENTID.
            ObjectBoid = BOID;
            ObjectBoEntId = "D";
        }

        /// <summary>
        /// Dépôt_date
        /// </summary>
        [DravezaProperty("tDocument", "docDDEP", MapperHelperEnum.Date)]
        public virtual DateTime? Depot_Date { get; set; }

        /// <summary>
        /// Retour
        /// </summary>
        [DravezaProperty("tDocument", "docDRET", MapperHelperEnum.Date)]
        public virtual DateTime? Retour { get; set; }

        /// <summary>
        /// Nom_du_fichier
        /// </summary>
        [DravezaProperty("tDocument", "docFINA")]
        public virtual string Nom_du_fichier { get; set; }

        /// <summary>
        /// Etat_précédent_(l'état_plus_en_cours)
        /// </summary>
        [DravezaProperty("tDocument", "docSTAP", MapperHelperEnum.Integer)]
        public virtual Int64? Etat_precedent_letat_plus_en_cours { get; set; }

    } // Depot
} // VelveRel.Draveza.Domain.Auto
