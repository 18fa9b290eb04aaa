/*
 * Wraps BeanControlePays: the constructor runs the country correction and Get_Pays returns the
 * corrected name.
 */
namespace ZalsaRen.Common.Adresse
{
	public class ControlePays
	{

	    public BeanControlePays bcpays = new BeanControlePays();
	    private string _Pays;

	    public ControlePays(string sPays)
	    {
	        _Pays = sPays;
	        bcpays.setPays(_Pays);
	        bcpays.corrigePays();
        }

	    public virtual string Get_Pays()
	    {
	        return bcpays.getPays();
	    }

    }
}
