using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ralbenex.Common.Authentification.WinUI;
using Xunit;

// Part 016: the licence marker of the workstation and its wizard (run under xvfb-run). No marker is made here:
// only the licence service delivers one, and its stand-in refuses.
public class Part016Tests
{
    private static string EtapeAffichee(Form form)
    {
        Control etape = form.Controls.Cast<Control>().FirstOrDefault(c => c.Visible);
        return etape == null ? null : etape.GetType().Name;
    }

    [Fact]
    public void Marker_AbsentAndRefusedByTheService()
    {
        MarquageHelper helper = new MarquageHelper();
        Assert.False(helper.VerifierMarqueurLocal());

        Assert.False(helper.AjouterMarqueurParLogiciel("WNOT", "00012345", "CLE", "", null, null));
        Assert.False(File.Exists(MarquageHelper.CheminMarqueur));
    }

    [Fact]
    public void Wizard_AsksTheClientCode_ThenTestsTheConnection()
    {
        using (MarqueurForm form = new MarqueurForm(false))
        {
            form.Show();
            Application.DoEvents();
            Assert.Equal(DialogResult.Abort, form.DialogResult);
            Assert.Equal("UCSaisieCodeClient", EtapeAffichee(form));
            form.Close();
        }

        using (MarqueurForm form = new MarqueurForm(true, "00012345"))
        {
            form.Show();
            Application.DoEvents();
            Assert.Equal("UCConnexionWS", EtapeAffichee(form));
            Assert.Equal(new System.Drawing.Size(700, 600), form.MinimumSize);
            form.Quitter(false);
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
        }
    }
}
