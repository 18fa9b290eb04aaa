/*
 * Holds a postal code with its Achem and Loc strings, set by the constructor and publicly
 * writable.
 */
namespace ZalsaRen.Common.Adresse
{
	public class DataLOC
	{
        public string Achem = null;
        public string CP = null;
        public string Loc = null;

        public DataLOC(string CP, string Achem, string Loc)
        {
            this.CP = CP;
            this.Achem = Achem;
            this.Loc = Loc;
        }
    }
}
