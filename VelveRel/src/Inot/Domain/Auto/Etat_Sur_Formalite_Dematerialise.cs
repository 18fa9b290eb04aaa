using Microsoft.Extensions.Logging;
using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.DataMapping.Sql;

namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// Description BDD : Etat Sur Formalité Dématérialisé/ tDocument.doc.doc109                         
    /// Elément objst cf https://www.dgfip.finances.gouv.fr/fichiers/decoupage_structure_pty_v3006a_1223_ancien_principe.pdf
    /// Maj : 13/04/2020
    /// </summary>
    [InotClass("tDocument", "doc", true)]
    public class Etat_Sur_Formalite_Dematerialise : Etat_Sur_Formalite
    {
        /// <summary>
        /// Type code for dematerialized status reports; it overrides the one set by
        /// Etat_Sur_Formalite.
        /// </summary>
        public const string BOID = "ESFT";
        public Etat_Sur_Formalite_Dematerialise()
        {
            this.ObjectBoid = BOID;
            this.ObjectBoEntId = "D";
        }
        /// <summary>
        /// Description BDD : Intitulé                                     
        /// </summary>
        [InotProperty("tDocument", "docTITL")]
        public virtual string Intitule { get; set; }

        /// <summary>
        /// Description BDD : Etat de réponse
        /// </summary>
        [InotProperty("tDocument", "docESTA", MapperHelperEnum.IntTraduction)]
        public Etat_Reponse_ESTAEnum? Etat_Reponse { get; set; }

        /// <summary>
        /// Description BDD : Etat stad
        /// </summary>
        [InotProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction, 30152)]
        public virtual Etat_STADEnum? Etat { get; set; }

        /// <summary>
        /// Description : Date de délivrance
        /// </summary>         
        [InotProperty("tDocument", "docEDAT", MapperHelperEnum.Date)]
        public override System.DateTime? Delivrance { get; set; }

        /// <summary>
        /// Description : Validité
        /// </summary>         
        [InotProperty("tDocument", "docVALD", MapperHelperEnum.Date)]
        public virtual System.DateTime? Date_de_validation { get; set; }

        /// <summary>
        /// Description : Etat de validité
        /// </summary>         
        [InotProperty("tDocument", "docDVAL", MapperHelperEnum.Date)]
        public virtual System.DateTime? Validite { get; set; }

        /// <summary>
        /// Description : Date de pointage
        /// </summary>  
        [InotProperty("tDocument", "docDPTD", MapperHelperEnum.Date)]
        public virtual System.DateTime? Date_de_Pointage { get; set; }

        /// <summary>
        /// Description : Index
        /// </summary>
        [InotProperty("tDocument", "docINDX")]
        public virtual string Index { get; set; }

        /// <summary>
        /// Description : Date de rejet par planète 
        /// </summary>  
        [InotProperty("tDocument", "docDRPL", MapperHelperEnum.Date)]
        public virtual System.DateTime? Date_refus_planete { get; set; }


        /// <summary>
        /// Response outcome stored in docESTA, separate from the workflow status in docSTAD.
        /// </summary>
        public enum Etat_Reponse_ESTAEnum
        {
            Unmanaged = -1, //Unmanaged
            Positif_30084 = 30084,
            Negatif_30085 = 30085,
        }
        /// <summary>
        /// Only six workflow codes are listed for this report; any other stored docSTAD value has
        /// no member here.
        /// </summary>
        public enum Etat_STADEnum
        {
            /// <summary>
            /// -1 marks a stored status outside these six codes.
            /// </summary>
            Unmanaged = -1, //Unmanaged
            Refus_Technique_30005 = 30005,
            Refuse__Rejete_30144 = 30144,
            En_cours_de_traitement_30147 = 30147,
            Retour_dematerialise_a_pointer_30149 = 30149,
            Pointe_30150 = 30150,
            Attache_30152 = 30152,
        }

    }
}
