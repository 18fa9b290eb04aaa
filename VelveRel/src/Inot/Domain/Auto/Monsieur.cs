/*
 * Narrows Personne_physique to the MR kind. The civility and salutation enums each name one code
 * besides Unmanaged.
 */
using System;
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.InotConfiguration;

namespace VelveRel.Inot.Domain.Auto {
[InotClass("tPerson","per",true)]
public class Monsieur:Personne_physique {
public const string BOID="MR";
public Monsieur():base(){
ObjectBoid = BOID;
ObjectBoEntId = @"P";
}


[InotProperty("tPerson","perCIV",MapperHelperEnum.IntTraduction,20287)]
public Civilite_CIVEnum? Civilite {get;set;}


public enum Civilite_CIVEnum {
Unmanaged=-1,
Monsieur_20287=20287
}

/// <summary>
/// Hides the base Salutation. Both enums give Cher_monsieur_20288 the value 20288, so casting one
/// enum to the other keeps the code.
/// </summary>
[InotProperty("tPerson","perSAL",MapperHelperEnum.IntTraduction,20288)]
public Salutation_SALEnum? Salutation {get;set;}


public enum Salutation_SALEnum {
Unmanaged=-1,
Cher_monsieur_20288=20288
}

[InotProperty("tPerson","perUPCO",MapperHelperEnum.Boolean,1)]
public virtual bool? Mise_a_J_coordonnees_conjoint_adresseCOMA_adresse_impositionCOMA_telephone_domicile {get;set;}

}
}
