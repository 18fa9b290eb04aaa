namespace BRINETRO.Interop.Domain.norm02 {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class IdentitePersonneMoraleType {
        private string sigleField;
        private string raisonSocialeField;
        private string categorieJuridiqueField;
        private string sirenField;
        private IdentitePersonneMoraleTypeRCS rCSField;
        private string capitalField;
        private AdresseType siegeSocialField;
        private System.Collections.Generic.List<AdresseType> adresseField;
        private string codeAPEField;
        private EnumOuiNon? soumisISField;
        private System.Collections.Generic.List<delimiter> delimiterField;
        private System.Collections.Generic.List<System.Xml.XmlElement> anyField;
        public enum FormeJuridique {
            Organisme_de_placement_collectif_en_valeurs_mobilières_sans_personnalité_morale = 0,
            Entrepreneur_individuel = 1000,
            Indivision_entre_personnes_physiques_ = 2110,
            Indivision_avec_personne_morale_ = 2120,
            Société_créée_de_fait_entre_personnes_physiques_ = 2210,
            Société_créée_de_fait_avec_personne_morale_ = 2220,
            Société_en_participation_entre_personnes_physiques_ = 2310,
            Société_en_participation_avec_personne_morale_ = 2320,
            Société_en_participation_de_professions_libérales_ = 2385,
            Fiducie_ = 2400,
            Paroisse_hors_zone_concordataire_ = 2700,
            Autre_groupement_de_droit_privé_non_doté_de_la_personnalité_morale_ = 2900,
            Représentation_ou_agence_commerciale_d_état_ou_organisme_public_étranger_immatriculé_au_RCS_ = 3110,
            Société_commerciale_étrangère_immatriculée_au_RCS = 3120,
            Organisation_internationale_ = 3205,
            État_collectivité_ou_établissement_public_étranger = 3210,
            Société_étrangère_non_immatriculée_au_RCS_ = 3220,
            Autre_personne_morale_de_droit_étranger_ = 3290,
            Établissement_public_national_à_caractère_industriel_ou_commercial_doté_d_un_comptable_public_ = 4110,
            Établissement_public_national_à_caractère_industriel_ou_commercial_non_doté_d_un_comptable_public_ = 4120,
            Exploitant_public_ = 4130,
            Établissement_public_local_à_caractère_industriel_ou_commercial_ = 4140,
            Régie_d_une_collectivité_locale_à_caractère_industriel_ou_commercial_ = 4150,
            Institution_Banque_de_France_ = 4160,
            Société_de_caution_mutuelle_ = 5191,
            Société_coopérative_de_banque_populaire_ = 5192,
            Caisse_de_crédit_maritime_mutuel_ = 5193,
            Caisse_fédérale_de_crédit_mutuel_ = 5194,
            Association_coopérative_inscrite_droit_local_Alsace_Moselle_ = 5195,
            Caisse_d_épargne_et_de_prévoyance_à_forme_coopérative_ = 5196,
            Société_en_nom_collectif_ = 5202,
            Société_en_nom_collectif_coopérative_ = 5203,
            Société_en_commandite_simple_ = 5306,
            Société_en_commandite_simple_coopérative_ = 5307,
            Société_en_commandite_par_actions_ = 5308,
            Société_en_commandite_par_actions_coopérative_ = 5309,
            Société_en_libre_partenariat_SLP,
            Société_de_Participations_Financières_de_Profession_Libérale_Société_en_commandite_par_actions_SPFPL_SCA = 5370,
            Société_d_exercice_libéral_en_commandite_par_actions_ = 5385,
            SARL_nationale_ = 5410,
            SARL_d_économie_mixte_ = 5415,
            SARL_immobilière_pour_le_commerce_et_l_industrie_SICOMI_ = 5422,
            SARL_immobilière_de_gestion = 5426,
            SARL_d_aménagement_foncier_et_d_équipement_rural_SAFER = 5430,
            SARL_mixte_d_intérêt_agricole_SMIA_ = 5431,
            SARL_d_intérêt_collectif_agricole_SICA_ = 5432,
            SARL_d_attribution_ = 5442,
            SARL_coopérative_de_construction_ = 5443,
            SARL_coopérative_de_consommation_ = 5451,
            SARL_coopérative_artisanale_ = 5453,
            SARL_coopérative_d_intérêt_maritime_ = 5454,
            SARL_coopérative_de_transport = 5455,
            SARL_coopérative_ouvrière_de_production_SCOP = 5458,
            SARL_union_de_sociétés_coopératives_ = 5459,
            Autre_SARL_coopérative_ = 5460,
            Société_de_Participations_Financières_de_Profession_Libérale_Société_à_responsabilité_limitée_SPFPL_SARL = 5470,
            Société_d_exercice_libéral_à_responsabilité_limitée_ = 5485,
            Société_à_responsabilité_limitée_sans_autre_indication = 5499,
            SA_à_participation_ouvrière_à_conseil_d_administration_ = 5505,
            SA_nationale_à_conseil_d_administration_ = 5510,
            SA_d_économie_mixte_à_conseil_d_administration_ = 5515,
            Fonds_à_forme_sociétale_à_conseil_d_administration = 5520,
            SA_immobilière_pour_le_commerce_et_l_industrie_SICOMI_à_conseil_d_administration = 5522,
            SA_immobilière_d_investissement_à_conseil_d_administration = 5525,
            SA_d_aménagement_foncier_et_d_équipement_rural_SAFER_à_conseil_d_administration = 5530,
            Société_anonyme_mixte_d_intérêt_agricole_SMIA_à_conseil_d_administration_ = 5531,
            SA_d_intérêt_collectif_agricole_SICA_à_conseil_d_administration = 5532,
            SA_d_attribution_à_conseil_d_administration = 5542,
            SA_coopérative_de_construction_à_conseil_d_administration = 5543,
            SA_de_HLM_à_conseil_d_administration_ = 5546,
            SA_coopérative_de_production_de_HLM_à_conseil_d_administration_ = 5547,
            SA_de_crédit_immobilier_à_conseil_d_administration_ = 5548,
            SA_coopérative_de_consommation_à_conseil_d_administration_ = 5551,
            SA_coopérative_de_commerçants_détaillants_à_conseil_d_administration = 5552,
            SA_coopérative_artisanale_à_conseil_d_administration_ = 5553,
            SA_coopérative_d_intérêt_maritime_à_conseil_d_administration_ = 5554,
            SA_coopérative_de_transport_à_conseil_d_administration = 5555,
            SA_coopérative_ouvrière_de_production_SCOP_à_conseil_d_administration = 5558,
            SA_union_de_sociétés_coopératives_à_conseil_d_administration_ = 5559,
            Autre_SA_coopérative_à_conseil_d_administration_ = 5560,
            Société_de_Participations_Financières_de_Profession_Libérale_Société_anonyme_à_conseil_d_administration_SPFPL_SA_à_conseil_d_administration = 5570,
            Société_d_exercice_libéral_à_forme_anonyme_à_conseil_d_administration_ = 5585,
            SA_à_conseil_d_administration_sai = 5599,
            SA_à_participation_ouvrière_à_directoire_ = 5605,
            SA_nationale_à_directoire_ = 5610,
            SA_d_économie_mixte_à_directoire_ = 5615,
            Fonds_à_forme_sociétale_à_directoire = 5620,
            SA_immobilière_pour_le_commerce_et_l_industrie_SICOMI_à_directoire = 5622,
            SA_immobilière_d_investissement_à_directoire_ = 5625,
            Safer_anonyme_à_directoire_ = 5630,
            SA_mixte_d_intérêt_agricole_SMIA = 5631,
            SA_d_intérêt_collectif_agricole_SICA = 5632,
            SA_d_attribution_à_directoire = 5642,
            SA_coopérative_de_construction_à_directoire = 5643,
            SA_de_HLM_à_directoire = 5646,
            Société_coopérative_de_production_de_HLM_anonyme_à_directoire_ = 5647,
            SA_de_crédit_immobilier_à_directoire_ = 5648,
            SA_coopérative_de_consommation_à_directoire_ = 5651,
            SA_coopérative_de_commerçants_détaillants_à_directoire = 5652,
            SA_coopérative_artisanale_à_directoire_ = 5653,
            SA_coopérative_d_intérêt_maritime_à_directoire_ = 5654,
            SA_coopérative_de_transport_à_directoire_ = 5655,
            SA_coopérative_ouvrière_de_production_SCOP_à_directoire = 5658,
            SA_union_de_sociétés_coopératives_à_directoire_ = 5659,
            Autre_SA_coopérative_à_directoire = 5660,
            Société_de_Participations_Financières_de_Profession_Libérale_Société_anonyme_à_Directoire_SPFPL_SA_à_directoire = 5670,
            Société_d_exercice_libéral_à_forme_anonyme_à_directoire_ = 5685,
            SA_à_directoire_sai = 5699,
            SAS_société_par_actions_simplifiée = 5710,
            Société_de_Participations_Financières_de_Profession_Libérale_Société_par_actions_simplifiée_SPFPL_SAS = 5770,
            Société_d_exercice_libéral_par_action_simplifiée_ = 5785,
            Société_européenne_ = 5800,
            Caisse_d_Épargne_et_de_Prévoyance_ = 6100,
            Groupement_européen_d_intérêt_économique_GEIE_ = 6210,
            Groupement_d_intérêt_économique_GIE_ = 6220,
            Coopérative_d_utilisation_de_matériel_agricole_en_commun_CUMA_ = 6316,
            Société_coopérative_agricole_ = 6317,
            Union_de_sociétés_coopératives_agricoles_ = 6318,
            Société_d_assurance_à_forme_mutuelle = 6411,
            Sociétés_Interprofessionnelles_de_Soins_Ambulatoires = 6511,
            Société_civile_de_placement_collectif_immobilier_SCPI_ = 6521,
            Société_civile_d_intérêt_collectif_agricole_SICA_ = 6532,
            Groupement_agricole_d_exploitation_en_commun_GAEC_ = 6533,
            Groupement_foncier_agricole_ = 6534,
            Groupement_agricole_foncier_ = 6535,
            Groupement_forestier_ = 6536,
            Groupement_pastoral_ = 6537,
            Groupement_foncier_et_rural = 6538,
            Société_civile_foncière_ = 6539,
            Société_civile_immobilière_ = 6540,
            Société_civile_immobilière_de_construction_vente = 6541,
            Société_civile_d_attribution_ = 6542,
            Société_civile_coopérative_de_construction_ = 6543,
            Société_civile_immobilière_d__accession_progressive_à_la_propriété = 6544,
            Société_civile_coopérative_de_consommation_ = 6551,
            Société_civile_coopérative_d_intérêt_maritime_ = 6554,
            Société_civile_coopérative_entre_médecins_ = 6558,
            Autre_société_civile_coopérative_ = 6560,
            SCP_d_avocats_ = 6561,
            SCP_d_avocats_aux_conseils_ = 6562,
            SCP_d_avoués_d_appel_ = 6563,
            SCP_d_huissiers_ = 6564,
            SCP_de_notaires_ = 6565,
            SCP_de_commissaires_priseurs_ = 6566,
            SCP_de_greffiers_de_tribunal_de_commerce_ = 6567,
            SCP_de_conseils_juridiques_ = 6568,
            SCP_de_commissaires_aux_comptes_ = 6569,
            SCP_de_médecins_ = 6571,
            SCP_de_dentistes_ = 6572,
            SCP_d_infirmiers_ = 6573,
            SCP_de_masseurs_kinésithérapeutes = 6574,
            SCP_de_directeurs_de_laboratoire_d_analyse_médicale_ = 6575,
            SCP_de_vétérinaires_ = 6576,
            SCP_de_géomètres_experts = 6577,
            SCP_d_architectes_ = 6578,
            Autre_société_civile_professionnelle = 6585,
            Société_civile_de_moyens_ = 6589,
            Caisse_locale_de_crédit_mutuel_ = 6595,
            Caisse_de_crédit_agricole_mutuel_ = 6596,
            Société_civile_d_exploitation_agricole_ = 6597,
            Exploitation_agricole_à_responsabilité_limitée_ = 6598,
            Autre_société_civile_ = 6599,
            Autre_personne_de_droit_privé_inscrite_au_registre_du_commerce_et_des_sociétés = 6901,
            Autorité_constitutionnelle_ = 7111,
            Autorité_administrative_ou_publique_indépendante = 7112,
            Ministère_ = 7113,
            Service_central_d_un_ministère_ = 7120,
            Service_du_ministère_de_la_Défense_ = 7150,
            Service_déconcentré_à_compétence_nationale_d_un_ministère_hors_Défense = 7160,
            Service_déconcentré_de_l_État_à_compétence_inter_régionale_ = 7171,
            Service_déconcentré_de_l_État_à_compétence_inter_départementale_ = 7172,
            Autre_Service_déconcentré_de_l_État_à_compétence_territoriale_ = 7179,
            Ecole_nationale_non_dotée_de_la_personnalité_morale_ = 7190,
            Commune_et_commune_nouvelle_ = 7210,
            Département_ = 7220,
            Collectivité_et_territoire_d_Outre_Mer = 7225,
            Autre_Collectivité_territoriale_ = 7229,
            Région_ = 7230,
            Commune_associée_et_commune_déléguée_ = 7312,
            Section_de_commune_ = 7313,
            Ensemble_urbain_ = 7314,
            Association_syndicale_autorisée_ = 7321,
            Association_foncière_urbaine_ = 7322,
            Association_foncière_de_remembrement_ = 7323,
            Établissement_public_local_d_enseignement_ = 7331,
            Pôle_métropolitain = 7340,
            Secteur_de_commune_ = 7341,
            District_urbain_ = 7342,
            Communauté_urbaine_ = 7343,
            Métropole = 7344,
            Syndicat_intercommunal_à_vocation_multiple_SIVOM_ = 7345,
            Communauté_de_communes_ = 7346,
            Communauté_de_villes_ = 7347,
            Communauté_d_agglomération_ = 7348,
            Autre_établissement_public_local_de_coopération_non_spécialisé_ou_entente_ = 7349,
            Institution_interdépartementale_ou_entente = 7351,
            Institution_interrégionale_ou_entente_ = 7352,
            Syndicat_intercommunal_à_vocation_unique_SIVU_ = 7353,
            Syndicat_mixte_fermé_ = 7354,
            Syndicat_mixte_ouvert = 7355,
            Commission_syndicale_pour_la_gestion_des_biens_indivis_des_communes_ = 7356,
            Pôle_d_équilibre_territorial_et_rural_PETR = 7357,
            Centre_communal_d_action_sociale_ = 7361,
            Caisse_des_écoles_ = 7362,
            Caisse_de_crédit_municipal_ = 7363,
            Établissement_d_hospitalisation_ = 7364,
            Syndicat_inter_hospitalier_ = 7365,
            Établissement_public_local_social_et_médico_social_ = 7366,
            Centre_Intercommunal_d_action_sociale_CIAS = 7367,
            Office_public_d_habitation_à_loyer_modéré_OPHLM_ = 7371,
            Service_départemental_d_incendie_et_de_secours_SDIS = 7372,
            Établissement_public_local_culturel_ = 7373,
            Régie_d_une_collectivité_locale_à_caractère_administratif_ = 7378,
            Autre_Établissement_public_administratif_local_ = 7379,
            Organisme_consulaire_ = 7381,
            Établissement_public_national_ayant_fonction_d_administration_centrale_ = 7382,
            Établissement_public_national_à_caractère_scientifique_culturel_et_professionnel_ = 7383,
            Autre_établissement_public_national_d_enseignement_ = 7384,
            Autre_établissement_public_national_administratif_à_compétence_territoriale_limitée_ = 7385,
            Établissement_public_national_à_caractère_administratif_ = 7389,
            Groupement_d_intérêt_public_GIP_ = 7410,
            Établissement_public_des_cultes_d_Alsace_Lorraine_ = 7430,
            Etablissement_public_administratif_cercle_et_foyer_dans_les_armées_ = 7450,
            Groupement_de_coopération_sanitaire_à_gestion_publique_ = 7470,
            Autre_personne_morale_de_droit_administratif_ = 7490,
            Régime_général_de_la_Sécurité_Sociale = 8110,
            Régime_spécial_de_Sécurité_Sociale = 8120,
            Institution_de_retraite_complémentaire_ = 8130,
            Mutualité_sociale_agricole_ = 8140,
            Régime_maladie_des_non_salariés_non_agricoles_ = 8150,
            Régime_vieillesse_ne_dépendant_pas_du_régime_général_de_la_Sécurité_Sociale = 8160,
            Régime_d_assurance_chômage_ = 8170,
            Autre_régime_de_prévoyance_sociale_ = 8190,
            Mutuelle_ = 8210,
            Assurance_mutuelle_agricole_ = 8250,
            Autre_organisme_mutualiste_ = 8290,
            Comité_social_économique_d_entreprise = 8310,
            Comité_social_économique_d_établissement_ = 8311,
            Syndicat_de_salariés_ = 8410,
            Syndicat_patronal_ = 8420,
            Ordre_professionnel_ou_assimilé_ = 8450,
            Centre_technique_industriel_ou_comité_professionnel_du_développement_économique_ = 8470,
            Autre_organisme_professionnel_ = 8490,
            Institution_de_prévoyance_ = 8510,
            Institution_de_retraite_supplémentaire_ = 8520,
            Syndicat_de_copropriété_ = 9110,
            Association_syndicale_libre_ = 9150,
            Association_non_déclarée_ = 9210,
            Association_déclarée_ = 9220,
            Association_déclarée_d_insertion_par_l_économique,
            Association_intermédiaire_ = 9222,
            Groupement_d_employeurs_ = 9223,
            Association_d_avocats_à_responsabilité_professionnelle_individuelle = 9224,
            Association_déclarée_reconnue_d_utilité_publique = 9230,
            Congrégation_ = 9240,
            Association_de_droit_local_Bas_Rhin_Haut_Rhin_et_Moselle = 9260,
            Fondation_ = 9300,
            Autre_personne_morale_de_droit_privé_ = 9900,
            Groupement_de_coopération_sanitaire_à_gestion_privée_ = 9970,
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual string sigle {
            get {
                return this.sigleField;
            }
            set {
                this.sigleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(250, MinimumLength=1)]
        public virtual string raisonSociale {
            get {
                return this.raisonSocialeField;
            }
            set {
                this.raisonSocialeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", IsNullable=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{4}")]
        public virtual string categorieJuridique {
            get {
                return this.categorieJuridiqueField;
            }
            set {
                this.categorieJuridiqueField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", IsNullable=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{9}")]
        public virtual string siren {
            get {
                return this.sirenField;
            }
            set {
                this.sirenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual IdentitePersonneMoraleTypeRCS RCS {
            get {
                return this.rCSField;
            }
            set {
                this.rCSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual string capital {
            get {
                return this.capitalField;
            }
            set {
                this.capitalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual AdresseType siegeSocial {
            get {
                return this.siegeSocialField;
            }
            set {
                this.siegeSocialField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("adresse", IsNullable=true)]
        public virtual System.Collections.Generic.List<AdresseType> adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(5, MinimumLength=5)]
        public virtual string codeAPE {
            get {
                return this.codeAPEField;
            }
            set {
                this.codeAPEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual EnumOuiNon? soumisIS {
            get {
                return this.soumisISField;
            }
            set {
                this.soumisISField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("delimiter", Namespace="http://notaires.fr/interoperabilite-core")]
        public virtual System.Collections.Generic.List<delimiter> delimiter {
            get {
                return this.delimiterField;
            }
            set {
                this.delimiterField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public virtual System.Collections.Generic.List<System.Xml.XmlElement> Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
      
        public virtual IdentitePersonneMoraleType Clone()
        {
            return ((IdentitePersonneMoraleType)(this.MemberwiseClone()));
        }
}
}
