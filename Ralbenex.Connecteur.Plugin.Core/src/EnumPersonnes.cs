/*
 * Numbered from 1, so default(EnumPersonnes), which is 0, names no member; GetClient takes this
 * value.
 */
namespace Ralbenex.Connecteur.Plugin.Core
{
    public enum EnumPersonnes
    {
        PersonnePhysique = 1,
        PersonneMorale = 2
    }
}
