/*
 * Where a minute's flux is read from. The default value 0 is Serveur, the central Minutier; Local
 * uses the copy stored locally.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    public enum SourceMinute
    {
        [Description("Aller chercher le flux stocké au Minutier Central.")]
        Serveur,
        [Description("Utiliser le flux stocké en local.")]
        Local
    }
}
