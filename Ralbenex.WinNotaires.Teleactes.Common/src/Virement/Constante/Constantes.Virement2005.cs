namespace Ralbenex.WinNotaires.Teleactes.Common.Virement.Constante
{
    /// <summary>
    /// Constantes communes aux versions 2005
    /// </summary>
    public struct ConstantesVirement2005
    {
        /// <summary>
        /// Relative path resolved against the current working directory, so it only finds the
        /// schema when run three levels below the folder that contains Virement.
        /// </summary>
        public const string SchemaFilePath = @"..\..\..\Virement\Resources\ddevirement.xsd";
        /// <summary>
        /// Name of the validation rule set for the 2005 versions.
        /// </summary>
        public const string Ruleset = "Ruleset2005";
        /// <summary>
        /// Empty: the 2005 versions declare no namespace.
        /// </summary>
        public const string SchemaVersion = "";

        #region flags regex
        /// <summary>
        /// Regex pour une longueur de 10 caractères, dont 2 après la virgule
        /// </summary>
        public const string Decimal10_2Regex = "^[0-9]{1,10}\\.[0-9]{2}$";
        #endregion
        #region flags validations
        /// <summary>
        /// Message a afficher lorsqu'une valeur doit etre non nulle
        /// </summary>
        public const string NotNullMessageTemplate = "Doit être non nul";

        /// <summary>
        /// Message a afficher lorsqu'une valeur doit etre differente de 0
        /// </summary>
        public const string NotZeroMessageTemplate = "Doit être différent de zéro";

        /// <summary>
        /// Message a afficher lorsquele format d'une valeur est 10,2
        /// </summary>
        public const string Decimal10_2MessageTemplate = "numérique avec 10 entiers, un point décimal et 2 décimales.";

        // Template de construction des messages a base de chaines de caracteres
        private const string StringMessageTemplatePart1 = "Chaîne de caractères comprise ";
        /// <summary>
        /// Joined with the parts around it at compile time. For example, String7MessageTemplate
        /// becomes "Chaîne de caractères comprise 0 et 7 caractères.".
        /// </summary>
        private const string StringMessageTemplatePart2 = " et ";
        /// <summary>
        /// The leading space separates the maximum length from the word "caractères".
        /// </summary>
        private const string StringMessageTemplatePart3 = " caractères.";

        /// <summary>
        /// Message de format de chaines de caractères en établissement
        /// </summary>
        public const string String7MessageTemplate = StringMessageTemplatePart1 + "0" + StringMessageTemplatePart2 + "7" + StringMessageTemplatePart3;
        /// <summary>
        /// Message de format de chaines de caractères en établissement
        /// </summary>
        public const string String62MessageTemplate = StringMessageTemplatePart1 + "0" + StringMessageTemplatePart2 + "62" + StringMessageTemplatePart3;
        #endregion
    }
}
