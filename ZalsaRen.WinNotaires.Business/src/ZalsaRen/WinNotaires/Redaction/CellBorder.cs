/*
 * Sides of a table cell, each Description holding the RTF cell-border control word, such as
 * \clbrdrl for the left side.
 */
namespace ZalsaRen.WinNotaires.Redaction
{
    public enum CellBorder
    {
        [System.ComponentModel.Description("\\clbrdrl")]BordGauche, [System.ComponentModel.Description("\\clbrdrr")]BordDroit, [System.ComponentModel.Description("\\clbrdrt")]BordSuperieur, [System.ComponentModel.Description("\\clbrdrb")]BordInferieur
    }
}
