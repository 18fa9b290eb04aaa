/*
 * Checks a postal code, a town and a locality line against the rows of a DataCP table, then
 * records corrected values and a numeric status. A caller sets the inputs with setCP, setVille and
 * setLD, calls verifCP, and then reads getCP, getVille, getLD, getErreur and getMsgErreur. verifCP
 * uppercases the town and locality and strips their punctuation. It then chooses among three
 * private lookups: nbCP_Ville for exact town matches, nbVilles_CP for exact code matches, and
 * CP_Ville for the first prefix match on town and code. Each lookup rewinds the shared maListe
 * cursor with first() and walks it with next(), so they can run in any order. A status of 0 means
 * town and code matched a row directly; codes -1 to -12 name the correction made or the failure.
 */
using System;
using System.Text;
using System.Collections;
using System.Diagnostics;
namespace ZalsaRen.Common.Adresse
{
	/// <summary>
	/// Keeps one check's inputs (the s_ fields) and outputs (CP, ville, ld, retour) between calls,
	/// so an instance is stateful. The getters only reflect the most recent verifCP, and each new
	/// verifCP replaces them.
	/// </summary>
	public class BeanControleCP
	{
		
		/// <summary>
		/// Postal code output of verifCP. It starts as the raw input and is replaced by a row's
		/// code when a branch picks one. Unlike town and locality, it is never normalized.
		/// </summary>
		private System.String CP;
		
		/// <summary>
		/// Status messages indexed by minus the status minus one: status -1 reads entry 0 and -12
		/// reads entry 11. Entries 1 and 11 hold the same text, so codes -2 and -12 produce the
		/// same message.
		/// </summary>
		private readonly System.String[] Erreur;
		
		/// <summary>
		/// Locality line output: the normalized input. When the chosen row carries a locality, that
		/// locality is appended after a space.
		/// </summary>
		private System.String ld;
        /// <summary>
        /// Table cursor shared by all three lookups. Each lookup creates it if it is still null. It
        /// is public, so a caller can assign its own DataCP before verifCP.
        /// </summary>
        public DataCP maListe;
		/// <summary>
		/// Status of the last verifCP: 0 when town and code matched as given, or -1 to -12 for the
		/// cases listed in Erreur. It is 0 before any check because it is never initialised. Each
		/// lookup declares a local retour that hides this field inside it, so scanning never
		/// changes the status.
		/// </summary>
		private int retour;
		
		/// <summary>
		/// Raw postal code as passed to setCP. The exact-code lookup compares it as given.
		/// </summary>
		private System.String s_CP;
		
		/// <summary>
		/// Locality input. setLD turns null into an empty string, and verifCP overwrites the field
		/// with its uppercased, punctuation-free form.
		/// </summary>
		private System.String s_ld;
		
		/// <summary>
		/// Town input. verifCP replaces it with its normalized form, so a second verifCP works on
		/// text that is already normalized.
		/// </summary>
		private System.String s_ville;
		
		/// <summary>
		/// Town output, which takes one of three forms: a row's town label when a branch picks one,
		/// the normalized input otherwise, or a semicolon-joined list when only a code was given
		/// and it maps to several towns.
		/// </summary>
		private System.String ville;
		
		
		/// <summary>
		/// Fills the message table and leaves maListe null, so the first lookup creates the cursor.
		/// </summary>
		public BeanControleCP()
		{
			System.String[] tmp = new System.String[12];
			tmp[0] = "Impossible de retrouver la ville et le code postal";
			tmp[1] = "Le code postal a été modifié en fonction de la ville";
			tmp[2] = "La ville a été corrigée en fonction du code postal";
			tmp[3] = "Le code postal n\'existe pas";
			tmp[4] = "Cette ville n\'existe pas";
			tmp[5] = "La ville a été remontée en ligne 5 (Lieu Dit)";
			tmp[6] = "Le libellé de la ville a été complété";
			tmp[7] = "Plusieurs villes correspondent à ce code postal";
			tmp[8] = "La ville et le code postal n\'existe pas";
			tmp[9] = "La ville et/ou le code postal a/ont été modifié(es)";
			tmp[10] = "Le code postal et la ville ont été complétés";
			tmp[11] = "Le code postal a été modifié en fonction de la ville";
			Erreur = tmp;
            maListe = null;
		}
		
