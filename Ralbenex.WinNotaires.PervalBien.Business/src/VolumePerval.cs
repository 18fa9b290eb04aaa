/*
 * Plain holder for a volume's list of cadastre entries. The list is null until it is assigned, and
 * setting it raises no change notification.
 */
using System.Collections.Generic;
using ZalsaRen.Common;
using Ralbenex.WinNotaires.PervalBien.Common;

namespace Ralbenex.WinNotaires.PervalBien.Business
{
    public class VolumePerval : NotifyPropertyChangeBase
    {
        #region Constructeurs

        public VolumePerval()
        {
        }

        public System.Collections.Generic.List<CadastrePerval> Cadastres
        {
            get;
            set;
        }
        #endregion


    }

}
