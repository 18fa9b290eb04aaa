/*
 * How much of the interface is shown: every window (0), none (1), or all but the progress window
 * (2). The default value 0 shows everything.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [DataContract()]
    public enum SilentMode
    {
        [Description("Toutes les fenêtres sont visibles"), EnumMember()]
        Inactif = 0,
        [Description("Aucune fenêtre visible"), EnumMember()]
        NoWindows = 1,
        [Description("La fenêtre de progression est cachée. Les messages et erreurs sont visibles."), EnumMember()]
        NoSplashScreen = 2
        
    }
}
