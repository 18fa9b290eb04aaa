/*
 * Maps French street-type words, and their variant spellings and abbreviations, to short codes;
 * for example, "Boulevard" and "Bd" both give "BD". The static constructor fills a
 * case-insensitive dictionary once and copies its keys into KeyValues for callers that need the
 * whole list. ContainsKey uppercases and trims its input, then looks for an exact match of the
 * whole string. Code builds on ContainsKey and returns only the code, or null when nothing
 * matches.
 */
namespace ZalsaRen.Common.Adresse
{
using System;
using System.Collections.Generic;
using System.Resources;

 // il est important de respecter l'ordre des lignes, car le programme fonctionne par un système élimination successive
 // pour connaître la liste des types de voies.

 public class DataTypeVoie
 {
        /// <summary>
        /// Key is a street-type word as written in an address; value is its code. Several keys
        /// share one code ("Vallee" and "Vallon" both give "VALL"), so a code cannot be mapped back
        /// to a single key.
        /// </summary>
        private static readonly Dictionary<string, string> items;
        /// <summary>
        /// Every key of items, listed in the static constructor. readonly fixes only the reference:
        /// callers can still change the list, and such changes do not reach items.
        /// </summary>
        public static readonly List<string> KeyValues;

        static DataTypeVoie()
        {
            // Keys compare ignoring case under the current culture, so "rue", "RUE" and "Rue" hit
            // the same entry. Add throws ArgumentException on a key equal to an existing one under
            // this rule, which fails the static constructor and makes the class unusable. A new
            // spelling must therefore differ from every existing key by more than case.
            items = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
            // Qualified forms such as "Grande Rue", "Petite Allee" and "Grand Boulevard" are
            // written before the plain word they contain.
            items.Add("Vieille Route", "VTE");
            items.Add("Grande Rue", "GR");
            items.Add("Ancien chemin", "ACH");
            items.Add("Aerodrome", "AER");
            items.Add("Aerogare", "AERG");
            items.Add("Agglomeration", "AGL");
            items.Add("Aire", "AIRE");
            items.Add("Petite Allee", "PTA");
            items.Add("Allee", "ALL");
            items.Add("Angle", "ANGL");
            items.Add("Arcade", "ARC");
            items.Add("Ancienne route", "ART");
            items.Add("Petite Avenue", "PAE");
            items.Add("Grande Avenue", "GAV");
            items.Add("Base", "BASE");
            items.Add("Grand Boulevard", "GBD");
            // Shortened spellings map to the same code as their full form, so "Grand BD" and
            // "Grand Boulevard" both give "GBD". Each variant needs its own line because lookup
            // only matches whole strings.
            items.Add("Grand BD", "GBD");
            items.Add("Boulevard", "BD");
            items.Add("Bd", "BD");
            items.Add("Berge", "BER");
            items.Add("Bord", "BORD");
            items.Add("Barriere", "BRE");
            items.Add("Bourg", "BRG");
            items.Add("Bretelle", "BRTL");
            items.Add("Bassin", "BSN");
            items.Add("Carriera", "CAE");
            items.Add("Calle", "CALL");
            items.Add("Callada", "CALL");
            items.Add("Camin", "CAMI");
            items.Add("Camp", "CAMP");
            items.Add("Canal", "CAN");
            items.Add("Carrefour", "CAR");
            items.Add("Carriere", "CARE");
            items.Add("Caserne", "CASR");
            // Both "Chemin ..." and the shortened "Che ..." forms are listed for most road kinds,
            // but "Chemin rural" has no "Che" variant, so "Che rural" finds nothing.
            items.Add("Chemin communal", "CC");
            items.Add("Che communal", "CC");
            items.Add("Centre commercial", "CCAL");
            items.Add("CCal", "CCAL");
            items.Add("Chemin departemental", "CD");
            items.Add("Che departemental", "CD");
            items.Add("Chemin rural", "CR");
            items.Add("Chemin viscinal", "CHV");
            items.Add("Che viscinal", "CHV");
            items.Add("Petit Chemin", "PCH");
            items.Add("Vieux Chemin", "VCHE");
            items.Add("Chemin forestier", "CF");
            items.Add("Che forestier", "CF");
            items.Add("Chasse", "CHA");
            items.Add("Chemin", "CHE");
            items.Add("Cheminement", "CHEM");
            items.Add("Chalet", "CHL");
            items.Add("Champ", "CHP");
            items.Add("Chaussee", "CHS");
            items.Add("Quai", "QUAI");
            items.Add("Chateau", "CHT");
            items.Add("Cite", "CITE");
            items.Add("Coursive", "CIVE");
            items.Add("Clos", "CLOS");
            items.Add("Couloir", "CLR");
            items.Add("Coin", "COIN");
            items.Add("Col", "COL");
            items.Add("Corniche", "COR");
            items.Add("Coron", "CORO");
            items.Add("Cote", "COTE");
            items.Add("Cour", "COUR");
            items.Add("Camping", "CPG");
            items.Add("Cours", "CRS");
            items.Add("Croix", "CRX");
            items.Add("Contour", "CTR");
            items.Add("Centre", "CTRE");
            items.Add("Darse", "DARS");
            items.Add("Darce", "DARS");
            items.Add("Deviation", "DEVI");
            items.Add("Digue", "DIG");
            items.Add("Domaine", "DOM");
            items.Add("Draille", "DRA");
            items.Add("Descente", "DSC");
            items.Add("Ecart", "ECA");
            items.Add("Ecluse", "ECL");
            items.Add("Embranchement", "EMBR");
            items.Add("Emplacement", "EMP");
            items.Add("Enclos", "ENC");
            items.Add("Enclave", "ENV");
            items.Add("Escalier", "ESC");
            items.Add("Esplanade", "ESP");
            items.Add("Espace", "ESPA");
            items.Add("Etang", "ETNG");
            items.Add("Fond", "FD");
            items.Add("Faubourg", "FG");
            items.Add("Fontaine", "FON");
            items.Add("Foret", "FOR");
            items.Add("Fort", "FORT");
            items.Add("Fosse", "FOS");
            items.Add("Ferme", "FRM");
            items.Add("Galerie", "GAL");
            items.Add("Gare", "GARE");
            items.Add("Grande Place", "GPL");
            items.Add("Place", "PL");
            items.Add("Petite Rue", "PTR");
            items.Add("Rue", "RUE");
            items.Add("Greve", "GREV");
            items.Add("Habitation", "HAB");
            items.Add("Hameau", "HAM");
            items.Add("Hippodrome", "HIP");
            items.Add("Halle", "HLE");
            items.Add("Halage", "HLG");
            items.Add("HLM", "HLM");
            items.Add("Hauteur", "HTR");
            items.Add("Ile", "ILE");
            items.Add("Ilot", "ILOT");
            items.Add("Immeuble", "IMM");
            items.Add("Immeubles", "IMM");
            items.Add("Impasse", "IMP");
            items.Add("Jardin", "JARD");
            items.Add("Jetee", "JTE");
            items.Add("Lac", "LAC");
            // Three spellings of this place type all give "LD", and the code itself is also a key
            // further down, so a value already written as "LD" also passes lookup.
            items.Add("Lieu-dit", "LD");
            items.Add("Lieu Dit", "LD");
            items.Add("lieudit", "LD");
            items.Add("Levee", "LEVE");
            items.Add("Lices", "LICE");
            items.Add("Ligne", "LIGN");
            items.Add("Lotissement", "LOT");
            items.Add("Mail", "MAIL");
            items.Add("Maison", "MAIS");
            items.Add("Marche", "MAR");
            items.Add("Mare", "MARE");
            items.Add("Mas", "MAS");
            items.Add("Morne", "MNE");
            items.Add("Marina", "MRN");
            items.Add("Montee", "MTE");
            items.Add("Autoroute", "AUT");
            items.Add("Parc", "PARC");
            items.Add("Passage", "PAS");
            items.Add("Porche", "PCHE");
            items.Add("Phare", "PHAR");
            items.Add("Piste", "PIST");
            items.Add("Parking", "PKG");
            items.Add("Placa", "PLA");
            items.Add("Plage", "PLAG");
            items.Add("Plan", "PLAN");
            items.Add("Placis", "PLCI");
            items.Add("Passerelle", "PLE");
            items.Add("Plaine", "PLN");
            items.Add("Plateau", "PLT");
            items.Add("Pointe", "PNT");
            items.Add("Pont", "PONT");
            items.Add("Port", "PORT");
            items.Add("Poste", "POST");
            items.Add("Poterne", "POT");
            items.Add("Promenade", "PROM");
            items.Add("Petite Route", "PRT");
            items.Add("Parvis", "PRV");
            items.Add("Porte", "PTE");
            items.Add("Placette", "PTTE");
            items.Add("Quartier", "QUA");
            items.Add("Raccourci", "RAC");
            items.Add("Rempart", "REM");
            items.Add("Residence", "RES");
            items.Add("Rive", "RIVE");
            items.Add("Rocade", "ROC");
            items.Add("Rampe", "RPE");
            items.Add("Rotonde", "RTD");
            items.Add("Route Departementale", "RD");
            items.Add("RTE Departementale", "RD");
            items.Add("Route Nationale", "RN");
            items.Add("RTE Nationale", "RN");
            items.Add("Ruis", "RUIS");
            items.Add("Ruisseau", "RUIS");
            items.Add("Ruellette", "RULT");
            items.Add("Ravine", "RVE");
            items.Add("Sas", "SAS");
            items.Add("Square", "SQ");
            items.Add("Stade", "STDE");
            items.Add("Terre plein", "TPL");
            items.Add("Terre", "TER");
            items.Add("Tour", "TOUR");
            items.Add("Traverse", "TRA");
            items.Add("Traboule", "TRAB");
            items.Add("Terrain", "TRN");
            items.Add("Tertre", "TRT");
            items.Add("Terrasse", "TSSE");
            items.Add("Tunnel", "TUN");
            items.Add("Val", "VAL");
            items.Add("Vallee", "VALL");
            items.Add("Vallon", "VALL");
            items.Add("Voie Communale", "VC");
            items.Add("Venelle", "VEN");
            items.Add("Via", "VIA");
            items.Add("Viaduc", "VIAD");
            items.Add("Ville", "VIL");
            items.Add("Village", "VGE");
            items.Add("Villa", "VLA");
            items.Add("Voie", "VOIE");
            items.Add("Voirie", "VOIR");
            items.Add("Voute", "VOUT");
            items.Add("Voyeul", "VOY");
            items.Add("Ruelle", "RLE");
            // The apostrophe form and the form with a space in its place are separate keys,
            // because the comparer treats them as different strings; the bare code is a key as
            // well.
            items.Add("Zone d'amenagement concerte", "ZAC");
            items.Add("Zone d amenagement concerte", "ZAC");
            items.Add("ZAC", "ZAC");
            items.Add("Zone d'amenagement differe", "ZAD");
            items.Add("Zone d amenagement differe", "ZAD");
            items.Add("ZAD", "ZAD");
            items.Add("Zone d'activite", "ZA");
            items.Add("Zone d activite", "ZA");
            items.Add("ZA", "ZA");
            items.Add("Zone industrielle", "ZI");
            items.Add("ZI", "ZI");
            items.Add("Zone", "ZONE");
            items.Add("Zup", "ZUP");
            items.Add("Aeroport", "AEP");
            items.Add("Batiment", "BAT");
            items.Add("Bois", "BOIS");
            items.Add("Boucle", "BOUC");
            items.Add("Carre", "CA");
            items.Add("Cercle", "CERC");
            items.Add("Cloitre", "CLO");
            items.Add("Cottage", "COTT");
            items.Add("Avenue", "AV");
            items.Add("Groupe", "GPE");
            items.Add("Moulin", "MLN");
            items.Add("Palais", "PAL");
            items.Add("Pavillon", "PAV");
            items.Add("Prairie", "PRA");
            items.Add("Pre", "PRE");
            items.Add("Pave", "PVE");
            items.Add("Pavee", "PVE");
            items.Add("Nouvelle route", "NTE");
            items.Add("Nouvelle RTE", "NTE");
            items.Add("Route", "RTE");
            items.Add("Ruette", "RUET");
            items.Add("Sentier", "SENT");
            items.Add("Sente", "SENT");
            items.Add("Station", "STA");
            // Single qualifiers such as "Haut", "Petit", "Rond" and "Grand" are keys on their own,
            // so a lone "grand" yields "GD".
            items.Add("Haut", "HT");
            items.Add("Petit", "PT");
            items.Add("Rond point", "RPT");
            items.Add("Rond-point", "RPT");
            items.Add("Rond", "ROND");
            items.Add("LD", "LD");
            items.Add("Grand", "GD");

            // Filled after the last Add, so it holds every key exactly once, in the dictionary's
            // enumeration order.
            KeyValues = new List<string>();
            foreach (KeyValuePair<string, string> item in items) KeyValues.Add(item.Key);
        }
        
