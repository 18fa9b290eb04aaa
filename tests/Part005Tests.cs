using Xunit;

public class Part005Tests
{
    [Fact]
    public void Smoke() { Assert.True(System.Enum.GetNames(typeof(Ralbenex.GALRONEX.Modele.Enumerations.Civilite)).Length > 0); }
}
