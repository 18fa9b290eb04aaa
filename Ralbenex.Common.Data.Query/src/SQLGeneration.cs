/*
 * Builds SQL text fragments for the dialects named by DatabaseLanguage by plain string
 * concatenation. SqlSingleCondition is the main entry point. It normalises the field through
 * SqlBrackettedFieldName and renders the value as a literal through SqlFromObject, which hands
 * non-FoxPro dates to SqlDate and recurses on itself for IN lists. It then picks the operator
 * through SqlOperator and rewrites empty or NULL comparisons into dialect-specific tests. The
 * other helpers strip prefixes and aliases from column expressions, escape strings, name
 * parameters and wrap fields in length, conversion and substring functions. No static fields are
 * kept, so calls share no state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Ralbenex.Common.Data
{
    internal static class SQLGeneration
    {

        

        #region SQL

        /// <summary>
        /// Access names come back untouched. For the other dialects, a name already wrapped in [ ]
        /// loses its brackets when it has no space, and on MySql even when it has one. Example:
        /// "[Price]" becomes "Price" on SqlServer, while "[Unit Price]" stays as is there and
        /// becomes "Unit Price" on MySql.
        /// </summary>
        public static string SqlBrackettedFieldName(DatabaseLanguage lang, string field)
        {
            if (lang == DatabaseLanguage.Access)
            {
                return field;
            }
            else
            {

                if (!string.IsNullOrEmpty(field))
                {
                    if (field.StartsWith("[") && field.EndsWith("]"))
                    {
                        // si le nom de la colonne a déjà des parenthèses ET qu'il n'a pas d'espace, on doit les supprimer
                        // sauf pour Sql Server où les parenthèses sont obligatoires pour les workspaces
                        if (!field.Contains(" ") || lang == DatabaseLanguage.MySql)
                            field = field.Substring(1, field.Length - 2);
                    }
                }

                if (field.Contains(" ") && !field.StartsWith("[") && field.EndsWith("]"))
                    field = "[" + field + "]";


                return field;
            
            }
            
        }
        /// <summary>
        /// Keeps the part after the first '.' and before the first " AS ", so "t.Name AS n" gives
        /// "Name". Only the no-alias branch trims; an aliased input returns exactly the text before
        /// the space of " AS ".
        /// </summary>
        public static string SqlFieldName(string fieldname)
        {
            // enlève le préfixe
            int info = fieldname.ToUpper().IndexOf(".");
            if (info >= 0) fieldname = fieldname.Substring(info + 1);
            // enlève l'alias
            info = fieldname.ToUpper().IndexOf(" AS ");
            if (info >= 0) return fieldname.Substring(0, info);
            return fieldname.Trim();
        }
        /// <summary>
        /// Works on a comma-separated key list: each part loses its " AS " alias and the parts are
        /// rejoined with commas, keeping their prefixes and spacing. Example: "a AS x, b" splits
        /// into "a AS x" and " b" and gives "a, b".
        /// </summary>
        public static string SqlKeyName(string fieldname)
        {
            string[] fields = fieldname.Split(',');
            string result = "";
            foreach (string field in fields)
            {
                string val = field;
                // enlève l'alias
                int info = val.ToUpper().IndexOf(" AS ");
                if (info >= 0) val = val.Substring(0, info);
                if (String.IsNullOrEmpty(result)) result = val;
                else result += "," + val;
            }
            return result;
        }
        /// <summary>
        /// Returns the text after the first " AS " unchanged, or else the whole name with every
        /// square bracket removed; table prefixes are kept, so "t.[Name]" gives "t.Name".
        /// </summary>
        public static string SqlFieldAlias(string fieldname)
        {
            // enlève l'alias
            int info = fieldname.ToUpper().IndexOf(" AS ");
            if (info >= 0) return fieldname.Substring(info + 4);
            fieldname = fieldname.Replace("[", "").Replace("]", "");
            return fieldname;
        }
        /// <summary>
        /// Builds one WHERE predicate. The order matters: FreeSQL and the OrEmpty modes return
        /// before any formatting. The value is rendered before the empty and NULL checks because
        /// those checks look at the rendered literal, and the operator is chosen last.
        /// </summary>
        public static string SqlSingleCondition(DatabaseLanguage lang, string field, object value, CompareMode operation, bool enableStringTransformation)
        {

            // les éléments qui utilisent des enum deviennent automatiquement des objets int
            if (value is Enum)
                value = (int)value;

            // With FreeSQL the field argument is itself the whole condition and value is ignored.
            if (operation == CompareMode.FreeSQL)
                return field;

            // Combines the In or Contains test with an empty-value test through two recursive
            // calls. Example on SqlServer, field Name, value "ab", ContainsOrEmpty: "(Name LIKE
            // '%ab%' OR (ISNULL(Name) OR Name=''))".
            if (operation == CompareMode.ContainsOrEmpty || operation == CompareMode.IsInOrEmpty)
                return "(" + SqlSingleCondition(lang, field, value, operation == CompareMode.IsInOrEmpty ? CompareMode.In : CompareMode.Contains, enableStringTransformation)
                    + " OR " + SqlSingleCondition(lang, field, "", CompareMode.Equals, enableStringTransformation) + ")";




            string sqlBrackettedField = "";
            string sqlValue = "";
            string sqlOperator = "";

            sqlBrackettedField = string.Empty;
            sqlValue = string.Empty;
            sqlOperator = string.Empty;

            sqlBrackettedField = SqlBrackettedFieldName(lang, field);

            // Enum values were turned into int above, so SqlFromObject receives an int for them.
            // An In or NotIn over an empty collection renders as "", and the next test then
            // returns the always-false 0=1 for either mode.
            sqlValue = SqlFromObject(lang, value, operation);

            // si on fait une opération ET qu'aucune valeur n'est sélectionnée
            // on délimite le filtre en fonction du sens de la condition
            if (string.IsNullOrEmpty(sqlValue) && (operation == CompareMode.In || operation == CompareMode.NotIn))
                return "0=1";

            // FoxPro: with string transformation on, an empty, NULL or '' literal becomes EMPTY()
            // for Equals and !EMPTY() for NotEqual; other operators fall through to a plain
            // comparison.
            if (lang == DatabaseLanguage.FoxPro)
            {
                if (enableStringTransformation)
                {
                    if ((string.IsNullOrEmpty(sqlValue) || sqlValue == "NULL" || sqlValue == "''")) // Valeur non définie
                    {
                        if (operation == CompareMode.Equals)
                            return "EMPTY(" + sqlBrackettedField + ")";

                        else if (operation == CompareMode.NotEqual)
                            return "!EMPTY(" + sqlBrackettedField + ")";

                        else
                            System.Diagnostics.Debug.Assert(true, "Operateur " + operation.ToString() + " incompabile avec une valeur EMPTY()");
                    }
                }

                // String comparisons trim and uppercase the column, matching the literal that
                // SqlFromObject already trimmed and uppercased for FoxPro. The raw field is used
                // here, and a field holding "(" is left as it is.
                if (enableStringTransformation && value is string && field.IndexOf("(") < 0)
                    sqlBrackettedField = "ALLTRIM(UPPER(" + field + "))";
            }
            else
            {
                // Other dialects: an empty literal with Equals matches both NULL and empty text;
                // NotEqual negates that whole test.
                if (string.IsNullOrEmpty(sqlValue) || sqlValue == "''") // Valeur non définie
                {
                    if (operation == CompareMode.Equals)
                        return "(ISNULL(" + sqlBrackettedField + ") OR " + sqlBrackettedField + "='')";

                    else if (operation == CompareMode.NotEqual)
                        return "NOT (ISNULL(" + sqlBrackettedField + ") OR " + sqlBrackettedField + "='')";

                    else
                        System.Diagnostics.Debug.Assert(true, "Operateur " + operation.ToString() + " incompabile avec la valeur NULL");
                }

                // A null value renders as NULL, while a string "NULL" renders as 'NULL' and so
                // does not reach this branch.
                if (sqlValue == "NULL") // Valeur non définie
                {
                    if (operation == CompareMode.Equals)
                        return "ISNULL(" + sqlBrackettedField + ")";

                    else if (operation == CompareMode.NotEqual)
                        return "NOT ISNULL(" + sqlBrackettedField + ")";

                    else
                        System.Diagnostics.Debug.Assert(true, "Operateur " + operation.ToString() + " incompabile avec la valeur NULL");
                }
            }

            // Passes whether the original value is a string so FoxPro equality can choose == for
            // text.
            sqlOperator = SqlOperator(lang, operation, value is string);

            // Example: field Active, value false, NotEqual on MySql gives "Active <> FALSE", which
            // the next lines rewrite to "Active = TRUE". FoxPro's .T./.F. and the lowercase output
            // of SqlBoolean are not matched by these replacements.
            string sqlCondition = string.Format("{0} {1} {2}", sqlBrackettedField, sqlOperator, sqlValue);

            // simplification des comparaisons booléennes négatives
            sqlCondition = sqlCondition.Replace(" <> FALSE", " = TRUE");
            sqlCondition = sqlCondition.Replace(" <> TRUE", " = FALSE");

            return sqlCondition;
        }
        /// <summary>
        /// Maps a compare mode to its SQL operator. The LIKE modes get their % wildcards from
        /// SqlFromObject, not from here. Modes not listed fall back to "="; when called from
        /// SqlSingleCondition, FreeSQL and the OrEmpty modes have already been handled.
        /// </summary>
        public static string SqlOperator(DatabaseLanguage lang, CompareMode operation, bool forStrings)
        {
            switch (operation)
            {
                case CompareMode.NotIn:
                    
                    return "NOT IN";

                case CompareMode.In:

                    return "IN";

                case CompareMode.StartsWith:
                    
                    return "LIKE";

                case CompareMode.Contains:
                    
                    return "LIKE";

                case CompareMode.EndsWith:

                    return "LIKE";

                case CompareMode.Equals:
                    // FoxPro text equality uses ==; every other Equals uses =.
                    if (lang == DatabaseLanguage.FoxPro && forStrings)
                        return "==";
                    return "=";

                case CompareMode.Greater:
                    return ">";

                case CompareMode.Less:
                    return "<";

                case CompareMode.GreaterOrEqual:
                    return ">=";

                case CompareMode.LessOrEqual:
                    return "<=";

                case CompareMode.NotEqual:
                    return "<>";

                default:
                    return "=";
            }
        }
        /// <summary>
        /// Turns a value into a SQL literal. The checks run in a fixed order: collections under
        /// In/NotIn, then string, Guid, bool, DateTime, Enum, decimal, double/float, null, and
        /// finally ToString().
        /// </summary>
        public static string SqlFromObject(DatabaseLanguage lang, object value, CompareMode operation)
        {
            // Each element is rendered as an Equals literal and the list is wrapped in
            // parentheses, so the ints 1, 2, 3 give "(1,2,3)". No elements give "", which
            // SqlSingleCondition turns into 0=1.
            if ((operation == CompareMode.In || operation == CompareMode.NotIn) && 
                value is System.Collections.IEnumerable)
            {
                string result = string.Empty;
                System.Collections.IEnumerable values = value as System.Collections.IEnumerable;
                System.Collections.IEnumerator enm = values.GetEnumerator();
                while (enm.MoveNext())
                {
                    Object o = enm.Current;
                    if (string.IsNullOrEmpty(result))
                        result = SqlFromObject(lang, o, CompareMode.Equals);
                    else
                        result = result + "," + SqlFromObject(lang, o, CompareMode.Equals);
                }


                if (!string.IsNullOrEmpty(result))
                    return "(" + result + ")";
                return "";
            }


            // Gestion des opérateurs LIKE pour les chaines
            if (value is string)
            {
                // MySql treats a backslash as an escape character in literals, so backslashes are
                // doubled there. Then single quotes are doubled for every dialect: "O'Hara" with
                // Contains on SqlServer gives '%O''Hara%'.
                if (lang == DatabaseLanguage.MySql) value = (value as string).Replace("\\", "\\\\");
                value = (value as string).Replace("'", "''"); // Gestion du double quote pour VFP
                // FoxPro literals are trimmed and uppercased, matching the ALLTRIM(UPPER()) wrap
                // SqlSingleCondition puts on the column.
                if (lang == DatabaseLanguage.FoxPro) value = ((string)value).Trim().ToUpper();

                if (operation == CompareMode.Contains) return "'%" + (string)value + "%'";
                else if (operation == CompareMode.EndsWith) return "'%" + (string)value + "'";
                else if (operation == CompareMode.StartsWith) return "'" + (string)value + "%'";
                else return "'" + (string)value + "'";
            }
            // Gestion des clés étrangères en forme de Guid
            if (value is Guid)
                return "'" + value.ToString() + "'";

            // FoxPro logical literals are .T./.F.; other dialects get uppercase TRUE/FALSE, which
            // the <> rewriting in SqlSingleCondition relies on.
            if (value is bool)
            {
                if (lang == DatabaseLanguage.FoxPro)
                {
                    if ((bool)value) return ".T.";
                    return ".F.";
                }
                else
                {
                    if ((bool)value) return "TRUE";
                    return "FALSE";
                }
            }
            // Gestion des dates : dans les délimiteurs de dates selon le langage
            if (value is DateTime)
            {
                // FoxPro dates use the DATETIME() function with comma-separated parts and omit the
                // time when it is exactly midnight. Other dialects go through SqlDate with
                // allowTime false.
                if (lang == DatabaseLanguage.FoxPro)
                {
                    DateTime tmp = (DateTime)value;
                    if (tmp.Second == 0 && tmp.Minute == 0 && tmp.Hour == 0)
                        return "DATETIME(" + tmp.ToString("yyyy,MM,dd") + ")";
                    else
                        return "DATETIME(" + tmp.ToString("yyyy,MM,dd,HH,mm,ss") + ")";
                }
                else
                    return SqlDate((DateTime)value, lang, false);
            }
            // Gestion de l'énumération
            if (value is Enum)
                return ((int)value).ToString();

            // Gestion spéciale pour décimal afin de toujours avoir des .
            if (value is decimal)
                return ((decimal)value).ToString(new CultureInfo("en-US"));
            // Decimals above use the en-US culture and doubles/floats the invariant culture, so
            // the separator is always a dot whatever the thread culture: 1.5m gives "1.5".
            if (value is double || value is float)
                return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);

            // null becomes the NULL keyword, the exact text SqlSingleCondition tests for.
            if (value == null)
                return "NULL";

            // Any other type, ints included, uses its own ToString().
            return value.ToString();
        }
        /// <summary>
        /// Formats a date literal for a dialect. DateTime.MinValue stands for "no date": CTOD("")
        /// on FoxPro and NULL on Access and MySql. Dialects without a case fall back to the quoted
        /// short date of the current culture.
        /// </summary>
        public static string SqlDate(DateTime value, DatabaseLanguage dialect, bool allowTime)
        {
            switch (dialect)
            {
                case DatabaseLanguage.FoxPro:

                    // dbf mémo format spécial     -> {^AAAA-MM-JJ HH:MM:SS}
                    if (value == DateTime.MinValue)
                        return "CTOD(\"\")";    // C'est du VFP en dur : date vide = CTOD("")
                    // allowTime picks the {^yyyy-MM-dd HH:mm:ss} form; otherwise only the date
                    // part is written.
                    if (allowTime)
                        return value.ToString("{^yyyy'-'MM'-'dd' 'HH':'mm':'ss}");
                    else
                        return value.ToString("{^yyyy'-'MM'-'dd}");

                // Access ignores allowTime: the time is written whenever it is not exactly
                // midnight, with month, day and year in that order between # signs.
                case DatabaseLanguage.Access:
                    if (value == DateTime.MinValue)
                        return "NULL";          // Malheureusement Access ne sait pas faire de date vide
                    // access format US -> #MM/JJ/AAAA#
                    if (value.Second == 0 && value.Minute == 0 && value.Hour == 0)
                        return value.ToString("#MM'/'dd'/'yyyy#");
                    else
                        return value.ToString("#MM'/'dd'/'yyyy HH:mm:ss#");

                // MySql gets invariant-culture yyyy-MM-dd text in quotes, with the time only when
                // allowTime is set.
                case DatabaseLanguage.MySql:
                    if (value == DateTime.MinValue)
                        return "NULL";
                    return "'" + value.ToString(allowTime ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "'";
            }

            return "'" + value.ToShortDateString() + "'";
        }

        /// <summary>
        /// FoxPro gets .T./.F.; every other dialect gets lowercase true/false, unlike the uppercase
        /// literals from SqlFromObject.
        /// </summary>
        public static string SqlBoolean(bool value, DatabaseLanguage dialect)
        {
            switch (dialect)
            {
                case DatabaseLanguage.FoxPro:
                    if (value) return ".T.";
                    else return ".F.";

            }

            if (value) return "true";
            else return "false";
        }

        /// <summary>
        /// Escapes a string for use inside single quotes but does not add the quotes; null gives
        /// "". On FoxPro each line break closes the literal and concatenates CHR() calls, so the
        /// result only reads correctly when the caller wraps it in '...'.
        /// </summary>
        public static string SqlString(string source, DatabaseLanguage dialect)
        {
            if (source == null) return "";

            if (dialect == DatabaseLanguage.MySql) source = source.Replace("\\", "\\\\");
            source = source.Replace("'", "''");

            if (dialect == DatabaseLanguage.FoxPro)
            {
                // CRLF is replaced first so the pair becomes one CHR(13)+CHR(10) piece rather than
                // two pieces joined by an empty literal.
                source = source.Replace("\r\n", "'+CHR(13)+CHR(10)+'");
                source = source.Replace("\r", "'+CHR(13)+'");
                source = source.Replace("\n", "'+CHR(10)+'");
            }

            return source;
        }
        public static string SqlParameterName(string fieldname, DatabaseLanguage lang)
        {
            if (lang != DatabaseLanguage.SqlServer)
                return "?";

            string s = fieldname.ToLower();
            s = s.Replace("_", "");
            if (s.Length > 0) s = s[0].ToString().ToUpper() + s.Substring(1);
            return "@" + s;
        }


        /// <summary>
        /// LEN here and VAL below are emitted the same way for every dialect.
        /// </summary>
        public static string SqlStringLength(DatabaseLanguage lang, string fieldName)
        {
            return "LEN(" + SqlBrackettedFieldName(lang, fieldName) + ")";
        }
        public static string SqlToInteger(DatabaseLanguage lang, string fieldName)
        {
            return "VAL(" + SqlBrackettedFieldName(lang, fieldName) + ")";
        }
        public static string SqlToString(DatabaseLanguage lang, string fieldName)
        {
            // On FoxPro the STR result is wrapped in ALLTRIM to drop surrounding blanks; other
            // dialects return STR() as is.
            if (lang == DatabaseLanguage.FoxPro) return "ALLTRIM(STR(" + SqlBrackettedFieldName(lang, fieldName) + "))";
            return "STR(" + SqlBrackettedFieldName(lang, fieldName) + ")";
        }

        /// <summary>
        /// start is zero-based and is converted to the one-based position these functions take:
        /// start 0, length 3 gives SUBSTR(f,1,3) on FoxPro, MID on Access and SUBSTRING elsewhere.
        /// </summary>
        public static string SqlSubstring(DatabaseLanguage lang, string fieldName, int start, int length)
        {
            if (lang == DatabaseLanguage.FoxPro)
            {
                return "SUBSTR(" + SqlBrackettedFieldName(lang, fieldName) + "," + (start + 1) + "," + length + ")";
            }
            else if (lang == DatabaseLanguage.Access)
                return "MID(" + SqlBrackettedFieldName(lang, fieldName) + "," + (start + 1) + "," + length + ")";
            else
                return "SUBSTRING(" + SqlBrackettedFieldName(lang, fieldName) + "," + (start + 1) + "," + length + ")";
        }

        #endregion




        /// <summary>
        /// Renvoie une chaine tronquée
        /// </summary>
        public static string GetTruncatedString(string value, int maxlength)
        {
            // null gives "". TrimEnd with an empty array removes trailing white space, and a
            // maxlength of zero or less leaves the length as it is. Example: "abc  " with 2 gives
            // "ab".
            if (value == null) return string.Empty;
            string myValue = value;
            myValue = myValue.TrimEnd(new char[] { });
            if (myValue.Length > maxlength && maxlength > 0) myValue = myValue.Substring(0, maxlength);
            return myValue;
        }
    }
}