		/// <summary>
		/// Returns a one-element list for the first row whose town label, or failing that whose
		/// locality label, starts with p_ville or its abbreviated form while its code starts with
		/// p_cp. Returns null when no row matches. Prefix matching completes partial input: town
		/// "SAINT DEN" with code "93" is also tried as "ST DEN", and would match a row labelled "ST
		/// DENIS" whose code starts with "93". An empty p_cp matches every code. Table order
		/// decides which match wins.
		/// </summary>
		private ArrayList CP_Ville(System.String p_ville, System.String p_cp)
		{
            System.Diagnostics.Debug.WriteLine("Entree dans fonction Recherche CP excep.");
            // Every lookup repeats this lazy creation because any of them may be the first to run.
            if (maListe == null) maListe = new DataCP();
			// Abbreviated form of the town. It stays null when no SAINT form is present, which
			// selects the simpler loops below. This local hides the ville field.
			System.String ville = null;
			// Each test reads p_ville, not the variant already built, so only the last rule that
			// applies takes effect. "SAINT " needs its trailing space, so it does not fire on
			// names starting "SAINTE ".
			if (p_ville.StartsWith("SAINT "))
			{
				ville = "ST " + p_ville.Substring(p_ville.IndexOf("SAINT ") + "SAINT ".Length);
			}
			if (p_ville.StartsWith("SAINTE "))
			{
				ville = "STE " + p_ville.Substring(p_ville.IndexOf("SAINTE ") + "SAINTE ".Length);
			}
			if (p_ville.StartsWith("SAINTES "))
			{
				ville = "STES " + p_ville.Substring(p_ville.IndexOf("SAINTES ") + "SAINTES ".Length);
			}
			// Inner forms keep the text before them, and only their first occurrence is shortened:
			// "LA CHAPELLE SAINT LUC" becomes "LA CHAPELLE ST LUC".
			System.Int32 pos = p_ville.IndexOf(" SAINT ");
			if (pos != - 1)
			{
				ville = new StringBuilder(p_ville.Substring(0, (pos) - (0))).Append(" ST ").Append(p_ville.Substring(pos + " SAINT ".Length)).ToString();
			}
			pos = p_ville.IndexOf(" SAINTE ");
			if (pos != - 1)
			{
				ville = new StringBuilder(p_ville.Substring(0, (pos) - (0))).Append(" STE ").Append(p_ville.Substring(pos + " SAINTE ".Length)).ToString();
			}
			pos = p_ville.IndexOf(" SAINTES ");
			if (pos != - 1)
			{
				ville = new StringBuilder(p_ville.Substring(0, (pos) - (0))).Append(" STES ").Append(p_ville.Substring(pos + " SAINTES ".Length)).ToString();
			}
			// First pass compares town labels. first() rewinds the shared cursor, which an earlier
			// scan leaves at the end.
			maListe.first();
            // The loop runs while next() returns 0. The row under the cursor is read before next()
            // is called, so the row reached by first() is examined too.
            int retour = 0;
            if (ville == null)
            {
                while (retour == 0)
                {
                    String Achem;
                    // Achem38 is preferred; Achem32 is used only when Achem38 is the empty string.
                    if (String.Compare(maListe.getAchem38(), "") == 0)
                    {
                        Achem = maListe.getAchem32();
                    }
                    else
                    {
                        Achem = maListe.getAchem38();
                    }
                    if (Achem.StartsWith(p_ville) && maListe.getCP().StartsWith(p_cp))
                    {
                        ArrayList tmp = new ArrayList();
                        // The returned label is the row's stored text, not the input, so a prefix
                        // such as "ST DEN" comes back completed. Loc is null because the match was
                        // on the town label.
                        tmp.Add(new DataLOC(maListe.getCP(), Achem, null));
                        return tmp;
                    }
                    retour = maListe.next();
                }
            }
            else
            {
                // With an abbreviation, a row matches on either the original or the abbreviated
                // town, always with the same code prefix.
                while (retour == 0)
                {
                    String Achem;
                    if (String.Compare(maListe.getAchem38(), "") == 0)
                    {
                        Achem = maListe.getAchem32();
                    }
                    else
                    {
                        Achem = maListe.getAchem38();
                    }
                    if ((Achem.StartsWith(p_ville) && maListe.getCP().StartsWith(p_cp)) || (Achem.StartsWith(ville) && maListe.getCP().StartsWith(p_cp)))
                    {
                        ArrayList tmp = new ArrayList();
                        tmp.Add(new DataLOC(maListe.getCP(), Achem, null));
                        return tmp;
                    }
                    retour = maListe.next();
                }
            }
			
			// Second pass, reached only when no town label matched: the same prefix test applied
			// to the locality labels (Loc38, or Loc32 when Loc38 is empty).
			retour = 0;
			maListe.first();
            if (ville == null)
            {
                while (retour == 0)
                {
                    String Loc;
                    if (maListe.getLoc38().CompareTo("") == 0)
                    {
                        Loc = maListe.getLoc32();
                    }
                    else
                    {
                        Loc = maListe.getLoc38();
                    }
                    if (Loc.StartsWith(p_ville) && maListe.getCP().StartsWith(p_cp))
                    {
                        String Achem;
                        if (maListe.getAchem38().CompareTo("") == 0)
                        {
                            Achem = maListe.getAchem32();
                        }
                        else
                        {
                            Achem = maListe.getAchem38();
                        }
                        ArrayList el = new ArrayList();
                        // The locality is returned only for rows whose PartDistri is "L"; other
                        // matching rows return the town label alone.
                        if (maListe.getPartDistri().CompareTo("L") == 0)
                        {
                            el.Add(new DataLOC(maListe.getCP(), Achem, Loc));
                            return el;
                        }
                        else
                        {
                            el.Add(new DataLOC(maListe.getCP(), Achem, null));
                            return el;
                        }
                    }
                    retour = maListe.next();
                }
            }
            else
            {
                while (retour == 0)
                {
                    String Loc;
                    if (maListe.getLoc38().CompareTo("") == 0)
                    {
                        Loc = maListe.getLoc32();
                    }
                    else
                    {
                        Loc = maListe.getLoc38();
                    }
                    // With an abbreviation, the "L" test is part of the match condition, so only
                    // "L" rows can match in this loop.
                    if (((Loc.StartsWith(p_ville) && maListe.getCP().StartsWith(p_cp)) || (Loc.StartsWith(ville) && maListe.getCP().StartsWith(p_cp))) && (maListe.getPartDistri().CompareTo("L") == 0))
                    {
                        String Achem;
                        if (maListe.getAchem38().CompareTo("") == 0)
                        {
                            Achem = maListe.getAchem32();
                        }
                        else
                        {
                            Achem = maListe.getAchem38();
                        }
                        ArrayList el = new ArrayList();
                        if (maListe.getPartDistri().CompareTo("L") == 0)
                        {
                            el.Add(new DataLOC(maListe.getCP(), Achem, Loc));
                            return el;
                        }
                        else
                        {
                            el.Add(new DataLOC(maListe.getCP(), Achem, null));
                            return el;
                        }
                    }
                    retour = maListe.next();
                }
            }
			// Null means neither pass found a row. Callers test for it before reading element 0.
			return null;
		}
		
