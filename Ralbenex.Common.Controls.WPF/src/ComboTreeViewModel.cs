/*
 * Holds one node of a tree shown in a combo box, with display state (title, brush, weight, size,
 * icon, favourite mark) that WPF bindings follow through PropertyChanged. Nodes are built
 * bottom-up: a parent's constructor receives its finished children list and points each child's
 * Parent back at itself, so the Parent links are only complete once the top node is built.
 * Enum-based constructors take the label and icon from EnumTools and decide the favourite mark
 * from the enum's numeric value. Static helpers walk a node list depth-first to find the favourite
 * node or to move the favourite mark to a new node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using ZalsaRen.Common;
using ZalsaRen.Common.Controls;
using ZalsaRen.Common.Controls.UI;

namespace Ralbenex.Common.Controls.WPF
{
    public class ComboTreeViewModel : ITreeViewItemModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Declared before brushBlack because static fields initialise in text order, and
        /// brushBlack needs this converter to exist already.
        /// </summary>
        private static readonly BrushConverter conv = new BrushConverter();
        private static readonly SolidColorBrush brushBlack = conv.ConvertFromString("Black") as SolidColorBrush;
        private bool _isFavori;
        private bool isSelected;
        private Brush foreground;
        private FontWeight fontWeight;
        /// <summary>
        /// Every shorter constructor feeds defaults into the full constructor: a black brush,
        /// medium weight, and font size 0, which keeps the default size of 13.
        /// </summary>
        public ComboTreeViewModel(string title, List<ComboTreeViewModel> children, ComboTreeViewModel parent) : this(title, children, parent, null, brushBlack, FontWeights.Medium, 0d)
        {
        }

        public ComboTreeViewModel(string title, ComboTreeViewModel parent, object tag) : this(title, null, parent, tag, brushBlack, FontWeights.Medium, 0d)
        {
        }

        public ComboTreeViewModel(string title, List<ComboTreeViewModel> children, Brush foreground, FontWeight fontWeight) : this(title, children, null, null, foreground, fontWeight, 0d)
        {
        }

        public ComboTreeViewModel(string title, List<ComboTreeViewModel> children, Brush foreground, FontWeight fontWeight, double fontSize) : this(title, children, null, null, foreground, fontWeight, fontSize)
        {
        }

        public ComboTreeViewModel(string title, object tag) : this(title, null, null, tag, brushBlack, FontWeights.Medium, 0d)
        {
        }

        public ComboTreeViewModel(string title, List<ComboTreeViewModel> children) : this(title, children, null, null, brushBlack, FontWeights.Medium, 0d)
        {
        }

        public ComboTreeViewModel(Enum tag) : this(EnumTools.GetXmlLibelle(tag), null, null, tag, brushBlack, FontWeights.Normal, 0d, EnumTools.GetIconIndex(tag), false)
        {
        }

        public ComboTreeViewModel(Enum tag, bool isFavori) : this(EnumTools.GetXmlLibelle(tag), null, null, tag, brushBlack, FontWeights.Normal, 0d, EnumTools.GetIconIndex(tag), isFavori)
        {
        }

        /// <summary>
        /// The node is marked favourite when the stored integer equals the enum's numeric value,
        /// e.g. favori 3 with a tag whose value is 3.
        /// </summary>
        public ComboTreeViewModel(Enum tag, int favori) : this(EnumTools.GetXmlLibelle(tag), null, null, tag, brushBlack, FontWeights.Normal, 0d, EnumTools.GetIconIndex(tag), favori == Convert.ToInt32(tag))
        {
        }

        /// <summary>
        /// When displayIcon is false, -1 is passed as the image index, so no icon is loaded.
        /// </summary>
        public ComboTreeViewModel(Enum tag, int favori, bool displayIcon) : this(EnumTools.GetXmlLibelle(tag), null, null, tag, brushBlack, FontWeights.Normal, 0d, displayIcon ? EnumTools.GetIconIndex(tag) : -1, favori == Convert.ToInt32(tag))
        {
        }

        public ComboTreeViewModel(string title, List<ComboTreeViewModel> children, ComboTreeViewModel parent, object tag, Brush foreground, FontWeight fontWeight, double fontSize) : this(title, children, parent, tag, foreground, fontWeight, fontSize, -1, false)
        {
        }
        /// <summary>
        /// Any index below 1 means no icon; the ImageIndex setter also turns such values into -1.
        /// </summary>
        private int _imageIndex = -1;

        /// <summary>
        /// Runs the property setters, so brushes and icons are built here, although no handler can
        /// be attached yet to hear the change events.
        /// </summary>
        public ComboTreeViewModel(string title, List<ComboTreeViewModel> children, ComboTreeViewModel parent, object tag, Brush foreground, FontWeight fontWeight, double fontSize, int imageIndex, bool isFavori)
        {
            Title = title;
            Parent = parent;
            Children = children;
            Tag = tag;
            Foreground = foreground;
            FontWeight = fontWeight;
            // Zero or a negative size leaves the field default of 13.
            if (fontSize > 0) FontSize = fontSize;
            // Index 0 is skipped as well, matching the setter's rule that values below 1 mean no
            // icon.
            if (imageIndex > 0) ImageIndex = imageIndex;
            IsFavori = isFavori;
            // A favourite node starts out selected, which makes the favourite the initial choice
            // in the tree.
            IsSelected = IsFavori;
            // Only the passed children get their Parent set; the parent argument does not add this
            // node to that parent's Children.
            SetAllParent(this);
        }

        public string Title { get; set; }

        public bool IsFavori
        {
            get { return _isFavori; }
            set
            {
                // The bookmark image is built and events are raised only on a real change, so
                // setting the same value again costs nothing.
                if (_isFavori != value)
                {
                    ImageSourceFavori = value ? ZalsaRen.Common.Controls.SharedImageList.GetShadowedImage(ImageSharedEnum.BookmarkSelected).BitmapToBitmapImage() : null;
                    _isFavori = value;
                    RaisePropertyChanged("IsFavori");
                    RaisePropertyChanged("ImageSourceFavori");
                }
            }
        }

        /// <summary>
        /// Plain auto-properties, so replacing either image raises no PropertyChanged; only
        /// IsFavori announces ImageSourceFavori.
        /// </summary>
        public ImageSource ImageSourceFavori { get; set; }

        public ImageSource ImageSource { get; set; }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set
            {
                // Values below 1 clear both the image and the stored index, so the getter returns
                // -1 for every "no icon" input.
                if (value < 1)
                {
                    ImageSource = null;
                    _imageIndex = -1;
                }
                else
                {
                    _imageIndex = value;
                    ImageSource = SharedImageList.GetShadowedImage(_imageIndex).BitmapToBitmapImage();
                }
            }
        }

        public ComboTreeViewModel Parent { get; set; }
        public List<ComboTreeViewModel> Children { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// Overwrites the Parent of each child, even one that already had another parent.
        /// </summary>
        private static void SetAllParent(ComboTreeViewModel comboTreeViewModel)
        {
            if (comboTreeViewModel.Children != null)
            {
                foreach (var child in comboTreeViewModel.Children)
                    child.Parent = comboTreeViewModel;
            }
        }

        /// <summary>
        /// Gives the node's title as the value the combo uses for a selection.
        /// </summary>
        public string SelectedValuePath
        {
            get { return Title; }
        }
        /// <summary>
        /// Nodes start expanded, so the whole tree shows when it first opens.
        /// </summary>
        private bool isExpanded = true;

        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                isExpanded = value;
                RaisePropertyChanged("IsExpanded");
            }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        public Brush Foreground
        {
            get { return foreground; }
            set
            {
                foreground = value;
                RaisePropertyChanged("Foreground");
            }
        }


        public FontWeight FontWeight
        {
            get { return fontWeight; }
            set
            {
                fontWeight = value;
                RaisePropertyChanged("FontWeight");
            }
        }

        private double fontSize = 13;

        public double FontSize
        {
            get { return fontSize; }
            set
            {
                fontSize = value;
                RaisePropertyChanged("FontSize");
            }
        }

        /// <summary>
        /// Walks the Parent links up to the top and reverses them, so the result reads top-down;
        /// for A &gt; B &gt; C, calling it on C yields A, B, C.
        /// </summary>
        public IEnumerable<ITreeViewItemModel> GetHierarchy()
        {
            return GetAscendingHierarchy().Reverse().Cast<ITreeViewItemModel>();
        }

        public IEnumerable<string> GetDisplayHierarchy()
        {
            return GetAscendingHierarchy().Reverse().Select(vm => vm.Title);
        }

        /// <summary>
        /// Returns null rather than an empty sequence when the node has no children list.
        /// </summary>
        public IEnumerable<ITreeViewItemModel> GetChildren()
        {
            if (Children != null)
                return Children.Cast<ITreeViewItemModel>();
            return null;
        }

        private IEnumerable<ComboTreeViewModel> GetAscendingHierarchy()
        {
            for (ComboTreeViewModel c = this; c != null; c = c.Parent)
                yield return c;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check covers the case where no handler has subscribed yet.
        /// </summary>
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Searches children before their own parent. The break ends only the current level; outer
        /// levels keep scanning, so a later match overwrites founded, and founded stays unchanged
        /// when nothing is favourite.
        /// </summary>
        public static void GetFavoriItem(IEnumerable<ComboTreeViewModel> outerItems, ref ComboTreeViewModel founded)
        {
            foreach (ComboTreeViewModel comboTreeViewItem in outerItems)
            {
                if (comboTreeViewItem.Children != null && comboTreeViewItem.Children.Count > 0) GetFavoriItem(comboTreeViewItem.Children, ref founded);
                if (comboTreeViewItem.IsFavori)
                {
                    founded = comboTreeViewItem;
                    break;
                }
            }
        }

        /// <summary>
        /// Visits every node, children before parents, and sets IsFavori by comparing each Tag with
        /// favoriItem's Tag, so the old favourite is cleared in the same pass.
        /// </summary>
        public static void SetFavoriItem(IEnumerable<ComboTreeViewModel> outerItems, ComboTreeViewModel favoriItem)
        {

            foreach (ComboTreeViewModel comboTreeViewItem in outerItems)
            {

                if (comboTreeViewItem.Children != null && comboTreeViewItem.Children.Count > 0) SetFavoriItem(comboTreeViewItem.Children, favoriItem);
                comboTreeViewItem.IsFavori = (comboTreeViewItem.Tag == favoriItem.Tag);
            }
        }
    }
}
