using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Ralbenex.Common.SecuNav;

namespace Ralbenex.Common.WinUI
{
	/// <summary>
	/// Handles the styles of windows controls in a centralized way.
	/// </summary>
	public static class StyleManager
	{
		/// <summary>
		/// Fires when the current style was changed through the Style property or the UpdateStyle method.
		/// </summary>
		public static event EventHandler StyleChanged;

		internal static bool IsBaseStyle
		{
			get
			{
				// True only when the current style's runtime type is exactly Style, since a
				// subclass type is not assignable from the base type.
				return Style.GetType().IsAssignableFrom(typeof(Style));
			}
		}

		private static Style _currentStyle = null;
		private static string _idModule = null;
		private static Style _defaultStyle = null;
		/// <summary>
		/// Gets or sets default style.
		/// </summary>
		public static Style Style
		{
			get
			{
				// Only in the designer is a style file next to the executable tried; a load
				// failure is swallowed so a default is built instead.
				if (_currentStyle == null)
					if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
						if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) +
							@"\StyleDesigner.xml"))
						{
							try
							{
								_currentStyle = Style.Load(Path.GetDirectoryName(Application.ExecutablePath) + @"\StyleDesigner.xml");
							}
							catch { }
						}

				// create a default one if not read from last exec
				if (_currentStyle == null)
					_currentStyle = new Style();

				return _currentStyle;
			}
			set
			{
				// Assigning the same instance does not raise StyleChanged again.
				if (_currentStyle != value)
				{
					_currentStyle = value;
					UpdateStyle();
				}
			}
		}

		/// <summary>
		/// Schedules all controls to be redrawn.
		/// </summary>
		public static void UpdateStyle()
		{
			using (new Interop.FlickerFree())
			{
				// The event is raised with the current style as sender, inside a FlickerFree scope
				// held until every handler returns.
				if (StyleChanged != null)
					StyleChanged(_currentStyle, EventArgs.Empty);
			}
		}

		private static Style GetLastSavedUserStyle()
		{
			// Without a module id set by InitialiserPourUtilisateurConnecte there is no key under
			// which to read user data.
			if (_idModule == null)
			{
				return null;
			}

			Utilisateur user = Utilisateur.ObtenirUtilisateurConnecte();
			if (user != null)
			{
				string val = user.ObtenirDonnee("CurrentStyle", _idModule);
				
				if (string.IsNullOrEmpty(val) == false)
				{
					// A stored value starting with "<" is taken as inline XML; any other value is
					// treated as a file path and ignored if the file is missing.
					if (val.StartsWith("<"))
					{
						return Style.FromXmlString(val);
					}
					else if (File.Exists(val))
					{
						return Style.Load(val);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Initialise la charte graphique en fonction de celle du logiciel
		/// OU de celle enregistrée dans les données de l'utilisateur.
		/// </summary>
		/// <param name="defaultStyle">La charte du logiciel.</param>
		/// <param name="idModule">L'identifiant du logiciel pour les données utilisateur.</param>
		public static void InitialiserPourUtilisateurConnecte(Style defaultStyle, string idModule)
		{
			// An empty id or the literal "NULL" leaves any earlier module id in place.
			if (string.IsNullOrEmpty(idModule) == false && idModule != "NULL")
			{
				_idModule = idModule;
			}

			if (defaultStyle != null)
			{
				_defaultStyle = defaultStyle;
			}

			Style lastStyle = GetLastSavedUserStyle();
			if (lastStyle == null)
			{
				lastStyle = defaultStyle;
			}

			// If neither a saved nor a default style exists, the current style is kept.
			if (lastStyle != null)
			{
				Style = lastStyle;
			}
		}

		/// <summary>
		/// Enregistre la charte graphique choisie par l'utilisateur.
		/// Les valeurs sont stockées dans les données utilisateur.
		/// </summary>
		public static void SauvegarderStylePourUtilisateurConnecte()
		{
			SauvegarderStylePourUtilisateurConnecte(string.Empty);
		}

		/// <summary>
		/// Enregistre la charte graphique choisie par l'utilisateurs.
		/// Les valeurs sont stockées dans les données utilisateur.
		/// </summary>
		/// <param name="xmlName">Le nom du fichier de style contenant la charte.
		/// Si vide les données sont enregistrées en Xml dans les données utilisateur.</param>
		public static void SauvegarderStylePourUtilisateurConnecte(string xmlName)
		{
			if (string.IsNullOrEmpty(_idModule))
			{
				return;
			}

			Utilisateur user = Utilisateur.ObtenirUtilisateurConnecte();
			if (user != null)
			{
				// A file name is stored as is; otherwise the current style is stored as XML, and
				// nothing is written if serialising gives an empty string.
				if (string.IsNullOrEmpty(xmlName) == false)
				{
					user.MettreAJourDonnee("CurrentStyle", xmlName, _idModule);
				}
				else
				{
					string s = Style.ToXmlString();
					if (string.IsNullOrEmpty(s) == false)
					{
						user.MettreAJourDonnee("CurrentStyle", s, _idModule);
					}
				}
			}
		}

		/// <summary>
		/// Réinitialise la charte graphique de l'utilisateur
		/// à partir de la charte graphique du logiciel.
		/// </summary>
		public static void ReinitialiserStylePourUtilisateurConnecte()
		{
			// A clone of the software style given at initialisation replaces the current style;
			// without one, the current style is kept.
			if (_defaultStyle != null)
			{
				Style = _defaultStyle.Clone();
			}
		}

	}
}
