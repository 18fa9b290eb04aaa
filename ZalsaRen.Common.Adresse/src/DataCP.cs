/*
 * Loads the embedded resource cpcode.txt, XOR-decodes it with the repeating key cle, and keeps its
 * lines in static arrays shared by every instance. Each construction reads and decodes the
 * resource again. The first decoded line gives the record count, and the remaining lines are
 * ';'-separated records. first and next move a per-instance cursor, and the getters cut fields out
 * of the current record.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;

namespace ZalsaRen.Common.Adresse
{
	public class DataCP
	{
        public FileStream fi;
	    /// <summary>
	    /// XOR key applied byte by byte; in the record section it restarts from its first character
	    /// once exhausted.
	    /// </summary>
	    private string cle = "CLE_DECODAGE_PLACEHOLDER";
	    private int index = 0;
	    /// <summary>
	    /// Static, so all instances read whatever the most recent construction decoded.
	    /// </summary>
	    private static byte[] myData = null;
	    private static string[] myDataDecode = null;
	    /// <summary>
	    /// Record count parsed from the header line; it sizes myDataDecode and bounds next.
	    /// </summary>
	    public static int nbLignes = 0;
	    public int nbChar = 0;
	    public Stream sStream;

	    /// <summary>
	    /// Looks the resource up by its exact manifest name; exceptions from the load are caught
	    /// here and not rethrown.
	    /// </summary>
	    public DataCP()
	    {
	        try
	        {
	            Assembly a = Assembly.GetExecutingAssembly();
	            for (int i = 0; i < a.GetManifestResourceNames().Length; i++)
	            {
	                if (a.GetManifestResourceNames()[i].Equals("ZalsaRen.Common.Adresse.Resources.cpcode.txt"))
	                {
	                    sStream = a.GetManifestResourceStream(a.GetManifestResourceNames()[i]);
	                }
	            }
	            reAddataCode();
	        }
	        catch (Exception e)
	        {
	            string s = e.Message;
	        }
	    }
	    public virtual void first()
	    {
	        index = 0;
	    }
	    /// <summary>
	    /// Cuts from just after the first ';' up to the second ';', passing those positions to
	    /// jLang.substring.
	    /// </summary>
	    public virtual string getAchem32()
	    {
	        int pos = jLang.indexOf(myDataDecode[index], ";");
	        return jLang.substring(myDataDecode[index], pos + 1, jLang.indexOf(myDataDecode[index], ";", pos + 1));
	    }
	    /// <summary>
	    /// Same cut one field further on: from after the second ';' to the third.
	    /// </summary>
	    public virtual string getAchem38()
	    {
	        int sep1 = jLang.indexOf(myDataDecode[index], ";");
	        int sep2 = jLang.indexOf(myDataDecode[index], ";", sep1 + 1);
	        return jLang.substring(myDataDecode[index], sep2 + 1, jLang.indexOf(myDataDecode[index], ";", sep2 + 1));
	    }
	    /// <summary>
	    /// The postal code is the first five characters of the record.
	    /// </summary>
	    public virtual string getCP()
	    {
	        return jLang.substring(myDataDecode[index], 0, 5);
	    }
	    /// <summary>
	    /// From after the fourth ';' to the fifth.
	    /// </summary>
	    public virtual string getFlagDistri()
	    {
	        int sep1 = jLang.indexOf(myDataDecode[index], ";");
	        int sep2 = jLang.indexOf(myDataDecode[index], ";", sep1 + 1);
	        int sep3 = jLang.indexOf(myDataDecode[index], ";", sep2 + 1);
	        int sep4 = jLang.indexOf(myDataDecode[index], ";", sep3 + 1);
	        return jLang.substring(myDataDecode[index], sep4 + 1, jLang.indexOf(myDataDecode[index], ";", sep4 + 1));
	    }
	    /// <summary>
	    /// Counted from the end: getLoc32 takes the text between the third- and second-to-last ';',
	    /// and getLoc38 the text between the last two.
	    /// </summary>
	    public virtual string getLoc32()
	    {
	        int sep1 = jLang.lastIndexOf(myDataDecode[index], ";");
	        int sep2 = jLang.lastIndexOf(myDataDecode[index], ";", sep1 - 1);
	        int sep3 = jLang.lastIndexOf(myDataDecode[index], ";", sep2 - 1);
	        return jLang.substring(myDataDecode[index], sep3 + 1, sep2);
	    }
	    public virtual string getLoc38()
	    {
	        int sep1 = jLang.lastIndexOf(myDataDecode[index], ";");
	        int sep2 = jLang.lastIndexOf(myDataDecode[index], ";", sep1 - 1);
	        return jLang.substring(myDataDecode[index], sep2 + 1, sep1);
	    }
	    /// <summary>
	    /// From after the third ';' to the fourth.
	    /// </summary>
	    public virtual string getPartDistri()
	    {
	        int sep1 = jLang.indexOf(myDataDecode[index], ";");
	        int sep2 = jLang.indexOf(myDataDecode[index], ";", sep1 + 1);
	        int sep3 = jLang.indexOf(myDataDecode[index], ";", sep2 + 1);
	        return jLang.substring(myDataDecode[index], sep3 + 1, jLang.indexOf(myDataDecode[index], ";", sep3 + 1));
	    }
	    /// <summary>
	    /// Advances and returns 0, or returns -1 without moving when already on the last record, so
	    /// a loop stops after reading it.
	    /// </summary>
	    public virtual int next()
	    {
	        if (index == nbLignes - 1)
	        {
	            return -1;
	        }
	        else
	        {
	            index++;
	            return 0;
	        }
	    }

	    /// <summary>
	    /// Reads the whole stream, looping because Read may return fewer bytes than requested. It
	    /// then decodes the header until '\n', and the header's first five characters, parsed as an
	    /// integer, give nbLignes. If the parse fails, nbLignes stays 0.
	    /// </summary>
	    private unsafe void reAddataCode()
	    {
            sbyte curDecodedByte;
	        int roundBuffSize;

	        try
	        {
	            //read all the file to memory
	            nbChar = (int)sStream.Length;
	            roundBuffSize = nbChar;
	            if (roundBuffSize < 0)
	            {
	                throw new Exception();
	            }
	            myData = new byte[roundBuffSize];
	            int dataInc = 0;
	            while (dataInc < nbChar)
	            {
	                dataInc += sStream.Read(myData, dataInc, nbChar - dataInc);
	            }
	            sStream.Close();
	        }
	        catch (Exception)
	        {
	            Debug.WriteLine("Ne peut pas se connecter au fichier cpcode.txt");
	        }
	        int i = 0;
	        int k = 0;
	        int decodedArrayLength = 10;
	        if (decodedArrayLength < 0)
	        {
	            throw new Exception();
	        }
	        sbyte[] myDataBytes = new sbyte[decodedArrayLength];
            StringBuilder sb = new StringBuilder(0);
	        while ((curDecodedByte = (sbyte)(myData[i] ^ cle[k])) != (sbyte)'\n')
	        {
	            myDataBytes[i] = curDecodedByte;
	            k++;
	            i++;
	        }
	        // Steps over the header's '\n' in both the data and the key, so record decoding stays
	        // in step with the key.
	        i = i + 1;
	        k = k + 1;
            UTF8Encoding u = new UTF8Encoding(true, true);
	        fixed (sbyte* ptr = myDataBytes)
	        {
	            int.TryParse(new string(ptr, 0, 5, u), out nbLignes);
	        }
	        roundBuffSize = nbLignes;
	        if (roundBuffSize < 0)
	        {
	            throw new Exception();
	        }
	        myDataDecode = new string[roundBuffSize];
            sb = new StringBuilder(0);
	        int idLines = 0;
	        // Each decoded byte is appended as one char, and a record is stored at each '\n', so
	        // trailing bytes with no final '\n' are never stored.
	        for (int j = i; j < myData.Length; j++)
	        {
	            if (k >= cle.Length)
	            {
	                k = 0;
	            }
	            curDecodedByte = (sbyte)(myData[j] ^ cle[k]);
	            if (curDecodedByte == (sbyte)'\n')
	            {
	                myDataDecode[idLines++] = sb.ToString();
	                sb = new StringBuilder(0);
	            }
	            else
	            {
	                sb.Append((char)curDecodedByte);
	            }
	            k++;
	        }
	    }
	}
}
