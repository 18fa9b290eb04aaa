using System;
using System.Collections.Generic;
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
        /// Objet métier DravezaCS : Fiche_Avant_Contrat_Bien_Perval
        /// Table : tDocument Alias :doc Mappage obligatoire : True
        /// </summary>
        [DravezaClass("tDocument", "doc", true)]
        public class Fiche_Avant_Contrat_Bien_Perval : Piece_electronique
        { 
            /// <summary>
            /// Constructeur recommandé 
            /// </summary>
			public Fiche_Avant_Contrat_Bien_Perval()
            {
				// The BOID "TAC" is three characters long, where the other document types shown
				// use four.
				this.ObjectBoid = Fiche_Avant_Contrat_Bien_Perval.BOID;
				ObjectBoEntId = "D";
			}

            /// <summary>
            /// Propriété : Le Boid
            /// </summary>
            public const String BOID = "TAC";

            /// <summary>
            /// Propriété : Etat
			/// Ignorée dans les mappers automatiques de l'API netframework, ce sont les assesseurs leur base qui sont utilisés
            /// </summary>
            [DravezaProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction, 30137)]
            public Etat_STADEnum? Etat
            {
                // The attribute passes 30137, Fiche_a_generer, which is the same id used by
                // DIA_Safer. The state list mixes the 30xxx ids with 55002 for Prepare.
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Service_de_la_publicite_fonciere
			/// Ignorée dans les mappers automatiques de l'API netframework, ce sont les assesseurs leur base qui sont utilisés
            /// </summary>
            [DravezaProperty("tDocument", "docBURH", MapperHelperEnum.ZipCity)]
            public override VelveRel.Draveza.DravezaConfiguration.ZipEntry Service_de_la_publicite_fonciere
            {
                // As in DIA_Safer, the initializer keeps the property non-null on a new object,
                // starting from a ZipEntry built from null.
                get;
                set;
            } = new VelveRel.Draveza.DravezaConfiguration.ZipEntry(null);
      
            /// <summary>
            /// Propriété : Notaire
			/// Ignorée dans les mappers automatiques de l'API netframework, ce sont les assesseurs leur base qui sont utilisés
            /// </summary>
            [DravezaProperty("tDocument", "docDNOT", MapperHelperEnum.User, 45001)]
            public override KeyValuePair<int,String>? Notaire
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Clerc
			/// Ignorée dans les mappers automatiques de l'API netframework, ce sont les assesseurs leur base qui sont utilisés
            /// </summary>
            [DravezaProperty("tDocument", "docDCLE", MapperHelperEnum.User, 45000)]
            public override KeyValuePair<int,String>? Clerc
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Date_denvoi_planete
            /// </summary>
            [DravezaProperty("tDocument", "docDENP", MapperHelperEnum.Date)]
            public virtual DateTime? Date_denvoi_planete
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Boîte_aux_lettres
            /// </summary>
            [DravezaProperty("tDocument", "docDBAL", MapperHelperEnum.Date)]
            public virtual DateTime? Boîte_aux_lettres
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Validite
			/// Ignorée dans les mappers automatiques de l'API netframework, ce sont les assesseurs leur base qui sont utilisés
            /// </summary>
            [DravezaProperty("tDocument", "docDVAL", MapperHelperEnum.Date)]
            public override DateTime? Validite
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Date_refus_planete
            /// </summary>
            [DravezaProperty("tDocument", "docDRPL", MapperHelperEnum.Date)]
            public virtual DateTime? Date_refus_planete
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Reception
			/// Ignorée dans les mappers automatiques de l'API netframework, ce sont les assesseurs leur base qui sont utilisés
            /// </summary>
            [DravezaProperty("tDocument", "docDREC", MapperHelperEnum.Date)]
            public override DateTime? Reception
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Id_Planete
            /// </summary>
            [DravezaProperty("tDocument", "docGNUM", MapperHelperEnum.None)]
            public virtual String Id_Planete
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Date_de_validation
            /// </summary>
            [DravezaProperty("tDocument", "docVALD", MapperHelperEnum.Date)]
            public virtual DateTime? Date_de_validation
            {
                // docVALD is specific to this form. Validite is a separate date stored in docDVAL.
                get;
                set;
            }

			/// <summary>
			///  Liste cliente :  Etat_du_dossier
			/// Id   : 30005   | Refus Technique
			/// Id   : 30007   | Retourné
			/// Id   : 30137   | Fiche à générer
			/// Id   : 30148   | En attente d'envoi à Planète
			/// Id   : 30165   | En attente d'intégration
			/// Id   : 30166   | Intégré dans l'outil
			/// Id   : 55002   | Préparé pour SIDONIE
			/// </summary>
			public enum Etat_STADEnum
			{
				/// <summary>Refus Technique</summary>
				Refus_Technique_30005 = 30005,
				/// <summary>Retourné</summary>
				Retourne_30007 = 30007,
				/// <summary>Fiche à générer</summary>
				Fiche_a_generer_30137 = 30137,
				/// <summary>En attente d'envoi à Planète</summary>
				En_attente_denvoi_a_Planete_30148 = 30148,
				/// <summary>En attente d'intégration</summary>
				En_attente_dintegration_30165 = 30165,
				/// <summary>Intégré dans l'outil</summary>
				Integre_30166 = 30166,
				/// <summary>Préparé pour SIDONIE</summary>
				Prepare_55002 = 55002,
				/// <summary> non géré pour l'instant </summary>
				Unmanaged = -1
			}
        }
    }
}
