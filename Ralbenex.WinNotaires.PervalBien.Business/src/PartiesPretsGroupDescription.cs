/*
 * Gives grouping names for a mixed list: buyer parties apart from every other party type, which is
 * grouped as sellers; loans together; the principal property apart from the others; any other
 * item, null included, gets an empty name.
 */
using System.ComponentModel;
using System.Globalization;

namespace Ralbenex.WinNotaires.PervalBien.Business
{
    public class PartiesPretsGroupDescription : GroupDescription
    {
        public override object GroupNameFromItem(object item, int level, CultureInfo culture)
        {
            if (item is PartieBase)
                return (item as PartieBase).TypePartie == ZalsaRen.WinNotaires.Common.Perval.EnumTypePartie.BeneficiaireAcquereur ? "Acquéreurs" : "Vendeurs";
            else if (item is Pret)
                return "Prêts";
            else if (item is BienPerval)
            {
                return (item as BienPerval).IsBienPrincipal ? "Bien principal": "Autres biens";
            }
            else
                return "";
        }
    }
}
