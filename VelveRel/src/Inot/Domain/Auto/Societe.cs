/*
 * Maps companies onto the tPerson row as a Personne_morale subtype coded SOC. It adds legal form,
 * capital, signing notary, registration and tax columns. Several of these names and columns also
 * appear on Personne_physique. Societe descends from Personne_morale, not Personne_physique, so no
 * property is hidden and each class maps its own copy.
 */
using System;
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.InotConfiguration;

namespace VelveRel.Inot.Domain.Auto {
[InotClass("tPerson","per",true)]
public class Societe:Personne_morale {
public const string BOID="SOC";


/// <summary>
/// Starts as a ZipEntry built from null, so a new Societe holds an object here, not a null
/// reference.
/// </summary>
[InotProperty("tPerson","perCPRC",MapperHelperEnum.ZipCity)]
public virtual ZipEntry CP___Ville_RCS {get;set;}
= new ZipEntry(null);

/// <summary>
/// Maps perXADR1 like Personne_physique.Adresse1, but with 20036 as fourth argument, the value that
/// class gives Adresse2.
/// </summary>
[InotProperty("tPerson","perXADR1",MapperHelperEnum.ExtendedBo,20036)]
public virtual ExtendedBo<Adresse> Adresse1 {get;set;}
= new ExtendedBo<Adresse>();


/// <summary>
/// new Societe() runs Personne_morale's constructor, which sets PMOR, then this one sets SOC.
/// ObjectBoEntId gets P both times.
/// </summary>
public Societe():base(){
ObjectBoid = BOID;
ObjectBoEntId = @"P";
}


[InotProperty("tPerson","perNAUT",MapperHelperEnum.None)]
public virtual string Nom_not_statut_authentiques {get;set;}

[InotProperty("tPerson","perPNOT",MapperHelperEnum.None)]
public virtual string Prenom_notaire {get;set;}

/// <summary>
/// Societe.Type_imposition_TIMPEnum is a separate type from the one in Personne_physique, though
/// both name only Unmanaged and map perTIMP.
/// </summary>
[InotProperty("tPerson","perTIMP",MapperHelperEnum.IntTraduction)]
public virtual Type_imposition_TIMPEnum? Type_imposition {get;set;}


public enum Type_imposition_TIMPEnum {
Unmanaged=-1}

[InotProperty("tPerson","perACCO",MapperHelperEnum.Boolean)]
public virtual bool? Accord_feminin {get;set;}

[InotProperty("tPerson","perRESI",MapperHelperEnum.None)]
public virtual string Residence {get;set;}

[InotProperty("tPerson","perDACT",MapperHelperEnum.Date)]
public virtual DateTime? Date_de_lacte {get;set;}

/// <summary>
/// Forme carries no fourth attribute argument, unlike Pays below, which passes 200059.
/// </summary>
[InotProperty("tPerson","perETYP",MapperHelperEnum.IntTraduction)]
public virtual Forme_ETYPEnum? Forme {get;set;}


/// <summary>
/// Each member's name ends with its stored value: 20554 reads as Societe_en_nom_collectif_20554.
/// Values are not contiguous. Most fall in 20056 to 20578, and others sit at 2000130 and 10022345
/// to 10022358, so code must use the enum names, not ranges or ordinals.
/// </summary>
public enum Forme_ETYPEnum {
Unmanaged=-1,
Societe_par_Actions_Simplifiee_a_associe_unique_20056=20056,
SA_nationale_a_conseil_dadministration_20097=20097,
Autre_SA_a_directoire_20142=20142,
Societe_civile_de_moyens_20190=20190,
Societe_creee_de_fait_entre_personnes_physiques_20547=20547,
Societe_en_participation_entre_personnes_physiques_20548=20548,
Autre_groupement_de_droit_prive_20549=20549,
Societe_etrangere_immatriculee_au_RCS_20550=20550,
Societe_etrangere_non_immatriculee_au_RCS_20551=20551,
Etablissement_public_local_a_caractere_industriel_ou_commercial_20552=20552,
Societe_cooperative_de_banque_populaire_20553=20553,
Societe_en_nom_collectif_20554=20554,
Societe_en_commandite_simple_20555=20555,
Societe_anonyme_a_conseil_dadministration_20556=20556,
Societe_anonyme_a_directoire_20557=20557,
Societe_par_actions_simplifiee_20558=20558,
Caisse_depargne_et_de_prevoyance_20559=20559,
Groupement_dinterêt_economique_20560=20560,
Societe_cooperative_agricole_20561=20561,
Autre_societe_civile_20562=20562,
Autre_personne_de_droit_prive_inscrite_20563=20563,
Autre_collectivite_territoriale_20564=20564,
Etablissement_public_administratif_local_20565=20565,
Autre_personne_morale_de_droit_administratif_20566=20566,
Mutuelle_20567=20567,
Syndicat_de_copropriete_20568=20568,
Association_declaree_20569=20569,
Autre_personne_morale_de_droit_prive_20570=20570,
Fondation_20571=20571,
Administration_de_letat_20572=20572,
Societe_civile_immobiliere_20573=20573,
Entreprise_unipersonnelle_a_responsabilite_limitee_20574=20574,
Societe_en_commandite_par_action_20575=20575,
Societe_a_responsabilite_limitee_20576=20576,
Societe_cooperative_a_capital_variable_de_credit_agricole_20577=20577,
Societe_anonyme_cooperative_a_capital_Variable_20578=20578,
Societe_Cooperative_de_credit_a_capital_variable_et_a_responsabilite_statutairement_limitee_2000130=2000130,
Etablissement_special_cree_par_la_loi_du_28_avril_1816COMA_codifiee_aux_articles_L518_2_et_suivants_du_Code_Monetaire_et_Financier_10022345=10022345,
Societe_anonyme_a_directoire_et_conseil_de_surveillance_denomme_Conseil_dOrientation_et_de_surveillance_COSCOMA_regie_par_les_articles_L_513_85_et_suivants_du_Code_Monetaire_et_Financier_10022346=10022346,
Societe_cooperative_a_capital_variable_10022347=10022347,
Societe_anonyme_10022348=10022348,
Societe_Anonyme_a_Directoire_et_Conseil_de_Surveillance_10022349=10022349,
Societe_Cooperative_a_capital_variableCOMA_agreee_en_tant_quetablissement_de_credit_10022350=10022350,
Etablissement_public_de_cooperation_intercommunalCOMA_cree_en_vertu_de_la_loi_n66_1069_du_31_decembre_1966_10022351=10022351,
Societe_a_responsabilite_limitee_a_associe_unique_10022352=10022352,
Societe_Civile_Immobiliere_a_capital_variable_10022353=10022353,
Societe_Cooperative_Anonyme_de_BANQUE_POPULAIRE_a_capital_variable_10022354=10022354,
Societe_Civile_a_associe_unique_10022355=10022355,
Institution_de_retraite_complementaire_10022356=10022356,
Societe_Civile_10022357=10022357,
Societe_Civile_de_Construction_Vente_10022358=10022358
}

/// <summary>
/// Statuts_SSP and Date_de_lacte are nullable dates, null on a fresh object.
/// </summary>
[InotProperty("tPerson","perDSSP",MapperHelperEnum.Date)]
public virtual DateTime? Statuts_SSP {get;set;}

[InotProperty("tPerson","perSIGL",MapperHelperEnum.None)]
public virtual string Sigle {get;set;}

/// <summary>
/// Capital is typed string, not a number, so this class does no numeric check on it.
/// </summary>
[InotProperty("tPerson","perCAPI",MapperHelperEnum.None)]
public virtual string Capital {get;set;}

[InotProperty("tPerson","perCSIG",MapperHelperEnum.None)]
public virtual string Commentaire_signature {get;set;}

[InotProperty("tPerson","perLENR",MapperHelperEnum.None)]
public virtual string Lieu_enregistrement {get;set;}

/// <summary>
/// Date_et_mention is a string under None, not a DateTime under Date like Declaration.
/// </summary>
[InotProperty("tPerson","perDMEN",MapperHelperEnum.None)]
public virtual string Date_et_mention {get;set;}

/// <summary>
/// Same perCOUN column and 200059 argument as Personne_physique.Pays.
/// </summary>
[InotProperty("tPerson","perCOUN",MapperHelperEnum.IntTraduction,200059)]
public virtual Pays_COUNEnum? Pays {get;set;}

/// <summary>
/// Declaration_N, Declaration and Service_des_impots repeat Personne_physique's perNDEC, perDDEC
/// and perIDMB mappings.
/// </summary>
[InotProperty("tPerson","perNDEC",MapperHelperEnum.None)]
public virtual string Declaration_N {get;set;}

[InotProperty("tPerson","perDDEC",MapperHelperEnum.Date)]
public virtual DateTime? Declaration {get;set;}

[InotProperty("tPerson","perIDMB",MapperHelperEnum.None)]
public virtual string Service_des_impots {get;set;}

}
}
