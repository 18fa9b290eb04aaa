/*
 * Converts between .NET values and SQL Server: it maps .NET types to SqlDbType and back, builds
 * quoted literals and LEFT, RIGHT and CHARINDEX predicates as text, and applies one convention for
 * missing values. Going out, MinValue for the integer types and decimal, NegativeInfinity for
 * float and double, DateTime.MinValue and Guid.Empty all stand for NULL. Coming in,
 * FromSqlToDotNetValue turns NULL or DBNull back into those same markers for most of these types,
 * so a value that was loaded empty and written back becomes NULL again.
 */
using System;
using System.Data;
using System.Globalization;

namespace Ralbenex.Common.Data
{
   /// <summary>
    /// Utilitaire pour la manipulation de données
    /// </summary>
    public static class SQLUtil
    {

        /// <summary>
        /// Only eight types are matched exactly, and anything else, string, bool and nullable types
        /// included, falls through to Variant. float and double map to Decimal, so a float mapped
        /// here and then back through SqlDbTypeToDotNetType comes out as decimal, not float.
        /// </summary>
        public static SqlDbType DotNetTypeToSqlDbType(Type typeDotNet)
        {
          
            if (typeDotNet == typeof(int))
                return SqlDbType.Int;

            if (typeDotNet == typeof(short))
                return SqlDbType.SmallInt;

            if (typeDotNet == typeof(long))
                return SqlDbType.BigInt;

            if (typeDotNet == typeof(float))
                return SqlDbType.Decimal;

            if (typeDotNet == typeof(double))
                return SqlDbType.Decimal;

            if (typeDotNet == typeof(decimal))
                return SqlDbType.Decimal;

            if (typeDotNet == typeof(DateTime))
                return SqlDbType.DateTime;

            if (typeDotNet == typeof(Guid))
                return SqlDbType.UniqueIdentifier;

            return SqlDbType.Variant;
        }

        /// <summary>
        /// Inverts DotNetTypeToSqlDbType for the six SQL types it produces other than Variant;
        /// every other SqlDbType, Variant included, gives typeof(object).
        /// </summary>
        public static Type SqlDbTypeToDotNetType(SqlDbType typeSql)
        {
            if (typeSql == SqlDbType.Int)
            {
                return typeof(int);
            }
            else if (typeSql == SqlDbType.SmallInt)
            {
                return typeof(short);
            }
            else if (typeSql == SqlDbType.BigInt)
            {
                return typeof(long);
            }
            else if (typeSql == SqlDbType.Decimal)
            {
                return typeof(decimal);
            }
            else if (typeSql == SqlDbType.DateTime)
            {
                return typeof(DateTime);
            }
            else if (typeSql == SqlDbType.UniqueIdentifier)
            {
                return typeof(Guid);
            }

            return typeof(object);

        }


