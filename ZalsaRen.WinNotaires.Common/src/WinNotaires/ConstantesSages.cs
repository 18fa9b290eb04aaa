/*
 * Message templates about the land publication service for string.Format: {0} takes a date and {1}
 * a day count.
 */
namespace ZalsaRen.WinNotaires.Common.WinNotaires {
    public static class ConstantesSages {
        public const string TexteAlerteFusionSPF = "Pour information: le service de la publicité foncière sera désactivé le {0} soit dans {1} jour(s)";
        public const string TexteInactifSPF = "Le service de la publicité foncière est désactivé depuis le {0}.";
        /// <summary>
        /// The leading space lets this text follow TexteInactifSPF directly.
        /// </summary>
        public const string TexteInactifSPFAvecDateTraitementFusion = " Sa date effective d'inactivité est le {0}.";
    }
}
