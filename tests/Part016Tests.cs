using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Ralbenex.Common.Authentification.WinUI;
using Xunit;

// Part 016: the licence marker of the workstation and its wizard (run under xvfb-run). No valid marker is made here:
// only the licence service delivers one, its stand-in refuses, and a marker is taken only as a licence SecuNav finds valid.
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

    // The marker is a SecuNav licence: a hand-made file where the marker is kept is refused, and a licence the
    // service returns altered (its signature does not match it) is not saved. A marker already there is put back.
    [Fact]
    public void Marker_HandMadeOrAltered_IsRefused()
    {
        MarquageHelper helper = new MarquageHelper();
        string dossier = Path.GetDirectoryName(MarquageHelper.CheminMarqueur);
        bool dossierExistait = Directory.Exists(dossier);
        byte[] marqueur = File.Exists(MarquageHelper.CheminMarqueur) ? File.ReadAllBytes(MarquageHelper.CheminMarqueur) : null;
        Directory.CreateDirectory(dossier);
        try
        {
            File.WriteAllText(MarquageHelper.CheminMarqueur, "WNOT-00012345");
            Assert.False(helper.VerifierMarqueurLocal());
        }
        finally
        {
            if (marqueur != null)
                File.WriteAllBytes(MarquageHelper.CheminMarqueur, marqueur);
            else
                File.Delete(MarquageHelper.CheminMarqueur);
            if (!dossierExistait)
                Directory.Delete(dossier);
        }

        // <1§id§client§module§version§fonction§expiration§0§0§personnel§sous-modules§postes§credits§debut§resiliation§signature>
        string alteree = "<1§" + Guid.NewGuid() + "§§WNOT§3§§31/12/2099§0§0§§§5§§§§" + Convert.ToBase64String(new byte[128]) + ">";
        bool demandee = false;
        // The licence service's address (SecuNav's setting): it answers ObtenirLicence with the altered licence.
        HttpListener service = new HttpListener();
        service.Prefixes.Add("http://127.0.0.1:8121/");
        service.Start();
        Task reponses = Task.Run(() =>
        {
            while (service.IsListening)
            {
                HttpListenerContext contexte;
                try { contexte = service.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                bool obtenir = (contexte.Request.Headers["SOAPAction"] ?? "").Trim('"').EndsWith("/ObtenirLicence");
                demandee |= obtenir;
                string corps = obtenir
                    ? "<ObtenirLicenceResponse xmlns=\"http://licences.ralbenex-informatique.fr\"><ObtenirLicenceResult>" + alteree + "</ObtenirLicenceResult></ObtenirLicenceResponse>"
                    : "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>refusé</faultstring></soap:Fault>";
                byte[] octets = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + corps + "</soap:Body></soap:Envelope>");
                contexte.Response.StatusCode = obtenir ? 200 : 500;
                contexte.Response.ContentType = "text/xml; charset=utf-8";
                contexte.Response.OutputStream.Write(octets, 0, octets.Length);
                contexte.Response.Close();
            }
        });
        // SecuNav checks a licence with the storage that its host hands in (without one, against the secunav base, which
        // can't be had here, and the licence is refused before its signature is checked): the host's, kept in memory.
        var plugin = Ralbenex.Common.SecuNav.Plugins.SecuNavPluginHelper.SecuNavPlugin;
        Ralbenex.Common.SecuNav.Plugins.SecuNavPluginHelper.SecuNavPlugin = new Part022MemoryPlugin();
        try
        {
            Assert.False(helper.AjouterMarqueurParLogiciel("WNOT", "00012345", "CLE", "", null, null));
            Assert.True(demandee);
            Assert.Equal(marqueur, File.Exists(MarquageHelper.CheminMarqueur) ? File.ReadAllBytes(MarquageHelper.CheminMarqueur) : null);
        }
        finally
        {
            Ralbenex.Common.SecuNav.Plugins.SecuNavPluginHelper.SecuNavPlugin = plugin;
            service.Close();
            reponses.Wait(5000);
        }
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