		/// <summary>
		/// Code from the last verifCP; null before any check.
		/// </summary>
		public virtual System.String getCP()
		{
			return CP;
		}
		
		/// <summary>
		/// Numeric status of the last verifCP; 0 also before any check.
		/// </summary>
		public virtual int getErreur()
		{
			return retour;
		}
		
		public virtual System.String getLD()
		{
			return ld;
		}
		
		/// <summary>
		/// Converts the current status into its message. Status 0 and any value outside -1 to -12
		/// give null, so a direct match has no message.
		/// </summary>
		public virtual System.String getMsgErreur()
		{
			switch (retour)
			{
				
				case - 1: 
					return Erreur[0];
				
				case - 2: 
					return Erreur[1];
				
				case - 3: 
					return Erreur[2];
				
				case - 4: 
					return Erreur[3];
				
				case - 5: 
					return Erreur[4];
				
				case - 6: 
					return Erreur[5];
				
				case - 7: 
					return Erreur[6];
				
				case - 8: 
					return Erreur[7];
				
				case - 9: 
					return Erreur[8];
				
				case - 10: 
					return Erreur[9];
				
				case - 11: 
					return Erreur[10];
				
				case - 12: 
					return Erreur[11];
				
				default: 
					return null;
				
			}
		}
		
		/// <summary>
		/// Town from the last verifCP. It may hold several names separated by semicolons when only
		/// a code was checked and it covers several towns.
		/// </summary>
		public virtual System.String getVille()
		{
			return ville;
		}

		/// <summary>
		/// Collects every row whose town label equals p_ville or its abbreviated form. Only when
		/// none does, it collects every row whose locality label equals it. Unlike CP_Ville, the
		/// comparison is exact and every match is kept, so one town name can yield several codes.
		/// Entries from the first pass never carry a locality; entries from the second carry one
		/// only for "L" rows. Returns null rather than an empty list when nothing matched.
		/// </summary>
		private ArrayList nbCP_Ville(System.String p_ville)
		{
			System.Diagnostics.Debug.WriteLine("Entree dans fonction Recherche CP");
            if (maListe == null) maListe = new DataCP();
			// Same abbreviation rules as CP_Ville. This local also hides the ville field.
			System.String ville = null;
			if (p_ville.StartsWith("SAINT "))
			{
				ville = "ST " + p_ville.Substring(p_ville.IndexOf("SAINT ") + "SAINT ".Length);
			}
			if (p_ville.StartsWith("SAINTE "))
			{
				ville = "STE " + p_ville.Substring(p_ville.IndexOf("SAINTE ") + "SAINTE ".Length);
			}
			if (p_ville.StartsWith("SAINTES "))
			{
				ville = "STES " + p_ville.Substring(p_ville.IndexOf("SAINTES ") + "SAINTES ".Length);
			}
			System.Int32 pos = p_ville.IndexOf(" SAINT ");
			if (pos != - 1)
			{
				ville = new StringBuilder(p_ville.Substring(0, (pos) - (0))).Append(" ST ").Append(p_ville.Substring(pos + " SAINT ".Length)).ToString();
			}
			pos = p_ville.IndexOf(" SAINTE ");
			if (pos != - 1)
			{
				ville = new StringBuilder(p_ville.Substring(0, (pos) - (0))).Append(" STE ").Append(p_ville.Substring(pos + " SAINTE ".Length)).ToString();
			}
			pos = p_ville.IndexOf(" SAINTES ");
			if (pos != - 1)
			{
				ville = new StringBuilder(p_ville.Substring(0, (pos) - (0))).Append(" STES ").Append(p_ville.Substring(pos + " SAINTES ".Length)).ToString();
			}
			// The counter tracks listeV.Count. It decides whether the locality pass runs and
			// whether null is returned.
			System.Int32 nbreVilles = 0;
			ArrayList listeV = new ArrayList();
			maListe.first();
			System.Int32 retour = 0;
            // Exact comparison here, so "SAINT DEN" does not match "ST DENIS"; only full names or
            // their exact abbreviations count.
            if (ville == null)
            {
                while (retour == 0)
                {
                    System.String Achem;
                    if (maListe.getAchem38().CompareTo("") == 0)
                    {
                        Achem = maListe.getAchem32();
                    }
                    else
                    {
                        Achem = maListe.getAchem38();
                    }
                    if (Achem.CompareTo(p_ville) == 0)
                    {
                        nbreVilles++;
                        listeV.Add(new DataLOC(maListe.getCP(), Achem, null));
                    }
                    retour = maListe.next();
                }
            }
            else
            {
                while (retour == 0)
                {
                    System.String Achem;
                    if (maListe.getAchem38().CompareTo("") == 0)
                    {
                        Achem = maListe.getAchem32();
                    }
                    else
                    {
                        Achem = maListe.getAchem38();
                    }
                    if ((Achem.CompareTo(p_ville) == 0) || (Achem.CompareTo(ville) == 0))
                    {
                        listeV.Add(new DataLOC(maListe.getCP(), Achem, null));
                        nbreVilles++;
                    }
                    retour = maListe.next();
                }
            }
			// The locality fallback runs only when the label pass found nothing, so one result
			// never mixes label matches with locality matches.
			if (nbreVilles == 0)
			{
				retour = 0;
				maListe.first();
                if (ville == null)
                {
                    while (retour == 0)
                    {
                        System.String Loc;
                        if (jLang.compareTo(maListe.getLoc38(), "") == 0)
                        {
                            Loc = maListe.getLoc32();
                        }
                        else
                        {
                            Loc = maListe.getLoc38();
                        }
                        if (jLang.compareTo(Loc, p_ville) == 0)
                        {
                            nbreVilles++;
                            System.String Achem;
                            if (jLang.compareTo(maListe.getAchem38(), "") == 0)
                            {
                                Achem = maListe.getAchem32();
                            }
                            else
                            {
                                Achem = maListe.getAchem38();
                            }
                            if (jLang.compareTo(maListe.getPartDistri(), "L") == 0)
                            {
                                listeV.Add(new DataLOC(maListe.getCP(), Achem, Loc));
                            }
                            else
                            {
                                listeV.Add(new DataLOC(maListe.getCP(), Achem, null));
                            }
                        }
                        retour = maListe.next();
                    }
                }
                else
                {
                    while (retour == 0)
                    {
                        System.String Loc;
                        if (jLang.compareTo(maListe.getLoc38(), "") == 0)
                        {
                            Loc = maListe.getLoc32();
                        }
                        else
                        {
                            Loc = maListe.getLoc38();
                        }
                        if ((jLang.compareTo(Loc, p_ville) == 0) || (jLang.compareTo(Loc, ville) == 0))
                        {
                            System.String Achem;
                            if (jLang.compareTo(maListe.getAchem38(), "") == 0)
                            {
                                Achem = maListe.getAchem32();
                            }
                            else
                            {
                                Achem = maListe.getAchem38();
                            }
                            nbreVilles++;
                            if (jLang.compareTo(maListe.getPartDistri(), "L") == 0)
                            {
                                listeV.Add(new DataLOC(maListe.getCP(), Achem, Loc));
                            }
                            else
                            {
                                listeV.Add(new DataLOC(maListe.getCP(), Achem, null));
                            }
                        }
                        retour = maListe.next();
                    }
                }
			}
			// An empty result is reported as null, never as an empty list.
			if (nbreVilles == 0)
			{
				return null;
			}
			return listeV;
		}
		
