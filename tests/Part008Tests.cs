/*
 * Tests the validation model: standalone rules, a Validators collection that runs them together,
 * and ValidableObject, which joins its own rules with those of its child objects. Each test builds
 * rules from named values and checks the pass or fail result, the error codes and the remark
 * texts. Those remarks are what later show up in the traces.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.Validation.Rules;
using Xunit;

public class Part008Tests
{
    /// <summary>
    /// Test subclass of ValidableObject whose rules come from the constructor, so a test can build
    /// an object with rules or with none.
    /// </summary>
    private class Objet : ValidableObject
    {
        public Objet(params Validator[] regles)
        {
            // The collection is created only when at least one rule is given. With no rules, the
            // ?. below skips AddRange if Validators is still null, which lets the third test build
            // an object with no rules of its own.
            if (regles.Length > 0) Validators = new Validators();
            Validators?.AddRange(regles);
        }
    }

    [Fact]
    public void Validators_RunEveryRuleAndReportTheFailures()
    {
        // Keys a and c hold a blank and a null value, so both are named in the remark in key
        // order, as "a, c". Key b passes.
        var vide = new NotNullOrEmptyStringValidator(new Dictionary<string, string> { { "a", " " }, { "b", "x" }, { "c", null } });
        // Only o1 is null, so it alone is named. o2 holds 1 and passes.
        var objets = new NotNullObjectsValidator(new Dictionary<string, object> { { "o1", null }, { "o2", 1 } });
        // A fresh GUID under the temp folder names a directory that does not exist, so this rule
        // fails.
        var dossier = new DirectoryExistsValidator(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
        var regles = new Validators { vide, objets, dossier };

        // All three rules fail, so the collection result is false.
        Assert.False(regles.ValidateRules());
        // The rule after the first failure still ran.
        Assert.Equal(Erreurs.DOSSIER_INTROUVABLE, dossier.ValidationResult.CodeErreur);
        Assert.Equal("Objet(s) concerné(s) : a, c", vide.ValidationResult.Remark);
        Assert.Equal("Objet concerné : o1", objets.ValidationResult.Remark);
        // The trailing dot of the description is dropped before the remark.
        Assert.StartsWith("Dossier introuvable : Chemin : ", dossier.ToTrace().ToString());
        // ToTracesKO gathers the traces of the failed rules, so the remark of the object rule
        // appears in it.
        Assert.Contains("Objet concerné : o1", regles.ToTracesKO().ToString());
    }

    [Fact]
    public void Rules_PassOnGoodValues()
    {
        // Each rule gets a value it accepts. NullOrEmptyStringValidator accepts a blank string,
        // and NotNullObjectsValidator accepts an empty string because only null fails it.
        var regles = new Validators
        {
            new NotNullOrEmptyStringValidator(new Dictionary<string, string> { { "a", "x" } }),
            new NullOrEmptyStringValidator(new Dictionary<string, string> { { "a", " " } }),
            new NotNullObjectsValidator(new Dictionary<string, object> { { "a", 1 }, { "b", "" } }),
            new NotDefaultDateTimeValidator("date", DateTime.Today),
            new DirectoryExistsValidator(Path.GetTempPath()),
        };
        Assert.True(regles.ValidateRules());
        // With no failure the KO trace still holds text, a line saying no anomaly was found.
        Assert.Contains("Aucune anomalie détectée", regles.ToTracesKO().ToString());

        // A DateTime left at its default fails, and the remark is the name passed in.
        var date = new NotDefaultDateTimeValidator("date de signature", default(DateTime));
        Assert.False(date.ValidateRule());
        Assert.Equal("date de signature", date.ValidationResult.Remark);
        // A blank path is reported as missing input (VALIDATOR_NOT_NULL), not as a directory not
        // found.
        var blanc = new DirectoryExistsValidator("  ");
        Assert.False(blanc.ValidateRule());
        Assert.Equal(Erreurs.VALIDATOR_NOT_NULL, blanc.ValidationResult.CodeErreur);
    }

    [Fact]
    public void ValidableObject_CombinesRulesAndChildren()
    {
        // Without rules of its own an object is valid when its children pass.
        var sansRegle = new Objet { ValidableObjects = new ValidableObjects { new Objet(new NotNullObjectsValidator(new Dictionary<string, object>())) } };
        // The child's rule checks an empty dictionary, which has nothing null in it, so the child
        // passes.
        sansRegle.Validate();
        Assert.True(sansRegle.RulesValidated);

        // NullOrEmptyStringValidator fails on a filled value, so this child is invalid.
        var enfantKO = new Objet(new NullOrEmptyStringValidator(new Dictionary<string, string> { { "k", "rempli" } }));
        var parent = new Objet(new NotNullObjectsValidator(new Dictionary<string, object> { { "a", 1 } }))
        {
            // Validate does not throw on the null entry. The parent's own rule passes, yet the
            // failing child makes the parent fail.
            ValidableObjects = new ValidableObjects { null, enfantKO }
        };
        parent.Validate();
        Assert.False(parent.RulesValidated);
        Assert.False(enfantKO.RulesValidated);
        // The parent's synthesis includes the remark of the child's failed rule, so child failures
        // are reported upward.
        Assert.Contains("Objet(s) concerné(s) : k", parent.InvalidRulesSynthese);
        // The trace holds an indented line naming the validated object's type, here the nested
        // class Objet.
        Assert.Contains("     Validation : Objet", parent.ToTrace().ToString());
    }
}
