using System;
using System.Collections.Generic;
using System.Text;

namespace ZalsaRen.Common.Adresse
{
    public class ControleAdresse
    {

        /// <summary>
        /// Raw input lines, kept so ExtractNomVoieOriginal can copy accents and punctuation from
        /// them.
        /// </summary>
        private readonly string _ligne1Argument;
        private readonly string _ligne2Argument;
        private readonly string _ligne3Argument;
        private readonly string _ligne4Argument;
        private readonly string _Ligne3;
        private readonly string _Ligne5;
        private readonly BeanControleLigne bcLigne = new BeanControleLigne();
        private string _Ligne2;
        private string _Ligne4;
        private string _Extension;
        private string _NomVoie;
        private string _NumVoie;
        private string _TypeVoie;

        #region constructeur

        public ControleAdresse(string ligne1, string ligne2, string ligne3, string ligne4)
        {
            BeanControleLigne.ResetVoie();

            _ligne1Argument = ligne1;
            _ligne2Argument = ligne2;
            _ligne3Argument = ligne3;
            _ligne4Argument = ligne4;
            bcLigne.setL2(ligne1);
            bcLigne.setL3(ligne2);
            bcLigne.setL4(ligne3);
            bcLigne.setL5(ligne4);
            bcLigne.traitement();
            // Null lines become empty strings, so the string operations below never see null.
            _Ligne2 = bcLigne.getL2() ?? "";
            _Ligne3 = bcLigne.getL3() ?? "";
            _Ligne4 = bcLigne.getL4() ?? "";
            _Ligne5 = bcLigne.getL5() ?? "";

            // Removes the space after an apostrophe: "L' EGLISE" becomes "L'EGLISE".
            _Ligne2 = _Ligne2.Replace("' ", "'");
            _Ligne3 = _Ligne3.Replace("' ", "'");
            _Ligne4 = _Ligne4.Replace("' ", "'");
            _Ligne5 = _Ligne5.Replace("' ", "'");

            if (!BeanControleLigne.IsVoieFound && !string.IsNullOrEmpty(_Ligne4))
            {
                if (!string.IsNullOrEmpty(_Ligne2)) _Ligne2 += " ";
                _Ligne2 += _Ligne4;
                _Ligne4 = string.Empty;
            }

            if (BeanControleLigne.IsVoieFound) FormatterLigne4();
        }

        #endregion

        #region méthodes Get

