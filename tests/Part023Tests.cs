/*
 * Drives SecuNav's WinForms session and navigation without a database. Each test creates a
 * UCSecuNavSessionBase, takes its NavigationManager and opens screens built by Ecran, whose
 * control type is EcranTest, so every screen shown can be cast and inspected. Navigation moves
 * through the manager's history (Precedent, Suivant, Valider). It asks about unsaved changes
 * through PersonnaliserDemandeSauvegarde and refuses secured screens when nobody is connected.
 * Each session is disposed by using at the end of its test, and a last test checks the top
 * navigation strip on its own.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Windows.Forms;
using Ralbenex.Common.Data;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.SecuNav.Components;
using Ralbenex.Common.SecuNav.WinUI;
using Xunit;

// Part 023: the SecuNav screens. Run under xvfb-run (WinForms needs a display). Screens given by the program are
// built in memory (no secunav base): two test screens open to everyone, one secured. The login checks the user in the
// secunav base (SQL Server, not here): it has no test.
public class Part023Tests
{
    /// <summary>
    /// Counts calls to Sauvegarder so a test can tell whether navigation saved the screen; the base
    /// method still runs and its result is returned.
    /// </summary>
    public class EcranTest : UCSecuNavEcranBase
    {
        public int Sauvegardes;
        public override bool Sauvegarder() { Sauvegardes++; return base.Sauvegarder(); }
    }

    static Part023Tests()
    {
        // Set once before any test; the loopback port-1 address with a one-second timeout keeps
        // any attempt to open the base short.
        DataManager.ApplicationDbConnectionString = new ConnectionStringSettings("Ralbenex.Common.SecuNav", "Data Source=127.0.0.1,1;Initial Catalog=none;Connect Timeout=1");
    }

    private static Ecran Ecran(string code, bool toutLeMonde = true)
    {
        // TypeUsercontrol holds EcranTest's assembly-qualified name, and the tests cast each shown
        // control to EcranTest; LibelleHistorique becomes the history label, so screen B reads
        // Ecran B.
        return new Ecran { Code = code, LibelleHistorique = "Ecran " + code, TypeUsercontrol = typeof(EcranTest).AssemblyQualifiedName, ToutLeMonde = toutLeMonde };
    }

    [Fact]
    public void Navigation_OpensScreensInTheSession_AndGoesBackAndForthInTheHistory()
    {
        using (var session = new UCSecuNavSessionBase())
        {
            NavigationManager nav = session.NavigationManager;
            // The Hashtable reaches the created screen as its Parametres, and the screen's
            // ControlSession is the session that opened it.
            Assert.True(nav.Naviguer(Ecran("A"), new Hashtable { { "dossier", 12 } }, false, 0, null));
            var a = (EcranTest)nav.UserControlCourant;
            Assert.Equal(12, a.Parametres["dossier"]);
            Assert.Same(session, a.ControlSession);
            Assert.True(nav.Naviguer(Ecran("B"), null, false, 0, null));
            Assert.Equal(2, nav.Historique.Count);
            Assert.Equal("Ecran B", nav.Historique[1].Libelle);

            // Going back brings the same instance of A, not a new one, and puts it back among the
            // session's controls; Suivant then returns to B.
            Assert.True(nav.Naviguer(TypeNavigation.Precedent));
            Assert.Same(a, nav.UserControlCourant);
            Assert.True(session.Controls.Contains(a));
            Assert.True(nav.Naviguer(TypeNavigation.Suivant));
            Assert.Equal("B", nav.EcranCourant.Code);
        }
    }

    [Fact]
    public void Screen_NavigatesToAnotherScreen_WithoutADirection()
    {
        using (var session = new UCSecuNavSessionBase())
        {
            NavigationManager nav = session.NavigationManager;
            nav.Naviguer(Ecran("A"), null, false, 0, null);
            var a = (EcranTest)nav.UserControlCourant;
            // Called on the screen itself with NonRenseigne: B opens in the same session and gets
            // the parameters.
            a.Naviguer(Ecran("B"), new Hashtable { { "dossier", 5 } }, false, 0, TypeNavigation.NonRenseigne);
            Assert.Equal("B", nav.EcranCourant.Code);
            Assert.Equal(5, ((EcranTest)nav.UserControlCourant).Parametres["dossier"]);
        }
    }

    [Fact]
    public void Validating_SavesTheScreen_AndReturnsToThePreviousOne()
    {
        using (var session = new UCSecuNavSessionBase())
        {
            NavigationManager nav = session.NavigationManager;
            nav.Naviguer(Ecran("A"), null, false, 0, null);
            nav.Naviguer(Ecran("B"), null, false, 0, null);
            var b = (EcranTest)nav.UserControlCourant;
            // Valider saves the current screen once, then drops it from the history and shows the
            // previous one.
            Assert.True(nav.Naviguer(TypeNavigation.Valider));
            Assert.Equal(1, b.Sauvegardes);
            Assert.Equal("A", nav.EcranCourant.Code);
            Assert.Single(nav.Historique);
        }
    }

    [Fact]
    public void ModifiedScreen_CancelKeepsIt_NoDropsTheChanges()
    {
        using (var session = new UCSecuNavSessionBase())
        {
            NavigationManager nav = session.NavigationManager;
            nav.Naviguer(Ecran("A"), null, false, 0, null);
            var a = (EcranTest)nav.UserControlCourant;
            a.IsChanged = true;
            // Answers the save question in place of a dialog: Cancel stops the navigation and
            // leaves A current with its changes.
            nav.PersonnaliserDemandeSauvegarde = message => DialogResult.Cancel;
            Assert.False(nav.Naviguer(Ecran("B"), null, false, 0, null));
            Assert.Same(a, nav.UserControlCourant);
            // No goes on to B without saving and clears A's change flag.
            nav.PersonnaliserDemandeSauvegarde = message => DialogResult.No;
            Assert.True(nav.Naviguer(Ecran("B"), null, false, 0, null));
            Assert.False(a.IsChanged);
            Assert.Equal(0, a.Sauvegardes);
        }
    }

    [Fact]
    public void SecuredScreen_WithoutAConnectedUser_IsRefused()
    {
        using (var session = new UCSecuNavSessionBase())
        {
            NavigationManager nav = session.NavigationManager;
            nav.Naviguer(Ecran("A"), null, false, 0, null);
            // A screen not open to everyone needs a connected user; with none, the manager throws
            // and keeps A current with a single history entry.
            Assert.Throws<SecuNavException>(() => nav.Naviguer(Ecran("Admin", false), null, false, 0, null));
            Assert.Equal("A", nav.EcranCourant.Code);
            Assert.Single(nav.Historique);
        }
    }

    [Fact]
    public void TopStrip_PositionedOnATagNoTabCarries_KeepsItsActiveTab()
    {
        using (var strip = new NavigationStripTop())
        {
            strip.Items.Add(new ToolStripMenuItem("Dossiers") { Tag = "Dossiers" });
            strip.Items.Add(new ToolStripMenuItem("Actes") { Tag = "Actes" });
            // Positionner finds an item by its Tag; a tag no item carries returns false and leaves
            // the active item as it was.
            Assert.True(strip.Positionner("Actes"));
            Assert.False(strip.Positionner("Agenda"));
            Assert.Equal("Actes", strip.ElementActif.Tag);
        }
    }
}
