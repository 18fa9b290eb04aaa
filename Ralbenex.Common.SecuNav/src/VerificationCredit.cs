/*
 * Plain data holder that pairs an AutorisationCredit with three usage counters; no logic keeps the
 * counters consistent with each other.
 */
using System.Xml.Serialization;
using Ralbenex.Common.Collections;
namespace Ralbenex.Common.SecuNav
{
    public class VerificationCredit
    {
        public AutorisationCredit Autorisation { get; set; }
        public int UtilisationsRestantes { get; set; }
        public int UtilisationsTotales { get; set; }
        public int UtilisationsConsommees { get; set; }
    }
}
