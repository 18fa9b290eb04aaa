/*
 * Holds the columns shared by legal entities such as Societe and Entreprise, all in the tPerson
 * row under the per prefix. Derived constructors run this one first and then overwrite ObjectBoid
 * with their own code. PMOR therefore stays only on a plain Personne_morale.
 */
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.InotConfiguration;

namespace VelveRel.Inot.Domain.Auto {
[InotClass("tPerson","per",true)]
public class Personne_morale:Personne {
public const string BOID="PMOR";


/// <summary>
/// Overrides the base address so this class maps it with the ExtendedBo helper. The initializer
/// gives each new object an empty wrapper rather than null.
/// </summary>
[InotProperty("tPerson","perXADR",MapperHelperEnum.ExtendedBo,20006)]
public override ExtendedBo<Adresse> Adresse {get;set;}
= new ExtendedBo<Adresse>();


public Personne_morale():base(){
ObjectBoid = BOID;
ObjectBoEntId = @"P";
}


[InotProperty("tPerson","perNSIR",MapperHelperEnum.None)]
public virtual string Siret__siren {get;set;}

[InotProperty("tPerson","perNURC",MapperHelperEnum.None)]
public virtual string Registre_du_commerce {get;set;}

[InotProperty("tPerson","perWKEY",MapperHelperEnum.None)]
public override string Mots_cles {get;set;}

/// <summary>
/// Personne_physique maps these same phone and fax columns with 20001 to 20005 instead of 20030 to
/// 20034.
/// </summary>
[InotProperty("tPerson","perTEL",MapperHelperEnum.None,20030)]
public virtual string Tel {get;set;}

[InotProperty("tPerson","perTEL1",MapperHelperEnum.None,20031)]
public virtual string Tel1 {get;set;}

[InotProperty("tPerson","perTEL2",MapperHelperEnum.None,20032)]
public virtual string Tel2 {get;set;}

[InotProperty("tPerson","perFAX",MapperHelperEnum.None,20033)]
public virtual string Fax {get;set;}

[InotProperty("tPerson","perFAX1",MapperHelperEnum.None,20034)]
public virtual string Fax1 {get;set;}

[InotProperty("tPerson","perCLCT",MapperHelperEnum.None)]
public virtual string Contact {get;set;}

[InotProperty("tPerson","perRMAI",MapperHelperEnum.None)]
public virtual string Reference_mailing {get;set;}

[InotProperty("tPerson","perREPR",MapperHelperEnum.None)]
public virtual string REPR {get;set;}

}
}
