/*
 * Scans a folder of returned XML flux files, reads an outer timestamp from each and, when present,
 * a Base64-encoded inner XML document, and turns the values found into FluxRetour records held in
 * a shared observable collection for WPF binding. ConsultationFluxRetourBusiness is a lazily
 * created singleton: Instance builds it together with FilesCollection and the ListCollectionView
 * over it, and Actualiser clears and refills that same collection, so views bound to
 * FilesCollectionView follow each refresh. Each FluxRetour derives its flux type on demand from
 * two extracted code strings and can render itself as an HTML page in the temporary directory.
 * Callers get the object only through Instance, since the constructor alone leaves both
 * collections null.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using System.Xml;
using System.Globalization;
using System.Windows.Data;
using Ralbenex.WinNotaires.Data;
using System.Diagnostics;

namespace Ralbenex.WinNotaires.Business.ConsultationFluxRetour
{
    /// <summary>
    /// Only the folder path raises PropertyChanged through NotifyPropertyChangeBase; changes to the
    /// file list reach the UI through the ObservableCollection's own notifications.
    /// </summary>
    public class ConsultationFluxRetourBusiness : NotifyPropertyChangeBase
    {
        /// <summary>
        /// Assigned on the first read of Instance; no lock guards the check below, so that first
        /// read is expected from a single thread, normally the UI thread that owns the
        /// ListCollectionView.
        /// </summary>
        private static ConsultationFluxRetourBusiness _instance = null;
        private string _repertoireFluxRetour;

        /// <summary>
        /// Private so that instances come only from Instance, which is the only place the two
        /// collections are assigned.
        /// </summary>
        private ConsultationFluxRetourBusiness() { }
        public static ConsultationFluxRetourBusiness Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ConsultationFluxRetourBusiness();
                    // The view wraps this exact collection, so FilesCollection is never replaced
                    // afterwards; Actualiser clears and refills it instead.
                    _instance.FilesCollection = new ObservableCollection<FluxRetour>();
                    _instance.FilesCollectionView = new ListCollectionView(_instance.FilesCollection);
                }
                return _instance;
            }
        }

        private TypeFlux _typeFluxTa = TypeFlux.Temoin;
        public TypeFlux TypeFluxTa
        {
            get { return _typeFluxTa; }
            set { _typeFluxTa = value; }
        }

        public string Filtre { get; set; }

        /// <summary>
        /// Progress callback: receives one French status message for each file that passes the
        /// timestamp check.
        /// </summary>
        public delegate void StateDelegate(string text);
        /// <summary>
        /// Rebuilds FilesCollection from the files directly inside path; GetFiles here does not
        /// recurse into subfolders. If path does not exist the method returns at once and the
        /// previous list stays as it was. Files are handled in the order GetFiles returns them; any
        /// sorting or filtering is left to FilesCollectionView.
        /// </summary>
        public void Actualiser(string path, StateDelegate updatestate)
        {
            if (Directory.Exists(path))
            {
                // Replacing null by a no-op lets the loop call updatestate without checking for
                // null each time.
                if (updatestate == null) { updatestate = new StateDelegate((string s) => { }); }

                // Cleared before enumerating, so an exception later in the loop leaves a partial
                // list rather than the previous one.
                Instance.FilesCollection.Clear();
                var files = Directory.GetFiles(path);
                foreach (string file in files)
                {
                    XDocument xdoc = null;
                    // A file that cannot be loaded as well-formed XML is skipped with no progress
                    // message and no entry.
                    try
                    {
                        xdoc = XDocument.Load(file);
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    // Only the outer timestamp and content elements are matched in this namespace;
                    // everything inside the decoded content is matched by local name alone.
                    XNamespace ns = @"http://planete.notaires.fr";

                    // Files without a non-empty timestamp element are ignored entirely: not
                    // reported and not listed.
                    if (xdoc != null && xdoc.Descendants(ns + "timestamp").Any()
                        && !string.IsNullOrEmpty(xdoc.Descendants(ns + "timestamp").First().Value))
                    {
                        // The counter is the file's position in the full array, so skipped files
                        // still use up numbers: if the 3rd of 10 files qualifies the text reads
                        // "Traitement du fichier 3 de 10" even when files 1 and 2 were skipped.
                        updatestate(string.Format("Traitement du fichier {0} de {1}",
                            (files.ToList().IndexOf(file) + 1), files.Count()));

                        string timestr = xdoc.Descendants(ns + "timestamp").First().Value;
                        // XmlConvert.ToDateTime expects XML Schema date-time text; a value it
                        // cannot read raises FormatException, which no catch in this loop handles,
                        // so it leaves Actualiser.
                        DateTime dt = XmlConvert.ToDateTime(timestr);
                        // IntituleDossier starts empty rather than null, so it stays a usable
                        // string when no label is found.
                        FluxRetour fichier = new FluxRetour { IntituleDossier = string.Empty };
                        fichier.DateSoap = dt;
                        // Keeps only the text after the last backslash, e.g. C:\flux\a.xml gives
                        // a.xml.
                        fichier.NomFichier = file.Split(new[] { '\\' }).Last();

                        // Without a non-empty content element the record is still listed, carrying
                        // only DateSoap and NomFichier.
                        if (xdoc.Descendants(ns + "content").Any()
                            && !string.IsNullOrEmpty(xdoc.Descendants(ns + "content").First().Value))
                        {
                            string content = xdoc.Descendants(ns + "content").First().Value;
                            // The content element holds Base64 text; strings.DecodeBase64 turns it
                            // into the inner XML string parsed just below.
                            content = strings.DecodeBase64(content);
                            XDocument doc = null;
                            try
                            {
                                // Trim drops whitespace around the decoded text before parsing. If
                                // parsing fails, continue drops this file from the list even
                                // though its timestamp was valid.
                                doc = XDocument.Parse(content.Trim());
                            }
                            catch (Exception)
                            {
                                continue;
                            }

                            if(doc == null)
                            {
                                continue;
                            }

                            // The whole inner document is kept so AfficherHtml can save it later
                            // as a linked XML file.
                            fichier.ContenuFlux = doc;

                            var contenu = doc.Root;
                            XNamespace cns = contenu.Name.Namespace;
                            // From here on elements are matched by LocalName, so any namespace
                            // used inside the inner document works. Each field follows the same
                            // pattern: Any checks presence, then Single reads it, so a missing
                            // element leaves the property at its default while two matching
                            // elements make Single throw InvalidOperationException.
                            if (doc.Descendants().Where(o => o.Name.LocalName == "label").Any())
                            {
                                // label is a sequence of every label element; calling Descendants
                                // on it searches under all of them together.
                                var label = doc.Descendants().Where(o => o.Name.LocalName == "label");

                                if (label.Descendants().Where(o => o.Name.LocalName == "intitule-dossier").Any())
                                {
                                    fichier.IntituleDossier = label.Descendants().Where(o => o.Name.LocalName == "intitule-dossier").Single().Value;
                                }

                                if (label.Descendants().Where(o => o.Name.LocalName == "horodatage").Any())
                                {
                                    // Same XML Schema date-time parsing as the outer timestamp,
                                    // with the same uncaught FormatException on unreadable text.
                                    fichier.Horodatage = XmlConvert.ToDateTime(label.Descendants().Where(o => o.Name.LocalName == "horodatage").Single().Value);
                                }

                                if (label.Descendants().Where(o => o.Name.LocalName == "code-type-flux").Any())
                                {
                                    // Raw code text; FluxRetour.TypeFluxTa later turns it into a
                                    // TypeFlux together with TypeRepChTaString.
                                    fichier.TypeFluxTaString = label.Descendants().Where(o => o.Name.LocalName == "code-type-flux").Single().Value;
                                }

                                if (label.Descendants().Where(o => o.Name.LocalName == "reference-action").Any())
                                {
                                    fichier.ReferenceAction = label.Descendants().Where(o => o.Name.LocalName == "reference-action").Single().Value;
                                }
                            }

                            // The mention-publication block fills the fields that AfficherHtml
                            // shows only when DateDepot is set.
                            if (doc.Descendants().Where(o => o.Name.LocalName == "mention-publication").Any())
                            {
                                var elmtPub = doc.Descendants().Where(o => o.Name.LocalName == "mention-publication");

                                // Read as an attribute of the mention-publication element itself,
                                // not of a child element.
                                if (elmtPub.Attributes().Where(o => o.Name.LocalName == "type-reponse-ch").Any())
                                {
                                    fichier.TypeRepChTaString = elmtPub.Attributes().Where(o => o.Name.LocalName == "type-reponse-ch").Single().Value;
                                }

                                if (elmtPub.Descendants().Where(o => o.Name.LocalName == "date-du-depot").Any())
                                {
                                    // Finding date-du-depot makes DateDepot non-default, which is
                                    // the condition AfficherHtml uses to show the publication
                                    // section.
                                    fichier.DateDepot = XmlConvert.ToDateTime(elmtPub.Descendants().Where(o => o.Name.LocalName == "date-du-depot").Single().Value);
                                }

                                if (elmtPub.Descendants().Where(o => o.Name.LocalName == "nom-conservation").Any())
                                {
                                    fichier.ConservationHyp = elmtPub.Descendants().Where(o => o.Name.LocalName == "nom-conservation").Single().Value;
                                }

                                if (elmtPub.Descendants().Where(o => o.Name.LocalName == "reference-depot").Any())
                                {
                                    // Year, code and sequence are kept as text, without any
                                    // conversion.
                                    var refDep = elmtPub.Descendants().Where(o => o.Name.LocalName == "reference-depot");
                                    if (refDep.Descendants().Where(o => o.Name.LocalName == "annee").Any())
                                    {
                                        fichier.ReferenceDepotAnnee = refDep.Descendants().Where(o => o.Name.LocalName == "annee").Single().Value;
                                    }
                                    if (refDep.Descendants().Where(o => o.Name.LocalName == "code").Any())
                                    {
                                        fichier.ReferenceDepotCode = refDep.Descendants().Where(o => o.Name.LocalName == "code").Single().Value;
                                    }
                                    if (refDep.Descendants().Where(o => o.Name.LocalName == "sequence").Any())
                                    {
                                        fichier.ReferenceDepotSequence = refDep.Descendants().Where(o => o.Name.LocalName == "sequence").Single().Value;
                                    }
                                }

                                if (elmtPub.Descendants().Where(o => o.Name.LocalName == "droits").Any())
                                {
                                    var droits = elmtPub.Descendants().Where(o => o.Name.LocalName == "droits");

                                    // en-US fixes the decimal separator to a point whatever the
                                    // machine culture, e.g. "1234.56" parses to 1234.56.
                                    var cultureUSA = new CultureInfo("en-US");

                                    //Montant total des droits
                                    double montant;
                                    if (droits.Descendants().Where(o => o.Name.LocalName == "montant-total-droits").Any())
                                    {
                                        string montantTotalDroits = droits.Descendants().Where(o => o.Name.LocalName == "montant-total-droits").Single().Value;

                                        // AllowDecimalPoint alone rejects thousands separators,
                                        // signs and surrounding spaces, so "1,234.50" or "-5" fail
                                        // and the property stays 0. montant is shared by all three
                                        // parses, but each property is set only after its own
                                        // parse succeeds.
                                        if (double.TryParse(montantTotalDroits, NumberStyles.AllowDecimalPoint, cultureUSA, out montant))
                                            fichier.DroitsMontantTotal = montant;
                                    }

                                    //Montant total salaires
                                    if (droits.Descendants().Where(o => o.Name.LocalName == "montant-salaires").Any())
                                    {
                                        string mtSalaires = droits.Descendants().Where(o => o.Name.LocalName == "montant-salaires").Single().Value;

                                        if (double.TryParse(mtSalaires, NumberStyles.AllowDecimalPoint, cultureUSA, out montant))
                                            fichier.DroitsMontantSalaires = montant;
                                    }

                                    //Montant Total Liquidation
                                    if (droits.Descendants().Where(o => o.Name.LocalName == "montant-total-liquidation").Any())
                                    {
                                        string mtLiquidation = droits.Descendants().Where(o => o.Name.LocalName == "montant-total-liquidation").Single().Value;

                                        if (double.TryParse(mtLiquidation, NumberStyles.AllowDecimalPoint, cultureUSA, out montant))
                                            fichier.DroitsMontantTotalLiquidation = montant;

                                    }

                                    //Paiement
                                    if (droits.Descendants().Where(o => o.Name.LocalName == "montant-du-recu").Any())
                                    {
                                        // Kept as raw element text, unlike the three amounts
                                        // above, so AfficherHtml shows it without currency
                                        // formatting.
                                        fichier.DroitsMontantRecu = droits.Descendants().Where(o => o.Name.LocalName == "montant-du-recu").Single().Value;
                                    }

                                }
                            }
                        }
                        // Added only after all optional parts are read, so each record is complete
                        // before bound views see it.
                        Instance.FilesCollection.Add(fichier);
                    }
                }
            }
        }

        /// <summary>
        /// Private setters: assigned only inside Instance, which keeps the view attached to the
        /// same collection.
        /// </summary>
        public ObservableCollection<FluxRetour> FilesCollection { get; private set; }
        public ListCollectionView FilesCollectionView { get; private set; }

        /// <summary>
        /// Raises change notification only when the value actually differs; Actualiser takes its
        /// folder as a parameter and does not read this property.
        /// </summary>
        public string RepertoireFluxRetour
        {
            get
            {
                return _repertoireFluxRetour;
            }
            set
            {
                if (_repertoireFluxRetour != value)
                {
                    _repertoireFluxRetour = value;
                    NotifyPropertyChanged("RepertoireFluxRetour");
                }
            }
        }

    }

    /// <summary>
    /// One returned flux file as listed by Actualiser; every property stays at its default when the
    /// matching element is absent from the file.
    /// </summary>
    public class FluxRetour
    {
        /// <summary>
        /// Cache for TypeFluxTa; the value 0 means not computed yet.
        /// </summary>
        TypeFlux _typeFluxTa;

        public DateTime DateSoap { get; set; }
        public DateTime Horodatage { get; set; }
        public string NomFichier { get; set; }
        public string IntituleDossier { get; set; }
        public string ReferenceAction { get; set; }
        public XDocument ContenuFlux { get; set; }

        public string TypeFluxTaString { get; set; }
        public string TypeRepChTaString { get; set; }
        /// <summary>
        /// Computed on first read from the two code strings, with null passed as empty. The result
        /// is cached only when non-zero, so a zero result is recomputed on every read, and later
        /// changes to either string do not alter a cached value.
        /// </summary>
        public TypeFlux TypeFluxTa
        {
            get
            {
                if (_typeFluxTa == 0)
                {
                    _typeFluxTa = TeleactesEnumTools.GetTypeFlux(
                        TypeFluxTaString ?? String.Empty, TypeRepChTaString ?? String.Empty);
                }
                return _typeFluxTa;
            }
        }

        public DateTime DateDepot { get; set; }
        public string ConservationHyp { get; set; }
        public string ReferenceDepotAnnee { get; set; }
        public string ReferenceDepotCode { get; set; }
        public string ReferenceDepotSequence { get; set; }

        public double DroitsMontantTotal { get; set; }
        public double DroitsMontantSalaires { get; set; }
        public double DroitsMontantTotalLiquidation { get; set; }
        public string DroitsMontantRecu { get; set; }

        /// <summary>
        /// Builds a standalone HTML summary of this flux, writes it to a randomly named .html file
        /// in ParametresIni.RepertoireTemporaire and opens it through Process.Start. Text fields go
        /// through strings.HtmlEncode; dates are written as formatted.
        /// </summary>
        public void AfficherHtml()
        {
            var sb = new StringBuilder();
            sb.AppendLine("<!DOCTYPE html>");
            sb.AppendLine("<html>");
            sb.AppendLine("<body>");

            sb.AppendLine(string.Format("<h1 style=\"text-align:center;\">{0}</h1>", strings.HtmlEncode(NomFichier)));

            sb.AppendLine(string.Format("<h2>{0}</h2>", strings.HtmlEncode("Informations générales")));
            sb.AppendLine("<table>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td>Horodatage :</td>");
            sb.AppendLine("<td>");
            // Horodatage is always shown; when no horodatage element was found it prints the
            // default DateTime, 01/01/0001 in the current short date format.
            sb.AppendLine(string.Format("<span style=\"font-weight:bold\">{0}</span>", Horodatage.ToShortDateString()));
            sb.AppendLine("</td>");
            sb.AppendLine("</tr>");
            if (!string.IsNullOrEmpty(this.IntituleDossier))
            {
                sb.AppendLine("<tr>");
                sb.AppendLine("<td>Intitul&eacute; du dossier :</td>");
                sb.AppendLine("<td>");
                sb.AppendLine(string.Format("<span style=\"font-weight:bold\">{0}</span>", strings.HtmlEncode(IntituleDossier)));
                sb.AppendLine("</td>");
                sb.AppendLine("</tr>");
            }

            if (!string.IsNullOrEmpty(this.ReferenceAction))
            {
                sb.AppendLine("<tr>");
                sb.AppendLine(string.Format("<td>{0}</td>", strings.HtmlEncode("Référence action :")));
                sb.AppendLine("<td>");
                sb.AppendLine(string.Format("<span style=\"font-weight:bold\">{0}</span>", strings.HtmlEncode(ReferenceAction)));
                sb.AppendLine("</td>");
                sb.AppendLine("</tr>");
            }

            // The inner XML is saved under its own random name in the same temporary directory and
            // linked by its path. When ContenuFlux is null nothing is saved, yet the row and link
            // are still written.
            string randomFile = Path.ChangeExtension(Path.GetRandomFileName(), ".xml");
            string pathToXml = Path.Combine(ParametresIni.RepertoireTemporaire, randomFile);
            if (ContenuFlux != null) ContenuFlux.Save(pathToXml);
            sb.AppendLine("<tr>");
            sb.AppendLine("<td>Contenu du flux :</td>");
            sb.AppendLine("<td>");
            sb.AppendLine(string.Format("<a href=\"{0}\">flux xml</a>", pathToXml));
            sb.AppendLine("</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("</table>");

            // The whole publication section depends on DateDepot alone; a file with publication
            // data but no date-du-depot shows none of it.
            if (this.DateDepot != default(DateTime))
            {
                sb.AppendLine("<h2>Mention de publication</h2>");
                sb.AppendLine("<table>");
                sb.AppendLine("<tr>");
                sb.AppendLine(string.Format("<td>{0}</td>", strings.HtmlEncode("Date du dépôt :")));
                sb.AppendLine("<td>");
                sb.AppendLine(string.Format("<span style=\"font-weight:bold\">{0}</span>", DateDepot.ToShortDateString()));
                sb.AppendLine("</td>");
                sb.AppendLine("</tr>");
                if (!string.IsNullOrEmpty(this.ConservationHyp))
                {
                    sb.AppendLine("<tr>");
                    sb.AppendLine(string.Format("<td>{0}</td>", strings.HtmlEncode("Conservation des hypothèques :")));
                    sb.AppendLine("<td>");
                    sb.AppendLine(string.Format("<span style=\"font-weight:bold\">{0}</span>", strings.HtmlEncode(this.ConservationHyp)));
                    sb.AppendLine("</td>");
                    sb.AppendLine("</tr>");
                }
                sb.AppendLine("</table>");

                sb.AppendLine(string.Format("<h3>{0}</h3>", strings.HtmlEncode("Référence du dépôt")));
                sb.AppendLine("<table>");
                if (!string.IsNullOrEmpty(this.ReferenceDepotAnnee))
                {
                    sb.AppendLine("<tr>");
                    sb.AppendLine(string.Format("<td>{0}</td>", strings.HtmlEncode("Année :")));
                    sb.AppendLine("<td>");
                    sb.AppendLine(string.Format("<span style=\"font-weight:bold\">{0}</span>", strings.HtmlEncode(this.ReferenceDepotAnnee)));
                    sb.AppendLine("</td>");
                    sb.AppendLine("</tr>");
                }
                if (!string.IsNullOrEmpty(this.ReferenceDepotCode))
                {
                    sb.AppendLine("<tr>");
                    sb.AppendLine(string.Format("<td>{0}</td>", strings.HtmlEncode("Code :")));
                    sb.AppendLine("<td>");
                    sb.AppendLine(string.Format("<span style=\"font-weight:bold\">{0}</span>", strings.HtmlEncode(this.ReferenceDepotCode)));
                    sb.AppendLine("</td>");
                    sb.AppendLine("</tr>");
                }
                if (!string.IsNullOrEmpty(this.ReferenceDepotSequence))
                {
                    sb.AppendLine("<tr>");
                    sb.AppendLine(string.Format("<td>{0}</td>", strings.HtmlEncode("Séquence :")));
                    sb.AppendLine("<td>");
                    sb.AppendLine(string.Format("<span style=\"font-weight:bold\">{0}</span>", strings.HtmlEncode(this.ReferenceDepotSequence)));
                    sb.AppendLine("</td>");
                    sb.AppendLine("</tr>");
                }
                sb.AppendLine("</table>");

                sb.AppendLine(string.Format("<h3>{0}</h3>", strings.HtmlEncode("Droits")));
                sb.AppendLine("<table>");
                sb.AppendLine("<tr>");
                sb.AppendLine(string.Format("<td>{0}</td>", strings.HtmlEncode("Montant total :")));
                sb.AppendLine("<td>");
                // ToString("C") uses the current culture's currency format, so an amount left at 0
                // after a failed parse shows as a zero currency value.
                sb.AppendLine(string.Format("<span style=\"font-weight:bold\">{0}</span>", strings.HtmlEncode(DroitsMontantTotal.ToString("C"))));
                sb.AppendLine("</td>");
                sb.AppendLine("</tr>");
                sb.AppendLine("<tr>");
                sb.AppendLine(string.Format("<td>{0}</td>", strings.HtmlEncode("Montant salaires :")));
                sb.AppendLine("<td>");
                sb.AppendLine(string.Format("<span style=\"font-weight:bold\">{0}</span>", strings.HtmlEncode(DroitsMontantSalaires.ToString("C"))));
                sb.AppendLine("</td>");
                sb.AppendLine("</tr>");
                sb.AppendLine("<tr>");
                sb.AppendLine(string.Format("<td>{0}</td>", strings.HtmlEncode("Montant total liquidation :")));
                sb.AppendLine("<td>");
                sb.AppendLine(string.Format("<span style=\"font-weight:bold\">{0}</span>", strings.HtmlEncode(DroitsMontantTotalLiquidation.ToString("C"))));
                sb.AppendLine("</td>");
                sb.AppendLine("</tr>");
                sb.AppendLine("<tr>");
                sb.AppendLine(string.Format("<td>{0}</td>", strings.HtmlEncode("Montant du reçu :")));
                sb.AppendLine("<td>");
                // The raw text is shown, HTML-encoded but not formatted as currency.
                sb.AppendLine(string.Format("<span style=\"font-weight:bold\">{0}</span>", strings.HtmlEncode(DroitsMontantRecu)));
                sb.AppendLine("</td>");
                sb.AppendLine("</tr>");
                sb.AppendLine("</table>");
            }

            sb.AppendLine("</body>");
            sb.AppendLine("</html>");

            string path = Path.Combine(ParametresIni.RepertoireTemporaire, Path.ChangeExtension(Path.GetRandomFileName(), ".html"));
            System.IO.File.WriteAllText(path, sb.ToString());
            // Launches IExplore.exe with the HTML file path as its argument; Process.Start throws
            // if the executable cannot be started.
            Process.Start("IExplore.exe", path);
        }
    }
}