		/// <summary>
		/// Lists every row whose code equals CP exactly. Each entry is built with the requested
		/// code, the row's preferred town label and, for "L" rows, its preferred locality label.
		/// Returns null when the code has no row. Entries keep table order, which matters when
		/// verifCP takes element 0 or joins the names.
		/// </summary>
		private ArrayList nbVilles_CP(System.String CP)
		{
			System.Diagnostics.Debug.WriteLine("Entree dans fonction Recherche Ville");
            if (maListe == null) maListe = new DataCP();
			System.Int32 nbreVilles = 0;
			ArrayList listeV = new ArrayList();
			maListe.first();
			System.Int32 retour;
			// Same cursor walk as the other lookups, written as a for loop: it stops when next()
			// returns a non-zero value.
			for (retour = 0; retour == 0; retour = maListe.next())
			{
				if (jLang.compareTo(maListe.getCP(), CP) == 0)
				{
					nbreVilles++;
					System.String Achem;
					if (jLang.compareTo(maListe.getAchem38(), "") == 0)
					{
						Achem = maListe.getAchem32();
					}
					else
					{
						Achem = maListe.getAchem38();
					}
					System.String Loc;
					if (jLang.compareTo(maListe.getLoc38(), "") == 0)
					{
						Loc = maListe.getLoc32();
					}
					else
					{
						Loc = maListe.getLoc38();
					}
					if (jLang.compareTo(maListe.getPartDistri(), "L") == 0)
					{
						listeV.Add(new DataLOC(CP, Achem, Loc));
					}
					else
					{
						listeV.Add(new DataLOC(CP, Achem, null));
					}
				}
			}
			if (nbreVilles == 0)
			{
				return null;
			}
			return listeV;
		}
		
		/// <summary>
		/// Stores the code as given; verifCP reads it on its next run.
		/// </summary>
		public virtual void  setCP(System.String cp)
		{
			this.s_CP = cp;
		}
		
		/// <summary>
		/// A null locality becomes empty, so the empty-string comparisons in verifCP always receive
		/// a string.
		/// </summary>
		public virtual void  setLD(System.String ld)
		{
			if (ld == null)
				ld = "";
			this.s_ld = ld;
		}
		
		/// <summary>
		/// Stores the town as given. Unlike setLD, it makes no null substitution.
		/// </summary>
		public virtual void  setVille(System.String ville)
		{
			this.s_ville = ville;
		}
		
