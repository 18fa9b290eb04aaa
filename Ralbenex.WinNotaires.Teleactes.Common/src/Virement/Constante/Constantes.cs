/*
 * Holds, for each transfer format version (V2007, V2008, V4), a ruleset name, rule messages and
 * pairs of regex and error-message constants used to check field text. Each nested class pairs a
 * Regex with the ErrorMessage to show when a value fails it. The three version blocks carry
 * identical patterns and messages and differ in their Ruleset name, and only V2007 also holds
 * schema namespace strings. Because these are const, their values are copied into calling
 * assemblies at compile time, so callers must be rebuilt after any change.
 */
using System;

namespace Ralbenex.WinNotaires.Teleactes.Common.Virement.Constante
{
    public static class Constantes
    {
        public static class Virement
        {
            /// <summary>
            /// Only this block defines schema namespace strings; ErreurSchemaVersion is
            /// SchemaVersion with its scheme prefix removed.
            /// </summary>
            public static class V2007
            {
                public const String SchemaVersion = "http://interoperabilite.real.not/FR/2007";
                public const String ErreurSchemaVersion = "interoperabilite.real.not/FR/2007";
                /// <summary>
                /// This is the one shared member whose value differs between version blocks; the
                /// messages that follow are identical text in V2007, V2008 and V4.
                /// </summary>
                public const String Ruleset = "Ruleset2007";
                public const String NotZeroMessageTemplate = "Doit être différent de zéro";
                public const String Rg6InvalideMessage = "L’une des deux balises « code Sages » et « destinataires » doit obligatoirement être remplie.";
                public const String Rg7InvalideMessage = "Exclusivité entre présence de la balise personne physique et balise personne morale. (Les deux restants facultatifs).";
                public const String NotNullMessageTemplate = "Doit être non nul";
                public const String Str11MessageTemplate = "Exactement onze caractères alphanumériques";

                /// <summary>
                /// The pattern allows at most one leading space, then requires one allowed
                /// non-space character, then accepts any allowed characters, including spaces and
                /// trailing spaces. For example, ' Lot A &amp; B' passes, '  Lot' fails at its
                /// second space, and the empty string fails. Inside the class, ',-/' is a range
                /// covering comma, hyphen, dot and slash, and the pattern also admits é è ç à ù,
                /// square brackets, backslash, braces, the double quote and the vertical bar.
                /// </summary>
                public class ChaineCaractere
                {
                    public const String ErrorMessage = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ";
                    /// http://www.notaires.fr/sites/default/files/cr/charsAllowed.pdf
                    public const String Regex = @"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$";
                }

                /// <summary>
                /// Matches only the empty string; any character, including a single space, fails.
                /// </summary>
                public class ChaineVide
                {
                    public const String ErrorMessage = "Chaîne de caractères vide";
                    public const String Regex = @"^$";
                }

                /// <summary>
                /// The * quantifier lets the empty string pass; Numerique_1_4 and Numerique_1_7
                /// require at least one digit.
                /// </summary>
                public class Numerique
                {
                    public const String ErrorMessage = "Seuls les Caractères numériques sont autorisés";
                    public const String Regex = @"^[0-9]*$";
                }

                /// <summary>
                /// '0' and '9999' pass; '' and '12345' fail.
                /// </summary>
                public class Numerique_1_4
                {
                    public const String ErrorMessage = "Un à quatre caractères numériques";
                    public const String Regex = @"^[0-9]{1,4}$";
                }

                /// <summary>
                /// '1234567' passes and '12345678' fails; leading zeros count as digits, so
                /// '0000001' passes.
                /// </summary>
                public class Numerique_1_7
                {
                    public const String ErrorMessage = "Un à sept caractères numériques";
                    public const String Regex = @"^[0-9]{1,7}$";
                }


                /// <summary>
                /// '07' passes but '7' fails, so a single-digit value needs its leading zero.
                /// </summary>
                public class Numerique2
                {
                    public const String ErrorMessage = "Exactement deux caractères numériques";
                    public const String Regex = @"^[0-9]{2}$";
                }

                /// <summary>
                /// '01234' passes; '1234' and '123456' fail.
                /// </summary>
                public class Numerique5
                {
                    public const String ErrorMessage = "Exactement cinq caractères numériques";
                    public const String Regex = @"^[0-9]{5}$";
                }

                /// <summary>
                /// Requires an integer part of one to ten digits, a literal dot, then exactly two
                /// decimals. For example, '1234.50' passes, '1234.5' fails with one decimal,
                /// '1234,50' fails on the comma, and an eleven-digit integer part fails.
                /// </summary>
                public class Decimal_10_2
                {
                    public const String ErrorMessage = "numérique avec 10 entiers, un point décimal et 2 décimales.";
                    public const String Regex = @"^[0-9]{1,10}\.[0-9]{2}$";
                }


            }

