/*
 * Kind of an IParent; Autre is 0, PersonnePhysique 3 and PersonneMorale 4, unlike the 1 and 2 in
 * EnumPersonnes.
 */
namespace Ralbenex.Connecteur.Plugin.Core
{
    public enum TypeParent
    {
        Autre,
        Dossier,
        Acte,
        PersonnePhysique,
        PersonneMorale,
        Immeuble
    }
}