        /// <summary>
        /// Tries the whole search text as a street type. On a match, it returns true, sets
        /// codeValue to the code and sets keyValue to the normalised input rather than the stored
        /// spelling. For example, "  grande rue " becomes "GRANDE RUE", matches "Grande Rue", and
        /// yields keyValue "GRANDE RUE" and codeValue "GR". On any miss, both outs are empty
        /// strings, never null.
        /// </summary>
        public static bool ContainsKey(string search, out string keyValue, out string codeValue)
        {
            keyValue = string.Empty;
            codeValue = string.Empty;

            // Null, empty and whitespace-only input return false; the null test runs first, so
            // Trim is never called on null.
            if ((string.IsNullOrEmpty(search)) || (string.IsNullOrEmpty(search.Trim()))) return false;

            // Only outer spaces are removed, so "Grande  Rue" with two inner spaces still misses,
            // and longer text such as "Rue de la Paix" does not match the key "Rue".
            string toSearch = search.ToUpper().Trim();

            if (items.ContainsKey(toSearch))
            {
                codeValue = items[toSearch];
                keyValue = toSearch;
                return true;
            }
            else return false;
        }


        /// <summary>
        /// Returns the code for a street-type word, or null when the text is null, blank or not a
        /// key; ContainsKey itself leaves an empty string in that case. Example: Code(" bd ")
        /// becomes "BD", matches the key "Bd" and returns "BD"; Code("Boulevards") returns null.
        /// </summary>
        public static string Code(string keyValue)
        {
            string keyResult; string codeResult;

            // The normalised key from ContainsKey is discarded; only the result flag and the code
            // are used.
            bool res = ContainsKey(keyValue, out keyResult, out codeResult);

            if (res) return codeResult;
            else return null;

        }

 }
}
