using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace ZalsaRen.Common.Adresse
{
	public class BeanControleLigne
	{
	    /// <summary>
	    /// The four address lines, each built by its setter with its own line number.
	    /// </summary>
	    private Ligne L2;
	    private Ligne L3;
	    private Ligne L4;
	    private Ligne L5;
	    /// <summary>
	    /// Global message: setL2 clears it and traitement sets it only in the -2 case.
	    /// </summary>
	    private string Msg;
	    /// <summary>
	    /// Return code of traitement. setL2 resets it to 0, and traitement turns it into -1 or 0
	    /// unless it is already -2.
	    /// </summary>
	    private int retour;
	    /// <summary>
	    /// Cleared by setL2 and handed out as is by getRubErreur.
	    /// </summary>
	    private ArrayList RubErreur;
	    public static Mot NumeroExtensionVoie { get; set; }
	    public static Mot TypeVoie { get; set; }
	    public static Mot NomVoie { get; set; }

        /// <summary>
        /// The voie properties are static, so values left by an earlier address stay visible until
        /// this runs.
        /// </summary>
        public static void ResetVoie()
        {
            NumeroExtensionVoie = null;
            TypeVoie = null;
            NomVoie = null;
        }

        /// <summary>
        /// True once a voie type is recorded, even when no number or name was.
        /// </summary>
        public static bool IsVoieFound
        {
            get { return TypeVoie != null; }
        }

        public virtual string getL2()
	    {
	        return L2.getL();
	    }
	    public virtual string getL3()
	    {
	        return L3.getL();
	    }
	    public virtual string getL4()
	    {
	        return L4.getL();
	    }
	    public virtual string getL5()
	    {
	        return L5.getL();
	    }
	    public virtual string getMsg()
	    {
	        return Msg;
	    }
	    /// <summary>
	    /// Per-line messages; any non-null one makes traitement return -1.
	    /// </summary>
	    public virtual string getMsg2()
	    {
	        return L2.getMsg();
	    }
	    public virtual string getMsg3()
	    {
	        return L3.getMsg();
	    }
	    public virtual string getMsg4()
	    {
	        return L4.getMsg();
	    }
	    public virtual string getMsg5()
	    {
	        return L5.getMsg();
	    }

	    public virtual ArrayList getRubErreur()
	    {
	        return RubErreur;
	    }

	    public virtual void setL2(string chaine)
	    {
	        Msg = null;
	        RubErreur = null;
	        retour = 0;
	        L2 = new Ligne(chaine, 2);
	    }

	    public virtual void setL3(string chaine)
	    {
	        L3 = new Ligne(chaine, 3);
	    }
	    public virtual void setL4(string chaine)
	    {
	        L4 = new Ligne(chaine, 4);
	    }
	    public virtual void setL5(string chaine)
	    {
	        L5 = new Ligne(chaine, 5);
	    }

	    /// <summary>
	    /// Blanks a line whose text equals the first following line that still has words, keeping
	    /// the later copy. For example, with L3 empty, L2 is compared with L4 and cleared if they
	    /// match, and L5 is then not checked against L2. Emptiness is judged by the Rubrique count,
	    /// except in the last L2 branch, which tests L5's text for null.
	    /// </summary>
	    private void supprimerLignesIdentiques()
	    {
	        if (L2.getLr().Count != 0)
	        {
	            if (L3.getLr().Count != 0)
	            {
	                if (jLang.compareTo(L2.getLigne(), L3.getLigne()) == 0)
	                {
	                    L2.ClearLr();
	                }
	            }
	            else if (L4.getLr().Count != 0)
	            {
	                if (jLang.compareTo(L2.getLigne(), L4.getLigne()) == 0)
	                {
	                    L2.ClearLr();
	                }
	            }
	            else if (L5.getLigne() != null)
	            {
	                if (jLang.compareTo(L2.getLigne(), L5.getLigne()) == 0)
	                {
	                    L2.ClearLr();
	                }
	            }
	        }
	        if (L3.getLr().Count != 0)
	        {
	            if (L4.getLr().Count != 0)
	            {
	                if (jLang.compareTo(L3.getLigne(), L4.getLigne()) == 0)
	                {
	                    L3.ClearLr();
	                }
	            }
	            else if (L5.getLr().Count != 0)
	            {
	                if (jLang.compareTo(L3.getLigne(), L5.getLigne()) == 0)
	                {
	                    L3.ClearLr();
	                }
	            }
	        }
	        // L4 is compared with L5 only when both hold words.
	        if ((L4.getLr().Count != 0) && (L5.getLr().Count != 0))
	        {
	            if (jLang.compareTo(L4.getLigne(), L5.getLigne()) == 0)
	            {
	                L4.ClearLr();
	            }
	        }
	    }

	    /// <summary>
	    /// Runs the whole pipeline and returns 0, -1 or -2. All four setters must have run first,
	    /// because every step dereferences all four lines.
	    /// </summary>
	    public virtual int traitement()
	    {
	        ArrayList liste;

            Debug.WriteLine("BCT.traitement() : Debut du traitement ...");

	        supprimerLignesIdentiques();
            Debug.WriteLine("BCT.traitement() : Suppression des lignes identiques OK");

		    // controle de chaque ligne (decoupage et marquage avec le type de mot )
	        L2.controleRubrique();
	        L3.controleRubrique();
	        L4.controleRubrique();
	        L5.controleRubrique();
       
		    // Deplacement des rubriques dans les bonnes lignes .
		    // 	pour chaque ligne creation d'une arrayList ou les rubriques sont à mettre dans des lignes différentes
		    // puis suppression de ces mots (colonne de type_g=0 ) dans la ligne d'origine

		    liste =L2.reorganiseVecteurRubrique();
            Debug.WriteLine("BCT.traitement() : reorganiseVecteur Ligne 2");
	        if (liste.Count != 0)
	        {
	            for (int i = 0; i < liste.Count; i++)
	            {
	                Rubrique rb = (Rubrique) liste[i];
	                switch (rb.getLigne())
	                {
	                    case 3:
	                        L3.ajouteRubrique(rb, true);
	                        break;
	                    case 9:
	                        L3.ajouteRubrique(rb, true);
	                        break;
	                    case 4:
	                        L4.ajouteRubrique(rb, true);
	                        break;
	                    case 5:
	                        L5.ajouteRubrique(rb, true);
	                        break;
	                }
	            }
            }
	        liste.Clear();
	        // Lines are reorganised in the order 2, 3, 4, 5, so a word moved into a later line can
	        // be moved again when that line's turn comes.
	        liste = L3.reorganiseVecteurRubrique();
            Debug.WriteLine("BCT.traitement() : reorganiseVecteur Ligne 3");
	        if (liste.Count != 0)
	        {
	            for (int i = 0; i < liste.Count; i++)
	            {
	                Rubrique rb = (Rubrique) liste[i];
	                switch (rb.getLigne())
	                {
	                    case 2:
	                        L2.ajouteRubrique(rb, true);
	                        break;
	                    case 4:
	                        L4.ajouteRubrique(rb, true);
	                        break;
	                    case 5:
	                        L5.ajouteRubrique(rb, true);
	                        break;
	                }
	            }
            }
	        liste.Clear();
	        liste = L4.reorganiseVecteurRubrique();
            Debug.WriteLine("BCT.traitement() : reorganiseVecteur Ligne 4");

	        Rubrique rb4;
            if (liste.Count != 0)
	        {
	            for (int i = 0; i < liste.Count; i++)
	            {
	                rb4 = (Rubrique) liste[i];
	                switch (rb4.getLigne())
	                {
	                    case 2:
	                        L2.ajouteRubrique(rb4, true);
	                        break;
	                    case 3:
	                        L3.ajouteRubrique(rb4, true);
	                        break;
	                    case 9:
	                        L3.ajouteRubrique(rb4, true);
	                        break;
	                    case 5:
	                        L5.ajouteRubrique(rb4, true);
	                        break;
	                    case 4:
	                        break;
	                }
	            }
            }
	        liste.Clear();
	        liste = L5.reorganiseVecteurRubrique();
            Debug.WriteLine("BCT.traitement() : reorganiseVecteur Ligne 5");
	        if (liste != null)
	        {
	            for (int i = 0; i < liste.Count; i++)
	            {
	                Rubrique rb = (Rubrique) liste[i];
	                switch (rb.getLigne())
	                {
	                    case 2:
	                        L2.ajouteRubrique(rb, true);
	                        break;
	                    case 3:
	                        L3.ajouteRubrique(rb, true);
	                        break;
	                    case 9:
	                        L3.ajouteRubrique(rb, true);
	                        break;
	                    case 4:
	                        L4.ajouteRubrique(rb, true);
	                        break;
	                }
	            }
	        }
            Debug.WriteLine("BCT.traitement() : Reorganisation des vecteurs OK");
	        List<Rubrique> v=L4.reorganiseVecteurRubriqueL4();
            L4.ajouteRubrique(v, true);
            Debug.WriteLine("BCT.traitement() : Reorganisation complémentaire ligne 4 OK");

            Debug.WriteLine("BCT.traitement() : Controles supplémentaires ...");

            // Controles supplementaires  (cas spéciaux ... )

            L2.controleSupp_3();
            L3.controleSupp_3();
		    if (L4.vide())
		    {
		        List<Rubrique> SousCircDeL2 = L2.getLr();
		        List<Rubrique> SousCircDeL3 = L3.getLr();
		        if (!L3.vide())
		        {
		            int FlagDep = 0;
		            for (int st = 0; st < SousCircDeL3.Count; st++)
		            {
		                if (SousCircDeL3[st].getType() == 2)
		                {
		                    FlagDep = 1;
		                    L4.ajouteRubrique(SousCircDeL3[st], true);
		                    L3.supprimeRubrique(st);
		                    // Setting st to the list size ends the loop right after the first
		                    // move.
		                    st = SousCircDeL3.Count;
		                }
		            }
		            if (FlagDep == 0)
		            {
		                for (int st = 0; st < SousCircDeL3.Count; st++)
		                {
		                    if ((SousCircDeL3[st].getType() == 0) || (SousCircDeL3[st].getType() == 3))
		                    {
		                        FlagDep = 1;
		                        List<Rubrique> v4= new List<Rubrique>{SousCircDeL3[st]};
		                        L4.ajouteRubrique(v4, true);
		                        L3.supprimeRubrique(st);
		                        st = SousCircDeL3.Count;
		                    }
		                }
		            }
		            if (FlagDep == 0)
		            {
		                for (int st = 0; st < SousCircDeL2.Count; st++)
		                {
		                    if ((SousCircDeL2[st].getType() == 0) || (SousCircDeL2[st].getType() == 2) ||
		                        (SousCircDeL2[st].getType() == 3))
		                    {
		                        List<Rubrique> v4=new List<Rubrique> {SousCircDeL2[st]};
		                        L4.ajouteRubrique(v4, true);
		                        L2.supprimeRubrique(st);
		                        st = SousCircDeL2.Count;
		                    }
		                }
		            }
		        }
		        else
		        {
		            for (int st = 0; st < SousCircDeL2.Count; st++)
		            {
		                if (SousCircDeL2[st].getType() == 0)
		                {
		                    List<Rubrique> v4=new List<Rubrique>{SousCircDeL2[st]};
		                    L4.ajouteRubrique(v4, true);
		                    L2.supprimeRubrique(st);
		                    st = SousCircDeL2.Count;
		                }
		            }
		        }
		    }
		    L4.controleSupp_5();

            L2.controleSupp_1();
            L3.controleSupp_1();
            L4.controleSupp_1();
		    L2.controleSupp_2();
		    L3.controleSupp_2();

		    // determination du code retour
		    if (retour == -2)
		    {
	            // A -2 code takes priority over the line messages: it is kept, and only the global
	            // message is added.
	            Debug.WriteLine("BCT.Traitement() : Retour = -2");
		        Msg = "Une ou plusieurs lignes sont trop longues";
		    }
		    else if ((L2.getMsg() != null) || (L3.getMsg() != null) || (L4.getMsg() != null) || (L5.getMsg() != null))
		    {
	            retour = -1;
            }
		    else
		    {
		        retour = 0;
		    }
		    return retour;
	    }

        public BeanControleLigne()
        {
        }
    }
}
