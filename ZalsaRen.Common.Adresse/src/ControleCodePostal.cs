/*
 * Checks a postal code and city through BeanControleCP. After one city spelling is rewritten, the
 * code and city are set, verifCP runs with the department, and the corrected city, code and
 * lieu-dit are read back. The getters turn null into empty strings.
 */
using System;

namespace ZalsaRen.Common.Adresse
{
	public class ControleCodePostal
	{

	    public BeanControleCP bcCP = new BeanControleCP();
	    private string _CodePostal;
	    private string _LieuDit;
	    private string _Ville;

	    public ControleCodePostal(string ville, string codePostal, string departement)
        {
	        if (!string.IsNullOrEmpty(ville))
	        {
	            if (ville.Equals("LA HAYE FOUASSIERE", StringComparison.InvariantCultureIgnoreCase))
	                ville = "LA HAIE FOUASSIERE";
	        }
	        bcCP.setCP(codePostal);
	        bcCP.setVille(ville);
	        bcCP.verifCP(departement);
	        _Ville = bcCP.getVille();
	        _CodePostal = bcCP.getCP();
	        _LieuDit = bcCP.getLD();
	    }

	    public ControleCodePostal(string ville, string codePostal)
            : this(ville, codePostal, "")
        {
	    }

	    public virtual string Get_CP()
	    {
	        return _CodePostal ?? ("");
	    }
	    public virtual string Get_LieuDit()
	    {
	        return _LieuDit ?? ("");
	    }
	    public virtual string Get_Ville()
	    {
	        if (string.IsNullOrEmpty(_Ville)) return string.Empty;
	        // A city value holding ';' is returned as empty.
	        if (_Ville.Contains(";")) return string.Empty;
	        return _Ville;
	    }
	}
}
