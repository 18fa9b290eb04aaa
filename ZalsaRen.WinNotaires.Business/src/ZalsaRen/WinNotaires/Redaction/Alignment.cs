/*
 * Maps each paragraph alignment to its RTF control word, held in Description; for example,
 * Justified maps to \qj.
 */
namespace ZalsaRen.WinNotaires.Redaction
{
    public enum Alignment
    {
        [System.ComponentModel.Description("\\qc")]Center,[System.ComponentModel.Description("\\qr")]Right,[System.ComponentModel.Description("\\ql")]Left,[System.ComponentModel.Description("\\qj")]Justified
    }
}
