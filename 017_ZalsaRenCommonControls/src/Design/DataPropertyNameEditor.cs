using System.Drawing.Design;
namespace ZalsaRen.Common.Controls.Design
{
    public class DataPropertyNameEditor : UITypeEditor
    {
    }
}
