using System;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Business
{
    ///<summary>Cette classe représente une quote-part d'un propriétaire.</summary>
    public class QuotePart
    {
        private string _qp = "0";

        public QuotePart(string qp)
        {
            _qp = qp;                
        }

        ///<remarks>
        ///Permet de connaitre la chaine de caractères à inscrire dans la base de donnée
        ///</remarks>
        public override string ToString()
        {
            return _qp;
        }

        ///<summary>Retourne la valeur de la quote-part.</summary>
        ///<value>La chaine qui sera écrite en base de donnée.</value>
        public string Value
        {
            set { _qp = value; }
            get { return _qp; }
        }

        ///<summary>
        ///Chaîne de caractère décrivant la quote-part.
        ///</summary>
        public string Text
        {
            get {
                if (string.IsNullOrEmpty(_qp) || _qp == "0") return "";
                else if (_qp == "1") return "de la totalité";
                else if (_qp == "1/2") return "de la moitié";
                else if (_qp == "1/3") return "du tiers";
                else if (_qp == "2/3") return "des deux tiers";
                else if (_qp == "1/4") return "du quart";
                else if (_qp == "3/4") return "des trois quarts";
                else return "de " + _qp + "èmes";
            }
        }
        ///<summary>
        ///Transforme une chaîne de caractère <see cref="QuotePart.Value"/> au format decimal (ex 1/2 = 0,5).
        ///</summary>
        public decimal ToDecimal()
        {
            if (string.IsNullOrEmpty(_qp)) return 0;

            // A value without a slash is read as a whole number, e.g. "1/4" gives 0.25 and "1"
            // gives 1.
            string[] values = _qp.Split('/');
            if (values.Length == 2)
                return values[0].ToDecimal() / values[1].ToDecimal();
            else
                return _qp.ToDecimal();
        }
        ///<summary>
        ///Retourne la valeur du numérateur, par exemple 1 pour 1/4.
        ///</summary>
        public int Numerateur
        {
            get
            {
                if (string.IsNullOrEmpty(_qp)) return 0;

                string[] values = _qp.Split('/');
                if (values.Length == 2)
                    return values[0].ToInteger();
                else
                    return _qp.ToInteger();
            }
        }
        ///<summary>
        ///Retourne la valeur du dénominateur, par exemple 4 pour 1/4.
        ///</summary>
        public int Denominateur
        {
            get
            {
                if (string.IsNullOrEmpty(_qp)) return 1;

                string[] values = _qp.Split('/');
                if (values.Length == 2)
                    return values[1].ToInteger();
                // Whole shares have an implicit denominator of 1 so Add can treat them as
                // fractions.
                return 1;
            }
        }
        ///<summary>
        ///Ajoute une quote-part à l'instance courante.
        /// </summary>
        public void Add(QuotePart qp)
        {
            // An empty share adds nothing, so the current share is left as it is.
            if (string.IsNullOrEmpty(qp._qp))
                return;
            else
            {
                string val = qp._qp;
                int num = 0;
                int denum = 1;
                // num is still 0 here, so these steps only load the current share, e.g. "1/2"
                // gives num 1 and denum 2.
                int num1 = num * (Denominateur);
                int denum1 = denum * (Denominateur);
                int num2 = Numerateur * (denum);

                num = num1 + num2;
                denum = denum1;

                // Cross-multiplies to a common denominator, e.g. 1/2 + 1/3 gives num 1*3 + 1*2 = 5
                // and denum 2*3 = 6.
                int num3 = num * (qp.Denominateur);
                int denum3 = denum * (qp.Denominateur);
                int num4 = qp.Numerateur * (denum);

                num = num3 + num4;
                denum = denum3;
                if (num > 0)
                {
                    int tmin = 1;

                    // Searches downward for the greatest common divisor, e.g. 1/2 + 1/2 gives 4/4,
                    // reduced by 4 to 1/1.
                    int max = Math.Min(num, denum);
                    tmin = max;
                    for (; tmin >= 1; tmin--)
                    {
                        if ((denum % tmin == 0) && (num % tmin == 0))
                        {
                            break;
                        }
                    }
                    if (tmin == 0) tmin = 1;
                    num = num / tmin;
                    denum = denum / tmin;
                }
                
                if (num > 0)
                {
                    // A whole result is stored without a denominator, so 4/4 is written as "1" and
                    // matches the "de la totalité" wording.
                    if (num % denum == 0)
                        val = num.ToString();
                    else
                        val = num.ToString() + "/" + denum.ToString();
                }
                else if (denum == 1)
                    val = "0";
                else
                    val = "";

                _qp = val; 
            }             
        }
    }
}
