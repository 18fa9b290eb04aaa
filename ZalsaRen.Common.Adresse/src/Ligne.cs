using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace ZalsaRen.Common.Adresse
{
    /// <summary>
    /// One address line (numbered 2 to 5 as in the postal standard: 2 recipient complement, 3
    /// building, 4 street, 5 place name or post office box). The text is normalised (upper case, no
    /// accents, no punctuation, standard spellings from DataNormalise), cut into words (Mot) and
    /// then into parts (Rubrique) that BeanControleLigne moves to the line they belong on.
    /// </summary>
    public class Ligne
    {
        /// <summary>Longest line the postal standard allows.</summary>
        public const int LongueurMax = 38;

        private readonly int num;
        private readonly string ligne;
        private readonly List<Rubrique> lr = new List<Rubrique>();
        private string msg;

        public Ligne(string chaine, int num)
        {
            this.num = num;
            ligne = chaine == null ? null : Normaliser(chaine);
        }

        #region Normalisation

        /// <summary>
        /// Upper case without accents; punctuation other than the apostrophe becomes a space, an
        /// apostrophe is followed by a space ("L'EGLISE" gives the words "L'" and "EGLISE"), and
        /// the spellings of DataNormalise are replaced by their standard form.
        /// </summary>
        private static string Normaliser(string chaine)
        {
            string s = EnleverAccents(chaine.Replace('\u2019', '\'')).ToUpperInvariant().Replace("'", "' ");
            s = " " + ReduireEspaces(s) + " ";
            foreach (string[] paire in DataNormalise.Tab)
                s = s.Replace(paire[0], paire[1]);
            return ReduireEspaces(s);
        }

        /// <summary>
        /// Removes the accents and turns punctuation other than the apostrophe into spaces, one
        /// character for one, so each character keeps its position: "Saint-Étienne" gives "Saint
        /// Etienne".
        /// </summary>
        public static string EnleverAccents(string chaine)
        {
            if (string.IsNullOrEmpty(chaine))
                return chaine;
            var sb = new StringBuilder(chaine.Length);
            foreach (char c in chaine)
            {
                if (c == '\'' || char.IsLetterOrDigit(c) && c < 128 || char.IsWhiteSpace(c))
                    sb.Append(c);
                else if (c == 'Œ' || c == 'Æ')
                    sb.Append(c == 'Œ' ? 'O' : 'A');
                else if (c == 'œ' || c == 'æ')
                    sb.Append(c == 'œ' ? 'o' : 'a');
                else if (char.IsLetter(c))
                {
                    string d = c.ToString().Normalize(NormalizationForm.FormD);
                    sb.Append(d.Length > 0 && d[0] < 128 && char.IsLetter(d[0]) ? d[0] : c);
                }
                else
                    sb.Append(' ');
            }
            return sb.ToString();
        }

        /// <summary>Collapses runs of spaces and trims.</summary>
        public static string ReduireEspaces(string chaine)
        {
            return string.Join(" ", (chaine ?? string.Empty).Split(new[] { ' ', '\t', '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>A word made of digits only.</summary>
        public static bool EstNumero(Mot mot)
        {
            string s = mot.getChaine();
            return !string.IsNullOrEmpty(s) && s.All(c => c >= '0' && c <= '9');
        }

        /// <summary>NO, NUM, NUMERO: the word that announces a number.</summary>
        public static bool EstMarqueNumero(Mot mot)
        {
            return mot.getType() == Mot.TypeMot.MotCle && mot.getChaineAb() == "NUME";
        }

        #endregion

        #region Accesseurs

        /// <summary>The line as written out: its parts, in order; null when it holds none.</summary>
        public virtual string getL()
        {
            if (lr.Count == 0)
                return null;
            return string.Join(" ", lr.Select(r => r.getChaine()).Where(s => s.Length > 0));
        }

        public virtual string getMsg()
        {
            return msg;
        }

        /// <summary>The normalised text of the line as read; null when the line was null.</summary>
        public virtual string getLigne()
        {
            return ligne;
        }

        /// <summary>The parts of the line (the list itself, not a copy).</summary>
        public virtual List<Rubrique> getLr()
        {
            return lr;
        }

        public virtual void ClearLr()
        {
            lr.Clear();
        }

        public virtual bool vide()
        {
            return lr.Count == 0;
        }

        public virtual void supprimeRubrique(int index)
        {
            lr.RemoveAt(index);
        }

        /// <summary>Adds a part at the end of the line (fin) or at its start.</summary>
        public virtual void ajouteRubrique(Rubrique rb, bool fin)
        {
            if (fin)
                lr.Add(rb);
            else
                lr.Insert(0, rb);
        }

        public virtual void ajouteRubrique(List<Rubrique> v, bool fin)
        {
            if (fin)
                lr.AddRange(v);
            else
                lr.InsertRange(0, v);
        }

        #endregion

        #region Découpage

        /// <summary>
        /// Cuts the line into parts. A keyword opens a part and takes the words after it ("APPT 12",
        /// "RESIDENCE LES LILAS"); a number opens a part that a following street type joins ("12
        /// BIS RUE DE LA PAIX"); other words stay with the part before them, or form a plain part.
        /// </summary>
        public virtual void controleRubrique()
        {
            lr.Clear();
            if (string.IsNullOrEmpty(ligne))
                return;
            string[] chaines = ligne.Split(' ');
            Rubrique courante = null;
            for (int i = 0; i < chaines.Length; i++)
            {
                Mot mot = new Mot(chaines[i], num);
                // Some keywords (_BAT, _ROUTE...) count only when other words follow them.
                if (mot.getType() != Mot.TypeMot.MotCle && i < chaines.Length - 1)
                {
                    Mot motCle = new Mot("_" + chaines[i], num);
                    if (motCle.getType() == Mot.TypeMot.MotCle)
                        mot = motCle;
                }

                if (EstMarqueNumero(mot))
                {
                    courante = new Rubrique(num, Rubrique.TypeNumero);
                    courante.ajouteMot(mot);
                    lr.Add(courante);
                }
                else if (mot.getType() == Mot.TypeMot.MotCle)
                {
                    int categorie = mot.getLigne();
                    if (categorie == 4 && courante != null && courante.getType() == Rubrique.TypeNumero && !courante.EstVoie())
                    {
                        courante.ajouteMot(mot);
                        courante.setLigne(4);
                    }
                    else if (categorie == 4 && courante != null && courante.EstVoie())
                    {
                        // A street type word after the street type is part of the name ("RUE DU MOULIN").
                        courante.ajouteMot(mot);
                    }
                    else
                    {
                        // A street type that opens a part and that the keyword table puts on the dwelling
                        // or building line ("ESCALIER 2", "BATIMENT B") goes there; Mot reads the street
                        // types first, except on line 3. Place words (HAMEAU, CLOS...) stay streets.
                        Mot motCle = categorie == 4 ? new Mot(chaines[i], 3) : null;
                        if (motCle != null && motCle.getType() != Mot.TypeMot.MotCle && i < chaines.Length - 1)
                            motCle = new Mot("_" + chaines[i], 3);
                        if (motCle != null && motCle.getType() == Mot.TypeMot.MotCle && motCle.getLigne() < 4)
                            categorie = (mot = motCle).getLigne();
                        int cible = categorie == 0 ? num : categorie;
                        courante = new Rubrique(cible, categorie == 9 ? Rubrique.TypeLieu : Rubrique.TypeMotCle);
                        courante.ajouteMot(mot);
                        lr.Add(courante);
                    }
                }
                else if (EstNumero(mot))
                {
                    // A keyword takes the number after it ("APPT 12"); numbers that follow each other stay together.
                    if (courante != null && (courante.getMots().Count == 1 && (courante.getType() == Rubrique.TypeMotCle || courante.getType() == Rubrique.TypeLieu)
                                             || courante.EstNumeroSeul()))
                        courante.ajouteMot(mot);
                    else
                    {
                        courante = new Rubrique(num, Rubrique.TypeNumero);
                        courante.ajouteMot(mot);
                        lr.Add(courante);
                    }
                }
                else
                {
                    if (courante == null)
                    {
                        courante = new Rubrique(num, Rubrique.TypeTexte);
                        lr.Add(courante);
                    }
                    courante.ajouteMot(mot);
                }
            }
        }

        /// <summary>
        /// Takes out of the line the parts that belong on another line and returns them (a place
        /// part, 9, belongs on line 3).
        /// </summary>
        public virtual ArrayList reorganiseVecteurRubrique()
        {
            var aDeplacer = new ArrayList();
            for (int i = lr.Count - 1; i >= 0; i--)
            {
                int cible = lr[i].getLigne() == 9 ? 3 : lr[i].getLigne();
                if (cible != num)
                {
                    aDeplacer.Insert(0, lr[i]);
                    lr.RemoveAt(i);
                }
            }
            return aDeplacer;
        }

        /// <summary>
        /// Puts the street line in order: a number alone is joined to the street that has none,
        /// and the street comes first. The parts are taken out of the line and returned in their
        /// new order.
        /// </summary>
        public virtual List<Rubrique> reorganiseVecteurRubriqueL4()
        {
            var parts = new List<Rubrique>(lr);
            lr.Clear();
            Rubrique numero = parts.FirstOrDefault(r => r.EstNumeroSeul());
            // A numbered street comes before one without number.
            Rubrique voie = parts.FirstOrDefault(r => r.EstVoie() && r.getMots().Any(EstNumero)) ?? parts.FirstOrDefault(r => r.EstVoie());
            if (numero != null && voie != null && voie != numero && !voie.getMots().Any(EstNumero))
            {
                var fusion = new Rubrique(4, Rubrique.TypeNumero);
                foreach (Mot m in numero.getMots().Concat(voie.getMots()))
                    fusion.ajouteMot(m);
                parts[parts.IndexOf(voie)] = fusion;
                parts.Remove(numero);
                voie = fusion;
            }
            if (voie != null)
            {
                parts.Remove(voie);
                parts.Insert(0, voie);
            }
            return parts;
        }

        #endregion

        #region Contrôles supplémentaires

        /// <summary>A line longer than the standard allows gets a message.</summary>
        public virtual void controleSupp_1()
        {
            string l = getL();
            if (l != null && l.Length > LongueurMax)
                msg = string.Format(CultureInfo.CurrentCulture, "La ligne {0} dépasse {1} caractères", num, LongueurMax);
        }

        /// <summary>Drops the parts left with only articles or adjectives ("DE", "LE").</summary>
        public virtual void controleSupp_2()
        {
            lr.RemoveAll(r => r.getMots().All(m => m.getType() == Mot.TypeMot.Article || m.getType() == Mot.TypeMot.Adjectif));
        }

        /// <summary>Joins consecutive plain parts into one.</summary>
        public virtual void controleSupp_3()
        {
            for (int i = lr.Count - 1; i > 0; i--)
            {
                if (lr[i].getType() == Rubrique.TypeTexte && lr[i - 1].getType() == Rubrique.TypeTexte)
                {
                    foreach (Mot m in lr[i].getMots())
                        lr[i - 1].ajouteMot(m);
                    lr.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Splits the street of the line into number and extension, street type and street name
        /// (BeanControleLigne.NumeroExtensionVoie, TypeVoie, NomVoie), for the first street found.
        /// Compound types ("GRANDE RUE") are tried before single words, in the order of DataTypeVoie.
        /// </summary>
        public virtual void controleSupp_5()
        {
            if (BeanControleLigne.IsVoieFound)
                return;
            Rubrique voie = lr.FirstOrDefault(r => r.EstVoie());
            if (voie == null)
                return;
            List<Mot> mots = voie.getMots();
            int debut = 0;
            while (debut < mots.Count && (EstNumero(mots[debut]) || EstMarqueNumero(mots[debut])
                                          || debut > 0 && mots[debut].getType() == Mot.TypeMot.Extension))
                debut++;

            string cle = null, code = null;
            int longueur = 0;
            foreach (string key in DataTypeVoie.KeyValues)
            {
                string[] motsCle = key.ToUpperInvariant().Split(' ', '-');
                if (debut + motsCle.Length > mots.Count)
                    continue;
                bool egal = true;
                for (int j = 0; j < motsCle.Length && egal; j++)
                    egal = mots[debut + j].getChaine() == motsCle[j];
                if (egal)
                {
                    cle = key.ToUpperInvariant();
                    code = DataTypeVoie.Code(key);
                    longueur = motsCle.Length;
                    break;
                }
            }
            if (cle == null && debut < mots.Count && mots[debut].getType() == Mot.TypeMot.MotCle && mots[debut].getLigne() == 4)
            {
                string[] ligneMotCle = DataMotscles.Tab.FirstOrDefault(t => t[1] == mots[debut].getChaine());
                cle = ligneMotCle != null ? ligneMotCle[2].TrimStart('_').Replace('#', ' ') : mots[debut].getChaine();
                code = DataTypeVoie.Code(cle) ?? (ligneMotCle != null ? ligneMotCle[3].TrimStart('_') : mots[debut].getChaineAb());
                longueur = 1;
            }
            if (cle == null)
                return;

            string numero = string.Join(" ", mots.Take(debut).Where(m => !EstMarqueNumero(m)).Select(m => m.getChaine()));
            string original = string.Join(" ", mots.Skip(debut).Take(longueur).Select(m => m.getChaine()));
            // The apostrophe is joined back to the word after it: "L' EGLISE" gives "L'EGLISE".
            string nom = string.Join(" ", mots.Skip(debut + longueur).Select(m => m.getChaine().Replace('#', ' '))).Replace("' ", "'");

            if (numero.Length > 0)
            {
                var num = new Mot(numero);
                num.SetNumExtensionVoieLigne4(numero);
                BeanControleLigne.NumeroExtensionVoie = num;
            }
            var type = new Mot(original);
            type.SetTypeVoieLigne4(original, cle, code);
            BeanControleLigne.TypeVoie = type;
            if (nom.Length > 0)
            {
                var nomVoie = new Mot(nom);
                nomVoie.SetNomVoieLigne4(nom);
                BeanControleLigne.NomVoie = nomVoie;
            }
        }

        #endregion
    }
}
