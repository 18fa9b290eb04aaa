/*
 * Lets an editor read and change an object's format string.
 */
namespace ZalsaRen.Common.Controls.Design
{
    public interface IEditableFormat
    {
        string Format { get; set; }
    }
}
