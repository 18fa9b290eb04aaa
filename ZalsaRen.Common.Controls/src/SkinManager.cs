using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ZalsaRen.Common.Controls
{
	/// <summary>
	/// Manager used for abstracting the Windows "skin theme".
	/// </summary>
	[DesignerCategory("Code")]
	public static class SkinManager
	{
		private static SystemSkinRenderer _render;


		[DllImport("user32.dll")]
		public static extern bool SetSysColors(int cElements, int[] lpaElements, int[] lpaRgbValues);
		private static int COLOR_HIGHLIGHT = 13;

		private static string GetDisplayName(Type type)
		{
			DisplayNameAttribute[] attribs = (DisplayNameAttribute[])type.GetCustomAttributes(typeof(DisplayNameAttribute), false);
			if (attribs.Length > 0)
			{
				return attribs[0].DisplayName;
			}
			// Falls back to the full type name when no DisplayNameAttribute is present.
			return type.ToString();
		}

		/// <summary>
		/// Retrieve a list of built-in skins.
		/// </summary>
		public static IDictionary<string, Type> GetSkins()
		{
			Dictionary<string, Type> renderTypes = new Dictionary<string, Type>();
			Type[] types = Assembly.GetAssembly(typeof(SystemSkinRenderer)).GetTypes();
			foreach (Type type in types)
			{

				// Any concrete SystemSkinRenderer type is listed, including SystemSkinRenderer
				// itself.
				if (!type.IsAbstract && typeof(SystemSkinRenderer).IsAssignableFrom(type))
				{
					// Dictionary.Add throws if two renderers share a display name.
					renderTypes.Add(GetDisplayName(type), type);
				}
			}
			// The calling assembly is searched too, so its own renderers appear, but not when it
			// is the same assembly, which would add duplicates.
			if (Assembly.GetAssembly(typeof(SystemSkinRenderer)) != Assembly.GetCallingAssembly())
			{
				types = Assembly.GetCallingAssembly().GetTypes();
				foreach (Type type in types)
				{

					if (!type.IsAbstract && typeof(SystemSkinRenderer).IsAssignableFrom(type))
					{
						renderTypes.Add(GetDisplayName(type), type);
					}
				}
			}
			return renderTypes;
		}

		/// <summary>
		/// The root renderer class.  Set this to apply a new skin to the entire application.
		/// </summary>
		public static SystemSkinRenderer Renderer
		{
			get
			{
				// Lazily creates the default renderer on first read and raises RendererChanged for
				// it.
				if (_render == null)
				{
					_render = new SystemSkinRenderer();
					if (RendererChanged != null)
						RendererChanged(null, EventArgs.Empty);
				}
				return _render;
			}
			set
			{
				if (!Object.ReferenceEquals(_render, value))
				{
					// The previous renderer is disposed here, so it must not be reused after being
					// replaced.
					if (_render != null)
						_render.Dispose();

					_render = value;

					if (RendererChanged != null)
						RendererChanged(null, EventArgs.Empty);

					// Every open form is repainted so the new skin shows immediately.
					foreach (Form f in Application.OpenForms)
					{
						f.Refresh();
					}

				}
			}
		}

		/// <summary>
		/// An event that gets fired when the application skin is changed.
		/// </summary>
		public static event EventHandler RendererChanged;
	}
}
