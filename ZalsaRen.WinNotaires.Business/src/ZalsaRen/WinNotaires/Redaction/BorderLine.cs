/*
 * Border line styles, each with an RTF border control word in its Description; Transparent's
 * Description is empty.
 */
namespace ZalsaRen.WinNotaires.Redaction
{
    public enum BorderLine
    {
        [System.ComponentModel.Description("")]Transparent,[System.ComponentModel.Description("\\brdrs")]LigneSimple,[System.ComponentModel.Description("\\brdrdb")]LigneDouble,[System.ComponentModel.Description("\\brdrth")]LigneFine,[System.ComponentModel.Description("\\brdrdot")]LignePointillee
    }
}
