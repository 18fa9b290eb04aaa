using System.Linq;
using System.Reflection;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Xunit;

public class Part005Tests
{
    // Erreurs travel as integers: members keep rising in declaration order (only the other names of
    // Aucune repeat a value), and the implicit runs end where the file says they do.
    [Fact]
    public void Erreurs_NumberingDoesNotShift()
    {
        var values = typeof(Erreurs).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Select(f => (int)(Erreurs)f.GetValue(null)).Where(v => v != 0).ToList();
        Assert.Equal(values.OrderBy(v => v).Distinct(), values);
        Assert.Equal(90, (int)Erreurs.FluxMentionNotExist);
        Assert.Equal(339, (int)Erreurs.ExceptionSTU);
        Assert.Equal(348, (int)Erreurs.DocumentsNotPdfa);
        Assert.Equal(Erreurs.Aucune, Erreurs.SUCCES);
    }
}
