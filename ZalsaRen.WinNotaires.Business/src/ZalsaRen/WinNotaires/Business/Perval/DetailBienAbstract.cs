/*
 * Base class that gives derived detail types a total cadastral surface, tied to a form field by
 * attribute, which raises a change notification when it changes.
 */
using System.Linq.Expressions;
using System.Xml.Serialization;
using Ralbenex.Common;
using ZalsaRen.Common;
using Ralbenex.Common;


namespace ZalsaRen.WinNotaires.Business.Perval
{
    public abstract class DetailBienAbstract:NotifyPropertyChangeBase
    {
        protected decimal _surfaceCadastraleTotale;
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].surfaceSection[0]")]
        public decimal SurfaceCadastraleTotale
        {
            get
            {
                return _surfaceCadastraleTotale;
            }
            set
            {
                // Equal values return early, so writing the same surface twice raises no
                // notification.
                if (_surfaceCadastraleTotale != value)
                {
                    _surfaceCadastraleTotale = value;
                    NotifyPropertyChanged("SurfaceCadastraleTotale");
                }
            }
        }
    }
}