        public virtual string Get_Extension()
        {
            return _Extension;
        }
        /// <summary>
        /// Returns the one-letter code, because the out arguments are passed in swapped order and
        /// the local longValue receives the short form: "bis" and "B" both yield "B". A token
        /// unknown to DataExtensions throws ComplexeNumVoieException, which makes FormatterLigne4
        /// abandon the split.
        /// </summary>
        private static string ExtractExtension(string chaine)
        {
            if (string.IsNullOrEmpty(chaine) || string.IsNullOrEmpty(chaine.Trim())) return string.Empty;

            chaine = chaine.Trim();
            string shortValue, longValue;
            bool contains = DataExtensions.Contains(chaine, out longValue, out shortValue);
            if (contains) return longValue;
            throw new ComplexeNumVoieException();
        }
        /// <summary>
        /// "12B" gives "12" and "B" by counting leading digits, "12 BIS" gives "12" and "B", and a
        /// bare "B" gives an empty number and "B". Three or more tokens, or two with a non-numeric
        /// first, throw ComplexeNumVoieException. Blank input leaves both outputs empty.
        /// </summary>
        private void SplitNumeroEtExtension(string numeroEtextension, out string numero, out string extension)
        {
            numero = string.Empty;
            extension = string.Empty;
            if (numeroEtextension.Trim(separators) == string.Empty) return;
            List<string> liste = SplitMots(numeroEtextension);
            if (liste.Count == 0) return;
            if (liste.Count == 1)
            {
                if (IsNumeric(liste[0])) numero = liste[0];
                else
                {
                    int nbNum = 0;
                    foreach (var item in liste[0])
                    {
                        if (IsNumeric((item).ToString())) nbNum++;
                        else break;
                    }
                    if (nbNum == 0) extension = ExtractExtension(liste[0]);
                    else
                    {
                        numero = liste[0].Substring(0, nbNum);
                        // A run of digits too long for int, such as 99999999999, fails IsNumeric
                        // yet counts every digit, so no extension is looked up.
                        if (nbNum <= liste[0].Length - 1) extension = ExtractExtension(liste[0].Substring(nbNum));
                    }
                }
            }
            else if (liste.Count == 2)
            {
                if (!IsNumeric(liste[0])) throw new ComplexeNumVoieException();
                extension = ExtractExtension(liste[1]);
                numero = liste[0];
            }
            else throw new ComplexeNumVoieException();
        }
        private static string ExtractTypeVoie(string typeVoieAbrege)
        {
            if (string.IsNullOrEmpty(typeVoieAbrege) || string.IsNullOrEmpty(typeVoieAbrege.Trim())) return string.Empty;
            return typeVoieAbrege;
        }
        /// <summary>
        /// Capitalises the first letter before restoring characters, so a restored first character
        /// is written in lower case.
        /// </summary>
        private string ExtractNomVoie(string nomVoie)
        {
            if (string.IsNullOrEmpty(nomVoie) || string.IsNullOrEmpty(nomVoie.Trim())) return string.Empty;
            nomVoie = jLang.SetFirstLetterToUpper(nomVoie);
            TryToAddPonctuationEtAccents(ref nomVoie);

            return nomVoie;
        }
        /// <summary>
        /// Works on a copy and writes back only if every difference could be fixed. Each character
        /// that differs case-insensitively from the raw text must be a space, or the
        /// accent-stripped form of the raw character. It is then replaced by the raw character in
        /// lower case. For example, "Saint Etienne" against raw "SAINT-ÉTIENNE" gets '-' for the
        /// space and, if EnleverAccents maps É to E, 'é' for the E. Any other mismatch leaves the
        /// name as it was.
        /// </summary>
        private void TryToAddPonctuationEtAccents(ref string nomVoie)
        {
            bool ReplSucceded = true;
            string nv = nomVoie;
            if (string.IsNullOrEmpty(nv) || string.IsNullOrEmpty(nv.Trim())) return;
            string nvOrig = ExtractNomVoieOriginal(nv);
            if (string.IsNullOrEmpty(nvOrig) || string.IsNullOrEmpty(nvOrig.Trim())) return;
            for (int i = 0; i < nvOrig.Length; i++)
            {
                string origVal = nvOrig[i].ToString();
                string pVal = nv[i].ToString();
                if (!string.Equals(origVal, pVal, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (pVal == " " || string.Equals(Ligne.EnleverAccents(origVal), pVal, StringComparison.InvariantCultureIgnoreCase))
                        ReplSucceded = RemplacerChar(ref nv, i, pVal, origVal.ToLower());
                    else ReplSucceded = false;
                }
                if (!ReplSucceded) break;
            }
            if (ReplSucceded) nomVoie = nv;
        }
        /// <summary>
        /// Joins the four raw lines with newlines and finds the name case-insensitively in an
        /// accent-stripped copy. It returns the raw text at the same position and length, or empty
        /// when the name is not found.
        /// </summary>
        private string ExtractNomVoieOriginal(string nomVoie)
        {
            if (string.IsNullOrEmpty(nomVoie) || string.IsNullOrEmpty(nomVoie.Trim())) return string.Empty;
            StringBuilder sb = new StringBuilder();
            sb = sb.Append(_ligne1Argument).Append(Environment.NewLine);
            sb = sb.Append(_ligne2Argument).Append(Environment.NewLine);
            sb = sb.Append(_ligne3Argument).Append(Environment.NewLine);
            sb = sb.Append(_ligne4Argument);
            string s = sb.ToString();
            string s2 = Ligne.EnleverAccents(s);
            int pos = s2.IndexOf(nomVoie, StringComparison.InvariantCultureIgnoreCase);
            int lngth = nomVoie.Length;
            if (pos >= 0 && pos <= s.Length - 1 && pos + lngth - 1 <= s.Length - 1)
                return s.Substring(pos, lngth);
            return string.Empty;
        }
        /// <summary>
        /// Returns true when the character already equals the replacement and false when it is not
        /// the expected one; otherwise it rebuilds the string with that single character swapped.
        /// </summary>
        private static bool RemplacerChar(ref string chaine, int position, string charToReplace, string replaced)
        {
            if (position < 0) return false;
            if (chaine[position].ToString() == replaced) return true;
            if (chaine[position].ToString() != charToReplace) return false;
            if (position == 0) chaine = replaced + chaine.Substring(1);
            else if (position == chaine.Length - 1) chaine = chaine.Substring(0, position) + replaced;
            else chaine = chaine.Substring(0, position) + replaced + chaine.Substring(position + 1);

            return true;
        }
        public virtual string Get_Ligne2()
        {
            string strLigne3_5 = (_Ligne3 + " " + _Ligne5).Trim();
            if (string.IsNullOrEmpty(_Ligne2) && !string.IsNullOrEmpty(strLigne3_5))
                return strLigne3_5;
            return jLang.SetFirstLetterToUpper(_Ligne2);
        }
        public virtual string Get_Ligne3_5()
        {
            string strLigne3_5 = (_Ligne3 + " " + _Ligne5).Trim();
            if (string.IsNullOrEmpty(_Ligne2) && !string.IsNullOrEmpty(strLigne3_5))
                return string.Empty;
            return jLang.SetFirstLetterToUpper(strLigne3_5);
        }
        private void FormatterLigne4()
        {
            try
            {
                string strExtVoie = string.Empty;
                if (BeanControleLigne.NumeroExtensionVoie != null)
                    strExtVoie = BeanControleLigne.NumeroExtensionVoie.getChaine();

                SplitNumeroEtExtension(strExtVoie, out _NumVoie, out _Extension);
                _TypeVoie = ExtractTypeVoie(BeanControleLigne.TypeVoie.getChaineAb());

                if (BeanControleLigne.NomVoie == null) _NomVoie = "";
                else _NomVoie = ExtractNomVoie(BeanControleLigne.NomVoie.getChaine());
            }
            catch (ComplexeNumVoieException)
            {
                if (_Ligne2 != string.Empty)
                    _Ligne2 += " ";

                _Ligne2 += _Ligne4;

                _Ligne4 = string.Empty;

                _NumVoie = string.Empty;
                _Extension = string.Empty;
                _TypeVoie = string.Empty;
                _NomVoie = string.Empty;
            }
        }
        public virtual string Get_NomVoie()
        {
            return _NomVoie;
        }
        /// <summary>
        /// Splits on space, comma and semicolon and drops empty tokens, so "12, bis" gives "12" and
        /// "bis".
        /// </summary>
        private static List<string> SplitMots(string adresse)
        {
            if (string.IsNullOrEmpty(adresse) || string.IsNullOrEmpty(adresse.Trim())) return new List<string>();

            List<string> tout = new List<string>(adresse.Split(separators));
            List<string> tokensNonVides = new List<string>();
            foreach (string word in tout)
            {
                if (!string.IsNullOrEmpty(word) && !string.IsNullOrEmpty(word.Trim()))
                    tokensNonVides.Add(word.Trim());
            }
            return tokensNonVides;
        }
        public virtual string Get_NumVoie()
        {
            return _NumVoie;
        }
        public virtual string Get_TypeVoie()
        {
            return _TypeVoie;
        }
        public virtual string Get_Voie()
        {
            return _Ligne4;
        }
        /// <summary>
        /// Uses int.TryParse's default rules, so a leading sign or surrounding whitespace still
        /// counts as numeric.
        /// </summary>
        public virtual bool IsNumeric(string str)
        {
            int x;
            return int.TryParse(str, out x);
        }

        #endregion

        private static readonly char[] separators = { ' ', ',', ';' };
    }

    #region Exception complexe num voie

    /// <summary>
    /// Marks a number and extension that cannot be split; it is thrown and caught only inside
    /// ControleAdresse.
    /// </summary>
    class ComplexeNumVoieException : Exception
    {
        public ComplexeNumVoieException() { }
    }

    #endregion Exception complexe num voie  
}
