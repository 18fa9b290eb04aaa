/*
 * Text box that holds a date as fixed ten-character "dd/MM/yyyy" text, with prompt characters in
 * unfilled positions, and treats DateTime.MinValue as the empty date. Typed digits are handled in
 * OnKeyPress, which overwrites characters in place inside the day, month or year segment and
 * checks their ranges. OnKeyDown blanks characters on Delete or Backspace and moves between
 * segments on Left or Right, widening two-digit years through ComputeNewYear. WndProc sends
 * clipboard, undo, context-menu and double-click messages to the control's own handlers, which
 * share a one-level undo buffer. A MonthCalendar serves as the popup, and picking a date closes it
 * and sets Value. On validation or loss of focus, depending on the binding update mode, the text
 * is normalised, and text that is not a valid date becomes empty.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Security.Permissions;
using System.Globalization;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// Control de saisie d'une date avec cycle de saisie
    /// </summary>
    [ToolboxBitmap(typeof(DateTimePicker))]
    public class DateEdit : TextBoxEx
    {
        /// <summary>
        /// Created in InitializeComponent, added to Controls and given to the base as PopupControl.
        /// Its DateSelected event drives both _calendar_DateSelected and OnCalendarDateSelected.
        /// </summary>
        MonthCalendar _calendar;

        #region Win32

        /// <summary>
        /// Standard Win32 message identifiers. WndProc intercepts the copy, cut, paste, undo,
        /// context-menu and left double-click messages.
        /// </summary>
        public const int WM_LBUTTONDBLCLK = 0x203;
        public const int WM_SETFOCUS = 7;
        public const int WM_KILLFOCUS = 8;
        public const int WM_CONTEXTMENU = 0x7B;
        public const int WM_COPY = 0x301;
        public const int WM_CUT = 0x300;
        public const int WM_PASTE = 0x302;
        public const int WM_UNDO = 0x304;
        public const int WM_USER = 0x0400;
        /// <summary>
        /// One-level undo. Paste, a deleting key and a typed digit store the previous base text
        /// here before changing it, and OnUndo swaps it with the current text, so a second undo
        /// redoes. Null or empty means nothing can be undone.
        /// </summary>
        private string _undoBuffer;

        /// <summary>
        /// Two-digit year pivot used by ComputeNewYear: 72 to 99 become 1972 to 1999, and 1 to 71
        /// become 2001 to 2071.
        /// </summary>
        private const int MINIMALYEAR = 71;

        #endregion

        #region constructeur

        public DateEdit()
        {

            // Must run first because it creates _calendar, which every following line uses.
            this.InitializeComponent();

            _calendar.Visible = false;
            // Removing the handler before adding it keeps it from being attached twice. It was
            // added after the handler wired in InitializeComponent, so CalendarDateSelected fires
            // after Value has been updated.
            _calendar.DateSelected -= OnCalendarDateSelected;
            _calendar.DateSelected += OnCalendarDateSelected;

             // The larger calendar size is used only when the OS major version is 6 or higher and
             // IsThemeActive is true.
             if (System.Environment.OSVersion.Version.Major >= 6 && ControlTools.IsThemeActive)
                _calendar.MaximumSize = new Size(227, 162);
            else
                _calendar.MaximumSize = new Size(181, 155);
            // Minimum, maximum and actual size are equal, which fixes the calendar's size.
            // DateEdit_ButtonClick reads MaximumSize.Width as the popup width.
            _calendar.MinimumSize = _calendar.MaximumSize;
            _calendar.Size = _calendar.MaximumSize;
            this.Controls.Add(_calendar);

            // force la date à vide
            Value = DateTime.MinValue;

            // affiche toujours le bouton Tool
            base.ShowToolButton = true;

            // associe le controle de sélection de date
            base.PopupControl = _calendar;

            // Matches the DefaultValue(-2) on the ImageIndex redeclaration below, so the designer
            // treats this value as the default.
            base.ImageIndex = -2;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Redeclared with new only to attach designer attributes; it reads and writes the base
        /// property.
        /// </summary>
        [Category("Appearance"), DefaultValue(-2)]
        public new int ImageIndex
        {
            get { return base.ImageIndex; }
            set { base.ImageIndex = value; }
        }

        [DefaultValue(true)]
        [Category("Behavior"), Browsable(true)]
        public new bool ShowToolButton
        {
            get { return base.ShowToolButton; }
            set { base.ShowToolButton = value; }
        }

        /// <summary>
        /// Hidden from the designer and never serialized, because the constructor always assigns
        /// the calendar here.
        /// </summary>
        [Category("Behavior"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Control PopupControl
        {
            get { return base.PopupControl; }
            set { base.PopupControl = value; }
        }

        /// <summary>
        /// The getter parses base.Text, so it never returns null. The empty mask yields
        /// DateTime.MinValue. The setter writes null and MinValue as the same prompt mask, and it
        /// raises ValueChanged only when the formatted text differs from the current text.
        /// </summary>
        [DefaultValue(typeof(DateTime), "MinValue")]
        [Bindable(true), Category("Appearance")]
        public DateTime? Value
        {
            get { return DateTimeFromText(base.Text); }
            set
            {
                string text;
                if (value == null)
                    text = TextFromDateTime(DateTime.MinValue);
                else
                    text = TextFromDateTime(value.Value);

                if (text != base.Text)
                {
                    base.Text = text;
                    if (ValueChanged != null)
                        ValueChanged(this, new EventArgs());
                }
            }
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// Relays the calendar's DateSelected as CalendarDateSelected, keeping the calendar as
        /// sender and the DateRangeEventArgs as the event arguments.
        /// </summary>
        void OnCalendarDateSelected(object sender, DateRangeEventArgs e)
        {
            if (CalendarDateSelected != null)
                CalendarDateSelected(sender, e);
        }

        public event EventHandler CalendarDateSelected;

        [Bindable(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue("")]
        public override string Text
        {
            get
            {
                // convertit MinValue en string vide
                if (base.Text == TextFromDateTime(DateTime.MinValue))
                    return "";
                else
                    return base.Text;
            }
            set
            {
                // For example, "" or any unparseable string parses to MinValue and is stored as
                // the prompt mask.
                string text = TextFromDateTime(DateTimeFromText(value));
                SetText(text);
            }
        }

        /// <summary>
        /// Met à jour le texte affiché.
        /// </summary>
        /// <param name="value">Nouvelle valeur</param>
        void SetText(string value)
        {
            if (base.Text != value)
            {
                base.Text = value;
                if (ValueChanged != null)
                    ValueChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Fill character for unfilled positions. It is used both for the empty mask in
        /// TextFromDateTime and to pad segments in ConcatStrings and in the key handlers.
        /// </summary>
        char _promptchar = ' ';
        [DefaultValue(' '), Category("Appearance")]
        public char PromptChar
        {
            get { return _promptchar; }
            set { _promptchar = value; }
        }

        /// <summary>
        /// Separator written at positions 2 and 5. DateTimeFromText escapes it with a backslash so
        /// the exact format takes it literally.
        /// </summary>
        char _splitchar = '/';
        [DefaultValue('/'), Category("Appearance")]
        public char SplitChar
        {
            get { return _splitchar; }
            set { _splitchar = value; }
        }

        #endregion

        #region Conversions

        /// <summary>
        /// Always returns ten characters. Day and month are zero-padded to 2 digits and the year to
        /// 4, so day 5 gives "05". Any time of day is dropped. MinValue gives the prompt mask,
        /// which is "  /  /    " with the default characters.
        /// </summary>
        private string TextFromDateTime(DateTime date)
        {
            StringBuilder text = new StringBuilder();

            if (date != DateTime.MinValue)
            {
                text.Append(date.Day.ToString().PadLeft(2, '0'));
                text.Append(_splitchar);
                text.Append(date.Month.ToString().PadLeft(2, '0'));
                text.Append(_splitchar);
                text.Append(date.Year.ToString().PadLeft(4, '0'));
            }
            else
            {
                text.Append(_promptchar);
                text.Append(_promptchar);
                text.Append(_splitchar);
                text.Append(_promptchar);
                text.Append(_promptchar);
                text.Append(_splitchar);
                text.Append(_promptchar);
                text.Append(_promptchar);
                text.Append(_promptchar);
                text.Append(_promptchar);
            }

            return text.ToString();
        }

        private DateTime DateTimeFromText(string text)
        {
            DateTime d = DateTime.MinValue;
            // The day-first mask is parsed exactly first. Other text falls back to the current
            // culture. Any failure maps to MinValue, which is the empty date.
            string format = "dd\\" + _splitchar + "MM\\" + _splitchar + "yyyy";
            // A null text fails both parse attempts and falls through to MinValue.
            if (DateTime.TryParseExact(text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            if (DateTime.TryParse(text, out d))
                return d;
            else
                return DateTime.MinValue;
        }

        #endregion

        #region Utilitaires

        /// <summary>
        /// Découpe une date saisie en 3 parties que l'on passe en paramètre par reférence.
        /// </summary>
        /// <param name="date">date</param>
        /// <param name="jour">jour</param>
        /// <param name="mois">mois</param>
        /// <param name="annee">année</param>
        void Split(string date, ref string jour, ref string mois, ref string annee)
        {
            // The ten appended spaces keep Substring from throwing on short text, such as the ""
            // returned by Text for an empty date. The segments then hold spaces rather than the
            // prompt character.
            date = date + "          ";
            // The positions are fixed: day 0-1, month 3-4, year 6-9. The separators at 2 and 5 are
            // skipped.
            jour = date.Substring(0, 2);
            mois = date.Substring(3, 2);
            annee = date.Substring(6, 4);
        }

        /// <summary>
        /// Découpe une date saisie en 3 valeurs entiers que l'on passe en paramètre par reférence.
        /// </summary>
        /// <param name="date">date</param>
        /// <param name="jour">jour</param>
        /// <param name="mois">mois</param>
        /// <param name="annee">année</param>
        void Split(string date, ref int jour, ref int mois, ref int annee)
        {
            string j = "", m = "", a = "";
            Split(date, ref j, ref m, ref a);
            // int.TryParse allows leading and trailing white space, so "5 " gives 5. A segment
            // that fails to parse, such as all spaces, leaves 0.
            int.TryParse(j, out jour);
            int.TryParse(m, out mois);
            int.TryParse(a, out annee);
        }

        /// <summary>
        /// Concatene les 3 partie d'une date en ajoutant les caractères de remplissages.
        /// </summary>
        /// <param name="jour">jour</param>
        /// <param name="mois">mois</param>
        /// <param name="annee">année</param>
        private string ConcatStrings(string jour, string mois, string annee)
        {
            // Each part is padded with prompt characters and then cut to 2, 2 and 4 characters, so
            // short parts are filled on the right and long ones are truncated. For example, day
            // "5" becomes "5 " and year "19" becomes "19  ".
            jour = jour + _promptchar.ToString() + _promptchar.ToString();
            mois = mois + _promptchar.ToString() + _promptchar.ToString();
            annee = annee + _promptchar.ToString() + _promptchar.ToString() + _promptchar.ToString() + _promptchar.ToString();
            string result = jour.Substring(0, 2);
            result = result + _splitchar.ToString();
            result = result + mois.Substring(0, 2);
            result = result + _splitchar.ToString();
            result = result + annee.Substring(0, 4);
            return result;
        }

        /// <summary>
        /// Retourne vrai si la date saisies est valide
        /// </summary>
        /// <param name="date">date</param>
        private bool IsDateValid(string date)
        {
            // The prompt mask and any unparseable text both map to MinValue, so neither counts as
            // valid.
            return DateTimeFromText(date) != DateTime.MinValue;
        }

        #region Edit commands

        private void OnSelectAll(object sender, EventArgs e)
        {
            // Text returns "" for the empty mask, so an empty date produces a zero-length
            // selection.
            SetSel(0, Text.Length);
            this.Focus();
        }

        private void OnSetDateNow(object sender, EventArgs e)
        {
            Value = DateTime.Now;
            OnSelectAll(sender, e);
            this.Focus();
        }

        private void OnCopy(object sender, EventArgs e)
        {
            // Requires more than one selected character. The selected text is copied raw, prompt
            // characters and separators included.
            if (SelectionLength > 1)
                Clipboard.SetText(SelectedText);
            this.Focus();
        }

        private void OnCut(object sender, EventArgs e)
        {
            if (SelectionLength > 1)
            {
                Clipboard.SetText(SelectedText);
                // Deletion goes through OnKeyDown, which blanks the selected positions and records
                // undo.
                OnKeyDown(new KeyEventArgs(Keys.Delete));
            }
            this.Focus();
        }

        private void OnDelete(object sender, EventArgs e)
        {
            if (SelectionLength > 1)
                OnKeyDown(new KeyEventArgs(Keys.Delete));
            this.Focus();
        }

        /// <summary>
        /// Reads the clipboard and accepts only text that parses as a date, so empty or non-date
        /// clipboard text disables paste.
        /// </summary>
        private bool CanPaste()
        {
            string text = Clipboard.GetText();
            if (!string.IsNullOrEmpty(text))
                return IsDateValid(text);
            return false;
        }

        private void OnPaste(object sender, EventArgs e)
        {
            if (CanPaste())
            {
                // The pasted text is reformatted to the mask, so any format DateTimeFromText
                // accepts is stored as dd/MM/yyyy.
                string text = TextFromDateTime(DateTimeFromText(Clipboard.GetText()));
                if (base.Text != text)
                {
                    _undoBuffer = base.Text;
                    SetText(text);
                }
                OnSelectAll(sender, e);
            }
            this.Focus();
        }

        public bool CanUndo
        {
            get
            {
                return !string.IsNullOrEmpty(_undoBuffer);
            }
        }

        private void OnUndo(object sender, EventArgs e)
        {
            if (CanUndo)
            {
                // Stores Text, not base.Text. When the current date is empty this stores "", which
                // leaves CanUndo false after the swap.
                string undo = Text;
                SetText(_undoBuffer);
                _undoBuffer = undo;
                OnSelectAll(sender, e);
            }
            this.Focus();
        }

        [DebuggerStepThrough()]
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Each intercepted message is handled here and not passed to base.WndProc, so the
            // native edit's own clipboard, undo and context menu never run.
            if (m.Msg == WM_COPY)
            {
                OnCopy(this, new EventArgs());
                m.Result = IntPtr.Zero;
            }
            // 0x300 WM_CUT
            else if (m.Msg == WM_CUT)
            {
                OnCut(this, new EventArgs());
                m.Result = IntPtr.Zero;
            }
            // 0x302 WM_PASTE
            else if (m.Msg == WM_PASTE)
            {
                OnPaste(this, new EventArgs());
                m.Result = IntPtr.Zero;
            }
            // 0x304 WM_UNDO
            else if (m.Msg == WM_UNDO)
            {
                OnUndo(this, new EventArgs());
                m.Result = IntPtr.Zero;
            }
            // 0x7B WM_CONTEXTMENU
            else if (m.Msg == WM_CONTEXTMENU)
            {
                // WM_CONTEXTMENU carries screen coordinates in lParam, so they are converted to
                // client coordinates before the menu is placed.
                Point pt = new Point(Win32api.Win32Msg.GET_X_LPARAM(m.LParam), Win32api.Win32Msg.GET_Y_LPARAM(m.LParam));
                ShowContextMenu(PointToClient(pt));
                m.Result = IntPtr.Zero;
            }
            // 515 L Button double click
            else if (m.Msg == WM_LBUTTONDBLCLK)
            {
                int startSel;
                int endSel;
                startSel = SelectionStart;
                endSel = startSel + this.SelectionLength;

                // Only a caret with no selection is widened to a whole segment: positions 0-2
                // select the day, 3-5 the month, and anything else the year. The message is
                // consumed even when nothing is selected.
                if (startSel == endSel)
                {
                    // on force la sélection du Jour
                    if (startSel == 0 || startSel == 1 || startSel == 2)
                        SetSel(0, 2);
                    // on force la sélection du Mois
                    else if (startSel == 3 || startSel == 4 || startSel == 5)
                        SetSel(3, 5);
                    // on force la sélection de l'Année
                    else
                        SetSel(6, 10);
                }
                m.Result = IntPtr.Zero;
            }

            else
                base.WndProc(ref m);
        }

        #endregion

        private void ShowContextMenu(Point point)
        {
            // No menu is shown while the control is read-only or disabled.
            if (ReadOnly || !Enabled) return;

            // A new menu is built each time. Cut, copy, delete, paste and undo receive the same
            // conditions that their handlers check themselves.
            ContextMenuStrip menu = new ContextMenuStrip();

            menu.Items.Add(new ToolStripIconMenuItem("Aujourd'hui : " + DateTime.Now.ToShortDateString(), -1, OnSetDateNow));

            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(new ToolStripIconMenuItem("Annuler", -1, OnUndo, CanUndo));

            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(new ToolStripIconMenuItem("Couper", 21, OnCut, SelectionLength > 1));
            menu.Items.Add(new ToolStripIconMenuItem("Copier", 22, OnCopy, SelectionLength > 1));
            menu.Items.Add(new ToolStripIconMenuItem("Coller", 23, OnPaste, CanPaste()));
            menu.Items.Add(new ToolStripIconMenuItem("Supprimer", -1, OnDelete, SelectionLength > 1));

            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(new ToolStripIconMenuItem("Sélectionner tout", -1, OnSelectAll));

            menu.Show(this, point);
        }

        #endregion

        #region Gestion des sélections

        /// <summary>
        /// Défini une plage de sélection.
        /// </summary>
        /// <param name="start">select start</param>
        /// <param name="end">select end</param>
        private void SetSel(int start, int end)
        {
            // end is exclusive, so SetSel(6, 10) selects the four year characters.
            SelectionStart = start;
            this.SelectionLength = end - start;
        }

        /// <summary>
        /// Retourne les indices de la plage de sélection courante.
        /// </summary>
        /// <param name="start">select start</param>
        /// <param name="end">select end</param>
        private void GetSel(ref int start, ref int end)
        {
            start = this.SelectionStart;
            end = start + this.SelectionLength;
        }

        #endregion

        #region Gestion du pivot

        /// <summary>
        /// Si l'année saisie n'est pas sur 4 chiffres ajoute le siècle approprié.
        /// </summary>
        /// <param name="date">chaine représentant la date</param>
        private string ComputeNewYear(string date)
        {
            // The year segment is read both as a number and as strings. The day and month strings
            // are reused unchanged when the text is rebuilt.
            int nJour = 0;
            int nMonth = 0;
            int nYear = 0;
            string sJour = "";
            string sMonth = "";
            string sYear = "";
            Split(date, ref nJour, ref nMonth, ref nYear);
            Split(date, ref sJour, ref sMonth, ref sYear);
            // Only a year segment that parses to 1-99 is widened. For example, "85  " becomes 1985
            // and "05  " becomes 2005. A four-digit year, 0, or a segment holding a prompt
            // character other than white space is left as is.
            if ((nYear > 0) && (nYear < 100))
            {
                if (nYear > MINIMALYEAR)
                    nYear = nYear + 1900;
                else
                    nYear = nYear + 2000;
                sYear = nYear.ToString();
                date = ConcatStrings(sJour, sMonth, sYear);
            }
            return date;
        }

        #endregion

        #region overiding

        /// <summary>
        /// Gestion des touches de navigation.
        /// </summary>
        /// <param name="e">arguments</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // When the control is read-only or disabled, every key is marked handled and nothing
            // is edited.
            if (ReadOnly || !Enabled)
            {
                e.Handled = true;
                base.OnKeyDown(e);
            }
            else
            {
                int nStart = 0;
                int nEnd = 0;
                GetSel(ref nStart, ref nEnd);
                string sJour = "";
                string sMonth = "";
                string sYear = "";
                // Split always yields a 2, 2 and 4 character segment, so RemoveCharPosition,
                // called below, only ever takes its full-length branches from here.
                Split(Text, ref sJour, ref sMonth, ref sYear);
                if ((e.KeyCode == Keys.Delete) || (e.KeyCode == Keys.Back))
                {
                    // Backspace with a bare caret moves the position back one character, so it
                    // acts on the character before the caret.
                    if (e.KeyCode == Keys.Back && nStart > 0 && nStart == nEnd)
                    {
                        nEnd--;
                        nStart--;
                    }

                    if (nStart != nEnd)
                    {
                        string pText = ConcatStrings(sJour, sMonth, sYear);
                        string nText = "";
                        // Each selected position becomes a prompt character except the separators
                        // at 2 and 5, which are always kept.
                        for (int i = 0; i < pText.Length; i++)
                            if ((i >= nStart) && (i < nEnd) && (i != 2) && (i != 5))
                                nText = nText + _promptchar.ToString();
                            else
                                nText = nText + pText[i].ToString();
                        Split(nText, ref sJour, ref sMonth, ref sYear);
                    }
                    else
                    {
                        // With no selection, the character at the caret is removed and the rest of
                        // its segment shifts left. ConcatStrings later pads the segment on the
                        // right.
                        RemoveCharPosition(ref sJour, ref sMonth, ref sYear, nStart);
                    }
                    string TempText = ConcatStrings(sJour, sMonth, sYear);
                    if (base.Text != TempText)
                    {
                        _undoBuffer = base.Text;
                        SetText(TempText);
                        // The old selection is restored so the caret stays where the deletion
                        // happened.
                        SetSel(nStart, nEnd);
                    }
                    e.Handled = true;
                }
                if (e.KeyCode == Keys.Left)
                {
                    int nStart1 = 0;
                    int nEnd1 = 0;
                    GetSel(ref nStart1, ref nEnd1);
                    // Left moves by segment according to the selection end. From the day it wraps
                    // to the year, from the year it goes to the month after widening a two-digit
                    // year, and otherwise it goes to the day.
                    if ((nEnd1 == 0) || (nEnd1 == 1) || (nEnd1 == 2))
                        SetSel(6, 10);
                    else if (nEnd1 > 5)
                    {
                        string tDate = ComputeNewYear(Text);
                        // The widened year is applied only if it yields a valid date that differs
                        // from the current text.
                        if (IsDateValid(tDate) && (tDate != Text)) SetText(tDate);
                        SetSel(3, 5);
                    }
                    else
                        SetSel(0, 2);
                    e.Handled = true;
                }
                if (e.KeyCode == Keys.Right)
                {
                    int nStart1 = 0;
                    int nEnd1 = 0;
                    GetSel(ref nStart1, ref nEnd1);
                    // Right cycles day to month to year. Leaving the year widens a two-digit year
                    // and wraps to the day.
                    if ((nEnd1 == 0) || (nEnd1 == 1) || (nEnd1 == 2))
                        SetSel(3, 5);
                    else if ((nEnd1 == 3) || (nEnd1 == 4) || (nEnd1 == 5))
                        SetSel(6, 10);
                    else
                    {
                        string tDate = ComputeNewYear(Text);
                        if (IsDateValid(tDate) && (tDate != Text)) SetText(tDate);
                        SetSel(0, 2);
                    }
                    e.Handled = true;
                }

                // Cut and copy need more than one selected character. Paste is always attempted
                // and is itself gated by CanPaste.
                if (e.KeyCode == Keys.X && e.Control && SelectionLength > 1)
                    OnCut(this, new EventArgs());
                if (e.KeyCode == Keys.C && e.Control && SelectionLength > 1)
                    OnCopy(this, new EventArgs());
                if (e.KeyCode == Keys.V && e.Control)
                    OnPaste(this, new EventArgs());

                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Removes the character at a text position from the segment that holds it. Positions 0-1
        /// are the day, 3-4 the month and 6-9 the year. For example, year "1234" at position 7
        /// becomes "134". Positions 2, 5 and 10 or more match no case, so nothing changes.
        /// </summary>
        private void RemoveCharPosition(ref string jour, ref string mois, ref string annee, int iPosition)
        {
            switch (iPosition)
            {
                case 0:
                    if (jour.Length == 2)
                        jour = jour.Substring(1, 1);
                    else if (jour.Length == 1)
                        jour = "";
                    break;
                case 1:
                    if (jour.Length == 2)
                        jour = jour.Substring(0, 1);
                    else if (jour.Length == 1)
                        jour = "";
                    break;
                case 3:
                    if (mois.Length == 2)
                    {
                        mois = mois.Substring(1, 1);
                    }
                    else if (mois.Length == 1)
                    {
                        mois = "";
                    }
                    break;
                case 4:
                    if (mois.Length == 2)
                        mois = mois.Substring(0, 1);
                    else if (mois.Length == 1)
                        mois = "";
                    break;

                case 6:
                    if (annee.Length == 4)
                        annee = annee.Substring(1, 3);
                    else if (annee.Length == 3)
                        annee = annee.Substring(1, 2);
                    else if (annee.Length == 2)
                        annee = annee.Substring(1, 1);
                    else if (annee.Length == 1)
                        annee = "";
                    break;
                case 7:
                    if (annee.Length == 4)
                        annee = annee.Substring(0, 1) + annee.Substring(2, 2);
                    else if (annee.Length == 3)
                        annee = annee.Substring(0, 1) + annee.Substring(2, 1);
                    else if (annee.Length == 2)
                        annee = annee.Substring(0, 1);
                    else if (annee.Length == 1)
                        annee = annee.Substring(0, 1);
                    break;
                case 8:
                    if (annee.Length == 4)
                        annee = annee.Substring(0, 2) + annee.Substring(3, 1);
                    else if (annee.Length == 3)
                        annee = annee.Substring(0, 2);
                    else if (annee.Length == 2)
                        annee = annee.Substring(0, 2);
                    else if (annee.Length == 1)
                        annee = annee.Substring(0, 1);
                    break;
                case 9:
                    if (annee.Length == 4)
                        annee = annee.Substring(0, 3);
                    else if (annee.Length == 3)
                        annee = annee.Substring(0, 3);
                    else if (annee.Length == 2)
                        annee = annee.Substring(0, 2);
                    else if (annee.Length == 1)
                        annee = annee.Substring(0, 1);
                    break;
            }
        }

        /// <summary>
        /// Gestion des saisies.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Every key is marked handled, so the native box never inserts characters itself. Only
            // digits on a control that is not read-only change the text.
            e.Handled = true;

            if (!ReadOnly && (e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                bool bMove = false;
                int nStart = 0;
                int nEnd = 0;
                GetSel(ref nStart, ref nEnd);
                string sJour = "";
                string sMonth = "";
                string sYear = "";
                Split(Text, ref sJour, ref sMonth, ref sYear);

                // A selection is first blanked to prompt characters, as in OnKeyDown, and then the
                // digit is written at its start.
                if (nStart != nEnd)
                {
                    string pText = ConcatStrings(sJour, sMonth, sYear);
                    string nText = "";
                    for (int i = 0; i < pText.Length; i++)
                        if ((i >= nStart) && (i < nEnd) && (i != 2) && (i != 5))
                            nText = nText + _promptchar.ToString();
                        else
                            nText = nText + pText[i].ToString();
                    Split(nText, ref sJour, ref sMonth, ref sYear);
                }
                // A caret on a separator, at 2 or 5, matches no branch, so the digit is dropped
                // and the caret stays.
                if ((nStart >= 0) && (nStart < 2))
                {
                    string nextText = ReplaceChar(sJour, nStart, e.KeyChar);
                    // The digit is kept only if the segment still parses to 31 or less. For
                    // example, "3 " plus 5 at position 1 gives "35", which is rejected. Rejection
                    // leaves the caret where it is.
                    if (atoi(nextText) <= 31)
                    {
                        sJour = nextText;
                        nStart++;
                        if (nStart == 2)
                        {
                            nStart++;
                            bMove = true;
                        }
                    }
                }
                else if ((nStart > 2) && (nStart < 5))
                {
                    string nextText = ReplaceChar(sMonth, (nStart - 3), e.KeyChar);
                    // The same check applies to the month, with 12 as the upper bound.
                    if (atoi(nextText) <= 12)
                    {
                        sMonth = nextText;
                        nStart++;
                        if (nStart == 5)
                        {
                            nStart++;
                            bMove = true;
                        }
                    }
                }
                else if ((nStart > 5) && (nStart < 10))
                {
                    // The year is not range-checked. Two-digit years are widened later by
                    // ComputeNewYear.
                    sYear = ReplaceChar(sYear, (nStart - 6), e.KeyChar);
                    nStart++;
                    if (nStart == 10)
                        bMove = true;
                }
                string TempText = ConcatStrings(sJour, sMonth, sYear);
                if (base.Text != TempText)
                {
                    _undoBuffer = base.Text;
                    SetText(TempText);
                }
                // Finishing a segment selects the next whole segment: day to month, month to year,
                // and year back to day. Otherwise the caret just advances.
                if (bMove)
                {
                    if (nStart == 6)
                        SetSel(6, 10);
                    else if (nStart == 3)
                        SetSel(3, 5);
                    else if (nStart == 10)
                        SetSel(0, 2);
                    else
                        SetSel(nStart, nStart);
                }
                else
                    SetSel(nStart, nStart);
            }

            base.OnKeyPress(e);
        }

        /// <summary>
        /// Returns 0 when the text does not parse. Leading and trailing spaces are allowed, so "3 "
        /// gives 3.
        /// </summary>
        private int atoi(string src)
        {
            int result = 0;
            int.TryParse(src, out result);
            return result;
        }

        /// <summary>
        /// iPosition must lie within src. The callers pass offsets inside the 2- or 4-character
        /// segments returned by Split.
        /// </summary>
        private string ReplaceChar(string src, int iPosition, char value)
        {
            char[] charArray = src.ToCharArray();
            charArray[iPosition] = value;
            string result = "";
            foreach (char c in charArray)
                result = result + c.ToString();
            return result;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// MaxSelectionCount of 1 restricts the calendar to a single date. The handlers wired here
        /// close the popup on selection and set up the popup before it opens.
        /// </summary>
        private void InitializeComponent()
        {
            this._calendar = new MonthCalendar();
            this.SuspendLayout();

            // calendar
            this._calendar.Location = new Point(0, 0);
            this._calendar.MaxSelectionCount = 1;
            this._calendar.Name = "_calendar";
            this._calendar.TabIndex = 0;
            this._calendar.DateSelected += new DateRangeEventHandler(_calendar_DateSelected);
            this._calendar.DateChanged += new DateRangeEventHandler(_calendar_DateChanged);
             
            this.Margin = new System.Windows.Forms.Padding(3, 0, 20, 0); 

            ShowToolButton = true;
            base.PopupClosed += new EventHandler(DateEdit_PopupClosed);
            base.ButtonClick += new EventHandler(DateEdit_ButtonClick);
            this.ResumeLayout(false);
        }

        void DateEdit_ButtonClick(object sender, EventArgs e)
        {
            // Sizes the popup to the fixed calendar width. The calendar is moved to the current
            // date only when the text is a valid date, so an empty date leaves it as it was.
            PopupWidth = _calendar.MaximumSize.Width;
            if(IsDateValid(this.Text))
                this._calendar.SetDate(Value.Value);
        }

        void DateEdit_PopupClosed(object sender, EventArgs e)
        {
        }

        void _calendar_DateChanged(object sender, DateRangeEventArgs e)
        {

        }

        /// <summary>
        /// Acts only when the calendar is hosted in a Popup. The popup is closed before Value is
        /// set and focus returns, and setting Value raises ValueChanged if the date differs.
        /// </summary>
        void _calendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            if (sender is MonthCalendar)
            {
                MonthCalendar calendar = (MonthCalendar)sender;
                if (calendar.Parent is Popup)
                {
                    (calendar.Parent as Popup).Close();
                    Value = calendar.SelectionStart;
                    this.Focus();
                }
            }
        }

        #endregion

        protected override void OnValidating(CancelEventArgs e)
        {
            // Normalises only when bindings update on validation, and does so before
            // base.OnValidating so handlers and bindings see the final text.
            if (DataBindings.DefaultDataSourceUpdateMode == DataSourceUpdateMode.OnValidation)
            {
                string tDate = ComputeNewYear(Text);
                // The text becomes the empty mask when the widened text does not parse, or when
                // Value, read from the text before SetText, is MinValue.
                if ((!IsDateValid(tDate)) || (Value == DateTime.MinValue)) tDate = TextFromDateTime(DateTime.MinValue);
                SetText(tDate);
            }
            base.OnValidating(e);
        }

        protected override void OnLostFocus(System.EventArgs e)
        {
            base.OnLostFocus(e);
            // The same normalisation, for bindings that update on property change, runs after the
            // base focus-loss handling.
            if (DataBindings.DefaultDataSourceUpdateMode == DataSourceUpdateMode.OnPropertyChanged)
            {
                string tDate = ComputeNewYear(Text);
                if ((!IsDateValid(tDate)) || (Value == DateTime.MinValue)) tDate = TextFromDateTime(DateTime.MinValue);
                SetText(tDate);
            }
        }

    }

}
