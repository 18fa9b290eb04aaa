/*
 * Provides three independent static string helpers with no shared state. One checks with a regular
 * expression that text is a plain integer or decimal. One shortens text with "..." until its
 * width, measured with GDI+, falls below a limit, measuring again after each removed character.
 * One replaces accented Latin letters, character by character, with unaccented ASCII letters.
 */
using System;

namespace Ralbenex.Common.Text
{
    /// <summary>
    /// String-related methods.
    /// </summary>
    public static class StringUtil
    {

        /// <summary>
        /// Chooses where EllipsisTextToFitWidth removes characters: from the head, from the tail,
        /// or from around the centre, with "..." put in their place.
        /// </summary>
        public enum EllipsisPosition { 
            Start = 0, 
            End = 1, 
            Middle = 2 
        };

        /// <summary>
        ///  Test if the given string is a valid integer or decimal.
        /// </summary>
        /// <param name="inputString"></param>
        /// <returns>
        /// True, if valid number. False otherwise.
        /// </returns>
        public static bool IsNumeric(string inputString)
        {
            // Accepts an optional sign, then digits with at most one dot or comma between them;
            // the lookahead needs a digit first or right after the separator. "12", "-3.5", ",5"
            // and "7." match, while "", "+" and "." do not.
            System.Text.RegularExpressions.Regex isNumber = new System.Text.RegularExpressions.Regex(@"^[-+]?(?=[.,]?\d)\d*[.,]?\d*$");
            // A null input makes IsMatch throw ArgumentNullException instead of returning false.
            return isNumber.IsMatch(inputString);
        }

        /// <summary>
        /// Insert ellipsis to a text to fit the given width.
        /// </summary>
        /// <param name="text">Text to adapt.</param>
        /// <param name="maxWidth">Target width.</param>
        /// <param name="gc">Graphic context to measure the text.</param>
        /// <param name="font">Font to use for the measurement.</param>
        /// <returns>Adapted text.</returns>
        public static string EllipsisTextToFitWidth(string text, int maxWidth, System.Drawing.Graphics gc, System.Drawing.Font font, EllipsisPosition position, bool fillWithSpace)
        {
            System.Drawing.SizeF actualWidth;
            string sbefore = "";
            string safter = "";
            // Half the length rounded down, e.g. 5 for an 11-character text; only Middle uses it.
            // A null text throws here, outside the try.
            int midPoint = Convert.ToInt32(Math.Floor(((double)text.Length) / 2.0));
            // Characters cut so far (Start, End) or cut on each side of midPoint (Middle); starts
            // at 1 because the full text was measured already.
            int count = 1;
            string adaptedText = text;

            try
            {

                // Measured without the default typographic padding; text already narrower than
                // maxWidth skips every loop and comes back unchanged.
                actualWidth = gc.MeasureString(text, font, new System.Drawing.PointF(0f, 0f), System.Drawing.StringFormat.GenericTypographic);

                switch (position)
                {
                    case EllipsisPosition.Start:
                        safter = text;
                        // The test is >=, so text exactly maxWidth wide is still shortened; once
                        // count reaches the length the last candidate, "..." plus the final
                        // character, is kept even if still too wide.
                        while (actualWidth.Width >= maxWidth)
                        {
                            if (text.Length <= count)
                            {
                                break;
                            }
                            else
                            {
                                safter = text.Substring(count, text.Length - count);
                                adaptedText = "..." + safter;
                                actualWidth = gc.MeasureString(adaptedText, font, new System.Drawing.PointF(0f, 0f), System.Drawing.StringFormat.GenericTypographic);
                                ++count;
                            }
                        }
                        break;

                    case EllipsisPosition.Middle:
                        while (actualWidth.Width >= maxWidth)
                        {
                            if (midPoint <= count)
                            {
                                break;
                            }
                            else
                            {
                                // Cuts 2*count characters centred on midPoint: "abcdefghijk" with
                                // midPoint 5 and count 1 gives "abcd...ghijk". Texts under four
                                // characters break out at once and stay unchanged.
                                sbefore = text.Substring(0, midPoint - count);
                                safter = text.Substring(midPoint + count);
                                adaptedText = sbefore + "..." + safter;
                                actualWidth = gc.MeasureString(adaptedText, font, new System.Drawing.PointF(0f, 0f), System.Drawing.StringFormat.GenericTypographic);
                                ++count;
                            }
                        }
                        break;

                    case EllipsisPosition.End:
                        sbefore = text;
                        // The length check keeps at least one character before the "...", even if
                        // the result still does not fit.
                        while (actualWidth.Width >= maxWidth && text.Length > count)
                        {
                            sbefore = text.Substring(0, text.Length - count);
                            adaptedText = sbefore + "...";
                            actualWidth = gc.MeasureString(adaptedText, font, new System.Drawing.PointF(0f, 0f), System.Drawing.StringFormat.GenericTypographic);
                            ++count;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (System.ArgumentException)
            {
                // MeasureString raises ArgumentException for instance on a null font; the original
                // text is then returned.
                adaptedText = text;
            }
             return adaptedText;
        } // EllipsisTextToFitWidth

        //Traitement des accents
        public static string RemoveAccents(string inputString)
        {
            // Replaces characters in a copy by code, e.g. 233 lies in 232..235 and becomes 'e',
            // 199 becomes 'C'; codes no branch covers, ASCII included, are kept, so the length
            // never changes.
            char[] caracteres = inputString.ToCharArray();
            int c;


            for (int count = 0; count < inputString.Length; count++)
            {
                c = (int)caracteres[count];
                if (c >= 192 && c <= 198)
                {
                    caracteres[count] = 'A';
                }
                else if (c >= 200 && c <= 203)
                {
                    caracteres[count] = 'E';
                }
                else if ((c >= 204) && (c <= 207))
                {
                    caracteres[count] = 'I';
                }
                else if ((c >= 210) && (c <= 216) && (c != 215))
                {
                    caracteres[count] = 'O';
                }
                else if ((c >= 217) && (c <= 220))
                {
                    caracteres[count] = 'U';
                }
                else if (c == 199)
                {
                    caracteres[count] = 'C';
                }
                else if (c == 208)
                {
                    caracteres[count] = 'D';
                }
                else if (c == 209)
                {
                    caracteres[count] = 'N';
                }
                else if (c == 221)
                {
                    caracteres[count] = 'Y';
                }
                else if ((c >= 224) && (c <= 230) )
                    {
                        caracteres[count] = 'a';
                    }
                else if ((c >= 232) && (c <= 235))
                {
                    caracteres[count] = 'e';
                }
                else if ((c >= 236) && (c <= 239))
                    {
                        caracteres[count] = 'i';
                    }
                else if ((c >= 242) && (c <= 248))
                {
                    caracteres[count] = 'o';
                }
                else if ((c >= 249) && (c <= 252))
                    {
                        caracteres[count] = 'u';
                    }
                else if (c == 231)
                {
                    caracteres[count] = 'c';
                }
                else if (c == 240)
                {
                    caracteres[count] = 'd';
                }
                else if (c == 241)
                {
                    caracteres[count] = 'n';
                }
                else if ((c == 253) || (c == 255))
                {
                    caracteres[count] = 'y';
                }
                else if (c == 176) // ° -> signe degré
                {
                    caracteres[count] = ' ';
                }
            }  
            return new string(caracteres);
        }


    } // StringUtil
}
