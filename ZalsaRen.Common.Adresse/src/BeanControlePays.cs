/*
 * Normalizes a country name: setPays stores it and runs corrigePays. An empty name or FRANCE
 * becomes "FRANCE" with code 2, a name found in the DataPays table takes the table's form with
 * code 1, and any other name is left unchanged with code 0.
 */
using System;

namespace ZalsaRen.Common.Adresse
{
	public class BeanControlePays
	{
	    private string pays;
	    private int retour;

	    public virtual void corrigePays()
	    {
	        int retr = 0;
            string strPays = TraitementAdresse.EnleverPonctuation(pays, 0).ToUpper();

	        if (jLang.compareTo(strPays, "") == 0 || jLang.compareTo(strPays, "FRANCE") == 0)
	        {
	            retr = 2;
	            pays = "FRANCE";
	        }
	        else
	        {
	            DataPays dp = new DataPays();
	            dp.first();
	            while (dp.getCurrentPays() != null)
	            {
	                // The scan does not stop on a match, so the last matching entry wins; it ends
	                // when getCurrentPays returns null.
	                if (jLang.compareTo(dp.getCurrentPays(), strPays) == 0)
	                {
	                    retr = 1;
	                    pays = dp.getCurrentPays();
	                    dp.next();
	                }
	                else
	                {
	                    dp.next();
	                }
	            }
	        }
	        retour = retr;
	    }

	    public virtual string getPays()
	    {
	        return pays;
	    }
	    public virtual int getRetour()
	    {
	        return retour;
	    }

	    public virtual void setPays(string varPays)
	    {
	        pays = varPays;
	        corrigePays();
	    }
	}
}