		/// <summary>
		/// Runs the check with no department hint.
		/// </summary>
		public virtual  void  verifCP()
		{
			verifCP("");
		}

        /// <summary>
        /// Runs the full check on the stored inputs and leaves the outcome in CP, ville, ld and
        /// retour. With a town, it tries exact town matches, then the towns of the given code, then
        /// the prefix search. With only a code, it lists the towns of that code. departement
        /// matters only when the town matched exactly, no code was given and the first match has no
        /// locality. In that case it picks the first match whose code begins with those two
        /// characters.
        /// </summary>
        public virtual void verifCP(System.String departement)
        {
            // Every branch below assigns its own status. This initial value is always overwritten
            // before the method ends.
            retour = -11;

            // Start index for scanning the exact matches or the code's towns; nothing changes it,
            // so scans begin at the first entry.
            System.Int32 ievil = 0;
            // Output code starts as the raw input. Branches that do not pick a row leave it that
            // way.
            ld = s_ld;
            CP = s_CP;
            // Town and locality are normalized before any lookup. The normalized forms replace
            // s_ville and s_ld, because the lookups and comparisons below read those fields.
            System.String chville = TraitementAdresse.EnleverPonctuation(s_ville, 0);
            s_ville = chville.ToUpper();
            ville = s_ville;
            chville = TraitementAdresse.EnleverPonctuation(s_ld, 0);
            s_ld = chville.ToUpper();
            ld = s_ld;
            // A non-empty town drives the lookups. With an empty town, only the code can be
            // checked, in the final branch.
            if (jLang.compareTo(s_ville, "") != 0)
            {

                System.Collections.ArrayList listeV = nbCP_Ville(s_ville);
                if (listeV != null)
                {
                    // No code given: the code comes from the matched rows.
                    if (jLang.compareTo(s_CP, "") == 0)
                    {
                        // A locality on the first match means the name was found as a locality. It
                        // is appended to the locality line (e.g. "LE BOURG" plus "X" gives "LE
                        // BOURG X"), the row's town label becomes the town, and the status is -6.
                        if (((DataLOC)listeV[0]).Loc != null)
                        {
                            if (jLang.compareTo(ld, "") != 0)
                            {
                                ld = jLang.valueOf(ld) + " " + ((DataLOC)listeV[0]).Loc;
                            }
                            else
                            {
                                ld = ((DataLOC)listeV[0]).Loc;
                            }
                            ville = ((DataLOC)listeV[0]).Achem;
                            retour = -6;
                            CP = ((DataLOC)listeV[0]).CP;
                            System.Diagnostics.Debug.WriteLine("TEST 1.1.1.1");
                        }
                        else
                        {
                            // Department hint: the first match whose code starts with those two
                            // characters wins. For example, hint "69" with matches coded 42000
                            // then 69001 picks 69001. With no hit, or with no hint, the first
                            // match is used. The status is -12 in every case, even when several
                            // codes were possible.
                            bool hasMatchingCP = false;
                            // Gestion du cas où on a fourni un département pour lever l'ambiguité sur la ville
                            if (!String.IsNullOrEmpty(departement))
                            {
                                foreach (DataLOC data in listeV)
                                {
                                    if (data.Achem != null && departement == data.CP.Substring(0,2))
                                    {
                                        ville = data.Achem;
                                        CP = data.CP;
                                        hasMatchingCP = true;
                                        break;
                                    }
                                }
                                if (!hasMatchingCP)
                                {
                                    if (((DataLOC)listeV[0]).Achem != null)
                                    {
                                        ville = ((DataLOC)listeV[0]).Achem;
                                    }
                                    CP = ((DataLOC)listeV[0]).CP;
                                }
                            }
                            else
                            {
                                if (((DataLOC)listeV[0]).Achem != null)
                                {
                                    ville = ((DataLOC)listeV[0]).Achem;
                                }
                                CP = ((DataLOC)listeV[0]).CP;
                            }
                            System.Diagnostics.Debug.WriteLine("TEST 1.1.1.2");
                            retour = -12;
                        }
                    }
                    else
                    {
                        // Code given and exactly one exact town match: it is accepted if the codes
                        // agree; otherwise the method looks for a row fitting both by prefix.
                        if (listeV.Count == 1)
                        {
                            System.Diagnostics.Debug.WriteLine("1 ville = 1 cp");
                            // Codes agree: the status is 0, unless the match came through a
                            // locality, which gives -6 and extends the locality line.
                            if (jLang.compareTo(((DataLOC)listeV[0]).CP, s_CP) == 0)
                            {
                                if (((DataLOC)listeV[0]).Loc != null)
                                {
                                    retour = -6;
                                    if (jLang.compareTo(ld, "") != 0)
                                    {
                                        ld = jLang.valueOf(ld) + " " + ((DataLOC)listeV[0]).Loc;
                                    }
                                    else
                                    {
                                        ld = ((DataLOC)listeV[0]).Loc;
                                    }
                                    ville = ((DataLOC)listeV[0]).Achem;
                                    CP = ((DataLOC)listeV[0]).CP;
                                    System.Diagnostics.Debug.WriteLine("TEST 1.1.2.1.1");
                                }
                                else
                                {
                                    ville = ((DataLOC)listeV[0]).Achem;
                                    CP = ((DataLOC)listeV[0]).CP;
                                    retour = 0;
                                    System.Diagnostics.Debug.WriteLine("TEST 1.1.2.1.2");
                                }
                            }
                            else
                            {
                                // Codes differ: CP_Ville looks for a row whose town and code both
                                // start with the inputs. Success gives -10 and takes that row's
                                // code and label, with its locality appended when present.
                                System.Collections.ArrayList listeV2 = CP_Ville(s_ville, s_CP);
                                if (listeV2 != null)
                                {
                                    if (((DataLOC)listeV2[0]).Loc != null)
                                    {
                                        if (jLang.compareTo(ld, "") != 0)
                                        {
                                            ld = jLang.valueOf(ld) + " " + ((DataLOC)listeV2[0]).Loc;
                                        }
                                        else
                                        {
                                            ld = ((DataLOC)listeV2[0]).Loc;
                                        }
                                        ville = ((DataLOC)listeV2[0]).Achem;
                                        retour = -10;
                                        CP = ((DataLOC)listeV2[0]).CP;
                                        System.Diagnostics.Debug.WriteLine("test 1.1.2.2.1");
                                    }
                                    else
                                    {
                                        CP = ((DataLOC)listeV2[0]).CP;
                                        ville = ((DataLOC)listeV2[0]).Achem;
                                        retour = -10;
                                        System.Diagnostics.Debug.WriteLine("test 1.1.2.2.2");
                                    }
                                }
                                else
                                {
                                    // No row fits both: the town's only code replaces the given
                                    // one, and the status is -2.
                                    System.Diagnostics.Debug.WriteLine("test 1.1.2.2.3");
                                    if (((DataLOC)listeV[0]).Loc != null)
                                    {
                                        if (jLang.compareTo(ld, "") != 0)
                                        {
                                            ld = jLang.valueOf(ld) + " " + ((DataLOC)listeV[0]).Loc;
                                        }
                                        else
                                        {
                                            ld = ((DataLOC)listeV[0]).Loc;
                                        }
                                    }
                                    ville = ((DataLOC)listeV[0]).Achem;
                                    CP = ((DataLOC)listeV[0]).CP;
                                    retour = -2;
                                }
                            }
                        }
                        else
                        {
                            // Several codes for one town: the matches are searched for the given
                            // code, and the first hit ends the loop.
                            System.Diagnostics.Debug.WriteLine("1 ville : psieurs cp");
                            System.Boolean trouve = false;
                            System.Collections.ArrayList listeV2;
                            for (int iev = ievil; iev < listeV.Count; iev++)
                            {
                                if (jLang.compareTo(((DataLOC)listeV[iev]).CP, s_CP) == 0)
                                {
                                    System.Diagnostics.Debug.WriteLine("CP et ville correspondent");
                                    if (((DataLOC)listeV[iev]).Loc != null)
                                    {
                                        if (jLang.compareTo(ld, "") != 0)
                                        {
                                            ld = jLang.valueOf(ld) + " " + ((DataLOC)listeV[iev]).Loc;
                                        }
                                        else
                                        {
                                            ld = ((DataLOC)listeV[iev]).Loc;
                                        }
                                        ville = ((DataLOC)listeV[iev]).Achem;
                                        retour = -6;
                                        CP = ((DataLOC)listeV[iev]).CP;
                                        System.Diagnostics.Debug.WriteLine("TEST 1.1.3.1.1");
                                    }
                                    else
                                    {
                                        // The town label comes from the first match, while the
                                        // code comes from the match that hit.
                                        if (((DataLOC)listeV[0]).Achem != null)
                                        {
                                            ville = ((DataLOC)listeV[0]).Achem;
                                        }
                                        CP = ((DataLOC)listeV[iev]).CP;
                                        System.Diagnostics.Debug.WriteLine("TEST 1.1.3.1.2");
                                        retour = 0;
                                    }
                                    trouve = true;
                                    break;
                                }
                            }
                            // The given code is not among the matches: same CP_Ville fallback as
                            // in the single-match case. Success gives -10; otherwise the first
                            // match's code and label are used with status -2.
                            if (!trouve)
                            {
                                listeV2 = CP_Ville(s_ville, s_CP);
                                if (listeV2 != null)
                                {
                                    if (((DataLOC)listeV2[0]).Loc != null)
                                    {
                                        if (jLang.compareTo(ld, "") != 0)
                                        {
                                            ld = jLang.valueOf(ld) + " " + ((DataLOC)listeV2[0]).Loc;
                                        }
                                        else
                                        {
                                            ld = ((DataLOC)listeV2[0]).Loc;
                                        }
                                        ville = ((DataLOC)listeV2[0]).Achem;
                                        retour = -10;
                                        CP = ((DataLOC)listeV2[0]).CP;
                                        System.Diagnostics.Debug.WriteLine("test 1.1.3.2.1");
                                    }
                                    else
                                    {
                                        CP = ((DataLOC)listeV2[0]).CP;
                                        ville = ((DataLOC)listeV2[0]).Achem;
                                        retour = -10;
                                        System.Diagnostics.Debug.WriteLine("test 1.1.3.2.2");
                                    }
                                }
                                else
                                {
                                    retour = -2;
                                    System.Diagnostics.Debug.WriteLine("test 1.1.3.2.3");
                                    if (((DataLOC)listeV[0]).Loc != null)
                                    {
                                        if (jLang.compareTo(ld, "") != 0)
                                        {
                                            ld = jLang.valueOf(ld) + " " + ((DataLOC)listeV[0]).Loc;
                                        }
                                        else
                                        {
                                            ld = ((DataLOC)listeV[0]).Loc;
                                        }
                                    }
                                    if (((DataLOC)listeV[0]).Achem != null)
                                    {
                                        ville = ((DataLOC)listeV[0]).Achem;
                                    }
                                    CP = ((DataLOC)listeV[0]).CP;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Town not found as an exact label or locality.
                    System.Collections.ArrayList listeV2;
                    // No code: prefix search on the town alone, since an empty code prefix matches
                    // every row. A hit through a locality gives -6; a hit on a town label fills
                    // code and town and gives -11; no hit gives -5.
                    if (jLang.compareTo(s_CP, "") == 0)
                    {
                        listeV2 = CP_Ville(s_ville, "");
                        if (listeV2 != null)
                        {
                            if (((DataLOC)listeV2[0]).Loc != null)
                            {
                                if (jLang.compareTo(ld, "") != 0)
                                {
                                    ld = jLang.valueOf(ld) + " " + ((DataLOC)listeV2[0]).Loc;
                                }
                                else
                                {
                                    ld = ((DataLOC)listeV2[0]).Loc;
                                }
                                ville = ((DataLOC)listeV2[0]).Achem;
                                retour = -6;
                                CP = ((DataLOC)listeV2[0]).CP;
                                System.Diagnostics.Debug.WriteLine("test 1.2.2.1");
                            }
                            else
                            {
                                CP = ((DataLOC)listeV2[0]).CP;
                                ville = ((DataLOC)listeV2[0]).Achem;
                                retour = -11;
                                System.Diagnostics.Debug.WriteLine("test 1.2.2.2");
                            }
                        }
                        else
                        {
                            System.Diagnostics.Debug.WriteLine("test 1.2.2.3");
                            retour = -5;
                        }
                    }
                    else
                    {
                        // Code given: list the towns recorded for this code and try to recognise
                        // the input town among them.
                        listeV2 = nbVilles_CP(s_CP);
                        if (listeV2 != null)
                        {
                            // ville2 is the abbreviated town, built by the same SAINT rules as the
                            // lookups but through jLang helpers.
                            System.String ville2 = null;
                            if (jLang.startsWith(s_ville, "SAINT "))
                            {
                                ville2 = "ST " + jLang.valueOf(jLang.substring(s_ville, jLang.indexOf(s_ville, "SAINT ") + "SAINT ".Length));
                            }
                            if (jLang.startsWith(s_ville, "SAINTE "))
                            {
                                ville2 = "STE " + jLang.valueOf(jLang.substring(s_ville, jLang.indexOf(s_ville, "SAINTE ") + "SAINTE ".Length));
                            }
                            if (jLang.startsWith(s_ville, "SAINTES "))
                            {
                                ville2 = "STES " + jLang.valueOf(jLang.substring(s_ville, jLang.indexOf(s_ville, "SAINTES ") + "SAINTES ".Length));
                            }
                            System.Int32 pos = jLang.indexOf(s_ville, " SAINT ");
                            if (pos != - 1)
                            {
                                ville2 = jLang.valueOf(jLang.substring(s_ville, 0, (pos) - (0))) + " ST " + jLang.substring(s_ville, pos + " SAINT ".Length);
                            }
                            pos = jLang.indexOf(s_ville, " SAINTE ");
                            if (pos != - 1)
                            {
                                ville2 = jLang.valueOf(jLang.substring(s_ville, 0, (pos) - (0))) + " STE " + jLang.substring(s_ville, pos + " SAINTE ".Length);
                            }
                            pos = jLang.indexOf(s_ville, " SAINTES ");
                            if (pos != - 1)
                            {
                                ville2 = jLang.valueOf(jLang.substring(s_ville, 0, (pos) - (0))) + " STES " + jLang.substring(s_ville, pos + " SAINTES ".Length);
                            }
                            // Town labels first. The first label passing the jLang.startsWith test
                            // against the input (or, when an abbreviation exists, against the
                            // abbreviation only) replaces the town, status -7. The code stays as
                            // given because it is known to exist. E.g. code 93200 with town "SAINT
                            // DEN" tests "ST DEN", which accepts "ST DENIS".
                            System.Int32 iev;
                            for (iev = ievil; iev < listeV2.Count; iev++)
                            {
                                System.String Achem = ((DataLOC)listeV2[iev]).Achem;
                                if (ville2 == null)
                                {
                                    if (jLang.startsWith(Achem, s_ville))
                                    {
                                        System.Diagnostics.Debug.WriteLine("test 1.2.3.1");
                                        retour = -7;
                                        ville = Achem;
                                        return;
                                    }
                                }
                                else
                                {
                                    if (jLang.startsWith(Achem, ville2))
                                    {
                                        System.Diagnostics.Debug.WriteLine("test 1.2.3.1");
                                        retour = -7;
                                        ville = Achem;
                                        return;
                                    }
                                }
                            }
                            // Then the locality labels of the same rows, scanned from the first
                            // entry. A hit appends the locality to ld, takes the row's town label,
                            // sets -7 and returns at once.
                            for (iev = 0; iev < listeV2.Count; iev++)
                            {
                                if (((DataLOC)listeV2[iev]).Loc != null)
                                {
                                    System.String Loc = ((DataLOC)listeV2[iev]).Loc;
                                    if (ville2 == null)
                                    {
                                        if (jLang.startsWith(Loc, s_ville))
                                        {
                                            System.Diagnostics.Debug.WriteLine("test 1.2.3.1.1");
                                            if (jLang.compareTo(ld, "") != 0)
                                            {
                                                ld = jLang.valueOf(ld) + " " + ((DataLOC)listeV2[iev]).Loc;
                                            }
                                            else
                                            {
                                                ld = ((DataLOC)listeV2[iev]).Loc;
                                            }
                                            ville = ((DataLOC)listeV2[iev]).Achem;
                                            retour = -7;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        if (jLang.startsWith(Loc, ville2))
                                        {
                                            if (jLang.compareTo(ld, "") != 0)
                                            {
                                                ld = jLang.valueOf(ld) + " " + ((DataLOC)listeV2[iev]).Loc;
                                            }
                                            else
                                            {
                                                ld = ((DataLOC)listeV2[iev]).Loc;
                                            }
                                            ville = ((DataLOC)listeV2[iev]).Achem;
                                            System.Diagnostics.Debug.WriteLine("test 1.2.3.1.2");
                                            retour = -7;
                                            return;
                                        }
                                    }
                                }
                            }
                            // No prefix hit: a code with a single town forces that town (-3),
                            // appending its locality if any; several towns leave the input town
                            // and report -8.
                            if (listeV2.Count == 1)
                            {
                                System.String Achem = ((DataLOC)listeV2[0]).Achem;
                                if (((DataLOC)listeV2[0]).Loc != null)
                                {
                                    if (jLang.compareTo(ld, "") != 0)
                                    {
                                        ld = jLang.valueOf(ld) + " " + ((DataLOC)listeV2[0]).Loc;
                                    }
                                    else
                                    {
                                        ld = ((DataLOC)listeV2[0]).Loc;
                                    }
                                }
                                ville = Achem;
                                System.Diagnostics.Debug.WriteLine("test 1.2.3.2");
                                retour = -3;
                            }
                            else
                            {
                                ville = s_ville;
                                System.Diagnostics.Debug.WriteLine("test 1.2.3.3");
                                retour = -8;
                            }
                        }
                        else
                        {
                            // Code unknown: prefix search on town and code together. A hit
                            // rewrites both and reports -11 whether or not it carries a locality;
                            // otherwise nothing fits and the status is -1.
                            listeV2 = CP_Ville(s_ville, s_CP);
                            if (listeV2 != null)
                            {
                                if (((DataLOC)listeV2[0]).Loc != null)
                                {
                                    if (jLang.compareTo(ld, "") != 0)
                                    {
                                        ld = jLang.valueOf(ld) + " " + ((DataLOC)listeV2[0]).Loc;
                                    }
                                    else
                                    {
                                        ld = ((DataLOC)listeV2[0]).Loc;
                                    }
                                    ville = ((DataLOC)listeV2[0]).Achem;
                                    retour = -11;
                                    CP = ((DataLOC)listeV2[0]).CP;
                                    System.Diagnostics.Debug.WriteLine("test 1.2.4.1");
                                }
                                else
                                {
                                    CP = ((DataLOC)listeV2[0]).CP;
                                    ville = ((DataLOC)listeV2[0]).Achem;
                                    retour = -11;
                                    System.Diagnostics.Debug.WriteLine("test 1.2.4.2");
                                }
                            }
                            else
                            {
                                retour = -1;
                                System.Diagnostics.Debug.WriteLine("test 1.2.4.3");
                            }
                        }
                    }
                }
            }
            else
            {
                // Neither town nor code given: -9.
                if (jLang.compareTo(s_CP, "") == 0)
                {
                    retour = -9;
                }
                else
                {
                    // Only a code was given: its towns decide the result.
                    System.Collections.ArrayList listeV = nbVilles_CP(s_CP);
                    if (listeV != null)
                    {
                        // One town for the code: it fills the town output, status -3.
                        if (listeV.Count == 1)
                        {
                            ville = ((DataLOC)listeV[0]).Achem;
                            System.Diagnostics.Debug.WriteLine("test 2.2.1");
                            retour = -3;
                        }
                        else
                        {
                            // Several towns: they are joined with semicolons, each followed by its
                            // locality in parentheses when it has one. For example, rows (A, no
                            // locality) and (B, C) give "A;B (C)". Status -8.
                            if (((DataLOC)listeV[0]).Loc != null)
                            {
                                ville = jLang.valueOf(((DataLOC)listeV[0]).Achem) + " (" + ((DataLOC)listeV[0]).Loc + ")";
                            }
                            else
                            {
                                ville = ((DataLOC)listeV[0]).Achem;
                            }
                            for (System.Int32 i2 = 1; i2 < listeV.Count; i2++)
                            {
                                if (((DataLOC)listeV[i2]).Loc != null)
                                {
                                    ville = jLang.valueOf(ville) + ";" + ((DataLOC)listeV[i2]).Achem + " (" + ((DataLOC)listeV[i2]).Loc + ")";
                                }
                                else
                                {
                                    ville = jLang.valueOf(ville) + ";" + ((DataLOC)listeV[i2]).Achem;
                                }
                            }
                            System.Diagnostics.Debug.WriteLine("test 2.2.2");
                            retour = -8;
                        }
                    }
                    else
                    {
                        // Code not found in the table: -4.
                        retour = -4;
                    }
                }
            }
        }
	}
}
