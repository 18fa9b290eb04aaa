/*
 * Lists EFL access levels, from no access (zero) up to full access.
 */
using Ralbenex.Common;

namespace Ralbenex.WinNotaires.Data.Partenaires
{
    public enum ResultatAccesEFL
    {
        AucunAcces = 0,
        AccesSOLNOT,
        AccesINNEO,
        AccessComplet
    }
}
