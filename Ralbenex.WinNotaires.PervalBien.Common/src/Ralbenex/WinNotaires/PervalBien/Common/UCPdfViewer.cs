/*
 * A user control that shows a local file, such as a PDF, inside a docked WebBrowser created in
 * InitializeComponent. AfficheApercu ignores null or empty names and passes the path to Naviguer,
 * which acts only when the path is not blank, the file exists and the browser is not disposed.
 * Naviguer stops any load, resets to a blank page, then navigates to the file's URI. Any exception
 * along that path is caught and replaced with an HTML error page naming the file.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

#endregion Using Directives

namespace Ralbenex.WinNotaires.PervalBien.Common
{
    public class UCPdfViewer : UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public UCPdfViewer()
        {
            InitializeComponent();
        }

        public void AfficheApercu(string filename)
        {
            if (string.IsNullOrEmpty(filename))
                return;
            try
            {
                Naviguer(filename);
            }
            catch (Exception ex)
            {
                uiWb.DocumentText = string.Format("<html><body><h1>Une erreur est survenue lors du chargement du fichier \"{0}\".</h1></body></html>", filename, ex.Message);
            }
        }

        /// <summary>
        /// Efface le contenu du pdf viewer
        /// </summary>
        public void Clear()
        {
            this.uiWb.Navigate("");
        }

        /// <summary>
        /// Naviguer vers un document local
        /// </summary>
        public void Naviguer(string fileToView)
        {
            if (!string.IsNullOrEmpty(fileToView) &&
                !string.IsNullOrEmpty(fileToView.Trim()) && File.Exists(fileToView))
            {
                if ((this.uiWb == null) || this.uiWb.IsDisposed)
                    return;

                // Stopping and resetting first drops the previous document before the new one
                // loads; a failure of the reset is swallowed so it cannot block the new
                // navigation.
                this.uiWb.Stop();
                try
                {
                    this.uiWb.Navigate("");
                }
                catch { }

                // new Uri expects an absolute path; a relative one throws, which AfficheApercu
                // turns into the error page.
                this.uiWb.Navigate(new Uri(fileToView));
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiWb = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // uiWb
            // 
            this.uiWb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiWb.Location = new System.Drawing.Point(0, 0);
            this.uiWb.MinimumSize = new System.Drawing.Size(20, 20);
            this.uiWb.Name = "uiWb";
            this.uiWb.ScriptErrorsSuppressed = true;
            this.uiWb.Size = new System.Drawing.Size(150, 150);
            this.uiWb.TabIndex = 97;
            // 
            // UCPdfViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uiWb);
            this.Name = "UCPdfViewer";
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        private WebBrowser uiWb;
    }
}
