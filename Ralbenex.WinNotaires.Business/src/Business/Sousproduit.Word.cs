using ZalsaRen.Common.Office;

namespace Ralbenex.WinNotaires.Business
{
    public abstract partial class SousProduit
    {
        /// <summary>The Word instance Rediger started for this sub-product.</summary>
        protected WordApplication Application { get; set; }

        /// <summary>The deed, opened in <see cref="Application"/>, that the sub-product is made from.</summary>
        protected WordDocument Document { get; set; }
    }
}
