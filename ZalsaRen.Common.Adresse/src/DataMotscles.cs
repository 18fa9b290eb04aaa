/*
 * Builds, once per process, a fixed table of 273 address and civility words and publishes it
 * through the static field Tab. The static constructor creates each entry as a five-string row
 * holding, in order, a code, a spelling, its normalized form, its short form and a category code.
 * It stores each row at the next free index of a 273-slot array. Only after every slot is filled
 * does it assign the array to Tab, so no reader sees a half-built table. Rows sharing a category
 * value sit together. Each spelling variant gets its own row pointing to the same normalized and
 * short forms.
 */
using System;

namespace ZalsaRen.Common.Adresse
{
	/// <summary>
	/// Classe contenant les données pour Motscles
	/// </summary>
	public class DataMotscles 
	{

        /// <summary>
        /// Table des valeurs : 
		///	(2,1) : COD_MOT
		///	(2,2) : LIB_MOT
		///	(2,3) : MOT_NORME
		///	(2,4) : MOT_ABB
		///	(2,5) : COD_CAT
        /// </summary>
		public static readonly string[][] Tab;

		/// <summary>
		/// Runs once, before the first access to Tab; the runtime blocks other threads until it has
		/// finished. For codes 1 through 272 the row with code k sits at rTab[k-1]; the last row
		/// breaks this rule (see the POSTE#RESTANTE entry). The array size 273 must match the
		/// number of rows stored. One extra assignment would throw IndexOutOfRangeException and
		/// leave the whole type unusable. One fewer would leave a null row inside Tab.
		/// </summary>
		static DataMotscles() 
		{
			// Covers every row allocation and assignment plus the final store into Tab. Any
			// exception raised here therefore goes through the catch below before leaving the
			// constructor.
			try 
			{
				// 273 lignes
				// 5 colonnes
				string[][] rTab = new string[273][];
				// alloc ligne 1
				string[] rLig1 = new string[5] ;
				// Columns are read zero-based: [0] code as decimal text, [1] spelling, [2]
				// normalized word, [3] short form, [4] category code. The field's doc comment
				// numbers the same columns from 1, so its (2,3) MOT_NORME is index 2. Every value,
				// numeric ones included, is a string, so a numeric comparison needs parsing first.
				// For this row, spelling MONSIEUR gives normalized MONSIEUR, short form M and
				// category "0".
				rLig1[0] = "1";
				rLig1[1] = "MONSIEUR";
				rLig1[2] = "MONSIEUR";
				rLig1[3] = "M";
				rLig1[4] = "0";
				rTab[0] = rLig1;
				// alloc ligne 2
				string[] rLig2 = new string[5] ;
				// A second spelling of the same word: MR carries exactly the same [2], [3] and [4]
				// as the MONSIEUR row. Either spelling therefore leads to MONSIEUR / M / "0", and
				// only the code in [0] tells the two rows apart.
				rLig2[0] = "2";
				rLig2[1] = "MR";
				rLig2[2] = "MONSIEUR";
				rLig2[3] = "M";
				rLig2[4] = "0";
				rTab[1] = rLig2;
				// alloc ligne 3
				string[] rLig3 = new string[5] ;
				// Starts the group of four spellings, codes 3 to 6, that all lead to MADEMOISELLE
				// with short form MLLE. The fourth spelling, MLLE, equals the short form itself,
				// so a value that is already abbreviated also finds a row and maps back to the
				// same short form.
				rLig3[0] = "3";
				rLig3[1] = "MADEMOISELLE";
				rLig3[2] = "MADEMOISELLE";
				rLig3[3] = "MLLE";
				rLig3[4] = "0";
				rTab[2] = rLig3;
				// alloc ligne 4
				string[] rLig4 = new string[5] ;
				rLig4[0] = "4";
				rLig4[1] = "MELLE";
				rLig4[2] = "MADEMOISELLE";
				rLig4[3] = "MLLE";
				rLig4[4] = "0";
				rTab[3] = rLig4;
				// alloc ligne 5
				string[] rLig5 = new string[5] ;
				rLig5[0] = "5";
				rLig5[1] = "MLE";
				rLig5[2] = "MADEMOISELLE";
				rLig5[3] = "MLLE";
				rLig5[4] = "0";
				rTab[4] = rLig5;
				// alloc ligne 6
				string[] rLig6 = new string[5] ;
				rLig6[0] = "6";
				rLig6[1] = "MLLE";
				rLig6[2] = "MADEMOISELLE";
				rLig6[3] = "MLLE";
				rLig6[4] = "0";
				rTab[5] = rLig6;
				// alloc ligne 7
				string[] rLig7 = new string[5] ;
				// Plural group, codes 7 to 9, with normalized form MADEMOISELLES and short form
				// MLLES. The normalized value differs from the first spelling, MESDEMOISELLES, and
				// is not itself any row's [1] in the table. A search on [1] for MADEMOISELLES
				// therefore finds nothing, while MLLES, the short form, does have its own row.
				rLig7[0] = "7";
				rLig7[1] = "MESDEMOISELLES";
				rLig7[2] = "MADEMOISELLES";
				rLig7[3] = "MLLES";
				rLig7[4] = "0";
				rTab[6] = rLig7;
				// alloc ligne 8
				string[] rLig8 = new string[5] ;
				rLig8[0] = "8";
				rLig8[1] = "MLES";
				rLig8[2] = "MADEMOISELLES";
				rLig8[3] = "MLLES";
				rLig8[4] = "0";
				rTab[7] = rLig8;
				// alloc ligne 9
				string[] rLig9 = new string[5] ;
				rLig9[0] = "9";
				rLig9[1] = "MLLES";
				rLig9[2] = "MADEMOISELLES";
				rLig9[3] = "MLLES";
				rLig9[4] = "0";
				rTab[8] = rLig9;
				// alloc ligne 10
				string[] rLig10 = new string[5] ;
				// Group for codes 10 to 12: MESSIEURS, MM and MRS all give normalized MESSIEURS
				// and short form MM. As with MLLE, the short form MM is also one of the spellings.
				rLig10[0] = "10";
				rLig10[1] = "MESSIEURS";
				rLig10[2] = "MESSIEURS";
				rLig10[3] = "MM";
				rLig10[4] = "0";
				rTab[9] = rLig10;
				// alloc ligne 11
				string[] rLig11 = new string[5] ;
				rLig11[0] = "11";
				rLig11[1] = "MM";
				rLig11[2] = "MESSIEURS";
				rLig11[3] = "MM";
				rLig11[4] = "0";
				rTab[10] = rLig11;
				// alloc ligne 12
				string[] rLig12 = new string[5] ;
				rLig12[0] = "12";
				rLig12[1] = "MRS";
				rLig12[2] = "MESSIEURS";
				rLig12[3] = "MM";
				rLig12[4] = "0";
				rTab[11] = rLig12;
				// alloc ligne 13
				string[] rLig13 = new string[5] ;
				// Group for codes 13 to 15: MADAME, ME and MME lead to MADAME with short form MME.
				// The two-letter spelling ME reaches the same result as the full word.
				rLig13[0] = "13";
				rLig13[1] = "MADAME";
				rLig13[2] = "MADAME";
				rLig13[3] = "MME";
				rLig13[4] = "0";
				rTab[12] = rLig13;
				// alloc ligne 14
				string[] rLig14 = new string[5] ;
				rLig14[0] = "14";
				rLig14[1] = "ME";
				rLig14[2] = "MADAME";
				rLig14[3] = "MME";
				rLig14[4] = "0";
				rTab[13] = rLig14;
				// alloc ligne 15
				string[] rLig15 = new string[5] ;
				rLig15[0] = "15";
				rLig15[1] = "MME";
				rLig15[2] = "MADAME";
				rLig15[3] = "MME";
				rLig15[4] = "0";
				rTab[14] = rLig15;
				// alloc ligne 16
				string[] rLig16 = new string[5] ;
				// Plural of the previous group: MESDAMES and MMES, codes 16 and 17, give
				// normalized MESDAMES and short form MMES.
				rLig16[0] = "16";
				rLig16[1] = "MESDAMES";
				rLig16[2] = "MESDAMES";
				rLig16[3] = "MMES";
				rLig16[4] = "0";
				rTab[15] = rLig16;
				// alloc ligne 17
				string[] rLig17 = new string[5] ;
				rLig17[0] = "17";
				rLig17[1] = "MMES";
				rLig17[2] = "MESDAMES";
				rLig17[3] = "MMES";
				rLig17[4] = "0";
				rTab[16] = rLig17;
				// alloc ligne 18
				string[] rLig18 = new string[5] ;
				// Last group with category "0", codes 18 to 21. NO, NUM, NUME and NUMERO all give
				// NUMERO with short form NUME. The category-0 rows end at index 20, so any range
				// scan by category can stop there.
				rLig18[0] = "18";
				rLig18[1] = "NO";
				rLig18[2] = "NUMERO";
				rLig18[3] = "NUME";
				rLig18[4] = "0";
				rTab[17] = rLig18;
				// alloc ligne 19
				string[] rLig19 = new string[5] ;
				rLig19[0] = "19";
				rLig19[1] = "NUM";
				rLig19[2] = "NUMERO";
				rLig19[3] = "NUME";
				rLig19[4] = "0";
				rTab[18] = rLig19;
				// alloc ligne 20
				string[] rLig20 = new string[5] ;
				rLig20[0] = "20";
				rLig20[1] = "NUME";
				rLig20[2] = "NUMERO";
				rLig20[3] = "NUME";
				rLig20[4] = "0";
				rTab[19] = rLig20;
				// alloc ligne 21
				string[] rLig21 = new string[5] ;
				rLig21[0] = "21";
				rLig21[1] = "NUMERO";
				rLig21[2] = "NUMERO";
				rLig21[3] = "NUME";
				rLig21[4] = "0";
				rTab[20] = rLig21;
				// alloc ligne 22
				string[] rLig22 = new string[5] ;
				// Category "2" starts here at code 22, index 21, and runs through code 102. AGCE,
				// AGEN and AGENCE give AGENCE / AGCE. The plural row that follows shows a pattern
				// used throughout the table: the normalized form keeps the plural AGENCES, while
				// the short form stays the singular one, AGCE.
				rLig22[0] = "22";
				rLig22[1] = "AGCE";
				rLig22[2] = "AGENCE";
				rLig22[3] = "AGCE";
				rLig22[4] = "2";
				rTab[21] = rLig22;
				// alloc ligne 23
				string[] rLig23 = new string[5] ;
				rLig23[0] = "23";
				rLig23[1] = "AGEN";
				rLig23[2] = "AGENCE";
				rLig23[3] = "AGCE";
				rLig23[4] = "2";
				rTab[22] = rLig23;
				// alloc ligne 24
				string[] rLig24 = new string[5] ;
				rLig24[0] = "24";
				rLig24[1] = "AGENCE";
				rLig24[2] = "AGENCE";
				rLig24[3] = "AGCE";
				rLig24[4] = "2";
				rTab[23] = rLig24;
				// alloc ligne 25
				string[] rLig25 = new string[5] ;
				rLig25[0] = "25";
				rLig25[1] = "AGENCES";
				rLig25[2] = "AGENCES";
				rLig25[3] = "AGCE";
				rLig25[4] = "2";
				rTab[24] = rLig25;
				// alloc ligne 26
				string[] rLig26 = new string[5] ;
				// Seven singular spellings, codes 26 to 32, share one result. For example, the row
				// with code 31 and spelling APPT yields [2] APPARTEMENT, [3] APP, [4] "2". The
				// plural APPARTEMENTS, code 33, keeps its plural normalized form but the same
				// short form APP.
				rLig26[0] = "26";
				rLig26[1] = "APP";
				rLig26[2] = "APPARTEMENT";
				rLig26[3] = "APP";
				rLig26[4] = "2";
				rTab[25] = rLig26;
				// alloc ligne 27
				string[] rLig27 = new string[5] ;
				rLig27[0] = "27";
				rLig27[1] = "APPA";
				rLig27[2] = "APPARTEMENT";
				rLig27[3] = "APP";
				rLig27[4] = "2";
				rTab[26] = rLig27;
				// alloc ligne 28
				string[] rLig28 = new string[5] ;
				rLig28[0] = "28";
				rLig28[1] = "APPART";
				rLig28[2] = "APPARTEMENT";
				rLig28[3] = "APP";
				rLig28[4] = "2";
				rTab[27] = rLig28;
				// alloc ligne 29
				string[] rLig29 = new string[5] ;
				rLig29[0] = "29";
				rLig29[1] = "APPARTEMENT";
				rLig29[2] = "APPARTEMENT";
				rLig29[3] = "APP";
				rLig29[4] = "2";
				rTab[28] = rLig29;
				// alloc ligne 30
				string[] rLig30 = new string[5] ;
				rLig30[0] = "30";
				rLig30[1] = "APPRT";
				rLig30[2] = "APPARTEMENT";
				rLig30[3] = "APP";
				rLig30[4] = "2";
				rTab[29] = rLig30;
				// alloc ligne 31
				string[] rLig31 = new string[5] ;
				rLig31[0] = "31";
				rLig31[1] = "APPT";
				rLig31[2] = "APPARTEMENT";
				rLig31[3] = "APP";
				rLig31[4] = "2";
				rTab[30] = rLig31;
				// alloc ligne 32
				string[] rLig32 = new string[5] ;
				rLig32[0] = "32";
				rLig32[1] = "APT";
				rLig32[2] = "APPARTEMENT";
				rLig32[3] = "APP";
				rLig32[4] = "2";
				rTab[31] = rLig32;
				// alloc ligne 33
				string[] rLig33 = new string[5] ;
				rLig33[0] = "33";
				rLig33[1] = "APPARTEMENTS";
				rLig33[2] = "APPARTEMENTS";
				rLig33[3] = "APP";
				rLig33[4] = "2";
				rTab[32] = rLig33;
				// alloc ligne 34
				string[] rLig34 = new string[5] ;
				// ASSOCIATION group, codes 34 to 39. ASS, ASSO, ASSOC, ASSOCIAT and ASSOCIATION
				// give ASSOCIATION / ASSO. ASSOCIATIONS keeps the plural as its normalized form,
				// again with short form ASSO.
				rLig34[0] = "34";
				rLig34[1] = "ASS";
				rLig34[2] = "ASSOCIATION";
				rLig34[3] = "ASSO";
				rLig34[4] = "2";
				rTab[33] = rLig34;
				// alloc ligne 35
				string[] rLig35 = new string[5] ;
				rLig35[0] = "35";
				rLig35[1] = "ASSO";
				rLig35[2] = "ASSOCIATION";
				rLig35[3] = "ASSO";
				rLig35[4] = "2";
				rTab[34] = rLig35;
				// alloc ligne 36
				string[] rLig36 = new string[5] ;
				rLig36[0] = "36";
				rLig36[1] = "ASSOC";
				rLig36[2] = "ASSOCIATION";
				rLig36[3] = "ASSO";
				rLig36[4] = "2";
				rTab[35] = rLig36;
				// alloc ligne 37
				string[] rLig37 = new string[5] ;
				rLig37[0] = "37";
				rLig37[1] = "ASSOCIAT";
				rLig37[2] = "ASSOCIATION";
				rLig37[3] = "ASSO";
				rLig37[4] = "2";
				rTab[36] = rLig37;
				// alloc ligne 38
				string[] rLig38 = new string[5] ;
				rLig38[0] = "38";
				rLig38[1] = "ASSOCIATION";
				rLig38[2] = "ASSOCIATION";
				rLig38[3] = "ASSO";
				rLig38[4] = "2";
				rTab[37] = rLig38;
				// alloc ligne 39
				string[] rLig39 = new string[5] ;
				rLig39[0] = "39";
				rLig39[1] = "ASSOCIATIONS";
				rLig39[2] = "ASSOCIATIONS";
				rLig39[3] = "ASSO";
				rLig39[4] = "2";
				rTab[38] = rLig39;
				// alloc ligne 40
				string[] rLig40 = new string[5] ;
				// For BAL the three string columns hold the same value, so the row only marks the
				// word as known without changing it. The single word BOITE in the next row also
				// gives BAL in category "2". The joined entry BOITE#POSTALE near the end of the
				// table is a separate row that gives BP in category "5".
				rLig40[0] = "40";
				rLig40[1] = "BAL";
				rLig40[2] = "BAL";
				rLig40[3] = "BAL";
				rLig40[4] = "2";
				rTab[39] = rLig40;
				// alloc ligne 41
				string[] rLig41 = new string[5] ;
				rLig41[0] = "41";
				rLig41[1] = "BOITE";
				rLig41[2] = "BAL";
				rLig41[3] = "BAL";
				rLig41[4] = "2";
				rTab[40] = rLig41;
				// alloc ligne 42
				string[] rLig42 = new string[5] ;
				// CHAMBRE group: CHAM, CHAMB, CHAMBRE, CHB, CHBR and CHBRE, codes 42 to 47, give
				// CHAMBRE / CHBR. The plural CHAMBRES, code 48, follows the plural pattern with
				// normalized CHAMBRES and short form CHBR.
				rLig42[0] = "42";
				rLig42[1] = "CHAM";
				rLig42[2] = "CHAMBRE";
				rLig42[3] = "CHBR";
				rLig42[4] = "2";
				rTab[41] = rLig42;
				// alloc ligne 43
				string[] rLig43 = new string[5] ;
				rLig43[0] = "43";
				rLig43[1] = "CHAMB";
				rLig43[2] = "CHAMBRE";
				rLig43[3] = "CHBR";
				rLig43[4] = "2";
				rTab[42] = rLig43;
				// alloc ligne 44
				string[] rLig44 = new string[5] ;
				rLig44[0] = "44";
				rLig44[1] = "CHAMBRE";
				rLig44[2] = "CHAMBRE";
				rLig44[3] = "CHBR";
				rLig44[4] = "2";
				rTab[43] = rLig44;
				// alloc ligne 45
				string[] rLig45 = new string[5] ;
				rLig45[0] = "45";
				rLig45[1] = "CHB";
				rLig45[2] = "CHAMBRE";
				rLig45[3] = "CHBR";
				rLig45[4] = "2";
				rTab[44] = rLig45;
				// alloc ligne 46
				string[] rLig46 = new string[5] ;
				rLig46[0] = "46";
				rLig46[1] = "CHBR";
				rLig46[2] = "CHAMBRE";
				rLig46[3] = "CHBR";
				rLig46[4] = "2";
				rTab[45] = rLig46;
				// alloc ligne 47
				string[] rLig47 = new string[5] ;
				rLig47[0] = "47";
				rLig47[1] = "CHBRE";
				rLig47[2] = "CHAMBRE";
				rLig47[3] = "CHBR";
				rLig47[4] = "2";
				rTab[46] = rLig47;
				// alloc ligne 48
				string[] rLig48 = new string[5] ;
				rLig48[0] = "48";
				rLig48[1] = "CHAMBRES";
				rLig48[2] = "CHAMBRES";
				rLig48[3] = "CHBR";
				rLig48[4] = "2";
				rTab[47] = rLig48;
				// alloc ligne 49
				string[] rLig49 = new string[5] ;
				// CHEZ, CO and CZ, codes 49 to 51, all give CHEZ in all three string columns.
				// Two-letter inputs are therefore rewritten to the four-letter word for both the
				// normalized and the short form.
				rLig49[0] = "49";
				rLig49[1] = "CHEZ";
				rLig49[2] = "CHEZ";
				rLig49[3] = "CHEZ";
				rLig49[4] = "2";
				rTab[48] = rLig49;
				// alloc ligne 50
				string[] rLig50 = new string[5] ;
				rLig50[0] = "50";
				rLig50[1] = "CO";
				rLig50[2] = "CHEZ";
				rLig50[3] = "CHEZ";
				rLig50[4] = "2";
				rTab[49] = rLig50;
				// alloc ligne 51
				string[] rLig51 = new string[5] ;
				rLig51[0] = "51";
				rLig51[1] = "CZ";
				rLig51[2] = "CHEZ";
				rLig51[3] = "CHEZ";
				rLig51[4] = "2";
				rTab[50] = rLig51;
				// alloc ligne 52
				string[] rLig52 = new string[5] ;
				// CIDEX has a single row whose spelling, normalized and short forms are identical,
				// like BAL above.
				rLig52[0] = "52";
				rLig52[1] = "CIDEX";
				rLig52[2] = "CIDEX";
				rLig52[3] = "CIDEX";
				rLig52[4] = "2";
				rTab[51] = rLig52;
				// alloc ligne 53
				string[] rLig53 = new string[5] ;
				// COMITE and its plural: both rows share short form COMITE, and the plural keeps
				// COMITES as its normalized value.
				rLig53[0] = "53";
				rLig53[1] = "COMITE";
				rLig53[2] = "COMITE";
				rLig53[3] = "COMITE";
				rLig53[4] = "2";
				rTab[52] = rLig53;
				// alloc ligne 54
				string[] rLig54 = new string[5] ;
				rLig54[0] = "54";
				rLig54[1] = "COMITES";
				rLig54[2] = "COMITES";
				rLig54[3] = "COMITE";
				rLig54[4] = "2";
				rTab[53] = rLig54;
				// alloc ligne 55
				string[] rLig55 = new string[5] ;
				// CIE, COMPAGNIE and COMPAGNIES give short form CIE. The singular spellings
				// normalize to COMPAGNIE and the plural to COMPAGNIES.
				rLig55[0] = "55";
				rLig55[1] = "CIE";
				rLig55[2] = "COMPAGNIE";
				rLig55[3] = "CIE";
				rLig55[4] = "2";
				rTab[54] = rLig55;
				// alloc ligne 56
				string[] rLig56 = new string[5] ;
				rLig56[0] = "56";
				rLig56[1] = "COMPAGNIE";
				rLig56[2] = "COMPAGNIE";
				rLig56[3] = "CIE";
				rLig56[4] = "2";
				rTab[55] = rLig56;
				// alloc ligne 57
				string[] rLig57 = new string[5] ;
				rLig57[0] = "57";
				rLig57[1] = "COMPAGNIES";
				rLig57[2] = "COMPAGNIES";
				rLig57[3] = "CIE";
				rLig57[4] = "2";
				rTab[56] = rLig57;
				// alloc ligne 58
				string[] rLig58 = new string[5] ;
				// COULOIR group, codes 58 to 61. CLR, COUL and COULOIR give COULOIR / COUL, and
				// COULOIRS gives COULOIRS / COUL.
				rLig58[0] = "58";
				rLig58[1] = "CLR";
				rLig58[2] = "COULOIR";
				rLig58[3] = "COUL";
				rLig58[4] = "2";
				rTab[57] = rLig58;
				// alloc ligne 59
				string[] rLig59 = new string[5] ;
				rLig59[0] = "59";
				rLig59[1] = "COUL";
				rLig59[2] = "COULOIR";
				rLig59[3] = "COUL";
				rLig59[4] = "2";
				rTab[58] = rLig59;
				// alloc ligne 60
				string[] rLig60 = new string[5] ;
				rLig60[0] = "60";
				rLig60[1] = "COULOIR";
				rLig60[2] = "COULOIR";
				rLig60[3] = "COUL";
				rLig60[4] = "2";
				rTab[59] = rLig60;
				// alloc ligne 61
				string[] rLig61 = new string[5] ;
				rLig61[0] = "61";
				rLig61[1] = "COULOIRS";
				rLig61[2] = "COULOIRS";
				rLig61[3] = "COUL";
				rLig61[4] = "2";
				rTab[60] = rLig61;
				// alloc ligne 62
				string[] rLig62 = new string[5] ;
				// ESCALIER group, codes 62 to 66. ESC, ESCA, ESCAL and ESCALIER give ESCALIER /
				// ESCA, and the plural ESCALIERS keeps its own normalized form.
				rLig62[0] = "62";
				rLig62[1] = "ESC";
				rLig62[2] = "ESCALIER";
				rLig62[3] = "ESCA";
				rLig62[4] = "2";
				rTab[61] = rLig62;
				// alloc ligne 63
				string[] rLig63 = new string[5] ;
				rLig63[0] = "63";
				rLig63[1] = "ESCA";
				rLig63[2] = "ESCALIER";
				rLig63[3] = "ESCA";
				rLig63[4] = "2";
				rTab[62] = rLig63;
				// alloc ligne 64
				string[] rLig64 = new string[5] ;
				rLig64[0] = "64";
				rLig64[1] = "ESCAL";
				rLig64[2] = "ESCALIER";
				rLig64[3] = "ESCA";
				rLig64[4] = "2";
				rTab[63] = rLig64;
				// alloc ligne 65
				string[] rLig65 = new string[5] ;
				rLig65[0] = "65";
				rLig65[1] = "ESCALIER";
				rLig65[2] = "ESCALIER";
				rLig65[3] = "ESCA";
				rLig65[4] = "2";
				rTab[64] = rLig65;
				// alloc ligne 66
				string[] rLig66 = new string[5] ;
				rLig66[0] = "66";
				rLig66[1] = "ESCALIERS";
				rLig66[2] = "ESCALIERS";
				rLig66[3] = "ESCA";
				rLig66[4] = "2";
				rTab[65] = rLig66;
				// alloc ligne 67
				string[] rLig67 = new string[5] ;
				// ETABLISSEMENT group, codes 67 to 73, with six singular spellings including the
				// truncated forms ETABLISSEMT and ETABLT. All of them, and the plural, share short
				// form ETS, which is also the spelling in the row with code 72.
				rLig67[0] = "67";
				rLig67[1] = "ETAB";
				rLig67[2] = "ETABLISSEMENT";
				rLig67[3] = "ETS";
				rLig67[4] = "2";
				rTab[66] = rLig67;
				// alloc ligne 68
				string[] rLig68 = new string[5] ;
				rLig68[0] = "68";
				rLig68[1] = "ETABLIS";
				rLig68[2] = "ETABLISSEMENT";
				rLig68[3] = "ETS";
				rLig68[4] = "2";
				rTab[67] = rLig68;
				// alloc ligne 69
				string[] rLig69 = new string[5] ;
				rLig69[0] = "69";
				rLig69[1] = "ETABLISSEMENT";
				rLig69[2] = "ETABLISSEMENT";
				rLig69[3] = "ETS";
				rLig69[4] = "2";
				rTab[68] = rLig69;
				// alloc ligne 70
				string[] rLig70 = new string[5] ;
				rLig70[0] = "70";
				rLig70[1] = "ETABLISSEMT";
				rLig70[2] = "ETABLISSEMENT";
				rLig70[3] = "ETS";
				rLig70[4] = "2";
				rTab[69] = rLig70;
				// alloc ligne 71
				string[] rLig71 = new string[5] ;
				rLig71[0] = "71";
				rLig71[1] = "ETABLT";
				rLig71[2] = "ETABLISSEMENT";
				rLig71[3] = "ETS";
				rLig71[4] = "2";
				rTab[70] = rLig71;
				// alloc ligne 72
				string[] rLig72 = new string[5] ;
				rLig72[0] = "72";
				rLig72[1] = "ETS";
				rLig72[2] = "ETABLISSEMENT";
				rLig72[3] = "ETS";
				rLig72[4] = "2";
				rTab[71] = rLig72;
				// alloc ligne 73
				string[] rLig73 = new string[5] ;
				rLig73[0] = "73";
				rLig73[1] = "ETABLISSEMENTS";
				rLig73[2] = "ETABLISSEMENTS";
				rLig73[3] = "ETS";
				rLig73[4] = "2";
				rTab[72] = rLig73;
				// alloc ligne 74
				string[] rLig74 = new string[5] ;
				// ETAGE group, codes 74 to 78. ETAG, ETAGE, ETG and ETGE give ETAGE / ETG, and
				// ETAGES keeps its plural normalized form.
				rLig74[0] = "74";
				rLig74[1] = "ETAG";
				rLig74[2] = "ETAGE";
				rLig74[3] = "ETG";
				rLig74[4] = "2";
				rTab[73] = rLig74;
				// alloc ligne 75
				string[] rLig75 = new string[5] ;
				rLig75[0] = "75";
				rLig75[1] = "ETAGE";
				rLig75[2] = "ETAGE";
				rLig75[3] = "ETG";
				rLig75[4] = "2";
				rTab[74] = rLig75;
				// alloc ligne 76
				string[] rLig76 = new string[5] ;
				rLig76[0] = "76";
				rLig76[1] = "ETG";
				rLig76[2] = "ETAGE";
				rLig76[3] = "ETG";
				rLig76[4] = "2";
				rTab[75] = rLig76;
				// alloc ligne 77
				string[] rLig77 = new string[5] ;
				rLig77[0] = "77";
				rLig77[1] = "ETGE";
				rLig77[2] = "ETAGE";
				rLig77[3] = "ETG";
				rLig77[4] = "2";
				rTab[76] = rLig77;
				// alloc ligne 78
				string[] rLig78 = new string[5] ;
				rLig78[0] = "78";
				rLig78[1] = "ETAGES";
				rLig78[2] = "ETAGES";
				rLig78[3] = "ETG";
				rLig78[4] = "2";
				rTab[77] = rLig78;
				// alloc ligne 79
				string[] rLig79 = new string[5] ;
				// Multiword entries store # between words in [1], [2] and [3] alike. A string
				// equality test against [1] therefore only holds for text already joined with #,
				// not for the same words separated by spaces. The plural FOYERS#LOGEMENTS, code
				// 80, keeps its plural normalized form and shares the short form FOYER#LOGEMENT.
				rLig79[0] = "79";
				rLig79[1] = "FOYER#LOGEMENT";
				rLig79[2] = "FOYER#LOGEMENT";
				rLig79[3] = "FOYER#LOGEMENT";
				rLig79[4] = "2";
				rTab[78] = rLig79;
				// alloc ligne 80
				string[] rLig80 = new string[5] ;
				rLig80[0] = "80";
				rLig80[1] = "FOYERS#LOGEMENTS";
				rLig80[2] = "FOYERS#LOGEMENTS";
				rLig80[3] = "FOYER#LOGEMENT";
				rLig80[4] = "2";
				rTab[79] = rLig80;
				// alloc ligne 81
				string[] rLig81 = new string[5] ;
				// LOGEMENT group, codes 81 to 87, with six singular spellings: LGMT, LGT, LOG,
				// LOGEMENT, LOGEMT and LOGT. All give LOGEMENT / LOGT. LOGT is both a spelling and
				// the short form.
				rLig81[0] = "81";
				rLig81[1] = "LGMT";
				rLig81[2] = "LOGEMENT";
				rLig81[3] = "LOGT";
				rLig81[4] = "2";
				rTab[80] = rLig81;
				// alloc ligne 82
				string[] rLig82 = new string[5] ;
				rLig82[0] = "82";
				rLig82[1] = "LGT";
				rLig82[2] = "LOGEMENT";
				rLig82[3] = "LOGT";
				rLig82[4] = "2";
				rTab[81] = rLig82;
				// alloc ligne 83
				string[] rLig83 = new string[5] ;
				rLig83[0] = "83";
				rLig83[1] = "LOG";
				rLig83[2] = "LOGEMENT";
				rLig83[3] = "LOGT";
				rLig83[4] = "2";
				rTab[82] = rLig83;
				// alloc ligne 84
				string[] rLig84 = new string[5] ;
				rLig84[0] = "84";
				rLig84[1] = "LOGEMENT";
				rLig84[2] = "LOGEMENT";
				rLig84[3] = "LOGT";
				rLig84[4] = "2";
				rTab[83] = rLig84;
				// alloc ligne 85
				string[] rLig85 = new string[5] ;
				rLig85[0] = "85";
				rLig85[1] = "LOGEMT";
				rLig85[2] = "LOGEMENT";
				rLig85[3] = "LOGT";
				rLig85[4] = "2";
				rTab[84] = rLig85;
				// alloc ligne 86
				string[] rLig86 = new string[5] ;
				rLig86[0] = "86";
				rLig86[1] = "LOGT";
				rLig86[2] = "LOGEMENT";
				rLig86[3] = "LOGT";
				rLig86[4] = "2";
				rTab[85] = rLig86;
				// alloc ligne 87
				string[] rLig87 = new string[5] ;
				rLig87[0] = "87";
				rLig87[1] = "LOGEMENTS";
				rLig87[2] = "LOGEMENTS";
				rLig87[3] = "LOGT";
				rLig87[4] = "2";
				rTab[86] = rLig87;
				// alloc ligne 88
				string[] rLig88 = new string[5] ;
				// PALIER group: PAL, PALI, PALIER and PLR give PALIER, whose short form is PALIER
				// as well. The plural PALIERS gives PALIERS / PALIER.
				rLig88[0] = "88";
				rLig88[1] = "PAL";
				rLig88[2] = "PALIER";
				rLig88[3] = "PALIER";
				rLig88[4] = "2";
				rTab[87] = rLig88;
				// alloc ligne 89
				string[] rLig89 = new string[5] ;
				rLig89[0] = "89";
				rLig89[1] = "PALI";
				rLig89[2] = "PALIER";
				rLig89[3] = "PALIER";
				rLig89[4] = "2";
				rTab[88] = rLig89;
				// alloc ligne 90
				string[] rLig90 = new string[5] ;
				rLig90[0] = "90";
				rLig90[1] = "PALIER";
				rLig90[2] = "PALIER";
				rLig90[3] = "PALIER";
				rLig90[4] = "2";
				rTab[89] = rLig90;
				// alloc ligne 91
				string[] rLig91 = new string[5] ;
				rLig91[0] = "91";
				rLig91[1] = "PLR";
				rLig91[2] = "PALIER";
				rLig91[3] = "PALIER";
				rLig91[4] = "2";
				rTab[90] = rLig91;
				// alloc ligne 92
				string[] rLig92 = new string[5] ;
				rLig92[0] = "92";
				rLig92[1] = "PALIERS";
				rLig92[2] = "PALIERS";
				rLig92[3] = "PALIER";
				rLig92[4] = "2";
				rTab[91] = rLig92;
				// alloc ligne 93
				string[] rLig93 = new string[5] ;
				// PIECE group: PCE and PIECE give PIECE / PIECE, and PIECES gives PIECES / PIECE.
				rLig93[0] = "93";
				rLig93[1] = "PCE";
				rLig93[2] = "PIECE";
				rLig93[3] = "PIECE";
				rLig93[4] = "2";
				rTab[92] = rLig93;
				// alloc ligne 94
				string[] rLig94 = new string[5] ;
				rLig94[0] = "94";
				rLig94[1] = "PIECE";
				rLig94[2] = "PIECE";
				rLig94[3] = "PIECE";
				rLig94[4] = "2";
				rTab[93] = rLig94;
				// alloc ligne 95
				string[] rLig95 = new string[5] ;
				rLig95[0] = "95";
				rLig95[1] = "PIECES";
				rLig95[2] = "PIECES";
				rLig95[3] = "PIECE";
				rLig95[4] = "2";
				rTab[94] = rLig95;
				// alloc ligne 96
				string[] rLig96 = new string[5] ;
				// RCH, RDC, RDZ and REZ#DE#CHAUSSEE, codes 96 to 99, give the joined normalized
				// form REZ#DE#CHAUSSEE with short form RDC. The three-letter RDC differs by one
				// letter from RDCE (code 213), which leads to RESIDENCE in category "9" instead.
				rLig96[0] = "96";
				rLig96[1] = "RCH";
				rLig96[2] = "REZ#DE#CHAUSSEE";
				rLig96[3] = "RDC";
				rLig96[4] = "2";
				rTab[95] = rLig96;
				// alloc ligne 97
				string[] rLig97 = new string[5] ;
				rLig97[0] = "97";
				rLig97[1] = "RDC";
				rLig97[2] = "REZ#DE#CHAUSSEE";
				rLig97[3] = "RDC";
				rLig97[4] = "2";
				rTab[96] = rLig97;
				// alloc ligne 98
				string[] rLig98 = new string[5] ;
				rLig98[0] = "98";
				rLig98[1] = "RDZ";
				rLig98[2] = "REZ#DE#CHAUSSEE";
				rLig98[3] = "RDC";
				rLig98[4] = "2";
				rTab[97] = rLig98;
				// alloc ligne 99
				string[] rLig99 = new string[5] ;
				rLig99[0] = "99";
				rLig99[1] = "REZ#DE#CHAUSSEE";
				rLig99[2] = "REZ#DE#CHAUSSEE";
				rLig99[3] = "RDC";
				rLig99[4] = "2";
				rTab[98] = rLig99;
				// alloc ligne 100
				string[] rLig100 = new string[5] ;
				// SOCIETE group, codes 100 to 102, closes category "2" at index 101. SOC and
				// SOCIETE give SOCIETE / SOC, and SOCIETES gives SOCIETES / SOC.
				rLig100[0] = "100";
				rLig100[1] = "SOC";
				rLig100[2] = "SOCIETE";
				rLig100[3] = "SOC";
				rLig100[4] = "2";
				rTab[99] = rLig100;
				// alloc ligne 101
				string[] rLig101 = new string[5] ;
				rLig101[0] = "101";
				rLig101[1] = "SOCIETE";
				rLig101[2] = "SOCIETE";
				rLig101[3] = "SOC";
				rLig101[4] = "2";
				rTab[100] = rLig101;
				// alloc ligne 102
				string[] rLig102 = new string[5] ;
				rLig102[0] = "102";
				rLig102[1] = "SOCIETES";
				rLig102[2] = "SOCIETES";
				rLig102[3] = "SOC";
				rLig102[4] = "2";
				rTab[101] = rLig102;
				// alloc ligne 103
				string[] rLig103 = new string[5] ;
				// Category "3" starts here at code 103, index 102, and runs through code 166. The
				// leading underscore is part of the value in [1], [2] and [3]. A plain BAT,
				// without it, is not a spelling anywhere in the table.
				rLig103[0] = "103";
				rLig103[1] = "_BAT";
				rLig103[2] = "_BATIMENT";
				rLig103[3] = "_BAT";
				rLig103[4] = "3";
				rTab[102] = rLig103;
				// alloc ligne 104
				string[] rLig104 = new string[5] ;
				rLig104[0] = "104";
				rLig104[1] = "_BATI";
				rLig104[2] = "_BATIMENT";
				rLig104[3] = "_BAT";
				rLig104[4] = "3";
				rTab[103] = rLig104;
				// alloc ligne 105
				string[] rLig105 = new string[5] ;
				rLig105[0] = "105";
				rLig105[1] = "_BATIMENT";
				rLig105[2] = "_BATIMENT";
				rLig105[3] = "_BAT";
				rLig105[4] = "3";
				rTab[104] = rLig105;
				// alloc ligne 106
				string[] rLig106 = new string[5] ;
				rLig106[0] = "106";
				rLig106[1] = "_BATIMNT";
				rLig106[2] = "_BATIMENT";
				rLig106[3] = "_BAT";
				rLig106[4] = "3";
				rTab[105] = rLig106;
				// alloc ligne 107
				string[] rLig107 = new string[5] ;
				rLig107[0] = "107";
				rLig107[1] = "_BATIMT";
				rLig107[2] = "_BATIMENT";
				rLig107[3] = "_BAT";
				rLig107[4] = "3";
				rTab[106] = rLig107;
				// alloc ligne 108
				string[] rLig108 = new string[5] ;
				rLig108[0] = "108";
				rLig108[1] = "_BT";
				rLig108[2] = "_BATIMENT";
				rLig108[3] = "_BAT";
				rLig108[4] = "3";
				rTab[107] = rLig108;
				// alloc ligne 109
				string[] rLig109 = new string[5] ;
				rLig109[0] = "109";
				rLig109[1] = "_BATIMENTS";
				rLig109[2] = "_BATIMENTS";
				rLig109[3] = "_BAT";
				rLig109[4] = "3";
				rTab[108] = rLig109;
				// alloc ligne 110
				string[] rLig110 = new string[5] ;
				// BLC, BLOC and BLOCS give BLOC / BLOC. Unlike most plurals in the table, BLOCS
				// normalizes to the singular BLOC rather than keeping its own plural.
				rLig110[0] = "110";
				rLig110[1] = "BLC";
				rLig110[2] = "BLOC";
				rLig110[3] = "BLOC";
				rLig110[4] = "3";
				rTab[109] = rLig110;
				// alloc ligne 111
				string[] rLig111 = new string[5] ;
				rLig111[0] = "111";
				rLig111[1] = "BLOC";
				rLig111[2] = "BLOC";
				rLig111[3] = "BLOC";
				rLig111[4] = "3";
				rTab[110] = rLig111;
				// alloc ligne 112
				string[] rLig112 = new string[5] ;
				rLig112[0] = "112";
				rLig112[1] = "BLOCS";
				rLig112[2] = "BLOC";
				rLig112[3] = "BLOC";
				rLig112[4] = "3";
				rTab[111] = rLig112;
				// alloc ligne 113
				string[] rLig113 = new string[5] ;
				// CABINET group: CAB and CABINET give CABINET / CAB, and CABINETS keeps its plural
				// normalized form with the same short form.
				rLig113[0] = "113";
				rLig113[1] = "CAB";
				rLig113[2] = "CABINET";
				rLig113[3] = "CAB";
				rLig113[4] = "3";
				rTab[112] = rLig113;
				// alloc ligne 114
				string[] rLig114 = new string[5] ;
				rLig114[0] = "114";
				rLig114[1] = "CABINET";
				rLig114[2] = "CABINET";
				rLig114[3] = "CAB";
				rLig114[4] = "3";
				rTab[113] = rLig114;
				// alloc ligne 115
				string[] rLig115 = new string[5] ;
				rLig115[0] = "115";
				rLig115[1] = "CABINETS";
				rLig115[2] = "CABINETS";
				rLig115[3] = "CAB";
				rLig115[4] = "3";
				rTab[114] = rLig115;
				// alloc ligne 116
				string[] rLig116 = new string[5] ;
				// CCAL, CENTRE#COMMERCIAL and CCIAL give the joined normalized form
				// CENTRE#COMMERCIAL with short form CCAL, which is also the first of the three
				// spellings.
				rLig116[0] = "116";
				rLig116[1] = "CCAL";
				rLig116[2] = "CENTRE#COMMERCIAL";
				rLig116[3] = "CCAL";
				rLig116[4] = "3";
				rTab[115] = rLig116;
				// alloc ligne 117
				string[] rLig117 = new string[5] ;
				rLig117[0] = "117";
				rLig117[1] = "CENTRE#COMMERCIAL";
				rLig117[2] = "CENTRE#COMMERCIAL";
				rLig117[3] = "CCAL";
				rLig117[4] = "3";
				rTab[116] = rLig117;
				// alloc ligne 118
				string[] rLig118 = new string[5] ;
				rLig118[0] = "118";
				rLig118[1] = "CCIAL";
				rLig118[2] = "CENTRE#COMMERCIAL";
				rLig118[3] = "CCAL";
				rLig118[4] = "3";
				rTab[117] = rLig118;
				// alloc ligne 119
				string[] rLig119 = new string[5] ;
				// The joined CITE#HLM is a single category "3" row. The separate words CITE and
				// HLM have their own rows in category "9" further down. The joined and split forms
				// therefore resolve to different rows and categories.
				rLig119[0] = "119";
				rLig119[1] = "CITE#HLM";
				rLig119[2] = "CITE#HLM";
				rLig119[3] = "CITE#HLM";
				rLig119[4] = "3";
				rTab[118] = rLig119;
				// alloc ligne 120
				string[] rLig120 = new string[5] ;
				// COOPERATIVE group: COOP and COOPERATIVE give COOPERATIVE / COOP, and
				// COOPERATIVES keeps its plural normalized form.
				rLig120[0] = "120";
				rLig120[1] = "COOP";
				rLig120[2] = "COOPERATIVE";
				rLig120[3] = "COOP";
				rLig120[4] = "3";
				rTab[119] = rLig120;
				// alloc ligne 121
				string[] rLig121 = new string[5] ;
				rLig121[0] = "121";
				rLig121[1] = "COOPERATIVE";
				rLig121[2] = "COOPERATIVE";
				rLig121[3] = "COOP";
				rLig121[4] = "3";
				rTab[120] = rLig121;
				// alloc ligne 122
				string[] rLig122 = new string[5] ;
				rLig122[0] = "122";
				rLig122[1] = "COOPERATIVES";
				rLig122[2] = "COOPERATIVES";
				rLig122[3] = "COOP";
				rLig122[4] = "3";
				rTab[121] = rLig122;
				// alloc ligne 123
				string[] rLig123 = new string[5] ;
				// ENSEMBLE group, codes 123 to 126. ENS, ENSE and ENSEMBLE give ENSEMBLE / ENS,
				// and ENSEMBLES gives ENSEMBLES / ENS.
				rLig123[0] = "123";
				rLig123[1] = "ENS";
				rLig123[2] = "ENSEMBLE";
				rLig123[3] = "ENS";
				rLig123[4] = "3";
				rTab[122] = rLig123;
				// alloc ligne 124
				string[] rLig124 = new string[5] ;
				rLig124[0] = "124";
				rLig124[1] = "ENSE";
				rLig124[2] = "ENSEMBLE";
				rLig124[3] = "ENS";
				rLig124[4] = "3";
				rTab[123] = rLig124;
				// alloc ligne 125
				string[] rLig125 = new string[5] ;
				rLig125[0] = "125";
				rLig125[1] = "ENSEMBLE";
				rLig125[2] = "ENSEMBLE";
				rLig125[3] = "ENS";
				rLig125[4] = "3";
				rTab[124] = rLig125;
				// alloc ligne 126
				string[] rLig126 = new string[5] ;
				rLig126[0] = "126";
				rLig126[1] = "ENSEMBLES";
				rLig126[2] = "ENSEMBLES";
				rLig126[3] = "ENS";
				rLig126[4] = "3";
				rTab[125] = rLig126;
				// alloc ligne 127
				string[] rLig127 = new string[5] ;
				// ENTREE group, codes 127 to 130. ENT, ENTR and ENTREE give ENTREE / ENT, and the
				// plural ENTREES keeps its own normalized value.
				rLig127[0] = "127";
				rLig127[1] = "ENT";
				rLig127[2] = "ENTREE";
				rLig127[3] = "ENT";
				rLig127[4] = "3";
				rTab[126] = rLig127;
				// alloc ligne 128
				string[] rLig128 = new string[5] ;
				rLig128[0] = "128";
				rLig128[1] = "ENTR";
				rLig128[2] = "ENTREE";
				rLig128[3] = "ENT";
				rLig128[4] = "3";
				rTab[127] = rLig128;
				// alloc ligne 129
				string[] rLig129 = new string[5] ;
				rLig129[0] = "129";
				rLig129[1] = "ENTREE";
				rLig129[2] = "ENTREE";
				rLig129[3] = "ENT";
				rLig129[4] = "3";
				rTab[128] = rLig129;
				// alloc ligne 130
				string[] rLig130 = new string[5] ;
				rLig130[0] = "130";
				rLig130[1] = "ENTREES";
				rLig130[2] = "ENTREES";
				rLig130[3] = "ENT";
				rLig130[4] = "3";
				rTab[129] = rLig130;
				// alloc ligne 131
				string[] rLig131 = new string[5] ;
				// HALL and HALLS both have short form HALL. Each keeps its own spelling as its
				// normalized form.
				rLig131[0] = "131";
				rLig131[1] = "HALL";
				rLig131[2] = "HALL";
				rLig131[3] = "HALL";
				rLig131[4] = "3";
				rTab[130] = rLig131;
				// alloc ligne 132
				string[] rLig132 = new string[5] ;
				rLig132[0] = "132";
				rLig132[1] = "HALLS";
				rLig132[2] = "HALLS";
				rLig132[3] = "HALL";
				rLig132[4] = "3";
				rTab[131] = rLig132;
				// alloc ligne 133
				string[] rLig133 = new string[5] ;
				// IMMEUBLE group, codes 133 to 138, with five singular spellings: IMBLE, IMM,
				// IMME, IMMEUB and IMMEUBLE. All give IMMEUBLE / IMM, and IMMEUBLES keeps its
				// plural normalized form.
				rLig133[0] = "133";
				rLig133[1] = "IMBLE";
				rLig133[2] = "IMMEUBLE";
				rLig133[3] = "IMM";
				rLig133[4] = "3";
				rTab[132] = rLig133;
				// alloc ligne 134
				string[] rLig134 = new string[5] ;
				rLig134[0] = "134";
				rLig134[1] = "IMM";
				rLig134[2] = "IMMEUBLE";
				rLig134[3] = "IMM";
				rLig134[4] = "3";
				rTab[133] = rLig134;
				// alloc ligne 135
				string[] rLig135 = new string[5] ;
				rLig135[0] = "135";
				rLig135[1] = "IMME";
				rLig135[2] = "IMMEUBLE";
				rLig135[3] = "IMM";
				rLig135[4] = "3";
				rTab[134] = rLig135;
				// alloc ligne 136
				string[] rLig136 = new string[5] ;
				rLig136[0] = "136";
				rLig136[1] = "IMMEUB";
				rLig136[2] = "IMMEUBLE";
				rLig136[3] = "IMM";
				rLig136[4] = "3";
				rTab[135] = rLig136;
				// alloc ligne 137
				string[] rLig137 = new string[5] ;
				rLig137[0] = "137";
				rLig137[1] = "IMMEUBLE";
				rLig137[2] = "IMMEUBLE";
				rLig137[3] = "IMM";
				rLig137[4] = "3";
				rTab[136] = rLig137;
				// alloc ligne 138
				string[] rLig138 = new string[5] ;
				rLig138[0] = "138";
				rLig138[1] = "IMMEUBLES";
				rLig138[2] = "IMMEUBLES";
				rLig138[3] = "IMM";
				rLig138[4] = "3";
				rTab[137] = rLig138;
				// alloc ligne 139
				string[] rLig139 = new string[5] ;
				// LOGI and LOGIS give LOGIS / LOGI in category "3". The spelling LOG, one letter
				// shorter, belongs to the LOGEMENT group in category "2". Near-identical spellings
				// therefore reach different rows, normalized forms and categories.
				rLig139[0] = "139";
				rLig139[1] = "LOGI";
				rLig139[2] = "LOGIS";
				rLig139[3] = "LOGI";
				rLig139[4] = "3";
				rTab[138] = rLig139;
				// alloc ligne 140
				string[] rLig140 = new string[5] ;
				rLig140[0] = "140";
				rLig140[1] = "LOGIS";
				rLig140[2] = "LOGIS";
				rLig140[3] = "LOGI";
				rLig140[4] = "3";
				rTab[139] = rLig140;
				// alloc ligne 141
				string[] rLig141 = new string[5] ;
				// MAISON group: MAIS and MAISON give MAISON / MAIS, and MAISONS gives MAISONS /
				// MAIS.
				rLig141[0] = "141";
				rLig141[1] = "MAIS";
				rLig141[2] = "MAISON";
				rLig141[3] = "MAIS";
				rLig141[4] = "3";
				rTab[140] = rLig141;
				// alloc ligne 142
				string[] rLig142 = new string[5] ;
				rLig142[0] = "142";
				rLig142[1] = "MAISON";
				rLig142[2] = "MAISON";
				rLig142[3] = "MAIS";
				rLig142[4] = "3";
				rTab[141] = rLig142;
				// alloc ligne 143
				string[] rLig143 = new string[5] ;
				rLig143[0] = "143";
				rLig143[1] = "MAISONS";
				rLig143[2] = "MAISONS";
				rLig143[3] = "MAIS";
				rLig143[4] = "3";
				rTab[142] = rLig143;
				// alloc ligne 144
				string[] rLig144 = new string[5] ;
				// MAS is a single row whose spelling, normalized and short forms are identical.
				rLig144[0] = "144";
				rLig144[1] = "MAS";
				rLig144[2] = "MAS";
				rLig144[3] = "MAS";
				rLig144[4] = "3";
				rTab[143] = rLig144;
				// alloc ligne 145
				string[] rLig145 = new string[5] ;
				// PAVILLON group, codes 145 to 149. PAV, PAVI, PAVILL and PAVILLON give PAVILLON /
				// PAVI, and PAVILLONS keeps its plural normalized form.
				rLig145[0] = "145";
				rLig145[1] = "PAV";
				rLig145[2] = "PAVILLON";
				rLig145[3] = "PAVI";
				rLig145[4] = "3";
				rTab[144] = rLig145;
				// alloc ligne 146
				string[] rLig146 = new string[5] ;
				rLig146[0] = "146";
				rLig146[1] = "PAVI";
				rLig146[2] = "PAVILLON";
				rLig146[3] = "PAVI";
				rLig146[4] = "3";
				rTab[145] = rLig146;
				// alloc ligne 147
				string[] rLig147 = new string[5] ;
				rLig147[0] = "147";
				rLig147[1] = "PAVILL";
				rLig147[2] = "PAVILLON";
				rLig147[3] = "PAVI";
				rLig147[4] = "3";
				rTab[146] = rLig147;
				// alloc ligne 148
				string[] rLig148 = new string[5] ;
				rLig148[0] = "148";
				rLig148[1] = "PAVILLON";
				rLig148[2] = "PAVILLON";
				rLig148[3] = "PAVI";
				rLig148[4] = "3";
				rTab[147] = rLig148;
				// alloc ligne 149
				string[] rLig149 = new string[5] ;
				rLig149[0] = "149";
				rLig149[1] = "PAVILLONS";
				rLig149[2] = "PAVILLONS";
				rLig149[3] = "PAVI";
				rLig149[4] = "3";
				rTab[148] = rLig149;
				// alloc ligne 150
				string[] rLig150 = new string[5] ;
				// TOUR group: TOUR and TR give TOUR / TOUR, and TOURS gives TOURS / TOUR.
				rLig150[0] = "150";
				rLig150[1] = "TOUR";
				rLig150[2] = "TOUR";
				rLig150[3] = "TOUR";
				rLig150[4] = "3";
				rTab[149] = rLig150;
				// alloc ligne 151
				string[] rLig151 = new string[5] ;
				rLig151[0] = "151";
				rLig151[1] = "TR";
				rLig151[2] = "TOUR";
				rLig151[3] = "TOUR";
				rLig151[4] = "3";
				rTab[150] = rLig151;
				// alloc ligne 152
				string[] rLig152 = new string[5] ;
				rLig152[0] = "152";
				rLig152[1] = "TOURS";
				rLig152[2] = "TOURS";
				rLig152[3] = "TOUR";
				rLig152[4] = "3";
				rTab[151] = rLig152;
				// alloc ligne 153
				string[] rLig153 = new string[5] ;
				// VILLA group: VILL, VILLA and VLA give VILLA / VILL, and VILLAS gives VILLAS /
				// VILL.
				rLig153[0] = "153";
				rLig153[1] = "VILL";
				rLig153[2] = "VILLA";
				rLig153[3] = "VILL";
				rLig153[4] = "3";
				rTab[152] = rLig153;
				// alloc ligne 154
				string[] rLig154 = new string[5] ;
				rLig154[0] = "154";
				rLig154[1] = "VILLA";
				rLig154[2] = "VILLA";
				rLig154[3] = "VILL";
				rLig154[4] = "3";
				rTab[153] = rLig154;
				// alloc ligne 155
				string[] rLig155 = new string[5] ;
				rLig155[0] = "155";
				rLig155[1] = "VLA";
				rLig155[2] = "VILLA";
				rLig155[3] = "VILL";
				rLig155[4] = "3";
				rTab[154] = rLig155;
				// alloc ligne 156
				string[] rLig156 = new string[5] ;
				rLig156[0] = "156";
				rLig156[1] = "VILLAS";
				rLig156[2] = "VILLAS";
				rLig156[3] = "VILL";
				rLig156[4] = "3";
				rTab[155] = rLig156;
				// alloc ligne 157
				string[] rLig157 = new string[5] ;
				// The longest joined value in the table is both a spelling and its own normalized
				// form, with the three-letter short form ZUP. The next row maps the other way:
				// spelling ZUP gives the long joined form, so both inputs reach identical [2], [3]
				// and [4].
				rLig157[0] = "157";
				rLig157[1] = "ZONE#A#URBANISER#EN#PRIORITE";
				rLig157[2] = "ZONE#A#URBANISER#EN#PRIORITE";
				rLig157[3] = "ZUP";
				rLig157[4] = "3";
				rTab[156] = rLig157;
				// alloc ligne 158
				string[] rLig158 = new string[5] ;
				rLig158[0] = "158";
				rLig158[1] = "ZUP";
				rLig158[2] = "ZONE#A#URBANISER#EN#PRIORITE";
				rLig158[3] = "ZUP";
				rLig158[4] = "3";
				rTab[157] = rLig158;
				// alloc ligne 159
				string[] rLig159 = new string[5] ;
				// Like the ZUP pair, each of ZA, ZAC and ZAD appears twice, once as the short
				// spelling and once as the full #-joined spelling. Both rows of a pair give the
				// same normalized and short forms.
				rLig159[0] = "159";
				rLig159[1] = "ZA";
				rLig159[2] = "ZONE#D#ACTIVITE";
				rLig159[3] = "ZA";
				rLig159[4] = "3";
				rTab[158] = rLig159;
				// alloc ligne 160
				string[] rLig160 = new string[5] ;
				rLig160[0] = "160";
				rLig160[1] = "ZONE#D#ACTIVITE";
				rLig160[2] = "ZONE#D#ACTIVITE";
				rLig160[3] = "ZA";
				rLig160[4] = "3";
				rTab[159] = rLig160;
				// alloc ligne 161
				string[] rLig161 = new string[5] ;
				rLig161[0] = "161";
				rLig161[1] = "ZAC";
				rLig161[2] = "ZONE#D#AMENAGEMENT#CONCERTE";
				rLig161[3] = "ZAC";
				rLig161[4] = "3";
				rTab[160] = rLig161;
				// alloc ligne 162
				string[] rLig162 = new string[5] ;
				rLig162[0] = "162";
				rLig162[1] = "ZONE#D#AMENAGEMENT#CONCERTE";
				rLig162[2] = "ZONE#D#AMENAGEMENT#CONCERTE";
				rLig162[3] = "ZAC";
				rLig162[4] = "3";
				rTab[161] = rLig162;
				// alloc ligne 163
				string[] rLig163 = new string[5] ;
				rLig163[0] = "163";
				rLig163[1] = "ZAD";
				rLig163[2] = "ZONE#D#AMENAGEMENT#DIFFERE";
				rLig163[3] = "ZAD";
				rLig163[4] = "3";
				rTab[162] = rLig163;
				// alloc ligne 164
				string[] rLig164 = new string[5] ;
				rLig164[0] = "164";
				rLig164[1] = "ZONE#D#AMENAGEMENT#DIFFERE";
				rLig164[2] = "ZONE#D#AMENAGEMENT#DIFFERE";
				rLig164[3] = "ZAD";
				rLig164[4] = "3";
				rTab[163] = rLig164;
				// alloc ligne 165
				string[] rLig165 = new string[5] ;
				// ZI and ZONE#INDUSTRIELLE close category "3" at code 166, index 165. Both give
				// ZONE#INDUSTRIELLE / ZI.
				rLig165[0] = "165";
				rLig165[1] = "ZI";
				rLig165[2] = "ZONE#INDUSTRIELLE";
				rLig165[3] = "ZI";
				rLig165[4] = "3";
				rTab[164] = rLig165;
				// alloc ligne 166
				string[] rLig166 = new string[5] ;
				rLig166[0] = "166";
				rLig166[1] = "ZONE#INDUSTRIELLE";
				rLig166[2] = "ZONE#INDUSTRIELLE";
				rLig166[3] = "ZI";
				rLig166[4] = "3";
				rTab[165] = rLig166;
				// alloc ligne 167
				string[] rLig167 = new string[5] ;
				// Category "9" starts here at code 167, index 166, and runs through code 226.
				// BARRIERE and BRE give BARRIERE / BRE, and BARRIERES gives BARRIERES / BRE.
				rLig167[0] = "167";
				rLig167[1] = "BARRIERE";
				rLig167[2] = "BARRIERE";
				rLig167[3] = "BRE";
				rLig167[4] = "9";
				rTab[166] = rLig167;
				// alloc ligne 168
				string[] rLig168 = new string[5] ;
				rLig168[0] = "168";
				rLig168[1] = "BRE";
				rLig168[2] = "BARRIERE";
				rLig168[3] = "BRE";
				rLig168[4] = "9";
				rTab[167] = rLig168;
				// alloc ligne 169
				string[] rLig169 = new string[5] ;
				rLig169[0] = "169";
				rLig169[1] = "BARRIERES";
				rLig169[2] = "BARRIERES";
				rLig169[3] = "BRE";
				rLig169[4] = "9";
				rTab[168] = rLig169;
				// alloc ligne 170
				string[] rLig170 = new string[5] ;
				// BASTIDE group: BASTIDE and BSTD give BASTIDE / BSTD, and the plural BASTIDES
				// keeps its own normalized form.
				rLig170[0] = "170";
				rLig170[1] = "BASTIDE";
				rLig170[2] = "BASTIDE";
				rLig170[3] = "BSTD";
				rLig170[4] = "9";
				rTab[169] = rLig170;
				// alloc ligne 171
				string[] rLig171 = new string[5] ;
				rLig171[0] = "171";
				rLig171[1] = "BSTD";
				rLig171[2] = "BASTIDE";
				rLig171[3] = "BSTD";
				rLig171[4] = "9";
				rTab[170] = rLig171;
				// alloc ligne 172
				string[] rLig172 = new string[5] ;
				rLig172[0] = "172";
				rLig172[1] = "BASTIDES";
				rLig172[2] = "BASTIDES";
				rLig172[3] = "BSTD";
				rLig172[4] = "9";
				rTab[171] = rLig172;
				// alloc ligne 173
				string[] rLig173 = new string[5] ;
				// BUTTE and BUTTES share short form BUTTE. Each keeps its own spelling as its
				// normalized form.
				rLig173[0] = "173";
				rLig173[1] = "BUTTE";
				rLig173[2] = "BUTTE";
				rLig173[3] = "BUTTE";
				rLig173[4] = "9";
				rTab[172] = rLig173;
				// alloc ligne 174
				string[] rLig174 = new string[5] ;
				rLig174[0] = "174";
				rLig174[1] = "BUTTES";
				rLig174[2] = "BUTTES";
				rLig174[3] = "BUTTE";
				rLig174[4] = "9";
				rTab[173] = rLig174;
				// alloc ligne 175
				string[] rLig175 = new string[5] ;
				// CD is a single row with the same value in all three string columns.
				rLig175[0] = "175";
				rLig175[1] = "CD";
				rLig175[2] = "CD";
				rLig175[3] = "CD";
				rLig175[4] = "9";
				rTab[174] = rLig175;
				// alloc ligne 176
				string[] rLig176 = new string[5] ;
				// CITE group, codes 176 to 178. CIT and CITE give CITE / CITE, and CITES gives
				// CITES / CITE. These are the category "9" rows that differ from the joined
				// CITE#HLM entry.
				rLig176[0] = "176";
				rLig176[1] = "CIT";
				rLig176[2] = "CITE";
				rLig176[3] = "CITE";
				rLig176[4] = "9";
				rTab[175] = rLig176;
				// alloc ligne 177
				string[] rLig177 = new string[5] ;
				rLig177[0] = "177";
				rLig177[1] = "CITE";
				rLig177[2] = "CITE";
				rLig177[3] = "CITE";
				rLig177[4] = "9";
				rTab[176] = rLig177;
				// alloc ligne 178
				string[] rLig178 = new string[5] ;
				rLig178[0] = "178";
				rLig178[1] = "CITES";
				rLig178[2] = "CITES";
				rLig178[3] = "CITE";
				rLig178[4] = "9";
				rTab[177] = rLig178;
				// alloc ligne 179
				string[] rLig179 = new string[5] ;
				// CLOS is a single row with identical spelling, normalized and short forms.
				rLig179[0] = "179";
				rLig179[1] = "CLOS";
				rLig179[2] = "CLOS";
				rLig179[3] = "CLOS";
				rLig179[4] = "9";
				rTab[178] = rLig179;
				// alloc ligne 180
				string[] rLig180 = new string[5] ;
				// DESCENTE group: DESCENTE and DSC give DESCENTE / DSC, and DESCENTES gives
				// DESCENTES / DSC.
				rLig180[0] = "180";
				rLig180[1] = "DESCENTE";
				rLig180[2] = "DESCENTE";
				rLig180[3] = "DSC";
				rLig180[4] = "9";
				rTab[179] = rLig180;
				// alloc ligne 181
				string[] rLig181 = new string[5] ;
				rLig181[0] = "181";
				rLig181[1] = "DSC";
				rLig181[2] = "DESCENTE";
				rLig181[3] = "DSC";
				rLig181[4] = "9";
				rTab[180] = rLig181;
				// alloc ligne 182
				string[] rLig182 = new string[5] ;
				rLig182[0] = "182";
				rLig182[1] = "DESCENTES";
				rLig182[2] = "DESCENTES";
				rLig182[3] = "DSC";
				rLig182[4] = "9";
				rTab[181] = rLig182;
				// alloc ligne 183
				string[] rLig183 = new string[5] ;
				// DOMAINE group, codes 183 to 187. DOM, DOMA, DOMAIN and DOMAINE give DOMAINE /
				// DOMA, and DOMAINES keeps its plural normalized form.
				rLig183[0] = "183";
				rLig183[1] = "DOM";
				rLig183[2] = "DOMAINE";
				rLig183[3] = "DOMA";
				rLig183[4] = "9";
				rTab[182] = rLig183;
				// alloc ligne 184
				string[] rLig184 = new string[5] ;
				rLig184[0] = "184";
				rLig184[1] = "DOMA";
				rLig184[2] = "DOMAINE";
				rLig184[3] = "DOMA";
				rLig184[4] = "9";
				rTab[183] = rLig184;
				// alloc ligne 185
				string[] rLig185 = new string[5] ;
				rLig185[0] = "185";
				rLig185[1] = "DOMAIN";
				rLig185[2] = "DOMAINE";
				rLig185[3] = "DOMA";
				rLig185[4] = "9";
				rTab[184] = rLig185;
				// alloc ligne 186
				string[] rLig186 = new string[5] ;
				rLig186[0] = "186";
				rLig186[1] = "DOMAINE";
				rLig186[2] = "DOMAINE";
				rLig186[3] = "DOMA";
				rLig186[4] = "9";
				rTab[185] = rLig186;
				// alloc ligne 187
				string[] rLig187 = new string[5] ;
				rLig187[0] = "187";
				rLig187[1] = "DOMAINES";
				rLig187[2] = "DOMAINES";
				rLig187[3] = "DOMA";
				rLig187[4] = "9";
				rTab[186] = rLig187;
				// alloc ligne 188
				string[] rLig188 = new string[5] ;
				// ESPLANADE group: ESP and ESPLANADE give ESPLANADE / ESP, and ESPLANADES gives
				// ESPLANADES / ESP.
				rLig188[0] = "188";
				rLig188[1] = "ESP";
				rLig188[2] = "ESPLANADE";
				rLig188[3] = "ESP";
				rLig188[4] = "9";
				rTab[187] = rLig188;
				// alloc ligne 189
				string[] rLig189 = new string[5] ;
				rLig189[0] = "189";
				rLig189[1] = "ESPLANADE";
				rLig189[2] = "ESPLANADE";
				rLig189[3] = "ESP";
				rLig189[4] = "9";
				rTab[188] = rLig189;
				// alloc ligne 190
				string[] rLig190 = new string[5] ;
				rLig190[0] = "190";
				rLig190[1] = "ESPLANADES";
				rLig190[2] = "ESPLANADES";
				rLig190[3] = "ESP";
				rLig190[4] = "9";
				rTab[189] = rLig190;
				// alloc ligne 191
				string[] rLig191 = new string[5] ;
				// HAMEAU group, codes 191 to 194. HAM, HAME and HAMEAU give HAMEAU / HAM. The
				// plural is spelled HAMEAUX and keeps that form as its normalized value.
				rLig191[0] = "191";
				rLig191[1] = "HAM";
				rLig191[2] = "HAMEAU";
				rLig191[3] = "HAM";
				rLig191[4] = "9";
				rTab[190] = rLig191;
				// alloc ligne 192
				string[] rLig192 = new string[5] ;
				rLig192[0] = "192";
				rLig192[1] = "HAME";
				rLig192[2] = "HAMEAU";
				rLig192[3] = "HAM";
				rLig192[4] = "9";
				rTab[191] = rLig192;
				// alloc ligne 193
				string[] rLig193 = new string[5] ;
				rLig193[0] = "193";
				rLig193[1] = "HAMEAU";
				rLig193[2] = "HAMEAU";
				rLig193[3] = "HAM";
				rLig193[4] = "9";
				rTab[192] = rLig193;
				// alloc ligne 194
				string[] rLig194 = new string[5] ;
				rLig194[0] = "194";
				rLig194[1] = "HAMEAUX";
				rLig194[2] = "HAMEAUX";
				rLig194[3] = "HAM";
				rLig194[4] = "9";
				rTab[193] = rLig194;
				// alloc ligne 195
				string[] rLig195 = new string[5] ;
				// HLM and HLMS share short form HLM. Each keeps its own spelling as its normalized
				// form.
				rLig195[0] = "195";
				rLig195[1] = "HLM";
				rLig195[2] = "HLM";
				rLig195[3] = "HLM";
				rLig195[4] = "9";
				rTab[194] = rLig195;
				// alloc ligne 196
				string[] rLig196 = new string[5] ;
				rLig196[0] = "196";
				rLig196[1] = "HLMS";
				rLig196[2] = "HLMS";
				rLig196[3] = "HLM";
				rLig196[4] = "9";
				rTab[195] = rLig196;
				// alloc ligne 197
				string[] rLig197 = new string[5] ;
				// JARDIN group: JARD and JARDIN give JARDIN / JARD, and JARDINS gives JARDINS /
				// JARD.
				rLig197[0] = "197";
				rLig197[1] = "JARD";
				rLig197[2] = "JARDIN";
				rLig197[3] = "JARD";
				rLig197[4] = "9";
				rTab[196] = rLig197;
				// alloc ligne 198
				string[] rLig198 = new string[5] ;
				rLig198[0] = "198";
				rLig198[1] = "JARDIN";
				rLig198[2] = "JARDIN";
				rLig198[3] = "JARD";
				rLig198[4] = "9";
				rTab[197] = rLig198;
				// alloc ligne 199
				string[] rLig199 = new string[5] ;
				rLig199[0] = "199";
				rLig199[1] = "JARDINS";
				rLig199[2] = "JARDINS";
				rLig199[3] = "JARD";
				rLig199[4] = "9";
				rTab[198] = rLig199;
				// alloc ligne 200
				string[] rLig200 = new string[5] ;
				// LOTISSEMENT group, codes 200 to 204. LOTIS, LOTISS, LOTISSEMENT and LOTISSEMNT
				// give LOTISSEMENT with short form LOT. LOT itself is not a spelling in [1], so a
				// short form fed back as input finds no row here.
				rLig200[0] = "200";
				rLig200[1] = "LOTIS";
				rLig200[2] = "LOTISSEMENT";
				rLig200[3] = "LOT";
				rLig200[4] = "9";
				rTab[199] = rLig200;
				// alloc ligne 201
				string[] rLig201 = new string[5] ;
				rLig201[0] = "201";
				rLig201[1] = "LOTISS";
				rLig201[2] = "LOTISSEMENT";
				rLig201[3] = "LOT";
				rLig201[4] = "9";
				rTab[200] = rLig201;
				// alloc ligne 202
				string[] rLig202 = new string[5] ;
				rLig202[0] = "202";
				rLig202[1] = "LOTISSEMENT";
				rLig202[2] = "LOTISSEMENT";
				rLig202[3] = "LOT";
				rLig202[4] = "9";
				rTab[201] = rLig202;
				// alloc ligne 203
				string[] rLig203 = new string[5] ;
				rLig203[0] = "203";
				rLig203[1] = "LOTISSEMNT";
				rLig203[2] = "LOTISSEMENT";
				rLig203[3] = "LOT";
				rLig203[4] = "9";
				rTab[202] = rLig203;
				// alloc ligne 204
				string[] rLig204 = new string[5] ;
				rLig204[0] = "204";
				rLig204[1] = "LOTISSEMENTS";
				rLig204[2] = "LOTISSEMENTS";
				rLig204[3] = "LOT";
				rLig204[4] = "9";
				rTab[203] = rLig204;
				// alloc ligne 205
				string[] rLig205 = new string[5] ;
				// PARC is a single row with the same value in all three string columns.
				rLig205[0] = "205";
				rLig205[1] = "PARC";
				rLig205[2] = "PARC";
				rLig205[3] = "PARC";
				rLig205[4] = "9";
				rTab[204] = rLig205;
				// alloc ligne 206
				string[] rLig206 = new string[5] ;
				// QUARTIER group, codes 206 to 211. QUA, QUAR, QUART, QUARTIER and the transposed
				// QUATIER give QUARTIER / QUA, and QUARTIERS keeps its plural normalized form.
				rLig206[0] = "206";
				rLig206[1] = "QUA";
				rLig206[2] = "QUARTIER";
				rLig206[3] = "QUA";
				rLig206[4] = "9";
				rTab[205] = rLig206;
				// alloc ligne 207
				string[] rLig207 = new string[5] ;
				rLig207[0] = "207";
				rLig207[1] = "QUAR";
				rLig207[2] = "QUARTIER";
				rLig207[3] = "QUA";
				rLig207[4] = "9";
				rTab[206] = rLig207;
				// alloc ligne 208
				string[] rLig208 = new string[5] ;
				rLig208[0] = "208";
				rLig208[1] = "QUART";
				rLig208[2] = "QUARTIER";
				rLig208[3] = "QUA";
				rLig208[4] = "9";
				rTab[207] = rLig208;
				// alloc ligne 209
				string[] rLig209 = new string[5] ;
				rLig209[0] = "209";
				rLig209[1] = "QUARTIER";
				rLig209[2] = "QUARTIER";
				rLig209[3] = "QUA";
				rLig209[4] = "9";
				rTab[208] = rLig209;
				// alloc ligne 210
				string[] rLig210 = new string[5] ;
				rLig210[0] = "210";
				rLig210[1] = "QUATIER";
				rLig210[2] = "QUARTIER";
				rLig210[3] = "QUA";
				rLig210[4] = "9";
				rTab[209] = rLig210;
				// alloc ligne 211
				string[] rLig211 = new string[5] ;
				rLig211[0] = "211";
				rLig211[1] = "QUARTIERS";
				rLig211[2] = "QUARTIERS";
				rLig211[3] = "QUA";
				rLig211[4] = "9";
				rTab[210] = rLig211;
				// alloc ligne 212
				string[] rLig212 = new string[5] ;
				// RESIDENCE group, codes 212 to 220, the largest in category "9". Eight singular
				// spellings (RCE, RDCE, RES, RESD, RESI, RESID, RESIDENCE, RSE) give RESIDENCE /
				// RES. For example, code 213 with spelling RDCE yields RESIDENCE / RES / "9".
				rLig212[0] = "212";
				rLig212[1] = "RCE";
				rLig212[2] = "RESIDENCE";
				rLig212[3] = "RES";
				rLig212[4] = "9";
				rTab[211] = rLig212;
				// alloc ligne 213
				string[] rLig213 = new string[5] ;
				rLig213[0] = "213";
				rLig213[1] = "RDCE";
				rLig213[2] = "RESIDENCE";
				rLig213[3] = "RES";
				rLig213[4] = "9";
				rTab[212] = rLig213;
				// alloc ligne 214
				string[] rLig214 = new string[5] ;
				rLig214[0] = "214";
				rLig214[1] = "RES";
				rLig214[2] = "RESIDENCE";
				rLig214[3] = "RES";
				rLig214[4] = "9";
				rTab[213] = rLig214;
				// alloc ligne 215
				string[] rLig215 = new string[5] ;
				rLig215[0] = "215";
				rLig215[1] = "RESD";
				rLig215[2] = "RESIDENCE";
				rLig215[3] = "RES";
				rLig215[4] = "9";
				rTab[214] = rLig215;
				// alloc ligne 216
				string[] rLig216 = new string[5] ;
				rLig216[0] = "216";
				rLig216[1] = "RESI";
				rLig216[2] = "RESIDENCE";
				rLig216[3] = "RES";
				rLig216[4] = "9";
				rTab[215] = rLig216;
				// alloc ligne 217
				string[] rLig217 = new string[5] ;
				rLig217[0] = "217";
				rLig217[1] = "RESID";
				rLig217[2] = "RESIDENCE";
				rLig217[3] = "RES";
				rLig217[4] = "9";
				rTab[216] = rLig217;
				// alloc ligne 218
				string[] rLig218 = new string[5] ;
				rLig218[0] = "218";
				rLig218[1] = "RESIDENCE";
				rLig218[2] = "RESIDENCE";
				rLig218[3] = "RES";
				rLig218[4] = "9";
				rTab[217] = rLig218;
				// alloc ligne 219
				string[] rLig219 = new string[5] ;
				rLig219[0] = "219";
				rLig219[1] = "RSE";
				rLig219[2] = "RESIDENCE";
				rLig219[3] = "RES";
				rLig219[4] = "9";
				rTab[218] = rLig219;
				// alloc ligne 220
				string[] rLig220 = new string[5] ;
				rLig220[0] = "220";
				rLig220[1] = "RESIDENCES";
				rLig220[2] = "RESIDENCES";
				rLig220[3] = "RES";
				rLig220[4] = "9";
				rTab[219] = rLig220;
				// alloc ligne 221
				string[] rLig221 = new string[5] ;
				// TERRASSE group: TERRASSE and TSSE give TERRASSE / TSSE, and TERRASSES gives
				// TERRASSES / TSSE.
				rLig221[0] = "221";
				rLig221[1] = "TERRASSE";
				rLig221[2] = "TERRASSE";
				rLig221[3] = "TSSE";
				rLig221[4] = "9";
				rTab[220] = rLig221;
				// alloc ligne 222
				string[] rLig222 = new string[5] ;
				rLig222[0] = "222";
				rLig222[1] = "TSSE";
				rLig222[2] = "TERRASSE";
				rLig222[3] = "TSSE";
				rLig222[4] = "9";
				rTab[221] = rLig222;
				// alloc ligne 223
				string[] rLig223 = new string[5] ;
				rLig223[0] = "223";
				rLig223[1] = "TERRASSES";
				rLig223[2] = "TERRASSES";
				rLig223[3] = "TSSE";
				rLig223[4] = "9";
				rTab[222] = rLig223;
				// alloc ligne 224
				string[] rLig224 = new string[5] ;
				// VILLAGE group, codes 224 to 226, closes category "9" at index 225. VGE and
				// VILLAGE give VILLAGE / VGE, and VILLAGES keeps its plural normalized form.
				rLig224[0] = "224";
				rLig224[1] = "VGE";
				rLig224[2] = "VILLAGE";
				rLig224[3] = "VGE";
				rLig224[4] = "9";
				rTab[223] = rLig224;
				// alloc ligne 225
				string[] rLig225 = new string[5] ;
				rLig225[0] = "225";
				rLig225[1] = "VILLAGE";
				rLig225[2] = "VILLAGE";
				rLig225[3] = "VGE";
				rLig225[4] = "9";
				rTab[224] = rLig225;
				// alloc ligne 226
				string[] rLig226 = new string[5] ;
				rLig226[0] = "226";
				rLig226[1] = "VILLAGES";
				rLig226[2] = "VILLAGES";
				rLig226[3] = "VGE";
				rLig226[4] = "9";
				rTab[225] = rLig226;
				// alloc ligne 227
				string[] rLig227 = new string[5] ;
				// Category "4" starts here at code 227, index 226, and runs through code 269.
				// ALLEE, ALL and ALLE give ALLEE / ALL. None of the groups in this category has a
				// plural row.
				rLig227[0] = "227";
				rLig227[1] = "ALLEE";
				rLig227[2] = "ALLEE";
				rLig227[3] = "ALL";
				rLig227[4] = "4";
				rTab[226] = rLig227;
				// alloc ligne 228
				string[] rLig228 = new string[5] ;
				rLig228[0] = "228";
				rLig228[1] = "ALL";
				rLig228[2] = "ALLEE";
				rLig228[3] = "ALL";
				rLig228[4] = "4";
				rTab[227] = rLig228;
				// alloc ligne 229
				string[] rLig229 = new string[5] ;
				rLig229[0] = "229";
				rLig229[1] = "ALLE";
				rLig229[2] = "ALLEE";
				rLig229[3] = "ALL";
				rLig229[4] = "4";
				rTab[228] = rLig229;
				// alloc ligne 230
				string[] rLig230 = new string[5] ;
				// AVENUE group, codes 230 to 233. AVENUE, AV, AVENU and AVE give AVENUE with short
				// form AV.
				rLig230[0] = "230";
				rLig230[1] = "AVENUE";
				rLig230[2] = "AVENUE";
				rLig230[3] = "AV";
				rLig230[4] = "4";
				rTab[229] = rLig230;
				// alloc ligne 231
				string[] rLig231 = new string[5] ;
				rLig231[0] = "231";
				rLig231[1] = "AV";
				rLig231[2] = "AVENUE";
				rLig231[3] = "AV";
				rLig231[4] = "4";
				rTab[230] = rLig231;
				// alloc ligne 232
				string[] rLig232 = new string[5] ;
				rLig232[0] = "232";
				rLig232[1] = "AVENU";
				rLig232[2] = "AVENUE";
				rLig232[3] = "AV";
				rLig232[4] = "4";
				rTab[231] = rLig232;
				// alloc ligne 233
				string[] rLig233 = new string[5] ;
				rLig233[0] = "233";
				rLig233[1] = "AVE";
				rLig233[2] = "AVENUE";
				rLig233[3] = "AV";
				rLig233[4] = "4";
				rTab[232] = rLig233;
				// alloc ligne 234
				string[] rLig234 = new string[5] ;
				// BOULEVARD group, codes 234 to 243: ten spellings, the most of any word in the
				// table. All give BOULEVARD / BD. For example, code 237 with spelling BVD yields
				// BOULEVARD / BD / "4".
				rLig234[0] = "234";
				rLig234[1] = "BOULEVARD";
				rLig234[2] = "BOULEVARD";
				rLig234[3] = "BD";
				rLig234[4] = "4";
				rTab[233] = rLig234;
				// alloc ligne 235
				string[] rLig235 = new string[5] ;
				rLig235[0] = "235";
				rLig235[1] = "BD";
				rLig235[2] = "BOULEVARD";
				rLig235[3] = "BD";
				rLig235[4] = "4";
				rTab[234] = rLig235;
				// alloc ligne 236
				string[] rLig236 = new string[5] ;
				rLig236[0] = "236";
				rLig236[1] = "BLVD";
				rLig236[2] = "BOULEVARD";
				rLig236[3] = "BD";
				rLig236[4] = "4";
				rTab[235] = rLig236;
				// alloc ligne 237
				string[] rLig237 = new string[5] ;
				rLig237[0] = "237";
				rLig237[1] = "BVD";
				rLig237[2] = "BOULEVARD";
				rLig237[3] = "BD";
				rLig237[4] = "4";
				rTab[236] = rLig237;
				// alloc ligne 238
				string[] rLig238 = new string[5] ;
				rLig238[0] = "238";
				rLig238[1] = "BLD";
				rLig238[2] = "BOULEVARD";
				rLig238[3] = "BD";
				rLig238[4] = "4";
				rTab[237] = rLig238;
				// alloc ligne 239
				string[] rLig239 = new string[5] ;
				rLig239[0] = "239";
				rLig239[1] = "BOUL";
				rLig239[2] = "BOULEVARD";
				rLig239[3] = "BD";
				rLig239[4] = "4";
				rTab[238] = rLig239;
				// alloc ligne 240
				string[] rLig240 = new string[5] ;
				rLig240[0] = "240";
				rLig240[1] = "BOULVARD";
				rLig240[2] = "BOULEVARD";
				rLig240[3] = "BD";
				rLig240[4] = "4";
				rTab[239] = rLig240;
				// alloc ligne 241
				string[] rLig241 = new string[5] ;
				rLig241[0] = "241";
				rLig241[1] = "BOULVD";
				rLig241[2] = "BOULEVARD";
				rLig241[3] = "BD";
				rLig241[4] = "4";
				rTab[240] = rLig241;
				// alloc ligne 242
				string[] rLig242 = new string[5] ;
				rLig242[0] = "242";
				rLig242[1] = "BRD";
				rLig242[2] = "BOULEVARD";
				rLig242[3] = "BD";
				rLig242[4] = "4";
				rTab[241] = rLig242;
				// alloc ligne 243
				string[] rLig243 = new string[5] ;
				rLig243[0] = "243";
				rLig243[1] = "BV";
				rLig243[2] = "BOULEVARD";
				rLig243[3] = "BD";
				rLig243[4] = "4";
				rTab[242] = rLig243;
				// alloc ligne 244
				string[] rLig244 = new string[5] ;
				// IMPASSE group: IMPASSE, IMP and IMPA give IMPASSE / IMP.
				rLig244[0] = "244";
				rLig244[1] = "IMPASSE";
				rLig244[2] = "IMPASSE";
				rLig244[3] = "IMP";
				rLig244[4] = "4";
				rTab[243] = rLig244;
				// alloc ligne 245
				string[] rLig245 = new string[5] ;
				rLig245[0] = "245";
				rLig245[1] = "IMP";
				rLig245[2] = "IMPASSE";
				rLig245[3] = "IMP";
				rLig245[4] = "4";
				rTab[244] = rLig245;
				// alloc ligne 246
				string[] rLig246 = new string[5] ;
				rLig246[0] = "246";
				rLig246[1] = "IMPA";
				rLig246[2] = "IMPASSE";
				rLig246[3] = "IMP";
				rLig246[4] = "4";
				rTab[245] = rLig246;
				// alloc ligne 247
				string[] rLig247 = new string[5] ;
				// LD gives LD as its short form. Its normalized form LIEU DIT separates the two
				// words with a space, where the other multiword values in the table use #. Code
				// that splits on # gets this value back as one piece containing a space.
				rLig247[0] = "247";
				rLig247[1] = "LD";
				rLig247[2] = "LIEU DIT";
				rLig247[3] = "LD";
				rLig247[4] = "4";
				rTab[246] = rLig247;
				// alloc ligne 248
				string[] rLig248 = new string[5] ;
				// PLACE group: PLACE, PL and PLCE give PLACE / PL.
				rLig248[0] = "248";
				rLig248[1] = "PLACE";
				rLig248[2] = "PLACE";
				rLig248[3] = "PL";
				rLig248[4] = "4";
				rTab[247] = rLig248;
				// alloc ligne 249
				string[] rLig249 = new string[5] ;
				rLig249[0] = "249";
				rLig249[1] = "PL";
				rLig249[2] = "PLACE";
				rLig249[3] = "PL";
				rLig249[4] = "4";
				rTab[248] = rLig249;
				// alloc ligne 250
				string[] rLig250 = new string[5] ;
				rLig250[0] = "250";
				rLig250[1] = "PLCE";
				rLig250[2] = "PLACE";
				rLig250[3] = "PL";
				rLig250[4] = "4";
				rTab[249] = rLig250;
				// alloc ligne 251
				string[] rLig251 = new string[5] ;
				// Like _BAT in category "3", the route rows carry a leading underscore in [1], [2]
				// and [3]. _ROUTE, _RTE, _RT and _ROUT, codes 251 to 254, give _ROUTE / _RTE.
				rLig251[0] = "251";
				rLig251[1] = "_ROUTE";
				rLig251[2] = "_ROUTE";
				rLig251[3] = "_RTE";
				rLig251[4] = "4";
				rTab[250] = rLig251;
				// alloc ligne 252
				string[] rLig252 = new string[5] ;
				rLig252[0] = "252";
				rLig252[1] = "_RTE";
				rLig252[2] = "_ROUTE";
				rLig252[3] = "_RTE";
				rLig252[4] = "4";
				rTab[251] = rLig252;
				// alloc ligne 253
				string[] rLig253 = new string[5] ;
				rLig253[0] = "253";
				rLig253[1] = "_RT";
				rLig253[2] = "_ROUTE";
				rLig253[3] = "_RTE";
				rLig253[4] = "4";
				rTab[252] = rLig253;
				// alloc ligne 254
				string[] rLig254 = new string[5] ;
				rLig254[0] = "254";
				rLig254[1] = "_ROUT";
				rLig254[2] = "_ROUTE";
				rLig254[3] = "_RTE";
				rLig254[4] = "4";
				rTab[253] = rLig254;
				// alloc ligne 255
				string[] rLig255 = new string[5] ;
				// SQUARE group, codes 255 to 259. SQUARE, SQ, SQRE, SQR and SQU give SQUARE / SQ.
				rLig255[0] = "255";
				rLig255[1] = "SQUARE";
				rLig255[2] = "SQUARE";
				rLig255[3] = "SQ";
				rLig255[4] = "4";
				rTab[254] = rLig255;
				// alloc ligne 256
				string[] rLig256 = new string[5] ;
				rLig256[0] = "256";
				rLig256[1] = "SQ";
				rLig256[2] = "SQUARE";
				rLig256[3] = "SQ";
				rLig256[4] = "4";
				rTab[255] = rLig256;
				// alloc ligne 257
				string[] rLig257 = new string[5] ;
				rLig257[0] = "257";
				rLig257[1] = "SQRE";
				rLig257[2] = "SQUARE";
				rLig257[3] = "SQ";
				rLig257[4] = "4";
				rTab[256] = rLig257;
				// alloc ligne 258
				string[] rLig258 = new string[5] ;
				rLig258[0] = "258";
				rLig258[1] = "SQR";
				rLig258[2] = "SQUARE";
				rLig258[3] = "SQ";
				rLig258[4] = "4";
				rTab[257] = rLig258;
				// alloc ligne 259
				string[] rLig259 = new string[5] ;
				rLig259[0] = "259";
				rLig259[1] = "SQU";
				rLig259[2] = "SQUARE";
				rLig259[3] = "SQ";
				rLig259[4] = "4";
				rTab[258] = rLig259;
				// alloc ligne 260
				string[] rLig260 = new string[5] ;
				// The spelling CHEMIN appears twice, here under code 260 and again under code 263.
				// Both rows carry CHEMIN / CHE / "4", so whichever of the two a search reaches
				// first returns the same values; only [0] differs. CHE, CHEM and CHM complete the
				// group.
				rLig260[0] = "260";
				rLig260[1] = "CHEMIN";
				rLig260[2] = "CHEMIN";
				rLig260[3] = "CHE";
				rLig260[4] = "4";
				rTab[259] = rLig260;
				// alloc ligne 261
				string[] rLig261 = new string[5] ;
				rLig261[0] = "261";
				rLig261[1] = "CHE";
				rLig261[2] = "CHEMIN";
				rLig261[3] = "CHE";
				rLig261[4] = "4";
				rTab[260] = rLig261;
				// alloc ligne 262
				string[] rLig262 = new string[5] ;
				rLig262[0] = "262";
				rLig262[1] = "CHEM";
				rLig262[2] = "CHEMIN";
				rLig262[3] = "CHE";
				rLig262[4] = "4";
				rTab[261] = rLig262;
				// alloc ligne 263
				string[] rLig263 = new string[5] ;
				rLig263[0] = "263";
				rLig263[1] = "CHEMIN";
				rLig263[2] = "CHEMIN";
				rLig263[3] = "CHE";
				rLig263[4] = "4";
				rTab[262] = rLig263;
				// alloc ligne 264
				string[] rLig264 = new string[5] ;
				rLig264[0] = "264";
				rLig264[1] = "CHM";
				rLig264[2] = "CHEMIN";
				rLig264[3] = "CHE";
				rLig264[4] = "4";
				rTab[263] = rLig264;
				// alloc ligne 265
				string[] rLig265 = new string[5] ;
				// COURS and CRS give COURS / CRS.
				rLig265[0] = "265";
				rLig265[1] = "COURS";
				rLig265[2] = "COURS";
				rLig265[3] = "CRS";
				rLig265[4] = "4";
				rTab[264] = rLig265;
				// alloc ligne 266
				string[] rLig266 = new string[5] ;
				rLig266[0] = "266";
				rLig266[1] = "CRS";
				rLig266[2] = "COURS";
				rLig266[3] = "CRS";
				rLig266[4] = "4";
				rTab[265] = rLig266;
				// alloc ligne 267
				string[] rLig267 = new string[5] ;
				// RUE and RU give RUE with the one-letter short form R, the shortest value in the
				// table besides M.
				rLig267[0] = "267";
				rLig267[1] = "RUE";
				rLig267[2] = "RUE";
				rLig267[3] = "R";
				rLig267[4] = "4";
				rTab[266] = rLig267;
				// alloc ligne 268
				string[] rLig268 = new string[5] ;
				rLig268[0] = "268";
				rLig268[1] = "RU";
				rLig268[2] = "RUE";
				rLig268[3] = "R";
				rLig268[4] = "4";
				rTab[267] = rLig268;
				// alloc ligne 269
				string[] rLig269 = new string[5] ;
				// QUAI gives QUAI / QU and closes category "4" at code 269, index 268.
				rLig269[0] = "269";
				rLig269[1] = "QUAI";
				rLig269[2] = "QUAI";
				rLig269[3] = "QU";
				rLig269[4] = "4";
				rTab[268] = rLig269;
				// alloc ligne 270
				string[] rLig270 = new string[5] ;
				// Category "5" starts here at code 270, index 269. In this row the normalized form
				// is already the short value BP rather than the full joined spelling, unlike the
				// ZUP and ZA pairs. BOITE#POSTALE and BP therefore both produce BP in [2] and [3].
				rLig270[0] = "270";
				rLig270[1] = "BOITE#POSTALE";
				rLig270[2] = "BP";
				rLig270[3] = "BP";
				rLig270[4] = "5";
				rTab[269] = rLig270;
				// alloc ligne 271
				string[] rLig271 = new string[5] ;
				rLig271[0] = "271";
				rLig271[1] = "BP";
				rLig271[2] = "BP";
				rLig271[3] = "BP";
				rLig271[4] = "5";
				rTab[270] = rLig271;
				// alloc ligne 272
				string[] rLig272 = new string[5] ;
				// TSA is a single row with identical spelling, normalized and short forms, in
				// category "5".
				rLig272[0] = "272";
				rLig272[1] = "TSA";
				rLig272[2] = "TSA";
				rLig272[3] = "TSA";
				rLig272[4] = "5";
				rTab[271] = rLig272;
				// alloc ligne 274
				string[] rLig274 = new string[5] ;
				// Fills the last slot, index 272, with a row whose code text is "274". No row
				// carries "273", so for this row the code is not index + 1. Finding a row by code
				// therefore means scanning [0] rather than computing an index. Removing this row
				// would leave rTab[272] null.
				rLig274[0] = "274";
				rLig274[1] = "POSTE#RESTANTE";
				rLig274[2] = "POSTE#RESTANTE";
				rLig274[3] = "POSTE#RESTANTE";
				rLig274[4] = "5";
				rTab[272] = rLig274;
				// stockage
				Tab = rTab;
			}  
			catch (Exception) 
			{
				// Rethrows the caught exception unchanged, with its original stack trace. Because
				// it leaves a static constructor, the runtime wraps it in a
				// TypeInitializationException. Every later access to Tab in the same application
				// domain throws again instead of retrying the build.
				throw;
			}
		} // Fin cctor
	} // Fin classe
} // Fin namespace
