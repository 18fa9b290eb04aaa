/*
 * Search operator strings: a shown French label paired with a data token where the two differ,
 * such as "Commence par" with "Starts". The comparison signs have no separate Data constant, so
 * one string serves as both.
 */
namespace ZalsaRen.WinNotaires.Business.Recherches
{
    static class SearchCommons
    {
        public const string OperateurStartsWith = "Commence par";
        public const string OperateurStartsWithData = "Starts";
        public const string OperateurDifferent = "<>";
        public const string OperateurInferieur = "<";
        public const string OperateurSuperieur = ">";
        public const string OperateurInferieurEqual = "<=";
        public const string OperateurSuperieurEqual = ">=";
        public const string OperateurEqual = "Egal à";
        public const string OperateurEqualData = "==";
        public const string OperateurContains = "Contient";
        public const string OperateurContainsData = "Contains";
        public const string OperateurVide = "Vide";
        public const string OperateurVideData = "Empty";
    }
}
