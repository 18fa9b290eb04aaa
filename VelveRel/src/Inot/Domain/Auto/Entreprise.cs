/*
 * Extends Personne_morale with a title code and one string column, both held in the same tPerson
 * row as its base properties.
 */
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.InotConfiguration;

namespace VelveRel.Inot.Domain.Auto {
[InotClass("tPerson","per",true)]
public class Entreprise:Personne_morale {
public const string BOID="ENT";
/// <summary>
/// Personne_morale's constructor stores PMOR first, and this line overwrites it, so a new
/// Entreprise reports ENT.
/// </summary>
public Entreprise():base(){
ObjectBoid = BOID;
ObjectBoEntId = @"P";
}


[InotProperty("tPerson","perNTIT",MapperHelperEnum.IntTraduction,20038)]
public virtual Titre_NTITEnum? Titre {get;set;}

public enum Titre_NTITEnum {
Unmanaged=-1,
NOT_20037=20037,
SCP_20038=20038
}

[InotProperty("tPerson","perNCRP",MapperHelperEnum.None)]
public virtual string N_CRPCEN {get;set;}

}
}
