using System.Configuration;
using Ralbenex.Common.Data;
using Ralbenex.GED.Common;
using Xunit;

// Part 028: GED settings, scopes to manage and rights. The scopes come from the GED business plug-in and the
// secunav base (SQL Server, not here). The rights check (UserRights) reads the user's rights from that base: it has no test.
public class Part028Tests
{
    static Part028Tests()
    {
        DataManager.ApplicationDbConnectionString = new ConnectionStringSettings("Ralbenex.Common.SecuNav", "Data Source=127.0.0.1,1;Initial Catalog=none;Connect Timeout=1");
    }

    [Fact]
    public void Scopes_WithoutTheBusinessPlugin_NoneToManage()
    {
        GEDConstants.ForcerRechargementPerimetresAGerer();
        Assert.Empty(GEDConstants.PerimetresAGerer);
        Assert.False(GEDConstants.GererLesPerimetres);
    }
}
