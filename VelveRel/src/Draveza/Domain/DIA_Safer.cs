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
        /// Objet métier DravezaCS : DIA_Safer
        /// Table : tDocument Alias :doc Mappage obligatoire : True
        /// </summary>
        [DravezaClass("tDocument", "doc", true)]
        public class DIA_Safer : Piece_electronique
        { 
            /// <summary>
            /// Constructeur recommandé 
            /// </summary>
			public DIA_Safer()
            {
				// The BOID "SAFR" marks a row in tDocument as a DIA_Safer.
				this.ObjectBoid = DIA_Safer.BOID;
				ObjectBoEntId = "D";
			}

            /// <summary>
            /// Propriété : Le Boid
            /// </summary>
            public const String BOID = "SAFR";

            /// <summary>
            /// Propriété : Etat
			/// Ignorée dans les mappers automatiques de l'API netframework, ce sont les assesseurs leur base qui sont utilisés
            /// </summary>
            [DravezaProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction, 30137)]
            public Etat_STADEnum? Etat
            {
                // 30137 in the attribute is the id of Fiche_a_generer, the first state in
                // Etat_STADEnum. The state ids are not contiguous: 30137 comes first, then 36120
                // onward, and 36127 and 36134 are absent.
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
                // The initializer makes sure the property is never null on a new object. The
                // ZipEntry it starts with is built from null.
                get;
                set;
            } = new VelveRel.Draveza.DravezaConfiguration.ZipEntry(null);
      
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
            /// Propriété : Numerotation_quotidienne
            /// </summary>
            [DravezaProperty("tDocument", "docNUMQ", MapperHelperEnum.None)]
            public virtual String Numerotation_quotidienne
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
                // docGNUM holds the Planete identifier as text. The same column is used by
                // Fiche_Avant_Contrat_Bien_Perval.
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
            /// Propriété : Date_denvoi_planete
            /// </summary>
            [DravezaProperty("tDocument", "docDENP", MapperHelperEnum.Date)]
            public virtual DateTime? Date_denvoi_planete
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
            /// Propriété : Droits_de_preemptions_prioritaires_restantes
            /// </summary>
            [DravezaProperty("tDocument", "docNPPS", MapperHelperEnum.Integer)]
            public virtual long? Droits_de_preemptions_prioritaires_restantes
            {
                // docNPPS is mapped as an Integer helper but typed long?, so null means no count
                // is stored, not zero.
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Preempte
            /// </summary>
            [DravezaProperty("tDocument", "docDIAP", MapperHelperEnum.Boolean, 1)]
            public virtual bool? Preempte
            {
                // The 1 in the attribute is an extra argument to the Boolean mapper.
                // Suivi_renouvellement on docSUVR is declared without it.
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Suivi_renouvellement
            /// </summary>
            [DravezaProperty("tDocument", "docSUVR", MapperHelperEnum.Boolean)]
            public virtual bool? Suivi_renouvellement
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Secretaire
			/// Ignorée dans les mappers automatiques de l'API netframework, ce sont les assesseurs leur base qui sont utilisés
            /// </summary>
            [DravezaProperty("tDocument", "docDSEC", MapperHelperEnum.User)]
            public override KeyValuePair<int,String>? Secretaire
            {
                // The Secretaire attribute carries no extra id argument here. Sous_produit and
                // Fiche_Avant_Contrat_Bien_Perval pass 45000-45002 on their user fields.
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
            /// Propriété : Decision_preemption_prioritaire
            /// </summary>
            [DravezaProperty("tDocument", "docDPSA", MapperHelperEnum.IntTraduction, 36150)]
            public virtual Decision_preemption_prioritaire_DPSAEnum? Decision_preemption_prioritaire
            {
                // The attribute passes 36150, the id of Non_communiquee, the first member of this
                // list.
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Debut_du_delai_de_reponse
            /// </summary>
            [DravezaProperty("tDocument", "docDDSF", MapperHelperEnum.Date)]
            public virtual DateTime? Debut_du_delai_de_reponse
            {
                // The start and end of the reply period live in separate columns (docDDSF,
                // docDFSF). This class does not order or compute them.
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Fin_du_delai_de_reponse
            /// </summary>
            [DravezaProperty("tDocument", "docDFSF", MapperHelperEnum.Date)]
            public virtual DateTime? Fin_du_delai_de_reponse
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Reponse_SAFER
            /// </summary>
            [DravezaProperty("tDocument", "docRSFR", MapperHelperEnum.IntTraduction, 36140)]
            public virtual Reponse_SAFER_RSFREnum? Reponse_SAFER
            {
                // The attribute passes 36140, the id of Non_communiquee in Reponse_SAFER_RSFREnum.
                // The reply list (3614x) must not be confused with the state list, even where
                // labels match, for example 36141 against 36124.
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Date_denvoi_de_la_confirmation_de_vente
            /// </summary>
            [DravezaProperty("tDocument", "docDCVS", MapperHelperEnum.Date)]
            public virtual DateTime? Date_denvoi_de_la_confirmation_de_vente
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Date_de_demande_de_fixation_judiciaire
            /// </summary>
            [DravezaProperty("tDocument", "docDFJS", MapperHelperEnum.Date)]
            public virtual DateTime? Date_de_demande_de_fixation_judiciaire
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Date_de_complement_dinformations_demande_par_les_SAFER
            /// </summary>
            [DravezaProperty("tDocument", "docDCIS", MapperHelperEnum.Date)]
            public virtual DateTime? Date_de_complement_dinformations_demande_par_les_SAFER
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Date_rejet_pour_dossier_incomplet
            /// </summary>
            [DravezaProperty("tDocument", "docDRDI", MapperHelperEnum.Date)]
            public virtual DateTime? Date_rejet_pour_dossier_incomplet
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Date_dannulation
            /// </summary>
            [DravezaProperty("tDocument", "docDANU", MapperHelperEnum.Date)]
            public virtual DateTime? Date_dannulation
            {
                // docDANU and docDABA are separate dates, but both lead to the single state 36130,
                // Annulee_ou_Abandon_de_la_vente.
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Date_dabandon
            /// </summary>
            [DravezaProperty("tDocument", "docDABA", MapperHelperEnum.Date)]
            public virtual DateTime? Date_dabandon
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Date_de_rupture_du_processus_dematerialise
            /// </summary>
            [DravezaProperty("tDocument", "docDRDE", MapperHelperEnum.Date)]
            public virtual DateTime? Date_de_rupture_du_processus_dematerialise
            {
                get;
                set;
            }
      
            /// <summary>
            /// Propriété : Date_de_publication_de_lacte
            /// </summary>
            [DravezaProperty("tDocument", "docDPUB", MapperHelperEnum.Date)]
            public virtual DateTime? Date_de_publication_de_lacte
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
                // Commentaire maps to the same docNOTD column used by Edition_du_repertoire.
                get;
                set;
            }

			/// <summary>
			///  Liste cliente :  Etat_du_dossier_SAFER
			/// Id   : 30137   | Fiche à générer
			/// Id   : 36120   | Envoyée non purgée
			/// Id   : 36121   | Envoyée purgée
			/// Id   : 36122   | Préempté Office
			/// Id   : 36123   | Renonciation SAFER
			/// Id   : 36124   | Préemptée SAFER
			/// Id   : 36125   | Fixation judiciaire du prix
			/// Id   : 36126   | Vente accordée à la SAFER
			/// Id   : 36128   | A compléter Office
			/// Id   : 36129   | Rejetée dossier incomplet
			/// Id   : 36130   | Annulée ou Abandon de la vente
			/// Id   : 36131   | Rupture dématérialisée
			/// Id   : 36132   | DIA terminée
			/// Id   : 36133   | Préemptée SAFER avec révision du prix
			/// Id   : 36135   | DIA à envoyer
			/// Id   : 36136   | A envoyer
			/// Id   : 36137   | Accusé préemption SAFER
			/// Id   : 36138   | Incohérence SAFER
			/// </summary>
			public enum Etat_STADEnum
			{
				/// <summary>Fiche à générer</summary>
				Fiche_a_generer_30137 = 30137,
				/// <summary>Envoyée non purgée</summary>
				Envoyee_non_purgee_36120 = 36120,
				/// <summary>Envoyée purgée</summary>
				Envoyee_purgee_36121 = 36121,
				/// <summary>Préempté Office</summary>
				Preempte_Office_36122 = 36122,
				/// <summary>Renonciation SAFER</summary>
				Renonciation_SAFER_36123 = 36123,
				/// <summary>Préemptée SAFER</summary>
				Preemptee_SAFER_36124 = 36124,
				/// <summary>Fixation judiciaire du prix</summary>
				Fixation_judiciaire_du_prix_36125 = 36125,
				/// <summary>Vente accordée à la SAFER</summary>
				Vente_accordee_a_la_SAFER_36126 = 36126,
				/// <summary>A compléter Office</summary>
				A_completer_Office_36128 = 36128,
				/// <summary>Rejetée dossier incomplet</summary>
				Rejetee_dossier_incomplet_36129 = 36129,
				/// <summary>Annulée ou Abandon de la vente</summary>
				Annulee_ou_Abandon_de_la_vente_36130 = 36130,
				/// <summary>Rupture dématérialisée</summary>
				Rupture_dematerialisee_36131 = 36131,
				/// <summary>DIA terminée</summary>
				DIA_terminee_36132 = 36132,
				/// <summary>Préemptée SAFER avec révision du prix</summary>
				Preemptee_SAFER_avec_revision_du_prix_36133 = 36133,
				/// <summary>DIA à envoyer</summary>
				DIA_a_envoyer_36135 = 36135,
				/// <summary>Décision PP à envoyer</summary>
				Decision_PP_a_envoyer_36136 = 36136,
				/// <summary>Accusé préemption SAFER</summary>
				AR_Preemption_SAFER_36137 = 36137,
				/// <summary>Incohérence SAFER</summary>
				Incoherence_SAFER_36138 = 36138,
				/// <summary> non géré pour l'instant </summary>
				Unmanaged = -1
			}
			/// <summary>
			///  Liste cliente :  Décision_en_PP_
			/// Id   : 36150   | Non communiquée
			/// Id   : 36151   | Préemptée
			/// Id   : 36152   | Renoncée
			/// </summary>
			public enum Decision_preemption_prioritaire_DPSAEnum
			{
				/// <summary>Non communiquée</summary>
				Non_communiquee_36150 = 36150,
				/// <summary>Préemptée</summary>
				Preemptee_36151 = 36151,
				/// <summary>Renoncée</summary>
				Renoncee_36152 = 36152,
				/// <summary> non géré pour l'instant </summary>
				Unmanaged = -1
			}
			/// <summary>
			///  Liste cliente :  Reponse_SAFER
			/// Id   : 36140   | Non communiquée
			/// Id   : 36141   | Préemptée
			/// Id   : 36142   | Renoncée
			/// Id   : 36143   | Incohérente
			/// Id   : 36144   | Abandon après fixation
			/// Id   : 36145   | Préemptée avec révision du prix
			/// </summary>
			public enum Reponse_SAFER_RSFREnum
			{
				/// <summary>Non communiquée</summary>
				Non_communiquee_36140 = 36140,
				/// <summary>Préemptée</summary>
				Preemptee_36141 = 36141,
				/// <summary>Renoncée</summary>
				Renoncee_36142 = 36142,
				/// <summary>Incohérente</summary>
				Incoherente_36143 = 36143,
				/// <summary>Abandon après fixation</summary>
				Abandon_apres_fixation_36144 = 36144,
				/// <summary>Préemptée avec révision du prix</summary>
				Preemptee_avec_revision_du_prix_36145 = 36145,
				/// <summary> non géré pour l'instant </summary>
				Unmanaged = -1
			}
        }
    }
}