        /// <summary>
        /// Doubles each single quote and wraps the result in quotes, so O'Neil becomes 'O''Neil'. A
        /// null input throws a NullReferenceException from Replace.
        /// </summary>
        public static string ToSql(string input)
        {
            return "'" + input.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Retourne un code qui permet de tester si une chaîne de caractère commence comme la chaîne spécifiée
        /// </summary>
        /// <param name="champ"></param>
        /// <param name="valeurRecherchee"></param>
        /// <returns></returns>
        public static string GenererSqlCommencePar(string champ, string valeurRecherchee)
        {
            // The length given to LEFT is that of the unescaped value, which matches the literal
            // because a doubled quote counts as one character in SQL: field Nom with value O'B
            // gives " LEFT(Nom, 3) = 'O''B'". The field expression is inserted as given.
            return " LEFT(" + champ + ", " + valeurRecherchee.Length + ") = " + ToSql(valeurRecherchee);
        }

        /// <summary>
        /// Retourne un code qui permet de tester si une chaîne de caractère finit comme la chaîne spécifiée
        /// </summary>
        /// <param name="champ"></param>
        /// <param name="valeurRecherchee"></param>
        /// <returns></returns>
        public static string GenererSqlFiniPar(string champ, string valeurRecherchee)
        {
            // Works like GenererSqlCommencePar but with RIGHT: field Code with value 42 gives "
            // RIGHT(Code, 2) = '42'".
            return " RIGHT(" + champ + ", " + valeurRecherchee.Length + ") = " + ToSql(valeurRecherchee);
        }


        public static string GenererSqlContient(string champ, string valeurRecherchee)
        {
            // CHARINDEX returns the 1-based position of the quoted value within the field, or 0
            // when it does not occur, so "<> 0" is true wherever it appears: field Nom with value
            // an gives " CHARINDEX('an', Nom) <> 0 ".
            return " CHARINDEX(" + ToSql(valeurRecherchee) + ", " + champ + ") <> 0 ";
        }

        /// <summary>
        /// Returns a SQL literal as text, chosen by the runtime type of input. Null and each type's
        /// missing-value marker give NULL.
        /// </summary>
        public static string ObjectValueToSqlString(object input)
        {
            if (input == null)
            {
                return "NULL";
            }

            string ret;
            Type type = input.GetType();
            if (type == typeof(byte[]))
            {
                // BitConverter writes the bytes as hyphen-separated hex pairs, so removing the
                // hyphens and adding 0x gives a binary literal: bytes 0x0A, 0xFF become "0A-FF"
                // and then 0x0AFF.
                ret = BitConverter.ToString((byte[])input);
                ret = "0x" + ret.Replace("-", "");
            }
            else if (type == typeof(int))
            {
                // int.MinValue is the marker FromSqlToDotNetValue returns for a NULL int, so it is
                // written as NULL and not as -2147483648.
                if (((int)input) == int.MinValue)
                {
                    ret = "NULL";
                }
                else
                {
                    ret = input.ToString();
                }
            }
            else if (type == typeof(int?))
            {
                if ((((int?)input).Value == int.MinValue) || (((int?)input) == null))
                {
                    ret = "NULL";
                }
                else
                {
                    ret = input.ToString();
                }
            }
            else if (type == typeof(short))
            {
                if ((short)input == short.MinValue)
                {
                    ret = "NULL";
                }
                else
                {

                    ret = input.ToString();
                }
            }
            else if (type == typeof(short))
            {
                if ((short)input == short.MinValue)
                {
                    ret = "NULL";
                }
                else
                {
                    ret = input.ToString();
                }
            }
            else if (type == typeof(short?))
            {
                if ((((short?)input).Value == short.MinValue) || (((short?)input) == null))
                {
                    ret = "NULL";
                }
                else
                {
                    ret = input.ToString();
                }
            }
            else if (type == typeof(long))
            {
                if ((long)input == long.MinValue)
                {
                    ret = "NULL";
                }
                else
                {
                    ret = input.ToString();
                }
            }
            else if (type == typeof(long?))
            {
                if ((((long?)input).Value == long.MinValue) || (((long?)input) == null))
                {
                    ret = "NULL";
                }
                else
                {
                    ret = input.ToString();
                }
            }
            else if (type == typeof(float))
            {
                // For the floating types the marker is NegativeInfinity rather than MinValue,
                // matching what FromSqlToDotNetValue returns for NULL.
                if ((float)input == float.NegativeInfinity)
                {
                    ret = "NULL";
                }
                else
                {
                    // Written with the invariant culture, so the decimal separator is always a
                    // dot.
                    ret = Convert.ToString(input, CultureInfo.InvariantCulture);
                }
            }
            else if (type == typeof(double))
            {
                if ((double)input == double.NegativeInfinity)
                {
                    ret = "NULL";
                }
                else
                {
                    ret = Convert.ToString(input, CultureInfo.InvariantCulture);
                }
            }
            else if (type == typeof(double?))
            {
                if ((((double?)input).Value == double.NegativeInfinity) || (((double?)input) == null))
                {
                    ret = "NULL";
                }
                else
                {
                    ret = Convert.ToString(input, CultureInfo.InvariantCulture);
                }
            }
            else if (type == typeof(decimal))
            {
                // decimal.MinValue is the decimal marker, so it becomes NULL.
                if ((decimal)input == decimal.MinValue)
                {
                    ret = "NULL";
                }
                else
                {
                    ret = Convert.ToString(input, CultureInfo.InvariantCulture);
                }
            }
            else if (type == typeof(decimal?))
            {
                if ((((decimal?)input).Value == decimal.MinValue) || (((decimal?)input) == null))
                {
                    ret = "NULL";
                }
                else
                {
                    ret = Convert.ToString(input, CultureInfo.InvariantCulture);
                }
            }
            else if (type == typeof(bool))
            {
                // Booleans are written as the bit values 1 and 0, never as true or false.
                if ((bool)input == true)
                {
                    ret = "1";
                }
                else
                {
                    ret = "0";
                }
            }
            else if (type == typeof(bool?))
            {
                if ((((bool?)input) == true))
                {
                    ret = "1";
                }
                else if (((bool?)input) == null)
                {
                    ret = "NULL";
                }
                else
                {
                    ret = "0";
                }
               
            }
            else if (type == typeof(System.DateTime) || type == typeof(System.DateTime?))
            {
                // DateTime.MinValue becomes NULL. Any other date is formatted day first with the
                // pattern dd/MM/yyyy HH:mm:ss and quoted through ToSql.
                if ((System.DateTime)input == DateTime.MinValue)
                {
                    ret = "NULL";
                }
                else
                {
                    ret = ToSql(((DateTime)input).ToString("dd/MM/yyyy HH:mm:ss"));
                }
            }
            else if (type == typeof(System.Guid))
            {
                // Guid.Empty means no identifier and becomes NULL; any other Guid is written in
                // its default string form inside quotes.
                if ((System.Guid)input == System.Guid.Empty)
                {
                    ret = "NULL";
                }
                else
                {
                    ret = ToSql(input.ToString());
                }
            }
            else
            {
                // An enum is written unquoted as its integer value, so a member whose value is 3
                // gives 3. Every other type, string included, has its ToString result quoted
                // through ToSql.
                ret = input.ToString();
                if (type.IsEnum == false)
                    ret = ToSql(ret);
                else
                    ret = Convert.ToInt32(input).ToString();
                    
            }


            return ret;
        }


        /// <summary>
        /// Uses the same markers as ObjectValueToSqlString but returns an object for use as a
        /// parameter value. A marker becomes null, and every other value is returned unchanged,
        /// including null, byte[], bool and unlisted types.
        /// </summary>
        public static object ObjectValueToSql(object input)
        {

            Type type;
            object ret = input;
            if (input != null)
            {
                type = input.GetType();
                if (type == typeof(int))
                {
                    if (((int)input) == int.MinValue)
                    {
                        ret = null;
                    }
                }
                else if (type == typeof(short))
                {
                    if ((short)input == short.MinValue)
                    {

                        ret = null;
                    }
                }
                else if (type == typeof(short))
                {
                    if ((short)input == short.MinValue)
                    {

                        ret = null;
                    }
                }
                else if (type == typeof(long))
                {
                    if ((long)input == long.MinValue)
                    {

                        ret = null;
                    }
                }
                else if (type == typeof(float))
                {
                    if ((float)input == float.NegativeInfinity)
                    {

                        ret = null;
                    }
                }
                else if (type == typeof(double))
                {
                    if ((double)input == double.NegativeInfinity)
                    {

                        ret = null;
                    }
                }
                else if (type == typeof(decimal))
                {
                    if ((decimal)input == decimal.MinValue)
                    {
                        ret = null;
                    }
                }

                else if (type == typeof(DateTime))
                {
                    if ((DateTime)input == DateTime.MinValue)
                    {
                        ret = null;
                    }
                }
                else if (type == typeof(System.Guid))
                {
                    if ((System.Guid)input == System.Guid.Empty)
                    {
                        ret = null;
                    }
                }
               
            }

            return ret;

        }


        /// <summary>
        /// Permet de convertir une value sql dans un type plus adapté à l'utilisation des propriété
        /// par exemple pour int.MinValue retourner null
        /// </summary>
        /// <param name="sqlValue"></param>
        /// <returns></returns>
        public static object FromSqlToDotNetValue(Type dotnetType, object sqlValue)
        {
            // A value that is neither null nor DBNull passes through unchanged apart from the enum
            // and char handling below. No numeric conversion is done, so the caller receives
            // whatever type was passed in.
            object ret = sqlValue;
            if ((sqlValue == null) || (sqlValue == DBNull.Value))
            {
                // For NULL the result is the marker that ObjectValueToSqlString and
                // ObjectValueToSql turn back into NULL. Types without a branch here, DateTime and
                // string among them, get null.
                if (dotnetType == typeof(int))
                {
                    ret = int.MinValue;
                }
                else if (dotnetType == typeof(long))
                {
                    ret = long.MinValue;
                }
                else if (dotnetType == typeof(float))
                {
                    ret = float.NegativeInfinity;
                }
                else if (dotnetType == typeof(double))
                {
                    ret = double.NegativeInfinity;
                }
                else if (dotnetType == typeof(decimal))
                {
                    ret = decimal.MinValue;
                }
                else if (dotnetType == typeof(short))
                {
                    ret = short.MinValue;
                }
                else if (dotnetType == typeof(System.Guid))
                {
                    ret = System.Guid.Empty;
                }
                else
                {
                    ret = null;
                }
            }


            // A null enum value becomes the first element returned by Enum.GetValues. Otherwise
            // the value is parsed from its string form, so a stored 2 becomes "2" and Enum.Parse
            // returns the value 2, whether or not a member with that value is declared.
            if (dotnetType.IsEnum)
            {
                if (ret == null)
                {
                    ret = Enum.GetValues(dotnetType).GetValue(0);
                }
                else
                {
                    ret = Enum.Parse(dotnetType, ret.ToString());
                }
            }

            // Convert.ToChar turns the value into a char; if the value is a string, it must be
            // exactly one character long.
            if (dotnetType == typeof(char))
            {
                return Convert.ToChar( ret);
            }


            return ret;
        }




    }


}
