/*
 * Checks one chosen property of a sample form with the validation library's validators, or runs
 * the invalid-character check on a text. The valider job finds the property by reflection and
 * converts the command-line value to that property's type. It then asks ValidItem to check only
 * that member under the form's single ruleset. The caracteres job puts the unescaped text into Nom
 * and lets ValidationHelper add any errors to a results collection. Both jobs return 0 when valid,
 * 1 when not, and 2 for usage errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Examples
{
    /// <summary>
    /// ZalsaRen.Common.Validation: the extra validators, declared on a form as the program declares them and run through
    /// the validation factory for a ruleset, and the invalid-characters check.
    /// </summary>
    public static class Part052
    {
        public static int Run(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "";
            switch (job)
            {
                case "valider":
                {
                    // args: PROPRIETE VALEUR (for Cadastres, VALEUR is the number of items).
                    var form = new Formulaire();
                    // The lookup is by exact, case-sensitive name. An unknown name prints every
                    // property name and returns 2.
                    PropertyInfo property = typeof(Formulaire).GetProperty(args[1]);
                    if (property == null)
                    {
                        Console.WriteLine("propriétés : " + string.Join(" ", typeof(Formulaire).GetProperties().Select(p => p.Name)));
                        return 2;
                    }
                    // A missing value becomes null. For the date property that means
                    // DateTime.MinValue, for the list an empty list, and for a string property
                    // null.
                    string valeur = args.Length > 2 ? args[2] : null;
                    if (property.PropertyType == typeof(DateTime))
                        property.SetValue(form, valeur == null ? DateTime.MinValue : DateTime.Parse(valeur), null);
                    else if (property.PropertyType == typeof(List<string>))
                        property.SetValue(form, Enumerable.Range(1, int.Parse(valeur ?? "0")).Select(i => "parcelle " + i).ToList(), null);
                    else
                        property.SetValue(form, valeur, null);

                    string erreurs = string.Empty;
                    // Only the named member is validated, and its messages are collected in the
                    // string passed by reference.
                    bool valide = ValidItem.IsValidMember(form, args[1], Formulaire.Ruleset, ref erreurs, false);
                    Console.WriteLine(valide ? "valide" : "invalide : " + erreurs);
                    return valide ? 0 : 1;
                }
                case "caracteres":
                {
                    // args: TEXTE (\uXXXX escapes are read, so a control character can be typed).
                    var form = new Formulaire { Nom = System.Text.RegularExpressions.Regex.Unescape(args[1]) };
                    var results = new ValidationResults();
                    // The check adds its findings to the collection passed in, which starts empty
                    // here.
                    ValidationHelper.CheckInvalidChars(form, results);
                    foreach (ValidationResult result in results)
                        Console.WriteLine(result.Key + " : " + result.Message);
                    Console.WriteLine(results.IsValid ? "aucun caractère invalide" : results.Count + " champ(s) en erreur");
                    return results.IsValid ? 0 : 1;
                }
                default:
                    Console.WriteLine("jobs: valider PROPRIETE [VALEUR] | caracteres TEXTE");
                    return 2;
            }
        }

        /// <summary>A form whose fields carry the library's validators for one ruleset.</summary>
        public class Formulaire
        {
            /// <summary>
            /// Every attribute below names this ruleset, so validating under any other ruleset
            /// checks none of them.
            /// </summary>
            public const string Ruleset = "Exemple";

            [DateNaissanceValidator(Ruleset = Ruleset)]
            public string DateNaissance { get; set; }

            [NotNullDateValidator(Ruleset = Ruleset)]
            public DateTime DateActe { get; set; }

            [YearValidator(Ruleset = Ruleset)]
            public string Annee { get; set; }

            [CollectionSizeValidator(1, 3, Ruleset = Ruleset)]
            public List<string> Cadastres { get; set; }

            [NotPlusPlusValidator(Ruleset = Ruleset)]
            public string Nom { get; set; }

            [NotPlusPlusIgnoreEmptyValidator(Ruleset = Ruleset)]
            public string Prenom { get; set; }

            [RangeValidatorNumericalString(1, true, MessageTemplate = "Doit être renseigné et supérieur ou égal à 1.", Ruleset = Ruleset)]
            public string Surface { get; set; }

            /// <summary>
            /// The lower bound here is 0 with false as the second argument, and the message asks
            /// for a value above 0. An empty string is not checked.
            /// </summary>
            [RangeValidatorNumericalStringIgnoreEmptyString(0, false, MessageTemplate = "Doit être supérieur à 0.", Ruleset = Ruleset)]
            public string Loyer { get; set; }

            /// <summary>
            /// There are two patterns, and the message template holds two texts separated by "|".
            /// "75001" matches both, "7500" matches only the first, and an empty string is not
            /// checked.
            /// </summary>
            [RegExMultiIgnoreEmptyStringValidator(new[] { "^[0-9A-Z]+$", "^.{5}$" }, MessageTemplate = "Chiffres et majuscules seulement|Exactement cinq caractères", Ruleset = Ruleset)]
            public string CodePostal { get; set; }

            /// <summary>
            /// The first argument lists hyphen, apostrophe and space. The pattern allows only
            /// letters and those three characters, so "SAINT-ETIENNE" matches it.
            /// </summary>
            [RegexValidatorNotConsecutiveChars("-' ", new[] { "^[A-Za-z' -]+$" }, MessageTemplate = "Lettres, apostrophe, tiret et blanc seulement", Ruleset = Ruleset)]
            public string Commune { get; set; }
        }
    }
}
