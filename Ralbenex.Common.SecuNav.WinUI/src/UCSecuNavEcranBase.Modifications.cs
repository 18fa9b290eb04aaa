/*
 * Walks a control tree and attaches or detaches one change handler on whichever change event each
 * kind of input control exposes, so a screen can learn that any of its fields was edited. The
 * recursion goes down through containers but stops at a nested UCSecuNavEcranBase, which handles
 * its own children. The ListControl extension below supplies the SelectedIndexChanged part for
 * combo boxes and list boxes.
 */
using System;
using System.Windows.Forms;

namespace Ralbenex.Common.SecuNav.WinUI
{
	public partial class UCSecuNavEcranBase
	{
		/// <summary>
		/// Abonne (ou désabonne) un gestionnaire aux évènements de modification d'un contrôle et de ses enfants :
		/// SecuNavValueChanged, CheckedChanged, ValueChanged, SelectedIndexChanged, TextChanged des zones de saisie.
		/// Un écran inclus gère lui même ses enfants.
		/// </summary>
		private static void AffecterModificationEventHandler(Control control, EventHandler hasChanged, bool desabonner)
		{
			if (control == null) return;
			var valeur = control as ISecuNavValueChanged;
			// Every branch removes the handler before adding it, so repeated calls never attach it
			// twice, and a call with desabonner true only removes it.
			if (valeur != null) { valeur.SecuNavValueChanged -= hasChanged; if (!desabonner) valeur.SecuNavValueChanged += hasChanged; return; }
			if (control is CheckBox) { ((CheckBox)control).CheckedChanged -= hasChanged; if (!desabonner) ((CheckBox)control).CheckedChanged += hasChanged; return; }
			if (control is RadioButton) { ((RadioButton)control).CheckedChanged -= hasChanged; if (!desabonner) ((RadioButton)control).CheckedChanged += hasChanged; return; }
			if (control is DateTimePicker) { ((DateTimePicker)control).ValueChanged -= hasChanged; if (!desabonner) ((DateTimePicker)control).ValueChanged += hasChanged; return; }
			if (control is NumericUpDown) { ((NumericUpDown)control).ValueChanged -= hasChanged; if (!desabonner) ((NumericUpDown)control).ValueChanged += hasChanged; return; }
			// There is no return here: a ComboBox goes on to get TextChanged as well, and a
			// ListBox falls through to the loop over its children.
			if (control is ListControl) { ((ListControl)control).SelectedIndexChanged(hasChanged, desabonner); }
			if (control is TextBoxBase || control is ComboBox || control is Janus.Windows.GridEX.EditControls.EditBox)
			{
				control.TextChanged -= hasChanged;
				if (!desabonner) control.TextChanged += hasChanged;
				return;
			}
			if (control is UCSecuNavEcranBase) return;
			foreach (Control enfant in control.Controls)
				AffecterModificationEventHandler(enfant, hasChanged, desabonner);
		}
	}

	internal static class ListControlModifications
	{
		/// <summary>
		/// SelectedIndexChanged is declared separately on ComboBox and ListBox rather than on
		/// ListControl, hence the two casts; any other ListControl is left untouched.
		/// </summary>
		internal static void SelectedIndexChanged(this ListControl control, EventHandler hasChanged, bool desabonner)
		{
			var combo = control as ComboBox;
			var liste = control as ListBox;
			if (combo != null) { combo.SelectedIndexChanged -= hasChanged; if (!desabonner) combo.SelectedIndexChanged += hasChanged; }
			if (liste != null) { liste.SelectedIndexChanged -= hasChanged; if (!desabonner) liste.SelectedIndexChanged += hasChanged; }
		}
	}
}
