/*
 * COM-visible marker interface with a fixed GUID and no members, used as CartesLRA's default COM
 * interface.
 */
using System.Runtime.InteropServices;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
    [ComVisible(true)]
    [Guid("67D601B2-55FE-46D7-8D8E-EC557AF9810C")]
    public interface ICartesLRA
    {
    }
}
