/*
 * Builds a table of 24 civil, military and religious titles once, when the class is first used;
 * each row pairs the full uppercase title with its abbreviation. Readers take Tab[row][0] for the
 * title and Tab[row][1] for the short form; for example, Tab[5] is { "DOCTEUR", "DR" }.
 */
namespace ZalsaRen.Common.Adresse
{
using System;

public class DataTitre
{
	/// <summary>
	/// Jagged array of 24 two-element rows; readonly fixes only the reference, so rows and cells
	/// stay writable by any code that holds the array.
	/// </summary>
	public static readonly string[][] Tab;

	static DataTitre()
	{
		try
		{
			// Equals the number of rows filled below; one more row without raising it throws
			// IndexOutOfRangeException here.
			int tabSize = 24;
			string[][] temp = new string[tabSize][];
			int i = 0;

			// Row length, 2 for every title: index 0 holds the full form and index 1 the
			// abbreviation.
			int state = 2;
			string[] adjudant = new string[state];
			adjudant[0] = "ADJUDANT";
			adjudant[1] = "ADJ";
			temp[i++] = adjudant;

			state = 2;
			string[] aspirant = new string[state];
			aspirant[0] = "ASPIRANT";
			aspirant[1] = "ASP";
			temp[i++] = aspirant;

			state = 2;
			string[] cardinal = new string[state];
			cardinal[0] = "CARDINAL";
			cardinal[1] = "CDL";
			temp[i++] = cardinal;

			state = 2;
			string[] colonel = new string[state];
			colonel[0] = "COLONEL";
			colonel[1] = "CNL";
			temp[i++] = colonel;

			state = 2;
			string[] commandant = new string[state];
			commandant[0] = "COMMANDANT";
			commandant[1] = "CDT";
			temp[i++] = commandant;

			state = 2;
			string[] docteur = new string[state];
			docteur[0] = "DOCTEUR";
			docteur[1] = "DR";
			temp[i++] = docteur;

			state = 2;
			string[] eveque = new string[state];
			eveque[0] = "EVEQUE";
			eveque[1] = "EVQ";
			temp[i++] = eveque;

			state = 2;
			string[] general = new string[state];
			general[0] = "GENERAL";
			general[1] = "GAL";
			temp[i++] = general;

			state = 2;
			string[] gouverneur = new string[state];
			gouverneur[0] = "GOUVERNEUR";
			gouverneur[1] = "GOUV";
			temp[i++] = gouverneur;

			state = 2;
			string[] ingenieur = new string[state];
			ingenieur[0] = "INGENIEUR";
			ingenieur[1] = "ING";
			temp[i++] = ingenieur;

			state = 2;
			string[] inspecteur = new string[state];
			inspecteur[0] = "INSPECTEUR";
			inspecteur[1] = "INSP";
			temp[i++] = inspecteur;

			state = 2;
			string[] lieutenant = new string[state];
			lieutenant[0] = "LIEUTENANT";
			lieutenant[1] = "LT";
			temp[i++] = lieutenant;

			state = 2;
			string[] lieutenantDeVaisseau = new string[state];
			// Rows run in alphabetical order of the full title, so "LIEUTENANT" sits just before
			// "LIEUTENANT DE VAISSEAU", which starts with it; a scan that takes the first row
			// whose title begins a text stops at the shorter one.
			lieutenantDeVaisseau[0] = "LIEUTENANT DE VAISSEAU";
			lieutenantDeVaisseau[1] = "LTDV";
			temp[i++] = lieutenantDeVaisseau;

			state = 2;
			string[] maitre = new string[state];
			maitre[0] = "MAITRE";
			maitre[1] = "ME";
			temp[i++] = maitre;

			state = 2;
			string[] marechal = new string[state];
			marechal[0] = "MARECHAL";
			marechal[1] = "MAL";
			temp[i++] = marechal;

			state = 2;
			string[] medecin = new string[state];
			medecin[0] = "MEDECIN";
			medecin[1] = "MED";
			temp[i++] = medecin;

			state = 2;
			string[] mr = new string[state];
			mr[0] = "MONSEIGNEUR";
			mr[1] = "MGR";
			temp[i++] = mr;

			state = 2;
			string[] pasteur = new string[state];
			pasteur[0] = "PASTEUR";
			pasteur[1] = "PAST";
			temp[i++] = pasteur;

			state = 2;
			string[] prefet = new string[state];
			prefet[0] = "PREFET";
			prefet[1] = "PREF";
			temp[i++] = prefet;

			state = 2;
			string[] president = new string[state];
			president[0] = "PRESIDENT";
			president[1] = "PDT";
			temp[i++] = president;

			state = 2;
			string[] prof = new string[state];
			prof[0] = "PROFESSEUR";
			prof[1] = "PR";
			temp[i++] = prof;

			state = 2;
			string[] recteur = new string[state];
			recteur[0] = "RECTEUR";
			recteur[1] = "RECT";
			temp[i++] = recteur;

			state = 2;
			string[] sergent = new string[state];
			sergent[0] = "SERGENT";
			sergent[1] = "SGT";
			temp[i++] = sergent;

			state = 2;
			string[] sousPrefet = new string[state];
			sousPrefet[0] = "SOUS PREFET";
			sousPrefet[1] = "SPREF";
			temp[i++] = sousPrefet;

			// Assigned only after all 24 rows are set, so Tab never exposes a partly filled table.
			Tab = temp;
		}
		catch (Exception)
		{
			// Rethrows unchanged. The runtime reports any failure here as a
			// TypeInitializationException on first access, and DataTitre then stays unusable for
			// the life of the application domain.
			throw;
		}
	}
}
}
