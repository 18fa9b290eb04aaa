/*
 * Adds a settable NullValue object alongside the editable Format string.
 */
namespace ZalsaRen.Common.Controls.Design
{
    public interface INullableEditableFormat : IEditableFormat
    {
        object NullValue { get; set; }
    }
}
