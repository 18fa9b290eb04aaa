using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ralbenex.WinNotaires.ExtendedControls;

namespace Examples
{
    /// <summary>
    /// Skins, tool strips and navigation bar of the WinNotaires shell (044), under a display:
    /// xvfb-run -a mono Examples.exe 044 skin [SkinClassName]
    /// </summary>
    public static class Part044
    {
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "skin": return Skin(args.Length > 1 ? args[1] : "UISkinOffice");
                default:
                    Console.WriteLine("jobs: skin [SkinClassName]");
                    return 1;
            }
        }

        /// <summary>Applies a skin to a form holding the application tool strip and a navigation bar.</summary>
        static int Skin(string skinName)
        {
            // The skin choice is kept in the application's win.ini: here one in the temp folder.
            Ralbenex.WinNotaires.Data.ParametresIni.WinIni = Path.Combine(Path.GetTempPath(), "part044-win.ini");
            Type skinType = null;
            foreach (var skin in UIOptions.GetSkins())
                if (skin.Value.Name == skinName) skinType = skin.Value;
            if (skinType == null)
            {
                Console.WriteLine("unknown skin " + skinName);
                return 1;
            }
            Application.ThreadException += (s, e) => Console.WriteLine("paint: " + e.Exception.Message);
            using (Form form = new Form { Text = "Part 044", Width = 800, Height = 500 })
            {
                WinnotApplicationToolStrip toolStrip = new WinnotApplicationToolStrip { Dock = DockStyle.Top };
                toolStrip.Items.Add(new ToolStripButton("Dossiers") { Tag = "DOS" });
                toolStrip.Items.Add(new ToolStripButton("Agenda") { Tag = "AGE" });
                NavBar navBar = new NavBar { Dock = DockStyle.Left, Width = 200, NavigationHeaderText = "Dossier" };
                navBar.Items.Add(new NavItem("Actes", (int)SharedImages.Acte));
                navBar.Items.Add(new NavItem("Clients", (int)SharedImages.Clients, 3));
                navBar.Commands.Add(new NavItem("Nouveau", (int)SharedImages.Add));
                form.Controls.Add(navBar);
                form.Controls.Add(toolStrip);
                form.Shown += (s, e) =>
                {
                    UIOptions.SetSkin(skinType, form);
                    Application.DoEvents();
                    Console.WriteLine("tool strip: " + toolStrip.Items.Count + " buttons, renderer " + toolStrip.Renderer.GetType().Name);
                    Console.WriteLine("navigation bar: " + navBar.Items.Count + " items, " + navBar.Commands.Count + " command, selected " + navBar.SelectedIndex);
                    form.Close();
                };
                Application.Run(form);
                UIOptions.ResetSkin();
                // Read back from win.ini after the cached skin is dropped.
                Console.WriteLine("skin: " + UIOptions.GetSkins().First(k => k.Value == UIOptions.Skin.GetType()).Key + " (" + UIOptions.Skin.GetType().Name + ")");
                Console.WriteLine("ribbon colour: " + UIOptions.Skin.RibbonBarTopColor);
            }
            return 0;
        }
    }
}
