/*
 * Declares a Piece_electronique subtype that adds a state field, a file number and a land registry
 * service field, each tagged with a tDocument column name and a MapperHelperEnum value. The
 * constructor sets the two object identifiers after the base constructor has already set them, so
 * its assignments are the ones that remain. Etat is declared without override or new, so it hides
 * the base Etat, which uses its own enum type. Code holding the object as a Piece_electronique
 * therefore reads and writes the base property, and the two can hold different values for one
 * object.
 */
using Microsoft.Extensions.Logging;
using System.Linq;
using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.DataMapping.Sql;

namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// Description BDD : Activer E-Rin/ tDocument.doc.doc64                         
    /// Objet visant à Demander une inscription au RIN pour les formations collaboratives et les utilisateurs concernés. Il permet d\'initier la création d\'une transaction Formalité hypothécaire et de générer la pré-demande.
    /// </summary>
    [InotClass("tDocument", "doc", true)]
    public class Activer_E_RIN : Piece_electronique
    {
        /// <summary>
        /// Type code the constructor writes into ObjectBoid, so every new instance of this class
        /// carries it.
        /// </summary>
        public const string BOID = "ERIN";
        /// <summary>
        /// Runs after the Piece_electronique constructor. ObjectBoid is first set to EPIE by the
        /// base and then replaced by ERIN here.
        /// </summary>
        public Activer_E_RIN()
        {
            this.ObjectBoid = BOID;
            this.ObjectBoEntId = "D";
        }

        /// <summary>
        /// Description BDD : Etat
        /// </summary>
        [InotProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction)]
        public Etat_STADEnum? Etat { get; set; }
        /// <summary>
        /// N° de dossier ERIN
        /// </summary>
        [InotProperty("tDocument", "docNUME", MapperHelperEnum.Count)]
        public virtual string N_dossier_ERIN { get; set; }

        /// <summary>
        /// Service de la publicité foncière
        /// </summary>
        [InotProperty("tDocument", "docBURH", MapperHelperEnum.ZipCity)]
        public override ZipEntry Service_de_la_publicite_fonciere { get; set; } = new ZipEntry(null);


        /// <summary>
        /// Each member's value is the stored integer, and each name ends in that number. The names
        /// and numbers match Piece_electronique.Etat_STADEnum, but the two are separate types.
        /// Moving a value between them takes a cast through int; Pointe_30150 cast that way stays
        /// Pointe_30150.
        /// </summary>
        public enum Etat_STADEnum
        {
            /// <summary>
            /// This is the only negative member, and it lies outside every numbered block.
            /// </summary>
            Unmanaged = -1, //Unmanaged
            /// <summary>
            /// Members fall into blocks 3700 to 3703, 30001 to 30175, 36101 to 36138, 55001 to
            /// 55002 and 90101 to 90105, with gaps. An int in a gap, such as 30020, still casts to
            /// this enum but matches no name, so Enum.IsDefined returns false for it.
            /// </summary>
            Non_classe_3700 = 3700,
            Manuel_3701 = 3701,
            Automatique_3702 = 3702,
            Vise_3703 = 3703,
            Nouveau_30001 = 30001,
            Genere_30002 = 30002,
            Signe_30003 = 30003,
            Depose_30004 = 30004,
            Refus_Technique_30005 = 30005,
            Rejete_30006 = 30006,
            Retourne_30007 = 30007,
            Archive_30008 = 30008,
            Copie_demat_signee_30009 = 30009,
            Envoye_30010 = 30010,
            Supprime_30011 = 30011,
            Recu_30012 = 30012,
            Relance_30013 = 30013,
            /// <summary>
            /// Several labels repeat in different blocks with different numbers, such as Vise at
            /// 3703 and 30014, or Pointe at 30150 and 36108. The numeric suffix keeps the names
            /// distinct, so code must test the exact member it means.
            /// </summary>
            Vise_30014 = 30014,
            Officiel_30015 = 30015,
            Officiel_et_valide_30016 = 30016,
            Valide_30059 = 30059,
            Deposee_30098 = 30098,
            Revenue_30099 = 30099,
            Rejetee_30100 = 30100,
            Refusee_30101 = 30101,
            Annule_30136 = 30136,
            Fiche_a_generer_30137 = 30137,
            A_transferer_a_la_comptabilite_30138 = 30138,
            En_attente_dAO_de_la_comptabilite_30139 = 30139,
            A_envoyer_a_PLANETE_30140 = 30140,
            En_attente_dintegration_des_services_de_publicite_fonciere_30141 = 30141,
            Recu_30142 = 30142,
            En_attente_de_reception_30143 = 30143,
            Refuse__Rejete_30144 = 30144,
            Perime_30145 = 30145,
            En_attente_de_signature_de_la_copie_authentique_dematerialisee_30146 = 30146,
            En_cours_de_traitement_30147 = 30147,
            En_attente_denvoi_a_Planete_30148 = 30148,
            Retour_dematerialise_a_pointer_30149 = 30149,
            Pointe_30150 = 30150,
            Plus_en_Cours_30151 = 30151,
            Attache_30152 = 30152,
            Signe_en_production_30160 = 30160,
            SigneCOMA_en_attente_de_depot_30161 = 30161,
            Depose_en_production_30162 = 30162,
            Depose_en_formation_30163 = 30163,
            En_attente_dintegration_30165 = 30165,
            Integre_30166 = 30166,
            Rejet_definitif_30168 = 30168,
            Refus__Rejet_Partiel_30169 = 30169,
            Depot_en_cours_de_regularisation_30170 = 30170,
            En_cours_denvoi_30171 = 30171,
            Erreur_lors_de_lenvoi_30172 = 30172,
            Transfere_30173 = 30173,
            Repondu_30174 = 30174,
            Repondu_a_tous_30175 = 30175,
            En_attente_de_signature_36101 = 36101,
            A_envoyer_a_Planete_36102 = 36102,
            En_attente_denvoi_a_Planete_36103 = 36103,
            Depose_sur_Planete_36104 = 36104,
            En_cours_de_traitement_36105 = 36105,
            Retour_a_pointer_36106 = 36106,
            Perime_36107 = 36107,
            Pointe_36108 = 36108,
            Integre_36109 = 36109,
            Refuse_par_la_collectivite_36110 = 36110,
            Echec_du_depot_36111 = 36111,
            Echec_de_la_livraison_36112 = 36112,
            Preempte_36113 = 36113,
            Non_preempte_36114 = 36114,
            Dia_Papier_36117 = 36117,
            Envoyee_non_purgee_36120 = 36120,
            Envoyee_purgee_36121 = 36121,
            Preempte_Office_36122 = 36122,
            Renonciation_SAFER_36123 = 36123,
            Preemptee_SAFER_36124 = 36124,
            Fixation_judiciaire_du_prix_36125 = 36125,
            Vente_accordee_a_la_SAFER_36126 = 36126,
            A_completer_Office_36128 = 36128,
            Rejetee_dossier_incomplet_36129 = 36129,
            Annulee_ou_Abandon_de_la_vente_36130 = 36130,
            Rupture_dematerialisee_36131 = 36131,
            DIA_terminee_36132 = 36132,
            Preemptee_SAFER_avec_revision_du_prix_36133 = 36133,
            DIA_a_envoyer_36135 = 36135,
            Decision_PP_a_envoyer_36136 = 36136,
            AR_Preemption_SAFER_36137 = 36137,
            Incoherence_SAFER_36138 = 36138,
            Relance_a_faire_55001 = 55001,
            Prepare_55002 = 55002,
            Erreur_de_signature_90101 = 90101,
            Erreur_de_conformite_90102 = 90102,
            Signe_par_clerc_90103 = 90103,
            Acte_imparfait_90104 = 90104,
            Erreur_de_depot_90105 = 90105,
        }

    }
}
