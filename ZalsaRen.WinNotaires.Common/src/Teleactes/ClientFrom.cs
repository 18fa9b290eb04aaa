/*
 * Attribute-free enum, so it is serialized by member name; All is zero and therefore the default.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    public enum ClientFrom
    {
        All,
        Dossier,
        Acte,
        ActeCaution,
        ActeCautionWithConjoint,
        ActeDebiteur,
        ActeDebiteurWithConjoint,
        ActeAcquereur,
        ActeVendeur,
        ActeVendeurWithConjoint
    }
}
