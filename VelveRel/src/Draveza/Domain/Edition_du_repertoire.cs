using System;
using VelveRel.Draveza.DataMapping;
using VelveRel.Draveza.DataMapping.Sql;
using VelveRel.Draveza.Domain.Auto;
using VelveRel.Draveza.Domain;
using VelveRel.Draveza;
using VelveRel.Draveza.Domain.Interfaces;
using VelveRel.Draveza.Companies;

namespace VelveRel.Draveza.Domain
{
    namespace Auto
    {

        /// <summary>
        /// Objet métier DravezaCS : Edition_du_repertoire
        /// Table : tDocument Alias :doc Mappage obligatoire : True
        /// </summary>
        [DravezaClass("tDocument", "doc", true)]
        public class Edition_du_repertoire : Document
        { 
            /// <summary>
            /// Constructeur recommandé 
            /// </summary>
			public Edition_du_repertoire()
            {
				// Every type here lives in the shared tDocument table, so this BOID is what tells
				// an Edition_du_repertoire row apart from the other document types.
				this.ObjectBoid = Edition_du_repertoire.BOID;
				// "D" sets the entity family the row belongs to. Every document class shown here
				// sets the same value.
				ObjectBoEntId = "D";
			}

            /// <summary>
            /// Propriété : Le Boid
            /// </summary>
            public const String BOID = "RRPY";

            /// <summary>
            /// Propriété : Intitule
			/// Ignorée dans les mappers automatiques de l'API netframework, ce sont les assesseurs leur base qui sont utilisés
            /// </summary>
            [DravezaProperty("tDocument", "docTITL", MapperHelperEnum.None)]
            public override string Intitule
            {
                // The docTITL column is declared with MapperHelperEnum.None, so it is read and
                // written as plain text with no translation.
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Etat
			/// Ignorée dans les mappers automatiques de l'API netframework, ce sont les assesseurs leur base qui sont utilisés
            /// </summary>
            [DravezaProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction)]
            public Etat_STADEnum? Etat
            {
                // docSTAD holds a list id such as 30002 and is translated to Etat_STADEnum through
                // IntTraduction. A stored id outside the list has no named member, and Unmanaged
                // (-1) is the slot for that case.
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Date_debut_selection
            /// </summary>
            [DravezaProperty("tDocument", "docRRDF", MapperHelperEnum.Date)]
            public virtual DateTime? Date_debut_selection
            {
                // Date_debut_selection and Date_fin_selection are kept in separate columns
                // (docRRDF, docRRDT). No check in this class forces the start to come before the
                // end.
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Date_fin_selection
            /// </summary>
            [DravezaProperty("tDocument", "docRRDT", MapperHelperEnum.Date)]
            public virtual DateTime? Date_fin_selection
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Bouillonofficiel
            /// </summary>
            [DravezaProperty("tDocument", "docRRBO", MapperHelperEnum.IntTraduction)]
            public virtual Bouillonofficiel_RRBOEnum? Bouillonofficiel
            {
                // docRRBO takes 30057 for Brouillon and 30058 for Officiel. A null value leaves
                // the printout kind unset.
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Dernier_n_de_page
            /// </summary>
            [DravezaProperty("tDocument", "docRRNP", MapperHelperEnum.None)]
            public virtual String Dernier_n_de_page
            {
                // Page and register numbers are stored as strings, so the database holds them as
                // text, not as numbers.
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Dernier_n_de_rep
            /// </summary>
            [DravezaProperty("tDocument", "docRRNR", MapperHelperEnum.None)]
            public virtual String Dernier_n_de_rep
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Nombre_de_pages
            /// </summary>
            [DravezaProperty("tDocument", "docRPTP", MapperHelperEnum.None)]
            public virtual String Nombre_de_pages
            {
                get;
                set;
            }

            /// <summary>
            /// Propriété : Commentaire
			/// Ignorée dans les mappers automatiques de l'API netframework, ce sont les assesseurs leur base qui sont utilisés
            /// </summary>
            [DravezaProperty("tDocument", "docNOTD", MapperHelperEnum.None)]
            public override string Commentaire
            {
                get;
                set;
            }

			/// <summary>
			///  Liste cliente :  Etat_du_repertoire
			/// Id   : 30002   | Généré
			/// Id   : 30059   | Terminé
			/// </summary>
			public enum Etat_STADEnum
			{
				/// <summary>Généré</summary>
				Genere_30002 = 30002,
				/// <summary>Terminé</summary>
				Valide_30059 = 30059,
				/// <summary> non géré pour l'instant </summary>
				Unmanaged = -1
			}
			/// <summary>
			/// Id   : 30057   | Brouillon
			/// Id   : 30058   | Officiel
			/// </summary>
			public enum Bouillonofficiel_RRBOEnum
			{
				/// <summary>Brouillon</summary>
				Brouillon_30057 = 30057,
				/// <summary>Officiel</summary>
				Officiel_30058 = 30058,
				/// <summary> non géré pour l'instant </summary>
				Unmanaged = -1
			}
        }
    }
}
