namespace ZalsaRen.Common.Adresse
{
    using System;
    using gab = ZalsaRen.Common.Adresse;
    
    /// <summary>
    /// Classe MOT pour NORMALISATION
    /// </summary>
    public class Mot
	{
		private string chaine;
		private string chaineAbbregee;
		private string chaineInExtenso;
		/// <summary>
		/// Stays 0 unless the type-voie lookup, the keyword lookup or a SetXxxLigne4 method sets
		/// it.
		/// </summary>
		private int ligne;
		/// <summary>
		/// Set to 100 by the type-voie lookup, to the table value by the keyword lookup, and to 200
		/// by the SetXxxLigne4 methods; otherwise 0.
		/// </summary>
		private int poids;
		/// <summary>
		/// Every path through trouveMot assigns this, so the enum default NomVoie never survives
		/// construction.
		/// </summary>
		private TypeMot type;

		/// <summary>Creates a new instance of the Mot class</summary>
		public Mot(string chaine) : this(chaine, 0)
		{
		}

        /// <summary>Crée une nouvelle instance de la classe</summary>
		public Mot(string chaine, int num)
		{
			// The text must be stored before trouveMot runs, because every lookup reads it.
			this.chaine = chaine;
			this.trouveMot(num);
        }

        /// <summary>Copie les données d'un mot dans cette instance</summary>
		public void CopyFrom(Mot mot)
		{
			this.chaine = mot.chaine;
			this.chaineAbbregee = mot.chaineAbbregee;
			this.chaineInExtenso = mot.chaineInExtenso;
			this.ligne = mot.ligne;
			this.poids = mot.poids;
			this.type = mot.type;
        }

        /// <summary>Renvoie la chaine originale</summary>
		public virtual string getChaine()
		{
			return this.chaine;
		}

        /// <summary>Renvoie la chaine abbrégée</summary>
		public virtual string getChaineAb()
		{
			return this.chaineAbbregee;
		}

        /// <summary>Renvoie la chaine en version Extenso</summary>
		public virtual string getChaineIE()
		{
			return this.chaineInExtenso;
		}

        /// <summary>Renvoie la ligne</summary>
		public virtual int getLigne()
		{
			return this.ligne;
		}

        /// <summary>Renvoie le poids</summary>
		public virtual int getPoids()
		{
			return this.poids;
		}

        /// <summary>Renvoie le type</summary>
		public virtual TypeMot getType()
		{
			return this.type;
        }

        /// <summary>Déclaration de la ligne du Mot</summary>
		public virtual void setLigne(int pligne)
		{
			this.ligne = pligne;
		}

        /// <summary>Déclaration du poids du Mot</summary>
		public virtual void setPoids(int ppoids)
		{
			this.poids = ppoids;
		}

        /// <summary>Déclaration du type du Mot</summary>
		public virtual void setType(TypeMot ptype)
		{
			this.type = ptype;
        }

        /// <summary>Utilisé dans la gestion de BAL standard</summary>
		public void SetTypeVoieLigne4(string typeVoieOriginal, string typeVoieKey, string typeVoieCode)
		{
			this.ligne = 4;
			this.type = TypeMot.TypeVoie;
			this.chaine = typeVoieOriginal;
			// The key is upper-cased and the code is kept as given. The weight of 200 is above the
			// 100 that automatic type-voie detection gives.
			this.chaineInExtenso = typeVoieKey.ToUpper();
			this.chaineAbbregee = typeVoieCode;
			this.poids = 200;
        }

        /// <summary>Utilisé dans la gestion de BAL standard</summary>
        public void SetNomVoieLigne4(string nomVoieOriginal)
        {
    		this.ligne = 4;
	    	this.type = TypeMot.NomVoie;
		    this.chaine = nomVoieOriginal;
		    this.chaineInExtenso = nomVoieOriginal.ToUpper();
		    this.chaineAbbregee = nomVoieOriginal;
		    this.poids = 200;
        }
        
        /// <summary>Utilisé dans la gestion de BAL standard</summary>
        public void SetNumExtensionVoieLigne4(string intitule)
        {
            // Unlike the other two setters, nothing is upper-cased: all three strings equal
            // intitule.
            type = TypeMot.NumExtensionVoie;
            chaine = intitule;
            chaineInExtenso = intitule;
            chaineAbbregee = intitule;
            poids = 200;
            ligne = 4;

        }

