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
        /// Objet métier DravezaCS : Sous_produit
        /// Table : tDocument Alias :doc Mappage obligatoire : True
        /// </summary>
        [DravezaClass("tDocument", "doc", true)]
        public class Sous_produit : Formalite
        { 
            /// <summary>
            /// Constructeur recommandé 
            /// </summary>
			public Sous_produit()
            {
				// The BOID "SPRO" identifies Sous_produit rows within the shared tDocument table.
				this.ObjectBoid = Sous_produit.BOID;
				ObjectBoEntId = "D";
			}

            /// <summary>
            /// Propriété : Le Boid
            /// </summary>
            public const String BOID = "SPRO";

            /// <summary>
            /// Propriété : Etat
			/// Ignorée dans les mappers automatiques de l'API netframework, ce sont les assesseurs leur base qui sont utilisés
            /// </summary>
            [DravezaProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction)]
            public Etat_STADEnum? Etat
            {
                // The Etat attribute passes no extra id, unlike the DIA_Safer and Perval states,
                // which pass 30137. Genere here shares id 30002 with the register state list.
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Demande
			/// Ignorée dans les mappers automatiques de l'API netframework, ce sont les assesseurs leur base qui sont utilisés
            /// </summary>
            [DravezaProperty("tDocument", "docDDEM", MapperHelperEnum.Date)]
            public override DateTime? Demande
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Notaire
			/// Ignorée dans les mappers automatiques de l'API netframework, ce sont les assesseurs leur base qui sont utilisés
            /// </summary>
            [DravezaProperty("tDocument", "docDNOT", MapperHelperEnum.User, 45001)]
            public override KeyValuePair<int,String>? Notaire
            {
                // The ids 45001, 45000 and 45002 passed for Notaire, Clerc and Secretaire differ
                // per role. Keep each one tied to its own column (docDNOT, docDCLE, docDSEC).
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
            /// Propriété : Secretaire
			/// Ignorée dans les mappers automatiques de l'API netframework, ce sont les assesseurs leur base qui sont utilisés
            /// </summary>
            [DravezaProperty("tDocument", "docDSEC", MapperHelperEnum.User, 45002)]
            public override KeyValuePair<int,String>? Secretaire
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
            /// Propriété : Peremption
			/// Ignorée dans les mappers automatiques de l'API netframework, ce sont les assesseurs leur base qui sont utilisés
            /// </summary>
            [DravezaProperty("tDocument", "docDPER", MapperHelperEnum.Date)]
            public override DateTime? Peremption
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Destinataire
			/// Ignorée dans les mappers automatiques de l'API netframework, ce sont les assesseurs leur base qui sont utilisés
            /// </summary>
            [DravezaProperty("tDocument", "docDDES", MapperHelperEnum.None)]
            public override String Destinataire
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Teleactes
            /// </summary>
            [DravezaProperty("tDocument", "docTACT", MapperHelperEnum.IntTraduction, 35003)]
            public virtual Teleactes_TACTEnum? Teleactes
            {
                // The attribute passes 35003, Non_controle, the first Teleactes state. The ids run
                // 35003 to 35008 with no gaps.
                get;
                set;
            }

			/// <summary>
			///  Liste cliente :  Etat_du_sous_produit
			/// Id   : 30002   | Généré
			/// Id   : 30152   | Attaché
			/// </summary>
			public enum Etat_STADEnum
			{
				/// <summary>Généré</summary>
				Genere_30002 = 30002,
				/// <summary>Attaché</summary>
				Attache_30152 = 30152,
				/// <summary> non géré pour l'instant </summary>
				Unmanaged = -1
			}
			/// <summary>
			///  Liste cliente :  Etat_du_TLA
			/// Id   : 35003   | Non contrôlé
			/// Id   : 35004   | Acte non Téléactable, non généré
			/// Id   : 35005   | Contrôle Télé@ctes non valide
			/// Id   : 35006   | Génération des données structurées non valide
			/// Id   : 35007   | Contrôle Télé@ctes et fonctionnels valide
			/// Id   : 35008   | Génération des données structurées valide
			/// </summary>
			public enum Teleactes_TACTEnum
			{
				/// <summary>Non contrôlé</summary>
				Non_controle_35003 = 35003,
				/// <summary>Acte non Téléactable, non généré</summary>
				Acte_non_Teleactable_non_gere_35004 = 35004,
				/// <summary>Contrôle Télé@ctes non valide</summary>
				Controle_Teleactes_non_valide_35005 = 35005,
				/// <summary>Génération des données structurées non valide</summary>
				Generation_donnees_structurees_non_valide_35006 = 35006,
				/// <summary>Contrôle Télé@ctes et fonctionnels valide</summary>
				Controle_Teleactes_valide_35007 = 35007,
				/// <summary>Génération des données structurées valide</summary>
				Generation_donnees_structurees_valide_35008 = 35008,
				/// <summary> non géré pour l'instant </summary>
				Unmanaged = -1
			}
        }
    }
}
