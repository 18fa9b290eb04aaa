/*
 * Narrows Personne_physique to the MME kind. Civility and salutation are limited to the Madame and
 * Mademoiselle codes, and the class adds one bool? flag on perUPCO.
 */
using System;
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.InotConfiguration;

namespace VelveRel.Inot.Domain.Auto {
[InotClass("tPerson","per",true)]
public class Madame:Personne_physique {
public const string BOID="MME";
public Madame():base(){
ObjectBoid = BOID;
ObjectBoEntId = @"P";
}


/// <summary>
/// Declares a new Civilite that hides the base one. Both map perCIV, but code typed as
/// Personne_physique reads the base property and its wider enum.
/// </summary>
[InotProperty("tPerson","perCIV",MapperHelperEnum.IntTraduction,20289)]
public Civilite_CIVEnum? Civilite {get;set;}


public enum Civilite_CIVEnum {
Unmanaged=-1,
Madame_20289=20289,
Mademoiselle_20291=20291
}

[InotProperty("tPerson","perSAL",MapperHelperEnum.IntTraduction,20290)]
public Salutation_SALEnum? Salutation {get;set;}


public enum Salutation_SALEnum {
Unmanaged=-1,
Chere_madame_20290=20290,
Chere_mademoiselle_20292=20292
}

[InotProperty("tPerson","perUPCO",MapperHelperEnum.Boolean,1)]
public virtual bool? Mise_a_J_coordonnees_conjoint_adresseCOMA_adresse_impositionCOMA_telephone_domicile {get;set;}

}
}
