/*
 * Fixed table of 52 unaccented upper-case French adjectives, each listed in its masculine,
 * feminine, singular and plural forms where they exist. The static constructor builds it once and
 * exposes it through the read-only Tab reference.
 */
using System;

namespace ZalsaRen.Common.Adresse
{
	public class DataAdjectifs
	{
        /// <summary>
        /// readonly protects only the reference; any caller can still change the array's elements.
        /// </summary>
        public static readonly string[] Tab;
        static DataAdjectifs()
	    {
	        try
	        {
	            int arraySize = 52;
	            if (arraySize < 0)
	            {
	                throw new Exception();
	            }
	            string[] tab = new string[arraySize];
	            // Entries are grouped by adjective, but the order inside a group varies (COURTS
	            // comes before COURTES), so no position-based rule holds within a group.
	            tab[0] = "ANCIEN";
	            tab[1] = "ANCIENNE";
	            tab[2] = "ANCIENNES";
	            tab[3] = "ANCIENS";
	            tab[4] = "BAS";
	            tab[5] = "BASSE";
	            tab[6] = "BASSES";
	            tab[7] = "BEAU";
	            tab[8] = "BEAUX";
	            tab[9] = "BEL";
	            tab[10] = "BELLE";
	            tab[11] = "BELLES";
	            tab[12] = "CLAIR";
	            tab[13] = "CLAIRE";
	            tab[14] = "CLAIRES";
	            tab[15] = "CLAIRS";
	            tab[16] = "COURT";
	            tab[17] = "COURTE";
	            tab[18] = "COURTS";
	            tab[19] = "COURTES";
	            tab[20] = "DERNIER";
	            tab[21] = "DERNIERE";
	            tab[22] = "DERNIERS";
	            tab[23] = "DERNIERES";
	            tab[24] = "GRAND";
	            tab[25] = "GRANDE";
	            tab[26] = "GRANDES";
	            tab[27] = "GRANDS";
	            tab[28] = "HAUT";
	            tab[29] = "HAUTE";
	            tab[30] = "HAUTES";
	            tab[31] = "HAUTS";
	            tab[32] = "LONG";
	            tab[33] = "LONGS";
	            tab[34] = "LONGUE";
	            tab[35] = "LONGUES";
	            tab[36] = "NOUVEAU";
	            tab[37] = "NOUVEAUX";
	            tab[38] = "NOUVELLE";
	            tab[39] = "NOUVELLES";
	            tab[40] = "PETIT";
	            tab[41] = "PETITE";
	            tab[42] = "PETITES";
	            tab[43] = "PETITS";
	            tab[44] = "PREMIER";
	            tab[45] = "PREMIERE";
	            tab[46] = "PREMIERES";
	            tab[47] = "PREMIERS";
	            tab[48] = "VIEILLE";
	            tab[49] = "VIEILLES";
	            tab[50] = "VIEL";
	            tab[51] = "VIEUX";
	            Tab = tab;
	        }
	        catch (Exception)
	        {
	            // The exception is rethrown unchanged; thrown from a static constructor, it
	            // reaches callers as a TypeInitializationException on first use of the class.
	            throw;
	        }
	    }
	}
}
