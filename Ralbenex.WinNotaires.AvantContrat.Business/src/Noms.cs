namespace Ralbenex.WinNotaires.AvantContrat.Business
{
    /// <summary>The rulesets of the preliminary agreement (the names AvantContratBusiness validates with).</summary>
    public static class RulesetNames
    {
        public const string _2010 = "AvantContrat2010";
        public const string _2010Warning = "AvantContrat2010Warning";
    }

    /// <summary>The categories under which the agreement's fields are shown.</summary>
    public static class CategoryNames
    {
        public const string Informations_generales = "Informations générales";
    }
}
