/*
 * Converts Perval usage values for a dwelling or an apartment into the AvantContrat usage codes
 * HA, MI, PR and RS. Unqualified EnumUsageLogement here names the AvantContrat type, because a
 * type of the enclosing namespace takes precedence over one imported by the using directive. For
 * that reason the Perval source members are always written out in full.
 * PervalEnumTools.GetPervalTypeUsageAppartMaisonFromEnumUsageLogement performs the reverse of the
 * first method.
 */
using ZalsaRen.WinNotaires.Common.Perval;

namespace ZalsaRen.WinNotaires.Common.AvantContrat
{
    public class AvantContratEnumTools
    {
        /// <summary>
        /// Perval's _ and any value outside the four usages, including an undefined number cast to
        /// the enum, both come back as _. A caller therefore cannot tell an empty source from an
        /// unmapped one.
        /// </summary>
        public static EnumUsageLogement GetEnumUsageLogementFromPervalEnumUsageLogement(ZalsaRen.WinNotaires.Common.Perval.EnumUsageLogement usage)
        {
            switch (usage)
            {
                case ZalsaRen.WinNotaires.Common.Perval.EnumUsageLogement.Habitation:
                  return EnumUsageLogement.HA;
                case ZalsaRen.WinNotaires.Common.Perval.EnumUsageLogement.MixteHabitationProfessionnel:
                    return EnumUsageLogement.MI;
                case ZalsaRen.WinNotaires.Common.Perval.EnumUsageLogement.Professionnel:
                   return EnumUsageLogement.PR;
                case ZalsaRen.WinNotaires.Common.Perval.EnumUsageLogement.ResidenceServices:
                    return EnumUsageLogement.RS;
                case ZalsaRen.WinNotaires.Common.Perval.EnumUsageLogement._:
                  return EnumUsageLogement._;
                default:
                    return EnumUsageLogement._;
            }
        }

        public static EnumUsageLogement GetEnumUsageLogementFromPervalEnumUsageAppartement(EnumUsageAppartement usageAppart)
        {
            switch (usageAppart)
            {
                case ZalsaRen.WinNotaires.Common.Perval.EnumUsageAppartement.Habitation:
                    return EnumUsageLogement.HA;
                case ZalsaRen.WinNotaires.Common.Perval.EnumUsageAppartement.MixteHabitationProfessionnel:
                    return EnumUsageLogement.MI;
                case ZalsaRen.WinNotaires.Common.Perval.EnumUsageAppartement.Professionnel:
                    return EnumUsageLogement.PR;
                case ZalsaRen.WinNotaires.Common.Perval.EnumUsageAppartement.ResidenceServices:
                    return EnumUsageLogement.RS;
                case ZalsaRen.WinNotaires.Common.Perval.EnumUsageAppartement._:
                default:
                    return EnumUsageLogement._;
            }
        }
    }
}
