namespace Ralbenex.WinNotaires.Teleactes.Common
{
    /// <summary>
    /// Names of the regularisation rulesets of the Télé@ctes models, per schema version.
    /// </summary>
    public static class WNTeleacte
    {
        public const string RulesetRegul2007 = "RulesetRegul2007";
        public const string RulesetRegul2008 = "RulesetRegul2008";
        public const string RulesetRegul2009 = "RulesetRegul2009";
        public const string RulesetRegulAtte2009 = "RulesetRegulAtte2009";
        public const string RulesetRegulServitude2009 = "RulesetRegulServitude2009";
    }
}