		private void trouveMot(int numLigne)
		{
			// The order of the checks sets precedence: a word found both among the articles and in
			// DataMotscles becomes an Article.
			for (int i = 0; i < DataArticles.Tab.Length; i++)
			{
				if ((gab.jLang.compareTo(this.chaine, DataArticles.Tab[i])) == 0)
				{
					this.type = gab.Mot.TypeMot.Article;
					this.chaineInExtenso = this.chaine;
					this.chaineAbbregee = this.chaine;
					return;
				}
			}
			for (int j = 0; j < DataAdjectifs.Tab.Length; j++)
			{
				if ((gab.jLang.compareTo(this.chaine, DataAdjectifs.Tab[j])) == 0)
				{
					this.type = gab.Mot.TypeMot.Adjectif;
					this.chaineInExtenso = this.chaine;
					this.chaineAbbregee = this.chaine;
					return;
				}
			}
			// Passing 3 skips the type-voie lookup. The one-argument constructor passes 0, so that
			// lookup applies.
			if ((numLigne != 3))
			{
				string extenso;
				string abbr;
				if (DataTypeVoie.ContainsKey(chaine, out extenso, out abbr))
				{
					this.type = TypeMot.MotCle;
					this.ligne = 4;
					this.chaineInExtenso = extenso.ToUpper();
					this.chaineAbbregee = abbr;
					this.poids = 100;
					return;
				}
			}
			for (int k = 0; k < DataMotscles.Tab.Length; k++)
			{
				// Exact, case-sensitive Equals. Row columns: 0 is the weight, 1 the word, 3 the
				// abbreviation and 4 the line. int.Parse throws if column 0 or 4 is not an
				// integer.
				if (chaine.Equals(DataMotscles.Tab[k][1]))
				{
					this.type = gab.Mot.TypeMot.MotCle;
					this.poids = int.Parse(DataMotscles.Tab[k][0]);
					this.ligne = int.Parse(DataMotscles.Tab[k][4]);
					this.chaineInExtenso = DataMotscles.Tab[k][1];
					this.chaineAbbregee = DataMotscles.Tab[k][3];
					return;
				}
			}
			// Suffix test: for example, "12E" ends with "2E" and so becomes RangNumerique.
			int numRang = 12;
			string[] rangs = new string[numRang];
			rangs[0] = "1ERE";
			rangs[1] = "1ER";
			rangs[2] = "0E";
			rangs[3] = "1E";
			rangs[4] = "2E";
			rangs[5] = "3E";
			rangs[6] = "4E";
			rangs[7] = "5E";
			rangs[8] = "6E";
			rangs[9] = "7E";
			rangs[10] = "8E";
			rangs[11] = "9E";
			for (int l = 0; (l < rangs.Length); l++)
			{
				if (ZalsaRen.Common.Adresse.jLang.endsWith(this.chaine, rangs[l]))
				{
					this.type = gab.Mot.TypeMot.RangNumerique;
					this.chaineInExtenso = this.chaine;
					this.chaineAbbregee = this.chaine;
					return;
				}
			}
			string extensionExtenso;
			string extensionAbbr;
			// The second attempt strips trailing commas, so a word followed by commas can still
			// match.
			if (DataExtensions.Contains(chaine, out extensionExtenso, out extensionAbbr) || DataExtensions.Contains(chaine.TrimEnd(','), out extensionExtenso, out extensionAbbr))
			{
				this.type = gab.Mot.TypeMot.Extension;
				this.chaineInExtenso = this.chaine;
				this.chaineAbbregee = extensionExtenso;
			}
			else
			{
				// Set to 1 if any character lies outside '0' to '9' (codes 48 to 57). For example,
				// "12" leaves it 0 and becomes Divers, while "12A" sets it. An empty string also
				// leaves it 0.
				int estPasNum = 0;
				for (int m = 0; m < this.chaine.Length; m++)
				{
					int c = this.chaine[m];
					if (((c < 48) || (c > 57)))
					{
						estPasNum = 1;
					}
				}
				if ((estPasNum == 1))
				{
					for (int n = 0; n < DataNombre.Tab.Length; n++)
					{
						if ((gab.jLang.compareTo(this.chaine, DataNombre.Tab[n]) == 0))
						{
							estPasNum = 1;
						}
					}
					if ((estPasNum == 1))
					{
						int sl = 1;
						// The loop runs over every row, so the last matching title supplies the
						// abbreviation.
						for (int i = 0; i < DataTitre.Tab.Length; i++)
						{
							if ((gab.jLang.compareTo(this.chaine, DataTitre.Tab[i][0]) == 0))
							{
								this.chaineAbbregee = DataTitre.Tab[i][1];
								this.chaineInExtenso = this.chaine;
								sl = 0;
								this.type = gab.Mot.TypeMot.TitrePersonne;
							}
						}
						// Even with no title match, the word is still typed TitrePersonne with its
						// text unchanged. Every non-numeric word reaching this point therefore
						// ends up TitrePersonne.
						if ((sl == 1))
						{
							this.type = gab.Mot.TypeMot.TitrePersonne;
							this.chaineInExtenso = this.chaine;
							this.chaineAbbregee = this.chaine;
						}
					}
				}
				else
				{
					this.type = gab.Mot.TypeMot.Divers;
					this.chaineInExtenso = this.chaine;
					this.chaineAbbregee = this.chaine;
				}
			}
        }

        /// <summary>Types des différents mots</summary>
		public enum TypeMot
		{
			/// <summary>
			/// Listed first, so NomVoie is value 0, the default of an unassigned field.
			/// </summary>
			NomVoie,
			TypeVoie,
			NumExtensionVoie,
			Article,
			Adjectif,
			Extension,
			MotCle,
			RangNumerique,
			M,
			Divers,
			TitrePersonne,
		}
	}
}
