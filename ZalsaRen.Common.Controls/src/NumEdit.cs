/*
 * A numeric text box that shows the value with space thousand separators and a fixed count of
 * comma decimals when it is not being edited, and the bare number while it has focus. Every value
 * written to Text is checked by IsValid, cleaned by DeFormateChaine, parsed by GetValue for the
 * chosen InputType, capped at MaxValue and formatted by FormateChaineMilliers, while reading Text
 * returns the cleaned form. OnGotFocus strips the formatting for editing and OnLostFocus writes
 * Text back to itself to format it again. Key presses and pastes are tested against the text they
 * would produce and dropped when it fails. Changing DecimalSize, MaxValue or AllowNegativeValue
 * reapplies the same Text round trip.
 */
namespace ZalsaRen.Common.Controls
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;

    /// <summary>
    /// Représente un champs d'édition numérique traité dans le GCI
    /// </summary>
    public class NumEdit : TextBoxEx
    {
        #region Nested Type

        /// <summary>
        /// Type de NumEdit.
        /// </summary>
        public enum NumEditType
        {
            Currency,
            Decimal,
            Single,
            Double,
            SmallInteger,
            Integer,
            LargeInteger
        }
        #endregion

        /// <summary>
        /// Selects which TryParse IsValid and GetValue use; setting it through InputType does not
        /// reformat the current text.
        /// </summary>
        NumEditType inputType;
 
        /// <summary>
        /// Empty menu created and owned by this control and released in Dispose.
        /// </summary>
        System.Windows.Forms.ContextMenu _contextMenu;
        public NumEdit()
            : base()
        {  
            // Assigning an empty menu replaces the text box's default right-click menu, so pasting
            // has to go through ProcessCmdKey, where it is checked.
            _contextMenu = new ContextMenu();
            // Remove the context menu
            ContextMenu = _contextMenu;
            InputType = NumEditType.Decimal;

			this.TextAlign = HorizontalAlignment.Right;
            // Goes through the hiding property below, which always writes false to the base, so
            // only this class's key filtering applies.
            AllowOnlyNumbers = false;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the menu created in the constructor is disposed here; the property is then
                // cleared so the control holds no reference to it.
                if (_contextMenu != null)
                {
                    _contextMenu.Dispose();
                    _contextMenu = null;
                }
                ContextMenu = null;
            }
            base.Dispose(disposing);
        }

        #region privee  et propriétés

        bool _selectOnFocus = false;
        /// <summary>
        /// Contrôle la sélection du contenu lors de l'entrée dans le controle (via la souris) 
        /// </summary>
        /// <remarks>Cette propriété ne concerne pas l'entrée avec la touche tabulation ou un GotFocus programmée.
        ///          Selection toute la chaine car pas de notion de masque.</remarks>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue(false)]
        public bool SelectOnFocus
        {
            get { return _selectOnFocus; }
            set { _selectOnFocus = value; }
        }

        /// <summary>
        /// Autorise ou non la saisie des nombres uniquement 
        /// </summary>
        [Browsable(false)]
        [DefaultValue(false)]
        public new bool AllowOnlyNumbers
        {
            get
            {
                // Always reports false whatever was assigned.
                return false;
            }
            set
            {
                // The assigned value is ignored; the base property is forced to false every time.
                base.AllowOnlyNumbers = false;
            }
        }

        /// <summary>Shows an empty box instead of 0.</summary>
        [DefaultValue(false)]
        [Category("Behavior")]
        public bool EmptyWhenZero { get; set; }

        [Description("Sets the numeric type allowed")]
        [Category("Behavior")]
        [DefaultValue(NumEditType.Decimal)]
        public NumEditType InputType
        {
            get
            {
                return inputType;
            }
            set
            {
                inputType = value;
            }
        }
        bool _allowNegativeValue = false;
        [DefaultValue(false)]
        [Category("Behavior")]
        public bool AllowNegativeValue
        {
            get
            {
                return _allowNegativeValue;
            }
            set
            {
                if (_allowNegativeValue != value)
                {
                    _allowNegativeValue = value;

                    // Writing Text to itself reruns the setter, so the value is revalidated and
                    // reformatted under the new rule; if it holds a minus sign that is no longer
                    // allowed, IsValid fails and the text stays as it is.
                    Text = Text;
                }
            }
        }
        int _decimalSize = 2;
        [DefaultValue(2)]
        [Category("Behavior")]
        public int DecimalSize
        {
            get
            {
                return _decimalSize;
            }
            set
            {
                if (_decimalSize != value)
                {
                    _decimalSize = value;

                    // Reformats with the new count, e.g. going from 2 to 3 turns "1 234,50" into
                    // "1 234,500"; lowering it truncates rather than rounds, so "12,345" at 2
                    // becomes "12,34".
                    Text = Text;
                }
            }
        }
        /// <summary>
        /// Zero or a negative value means no cap; the cap is applied in the Text setter and in
        /// OnKeyPress.
        /// </summary>
        decimal _maxvalue = 0;
        [DefaultValue(0)]
        [Category("Behavior")]
        public decimal MaxValue
        {
            get { return _maxvalue; }
            set
            {
                if (_maxvalue != value)
                {
                    _maxvalue = value;
                    Text = Text;
                }
            }
        }
        #endregion

        #region private routines

        /// <summary>
        /// Formatte une chaine avec des séparateurs de milliers (par défaut 3), décimales par défaut de 2 caractères,
        /// création d'un système de décimalisation des nombres (par défaut ',')
        /// Ajoute des séparateurs de milliers dans la partie entière, fixe le nombre de valeurs à droite de virgule (décimalisation) 
        ///  ou la supprime le cas échéant, formate le texte sur l'édition pour les types numérique "flottants" et entier.
        /// Les autres caractères non numériques sont ignorés (autre que virgule ou point)
        /// </summary>
        /// <param name="sChaine">chaine en entrée</param>
        /// <param name="decimalsize">décimale</param>
        /// <returns>chaine en sortie</returns>
        public static string FormateChaineMilliers(string sChaine, char milliers, char virgule, int decimalsize)
        {
            return FormateChaineMilliers(sChaine, milliers, virgule, decimalsize, 3);
        }
        /// <summary>
        /// The shorter overloads fill in a space separator, ',' as the decimal mark, 2 decimals and
        /// groups of 3.
        /// </summary>
        public static string FormateChaineMilliers(string sChaine, char milliers, char virgule)
        {
            return FormateChaineMilliers(sChaine, milliers, virgule, 2, 3);
        }
        public static string FormateChaineMilliers(string sChaine, char milliers)
        {
            return FormateChaineMilliers(sChaine, milliers, ',', 2, 3);
        }
        public static string FormateChaineMilliers(string sChaine)
        {
            return FormateChaineMilliers(sChaine, ' ', ',', 2, 3);
        }
        /// <summary>
        /// Formatte une chaine avec des séparateurs de milliers (par défaut 3), décimales par défaut de 2 caractères,
        /// création d'un système de décimalisation des nombres (par défaut ',')
        /// Ajoute des séparateurs de milliers dans la partie entière, fixe le nombre de valeurs à droite de virgule (décimalisation) 
        ///  ou la supprime le cas échéant, formate le texte sur l'édition pour les types numérique "flottants" et entier.
        /// Les autres caractères non numériques sont ignorés (autre que virgule ou point)
        /// </summary>
        /// <param name="sChaine">chaine en entrée</param>
        /// <param name="decimalsize">décimale</param>
        /// <returns>chaine en sortie</returns>
        public static string FormateChaineMilliers(string sChaine, char milliers, char virgule, int decimalsize, int grouping)
        {
            // Stays -1 until a '.' or ',' is met, then counts the decimal digits copied so far.
            bool bVirgule = false;
            bool bNeg = false;
            int ndec = -1;

            if (sChaine == null) sChaine = string.Empty;
            // A minus is only recognized as the first character; it is removed here and put back
            // in front of the result.
            if (!string.IsNullOrEmpty(sChaine) && sChaine[0] == '-') // un signe moins ?
            {
                sChaine = sChaine.Substring(1);
                bNeg = true;
            }

            sChaine = sChaine.Replace(" ", "");

            // Leading characters that are neither digits nor ',' are dropped, including '.', so
            // ".5" is read as "5".
            while (sChaine.Length > 0 && !char.IsDigit(sChaine[0]) && sChaine[0] != ',')
            {
                sChaine = sChaine.Substring(1);
            }

            // "007" becomes "7"; "0,5" becomes ",5" and gets its zero back just below.
            while (sChaine.Length > 0 && sChaine[0] == '0') // on supprime les zeros en début
            {
                sChaine = sChaine.Substring(1);
            }

            string sRetour = "";

            int icountChaine = sChaine.Length;
            // Null, blank or all-zero input yields "0," plus decimalsize zeros, e.g. "0,00",
            // without any sign; with decimalsize 0 this is "0,", which the Text setter turns into
            // "0".
            if (icountChaine == 0)
            {
                sRetour = "0," + new string('0', decimalsize);
                return sRetour;
            }
            if (sChaine[0] == ',') // on rajoute un zéro devant la virgule si elle est en début
            {
                sChaine = "0" + sChaine;
                icountChaine++;
            }

            // Length of the integer part: the first '.', else the first ',', else the whole
            // string.
            int indexPtvirgule = 0;
            indexPtvirgule = sChaine.IndexOf('.');
            if (indexPtvirgule == -1)
            {
                indexPtvirgule = sChaine.IndexOf(',');
                if (indexPtvirgule == -1)
                    indexPtvirgule = icountChaine;
            }

            // Counter so that a separator falls after the digit where the remaining integer digits
            // are a multiple of grouping. For "1234567" with grouping 3: (7+2)%3 = 0, so position
            // = 2 and a separator follows digits 1 and 4, giving "1 234 567".
            int position = grouping > 0 ? (grouping - 1 - ((indexPtvirgule + (grouping - 1)) % grouping)) : 0;

            // Set to -1 for strings shorter than the start offset, e.g. "1" gives position 2, so
            // no separator is ever written.
            if (position >= icountChaine)
                position = -1;
            for (int chainIndex = 0; chainIndex < icountChaine; chainIndex++)
            {
                if (sChaine[chainIndex] == '.' || sChaine[chainIndex] == ',')
                {
                    // The decimal mark is written as virgule only when decimals are wanted; digits
                    // after it are then counted in ndec.
                    ndec = 0;
                    if (decimalsize > 0) sRetour += virgule.ToString();
                    bVirgule = true;
                }
                else
                {
                    // Once decimalsize decimals are copied the rest is cut off without rounding,
                    // e.g. "3,456" with 2 gives "3,45".
                    if ((ndec < 0) || (ndec < decimalsize)) // attention ! compter les decimales avec les centimes
                        sRetour += sChaine[chainIndex].ToString();
                    else
                    {
                        if (bNeg) sRetour = "-" + sRetour;
                        return sRetour;
                    }
                    if (bVirgule) ndec++;
                    else
                    {
                        // No separator is written after the last integer digit, which is why
                        // chainIndex + 1 is compared with indexPtvirgule.
                        if ((grouping > 0) && (position >= (grouping - 1)))
                        {
                            if (((chainIndex + 1) < indexPtvirgule) && (grouping > 0))
                                sRetour += milliers.ToString(); // séparateur des milliers
                            position = 0;
                        }
                        else if (position >= 0) position++;
                    }
                }
            }
            // Pads the decimals to decimalsize, adding the mark if none was seen, so "12" with 2
            // ends as "12,00".
            if (ndec < 0) ndec = 0;
            if (!bVirgule && decimalsize > 0) sRetour += virgule.ToString();
            if (decimalsize > 0 && (ndec < decimalsize)) sRetour += new string('0', decimalsize - ndec);
            if (bNeg) sRetour = "-" + sRetour;

            return sRetour;
        }

        public static string DeFormateChaine(string value)
        {
            string val = value;
            if (!string.IsNullOrEmpty(val))
            {
                val = val.Replace(" ", "");
                // The two replaces together turn every '.' and ',' into ',', e.g. "1 234.5"
                // becomes "1234,5"; a trailing ',' is then dropped, so "12," gives "12". The
                // TryParse calls on this result use the current culture.
                val = val.Replace(",", ".");
                val = val.Replace(".", ",");
                if (val[val.Length - 1] == ',')
                    val = val.Substring(0, val.Length - 1);
            }
            return val;
        }

        #endregion

        #region Methodes surchargées
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // Selects the whole text on a mouse click when SelectOnFocus is set.
            if (_selectOnFocus) Select(0, Text.ToString().Length);
        }
        bool _baseText = false;
        /// <summary>
        /// Shows the unformatted text while editing and selects all of it, so typing replaces the
        /// value.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            SuspendLayout();
            // While set, the Text getter returns the stored text unchanged instead of cleaning it.
            _baseText = true;
            base.Text = DeFormateChaine(base.Text);
            SelectionStart = 0;
            if (base.Text.Length > 0)
                SelectionLength = base.Text.Length;
            _baseText = false;
            ResumeLayout();
        }
        protected override void OnLostFocus(EventArgs e)
        {
            // Reads the cleaned text and writes it back through the setter so it is formatted and
            // capped again when focus leaves.
            Text = Text;
            base.OnLostFocus(e);
        }
        public override string Text
        {
            get
            {
                // Outside OnGotFocus this returns the text without thousand separators or a
                // trailing comma.
                if (_baseText)
                    return base.Text;
                return DeFormateChaine(base.Text);
            }
            set
            {
                // Invalid values are dropped without any error and the displayed text stays as it
                // was.
                if (IsValid(value, true))
                {
                    string r = DeFormateChaine(value);
                    decimal newval = GetValue(r);
                    // Capped values are rebuilt from the decimal with ToString in the current
                    // culture before formatting.
                    if(MaxValue>0 && newval>MaxValue)
                    {
                        newval = MaxValue;
                        r = newval.ToString();
                    }

                    // Integer types are formatted with no decimals; the Replace removes the comma
                    // of the "0," produced for an empty or zero value.
                    if (inputType == NumEditType.SmallInteger || inputType == NumEditType.Integer || inputType == NumEditType.LargeInteger)
                        r = FormateChaineMilliers(r, ' ', ',', 0).Replace(",", "");
                    else
                        r = FormateChaineMilliers(r, ' ', ',', _decimalSize);

                    // "0," only appears for a non-integer type with DecimalSize 0 and an empty or
                    // zero value.
                    if (r == "0,")
                        r = "0";
                    if (EmptyWhenZero && newval == 0)
                        r = "";

                    base.Text = r;
                }
            }
        }
        /// <summary>
        /// Returns 0 when parsing fails; the float, double and integer results are converted to
        /// decimal for the MaxValue comparison.
        /// </summary>
        private decimal GetValue(string val)
        {
            decimal numvalue = 0;
            val = DeFormateChaine(val);
            switch (inputType)
            {
                case NumEditType.Currency:
                case NumEditType.Decimal:
                    decimal.TryParse(val, out numvalue);
                    break;
                case NumEditType.Single:
                    float f;
                    if (float.TryParse(val, out f))
                        numvalue = (decimal)f;
                    break;
                case NumEditType.Double:
                    double d;
                    if (double.TryParse(val, out d))
                        numvalue = (decimal)d;
                    break;
                case NumEditType.SmallInteger:
                    short s;
                    if (short.TryParse(val, out s))
                        numvalue = (decimal)s;
                    break;
                case NumEditType.Integer:
                    int i;
                    if (int.TryParse(val, out i))
                        numvalue = (decimal)i;
                    break;
                case NumEditType.LargeInteger:
                    long l;
                    if (long.TryParse(val, out l))
                        numvalue = (decimal)l;
                    break;
            }
            return numvalue;
        }
        /// <summary>
        /// Controle d'une chaine pour tester sa validité selon le type défini
        /// </summary>
        private bool IsValid(string val, bool user)
        {
            // The minus test runs on the raw text, before cleaning.
            if (!string.IsNullOrEmpty(val) && val.IndexOf("-") >= 0 && !_allowNegativeValue)
            {
                return false;
            }
            val = DeFormateChaine(val);

            bool isvalid = true;
            // Empty text counts as valid; OnTextChanged then puts "0" back unless EmptyWhenZero is
            // set.
            if (string.IsNullOrEmpty(val))
                return isvalid;
            try
            {
                // Each case accepts the text only if the matching TryParse succeeds under the
                // current culture, so the integer types also reject values outside short, int or
                // long range.
                switch (inputType)
                {
                    case NumEditType.Currency:
                        decimal curr;
                        isvalid = decimal.TryParse(val, out curr);
                        if (isvalid)
                        {
                            int idx = val.IndexOf(".");
                            if (idx != -1)
                                isvalid = val.Substring(idx).Length <= 3;
                        }
                        break;
                    case NumEditType.Single:
                        float f;
                        isvalid = float.TryParse(val, out f);
                        break;
                    case NumEditType.Double:
                        double d;
                        isvalid = double.TryParse(val, out d);
                        break;
                    case NumEditType.Decimal:
                        decimal de;
                        isvalid = decimal.TryParse(val, out de);
                        break;
                    case NumEditType.SmallInteger:
                        short s;
                        isvalid = short.TryParse(val, out s);
                        break;
                    case NumEditType.Integer:
                        int i;
                        isvalid = int.TryParse(val, out i);
                        break;
                    case NumEditType.LargeInteger:
                        long l;
                        isvalid = long.TryParse(val, out l);
                        break;
                    default: isvalid = false;
                        break;
                }
            }
            catch
            {
                isvalid = false;
            }
            return isvalid;
        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Paste keys are checked against the text that would result from replacing the
            // selection with the clipboard text.
            if (keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert))
            {
                IDataObject iData = Clipboard.GetDataObject();

                string res = base.Text.Substring(0, SelectionStart) + (string)iData.GetData(DataFormats.Text) +
                    base.Text.Substring(SelectionStart + SelectionLength);
                // Returning true swallows the key, so the paste never reaches the base. Only
                // IsValid is applied here, not the decimal count or MaxValue checks done in
                // OnKeyPress.
                if (!IsValid(res, true))
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;

            // Control characters such as backspace skip every check below.
            if (!char.IsControl(c))
            {
                if (c.ToString() == " ")
                {
                    e.Handled = true;
                    return;
                }
                // Typing a '.' is turned into a ',' before the checks below.
                if (e.KeyChar == '.')
                {
                    // passage systématique de la virgule comme décimale pour l'affichage et le formatage
                    e.KeyChar = ',';
                    c = e.KeyChar;
                }
                // A '-' is applied to the whole value, wherever the caret is, if no minus is
                // present yet and negatives are allowed; the text after the sign is then selected.
                if (e.KeyChar == '-' && base.Text.IndexOf("-") < 0)
                {
                    string val = "-" + base.Text;
                    if (IsValid(val, true))
                    {
                        Text = val;
                        SelectionStart = 1;
                        SelectionLength = base.Text.Length - 1;
                        e.Handled = true;
                    }
                }


                // The text as it would be after this key, built from the current selection.
                string newval = base.Text.Substring(0, SelectionStart) + c + base.Text.Substring(SelectionStart + SelectionLength);
                if (!IsValid(newval, true))
                    e.Handled = true;

                // A comma is refused when no decimals are allowed.
                if (c == ',' && DecimalSize == 0)
                    e.Handled = true;
                // Counts digits after the comma, e.g. with DecimalSize 2, typing '5' after "12,34"
                // gives 3 decimals and is refused.
                int idec = newval.IndexOf(',');
                if (idec >= 0)
                {
                    int dec = newval.Length - idec - 1;
                    if (dec > DecimalSize)
                        e.Handled = true;
                }
                // If TryParse fails, val1 stays 0, so the MaxValue check does not refuse the key.
                decimal val1 = 0;
                decimal.TryParse(newval, out val1);
                if (MaxValue > 0 && val1 > MaxValue)
                    e.Handled = true;
            }

            // The base handler still runs, but Handled set above keeps the character out of the
            // box.
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // An emptied box is refilled through the Text setter, e.g. "0,00" with 2 decimals, and
            // selected so the next key replaces it; with EmptyWhenZero it may stay empty.
            if (!EmptyWhenZero && string.IsNullOrEmpty(base.Text))
            {
                Text = "0";
                SelectAll();
            }
        }

        #endregion

    }
}
