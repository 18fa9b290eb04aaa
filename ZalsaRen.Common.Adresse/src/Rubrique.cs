using System.Collections.Generic;
using System.Linq;

namespace ZalsaRen.Common.Adresse
{
    /// <summary>
    /// A part of an address line: consecutive words that go together (a keyword and what follows
    /// it, a street number with its street, or plain words). getLigne gives the line the part
    /// belongs on (2 to 5, or 9 for a place name, which goes on line 3); getType gives its kind:
    /// 0 plain words, 1 led by a keyword, 2 led by a number, 3 led by a place keyword.
    /// </summary>
    public class Rubrique
    {
        public const int TypeTexte = 0;
        public const int TypeMotCle = 1;
        public const int TypeNumero = 2;
        public const int TypeLieu = 3;

        private readonly List<Mot> mots = new List<Mot>();
        private int ligne;
        private int type;

        public Rubrique(int ligne, int type)
        {
            this.ligne = ligne;
            this.type = type;
        }

        public virtual int getLigne()
        {
            return ligne;
        }

        public virtual void setLigne(int pligne)
        {
            ligne = pligne;
        }

        public virtual int getType()
        {
            return type;
        }

        public virtual List<Mot> getMots()
        {
            return mots;
        }

        public virtual void ajouteMot(Mot mot)
        {
            mots.Add(mot);
        }

        /// <summary>
        /// True when the part holds a street type (a keyword of line 4).
        /// </summary>
        public virtual bool EstVoie()
        {
            return mots.Any(m => m.getType() == Mot.TypeMot.MotCle && m.getLigne() == 4);
        }

        /// <summary>
        /// True when the part holds only a number and its extension (BIS, TER...).
        /// </summary>
        public virtual bool EstNumeroSeul()
        {
            return type == TypeNumero && mots.All(m => Ligne.EstNumero(m) || m.getType() == Mot.TypeMot.Extension || Ligne.EstMarqueNumero(m));
        }

        /// <summary>
        /// The words as read, multi-word keywords ("CITE#HLM") given back with spaces.
        /// </summary>
        public virtual string getChaine()
        {
            // NUMERO before a number is not written: "NUMERO 7 RUE X" gives "7 RUE X".
            bool avecNumero = mots.Any(Ligne.EstNumero);
            return string.Join(" ", mots.Where(m => !(avecNumero && Ligne.EstMarqueNumero(m)))
                                        .Select(m => m.getChaine().Replace('#', ' ').TrimStart('_')));
        }

        public override string ToString()
        {
            return getChaine();
        }
    }
}
