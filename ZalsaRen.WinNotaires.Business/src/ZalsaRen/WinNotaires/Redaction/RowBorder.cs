/*
 * Sides of a table row, each Description holding the RTF row-border control word: \trbrdr followed
 * by l, r, t or b.
 */
namespace ZalsaRen.WinNotaires.Redaction
{
    public enum RowBorder
    {
        [System.ComponentModel.Description("\\trbrdrl")]BordGauche, [System.ComponentModel.Description("\\trbrdrr")]BordDroit, [System.ComponentModel.Description("\\trbrdrt")]BordSuperieur, [System.ComponentModel.Description("\\trbrdrb")]BordInferieur
    }
}
