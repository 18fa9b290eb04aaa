using System;

namespace VelveRel.Tools.Sql
{
    /// <summary>
    /// Representation d'un type de donnée du SGBD utilisé
    /// </summary>
    public class SqlDataType
    {
        /// <summary>
        /// Chaine de caractère : représentation de la valeur nul
        /// </summary>
        public const string NULL_VALUE = "NULL";

        /// <summary>
        /// Représentation graphique du type du champ
        /// </summary>
        public string SqlTypeDeclaration { get; private set; }

        /// <summary>
        /// Constructeur à partir d'une déclaration du type
        /// </summary>
        /// <param name="SqlDeclaration"></param>
        private SqlDataType(string SqlDeclaration)
        {
            // The constructor is private, so instances come only from the static members below.
            // Each one returns a new object, so compare SqlTypeDeclaration rather than references.
            // Identity and Int both declare "int".
            SqlTypeDeclaration = SqlDeclaration;
        }

        /// <summary>
        /// Type champ de base de donnée "Identité"
        /// </summary>
        public static SqlDataType Identity { get { return new SqlDataType("int"); } }
        /// <summary>
        /// Type champ de base de donnée "INT"
        /// </summary>
        public static SqlDataType Int { get { return new SqlDataType("int"); } }
        /// <summary>
        /// Type champ de base de donnée "nvarchar"
        /// </summary>
        public static SqlDataType Nvarchar(int NbCar)
        {
            // Example: Nvarchar(50) gives "nvarchar(50)"; NbCar is not checked, so 0 or a negative
            // number passes through.
            return new SqlDataType(String.Format("nvarchar({0})", NbCar));
        }
        /// <summary>
        /// Type champ de base de donnée "nvarchar(MAX)"
        /// </summary>
        public static SqlDataType NvarcharMax { get { return new SqlDataType("nvarchar(Max)"); } }
        /// <summary>
        /// Type champ de base de donnée "tinyint"
        /// </summary>
        public static SqlDataType Tinyint { get { return new SqlDataType("tinyint"); } }
        /// <summary>
        /// Type champ de base de donnée "datetime"
        /// </summary>
        public static SqlDataType Datetime { get { return new SqlDataType("datetime"); } }
        /// <summary>
        /// Type champ de base de donnée "smalldatetime"
        /// </summary>
        public static SqlDataType SmallDatetime { get { return new SqlDataType("smalldatetime"); } }

        /// <summary>
        /// Méthode d'affichage
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The "SqlDataType : " prefix makes this unfit for SQL text; query building uses
            // SqlTypeDeclaration instead.
            return "SqlDataType : " + SqlTypeDeclaration;
        }
    }
}
