/*
 * Holds the description of one image file (its path, width, height, horizontal and vertical
 * resolution and pixel format) and raises PropertyChanged whenever a setter stores a value that
 * differs from the current one. The path setter ignores case when it compares the old and new
 * values, but Equals compares paths with an ordinal, case-sensitive rule and ignores every other
 * property. Dispose holds no resources of its own: it only records the first call and suppresses
 * finalization.
 */
#region Using Directives

using System;
using System.Drawing.Imaging;
using System.ComponentModel;

#endregion

namespace Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel
{
    public class BitmapOSF : IDisposable, INotifyPropertyChanged
    {
        #region Membres
        private string _chemin;
        private double _largeur;
        private double _hauteur;
        private double _hResolution;
        private double _vResolution;
        private PixelFormat _pixelFormat;
        private bool _isDisposing;
        #endregion

        #region Constructeurs
        /// <summary>
        /// Leaves every field at its default value: null path, zero sizes and resolutions, and the
        /// default PixelFormat value.
        /// </summary>
        private BitmapOSF()
        { }

        /// <summary>
        /// Values go through the setters, but no handler can be attached during construction, so no
        /// PropertyChanged event reaches anyone here.
        /// </summary>
        public BitmapOSF(string chemin, double largeur, double hauteur, double hResolution, double vResolution, PixelFormat pixelFormat)
        {
            Chemin = chemin;
            Largeur = largeur;
            Hauteur = hauteur;
            HResolution = hResolution;
            VResolution = vResolution;
            PixelFormat = pixelFormat;
        }
        #endregion

        #region Proprietes
        public string Chemin
        {
            get { return _chemin; }
            set 
            {
                // Case is ignored, so assigning "C:\A.PNG" after "c:\a.png" keeps the old spelling
                // and raises no event.
                if (!String.Equals(_chemin, value, StringComparison.OrdinalIgnoreCase))
                {
                    _chemin = value;
                    NotifyPropertyChanged("Chemin");
                }
            }
        }

        public double Largeur
        {
            get { return _largeur; }
            set
            {
                // Doubles are compared exactly; because NaN != NaN is true, assigning NaN again
                // stores it and raises the event every time.
                if (_largeur != value)
                {
                    _largeur = value;
                    NotifyPropertyChanged("Largeur");
                }
            }
        }

        public double Hauteur
        {
            get { return _hauteur; }
            set
            {
                if (_hauteur != value)
                {
                    _hauteur = value;
                    NotifyPropertyChanged("Hauteur");
                }
            }
        }

        public double HResolution
        {
            get { return _hResolution; }
            set
            {
                if (_hResolution != value)
                {
                    _hResolution = value;
                    NotifyPropertyChanged("HResolution");
                }
            }
        }

        public double VResolution
        {
            get { return _vResolution; }
            set
            {
                if (_vResolution != value)
                {
                    _vResolution = value;
                    NotifyPropertyChanged("VResolution");
                }
            }
        }

        public PixelFormat PixelFormat
        {
            get { return _pixelFormat; }
            set
            {
                if (_pixelFormat != value)
                {
                    _pixelFormat = value;
                    NotifyPropertyChanged("PixelFormat");
                }
            }
        }
        #endregion               
        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String propertyName)
        {
            // The event is null while no handler is attached, so it is raised only when at least
            // one subscriber exists.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        #region IEquatable

        public bool Equals(BitmapOSF p)
        {
            if (p == null)
                return false;

            // Two instances with the same path are equal whatever their sizes; "a.png" and "A.png"
            // are not equal, because the default string comparison here is ordinal.
            return String.Equals(p.Chemin, _chemin);
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // Only the first call sets the flag and suppresses finalization; later calls do
            // nothing.
            if (_isDisposing == false)
            {
                _isDisposing = true;
                GC.SuppressFinalize(this);
            }
        }
        #endregion
    }
}
