/*
 * Shows a horizontal step indicator for the DataContext's Etat property, along with error and
 * warning feedback built from a list of validation results. SetupDrawings reads the public static
 * members of Etat's type by reflection and groups them by IndexAttribute index, one grid column
 * per group. It labels each column from DescriptionAttribute and draws circles joined by lines,
 * filling those up to the current step. The indicator is rebuilt when the DataContext changes,
 * when the context raises PropertyChanged for Etat, or when a skin is applied. Skins are XAML
 * resource dictionaries read from a file path, applied at Loaded and again on each
 * WPFSkinManager.SkinChanged while the control is loaded.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Shapes;
using System.ComponentModel;
using System.Windows.Media;
using ZalsaRen.Common.Validation;
using Ralbenex.Common.Controls.WPF.Themes;
using ValidationResult = ZalsaRen.Common.Validation.ValidationResult;

namespace Ralbenex.Common.Controls.WPF.UserControls
{
    /// <summary>
    /// Logique d'interaction pour ValidationStatusBar.xaml
    /// </summary>
    public partial class ValidationStatusBar : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing list for Erreurs, created lazily by its getter.
        /// </summary>
        protected List<ValidationResult> _erreurs;

        /// <summary>
        /// The grid holding the current step drawing, kept so the next SetupDrawings can remove it
        /// before adding a new one.
        /// </summary>
        Grid _gDrawing = null;

        public ValidationStatusBar()
        {
            this.InitializeComponent();

            // Insert code required on object creation below this point.
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(ValidationStatusBar_DataContextChanged);
            // SkinChanged is a static event, so it is subscribed on Loaded and removed on
            // Unloaded; otherwise the manager would keep a reference to a control that is no
            // longer shown.
            this.Loaded += new RoutedEventHandler(UCDetailBien_Loaded);
            this.Unloaded += new RoutedEventHandler(UCDetailBien_Unloaded);
        }

        void UCDetailBien_Loaded(object sender, RoutedEventArgs e)
        {
            WPFSkinManager.SkinChanged += new EventHandler(WPFSkinManager_SkinChanged);
            ApplySkin(null);
        }

        void UCDetailBien_Unloaded(object sender, RoutedEventArgs e)
        {
            WPFSkinManager.SkinChanged -= new EventHandler(WPFSkinManager_SkinChanged);
        }

        void WPFSkinManager_SkinChanged(object sender, EventArgs e)
        {
            this.Resources.MergedDictionaries.Clear();
            // For this event the sender is the skin file path, which ApplySkin casts to string.
            ApplySkin(sender);
        }

        /// <summary>
        /// A null sender means the skin path comes from WPFSkinManager.GenerateFromSkin(null); any
        /// other sender must be a string path. The file is parsed as a ResourceDictionary that
        /// replaces every merged dictionary, and the drawing is rebuilt so theme colors such as
        /// HighlightColor are read again.
        /// </summary>
        void ApplySkin(object sender)
        {
            string skin;
            if (sender == null) skin = WPFSkinManager.GenerateFromSkin(null);
            else skin = (string)sender;

            this.Resources.MergedDictionaries.Clear();
            using (System.IO.FileStream skinStream = new System.IO.FileStream(skin, System.IO.FileMode.Open))
            {
                ResourceDictionary dico = (ResourceDictionary)System.Windows.Markup.XamlReader.Load(skinStream);
                this.Resources.MergedDictionaries.Add(dico);
            }

            SetupDrawings();
        }

        void ValidationStatusBar_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.DataContext == null) return;

            // Removing the handler before adding it keeps a context that is assigned again from
            // raising SetupDrawings twice per change.
            if (this.DataContext is INotifyPropertyChanged)
            {
                (this.DataContext as INotifyPropertyChanged).PropertyChanged -= new PropertyChangedEventHandler(ValidationStatusBar_PropertyChanged);
                (this.DataContext as INotifyPropertyChanged).PropertyChanged += new PropertyChangedEventHandler(ValidationStatusBar_PropertyChanged);
            }
            SetupDrawings();
        }

        void ValidationStatusBar_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Etat affects the drawing, so changes to other properties are ignored.
            if (e.PropertyName == "Etat")
            {
                SetupDrawings();
            }
        }

        private void SetupDrawings()
        {
            // The old drawing is removed first, so a null DataContext leaves the control with no
            // step indicator at all.
            if (_gDrawing != null) uiGrdMain.Children.Remove(_gDrawing);

            if (this.DataContext == null) return;

            // The DataContext must expose a property named Etat whose type's public static
            // members, such as enum fields, carry DescriptionAttribute and IndexAttribute, and
            // whose value casts to int. Members without IndexAttribute fall into index 0.
            PropertyInfo pi = this.DataContext.GetType().GetProperty("Etat");
            var possibleValues = from m in pi.PropertyType.GetMembers(BindingFlags.Static | BindingFlags.Public)
                                 let descAttr = (DescriptionAttribute)m.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault()
                                 let desc = descAttr != null ? descAttr.Description : string.Empty
                                 let idxAttr = (IndexAttribute)m.GetCustomAttributes(typeof(IndexAttribute), false).FirstOrDefault()
                                 let idx = idxAttr != null ? idxAttr.Index : 0
                                 let isPrimaryIndex = idxAttr != null ? idxAttr.IsPrimaryIndex : false
                                 let valeur = ZalsaRen.Common.EnumTools.GetEnumFromDescription(pi.PropertyType, desc)
                                 select new { desc, idx, isPrimaryIndex, valeur = (int)valeur };

            int actualValue = (int)pi.GetValue(this.DataContext, null);
            // The current value is expected to match exactly one member; its index selects the
            // current step.
            int currentIndex = possibleValues.Where(o => o.valeur == actualValue)
                                             .SingleOrDefault().idx;

            double height = 6d;
            double lineHeight = 1d;
            double lineLength = 250d;

            // Circle centers start half a line length from the left edge at y = 8, and each line's
            // top edge sits half its thickness above that center.
            Point drawPos = new Point(lineLength / 2d, 8);
            Point drawPos2 = new Point(drawPos.X, drawPos.Y - lineHeight / 2d);

            _gDrawing = new Grid() { HorizontalAlignment = HorizontalAlignment.Left, Background = SystemColors.InfoBrush };
            uiGrdMain.Children.Add(_gDrawing);
            _gDrawing.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) }); // texte
            _gDrawing.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) }); // dessin

            // One column for each distinct index; text blocks are placed by using the index itself
            // as the column number.
            foreach (var group in possibleValues.GroupBy(o => o.idx))
            {
                _gDrawing.ColumnDefinitions.Add(new ColumnDefinition());
            }

            var vb = new Viewbox() { Margin = new Thickness(0, 0, 0, 0), MaxHeight = 16 };
            var canvas = new Canvas() { Height = 16, Width = lineLength * 4, Margin = new Thickness(0, 0, 0, 2), Background = SystemColors.InfoBrush };
            vb.Child = canvas;
            _gDrawing.Children.Add(vb);
            Grid.SetRow(vb, 1);
            Grid.SetColumn(vb, 0);
            // The canvas is four line lengths wide and 16 high, and the Viewbox scales it down to
            // at most 16 pixels high across the first four columns.
            Grid.SetColumnSpan(vb, 4);

            Path p = new Path() { Stroke = new SolidColorBrush(Colors.Black), StrokeThickness = 0.5, StrokeLineJoin = PenLineJoin.Round, Fill = new SolidColorBrush(Colors.White) };
            CombinedGeometry cgLine = null;
            canvas.Children.Add(p);

            var highlightColor = (Color)ColorConverter.ConvertFromString("#ff5fa3f6");
            var borderColor = (Color)ColorConverter.ConvertFromString("#ff0c55b9");
            var fillColor = (Color)ColorConverter.ConvertFromString("#ff0343a6");
            var themeHighlightColor = TryFindResource("HighlightColor");
            // The default fill color is replaced by the theme's HighlightColor when that resource
            // exists and is a Color.
            if ((themeHighlightColor != null) && (themeHighlightColor is Color)) fillColor = (Color)themeHighlightColor;

            Path pCircle = new Path() { Fill = new SolidColorBrush(fillColor) };
            CombinedGeometry cgCircle = null;
            canvas.Children.Add(pCircle);

            // A group of one shows its own description; the current group shows the description of
            // the member equal to the actual value; other groups show their primary member's
            // description, since sorting the bool in descending order puts true first.
            foreach (var group in possibleValues.GroupBy(o => o.idx).OrderBy(o => o.Key))
            {
                string s = string.Empty;
                if (group.Count() == 1) s = group.Single().desc;
                else if (group.Key == currentIndex)
                {
                    if (group.Where(o => o.valeur == actualValue).Any()) s = group.Where(o => o.valeur == actualValue).FirstOrDefault().desc;
                }
                else s = group.OrderByDescending(o => o.isPrimaryIndex).FirstOrDefault().desc;

                TextBlock tb = new TextBlock() { Foreground = SystemColors.ControlDarkDarkBrush, Text = s, FontSize = 12, HorizontalAlignment = HorizontalAlignment.Center, Margin = new Thickness(0), FontWeight = FontWeights.SemiBold, VerticalAlignment = VerticalAlignment.Center };
                // The current step is bold in the fill color, or red when an ErrorColor resource
                // exists and the label is one of the two descriptions listed.
                if (group.Key == currentIndex)
                {
                    object res = this.TryFindResource("ErrorColor");
                    if ((res != null) && (res is Color) && (s == "Avis de traitement négatif" || s == "Demande de renseignements comp.")) tb.Foreground = new SolidColorBrush(Colors.Red);
                    else tb.Foreground = new SolidColorBrush(fillColor);
                    tb.FontWeight = FontWeights.Bold;
                }
                _gDrawing.Children.Add(tb);
                Grid.SetColumn(tb, group.Key);

                // Steps are laid out in index order, 250 apart: with indices 0, 1, 2 and current
                // 1, centers are at x = 125, 375 and 625, circles 0 and 1 are filled, and only the
                // line from 125 to 375 is filled.
                EllipseGeometry cCircle = new EllipseGeometry(drawPos, height, height);
                if (group.Key <= currentIndex)
                {
                    cgCircle = new CombinedGeometry(cgCircle, cCircle);
                }

                RectangleGeometry cLine = null;
                // The last index gets no connecting line, so cLine stays null for it.
                if (group.Key != possibleValues.GroupBy(o => o.idx).Max(o => o.Key)) cLine = new RectangleGeometry(new Rect(drawPos2, new Size(lineLength, lineHeight)));
                if (group.Key < currentIndex) cgCircle = new CombinedGeometry(cgCircle, cLine);

                drawPos.X += lineLength;
                drawPos2.X += lineLength;

                var cg = new CombinedGeometry(cCircle, cLine);
                // Each CombinedGeometry uses the default Union mode, so wrapping the previous
                // result in a new one builds up the outline of all circles and lines.
                cgLine = new CombinedGeometry(cgLine, cg);
            }

            p.Data = cgLine;
            pCircle.Data = cgCircle;
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// Replacing the list raises notifications for Erreurs and the derived ErrorState; adding
        /// to or removing from the existing list raises neither.
        /// </summary>
        public List<ValidationResult> Erreurs
        {
            get
            {
                if (_erreurs == null) _erreurs = new List<ValidationResult>();
                return _erreurs;
            }
            set
            {
                if (_erreurs != value)
                {
                    _erreurs = value;
                    NotifyPropertyChanged("Erreurs");
                    NotifyPropertyChanged("ErrorState");
                }
            }
        }

        /// <summary>
        /// Each panel is shown only for its matching state, and hidden panels still keep their
        /// layout space.
        /// </summary>
        private void UpdateUI()
        {
            uiStkError.Visibility = this.ErrorState == ErrorState.Error ? Visibility.Visible : System.Windows.Visibility.Hidden;
            uiStkWarning.Visibility = this.ErrorState == ErrorState.Warning ? Visibility.Visible : System.Windows.Visibility.Hidden;
        }

        public ZalsaRen.Common.Validation.ErrorState ErrorState
        {
            get
            {
                return ValidationHelper.GetErrorStateFromValidationResults(Erreurs);
            }
        }

        private void AfficherErreurs(object sender, RoutedEventArgs e)
        {
            // In the Error state only error-category results are listed; otherwise every result is
            // listed, one " - label : message" line each.
            var validationResults = (this.ErrorState == ErrorState.Error) ? Erreurs.Where(o => o.Category == ValidationCategory.Error) : Erreurs;
            string messages = string.Join(Environment.NewLine, validationResults.Select(o => string.Format(" - {0} : {1}", ValidationHelper.GetLibelle(o.Target, o.Key), o.Message)).ToArray());
            
            MessageBox.Show(messages, this.ErrorState == ErrorState.Error ? "Erreurs" : "Avertissements", MessageBoxButton.OK, (this.ErrorState == ErrorState.Error) ? MessageBoxImage.Error : MessageBoxImage.Warning);
        }

        private void ErrorsMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // OverrideCursor applies to the whole application, so MouseLeave must reset it to
            // null.
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
        }

        private void ErrorsMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
        }
    }
}
