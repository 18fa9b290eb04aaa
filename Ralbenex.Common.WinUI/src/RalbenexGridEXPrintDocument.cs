namespace Ralbenex.Common.WinUI
{
    using System;
    using System.IO;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Drawing.Printing;
    using Janus.Windows.GridEX;
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using System.Diagnostics;
    using Rectangle = System.Drawing.Rectangle;
    using Image = iTextSharp.text.Image;

    /// <summary>
    /// Décrit un document d'impression d'un tGridEX
    /// Exemple : 
    /// tGridEX.PrintDocument = ralbenexGridEXPrintDocument1;
    /// int lReponse = tGridEX.PrintDialog();
    /// </summary>
    public class RalbenexGridEXPrintDocument : GridEXPrintDocument
    {
        // Defines the mapping modes for mapping units to logical units.
        // Each enumeration member corresponds to a Win32 MM_ constant value.
        // http://msdn.microsoft.com/en-us/library/aa292277.aspx
        // http://msdn.microsoft.com/en-us/library/aa292278.aspx
        private const int MM_ANISOTROPIC = 8; // Arbitrary units, arbitrarily scaled axes
        private const int MM_ISOTROPIC = 7;   // Arbitrary units, equally scaled axes
        private const int MM_TWIPS = 6;       // twips (1440 per inch; 567 per centimeter)
        private const int MM_HIENGLISH = 5;   // .001 inch (1000 per inch; 393.7 per centimeter)
        private const int MM_HIMETRIC = 3;    // 0.01 millimeter (100 per centimeter; 254 per inch)
        private const int MM_LOENGLISH = 4;   // .01 inch (100 per inch; 39.37 per centimeter)
        private const int MM_LOMETRIC = 2;    // 0.1 millimeter (10 per centimeter; 25.4 per inch)
        private const int MM_TEXT = 1;        // 1 logical unit = 1 device unit

        /// <summary>
        /// S'interface afin de gérer l'appel des instructions à chaque page d'impression
        /// </summary>
        private PdfPrintPageEventHandler pdfPrintPage;

        private PageSettings _pageSettings;
        private Rectangle _pageBounds;
        private Rectangle _marginBounds;
        private Graphics _graphics;
        private Margins _margins;
        private PaperSize _paperSize;
        private int _positionFinGrille;

        /// <summary>
        /// Nécessaire pour la gestion du Designer
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Converts an EMF handle to WMF bytes. With a null buffer it returns the size needed.
        /// </summary>
        [DllImport("gdiplus.dll")]
        private static extern uint GdipEmfToWmfBits(IntPtr _hEmf, uint _bufferSize, byte[] _buffer, int _mappingMode, EmfToWmfBitsFlags _flags);

        [DllImport("gdi32.dll")]
        private static extern int CreateCompatibleDC(int hdc);

        /// <summary>
        /// By default errors are shown to the user rather than thrown.
        /// </summary>
        private bool _intercepteException = true;

        #region Constructeurs
        /// <summary>
        /// Initialise une nouvelle instance de la classe RalbenexGridEXPrintDocument.
        /// </summary>
        public RalbenexGridEXPrintDocument()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe RalbenexGridEXPrintDocument.
        /// </summary>
        /// <param name="container"></param>
        public RalbenexGridEXPrintDocument(IContainer container)
        {
            ///
            /// Requis pour la prise en charge du Concepteur Windows Forms
            ///
            container.Add(this);
            InitializeComponent();
        }
        #endregion

        #region Evènements
        /// <summary>
        /// Evènement d'ajout de PDF en fin de page
        /// </summary>
        public event PdfPrintPageEventHandler PdfPrintPage
        {
            add
            {
                PdfPrintPageEventHandler current;
                // Lock-free subscription. If another thread changes pdfPrintPage between the read and the
                // swap, CompareExchange returns the newer value and the combine is retried.
                PdfPrintPageEventHandler handlers = this.pdfPrintPage;
                do
                {
                    current = handlers;
                    PdfPrintPageEventHandler updated = (PdfPrintPageEventHandler)Delegate.Combine(current, value);
                    handlers = System.Threading.Interlocked.CompareExchange<PdfPrintPageEventHandler>(ref this.pdfPrintPage, updated, current);
                }
                while (handlers != current);
            }
            remove
            {
                PdfPrintPageEventHandler current;
                // Same retry loop as add, removing the handler from whatever list is current.
                PdfPrintPageEventHandler handlers = this.pdfPrintPage;
                do
                {
                    current = handlers;
                    PdfPrintPageEventHandler updated = (PdfPrintPageEventHandler)Delegate.Remove(current, value);
                    handlers = System.Threading.Interlocked.CompareExchange<PdfPrintPageEventHandler>(ref this.pdfPrintPage, updated, current);
                }
                while (handlers != current);
            }
        }
        #endregion

        #region Propriétés publiques
        /// <summary>
        /// Indique si les exceptions sont interceptés par la classe ou non. (A false, les exceptions sont renvoyées à l'appelant). (Par défaut à true)
        /// </summary>
        [DefaultValue(true)]
        public bool IntercepteException
        {
            get
            {
                return this._intercepteException;
            }
            set
            {
                this._intercepteException = value;
            }
        }

        /// <summary>
        /// Position de fin de grille en cm
        /// </summary>
        public float PositionFinGrilleCm
        {
            get
            {
                // Uses the same 32-units-per-cm factor as placeAvantCm. For example, 320 gives 10
                // cm.
                return ((float)_positionFinGrille) / 32;
            }
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Retourne une page Emf
        /// </summary>
        /// <param name="stream">Flux</param>
        private Metafile GetEmfPage(Stream stream, ref Rectangle rectanglePage, out float physicalWidth, out float physicalHeight)
        {
            // The 1x1 bitmap only supplies a reference device context for the metafiles. The
            // context is released and the Graphics disposed before returning.
            Bitmap tBitmap = new Bitmap(1, 1);
            Graphics tGraphics = Graphics.FromImage(tBitmap);
            IntPtr hdc = tGraphics.GetHdc();

            using (MemoryStream veryTempStream = new MemoryStream())
            {
                using (Metafile veryTempMetafile = new Metafile(veryTempStream, hdc,
                       rectanglePage, MetafileFrameUnit.GdiCompatible, EmfType.EmfOnly))
                {
                    using (Graphics veryTempGraphics = Graphics.FromImage(veryTempMetafile))
                    {
                        // A throwaway metafile with the same frame is created just to read its
                        // physical dimensions, which feed the rescaling below.
                        physicalWidth = veryTempMetafile.PhysicalDimension.Width;
                        physicalHeight = veryTempMetafile.PhysicalDimension.Height;
                    }
                }
            }

            // Il faut reconvertir la taille du metaFile à l'échelle 1000
            rectanglePage.Width = (int)(((rectanglePage.Width / 31.25f) * physicalWidth) + 1);
            rectanglePage.Height = (int)(((rectanglePage.Height / 31.25f) * physicalHeight) + 1);

            // The returned metafile records into the caller's stream. The caller owns it and must
            // dispose both.
            Metafile te = new Metafile(stream, hdc,
                                       rectanglePage, MetafileFrameUnit.GdiCompatible, EmfType.EmfOnly);

            tGraphics.ReleaseHdc();
            tGraphics.Dispose();
            return te;
        }

        private bool MetafileCallback(EmfPlusRecordType recordType,
                                             int flags,
                                             int dataSize,
                                             IntPtr data,
                                             PlayRecordCallback callback)
        {
            byte[] dataArray = null;

            if (data != IntPtr.Zero)
            {
                // Copy the unmanaged record to a managed byte buffer 
                // that can be used by PlayRecord.
                dataArray = new byte[dataSize];
                Marshal.Copy(data, dataArray, 0, dataSize);

                {
                    // Nous recherchons la fin de la grille :
                    int compte;
                    
                    int i;
                    int position;
                    switch (recordType)
                    {
                        case EmfPlusRecordType.WmfLineTo:
                            {
                                break;
                            }
                        case EmfPlusRecordType.WmfRectangle:
                            {
                                break;
                            }
                        case EmfPlusRecordType.WmfPolyline:
                            {
                                // Nb de Polylines = data[0]
                                compte = dataArray[0];
                                for (i = 1; i <= compte; i++)
                                {
                                    // Each point is read from two bytes as high*255 + low. For
                                    // example, low 10 and high 2 give 2*255 + 10 = 520. Only the
                                    // largest value seen is kept in _positionFinGrille.
                                    position = dataArray[4 * i + 1] * 255 + dataArray[4 * i];
                                    if (position > _positionFinGrille)
                                    {
                                        _positionFinGrille = position;
                                    }
                                }
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
            // Returning true keeps the enumeration going through every record. Line and rectangle
            // records are seen but do not move the grid end.
            return true;
        }
        #endregion Méthodes privées

        #region Méthodes publiques
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            // Only forwards to the grid's page rendering. The PDF export calls base.OnPrintPage
            // directly.
            base.OnPrintPage(e);
        }

        /// <summary>
        /// Ouvre la visionneuse de PDF
        /// </summary>
        /// <param name="cheminFichierPDF">Chemin du fichier PDF</param>
        /// <param name="affichagePdf">Affiche le pdf une fois le fichier généré</param>
        public void PrintToPDF(String cheminFichierPDF, Boolean affichagePdf)
        {
            this.PrintToPDF(cheminFichierPDF, 0.0f, affichagePdf);
        }

        /// <summary>
        /// Ouvre la visionneuse de PDF
        /// </summary>
        /// <param name="cheminFichierPDF">Chemin du fichier PDF</param>
        /// <param name="placeAvantCm">Place en cm avant sortie impression</param>
        /// <param name="affichagePdf">Affiche le pdf une fois le fichier généré</param>
        public void PrintToPDF(String cheminFichierPDF, float placeAvantCm, Boolean affichagePdf)
        {
            try
            {
                // Citation : An equation overview : 1°/72 = 1pt.
                Document document = new Document();
                PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(cheminFichierPDF, FileMode.Create));
                // Sets the PDF page size in points from the print bounds in hundredths of an inch.
                // For example, 1100 becomes 792 pt.
                iTextSharp.text.Rectangle pageSize = new iTextSharp.text.Rectangle(this.DefaultPageSettings.Bounds.Width * 72f / 100f, this.DefaultPageSettings.Bounds.Height * 72f / 100f);
                document.SetPageSize(pageSize);
                document.Open();

                this.AjouterADocumentPDF(document, writer, placeAvantCm);

                document.Close();
                document = null;

                // Ouverture du document PDF
                if (affichagePdf)
                {
                    // Opens the file with its associated viewer only after document.Close has
                    // written it out.
                    Process.Start(cheminFichierPDF);
                }
            }
            catch (Exception e)
            {
                // With IntercepteException true, errors show a message box and are swallowed.
                // Otherwise they reach the caller.
                if (_intercepteException)
                {
                    String msgErreur = "Erreur lors de l'enregistrement en PDF du fichier \"" + cheminFichierPDF + "\".";
                    msgErreur += "\n" + e.Message;
                    MessageBox.Show(msgErreur, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Ajouter au PDF, le contenu de l'impression de la grille
        /// </summary>
        /// <param name="document">Document PDF à modifier</param>
        /// <param name="writer">Obligatoire pour l'ouverture des documents PDF par WORD</param>
        /// <param name="placeAvantCm">Place en cm avant sortie impression</param>
        public void AjouterADocumentPDF(Document document, PdfWriter writer, float placeAvantCm)
        {
            Graphics.EnumerateMetafileProc callback;

            try
            {
                if (this.GridEX != null && document != null)
                {
                    IntPtr dc = IntPtr.Zero;
                    // Proceeds only when the grid's handle is not zero. That handle is used later
                    // by Graphics.FromHwnd for metafile enumeration.
                    if (!dc.Equals(this.GridEX.Handle))
                    {
                        callback = new Graphics.EnumerateMetafileProc(MetafileCallback);

                        // Cloned so the later changes to base.DefaultPageSettings do not alter
                        // these saved values. They are also what gets restored at the end.
                        _pageSettings = (PageSettings)base.DefaultPageSettings.Clone();
                        _pageBounds = _pageSettings.Bounds;
                        _margins = (Margins)(base.DefaultPageSettings.Margins.Clone());
                        _marginBounds = new Rectangle(_pageBounds.X + _margins.Left, _pageBounds.Y + _margins.Top, _pageBounds.Width - _margins.Left - _margins.Right, _pageBounds.Height - _margins.Top - _margins.Bottom);

                        /// Calcul lié à la Rotation de Page dans la classe PDFPrintPageEventArgs :
                        /// Largeur : 419,53 mm -> 317,5 mm
                        /// Largeur # 419,53 mm
                        /// ratio = 317,5 / 419,53 = 0,7567090499
                        /// Hauteur : 297.64 mm -> 241,3 mm
                        /// Hauteur = 297,64 mm :
                        /// ratio = 241,3 / 297,64 = 0,8107785794 
                        /// Le ratio calculé précédemment étant supérieur à 1, il n'y a pas de réduction
                        /// 
                        /// mais ce calcul ne permet pas d'obtenir le bon ratio.
                        /// récupération du ratio en tatonnant et il faut 81.28 ;-(
                        float ratio = 81.28f;
                        // Scales page bounds, margin bounds and margins by the same 81.28 %, so
                        // they stay consistent with each other. For example, an X of 100 becomes
                        // (int)81.28 = 81.
                        _pageBounds.X = (int)(_pageBounds.X * ratio / 100);
                        _pageBounds.Y = (int)(_pageBounds.Y * ratio / 100);
                        _pageBounds.Width = (int)(_pageBounds.Width * ratio / 100);
                        _pageBounds.Height = (int)(_pageBounds.Height * ratio / 100);

                        _marginBounds.X = (int)(_marginBounds.X * ratio / 100);
                        _marginBounds.Y = (int)(_marginBounds.Y * ratio / 100);
                        _marginBounds.Width = (int)(_marginBounds.Width * ratio / 100);
                        _marginBounds.Height = (int)(_marginBounds.Height * ratio / 100);

                        _margins.Top = (int)(_margins.Top * ratio / 100);
                        _margins.Bottom = (int)(_margins.Bottom * ratio / 100);
                        _margins.Left = (int)(_margins.Left * ratio / 100);
                        _margins.Right = (int)(_margins.Right * ratio / 100);

                        _paperSize = new PaperSize("Personalisé PDF", _pageBounds.Width, _pageBounds.Height);

                        // In landscape the scaled width and height are swapped before they are
                        // given to the base document's paper size.
                        if (base.DefaultPageSettings.Landscape) // Inversion si paysage
                        {
                            base.DefaultPageSettings.PaperSize = new PaperSize("Personalisé PDF", _pageBounds.Height, _pageBounds.Width);
                        }
                        else
                        {
                            base.DefaultPageSettings.PaperSize = _paperSize;
                        }

                        PrintEventArgs printEventArgs = new PrintEventArgs();
                        // A handler that cancels begin-print stops the export before any page is
                        // produced.
                        base.OnBeginPrint(printEventArgs);
                        if (!printEventArgs.Cancel)
                        {
                            PrintPageEventArgs printPageEventArgs = null;

                            do
                            {
                                MemoryStream stream = new MemoryStream();

                                // Bounds are in hundredths of an inch. Multiplying by 25.4 gives
                                // hundredths of a millimetre, the unit of the metafile frame. For
                                // example, 850 becomes 21590.
                                int width = (int)Math.Round(_pageSettings.Bounds.Width * 25.4f);
                                int height = (int)Math.Round(_pageSettings.Bounds.Height * 25.4f);
                                Rectangle rectanglePage = new Rectangle(0, 0, width, height);

                                float physicalWidth = 0;
                                float physicalHeight = 0;
                                Metafile metafile = GetEmfPage(stream, ref rectanglePage, out physicalWidth, out physicalHeight);

                                _graphics = Graphics.FromImage(metafile);

                                // Each page gets its own clone, so handlers that change page
                                // settings do not affect _pageSettings for later pages.
                                QueryPageSettingsEventArgs querySettingsEventArgs = new QueryPageSettingsEventArgs((PageSettings)_pageSettings.Clone());
                                base.OnQueryPageSettings(querySettingsEventArgs);

                                Rectangle bounds;
                                // Avant la première page nous ajoutons une marge :
                                if ((this.Page == 0) && (_marginBounds.Height - (int)Math.Round(placeAvantCm * 32.0f) ) > 0)
                                {
                                    bounds = new Rectangle(_marginBounds.X, _marginBounds.Y + (int)Math.Round(placeAvantCm * 32), _marginBounds.Width, _marginBounds.Height - (int)Math.Round(placeAvantCm * 32));
                                }
                                else
                                {
                                    bounds = new Rectangle(_marginBounds.X, _marginBounds.Y, _marginBounds.Width, _marginBounds.Height);
                                }                                

                                printPageEventArgs = new PrintPageEventArgs(_graphics,
                                                                            bounds,
                                                                            _pageBounds,
                                                                            querySettingsEventArgs.PageSettings);

                                // Vers OnPrintPage
                                base.OnPrintPage(printPageEventArgs);

                                // The recording Graphics must be released before GetHenhmetafile,
                                // or the metafile handle cannot be taken.
                                _graphics.Dispose();
                                _graphics = null;

                                // Finalise le metafile
                                IntPtr hMetafile = metafile.GetHenhmetafile();

                                uint bufferSize;
                                byte[] buffer = null;

                                // Two-call pattern. The first call, with a null buffer, returns
                                // only the required size. The second call fills a buffer of
                                // exactly that size.
                                bufferSize = GdipEmfToWmfBits(hMetafile, 0, buffer, MM_ANISOTROPIC, EmfToWmfBitsFlags.EmfToWmfBitsFlagsIncludePlaceable);
                                buffer = new byte[bufferSize];
                                GdipEmfToWmfBits(hMetafile, bufferSize, buffer, MM_ANISOTROPIC, EmfToWmfBitsFlags.EmfToWmfBitsFlagsIncludePlaceable);

                                // On libère l'espace :
                                stream.Close();
                                stream.Dispose();

                                // After GetHenhmetafile the Metafile object no longer owns a
                                // usable image. Only the WMF copy in buffer is used from here on.
                                metafile.Dispose();

                                // Nous transformons en Image puis nous instancions sur le document
                                Image img = Image.GetInstance(buffer);

                                // Each grid page goes on its own PDF page, starting at the
                                // bottom-left origin.
                                document.NewPage();
                                img.SetAbsolutePosition(0, 0);

                                // Mode Portrait :
                                if (!_pageSettings.Landscape)
                                {
                                    // The image is stretched to the full paper size in points
                                    // (hundredths of an inch * 72 / 100). For example, 850 becomes
                                    // 612 pt. In landscape the paper's height and width are
                                    // swapped.
                                    img.ScaleAbsolute(_pageSettings.PaperSize.Width * 72f / 100f, _pageSettings.PaperSize.Height * 72f / 100f);
                                }
                                else // Mode Paysage :
                                {
                                    img.ScaleAbsolute(_pageSettings.PaperSize.Height * 72f / 100f, _pageSettings.PaperSize.Width * 72f / 100f);
                                }
                                document.Add(img);
                                img = null;

                                // Nous recherchons la fin de la grille pour savoir où ajouter les éléments désirés :
                                // Nous savons que c'est l'avant dernière valeur non nulle pour y ajouter des lignes pour les totaux.

                                Metafile metaFileSource = new Metafile(new MemoryStream(buffer));

                                using (Graphics tGraphics = Graphics.FromHwnd(this.GridEX.Handle))
                                {
                                    // Reset before each enumeration, so after the loop the value
                                    // describes only the page just rendered. PositionFinGrilleCm
                                    // reads it from inside the PdfPrintPage handlers.
                                    _positionFinGrille = 0;
                                    tGraphics.EnumerateMetafile(metaFileSource, rectanglePage, callback, IntPtr.Zero);
                                }
                                metaFileSource.Dispose();
                                metaFileSource = null;

                                // Raised after the grid image is added, so handlers draw on the
                                // same PDF page, on top of or below the grid.
                                if (pdfPrintPage != null)
                                {
                                    PdfPrintPageEventArgs args = new PdfPrintPageEventArgs(document,
                                                                                           writer,
                                                                                           printPageEventArgs.MarginBounds,
                                                                                           printPageEventArgs.PageBounds,
                                                                                           printPageEventArgs.PageSettings);
                                    pdfPrintPage(this, args);
                                }

                            } while (!printPageEventArgs.Cancel && printPageEventArgs.HasMorePages);

                            // OnEndPrint is skipped when a page cancelled. The paper settings
                            // below are still restored.
                            if (!printPageEventArgs.Cancel)
                            {
                                printEventArgs = new PrintEventArgs();
                                base.OnEndPrint(printEventArgs);
                            }

                            // The base DefaultPageSettings were changed above. They are restored
                            // here from the clone taken before printing, so later printouts do not
                            // keep the reduced PDF paper size.
                            base.DefaultPageSettings.PaperSize = _pageSettings.PaperSize;
                            base.DefaultPageSettings.Margins = (Margins)(_pageSettings.Margins.Clone());
                            _pageSettings = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Same rule as in PrintToPDF. When errors are intercepted, the paper size restore
                // above is skipped if the failure happens mid-export.
                if (_intercepteException)
                {
                    String msgErreur = "Erreur lors l'impression de la grille en PDF.";
                    msgErreur += "\n" + e.Message;

                    MessageBox.Show(msgErreur, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    throw e;
                }
            }
        }
        #endregion

        private enum EmfToWmfBitsFlags
        {
            EmfToWmfBitsFlagsDefault = 0x00000000,
            EmfToWmfBitsFlagsEmbedEmf = 0x00000001,
            /// <summary>
            /// The placeable header gives the WMF bytes their own bounds, so Image.GetInstance can
            /// read them as a standalone image.
            /// </summary>
            EmfToWmfBitsFlagsIncludePlaceable = 0x00000002,
            EmfToWmfBitsFlagsNoXORClip = 0x00000004
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion Code généré par le Concepteur de composants
    }
}
