/*
 * Grouping rule that splits CadastrePerval items by volume number, placing those without one under
 * a shared "Sans volume" group.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Ralbenex.WinNotaires.PervalBien.Common
{
	public class CadastresGroupDescription : GroupDescription
	{
		/// <summary>
		/// An item that is not a CadastrePerval becomes null through the as cast and throws
		/// NullReferenceException; volume "3" yields "Numéro de volume 3".
		/// </summary>
		public override object GroupNameFromItem(Object item, int level, CultureInfo culture)
		{
			if (String.IsNullOrEmpty((item as CadastrePerval).NumeroVolume))
				return "Sans volume";
			else
				return String.Format("Numéro de volume {0}", (item as CadastrePerval).NumeroVolume);
		}
	}
}
