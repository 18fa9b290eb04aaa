/*
 * Drives the attribute validators through a form whose properties each carry one validator of the
 * ruleset R, and also tests the CheckInvalidChars walk through nested objects. Check validates a
 * single member through ValidItem.IsValidMember and returns its error text, or null when the
 * member is valid. Valide returns a form that passes, and each test changes one member of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using Xunit;

public class Part052Tests
{
    /// <summary>
    /// Every attribute and every call uses this ruleset. Validation under any other ruleset name
    /// finds no validators, as the last test shows.
    /// </summary>
    private const string R = "Test";

    public class Formulaire
    {
        [DateNaissanceValidator(Ruleset = R)]
        public string DateNaissance { get; set; }

        [NotNullDateValidator(Ruleset = R)]
        public DateTime DateActe { get; set; }

        [YearValidator(Ruleset = R)]
        public string Annee { get; set; }

        /// <summary>
        /// Cadastres has both bounds and Parties only a minimum, so both message forms can be
        /// checked.
        /// </summary>
        [CollectionSizeValidator(1, 3, Ruleset = R)]
        public List<string> Cadastres { get; set; }

        [CollectionSizeValidator(2, Ruleset = R)]
        public List<string> Parties { get; set; }

        [NotPlusPlusValidator(Ruleset = R)]
        public string Nom { get; set; }

        [NotPlusPlusIgnoreEmptyValidator(Ruleset = R)]
        public string Prenom { get; set; }

        [RangeValidatorNumericalString(1, true, MessageTemplate = "min 1", Ruleset = R)]
        public string Surface { get; set; }

        [RangeValidatorNumericalStringIgnoreEmptyString(0, false, Ruleset = R)]
        public string Loyer { get; set; }

        /// <summary>
        /// The template holds one message per pattern, separated by "|". A value failing the first
        /// pattern reports "chiffres", and one failing only the second reports "cinq".
        /// </summary>
        [RegExMultiIgnoreEmptyStringValidator(new[] { "^[0-9]+$", "^.{5}$" }, MessageTemplate = "chiffres|cinq", Ruleset = R)]
        public string CodePostal { get; set; }

        [RegexValidatorNotConsecutiveChars("-' ", new[] { "^[A-Za-z' -]+$" }, MessageTemplate = "lettres", Ruleset = R)]
        public string Commune { get; set; }

        /// <summary>
        /// DisableHierarchicalValidation_LeavesTheMemberOutOfItsRuleset expects this attribute to
        /// keep the NotPlusPlus check of R from running on Ignore.
        /// </summary>
        [DisableHierarchicalValidation(R)]
        [NotPlusPlusValidator(Ruleset = R)]
        public string Ignore { get; set; }
    }

    private static string Check(Formulaire form, string member)
    {
        string erreurs = string.Empty;
        // Returns null when the member is valid; otherwise it returns the text that IsValidMember
        // wrote into erreurs.
        return ValidItem.IsValidMember(form, member, R, ref erreurs, false) ? null : erreurs;
    }

    private static Formulaire Valide()
    {
        // Prenom and Loyer stay null. Their ignore-empty validators accept null, so the form still
        // passes.
        return new Formulaire
        {
            DateNaissance = "1985", DateActe = new DateTime(2020, 1, 2), Annee = "1985", Cadastres = new List<string> { "A" },
            Parties = new List<string> { "a", "b" }, Nom = "DUPONT", Surface = "1", CodePostal = "75001", Commune = "Paris"
        };
    }

    [Fact]
    public void AValidFormPassesEveryValidator()
    {
        var results = ValidationFactory.CreateValidatorFromAttributes(typeof(Formulaire), R).Validate(Valide());
        Assert.True(results.IsValid, string.Join("; ", results.Select(r => r.Key + ": " + r.Message)));
    }

    /// <summary>
    /// A value made only of plus signs counts as empty for Nom, with or without surrounding spaces.
    /// Surface rejects both a value below 1 and a non-number with the same template. "1985-03"
    /// fails on its format, not on its date.
    /// </summary>
    [Theory]
    [InlineData("DateNaissance", "2999", "La date saisie est incohérente, veuillez saisir une date antérieure à la date du jour.")]
    [InlineData("DateNaissance", "1985-03", DateNaissanceValidator.DateNaissanceTypeMessageTemplate)]
    [InlineData("DateNaissance", "", "La date ne doit pas être vide")]
    [InlineData("Annee", "85", "L'année saisie est incorrecte.")]
    [InlineData("Annee", "19a5", "L'année saisie est incorrecte.")]
    [InlineData("Nom", " ++++ ", "L'élément ne doit pas être vide.")]
    [InlineData("Nom", null, "L'élément ne doit pas être vide.")]
    [InlineData("Prenom", "++++", "La chaine ne doit pas être vide.")]
    [InlineData("Surface", "0,5", "min 1")]
    [InlineData("Surface", "abc", "min 1")]
    [InlineData("CodePostal", "ab", "chiffres")]
    [InlineData("CodePostal", "750", "cinq")]
    [InlineData("Commune", "P@ris", "lettres")]
    public void EachValidatorRejectsItsInvalidValue(string member, string value, string message)
    {
        var form = Valide();
        typeof(Formulaire).GetProperty(member).SetValue(form, value, null);
        Assert.Equal(message, Check(form, member));
    }

    /// <summary>
    /// Prenom accepts three plus signs, although the theory above rejects four. Surface's bound of
    /// 1 is inclusive, and "1.0" parses. Loyer accepts a value just above its bound of 0.
    /// </summary>
    [Theory]
    [InlineData("Prenom", null)]
    [InlineData("Prenom", "+++")]
    [InlineData("Surface", "1.0")]
    [InlineData("Loyer", "")]
    [InlineData("Loyer", "0,01")]
    [InlineData("CodePostal", "")]
    [InlineData("Commune", "")]
    [InlineData("Commune", "Saint-Denis")]
    public void EachValidatorAcceptsItsValidOrEmptyValue(string member, string value)
    {
        var form = Valide();
        typeof(Formulaire).GetProperty(member).SetValue(form, value, null);
        Assert.Null(Check(form, member));
    }

    [Fact]
    public void BoundariesOfTheNumericAndDateValidators()
    {
        var form = Valide();
        // Loyer's lower bound of 0 is exclusive, so "0" fails while "0,01" passes.
        form.Loyer = "0";
        Assert.NotNull(Check(form, "Loyer"));
        // DateTime.MinValue counts as an empty date.
        form.DateActe = DateTime.MinValue;
        Assert.Equal("La date saisie ne doit pas être vide.", Check(form, "DateActe"));
    }

    [Fact]
    public void NotConsecutiveChars_ASingleListedCharFails()
    {
        var form = Valide();
        form.Commune = "-";
        Assert.StartsWith("La chaine ne doit pas contenir uniquement les caractères -' ", Check(form, "Commune"));
    }

    [Fact]
    public void NotConsecutiveChars_TwoAdjacentListedCharsFail()
    {
        var form = Valide();
        form.Commune = "Saint--Denis";
        Assert.StartsWith("La chaine ne doit pas contenir deux caractères consécutifs appartenant à la liste suivante : -' ", Check(form, "Commune"));
    }

    [Fact]
    public void CollectionSize_MessagesFollowTheBounds()
    {
        var form = Valide();
        // An empty list fails with a message that gives both bounds, while a null list is not
        // checked. With only a minimum, the message says "au moins".
        form.Cadastres = new List<string>();
        Assert.Equal("La liste doit contenir entre 1 et 3 élément(s).", Check(form, "Cadastres"));
        form.Cadastres = null;
        Assert.Null(Check(form, "Cadastres"));
        form.Parties = new List<string> { "a" };
        Assert.Equal("La liste doit contenir au moins 2 élément(s).", Check(form, "Parties"));
    }

    [Fact]
    public void DisableHierarchicalValidation_LeavesTheMemberOutOfItsRuleset()
    {
        var form = Valide();
        form.Ignore = "++++";
        Assert.True(ValidationFactory.CreateValidatorFromAttributes(typeof(Formulaire), R).Validate(form).IsValid);
    }

    /// <summary>
    /// Mixes a string, a string array, a list of objects and an int, so the walk meets each kind of
    /// member.
    /// </summary>
    public class Dossier
    {
        public string Libelle { get; set; }
        public string[] Codes { get; set; }
        public List<Formulaire> Formulaires { get; set; }
        public int Numero { get; set; }
    }

    [Fact]
    public void CheckInvalidChars_FindsControlCharactersInNestedObjects()
    {
        // Both Codes and the first Nom hold control characters, but only the Nom is reported. The
        // result is keyed by the property name and targets the object that owns the property.
        var dossier = new Dossier { Libelle = "ok", Codes = new[] { "\u0001" }, Formulaires = new List<Formulaire> { new Formulaire { Nom = "A\u0002B" }, new Formulaire { Nom = "C" } } };
        var results = new ValidationResults();
        ValidationHelper.CheckInvalidChars(dossier, results);
        var result = Assert.Single(results);
        Assert.Equal("Nom", result.Key);
        Assert.Same(dossier.Formulaires[0], result.Target);

        results = new ValidationResults();
        // A null root adds no result.
        ValidationHelper.CheckInvalidChars(null, results);
        Assert.True(results.IsValid);
    }

    /// <summary>
    /// Parent and Enfants make a cycle between the two nodes.
    /// </summary>
    public class Noeud
    {
        public string Libelle { get; set; }
        public Noeud Parent { get; set; }
        public List<Noeud> Enfants { get; set; }
    }

    [Fact]
    public void CheckInvalidChars_TakesCharactersBeyondTheBasicPlaneAndEndsOnABackReference()
    {
        // The surrogate pair of this character is not reported. The walk stops when it reaches the
        // parent again through enfant.Parent, so only the child is reported.
        var parent = new Noeud { Libelle = "Villa \U0001F33B" };
        var enfant = new Noeud { Libelle = "Lot\u0001", Parent = parent };
        parent.Enfants = new List<Noeud> { enfant };
        var results = new ValidationResults();
        ValidationHelper.CheckInvalidChars(parent, results);
        Assert.Same(enfant, Assert.Single(results).Target);
    }

    [Fact]
    public void ValidItem_ListsTheFailedMembers()
    {
        var form = Valide();
        form.Nom = "++++";
        form.Annee = "85";
        string erreurs = null;
        Assert.False(ValidItem.IsValidObject(form, R, ref erreurs));
        // Each failed member gives a "Member : message" line, joined by Environment.NewLine. The
        // test sorts the lines so that their order does not matter.
        Assert.Equal(new[] { "Annee : L'année saisie est incorrecte.", "Nom : L'élément ne doit pas être vide." },
            erreurs.Split(new[] { Environment.NewLine }, StringSplitOptions.None).OrderBy(s => s));
        // Under a ruleset with no validators, the form is valid. This overload takes no error
        // string.
        Assert.True(ValidItem.IsValidObject(form, "AutreRuleset"));
    }
}