            /// <summary>
            /// Mirrors V2007 without the schema namespace strings, and only Ruleset differs. The
            /// blocks share no reference, so each block that should stay aligned must be edited
            /// separately.
            /// </summary>
            public static class V2008
            {
                public const String Ruleset = "Ruleset2008";
                public const String NotZeroMessageTemplate = "Doit être différent de zéro";
                public const String Rg6InvalideMessage = "L’une des deux balises « code Sages » et « destinataires » doit obligatoirement être remplie.";
                public const String Rg7InvalideMessage = "Exclusivité entre présence de la balise personne physique et balise personne morale. (Les deux restants facultatifs).";
                public const String NotNullMessageTemplate = "Doit être non nul";
                public const String Str11MessageTemplate = "Exactement onze caractères alphanumériques";

                /// <summary>
                /// Same pattern and message as V2007.ChaineCaractere, including the single optional
                /// leading space.
                /// </summary>
                public class ChaineCaractere
                {
                    public const String ErrorMessage = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ";
                    /// http://www.notaires.fr/sites/default/files/cr/charsAllowed.pdf
                    public const String Regex = @"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$";
                }

                public class ChaineVide
                {
                    public const String ErrorMessage = "Chaîne de caractères vide";
                    public const String Regex = @"^$";
                }

                /// <summary>
                /// As in V2007.Numerique, an empty value matches.
                /// </summary>
                public class Numerique
                {
                    public const String ErrorMessage = "Seuls les Caractères numériques sont autorisés";
                    public const String Regex = @"^[0-9]*$";
                }

                public class Numerique_1_4
                {
                    public const String ErrorMessage = "Un à quatre caractères numériques";
                    public const String Regex = @"^[0-9]{1,4}$";
                }

                public class Numerique_1_7
                {
                    public const String ErrorMessage = "Un à sept caractères numériques";
                    public const String Regex = @"^[0-9]{1,7}$";
                }


                public class Numerique2
                {
                    public const String ErrorMessage = "Exactement deux caractères numériques";
                    public const String Regex = @"^[0-9]{2}$";
                }

                public class Numerique5
                {
                    public const String ErrorMessage = "Exactement cinq caractères numériques";
                    public const String Regex = @"^[0-9]{5}$";
                }

                /// <summary>
                /// Both the dot and two decimals are required, so '100' fails.
                /// </summary>
                public class Decimal_10_2
                {
                    public const String ErrorMessage = "numérique avec 10 entiers, un point décimal et 2 décimales.";
                    public const String Regex = @"^[0-9]{1,10}\.[0-9]{2}$";
                }
            }

            /// <summary>
            /// Third copy of the shared messages and patterns, differing from V2008 only in its
            /// Ruleset name.
            /// </summary>
            public static class V4
            {
                public const String Ruleset = "RulesetV4";
                public const String NotZeroMessageTemplate = "Doit être différent de zéro";
                public const String Rg6InvalideMessage = "L’une des deux balises « code Sages » et « destinataires » doit obligatoirement être remplie.";
                public const String Rg7InvalideMessage = "Exclusivité entre présence de la balise personne physique et balise personne morale. (Les deux restants facultatifs).";
                public const String NotNullMessageTemplate = "Doit être non nul";
                public const String Str11MessageTemplate = "Exactement onze caractères alphanumériques";

                /// <summary>
                /// Same pattern as the other blocks, so a value with two leading spaces fails here
                /// too.
                /// </summary>
                public class ChaineCaractere
                {
                    public const String ErrorMessage = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ";
                    /// http://www.notaires.fr/sites/default/files/cr/charsAllowed.pdf
                    public const String Regex = @"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$";
                }

                public class ChaineVide
                {
                    public const String ErrorMessage = "Chaîne de caractères vide";
                    public const String Regex = @"^$";
                }

                /// <summary>
                /// Empty input matches here as well.
                /// </summary>
                public class Numerique
                {
                    public const String ErrorMessage = "Seuls les Caractères numériques sont autorisés";
                    public const String Regex = @"^[0-9]*$";
                }

                public class Numerique_1_4
                {
                    public const String ErrorMessage = "Un à quatre caractères numériques";
                    public const String Regex = @"^[0-9]{1,4}$";
                }

                public class Numerique_1_7
                {
                    public const String ErrorMessage = "Un à sept caractères numériques";
                    public const String Regex = @"^[0-9]{1,7}$";
                }

                /// <summary>
                /// Exactly two digits, as in V2007 and V2008.
                /// </summary>
                public class Numerique2
                {
                    public const String ErrorMessage = "Exactement deux caractères numériques";
                    public const String Regex = @"^[0-9]{2}$";
                }

                public class Numerique5
                {
                    public const String ErrorMessage = "Exactement cinq caractères numériques";
                    public const String Regex = @"^[0-9]{5}$";
                }

                /// <summary>
                /// '0.00' passes; '.50' fails because at least one integer digit is required.
                /// </summary>
                public class Decimal_10_2
                {
                    public const String ErrorMessage = "numérique avec 10 entiers, un point décimal et 2 décimales.";
                    public const String Regex = @"^[0-9]{1,10}\.[0-9]{2}$";
                }
            }
        }
    }
}
