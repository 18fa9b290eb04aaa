/*
 * Maps natural persons onto the shared tPerson row: civil status, family, tax and contact columns.
 * Each property is tagged with its column name and a MapperHelperEnum kind. Coded columns use
 * nested enums whose member names end with the stored number, and each of those enums also has
 * Unmanaged at -1. Monsieur and Madame derive from this class and hide Civilite and Salutation
 * with narrower enums on the same columns. The constructor sets the PPHY code, which those
 * subclasses overwrite after it runs.
 */
using System;
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.InotConfiguration;

namespace VelveRel.Inot.Domain.Auto {
[InotClass("tPerson","per",true)]
public class Personne_physique:Personne {
public const string BOID="PPHY";


/// <summary>
/// ZipCity properties start as a ZipEntry built from null, so a fresh object never holds a null
/// reference here. The same holds for the two other ZipEntry properties.
/// </summary>
[InotProperty("tPerson","perCPRC",MapperHelperEnum.ZipCity)]
public virtual ZipEntry CP___Ville_RCS {get;set;}
= new ZipEntry(null);

/// <summary>
/// Adresse2 and Adresse1 start as empty ExtendedBo wrappers. Their perXADR2 and perXADR1 columns
/// carry 20036 and 20035 as fourth argument.
/// </summary>
[InotProperty("tPerson","perXADR2",MapperHelperEnum.ExtendedBo,20036)]
public virtual ExtendedBo<Adresse> Adresse2 {get;set;}
= new ExtendedBo<Adresse>();

[InotProperty("tPerson","perCPDB",MapperHelperEnum.ZipCity)]
public virtual ZipEntry CP___Ville_Naissance {get;set;}
= new ZipEntry(null);

[InotProperty("tPerson","perCPDD",MapperHelperEnum.ZipCity)]
public virtual ZipEntry CP___Ville_deces {get;set;}
= new ZipEntry(null);

[InotProperty("tPerson","perXADR1",MapperHelperEnum.ExtendedBo,20035)]
public virtual ExtendedBo<Adresse> Adresse1 {get;set;}
= new ExtendedBo<Adresse>();


/// <summary>
/// Runs Personne's constructor first, then stamps PPHY. Monsieur and Madame replace it with MR or
/// MME right after.
/// </summary>
public Personne_physique():base(){
ObjectBoid = BOID;
ObjectBoEntId = @"P";
}


[InotProperty("tPerson","perBDEA",MapperHelperEnum.Boolean)]
public virtual bool? Decede {get;set;}

[InotProperty("tPerson","perNURC",MapperHelperEnum.None)]
public virtual string Registre_du_commerce {get;set;}

/// <summary>
/// This attribute has no fourth argument, unlike the Civilite of Monsieur and Madame, which pass
/// 20287 and 20289.
/// </summary>
[InotProperty("tPerson","perCIV",MapperHelperEnum.IntTraduction)]
public virtual Civilite_CIVEnum? Civilite {get;set;}


/// <summary>
/// Member values are sparse codes, not indexes. ETUDE_10008387 sits far from the 20287 to 20294
/// run, so code must not assume consecutive values.
/// </summary>
public enum Civilite_CIVEnum {
Unmanaged=-1,
Monsieur_20287=20287,
Madame_20289=20289,
Mademoiselle_20291=20291,
Maître_20293=20293,
Maîtres_20294=20294,
ETUDE_10008387=10008387
}

[InotProperty("tPerson","perSAL",MapperHelperEnum.IntTraduction)]
public virtual Salutation_SALEnum? Salutation {get;set;}


public enum Salutation_SALEnum {
Unmanaged=-1,
Cher_monsieur_20288=20288,
Chere_madame_20290=20290,
Chere_mademoiselle_20292=20292,
Cher_maître_20295=20295
}

[InotProperty("tPerson","perDEPX",MapperHelperEnum.Boolean)]
public virtual bool? Donation_entre_epoux {get;set;}

[InotProperty("tPerson","perINDI",MapperHelperEnum.Boolean)]
public virtual bool? En_instance_de_divorce {get;set;}

[InotProperty("tPerson","perDDPX",MapperHelperEnum.Date)]
public virtual DateTime? Date_donation_entre_epoux {get;set;}

/// <summary>
/// The fourth argument 70051 is the value of Celibataire_70051.
/// </summary>
[InotProperty("tPerson","perWEMA",MapperHelperEnum.IntTraduction,70051)]
public virtual Etat_marital_WEMAEnum? Etat_marital {get;set;}


public enum Etat_marital_WEMAEnum {
Unmanaged=-1,
Celibataire_70051=70051,
mariee_70052=70052,
Separee_de_corps_70053=70053,
divorcee_70054=70054,
veufveuve_70055=70055,
pacse_70056=70056
}

/// <summary>
/// Pays, Pays1 and Pays2 share one enum type and the fourth argument 200059, each on its own
/// column.
/// </summary>
[InotProperty("tPerson","perCOUN2",MapperHelperEnum.IntTraduction,200059)]
public virtual Pays_COUNEnum? Pays2 {get;set;}

[InotProperty("tPerson","perCPAT",MapperHelperEnum.Boolean)]
public virtual bool? Conseil_patrimonial {get;set;}

[InotProperty("tPerson","perNECI",MapperHelperEnum.None)]
public virtual string Nom_etat_civil {get;set;}

[InotProperty("tPerson","perFNAM",MapperHelperEnum.None)]
public virtual string Prenom {get;set;}

[InotProperty("tPerson","perNDEC",MapperHelperEnum.None)]
public virtual string Declaration_N {get;set;}

[InotProperty("tPerson","perIDMB",MapperHelperEnum.None)]
public virtual string Service_des_impots {get;set;}

[InotProperty("tPerson","perTEST",MapperHelperEnum.Boolean)]
public virtual bool? Testament {get;set;}

[InotProperty("tPerson","perDTES",MapperHelperEnum.Date)]
public virtual DateTime? Date_testament {get;set;}

[InotProperty("tPerson","perDDEC",MapperHelperEnum.Date)]
public virtual DateTime? Declaration {get;set;}

[InotProperty("tPerson","perFECI",MapperHelperEnum.None)]
public virtual string Prenoms {get;set;}

/// <summary>
/// Birth date alone uses the DateNaissance helper; the other dates here use Date.
/// </summary>
[InotProperty("tPerson","perNAIS",MapperHelperEnum.DateNaissance)]
public virtual DateTime? DNaissance {get;set;}

[InotProperty("tPerson","perIMDB",MapperHelperEnum.None)]
public virtual string Identifiant_marchand_de_biens {get;set;}

/// <summary>
/// Typed long? under the Integer helper. It starts as null, which is distinct from zero children.
/// </summary>
[InotProperty("tPerson","perNENF",MapperHelperEnum.Integer)]
public virtual long? Nombre_denfants {get;set;}

[InotProperty("tPerson","perCOUN",MapperHelperEnum.IntTraduction,200059)]
public virtual Pays_COUNEnum? Pays {get;set;}

[InotProperty("tPerson","perNATI",MapperHelperEnum.None)]
public virtual string Nationalite {get;set;}

[InotProperty("tPerson","perPROF",MapperHelperEnum.None)]
public virtual string Profession {get;set;}

[InotProperty("tPerson","perINCA",MapperHelperEnum.IntTraduction)]
public virtual Regime_de_protection_INCAEnum? Regime_de_protection {get;set;}


/// <summary>
/// A null Regime_de_protection is distinct from all three measures; the enum has no member meaning
/// none.
/// </summary>
public enum Regime_de_protection_INCAEnum {
Unmanaged=-1,
Curatelle_20298=20298,
Tutelle_20299=20299,
Sauvegarde_20300=20300
}

[InotProperty("tPerson","perCSOP",MapperHelperEnum.IntTraduction)]
public virtual CSP_CSOPEnum? CSP {get;set;}


/// <summary>
/// Members 20623 to 20638 are consecutive codes, each named with its value. Unmanaged and the two
/// negative members sit outside that run.
/// </summary>
public enum CSP_CSOPEnum {
Unmanaged=-1,
// Pupil and other inactive person: categories that 061's LirePersonne maps and no iNot code means; negative, so never read from or written to a row.
ele_primaire=-2,
autre_inactif=-3,
Officier_public_ou_ministeriel_20623=20623,
Profession_liberale_20624=20624,
Agent_commercial_20625=20625,
Associe_Gerant_de_societe_20626=20626,
Autre_Personne_physique_20627=20627,
Indivision_entre_personnes_physiques_20628=20628,
Indivision_avec_personne_morale_20629=20629,
Exploitant_agricole_20630=20630,
ArtisanCommercantChef_dentreprise_20631=20631,
Cadre_et_profession_liberale_20632=20632,
Retraite_20633=20633,
Technicien_et_profession_intermediaire_20634=20634,
Employe_20635=20635,
Ouvrier_20636=20636,
Sans_activite_professionnelle_20637=20637,
Marchands_de_bien_20638=20638
}

[InotProperty("tPerson","perDDEA",MapperHelperEnum.Date)]
public virtual DateTime? Deces {get;set;}

[InotProperty("tPerson","perCOUN1",MapperHelperEnum.IntTraduction,200059)]
public virtual Pays_COUNEnum? Pays1 {get;set;}

/// <summary>
/// Tel2, Tel1 and Tel reuse the perTEL columns that Personne_morale maps. Across the phone and fax
/// properties they carry 20001 to 20005 instead of 20030 to 20034.
/// </summary>
[InotProperty("tPerson","perTEL2",MapperHelperEnum.None,20003)]
public virtual string Tel2 {get;set;}

[InotProperty("tPerson","perTEL1",MapperHelperEnum.None,20002)]
public virtual string Tel1 {get;set;}

[InotProperty("tPerson","perTEL",MapperHelperEnum.None,20001)]
public virtual string Tel {get;set;}

/// <summary>
/// Overrides Personne's Email to bind it to perEMAI.
/// </summary>
[InotProperty("tPerson","perEMAI",MapperHelperEnum.None)]
public override string Email {get;set;}

[InotProperty("tPerson","perFAX",MapperHelperEnum.None,20004)]
public virtual string Fax {get;set;}

[InotProperty("tPerson","perFAX1",MapperHelperEnum.None,20005)]
public virtual string Fax1 {get;set;}

[InotProperty("tPerson","perRMAI",MapperHelperEnum.None)]
public virtual string Reference_mailing {get;set;}

/// <summary>
/// The enum names only Unmanaged. Casting any other int still yields a valid enum value with no
/// name; for example 5 prints as 5.
/// </summary>
[InotProperty("tPerson","perTIMP",MapperHelperEnum.IntTraduction)]
public virtual Type_imposition_TIMPEnum? Type_imposition {get;set;}

public enum Type_imposition_TIMPEnum {
Unmanaged=-1}

}
}
