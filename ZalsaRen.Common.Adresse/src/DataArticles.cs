/*
 * Fixed table of ten upper-case French articles and contractions, built once by the static
 * constructor. Both "L" and "L'" are listed, so an elided article matches with or without its
 * apostrophe.
 */
using System;

namespace ZalsaRen.Common.Adresse
{
	public class DataArticles
	{
        public static readonly string[] Tab;
        static DataArticles()
	    {
	        try
	        {
	            var arraySize = 10;
	            if (arraySize < 0)
	            {
	                throw new Exception();
	            }
	            string[] tab = new string[arraySize];
	            tab[0] = "LA";
	            tab[1] = "LE";
	            tab[2] = "LES";
	            tab[3] = "DE";
	            tab[4] = "DES";
	            tab[5] = "DU";
	            tab[6] = "L";
	            tab[7] = "L'";
	            tab[8] = "AU";
	            tab[9] = "AUX";
	            Tab = tab;
	        }
	        catch (Exception)
	        {
	            throw;
	        }
	    }
	}
}
