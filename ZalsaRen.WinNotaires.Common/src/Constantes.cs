/*
 * Gathers in one static class, split into nested static classes per module, the constant strings,
 * tax rates, format strings, regular expressions, PDF field paths and database names the
 * application shares, plus a few static lookup methods. The lookups take a version enum or an
 * exchange id and return a ruleset name, schema namespace, XML element name or label, reading only
 * constants declared here. Most of them fall back to an empty string, and GetVersion to
 * Indeterminee, while GetElementDepot2048Imm and GetElementInscription throw for versions they do
 * not list. The two cultures are built in the static constructor, and the static readonly markup
 * fragments of Teleactes are concatenated in textual order, so their declaration order matters.
 * Shared mutable state is Redaction.VersionBibles, the elements of Teleactes._2005OrEmpty and the
 * settings of the two CultureInfo objects.
 */
using System.ComponentModel;
using System.Globalization;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common.AvantContrat;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.WinNotaires.Common.Teleactes;
using System;

namespace ZalsaRen.WinNotaires.Common
{
    /// <summary>
    /// Classe contenant les constantes
    /// </summary>
    public static class Constantes
    {
        #region Champs

        /// <summary>
        /// Built once in the static constructor and shared. new CultureInfo(name) keeps user
        /// overrides, so on a machine whose own culture is fr-FR, separators changed in the
        /// regional settings carry over into FR_CULTURE.
        /// </summary>
        public static readonly CultureInfo US_CULTURE;
        /// <summary>
        /// A CultureInfo made with new is not read-only (IsReadOnly is false), so code that changes
        /// NumberFormat or DateTimeFormat on FR_CULTURE or US_CULTURE changes it for every later
        /// reader in the process, since both fields hold one shared instance each.
        /// </summary>
        public static readonly CultureInfo FR_CULTURE;

        /// <summary>
        /// Lower-case literals, matching the text form XML uses for booleans rather than
        /// bool.ToString(), which gives "True".
        /// </summary>
        public const string BOOL_TRUE = "true";
        /// <summary>
        /// bool.Parse ignores case, so it accepts both these literals and the "True"/"False" that
        /// bool.ToString gives, but an ordinal string comparison of "True" against BOOL_TRUE fails.
        /// Compare with the same case rule on both sides.
        /// </summary>
        public const string BOOL_FALSE = "false";

        #endregion

        /// <summary>
        /// An explicit static constructor means the cultures are built on first access to any
        /// Constantes member, not earlier.
        /// </summary>
        static Constantes()
        {
            // With en-US the decimal separator is a point and the group separator a comma, so
            // 1234.5 formatted with "N1" reads "1,234.5". When the machine's own culture is en-US,
            // user overrides carry over here in the same way as for fr-FR.
            US_CULTURE = new CultureInfo("en-US");
            // With fr-FR the decimal separator is a comma and the group separator a no-break
            // space, whose exact character depends on the system's culture data, so 1234.5 with
            // "N1" reads "1 234,5" with that space. Text produced with this culture has to be
            // parsed back with the same culture, or the comma is read wrongly.
            FR_CULTURE = new CultureInfo("fr-FR");
        }

        /// <summary>
        /// Classe contenant les constantes spécifiques à ALFI
        /// </summary>
        public static class Alfi
        {
            /// <summary>
            /// static readonly rather than const, so other assemblies read this value at run time
            /// instead of compiling a copy of it.
            /// </summary>
            public static readonly string NomModule = "ALFI";
            /// <summary>
            /// Code du produit ALFI, le plus souvent présent dans les fichiers d'echanges ALFI 
            /// </summary>
            public const string CodeProduit = "WLF";
            /// <summary>
            /// public const strings are copied into every calling assembly when it is compiled.
            /// After changing one, rebuild the callers or they keep the old value.
            /// </summary>
            public const string NomFichierEchange = "echange.xml";
            /// <summary>
            /// Being const like NomFichierEchange, its value is copied into each calling assembly
            /// at compile time, so the same rebuild rule applies after a rename of the journal
            /// file.
            /// </summary>
            public const string NomFichierJournalEvement = "JournalEvement.xml";
            /// <summary>
            /// Equal in value to NomModule but a separate static readonly field, so the module name
            /// and the folder name can change independently; both are read at run time rather than
            /// copied into callers.
            /// </summary>
            public static readonly string NomDossierAlfi = "ALFI";

            /// <summary>
            /// Code du sous-module de Licences Ralbenex.
            /// </summary>
            public const string CodeSousModuleRalbenexLicences = "WLF";

            /// <summary>
            /// Code du module pour le fichier d'échange ALFI.
            /// </summary>
            public const string CodeModulePourFichierEchange = "WINNOT";
        }

        /// <summary>
        /// Classe contenant les constantes spécifiques à l'avant-contrat
        /// </summary>
        public static class AvantContrat
        {
            /// <summary>
            /// A project display name with a capital A and a hyphen that are part of the value;
            /// none of the version lookups below reads it.
            /// </summary>
            public const string NomProjet = "Avant-contrat";

            /// <summary>
            /// Maps a stored ruleset name back to a version. Any string other than V2010.Ruleset
            /// gives Indeterminee, including null, and the match is case-sensitive.
            /// </summary>
            public static AvantContratVersion GetVersion(string ruleset)
            {
                switch (ruleset)
                {
                    // A string case label must be a compile-time constant, which is why
                    // V2010.Ruleset is declared const; a static readonly field could not appear in
                    // this switch.
                    case V2010.Ruleset:
                        return AvantContratVersion.V2010;
                    default:
                        return AvantContratVersion.Indeterminee;
                }
            }

            /// <summary>
            /// Inverse of GetVersion. Indeterminee or any unlisted version gives an empty string,
            /// never null, so callers can test with string.IsNullOrEmpty.
            /// </summary>
            public static string GetRuleset(AvantContratVersion version)
            {
                // An AvantContratVersion cast from an integer that names no member also reaches
                // default here and gives the empty string, the same as Indeterminee.
                switch (version)
                {
                    case AvantContratVersion.V2010:
                        return V2010.Ruleset;
                    default:
                        return string.Empty;
                }
            }

            /// <summary>
            /// Same contract as GetRuleset: unknown versions give an empty string.
            /// </summary>
            public static string GetRulesetWarning(AvantContratVersion version)
            {
                // Returns the warning ruleset, a different name from GetRuleset's result for the
                // same version: "AvantContrat2010Warning" against "AvantContrat2010".
                switch (version)
                {
                    case AvantContratVersion.V2010:
                        return V2010.RulesetWarning;
                    default:
                        return string.Empty;
                }
            }

            /// <summary>
            /// Gives the XML namespace of the 2010 schema. The same URI is V4_1.SchemaVersion in
            /// Perval, so the two share one namespace.
            /// </summary>
            public static string GetSchema(AvantContratVersion version)
            {
                // Unlike GetRuleset and GetRulesetWarning, the value returned here is a namespace
                // URI rather than a ruleset name, and XML compares it as an exact string.
                switch (version)
                {
                    case AvantContratVersion.V2010:
                        return V2010.SchemaVersion;
                    default:
                        return string.Empty;
                }
            }

            /// <summary>
            /// Constantes spécifiques à la version 2010 du système Avant-Contrat
            /// </summary>			
            public static class V2010
            {
                /// <summary>
                /// The four GetXxx methods above switch on these constants. A new version needs a
                /// case added to each of them, or it falls through to the empty string.
                /// </summary>
                public const string Ruleset = "AvantContrat2010";
                /// <summary>
                /// Read by GetRulesetWarning. The word Warning comes after the module name here,
                /// while the Teleactes names put the year last, as in "RulesetWarning2009".
                /// </summary>
                public const string RulesetWarning = "AvantContrat2010Warning";
                /// <summary>
                /// A namespace URI, which XML matches as an exact string, so a change of case or an
                /// added trailing slash would make it a different namespace.
                /// </summary>
                public const string SchemaVersion = "http://perval-bien.org/acte";
                /// <summary>
                /// Prefix to pair with SchemaVersion. In XML only the namespace URI decides which
                /// namespace an element is in; the prefix is a local shorthand.
                /// </summary>
                public const string Prefixe = "ac";
                /// <summary>
                /// Send and return ids differ only in their last word, envoi against renvoi. Since
                /// "renvoi" ends with "envoi", an EndsWith("envoi") test would match both, so
                /// compare whole ids.
                /// </summary>
                public const string FluxIDEnvoi = "Perval_Bien_avct_2010_envoi";
                public const string FluxIDRenvoi = "Perval_Bien_avct_2010_renvoi";
                /// <summary>
                /// Part ids are matched exactly: this one is camel case while PartIDPdf just below
                /// is all capitals.
                /// </summary>
                public const string PartIDActe = "avantContrat"; // Défini dans la Spec(Contenu du flux)!
                public const string PartIDPdf = "PDF"; // Défini dans la Spec(Contenu du flux)!
                /// <summary>
                /// Begins with an underscore; the message ids of the Perval classes follow the same
                /// form, "_PervalBien" and "_PervalBienWE", and this one shares the WE ending of
                /// the latter.
                /// </summary>
                public const string MessageID = "_AvantContratWE";
                /// <summary>
                /// Size limit for the attached PDF; the unit is given only by the note after it.
                /// </summary>
                public const int TailleMaxiPdf = 300; // En Ko

                /// <summary>
                /// Regles de validations d'un avant-contrat
                /// </summary>
                public static class Validation
                {
                    /// <summary>
                    /// Pattern and message are repeated word for word in
                    /// Perval.V2008.Validation.Decimal_3_1 as separate constants, and they differ
                    /// from Validation.Decimal_3_1, which allows no sign and requires the decimal
                    /// digit.
                    /// </summary>
                    public static class Decimal_3_1
                    {
                        public const string ErrorMessage = "numérique positif ou négatif avec au plus 3 entiers, et de 0 à une décimale.";
                        /// <summary>
                        /// The decimal point is required but the decimal digit is optional. "-12.5"
                        /// and "12." match; "12" and "1234.0" do not.
                        /// </summary>
                        public const string Regex = "^-?[0-9]{1,3}\\.[0-9]{0,1}$";
                    }

                    /// <summary>
                    /// Holds a message only, with no Regex constant, so the one-euro floor named in
                    /// the text is not expressed as a pattern here. Perval.Validation.Money10
                    /// carries different wording.
                    /// </summary>
                    public struct Money10
                    {
                        public const string ErrorMessage = "Au moins 1 euro";
                    }

                    /// <summary>
                    /// Declared as a non-static class, unlike its neighbours, although it holds
                    /// only constants; the constants are read through the type name in the same way
                    /// either way.
                    /// </summary>
                    public class Digits5
                    {
                        public const string ErrorMessage = "Cinq chiffres";
                        /// <summary>
                        /// Exactly five digits, so leading zeros count: "01000" matches and "1000"
                        /// does not.
                        /// </summary>
                        public const string Regex = "^[0-9]{5}$";
                    }

                    /// <summary>
                    /// Bounds both parts, unlike Taux_3_3 below: one to three digits before the
                    /// point and one to three after it, with the point required.
                    /// </summary>
                    public static class Taux
                    {
                        public const string ErrorMessage = "numérique avec au plus 3 entiers, et au plus 3 décimales.";
                        /// <summary>
                        /// Needs 1 to 3 digits, a point, then 1 to 3 digits. "5.25" and "100.125"
                        /// match; "5" and "5.2500" do not.
                        /// </summary>
                        public const string Regex = "^[0-9]{1,3}\\.[0-9]{1,3}$";
                    }

                    /// <summary>
                    /// The integer part has no upper bound here, unlike Taux, while the decimal
                    /// part needs two digits or more.
                    /// </summary>
                    public static class Taux_3_3
                    {
                        public const string ErrorMessage = "numérique avec au moins 1 entier, et au moins 2 décimales.";
                        /// <summary>
                        /// Unbounded integer part but at least two decimals. "1.50" and "1234.567"
                        /// match; "1.5" does not.
                        /// </summary>
                        public const string Regex = "^[0-9]+\\.[0-9][0-9]+$";
                    }

                    /// <summary>
                    /// A plain message with no pattern, declared straight in Validation rather than
                    /// in a nested rule class with ErrorMessage and Regex.
                    /// </summary>
                    public const string AdresseErrorMessage = "Aucune adresse n'a été saisie pour le BIEN";
                }
            }
        }

        /// <summary>
        /// Classe contenant les constantes spécifiques au module rédaction
        /// </summary>
        public static class Redaction
        {
            /// <summary>
            /// Not const and not readonly, so any code can change it at run time.
            /// </summary>
            public static decimal VersionBibles = 868;

            public static class Bibles
            {
                public static class Vente
                {
                    /// <summary>
                    /// These keys select an XML file, so they must match the names the lookup
                    /// expects exactly.
                    /// </summary>
                    public const string XML_FILE_KEY = "VTE";
                }

                /// <summary>
                /// Three capital letters like the Vente key "VTE"; Business.Client.XML_FILE_KEY
                /// below uses a full word instead.
                /// </summary>
                public static class Pret
                {
                    public const string XML_FILE_KEY = "PRT";
                }
            }

            public static class Business
            {
                public static class Client
                {
                    /// <summary>
                    /// A full upper-case word, unlike the three-letter Bible keys; the same
                    /// exact-match rule applies to it.
                    /// </summary>
                    public const string XML_FILE_KEY = "CLIENT";
                }
            }

            /// <summary>
            /// Keys are compared as whole strings. "historique matrimonial" is a prefix of
            /// "historique matrimonial complet", so a StartsWith or Contains test on the shorter
            /// key would also accept the longer one.
            /// </summary>
            public static class Modele
            {
                public const string DENOMINATION = "denomination";
                public const string NAISSANCE = "naissance";
                public const string HISTORIQUE_MATRIMONIAL = "historique matrimonial";
                public const string HISTORIQUE_MATRIMONIAL_COMPLET = "historique matrimonial complet";
                public const string CREANCE = "creance";
                public const string GARANTIE = "garantie";
            }

            public static class ObjectType
            {
                /// <summary>
                /// CREANCE and GARANTIE repeat the values in Modele. The two classes are separate,
                /// so changing one does not change the other.
                /// </summary>
                public const string CREANCE = "creance";
                public const string GARANTIE = "garantie";
                /// <summary>
                /// Lower-case values with spaces, in the same style as the Modele keys; EMPRUNTEUR
                /// and CREANCIER have no counterpart in Modele.
                /// </summary>
                public const string EMPRUNTEUR = "emprunteur";
                public const string CREANCIER = "creancier";
                public const string CLIENT = "client";
                public const string CONCUBIN = "concubin";
                /// <summary>
                /// Several keys contain spaces. Code that compares them must not trim or collapse
                /// the spaces.
                /// </summary>
                public const string EX_CONCUBIN = "ex concubin";
                /// <summary>
                /// The two etat civil keys share every word but the last, courant against ancien,
                /// so a prefix test cannot tell them apart.
                /// </summary>
                public const string EVENEMENT_ETAT_CIVIL_COURANT = "evenement etat civil courant";
                public const string EVENEMENT_ETAT_CIVIL_ANCIEN = "evenement etat civil ancien";

                /// <summary>
                /// Sub-keys for client objects; PERSONNE_PHYSIQUE and PERSONNE_MORALE differ only
                /// in their second word.
                /// </summary>
                public static class ClientKey
                {
                    public const string PERSONNE_PHYSIQUE = "personne physique";
                    public const string PERSONNE_MORALE = "personne morale";

                    /// <summary>
                    /// Values mostly come in opposing pairs, such as capital variable against
                    /// capital fixe, and immatricule against non immatricule.
                    /// </summary>
                    public static class PersonneMoraleKey
                    {
                        public const string SOCIETE = "societe";
                        public const string ASSOCIATION = "association";
                        public const string COMMUNE = "commune";
                        public const string ETABLISSEMENT = "etablissement";
                        public const string CAPITAL_VARIABLE = "capital variable";
                        public const string CAPITAL_FIXE = "capital fixe";
                        public const string IMMATRICULE = "immatricule";
                        /// <summary>
                        /// "non immatricule" contains "immatricule", the value of IMMATRICULE, so a
                        /// Contains test for IMMATRICULE also matches this key; compare whole
                        /// strings.
                        /// </summary>
                        public const string NON_IMMATRICULE = "non immatricule";
                        /// <summary>
                        /// The value puts its words in another order than the constant name:
                        /// "immatriculation en cours".
                        /// </summary>
                        public const string EN_COURS_IMMATRICULATION = "immatriculation en cours";
                        public const string DUREE_STATUTAIRE_PLUSIEURS_ANNEES = "duree statutaire sur plusieurs annees";
                    }

                    /// <summary>
                    /// Six opposing pairs: name order, sex, living together or apart, same or
                    /// different nationality, one or several marriages, and deceased or alive.
                    /// </summary>
                    public static class PersonnePhysiqueKey
                    {
                        public const string NOM_AVANT_PRENOM = "nom avant prenom";
                        public const string PRENOM_AVANT_NOM = "prenom avant nom";
                        public const string FEMININ = "feminin";
                        public const string MASCULIN = "masculin";
                        public const string HABITANT_ENSEMBLE = "habitant ensemble";
                        public const string HABITANT_SEPAREMENT = "habitant separement";
                        public const string NATIONALITE_IDENTIQUE = "nationalite identique";
                        public const string NATIONALITE_DIFFERENTE = "nationalite differente";
                        public const string PLUSIEURS_MARIAGES = "plusieurs mariages";
                        public const string UN_SEUL_MARIAGE = "un seul mariage";
                        public const string DECEDE = "decede";
                        public const string VIVANT = "vivant";
                    }
                }

                public static class CreanceKey
                {
                    public const string ECHEANCE_SIMPLE = "echeance simple";
                    /// <summary>
                    /// The constant name is singular but the value is plural, "echeance par
                    /// paliers"; matching goes by the value, so keep the final s.
                    /// </summary>
                    public const string ECHEANCE_PAR_PALIER = "echeance par paliers";
                    public const string GARANTIE_SEULE = "garantie seule";
                    public const string CREANCE_STANDARD = "creance standard";
                }

                /// <summary>
                /// Seven values; "vie maritale" is the only one of them that contains a space.
                /// </summary>
                public static class SituationMatrimonialeKey
                {
                    public const string MARIAGE = "mariage";
                    public const string DIVORCE = "divorce";
                    public const string VEUVAGE = "veuvage";
                    public const string PACS = "pacs";
                    public const string CELIBAT = "celibat";
                    public const string SEPARATION = "separation";
                    public const string VIE_MARITALE = "vie maritale";
                }
            }

            /// <summary>
            /// chaînes de formatage des variables
            /// </summary>
            public static class TypeAffichageVariable
            {
                /// <summary>
                /// The text before the colon picks the display type and the text after it is the
                /// format. With FR_CULTURE, "d MMMM yyyy" gives day, full month name, then year.
                /// </summary>
                public const string DATE = "D:d MMMM yyyy"; // ex 22 novembre 2007
                /// <summary>
                /// A bare type letter with no ':' and no format after it, unlike DATE and
                /// NUMERIQUE_1_1 around it.
                /// </summary>
                public const string NUMERIQUE = "N"; // ex 1 500 000
                /// <summary>
                /// After "NC:" comes the number format of the Word form field (RtfTools writes it
                /// as the field's format), in the French separators: the comma is the decimal one.
                /// </summary>
                public const string NUMERIQUE_1_1 = "NC:0,0####"; // ex 1,5
            }

            /// <summary>
            /// Classe contenant les constantes spécifiques à la déclaration fiscale
            /// </summary>
            public static class DeclFiscale
            {
                /// <summary>
                /// Texte d'en tête de chaque ligne de la zone des droits dus (cas multi SPF)
                /// </summary>
                public const string TexteMultiSPF = "Les droits seront versés au service de la publicité foncière de ";
            }
        }

        /// <summary>
        /// These fields are static readonly, not const, so they cannot serve as switch labels or
        /// attribute arguments, and other assemblies read their current value at run time without a
        /// rebuild.
        /// </summary>
        public static class Format
        {
            /// <summary>
            /// Custom numeric formats: '#' drops unneeded digits and '0' forces one. 1234.5 gives
            /// "1234.50" and 0 gives "0.00". The decimal symbol follows the culture passed in, a
            /// comma with FR_CULTURE.
            /// </summary>
            public static readonly string MONETAIRE_10_2 = "#########0.00";
            /// <summary>
            /// Two more '#' than MONETAIRE_10_2, which changes nothing in the output: leading '#'
            /// do not cut digits, so 1234567890123 gives "1234567890123.00" with US_CULTURE.
            /// </summary>
            public static readonly string MONETAIRE_12_2 = "###########0.00";
            /// <summary>
            /// One decimal, at least one integer digit: 0.25 gives "0.3" and 12 gives "12.0".
            /// </summary>
            public static readonly string MONETAIRE_3_1 = "##0.0";
            /// <summary>
            /// Gives the same output as "0.00": 3.14159 gives "3.14" and 12345 gives "12345.00"
            /// with US_CULTURE, because the four '#' do not cap the integer part.
            /// </summary>
            public static readonly string DECIMAL_4_2 = "###0.00";
            /// <summary>
            /// Always three decimals: 1.5 gives "1.500".
            /// </summary>
            public static readonly string TAUX_3_3 = "##0.000";
            /// <summary>
            /// Two required decimals and a third only when non-zero: 1.5 gives "1.50" and 1.234
            /// gives "1.234".
            /// </summary>
            public static readonly string TAUX_3_2 = "##0.00#";
            /// <summary>
            /// Integer form with no group separator: 1500000 gives "1500000".
            /// </summary>
            public static readonly string NUMERIQUE_1_10 = "#########0";
            /// <summary>
            /// No decimal part, so a fraction rounds to the nearest whole number: 7.6 gives "8",
            /// and 123456 gives "123456" because the five places do not cap the length.
            /// </summary>
            public static readonly string NUMERIQUE_1_5 = "####0";
            /// <summary>
            /// Like NUMERIQUE_1_5 with one '#' fewer; 0 still gives "0" because of the final '0'.
            /// </summary>
            public static readonly string NUMERIQUE_1_4 = "###0";
        }

        /// <summary>
        /// Constantes spécifique a Téléactes
        /// </summary>
        public static class Teleactes
        {
            /// <summary>
            /// Three spellings of the same declaration. They differ only in the case of the
            /// encoding name and in the standalone attribute, so exact string matching needs all of
            /// them.
            /// </summary>
            public const string xmlEncodingHeader = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
            public const string xmlEncodingHeaderUpper = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
            /// <summary>
            /// None of the three headers is a prefix of another: after encoding="UTF-8" this one
            /// has a space where the short upper-case form has ?&gt;, so a StartsWith test with the
            /// short form fails on it.
            /// </summary>
            public const string xmlEncodingHeaderUpperAutre = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>";
            public const string titreTeleactes = "Téléactes";
            /// <summary>
            /// A const may name a const declared further down. This holds only for const, not for
            /// static readonly fields, which initialize in textual order.
            /// </summary>
            public const string DefaultRuleset = V2009.Ruleset;
            /// <summary>
            /// Together with DefaultRuleset, all three defaults follow V2009. Moving the default to
            /// another version means changing the three together, and callers in other assemblies
            /// must be rebuilt since these are const.
            /// </summary>
            public const string DefaultRulesetWarning = V2009.RulesetWarning;
            public const string DefaultRulesetSimulation = V2009.RulesetSimulation;
            /// <summary>
            /// Same text as Micen.NoRuleset but a separate constant, and a different value from
            /// Validation.RulesetNoValidation, which is "NoValidation".
            /// </summary>
            public const string NoRuleset = "NoRuleset";
            /// <summary>
            /// Fixed amounts are ints and rates are doubles. As rates, 0.001 of 200 000 is 200.
            /// </summary>
            public const int SalaireMiniConservateur = 15;
            /// <summary>
            /// Same value, 15, as SalaireMiniConservateur. At TauxSalaireConservateur, 0.001, the
            /// rate amount reaches 15 on a base of 15 000.
            /// </summary>
            public const int SalaireMiniConservateurCas01 = 15;
            /// <summary>
            /// Same value, 8, as SalaireMiniConservateurInscript further down; the two are separate
            /// constants.
            /// </summary>
            public const int SalaireMiniConservateurCas005 = 8;
            /// <summary>
            /// 0.001 is 0.1 %, so 150 000 gives 150.
            /// </summary>
            public const double TauxSalaireConservateur = 0.001;

            /// <summary>
            /// An XML fragment rooted in Paragraphes: an empty page-1 paragraph holding only
            /// &lt;br/&gt;, then two text paragraphs. Its text is identical to
            /// CertificatConformiteAuthentique; the two are separate constants, so an edit to one
            /// does not reach the other.
            /// </summary>
            public const string CertificatConformiteCopie = "<Paragraphes><Paragraphe page=\"1\"><br/></Paragraphe><Paragraphe page=\"1\">Le notaire soussigné certifie conforme à la minute la présente copie, transmise au service de la publicité foncière sur support électronique  (article 37 du décret de 1971 modifié) et destinée à recevoir la mention de publication.<br/></Paragraphe><Paragraphe page=\"1\">Il garantit aussi que les données structurées qui sont extraites de la copie sur support électronique sont conformes aux informations figurant dans la minute.</Paragraphe></Paragraphes>";
            /// <summary>
            /// Differs from CertificatConformiteCopie only by the opening "Pour les besoins de la
            /// publicité foncière," and the words "complétée par une mention postérieure"; it is
            /// identical to CertificatConformiteAuthentiqueMentionPost.
            /// </summary>
            public const string CertificatConformiteCopieMentionPost = "<Paragraphes><Paragraphe page=\"1\"><br/></Paragraphe><Paragraphe page=\"1\">Pour les besoins de la publicité foncière, le notaire soussigné certifie conforme à la minute complétée par une mention postérieure, la présente copie, transmise au service de la publicité foncière sur support électronique  (article 37 du décret de 1971 modifié) et destinée à recevoir la mention de publication.<br/></Paragraphe><Paragraphe page=\"1\">Il garantit aussi que les données structurées qui sont extraites de la copie sur support électronique sont conformes aux informations figurant dans la minute.</Paragraphe></Paragraphes>";
            /// <summary>
            /// Word for word the same as CertificatConformiteCopie; if both are to change, each
            /// must be edited by hand.
            /// </summary>
            public const string CertificatConformiteAuthentique = "<Paragraphes><Paragraphe page=\"1\"><br/></Paragraphe><Paragraphe page=\"1\">Le notaire soussigné certifie conforme à la minute la présente copie, transmise au service de la publicité foncière sur support électronique  (article 37 du décret de 1971 modifié) et destinée à recevoir la mention de publication.<br/></Paragraphe><Paragraphe page=\"1\">Il garantit aussi que les données structurées qui sont extraites de la copie sur support électronique sont conformes aux informations figurant dans la minute.</Paragraphe></Paragraphes>";
            /// <summary>
            /// Same text as CertificatConformiteCopieMentionPost, declared separately.
            /// </summary>
            public const string CertificatConformiteAuthentiqueMentionPost = "<Paragraphes><Paragraphe page=\"1\"><br/></Paragraphe><Paragraphe page=\"1\">Pour les besoins de la publicité foncière, le notaire soussigné certifie conforme à la minute complétée par une mention postérieure, la présente copie, transmise au service de la publicité foncière sur support électronique  (article 37 du décret de 1971 modifié) et destinée à recevoir la mention de publication.<br/></Paragraphe><Paragraphe page=\"1\">Il garantit aussi que les données structurées qui sont extraites de la copie sur support électronique sont conformes aux informations figurant dans la minute.</Paragraphe></Paragraphes>";
            /// <summary>
            /// Contains the typographic apostrophe ’ in l’attestation, not the ASCII ', so an exact
            /// comparison or a search on this text must use the same character.
            /// </summary>
            public const string CertificatConformiteAttr = "<Paragraphes><Paragraphe page=\"1\"><br/></Paragraphe><Paragraphe page=\"1\">Dressé en deux exemplaires dont un dématérialisé pour la publicité foncière, certifiés conformes entre eux exactement collationnés. <br/></Paragraphe><Paragraphe page=\"1\">Le notaire soussigné, certifie conformes à l’attestation rectificative transmise  au service de la publicité foncière sur support électronique, les données structurées qui en sont extraites.</Paragraphe></Paragraphes>";
            /// <summary>
            /// Two paragraphs rather than three: the blank line, then a single certification
            /// sentence ending with &lt;br/&gt;.
            /// </summary>
            public const string CertificatConformiteBorr = "<Paragraphes><Paragraphe page=\"1\"><br/></Paragraphe><Paragraphe page=\"1\">Le notaire soussigné, certifie conformes au bordereau rectificatif transmis au service de la publicité foncière sur support électronique, les données structurées qui y sont jointes. <br/></Paragraphe></Paragraphes>";
            /// <summary>
            /// Same two-paragraph shape as CertificatConformiteBorr, with the word NEANT as the
            /// only text.
            /// </summary>
            public const string TexteNeant = "<Paragraphes><Paragraphe page=\"1\"><br/></Paragraphe><Paragraphe page=\"1\">NEANT</Paragraphe></Paragraphes>";
            /// <summary>
            /// {0} is a string.Format placeholder for the office name. Any literal brace added to
            /// this text must be doubled.
            /// </summary>
            public const string TexteAtteConservationDecalaration = "<Paragraphes><Paragraphe page=\"1\"><br/></Paragraphe><Paragraphe page=\"1\">Le notaire soussigné atteste que le montant des droits a été régulièrement payé  au service de la publicité foncière de {0}.</Paragraphe></Paragraphes>";

            /// <summary>
            /// 0.002 is 0.2 %: 250 000 gives 500. The VFA variant at 0.001 gives 250.
            /// </summary>
            public const double TaxeEtatDepot = 0.002;
            public const double TaxeEtatDepotVFA = 0.001;
            /// <summary>
            /// 3.6 %: 200 000 gives 7 200. The VFA rate of 0.006 gives 1 200 on the same base.
            /// </summary>
            public const double TaxeDepartementale = 0.036;
            public const double TaxeDepartementaleVFA = 0.006;
            /// <summary>
            /// 1.2 %: 200 000 gives 2 400. Added to TaxeDepartementale, 3.6 %, it makes 4.8 %, that
            /// is 9 600 on the same base.
            /// </summary>
            public const double TaxeCommunale = 0.012;
            /// <summary>
            /// 2.5 %. The VFA rate of 0.0214 is 2.14 %.
            /// </summary>
            public const double TaxeFraisRecouvrement = 0.025;
            public const double TaxeFraisRecouvrementVFA = 0.0214;
            /// <summary>
            /// Same value as SalaireMiniConservateurCas005. At TauxSalaireConservateurInscript,
            /// 0.0005, the rate amount reaches 8 on a base of 16 000.
            /// </summary>
            public const int SalaireMiniConservateurInscript = 8;
            /// <summary>
            /// 0.05 %: 300 000 gives 150.
            /// </summary>
            public const double TauxSalaireConservateurInscript = 0.0005;
            /// <summary>
            /// 2.14 %, the same figure as TaxeFraisRecouvrementVFA, in a separate constant. These
            /// rates are double, which cannot hold 0.0214 exactly, so products can differ from the
            /// decimal result in the last places; round before showing or comparing amounts.
            /// </summary>
            public const double TaxeFraisAssietteInscription = 0.0214;
            /// <summary>
            /// 0.7 %: 100 000 gives 700.
            /// </summary>
            public const double TaxePublicationFonciereInscription = 0.007;
            /// <summary>
            /// A fixed cost of zero, stored as an ordinary int like the 125 of
            /// CoutObligationPretsOrdinaires just below.
            /// </summary>
            public const int CoutObligationPretsSpeciaux = 0;
            public const int CoutObligationPretsOrdinaires = 125;
            /// <summary>
            /// 25 is also the value of CoutDroitsEnregistrementsRadiat, declared separately further
            /// down.
            /// </summary>
            public const int CoutMiniAuxHypotheques = 25;
            /// <summary>
            /// Same value, 125, as CoutObligationPretsOrdinaires; changing one leaves the other as
            /// it is.
            /// </summary>
            public const int DroitsFixeAtte = 125;

            /// <summary>
            /// Sentence fragments joined by the caller, for example Echeance + Est +
            /// DetermineEtFuture. The trailing spaces are part of the join and must stay.
            /// </summary>
            public const string Echeance = "L'échéance ";
            /// <summary>
            /// Alternative opening to Echeance. Joined with NestPas and DetermineEtFuture it gives
            /// "La dernière échéance n'est pas déterminée et future.".
            /// </summary>
            public const string DerniereEcheance = "La dernière échéance ";
            public const string Est = "est ";
            public const string NestPas = "n'est pas ";
            public const string DetermineEtFuture = "déterminée et future.";

            /// <summary>
            /// Equal to SalaireMiniConservateur, 15, in a separate radiation constant. At
            /// TauxSalaireConservateurPleinRadiat, 0.001, the rate amount reaches 15 on a base of
            /// 15 000.
            /// </summary>
            public const int SalaireMiniConservateurRadiat = 15;
            public const int CoutDroitsEnregistrementsRadiat = 25;
            /// <summary>
            /// Zero, like CoutObligationPretsSpeciaux: a fixed amount of nothing, held as an
            /// ordinary int value.
            /// </summary>
            public const int CoutTPFRadiat = 0;
            /// <summary>
            /// Full and reduced rates for radiation. The reduced rate is half the full one in both
            /// the normal and the simplified pairs, and the simplified full rate equals the normal
            /// reduced rate.
            /// </summary>
            public const double TauxSalaireConservateurPleinRadiat = 0.001;
            public const double TauxSalaireConservateurReduitRadiat = 0.0005;
            public const double TauxSalaireConservateurPleinRadiatSimpl = 0.0005;
            public const double TauxSalaireConservateurReduitRadiatSimpl = 0.00025;
            public const int CoutRenvoi = 2;

            public const string Rg03InvalideMessage = "Pour les réquisitions réelle et réelle-personne  (c’est à dire concernant au moins un immeuble), « D » est la seule option autorisée. ";
            public const string Rg09InvalideMessage = "Paramètres de la demande de réquisition:réelle (que des immeubles) ou réelle-personne (au moins un immeuble et une personne) ou personne (que des personnes)";
            public const string Rg12InvalideMessage = "Le nom du conjoint est obligatoire si le code régime matrimonial est renseigné à une valeur différente de « pacte civil de solidarité »";
            public const string Rg16InvalideMessage = "Pour les veufs, indiquer le nom du conjoint sans mention du régime matrimonial";
            public const string Rg20InvalideMessage = "Immatriculation obligatoire si personne morale immatriculée (situationRCS=I), interdite dans les autres cas.";
            public const string RgVilleRCSInvalideMessage = "Ville de déclaration au RCS  obligatoire si personne morale immatriculée/en cours d'immatriculation (situationRCS=I ou C)";
            public const string Rg197LieuStatutsMessage = "Obligatoire pour les associations et syndicats et associations syndicales libres";
            public const string Rg84InvalideMessage = "La description d’un immeuble ne peut pas comporter plusieurs lots de même numéro.";
            public const string Rg85InvalideMessage = "On ne peut pas avoir plusieurs parcelles de même référence cadastrale sous un même volume.";
            public const string Rg86InvalideMessage = "Dans la description d’un immeuble, on ne peut pas avoir de volumes de même numéro décrit avec exactement les même références cadastrales.";
            public const string Rg87InvalideMessage = "Il n’est pas possible d’avoir deux immeubles différents ayant chacun un volume décrit de manière identique.";
            public const string Rg88InvalideMessage = "Personne morale / ville-siege-social obligatoire";
            public const string Rg124InvalideMessage = "Lorsqu'un immeuble est composé de lot(s) et/ou de volume(s), il doit impérativement être de nature \"Parcelle avec EDD\".";
            public const string Rg124BisInvalideMessage = "Lorsqu'un immeuble n'est pas composé de lot(s) et/ou de volume(s), il doit impérativement être de nature \"Parcelle sans EDD\".";
            /// <summary>
            /// Ends with a space, as RGInvalidLettreEnliassement does, so text appended after
            /// either stays separated.
            /// </summary>
            public const string RGNot2EffetRelatifsIdentiques = "On ne doit pas avoir 2 fois le même effet relatif dans un immeuble ";
            public const string RGInvalidLettreEnliassement = "La lettre d'enliassement est obligatoire pour un effet relatif Type 1 ";
            public const string NatureNonVideValide = "La nature de l'immeuble doit être renseignée.";
            public const string CodeSagesCadastresIdentique = "tous les cadastres doivent avoir le même code sages";
            public const string CodeSagesBienCoherent = "les biens ne dépendent pas du même Service de la Publicité Foncière";
            public const string RgValidKeyRetourPapier = "La clé de la référence n'est pas valide.";
            public const string RgPointDepart = "La date du point de départ doit être supérieur ou égale au 01/01/1956.";
            /// <summary>
            /// ISO form of the same lower bound as the text of RgPointDepart. Keep the two in step.
            /// </summary>
            public const string DateTimeMinValue = "1956-01-01";

            /// <summary>
            /// \r\n splits the text into two lines in a Windows message box; errorImageSceauAbsente
            /// repeats the second line word for word.
            /// </summary>
            public const string errorImageSignatureAbsente = "L'image de la signature est absente de votre carte.\r\nVeuillez mettre à jour votre carte à partir de SACRE, accessible depuis le portail notaires, et recommencer l'opération.";
            public const string errorImageSceauAbsente = "L'image du sceau est absente de votre carte.\r\nVeuillez mettre à jour votre carte à partir de SACRE, accessible depuis le portail notaires, et recommencer l'opération.";
            public const string errorCertificatSignature = "Votre certificat de signature n'est pas qualifié. La signature n'est pas autorisée.";
            /// <summary>
            /// Ends with a question, so the text fits a yes/no prompt, and \r\n puts that question
            /// on its own line.
            /// </summary>
            public const string sceauAbsentUpload = "L'image du  sceau n'est pas présente sur votre clé, vous devez la télécharger. \r\nVoulez-vous continuer la signature et télécharger l'image du sceau plus tard ? ";
            public const string echecSignature = "Echec de la signature";
            public const string notNotaire = "Vous n'êtes pas autorisé à signer le document.\r\nCette signature doit obligatoirement être effectuée par un notaire.";
            public const string operationNonAutorise = "Cette opération n'est pas autorisée.";
            public const string operationEnCours = "Opération en cours...";
            public const string signElectTa = "Signature Electronique Téléactes";
            public const string operationEchoue = "L'opération de signature a échoué, veuillez vérifier les informations saisies.";
            public const string dematEchoue = "La dématérialisation du flux a échoué. Veuillez vérifier les informations saisies.";
            public const string sousfichesNoValid = "Impossible de signer le dépot. Vérifier la signature des formalités et la non expiration du modèle 1.";
            public const string ficheNoValid = "Les extraits M1 ne sont pas valides ou les preuves de virement ne sont pas reçues.";
            /// <summary>
            /// The NoValid messages share one form, "... comporte des informations non valides.",
            /// with the inscription, deposit, radiation or simplified radiation as subject.
            /// </summary>
            public const string inscriptNoValid = "L'inscription comporte des informations non valides.";
            public const string depotNoValid = "Le dépôt comporte des informations non valides.";
            public const string radiatNoValid = "La radiation comporte des informations non valides.";
            public const string radiatSimplNoValid = "La radiation simplifiée comporte des informations non valides.";
            public const string spfInexistant = "Cette opération n'est pas autorisée. Le S.P.F n'existe plus.";
            /// <summary>
            /// Extends spfInexistant with "de destination" and a second line asking to sign again;
            /// \r\n splits the two lines.
            /// </summary>
            public const string spfInexistantEtCorrection = "Cette opération n'est pas autorisée. Le S.P.F de destination n'existe plus.\r\nVeuillez re-signer avec le nouveau Spf.";
            /// <summary>
            /// Lower case and with its article, so it can sit inside a sentence; Beneficiaire just
            /// below follows the same form.
            /// </summary>
            public const string Disposant = "le vendeur";
            public const string Beneficiaire = "l'acheteur";
            /// <summary>
            /// Short labels, like NouveauVirement and Visualiser below; Visualiser ends with three
            /// dots.
            /// </summary>
            public const string AucunVirement = "Valider sans virement";
            public const string DemanderVirement = "Demander un virement";
            public const string NouveauVirement = "Nouveau virement";
            public const string Visualiser = "Visualiser...";
            public const string OperationNonAutoriseMoment = "Cette opération n'est pas autorisée pour le moment.";

            /// <summary>
            /// readonly fixes only the array reference; its elements can still be overwritten by
            /// any caller. It holds the empty string and "2005", and nothing may write into it.
            /// </summary>
            public static readonly string[] _2005OrEmpty = new[] {string.Empty, "2005"};

            /// <summary>
            /// Static readonly fields initialize in textual order. PageUne must stay above every
            /// field below that concatenates it, or those fields would pick up null, which
            /// concatenates as nothing.
            /// </summary>
            public static readonly string PageUne = "page=\"1\"";
            /// <summary>
            /// ElectionDomicile below concatenates this field too, so it must stay above
            /// ElectionDomicile for the same initialization-order reason as PageUne. It ends with
            /// ": ", so text placed after it in the paragraph is separated from the colon by a
            /// space.
            /// </summary>
            public static readonly string ElectionDomicileTexte = "EST REQUISE AVEC ELECTION DE DOMICILE À : ";
            /// <summary>
            /// Produces a blank page-1 paragraph followed by the heading paragraph. The markup is a
            /// fragment and is not wrapped in a root element.
            /// </summary>
            public static readonly string ElectionDomicile = "<par " + PageUne + "><br/></par>" + "<par " + PageUne
                + ">" + ElectionDomicileTexte + "</par>";

            /// <summary>
            /// Builds &lt;par page="1"&gt;&lt;br/&gt;&lt;/par&gt;&lt;par page="1"
            /// graisse="gras"&gt;TITRE DU CREANCIER: &lt;/par&gt;: a blank line, then the heading
            /// paragraph carrying graisse="gras", with a trailing space inside it.
            /// </summary>
            public static readonly string TitreDuCreancier = "<par " + PageUne + "><br/></par>" + "<par " + PageUne
                + " graisse=\"gras\">TITRE DU CREANCIER: </par>";

            /// <summary>
            /// Three paragraphs: blank line, heading, then another blank line; TitreDuCreancier
            /// above stops after the heading.
            /// </summary>
            public static readonly string Creancier = "<par " + PageUne + "><br/></par>" + "<par " + PageUne
                + " graisse=\"gras\">CREANCIER: </par>" + "<par " + PageUne + "><br/></par>";

            /// <summary>
            /// Same three-paragraph shape as Creancier, with PROPRIETAIRE GREVE as the heading.
            /// </summary>
            public static readonly string ProprietaireGreve = "<par " + PageUne + "><br/></par>" + "<par " + PageUne
                + " graisse=\"gras\">PROPRIETAIRE GREVE: </par>" + "<par " + PageUne + "><br/></par>";

            /// <summary>
            /// Three paragraphs like ProprietaireGreve; the heading is IMMEUBLE GREVE.
            /// </summary>
            public static readonly string ImmeubleGreve = "<par " + PageUne + "><br/></par>" + "<par " + PageUne
                + " graisse=\"gras\">IMMEUBLE GREVE: </par>" + "<par " + PageUne + "><br/></par>";

            /// <summary>
            /// Two paragraphs like TitreDuCreancier, with no blank line after the heading.
            /// </summary>
            public static readonly string EffetRelatif = "<par " + PageUne + "><br/></par>" + "<par " + PageUne
                + " graisse=\"gras\">EFFET RELATIF: </par>";

            public static readonly string CreanceGarantie = "<par " + PageUne + "><br/></par>" + "<par " + PageUne
                + " graisse=\"gras\">CREANCE GARANTIE: </par>";

            /// <summary>
            /// The heading has no colon, unlike those above, and its trailing space stays inside
            /// the paragraph.
            /// </summary>
            public static readonly string Dispositions = "<par " + PageUne + "><br/></par>" + "<par " + PageUne
                + " graisse=\"gras\">DISPOSITIONS PARTICULIERES - RENVOIS </par>";

            /// <summary>
            /// Same form as Dispositions; V2008.Conformite repeats this exact markup.
            /// </summary>
            public static readonly string Conformite = "<par " + PageUne + "><br/></par>" + "<par " + PageUne
                + " graisse=\"gras\">CONFORMITE ET CERTIFICAT D'IDENTITE </par>";


            /// <summary>
            /// Environment.NewLine is "\r\n" on Windows. Other messages in this class hard-code
            /// "\r\n" instead.
            /// </summary>
            public static readonly string ChargesAugmentatives = "Les charges augmentatives du prix les plus courantes sont :" +
                Environment.NewLine +
                " \t - les frais d'agence immobilière (lorsque le mandat les stipule à la charge du vendeur et qu'elles sont mises à la charge de l'acquéreur) " +
                Environment.NewLine +
                " \t - les factures de travaux réalisés par le propriétaires et réglées par l'acquéreur " +
                Environment.NewLine +
                " \t - les différés d'entrée en  jouissance de l'acquéreur au bénéfice du vendeur (perte de loyers par ex)  " +
                Environment.NewLine +
                " \t - la quote-part des frais d'EDD dans les ventes en l'état futur d'achèvement (EFA) " +
                Environment.NewLine + " \t - le passif du vendeur " + Environment.NewLine + " \t - impôts dus par le propriétaire " +
                Environment.NewLine +
                "Ainsi que tous les avantages indirects que l'acquéreur procure au vendeur. " + Environment.NewLine +
                "Les meubles ne constituent pas une charge augmentative du prix de l'immeuble. Mais lorsqu'un acte translatif de propriété ou d'usufruit comprend des meubles et des immeubles, la taxe de publicité foncière (qui tient lieu de droit d'enregistrement) est perçue sur la totalité du prix au taux réglé pour les immeubles, à moins qu'il ne soit stipulé un prix particulier pour les meubles, et qu'ils ne soient désignés et estimés, article par article, dans le contrat (CGI, art. 735).";

            /// <summary>
            /// A single line with no Environment.NewLine, unlike AucunClientDansDossier just below.
            /// </summary>
            public static readonly string AucunClientDansDossierASelectionner = "Aucun client du dossier ne peut être sélectionné.";

            /// <summary>
            /// On Windows this gives "Aucun client n'est disponible dans le dossier.\r\nLa
            /// sélection est impossible !"; the space before "!" is part of the text.
            /// </summary>
            public static readonly string AucunClientDansDossier =
                "Aucun client n'est disponible dans le dossier." + Environment.NewLine + "La sélection est impossible !";

            /// <summary>
            /// Same second line as AucunClientDansDossier; only the first line names what is
            /// missing.
            /// </summary>
            public static readonly string AucunClerc = "Aucun clerc n'est disponible." + Environment.NewLine + "La sélection est impossible !";

            public static readonly string AucunRepresentant = "Aucun representant n'est disponible." + Environment.NewLine + "La sélection est impossible !";

            public static readonly string AucunClientAAESelectionnable = "Aucun client de la fiche AAE ne peut être sélectionné.";
            /// <summary>
            /// The line break falls mid-sentence, after "sauvegardés", so the prompt shows on two
            /// lines.
            /// </summary>
            public static readonly string ClientWillNotBeSaved = "Les éléments que vous allez saisir ne seront pas sauvegardés" + Environment.NewLine + "dans le fichier Clients WinNot Expert. Confirmez-vous cette création ?";

            /// <summary>
            /// Message affiché quand le dossier comporte une ou plusieurs fiches M1 avec DateM1 = Date Du Jour
            /// </summary>
            public static readonly string MessageDateM1 = "Votre dossier de télépublication comporte un ou plusieurs MODELE 1 en date du jour. " + Environment.NewLine +
                "Pour des raisons de fonctionnement de FIDJI, vous devez reporter votre envoi à J+1 au minimum." + Environment.NewLine + "Veuillez procédez ultérieurement à l’envoi de votre dossier, " + Environment.NewLine +
                "disponible à partir du suivi Téléactes au niveau du statut Téléactes correspondant ('Dépôt signé' pour les publications).";

            public static readonly string MessageM1Expire =
                "Votre dépôt intègre un ou plusieurs Model 1 expirés ; par conséquent, il ne pourra être traité par le système Teleactes Usager / Fidji (Motif technique RCA 110)." +
                Environment.NewLine + "Veuillez contacter l’assistance téléphonique Support Logiciel Exemple au 01 00 00 00 00 afin d’y remédier.";

            /// <summary>
            /// Two lines; MessageNbPVIs just below has the same structure with PVIs in place of
            /// inscriptions.
            /// </summary>
            public static readonly string MessageNbInscriptions = "Il y a une discordance entre le nombre d'inscriptions liées à l'acte" + Environment.NewLine +
                "et le nombre d'inscriptions présentes dans le flux ! ";
            public static readonly string MessageNbPVIs = "Il y a une discordance entre le nombre de PVIs liées à l'acte" + Environment.NewLine +
                "et le nombre de PVIs présentes dans le flux ! ";

            /// <summary>
            /// One ruleset, namespace, flux id and transfer mask per kind of filing. A new filing
            /// kind needs its own entries in GetRuleset and GetLibelleFromFluxId.
            /// </summary>
            public static class V2009
            {
                /// <summary>
                /// DefaultRuleset is declared as this constant, so callers of either name get
                /// "Ruleset2009" copied at compile time.
                /// </summary>
                public const string Ruleset = "Ruleset2009";
                /// <summary>
                /// Reached through DefaultRulesetWarning; the year comes last, unlike
                /// AvantContrat.V2010.RulesetWarning, where Warning comes last.
                /// </summary>
                public const string RulesetWarning = "RulesetWarning2009";
                public const string RulesetSimulation = "RulesetSimulation2009";
                /// <summary>
                /// Returned by GetRuleset for a 2009 AttestationRectificative deposit and for a
                /// 2009 BordereauRectificatif inscription.
                /// </summary>
                public const string RulesetRegul = "RulesetRegul2009";
                /// <summary>
                /// Returned by GetRuleset for a 2009 AttestationImmobiliere deposit.
                /// </summary>
                public const string RulesetAtte = "RulesetAtte2009";
                /// <summary>
                /// Returned by GetRuleset for a 2009 ConstitutionServitude deposit.
                /// </summary>
                public const string RulesetServitude = "RulesetServitude2009";
                public const string RulesetExoPVI = "RulesetExoPVI2009";
                /// <summary>
                /// Each kind of filing has its own namespace URI. XML matches a namespace as an
                /// exact string, so case, year and spelling all count.
                /// </summary>
                public const string xmlnsActe = "http://schemas.quavodex.fr/acte-vente-2009";
                public const string xmlnsAttr = "http://schemas.quavodex.fr/acte-atttestation-rect-tv2009";
                public const string xmlnsBorr = "http://schemas.quavodex.fr/acte-bordereau-rect-tv2009";
                /// <summary>
                /// The plain and simplified mainlevee namespaces differ only by "-simpl" inside the
                /// last segment.
                /// </summary>
                public const string xmlnsMainlevee = "http://schemas.quavodex.fr/acte-mainlevee-tv2009";
                public const string xmlnsMainleveeSimpl = "http://schemas.quavodex.fr/acte-mainlevee-simpl-tv2009";
                public const string xmlnsAtte = "http://schemas.quavodex.fr/acte-atte-2009";
                public const string xmlnsSer = "http://schemas.quavodex.fr/acte-ser-2009";

                /// <summary>
                /// Each id has a label constant of the same name ending in Lib;
                /// GetLibelleFromFluxId below maps one to the other.
                /// </summary>
                public const string fluxIdRequis = "TU_2009_Requisition";
                public const string fluxIdRequisComplementaire = "TU_2009_RequisitionComplementaire";
                public const string fluxIdRequisSurFormalite = "TU_2009_RequisitionSurformalite";
                /// <summary>
                /// The label "Réquisition envoyée" is also used by V2008 and V2007, so a label
                /// alone does not tell which version produced the id.
                /// </summary>
                public const string fluxIdRequisLib = "Réquisition envoyée";
                public const string fluxIdRequisComplementaireLib = "Réquisition complémentaire";
                public const string fluxIdRequisSurFormaliteLib = "Réquisition sur formalité";
                public const string fluxIdActeVente = "TU_2009_ActeDeVente";
                public const string fluxIdActeVenteLib = "Acte de vente envoyé";
                public const string fluxIdInscription = "TU_2009_Inscription";
                public const string fluxIdInscriptionLib = "Inscription envoyée";
                public const string fluxIdRadiation = "TU_2009_Radiation";
                public const string fluxIdRadiationLib = "Radiation envoyée";
                /// <summary>
                /// 27 characters long. GetLibelleFromFluxId compares the given id with its first 20
                /// characters, "TU_2009_RadiationSim".
                /// </summary>
                public const string fluxIdRadiationSimpl = "TU_2009_RadiationSimplifiee";
                public const string fluxIdRadiationSimplLib = "Radiation simplifiée envoyée";
                public const string fluxIdRenouvellement = "TU_2009_Renouvellement";
                public const string fluxIdRenouvellementLib = "Renouvellement envoyé";
                public const string fluxIdConvention = "TU_2009_Convention";
                public const string fluxIdConventionLib = "Convention envoyée";
                public const string fluxIdAvenant = "TU_2009_Avenant";
                public const string fluxIdAvenantLib = "Avenant envoyée";
                /// <summary>
                /// 22 characters long; GetLibelleFromFluxId compares the id with its first 20,
                /// "TU_2009_Regularisati".
                /// </summary>
                public const string fluxIdRegularisation = "TU_2009_Regularisation";
                public const string fluxIdRegularisationLib = "Régularisation envoyée";
                /// <summary>
                /// 30 characters long; GetLibelleFromFluxId compares the id with its first 20,
                /// "TU_2009_AttestationI".
                /// </summary>
                public const string fluxIdAttestationImmo = "TU_2009_AttestationImmobiliere";
                public const string fluxIdAttestationImmoLib = "Attestation envoyée";
                public const string fluxIdServitude = "TU_2009_Servitude";
                public const string fluxIdServitudeLib = "Servitude envoyée";

                /// <summary>
                /// internal: read only through GetElementDepot2048Imm and GetElementInscription,
                /// which choose between versions.
                /// </summary>
                internal const string elementDepot2048Imm = "depot-2048-IMM";
                /// <summary>
                /// Same value as V2008.elementInscription; V2007 uses "Inscription" instead.
                /// </summary>
                internal const string elementInscription = "texte-inscription";

                /// <summary>
                /// The PVI and deposit masks are identical, so the mask alone cannot tell those two
                /// transfers apart.
                /// </summary>
                public const string masqueVirPVI = "TELEACTES_PUB_V4_";
                /// <summary>
                /// Masks end with "_V4_" here, "_V3_" in V2008 and carry no version in V2007; the
                /// codeVir* constants near the end of Teleactes hold separate three-letter codes.
                /// </summary>
                public const string masqueVirInsc = "TELEACTES_INSC_V4_";
                public const string masqueVirDepot = "TELEACTES_PUB_V4_";
                public const string masqueVirRad = "TELEACTES_RAD_V4_";
                public const string masqueVirRequi = "TELEACTES_REQUI_V4_";
                /// <summary>
                /// RADSIMPL begins with RAD, but "TELEACTES_RAD_V4_" is not a prefix of this mask,
                /// since masqueVirRad has an underscore where this one has S.
                /// </summary>
                public const string masqueVirRadSimpl = "TELEACTES_RADSIMPL_V4_";
                public const string masqueVirRegul = "TELEACTES_REGUL_V4_";
                /// <summary>
                /// V2009 defines attestation and servitude masks that V2008 does not.
                /// </summary>
                public const string masqueVirAtte = "TELEACTES_ATTEST_V4_";
                public const string masqueVirServitude = "TELEACTES_SERVIT_V4_";

                public const string Rg263DateNaissanceInvalideMessage = "Pour les personnes physiques nées après 1963 la date de naissance doit comporter le jour le mois et l’année";
                /// <summary>
                /// 01/01/0001 is the date of DateTime.MinValue, the value a DateTime field holds
                /// when it was never set.
                /// </summary>
                public const string Rg261DatePieceDA ="Si la pièce annexe est de type DA, la date-piece (PieceAnnexe/date-piece) est obligatoire et différente de 01/01/0001";
                /// <summary>
                /// Lower bound of 1800, the same year as
                /// Validation.Divers.DateSuperieurea1800MessageTemplate, in a separate constant.
                /// </summary>
                public const string CT1_037_AnneeNaissanceInvalideMessage = "L'année de naissance ne peut pas être inférieure à 1800";
                /// <summary>
                /// Uses French quotation marks around U; per the text, U is the only refusal code
                /// allowed.
                /// </summary>
                public const string CodeRefusRadiation = "Le seul code de refus autorisé est « U »";

                /// <summary>
                /// Maps a flux id to its display label. Null or empty gives an empty string, and so
                /// does an unknown id.
                /// </summary>
                internal static string GetLibelleFromFluxId(string fluxID)
                {
                    // Null and "" return here, before ToUpper, which would throw on null.
                    if (string.IsNullOrEmpty(fluxID))
                        return string.Empty;
                    //Repassage en MAJ pour gérer les cas début
                    fluxID = fluxID.ToUpper();
                    // Order matters. Any prefix of "TU_2009_REQUISITION" also begins the two
                    // longer requisition ids, so the exact Requis test must stay first or a plain
                    // requisition would be labelled as complementary.
                    if (fluxIdRequis.EqualsIgnoreCase(fluxID))
                        return fluxIdRequisLib;
                    else if (fluxIdRequisComplementaire.StartsWith(fluxID, StringComparison.OrdinalIgnoreCase))
                        return fluxIdRequisComplementaireLib;
                    else if (fluxIdRequisSurFormalite.StartsWith(fluxID, StringComparison.OrdinalIgnoreCase))
                        return fluxIdRequisSurFormaliteLib;
                    else if (fluxIdInscription.EqualsIgnoreCase(fluxID))
                        return fluxIdInscriptionLib;
                    else if (fluxIdRadiation.EqualsIgnoreCase(fluxID))
                        return fluxIdRadiationLib;
                    else if (fluxIdActeVente.EqualsIgnoreCase(fluxID))
                        return fluxIdActeVenteLib;
                    else if (fluxIdRadiationSimpl.Length > 20 && fluxIdRadiationSimpl.Substring(0, 20).EqualsIgnoreCase(fluxID))
                        return fluxIdRadiationSimplLib;
                    else if (fluxIdRenouvellement.EqualsIgnoreCase(fluxID))
                        return fluxIdRenouvellementLib;
                    else if (fluxIdConvention.EqualsIgnoreCase(fluxID))
                        return fluxIdConventionLib;
                    else if (fluxIdAvenant.EqualsIgnoreCase(fluxID))
                        return fluxIdAvenantLib;
                    else if (fluxIdRegularisation.Length > 20
                        && fluxIdRegularisation.Substring(0, 20).EqualsIgnoreCase(fluxID))
                        return fluxIdRegularisationLib;
                    else if (fluxIdAttestationImmo.Length > 20
                        && fluxIdAttestationImmo.Substring(0, 20).EqualsIgnoreCase(fluxID))
                        return fluxIdAttestationImmoLib;
                    else if (fluxIdServitude.EqualsIgnoreCase(fluxID))
                        return fluxIdServitudeLib;
                    // Reached when no branch matched; V2009 is asked last by
                    // Teleactes.GetLibelleFromFluxId, so this empty string becomes its result.
                    return string.Empty;
                }
            }

            public static class V2008
            {
                /// <summary>
                /// The 2008 ruleset names follow the 2009 pattern with the year last; V2008 has no
                /// Regul, Atte or Servitude rulesets.
                /// </summary>
                public const string Ruleset = "Ruleset2008";
                public const string RulesetWarning = "RulesetWarning2008";
                public const string RulesetSimulation = "RulesetSimulation2008";
                public const string RulesetExoPVI = "RulesetExoPVI2008";
                public const string xmlnsActe = "http://schemas.quavodex.fr/acte-vente-2008";
                /// <summary>
                /// Same mainlevee namespaces as 2009 but with tv2008; the simplified one again adds
                /// "-simpl".
                /// </summary>
                public const string xmlnsMainlevee = "http://schemas.quavodex.fr/acte-mainlevee-tv2008";
                public const string xmlnsMainleveeSimpl = "http://schemas.quavodex.fr/acte-mainlevee-simpl-tv2008";

                /// <summary>
                /// The 2008 ids have an "l" after the year, unlike those of 2007 and 2009. Keep it,
                /// since comparisons ignore case but not spelling.
                /// </summary>
                public const string fluxIdRequis = "TU_2008l_Requisition";
                public const string fluxIdRequisLib = "Réquisition envoyée";
                public const string fluxIdActeVente = "TU_2008l_ActeDeVente";
                public const string fluxIdActeVenteLib = "Acte de vente envoyé";
                public const string fluxIdInscription = "TU_2008l_Inscription";
                public const string fluxIdInscriptionLib = "Inscription envoyée";
                public const string fluxIdRadiation = "TU_2008l_Radiation";
                public const string fluxIdRadiationLib = "Radiation envoyée";
                public const string fluxIdRadiationSimpl = "TU_2008l_RadiationSimplifiee";
                public const string fluxIdRadiationSimplLib = "Radiation simplifiée envoyée";
                public const string fluxIdRenouvellement = "TU_2008l_Renouvellement";
                public const string fluxIdRenouvellementLib = "Renouvellement envoyé";
                public const string fluxIdConvention = "TU_2008l_Convention";
                public const string fluxIdConventionLib = "Convention envoyée";
                public const string fluxIdAvenant = "TU_2008l_Avenant";
                public const string fluxIdAvenantLib = "Avenant envoyée";

                /// <summary>
                /// Same value as V2009.elementDepot2048Imm; only V2007 uses another element name.
                /// </summary>
                internal const string elementDepot2048Imm = "depot-2048-IMM";
                internal const string elementInscription = "texte-inscription";

                /// <summary>
                /// Same constant name as V2007.Rg79et80InvalideMessage but a different rule text:
                /// here about « parcelle avec edd », there about « copropriété ».
                /// </summary>
                public const string Rg79et80InvalideMessage = "Si la nature de l'immeuble est « parcelle avec edd » au moins un lot et/ou volume doit être présent.";

                /// <summary>
                /// The _V3_ series; as in V2009, the PVI and deposit masks are the same string.
                /// </summary>
                public const string masqueVirPVI = "TELEACTES_PUB_V3_";
                public const string masqueVirInsc = "TELEACTES_INSC_V3_";
                public const string masqueVirDepot = "TELEACTES_PUB_V3_";
                public const string masqueVirRad = "TELEACTES_RAD_V3_";
                public const string masqueVirRequi = "TELEACTES_REQUI_V3_";
                public const string masqueVirRadSimpl = "TELEACTES_RADSIMPL_V3_";
                /// <summary>
                /// The V2008 masks stop with the regularisation mask; there are no attestation or
                /// servitude masks for 2008.
                /// </summary>
                public const string masqueVirRegul = "TELEACTES_REGUL_V3_";

                /// <summary>
                /// Handles eight ids, against thirteen in V2009 and four in V2007.
                /// </summary>
                internal static string GetLibelleFromFluxId(string fluxID)
                {
                    if (!string.IsNullOrEmpty(fluxID))
                        fluxID = fluxID.ToUpper();
                    if (fluxIdRequis.EqualsIgnoreCase(fluxID))
                        return fluxIdRequisLib;
                    else if (fluxIdInscription.EqualsIgnoreCase(fluxID))
                        return fluxIdInscriptionLib;
                    else if (fluxIdRadiation.EqualsIgnoreCase(fluxID))
                        return
                            fluxIdRadiationLib;
                    else if (fluxIdActeVente.EqualsIgnoreCase(fluxID))
                        return fluxIdActeVenteLib;
                    else if (fluxIdRadiationSimpl.Substring(0, 20).EqualsIgnoreCase(fluxID) || fluxIdRadiationSimpl.Substring(0, 20).EqualsIgnoreCase(fluxID))
                        return fluxIdRadiationSimplLib;
                    else if (fluxIdRenouvellement.EqualsIgnoreCase(fluxID))
                        return fluxIdRenouvellementLib;
                    else if (fluxIdConvention.EqualsIgnoreCase(fluxID))
                        return fluxIdConventionLib;
                    else if (fluxIdAvenant.EqualsIgnoreCase(fluxID))
                        return fluxIdAvenantLib;
                    // Empty means no 2008 id matched; Teleactes.GetLibelleFromFluxId then asks
                    // V2007.
                    return string.Empty;
                }

                /// <summary>
                /// These replace the headings of the outer Teleactes class for the 2008 format.
                /// Same markup, different titles.
                /// </summary>
                public static readonly string ElectionDomicileTexte = "EST REQUISE AVEC ELECTION DE DOMICILE À : ";
                /// <summary>
                /// ElectionDomicileTexte here is V2008's own field, which hides the outer one, and
                /// it is declared just above, so it is set first. Teleactes.PageUne belongs to the
                /// enclosing class, whose static fields are initialized before this read.
                /// </summary>
                public static readonly string ElectionDomicile = "<par " + Teleactes.PageUne + "><br/></par>" + "<par " + Teleactes.PageUne
                    + ">" + ElectionDomicileTexte + "</par>";

                /// <summary>
                /// Gives &lt;par page="1"&gt;&lt;br/&gt;&lt;/par&gt;&lt;par page="1"
                /// graisse="gras"&gt;EN VERTU DE: &lt;/par&gt;, the 2008 counterpart of
                /// Teleactes.TitreDuCreancier.
                /// </summary>
                public static readonly string TitreDuCreancier = "<par " + Teleactes.PageUne + "><br/></par>" + "<par " + Teleactes.PageUne
                    + " graisse=\"gras\">EN VERTU DE: </par>";

                /// <summary>
                /// AU PROFIT DE takes the place of CREANCIER; still three paragraphs, ending with a
                /// blank line.
                /// </summary>
                public static readonly string Creancier = "<par " + Teleactes.PageUne + "><br/></par>" + "<par " + Teleactes.PageUne
                    + " graisse=\"gras\">AU PROFIT DE: </par>" + "<par " + Teleactes.PageUne + "><br/></par>";

                /// <summary>
                /// CONTRE takes the place of PROPRIETAIRE GREVE, in the same three-paragraph shape.
                /// </summary>
                public static readonly string ProprietaireGreve = "<par " + Teleactes.PageUne + "><br/></par>" + "<par " + Teleactes.PageUne
                    + " graisse=\"gras\">CONTRE: </par>" + "<par " + Teleactes.PageUne + "><br/></par>";

                /// <summary>
                /// SUR takes the place of IMMEUBLE GREVE, again in three paragraphs.
                /// </summary>
                public static readonly string ImmeubleGreve = "<par " + Teleactes.PageUne + "><br/></par>" + "<par " + Teleactes.PageUne
                    + " graisse=\"gras\">SUR: </par>" + "<par " + Teleactes.PageUne + "><br/></par>";

                /// <summary>
                /// APPARTENANT A takes the place of EFFET RELATIF, in two paragraphs.
                /// </summary>
                public static readonly string EffetRelatif = "<par " + Teleactes.PageUne + "><br/></par>" + "<par " + Teleactes.PageUne
                    + " graisse=\"gras\">APPARTENANT A: </par>";

                public static readonly string CreanceGarantie = "<par " + Teleactes.PageUne + "><br/></par>" + "<par " + Teleactes.PageUne
                    + " graisse=\"gras\">POUR SǗRETÉ DE : </par>";

                /// <summary>
                /// Identical to the outer Teleactes.Dispositions; only the other headings change
                /// for 2008.
                /// </summary>
                public static readonly string Dispositions = "<par " + Teleactes.PageUne + "><br/></par>" + "<par " + Teleactes.PageUne
                    + " graisse=\"gras\">DISPOSITIONS PARTICULIERES - RENVOIS </par>";

                /// <summary>
                /// Identical to the outer Teleactes.Conformite.
                /// </summary>
                public static readonly string Conformite = "<par " + Teleactes.PageUne + "><br/></par>" + "<par " + Teleactes.PageUne
                    + " graisse=\"gras\">CONFORMITE ET CERTIFICAT D'IDENTITE </par>";
            }

            public static class V2007
            {
                public const string Ruleset = "Ruleset2007";
                public const string RulesetSimulation = "RulesetSimulation2007";
                /// <summary>
                /// RulesetRequisition2007 exists only in V2007; none of the GetRuleset overloads
                /// returns it.
                /// </summary>
                public const string RulesetRequisition = "RulesetRequisition2007";

                /// <summary>
                /// Same URI as Word.V2007.Ruleset, declared as a separate constant.
                /// </summary>
                public const string xmlnsActe = "http://schemas.quavodex.fr/acte-vente-2007";
                /// <summary>
                /// The 2007 mainlevee namespace carries no year, unlike the tv2008 and tv2009 ones.
                /// </summary>
                public const string xmlnsMainlevee = "http://schemas.quavodex.fr/acte-mainlevee";

                /// <summary>
                /// 2007 ids use "TU_2007_" with no letter after the year, unlike the V2008 ids.
                /// </summary>
                public const string fluxIdRequis = "TU_2007_Requisition";
                public const string fluxIdRequisLib = "Réquisition envoyée";
                public const string fluxIdInscription = "TU_2007_Inscription";
                public const string fluxIdInscriptionLib = "Inscription envoyée";
                public const string fluxIdRadiation = "TU_2007_Radiation";
                public const string fluxIdRadiationLib = "Radiation envoyée";
                public const string fluxIdActeVente = "TU_2007_ActeDeVente";
                public const string fluxIdActeVenteLib = "Acte de vente envoyé";

                /// <summary>
                /// The 2007 element names differ in style from 2008 and 2009: mixed case with
                /// underscores, and "Inscription" rather than "texte-inscription".
                /// </summary>
                internal const string elementDepot2048Imm = "Depot_Pvi_Type";
                internal const string elementInscription = "Inscription";

                /// <summary>
                /// EFG#47794 Valeur admise pour les numéros de lots ou de volumes
                /// </summary>
                public const string NumeroLotVolumeRegex = "^[0-9]*[A-Za-z]{0,1}$";

                /// <summary>
                /// EFG#47794 Message d'erreur associé au Regex NumeroLotVolumeRegex
                /// </summary>
                public const string NumeroLotVolumeRegexMessageTemplate = "Si alphanumérique, la lettre doit se situer à droite des chiffres";

                /// <summary>
                /// EFG#47881 Valeurs admises pour l'extrait M1
                /// </summary>
                public const string NumeroExtraitM1Regex = "^[0-9]{1}[A-Za-z][0-9]{0,10}$|^\\d$";

                /// <summary>
                /// EFG#47881 Message d'erreur associé au Regex NumeroExtraitM1Regex
                /// </summary>
                public const string NumeroExtraitM1RegexMessageTemplate = "Les 2 premiers caractères sont dans l'ordre suivant: un chiffre puis une lettre."
                    + "Les 10 caractères suivants sont obligatoirement des chiffres. Chaque zéro doit être présent même si une suite de ce chiffre clôture ce numéro";

                /// <summary>
                /// Rg15 is split into two messages, one for the department code and one for the
                /// town code.
                /// </summary>
                public const string Rg15CodeDepartementInvalideMessage = "Le code département est obligatoire si le pays de naissance est 'FRANCE'.";
                public const string Rg15CodeCommuneInvalideMessage = "Le code commune est obligatoire si le pays de naissance est 'FRANCE' et qu'il est renseigné dans TOPAD.";
                public const string Rg48InvalideMessage = "Au moins un prénom de rang 1 dans la description de la personne physique.";

                /// <summary>
                /// Rg77 comes as three messages for the same case, a birth country other than
                /// France: the town, the department code and the town code.
                /// </summary>
                public const string Rg77CommuneNaissanceInvalideMessage = "Quand le pays de naissance n’est pas France : la commune de naissance doit mentionner « commune inconnue » quand celle-ci n’est pas connue";
                /// <summary>
                /// Per the text, empty, 99 and 990 are the department codes accepted in that case.
                /// </summary>
                public const string Rg77CodeDepartementInvalideMessage = "Quand le pays de naissance n’est pas France : le code département peut ne pas être renseigné ou avoir la valeur 99 ou 990";
                public const string Rg77CodeCommuneInvalideMessage = "Quand le pays de naissance n’est pas France : le code de la commune ne doit pas être renseigné";

                /// <summary>
                /// Two sentences in one message: at least one lot for « copropriété », and no lots
                /// for any other nature.
                /// </summary>
                public const string Rg79et80InvalideMessage = "Si la nature de l'immeuble est « copropriété » au moins un lot doit être présent. si nature-immeuble <> « copropriété », les lots ne doivent pas renseignés";
                /// <summary>
                /// private const: it can be used only to build the messages in this class. The
                /// leading space is kept in each of them.
                /// </summary>
                private const string Rg100InvalideGenericMessage = " Ne pas utiliser la zone ";
                /// <summary>
                /// Gives " Ne pas utiliser la zone Immeuble / description", starting with the space
                /// that the generic part carries.
                /// </summary>
                public const string Rg100DescriptionInvalideMessage = Rg100InvalideGenericMessage + "Immeuble / description";
                public const string Rg100AdresseInvalideMessage = Rg100InvalideGenericMessage + "Immeuble / adresse";
                public const string Rg100QuartierInvalideMessage = Rg100InvalideGenericMessage + "Immeuble / volume / cadastre / quartier";
                /// <summary>
                /// The three contenance messages name paths under Immeuble_Type, while the messages
                /// above write Immeuble.
                /// </summary>
                public const string Rg100ContenanceHaInvalideMessage = Rg100InvalideGenericMessage + "Immeuble_Type / volume / cadastre / contenance-ha";
                public const string Rg100ContenanceAresInvalideMessage = Rg100InvalideGenericMessage + "Immeuble_Type / volume / cadastre / contenance-ares";
                public const string Rg100ContenanceCaInvalideMessage = Rg100InvalideGenericMessage + "Immeuble_Type / volume / cadastre / contenance-ca";
                public const string Rg100SurfaceInvalideMessage = Rg100InvalideGenericMessage + "Immeuble_Type / lot / surface";
                public const string Rg120ModeAcquisition = "Au moins un des éléments 'Titre onéreux', 'Par succession', 'Par donation' doit être sélectionné.";

                /// <summary>
                /// Ends with a space, so text appended after it stays separated.
                /// </summary>
                public const string RgLibelleInTablePays = "Le libelle du pays est absent de la liste des valeurs des Pays ";

                /// <summary>
                /// The 2007 masks carry no version segment, and PVI and deposit share
                /// "TELEACTES_PUB_".
                /// </summary>
                public const string masqueVirPVI = "TELEACTES_PUB_";
                public const string masqueVirInsc = "TELEACTES_INSC_";
                public const string masqueVirDepot = "TELEACTES_PUB_";
                public const string masqueVirRad = "TELEACTES_RAD_";
                public const string masqueVirRequi = "TELEACTES_REQUI_";
                /// <summary>
                /// Same mask as masqueVirRad, so in 2007 a simplified radiation and a radiation
                /// cannot be told apart by the mask alone.
                /// </summary>
                public const string masqueVirRadSimpl = "TELEACTES_RAD_";
                public const string masqueVirRegul = "TELEACTE_REGUL_";

                /// <summary>
                /// Handles only the four 2007 ids: requisition, inscription, radiation and acte de
                /// vente.
                /// </summary>
                internal static string GetLibelleFromFluxId(string fluxID)
                {
                    if (!string.IsNullOrEmpty(fluxID))
                        fluxID = fluxID.ToUpper();
                    if (fluxIdRequis.EqualsIgnoreCase(fluxID))
                        return fluxIdRequisLib;
                    else if (fluxIdInscription.EqualsIgnoreCase(fluxID))
                        return fluxIdInscriptionLib;
                    else if (fluxIdRadiation.EqualsIgnoreCase(fluxID))
                        return fluxIdRadiationLib;
                    else if (fluxIdActeVente.EqualsIgnoreCase(fluxID))
                        return fluxIdActeVenteLib;
                    // An empty result here lets Teleactes.GetLibelleFromFluxId go on to V2009.
                    return string.Empty;
                }
            }

            /// <summary>
            /// Holds only a ruleset and a namespace, with no flux ids: GetLibelleFromFluxId knows
            /// no 2005 id, and GetElementDepot2048Imm and GetElementInscription throw for
            /// Version2005.
            /// </summary>
            public static class V2005
            {
                // Attributs
                public const string Ruleset = "Ruleset2005";
                /// <summary>
                /// The 2005 namespace ends in "acte-vente-simple" and carries no year.
                /// </summary>
                public const string xmlnsActe = "http://schemas.quavodex.fr/acte-vente-simple";
            }

            /// <summary>
            /// Only the 2009 version varies by deposit type. Rectifying and real-estate
            /// attestations and easements get their own rulesets, and every other type falls back
            /// to V2009.Ruleset. Versions not listed give an empty string.
            /// </summary>
            public static string GetRuleset(VersionProjet version, TypeDepot typeDepot)
            {
                switch (version)
                {
                    case VersionProjet.Version2005:
                        return V2005.Ruleset;
                    case VersionProjet.Version2007:
                        return V2007.Ruleset;
                    case VersionProjet.Version2008:
                        return V2008.Ruleset;
                    // The inner switch returns in every section, default included, so control
                    // cannot fall out of this outer case, which C# would reject.
                    case VersionProjet.Version2009:
                        switch (typeDepot)
                        {
                            case TypeDepot.AttestationRectificative:
                                return V2009.RulesetRegul;
                            case TypeDepot.AttestationImmobiliere:
                                return V2009.RulesetAtte;
                            case TypeDepot.ConstitutionServitude:
                                return V2009.RulesetServitude;
                            default:
                                return V2009.Ruleset;
                        }
                }
                // Reached for any VersionProjet not listed above, including a value cast from an
                // integer that names no member.
                return string.Empty;
            }

            /// <summary>
            /// Inscription counterpart: only a rectifying statement gets the Regul ruleset in 2009.
            /// </summary>
            public static string GetRuleset(VersionProjet version, TypeInscript typeInscript)
            {
                switch (version)
                {
                    case VersionProjet.Version2005:
                        return V2005.Ruleset;
                    case VersionProjet.Version2007:
                        return V2007.Ruleset;
                    case VersionProjet.Version2008:
                        return V2008.Ruleset;
                    case VersionProjet.Version2009:
                        switch (typeInscript)
                        {
                            // Version2009 with BordereauRectificatif gives "RulesetRegul2009"; any
                            // other 2009 inscription type gives "Ruleset2009".
                            case TypeInscript.BordereauRectificatif:
                                return V2009.RulesetRegul;
                            default:
                                return V2009.Ruleset;
                        }
                }
                // Same fallback as the TypeDepot overload: an empty string for versions not
                // listed.
                return string.Empty;
            }

            /// <summary>
            /// DepotActe reaches the default branch, so a 2009 version gives V2009.Ruleset.
            /// </summary>
            public static string GetRuleset(VersionProjet version)
            {
                return GetRuleset(version, TypeDepot.DepotActe);
            }

            /// <summary>
            /// Asks V2008, then V2007, then V2009, and the first non-empty label wins. The prefixes
            /// differ by version, so each id should match at most one set.
            /// </summary>
            public static string GetLibelleFromFluxId(string fluxID)
            {
                // Each version method gets the id exactly as passed and does its own upper-casing.
                string ret = V2008.GetLibelleFromFluxId(fluxID);
                // IsNullOrEmpty rather than a null test, because the version methods report no
                // match with string.Empty.
                if (string.IsNullOrEmpty(ret))
                    ret = V2007.GetLibelleFromFluxId(fluxID);
                if (string.IsNullOrEmpty(ret))
                    ret = V2009.GetLibelleFromFluxId(fluxID);
                // An empty string when none of the three versions knows the id.
                return ret;
            }

            /// <summary>
            /// Throws NotImplementedException for Version2005 and for any version not listed. There
            /// is no empty-string fallback here, unlike GetRuleset.
            /// </summary>
            public static string GetElementDepot2048Imm(VersionProjet version)
            {
                switch (version)
                {
                    case VersionProjet.Version2007:
                        return V2007.elementDepot2048Imm;
                    case VersionProjet.Version2008:
                        return V2008.elementDepot2048Imm;
                    case VersionProjet.Version2009:
                        return V2009.elementDepot2048Imm;
                    default:
                        // The enum name is concatenated into the text, so Version2005 gives "Cette
                        // version (Version2005) n'est pas supportée (GetElementDepot2048Imm)".
                        throw new NotImplementedException("Cette version (" + version + ") n'est pas supportée (GetElementDepot2048Imm)");
                }
            }

            /// <summary>
            /// Same shape as GetElementDepot2048Imm: Version2008 and Version2009 give
            /// "texte-inscription" and Version2007 gives "Inscription".
            /// </summary>
            public static string GetElementInscription(VersionProjet version)
            {
                switch (version)
                {
                    case VersionProjet.Version2007:
                        return V2007.elementInscription;
                    case VersionProjet.Version2008:
                        return V2008.elementInscription;
                    case VersionProjet.Version2009:
                        return V2009.elementInscription;
                    default:
                        // Same message pattern as GetElementDepot2048Imm, naming
                        // GetElementInscription instead.
                        throw new NotImplementedException("Cette version (" + version + ") n'est pas supportée (GetElementInscription)");
                }
            }

            public const string CiviliteInvalideMessageTemplate = "Seule une valeur parmi Madame, Mademoiselle ou Monsieur est autorisée.";

            public const string TypeDroitInvalideMessageTemplate = "Vous devez spécifier un type de droit.";

            /// <summary>
            /// Ends with a space, like several rule messages, so text joined after it stays apart.
            /// </summary>
            public const string Rg05InvalideMessage = "Le mel doit être renseigné. ";

            /// <summary>
            /// Message d'alerte si la date de constructibilité n'est pas renseignée pour un immeuble de nature : terre à bâtir
            /// </summary>
            public const string DateConstructibiliteRequise = "La date de constructibilité du terrain est obligatoire";

            /// <summary>
            /// Message d'alerte pour l'abattement forestier, nombre d'hectares cédés obligatoire
            /// </summary>
            public const string NombreHectaresCedesRequis = "Si l'abattement forestier est renseigné, alors il faut préciser le nombre d'hectares cédés.";

            #region messages cohérence Teleactes

            /// <summary>
            /// Les inscriptions ne dépendent pas de la même version de Téléactes
            /// </summary>
            public const string VersionInscriptionsCoherentes = "les inscriptions ne dépendent pas de la même version de téléactes";

            /// <summary>
            /// Cette inscription ne dépend pas de la même version de Téléactes
            /// </summary>
            public const string VersionInscriptionCoherente = "Cette inscription ne dépend pas de la même version de téléactes";

            /// <summary>
            /// Les Réquisitions complémentaires ne dépendent pas de la même version de Téléactes
            /// </summary>
            public const string VersionProrogationsCoherentes = "les Réquisitions complémentaires ne dépendent pas de la même version de téléactes";

            /// <summary>
            /// Cette Réquisition complémentaire ne dépendent pas de la même version de Téléactes
            /// </summary>
            public const string VersionProrogationCoherente = "Cette Réquisition complémentaire ne dépend pas de la même version de téléactes";

            /// <summary>
            /// Les PVIs ne dépendent pas de la même version de Téléactes
            /// </summary>
            public const string VersionPvisCoherentes = "les PVI ne dépendent pas de la même version de téléactes";

            /// <summary>
            /// Cette PVI ne dépend pas de la même version de Téléactes
            /// </summary>
            public const string VersionPviCoherente = "Cette PVI ne dépend pas de la même version de téléactes";

            /// <summary>
            /// Les inscriptions ne dépendent pas du même SPF
            /// </summary>
            public const string CodeSagesInscriptionsCoherentes = "les inscriptions ne dépendent pas du même Service de la Publicité Foncière";

            /// <summary>
            /// Cette inscription ne dépend pas du même SPF
            /// </summary>
            public const string CodeSagesInscriptionCoherente = "Cette inscription ne dépend pas du même Service de la Publicité Foncière";

            /// <summary>
            /// Les Réquisitions complémentaires ne dépendent pas du même SPF
            /// </summary>
            public const string CodeSagesProrogationsCoherentes = "les Réquisitions complémentaires ne dépendent pas du même Service de la Publicité Foncière";

            /// <summary>
            /// Cette Réquisition complémentaire ne dépend pas du même SPF
            /// </summary>
            public const string CodeSagesProrogationCoherente = "Cette Réquisition complémentaire ne dépend pas du même Service de la Publicité Foncière";

            /// <summary>
            /// Les PVIs ne dépendent pas du même SPF
            /// </summary>
            public const string CodeSagesPvisCoherentes = "les PVI ne dépendent pas du même Service de la Publicité Foncière";

            /// <summary>
            /// Cette PVI ne dépend pas du même SPF
            /// </summary>
            public const string CodeSagesPviCoherente = "Cette PVI ne dépend pas du même Service de la Publicité Foncière";
            #endregion messages cohérence Teleactes


            /// <summary>
            /// The declaration spans two lines but the value is one sentence with no line break in
            /// it.
            /// </summary>
            public const string RgExtraitM1DoublonNum =
                "Il existe déjà un modèle ayant le même N° mais à une date différente, veuillez vérifier votre saisie.";

            /// <summary>
            /// [RG-188] Si l'immeuble ne comporte pas d'EDD, la demande de fiche générale est irrecevable
            /// </summary>
            public const string Rg188InvalideMessage = "Une demande de fiche générale n'est possible que pour un immeuble avec EDD.";

            /// <summary>
            /// [RG-238] [version 5] La valeur renseignée doit être présente dans la table "Cadastre_non_répertorie (Voir table '455' jointe en annexe)
            /// </summary>
            public const string Rg238InvalideMessage = "La zone contenant le cadastre non rénové ne peut être utilisé que dans le cadre d’une réquisition réelle – personnelle";

            /// <summary>
            /// Il existe un doublon au niveau des droits OT/RG du 04/06/2013.
            /// </summary>
            public const string RgDoublonsDroitAcquereur = "Il existe un doublon au niveau des droits.";

            /// <summary>
            /// [RG-253] La date du document d'arpentage doit être antérieure ou égale à la date de signature de l'acte
            /// </summary>
            public const string DateDocumentArpentageCoherente = "La date du document d'arpentage doit être antérieure ou égale à la date de signature de l'acte";

            /// <summary>
            /// [RG-250] La date du document d'état civil doit être antérieure ou égale à la date de signature de l'acte
            /// </summary>
            public const string DateVECCoherente = "La date du document d'état civil doit être antérieure ou égale à la date de signature de l'acte";

            /// <summary>
            /// [SGM.2014.06 Optimisation de l'envoi des données à Scéné] Si catégorie juridique = commune, départment, autre organisme public, situation RCS ne doit pas être immatriculée
            /// </summary>
            public const string ComDepOrgRCSMessage = "Si la catégorie juridique est de la forme commune, département ou autre organisme public , la situation RCS doit être 'non immatriculé'";

            /// <summary>
            /// [1814557] : Message d'erreur si réquisition complémentaire dont le type n'est pas accepté par téléactes
            /// </summary>
            public const string ProrogationFusionErrorMessage = "Ce dépôt comporte au moins une complémentaire (prorogation) dont le format n’est plus accepté par Télé@ctes. Il doit être annulé et regénéré en utilisant les nouvelles réquisitions complémentaires sur formalité.";

            /// <summary>
            /// Préfixe de l'échange contenant une PVI
            /// </summary>
            public const string codeVirPVI = "PVI";

            /// <summary>
            /// Préfixe de l'échange contenant une inscription
            /// </summary>
            public const string codeVirInsc = "INS";

            /// <summary>
            /// Préfixe de l'échange contenant un dépot
            /// </summary>
            public const string codeVirDepot = "DEP";

            /// <summary>
            /// Préfixe de l'échange contenant une radiation
            /// </summary>
            public const string codeVirRad = "RAD";

            /// <summary>
            /// Préfixe de l'échange contenant une requisition
            /// </summary>
            public const string codeVirRequi = "REQ";

            /// <summary>
            /// Préfixe de l'échange contenant une radiation simplifiée
            /// </summary>
            public const string codeVirRadSimpl = "RAS";

            /// <summary>
            /// Préfixe de l'échange contenant une attestation rectificative
            /// </summary>
            public const string codeVirRegul = "REG";

            /// <summary>
            /// Préfixe de l'échange contenant une attestation immobilière
            /// </summary>
            public const string codeVirAtte = "ATT";

            /// <summary>
            /// Préfixe de l'échange contenant une fiche d'acte
            /// </summary>
            public const string codeFAC = "FAC";

            /// <summary>
            /// Préfixe de l'échange contenant une constitution de servitude
            /// </summary>
            public const string codeVirServitude = "SER";
        }

        /// <summary>
        /// Classe contenant les constantes spécifiques à CASIER JUDICIAIRE
        /// </summary>
        public static class CasierJudiciaire
        {
            /// <summary>
            /// Type de fonctionnalité à consommée; droit d'usage ou unitair
            /// </summary>
            public enum TypeFacturationCasierJudiciaire
            {
                /// <summary>
                /// Aucune facturation
                /// </summary>
                [Description("Aucun")]
                _ = 0,

                /// <summary>
                /// Gestion du casier judiciaire sur le droit-usage complet (Flux + Imprimante)
                /// </summary>
                [Description("Droit d'usage")]
                Global = 1,

                /// <summary>
                /// Gestion du casier judiciaire sur le flux uniquement
                /// </summary>
                [Description("Consommation au flux")]
                Flux = 2
            }

            public const string TitreMessage = "Casier judiciaire";

            /// <summary>
            /// Refers to a const declared below. Allowed for const but not for static readonly
            /// fields.
            /// </summary>
            public const string DefaultRuleset = RulesetV1;
            /// <summary>
            /// DefaultRuleset and V1.Ruleset both resolve to "V1" at compile time, so changing this
            /// value changes both after a rebuild.
            /// </summary>
            public const string RulesetV1 = "V1";

            /// <summary>
            /// Request namespace. Its year segment is part of the URI and must match the schema
            /// exactly.
            /// </summary>
            public const string NamespaceCasierJudiciaireDemande = "http://cjn.real.not/2015/XMLSchema";
            /// <summary>
            /// Licence sub-module code for flux; the other modules mark their flux codes with a
            /// final F (WECF, WPERVF), while this one is WCJN.
            /// </summary>
            public const string CodeSousModuleLicencesFluxCJN = "WCJN";

            /// <summary>
            /// Message OutreMer demande 0 (BC2)
            /// </summary>
            public const string MessageOutreMer0 = "Au moins une des demandes concerne un natif des territoires d'outre-mer, sa prise en compte nécessite la transmission d'un extrait d'acte " +
                "de naissance ou d'une vérification d'etat-civil de moins de trois mois à l'adresse électronique casierjudiciaire@notaires.fr.";
            /// <summary>
            /// Message OutreMer demande X (BC2)
            /// </summary>
            public const string MessageOutreMer = "La demande concerne un natif des territoires d'outre-mer, sa prise en compte nécessite la transmission d'un extrait d'acte " +
                "de naissance ou d'une vérification d'etat-civil de moins de trois mois à l'adresse électronique casierjudiciaire@notaires.fr.";
            public const string MessageOutreMer2 = "Pour tout renseignement, vous pouvez contacter le service du casier judiciaire au sein des fichiers centraux de l'ADSN AU 04.42.53..35 (FAX : 04.42.54.94.00).";

            /// <summary>
            /// The warnings say "devrait" (should) where the error messages say "doit" (must).
            /// </summary>
            public const string RgWarningService = "Le nom du service devrait être FICHIERS CENTRAUX.";
            public const string RgWarningMotifDemande = "Le motif de la demande devrait être ASPRO.";
            public const string RgWarningMineur = "La personne est mineure.";
            public const string RgWarningParentsEtrangerAbsent = "Les éléments de filiation renseignés pour une personne née hors de France facilitent la recherche de son casier judiciaire.";

            /// <summary>
            /// Starts with a space; per its text, INSEE codes beginning with 986, 987 or 988 are
            /// the territories it refers to.
            /// </summary>
            public const string RGControleOutreMer = " Le CJN n'est pas compétent pour délivrer les bulletins n°2 des personnes nées dans un territoire d'outre mer (codes INSEE commençant par 986, 987 ou 988)";
            public const string rgJour = "Le jour d'une date doit etre compris entre 1 et 31";
            public const string rgMois = "La valeur mois doit etre comprise entre 1 et 12";
            /// <summary>
            /// "l'année en cours" is words only; the message holds no year value.
            /// </summary>
            public const string rgAnnee = "La valeur année doit etre comprise entre 1000 et l'année en cours";
            public const string rgDifferentDateDuJour = "La date de naissance doit être antérieure à la date du jour";
            /// <summary>
            /// Paired with a check that also uses rgJour and rgMois. The same texts are repeated in
            /// EtatCivil and must be edited in both places.
            /// </summary>
            public const string rgAgeSuperieur120 = "Impossible de faire une demande d'une personne de 120 ans et plus.";
            public const string rgVilleEtrangere = "Le libellé de la commune de naissance n'est pas valide.";
            public const string rgPrenomObligatoireFrance = "Pour une personne née en france, la saisie des prénoms est obligatoire.";

            public class ChaineCrpcen
            {
                public const string ErrorMessage = "Valeur incorrecte - N° CRPCEN d'un office";
                public const string Regex = @"\d+";
            }

            /// <summary>
            /// As a whole-string match, words of letters joined by single separators: "Jean-Pierre"
            /// and "D'Arc" match, while "A--B" does not, because each separator must be followed by
            /// a letter.
            /// </summary>
            public class ChaineAlphanumExt
            {
                public const string ErrorMessage = "Valeur incorrecte - Caractères autorisés : Caractères 'a' à 'z', 'A' à 'Z', les caractères accentués (de &#x00C0; à &#x00FF;) et les séparateurs non consécutifs : tiret, apostrophe et espace";
                public const string Regex = @"[a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+([\s\-'][a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+)*";
            }

            /// <summary>
            /// The separators are hyphen, apostrophe and comma, with no space: "Dupont,Durand"
            /// matches as a whole string and "Dupont Durand" does not.
            /// </summary>
            public class ChaineAlphanumExtC
            {
                public const string ErrorMessage = "Valeur incorrecte - Caractères autorisés : Caractères 'a' à 'z', 'A' à 'Z', les caractères accentués (de &#x00C0; à &#x00FF;) et les séparateurs non consécutifs : tiret, apostrophe et virgule";
                public const string Regex = @"[a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+([\-',][a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+)*";
            }

            public class ChainetypeCjnA
            {
                public const string ErrorMessage = "Valeur incorrecte - Caractères autorisés : Caractères 'a' à 'z', 'A' à 'Z' et les séparateurs non consécutifs : tiret, apostrophe et espace";
                public const string Regex = @"(([a-zA-Z]+(([\s\-'])[^\s\-'])*[a-zA-Z]*)*)";
            }

            /// <summary>
            /// The star quantifier lets an empty value match the pattern.
            /// </summary>
            public class ChainetypeCjnE
            {
                public const string ErrorMessage = @"Valeur incorrecte - Caractères autorisés : Caractères 'a' à 'z', 'A' à 'Z', '0' à '9', l'espace et les 22 caractères suivants  : ' ! # $ « » % & ( )  = , + . / : < ; > ? @";
                public const string Regex = @"[a-zA-Z0-9 '!#$«»%&()?@*=,+./:;<>]*";
            }

            /// <summary>
            /// Same pattern as ChaineCrpcen, \d+, with a different message.
            /// </summary>
            public class ChainetypeCjnN
            {
                public const string ErrorMessage = @"Valeur incorrecte - Caractères autorisés : Caractères numériques";
                public const string Regex = @"\d+";
            }

            /// <summary>
            /// Star quantifier again, so an empty value matches; only ASCII letters and digits are
            /// in the class.
            /// </summary>
            public class ChainetypeCjnX
            {
                public const string ErrorMessage = @"Valeur incorrecte - Caractères autorisés : Caractères alphanumériques";
                public const string Regex = @"[a-zA-Z0-9]*";
            }
            /// <summary>
            /// Classe contenant les constantes spécifiques à CASIER JUDICIAIRE_V3.14
            /// </summary>
            public static class V1
            {

                // Attributs
                public const string Ruleset = RulesetV1;

            }

        }

        public static class Validation
        {
            /// <summary>
            /// Ruleset name used when no validation is wanted, next to the per-module names such as
            /// Teleactes.NoRuleset and Micen.NoRuleset.
            /// </summary>
            public const string RulesetNoValidation = "NoValidation";

            /// <summary>
            /// Message templates only, with no Regex; some share their text, such as
            /// NotZeroMessageTemplate and ZeroForbiddenMessageTemplate.
            /// </summary>
            public class Divers
            {
                /// <summary>
                /// Starts in lower case, unlike NotNullMessageTemplate.
                /// </summary>
                public const string EmptyMandatoryMessageTemplate = "doit être vide";
                public const string NotNullMessageTemplate = "Doit être renseigné";
                /// <summary>
                /// Worded as a warning, "devrait", where NotNullMessageTemplate is an error,
                /// "Doit".
                /// </summary>
                public const string NotNullWarningMessageTemplate = "Attention, devrait être renseigné.";
                public const string NotZeroAndNotNullMessageTemplate = "Doit être renseigné et différent de zéro";
                public const string NotEmptyMessageTemplate = "L'élément ne doit pas être vide";
                public const string NotEmptyCollectionMessageTemplate = "Doit contenir au minimum un élément";
                public const string NumeriqueStrictementPositifMessageTemplate = "Valeur numérique positive, différente de zéro";
                public const string DateTransfertProprieteTemplate = "Vous devez spécifier une date de transfert de propriété";

                public const string NotZeroMessageTemplate = "Doit être différent de zéro";

                /// <summary>
                /// Same text as NotZeroMessageTemplate; a change to one does not reach the other.
                /// </summary>
                public const string ZeroForbiddenMessageTemplate = "Doit être différent de zéro";


                /// <summary>
                /// private const: only the two messages below can use it. "01/01/1800" is appended
                /// to give "Date supérieure à 01/01/1800".
                /// </summary>
                private const string DateSupMessageTemplatePart = "Date supérieure à ";

                public const string DateSuperieurea1800MessageTemplate = DateSupMessageTemplatePart + "01/01/1800";

                /// <summary>
                /// Matérialisation du THROW_FORCELESSDATE
                /// </summary>
                public const string DateSuperieurea1801MessageTemplate = DateSupMessageTemplatePart + "01/01/1801";

                /// <summary>
                /// Both texts state the declaration cannot be sent electronically: the first
                /// because of fractions showing a loss, the second because of negative values.
                /// </summary>
                public const string PlusValueFractionNegative = "Cette déclaration n'est pas téléactable car elle contient des fractions dégageant une moins-value";
                public const string PlusValueNegative = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives";
            }

            public class CodeApe
            {
                public const string ErrorMessage = "Attendus : 4 caractères alphanumériques (3 chiffres et 1 lettre en majuscule)";
                /// <summary>
                /// Three digits then one upper-case letter, for example "123A". Lower case is
                /// rejected.
                /// </summary>
                public const string Regex = "^[0-9]{3}[A-Z]{1}$";
            }

            public class CodeApe2009
            {
                public const string ErrorMessage = "Attendus : de 1 à 6 caractères alphanumériques dont le point";
                public const string Regex = "^[a-zA-z.0-9]{1,6}$";
            }

            /// <summary>
            /// Same pattern as Perval.Validation.Taux and Perval.V2008.Validation.Taux_3_3, each
            /// held separately.
            /// </summary>
            public class Taux
            {
                public const string ErrorMessage = "Seuls les taux sont autorisés";
                /// <summary>
                /// Same pattern as AvantContrat Taux_3_3: "2.50" matches and "2.5" does not.
                /// </summary>
                public const string Regex = "^[0-9]+\\.[0-9][0-9]+$";
            }

            /// <summary>
            /// Six digits exactly, so leading zeros count: "012345" matches and "12345" does not.
            /// </summary>
            public class IdentifiantEtude
            {
                public const string ErrorMessage = "Exactement six chiffres";
                public const string Regex = "^[0-9]{6}$";
            }

            public class Prenom2005Dgi
            {
                public const string ErrorMessage = "Prénom en lettres (sans chiffres), et commerciale, @, apostrophe, tirets.";
                /// <summary>
                /// \p{L} is any Unicode letter, so accented names pass. Each run of allowed
                /// characters may be followed by spaces, and a digit fails the whole value.
                /// </summary>
                public const string Regex = @"^\s*([\p{L}&'@\-]+\s*)+$";
            }

            /// <summary>
            /// "000000001" matches; ten digits, such as "1234567890", do not.
            /// </summary>
            public class Immatriculation2005
            {
                public const string ErrorMessage = "Entre 1 et 9 chiffres";
                public const string Regex = "^\\d{1,9}$";
            }

            /// <summary>
            /// \w is the .NET word class, so accented letters pass: "Élodie" matches, and the star
            /// lets "" match too.
            /// </summary>
            public class ChaineAlphabetique
            {
                public const string ErrorMessage = "Valeur incorrecte - Caractères autorisés : caractères alphabétiques";
                public const string Regex = "^\\w*$";
            }

            public class ChaineAlphabetiqueProjetEtatCivil
            {
                public const string ErrorMessage = "Valeur incorrecte - Caractères autorisés : caractères alphabétiques - Etat Civil";
                public const string Regex = @"[a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ»«&quot;/,'\(\)\-.\s]*";
            }

            public class ChaineNonVide
            {
                public const string ErrorMessage = "Valeur incorrecte - chaîne de caractère contenant au moins un caractère qui n'est pas un espace";
                /// <summary>
                /// Not anchored and needs one character other than a space. A tab counts, so "\t"
                /// matches.
                /// </summary>
                public const string Regex = ".*[^ ].*";
            }

            /// <summary>
            /// The star lets an empty string match; accented letters do not match.
            /// </summary>
            public class ChaineAlphanumerique
            {
                public const string ErrorMessage = "Valeur incorrecte - Caractères autorisés : 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’";
                public const string Regex = "^[A-Za-z0-9]*$";
            }

            public class ChaineAlphanumeriqueProjetEtatCivil
            {
                public const string ErrorMessage = "Valeur incorrecte - Caractères autorisés : Chaine Alphanumerique - Etat Civil";
                public const string Regex = @"[0-9a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ»«&quot;/,'\(\)\-.:;_°\*\[\]\?!%#\s]*";
            }

            /// <summary>
            /// The empty string and leading zeros both pass: "" and "007" match.
            /// </summary>
            public class ChaineNumerique
            {
                public const string ErrorMessage = "Valeur incorrecte - Caractères autorisés : ‘0’-‘9’";
                public const string Regex = "^[0-9]*$";
            }

            public class ChaineTeleactes2005
            {
                public const string ErrorMessage =
                    "La chaine n'a pas été saisie correctement. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ";

                /// <summary>
                /// Two alternatives inside ^(?:...)$: an optional single space, a character from
                /// the first class, then any mix of spaces and class characters; or one whitespace
                /// character alone. So " ABC" and "A B" match, "  ABC" with two leading spaces does
                /// not, and " " alone matches through the second alternative.
                /// </summary>
                public const string Regex =
                    "^(?: ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µéèçàùâêîôûäëïöü]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µéèçàùâêîôûäëïöü]*|\\s)$";
            }

            public class ChaineTeleactes2008
            {
                public const string ErrorMessage =
                    "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ";

                /// <summary>
                /// Like the 2005 pattern but without the lone-whitespace alternative and with more
                /// accented letters: "A " and " A" match, while " " alone does not, since a class
                /// character must follow the optional leading space.
                /// </summary>
                public const string Regex =
                    @"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$";

                /// <summary>
                /// A plain list of characters, not a pattern, kept with the 2008 rules.
                /// </summary>
                public const string Annexe6Etendue = @"!""#$'()*,-./:;<=>?[\]^_{|}£§¨°²µ~+%€@.& ";

                public const string ErrorMessageAuMoinsUnAlpha = @"A minima un caractère alphabétique doit être présent (en cas de valeur non connue, un texte du style « INCONNU » doit être inscrit dans la zone)";

                /// <summary>
                /// Not anchored, so Regex.IsMatch is true when one ASCII letter appears anywhere:
                /// "123A" matches, "123" and "ééé" do not.
                /// </summary>
                public const string RegexAuMoinsUnAlpha =
                    @"[a-zA-Z]+";

                /// <summary>
                /// A single-character class. It can test one character at a time, unlike the full
                /// Regex above.
                /// </summary>
                public const string AllowedChars = @"[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]";
            }

            /// <summary>
            /// The 2009 class adds ~ + % € to the 2008 one; AllowedChars below adds the same four
            /// characters.
            /// </summary>
            public class ChaineTeleactes2009
            {
                public const string ErrorMessage =
                    "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€";

                public const string Regex =
                    "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$";

                /// <summary>
                /// Same text as ChaineTeleactes2008.Annexe6Etendue, held as a separate constant.
                /// </summary>
                public const string Annexe6Etendue = @"!""#$'()*,-./:;<=>?[\]^_{|}£§¨°²µ~+%€@.& ";

                public const string ErrorMessageAuMoinsUnAlphaNum = @"A minima un caractère alphanumérique doit être présent (en cas de valeur non connue, le texte « INCONNU » doit être inscrit dans la zone)";

                /// <summary>
                /// Counts digits and accented letters as well: "12" and "é" match here, unlike
                /// RegexAuMoinsUnAlpha in the 2008 class.
                /// </summary>
                public const string RegexAuMoinsUnAlphaNum =
                    @"[a-zA-Z0-9ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ]+";

                public const string AllowedChars = @"[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]";
            }

            /// <summary>
            /// Adds ÿ and Ÿ to the 2008 character class, but not the ~ + % € of the 2009 one.
            /// </summary>
            public class ChaineTeleactes
            {
                public const string ErrorMessage =
                    "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ";

                public const string Regex = "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$";

                public const string AllowedChars = @"[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]";
            }

            public class ChaineTeleactesSansEspaces
            {
                public const string ErrorMessage =
                    @"La chaine n'a pas été saisie correctement. Chaine de caractères Téléactes sans espaces, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ";

                /// <summary>
                /// No space anywhere in the class, and a star quantifier: "" and "ABC" match, "A B"
                /// and " ABC" do not.
                /// </summary>
                public const string Regex =
                    "^[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$";
            }

            /// <summary>Règle de validation pour une chaine Alpha NON NUMERIQUE, c a d n'acceptant pas les chiffres</summary>
            public class ChaineAlphaNonNumerique
            {
                public const string ErrorMessage = "Valeur incorrecte - Caractères autorisés : 'A'-'Z', 'a'-'z'";
                /// <summary>
                /// Accented letters fail, so "é" does not match, while "" does because of the star.
                /// </summary>
                public const string Regex = "^[a-zA-Z]*$";
            }

            public class CodeCommune
            {
                public const string ErrorMessage = "Valeur incorrecte - Caractères autorisés : 'A'-'Z', 'a'-'z'";
                /// <summary>
                /// One to three letters or digits: "1", "2A" and "056" match; "0561" does not.
                /// </summary>
                public const string Regex = "^[A-Za-z0-9]{1,3}$";
            }

            public class Numerique_1_1
            {
                public const string ErrorMessage = "Un chiffre";
                /// <summary>
                /// "7" matches; "07" and "" do not.
                /// </summary>
                public const string Regex = "^[0-9]{1}$";
            }

            public class Numerique_2_2
            {
                public const string ErrorMessage = "Deux chiffres";
                /// <summary>
                /// Leading zeros count: "05" matches and "5" does not.
                /// </summary>
                public const string Regex = "^[0-9]{2}$";
            }

            public class Numerique_3_3
            {
                public const string ErrorMessage = "Trois chiffres";
                public const string Regex = "^[0-9]{3}$";
            }

            public class Numerique_4_4
            {
                public const string ErrorMessage = "Quatre chiffres";
                public const string Regex = "^[0-9]{4}$";
            }

            public class Numerique_5_5
            {
                public const string ErrorMessage = "Cinq chiffres";
                public const string Regex = "^[0-9]{5}$";
            }

            public class Numerique_10_10
            {
                public const string ErrorMessage = "Dix chiffres";
                /// <summary>
                /// Exactly ten digits: "0123456789" matches and a nine-digit value does not.
                /// </summary>
                public const string Regex = "^[0-9]{10}$";
            }

            public class Numerique_1_2
            {
                public const string ErrorMessage = "Un à deux chiffres";
                /// <summary>
                /// Both "7" and "07" match, so a leading zero is optional here.
                /// </summary>
                public const string Regex = "^[0-9]{1,2}$";
            }

            public class Numerique_1_3
            {
                public const string ErrorMessage = "Un à trois chiffres";
                public const string Regex = "^[0-9]{1,3}$";
            }

            public class Numerique_1_4
            {
                public const string ErrorMessage = "Un à quatre chiffres";
                public const string Regex = "^[0-9]{1,4}$";
            }

            public class Numerique_1_5
            {
                public const string ErrorMessage = "Un à cinq chiffres";
                public const string Regex = "^[0-9]{1,5}$";
            }

            public class Numerique_1_6
            {
                public const string ErrorMessage = "Un à six chiffres";
                public const string Regex = "^[0-9]{1,6}$";
            }

            public class Numerique_1_7
            {
                public const string ErrorMessage = "Un à sept chiffres";
                public const string Regex = "^[0-9]{1,7}$";
            }

            public class Numerique_1_9
            {
                public const string ErrorMessage = "Un à neuf chiffres";
                public const string Regex = "^[0-9]{1,9}$";
            }

            public class Numerique_1_10
            {
                public const string ErrorMessage = "Un à dix chiffres";
                public const string Regex = "^[0-9]{1,10}$";
            }

            public class Numerique_1_12
            {
                public const string ErrorMessage = "Un à douze chiffres";
                /// <summary>
                /// Twelve digits at most: "123456789012" matches, thirteen digits do not.
                /// </summary>
                public const string Regex = "^[0-9]{1,12}$";
            }

            /// <summary>EFG#47881/v5, dans XXN10, N10 doit être négatif</summary>
            public class ExtraitM1_XXNum10
            {
                public const string ErrorMessage = "Deux lettres suivies sans espace de 10 chiffres";
                /// <summary>
                /// Exactly two letters then ten digits: "AB0123456789".
                /// </summary>
                public const string Regex = "^[A-Za-z]{2,2}[0-9]{10,10}$";
            }

            public class NegNumerique10
            {
                public const string ErrorMessage = "Un à 10 chiffres, négatif possible";
                /// <summary>
                /// An optional sign then 1 to 10 digits: "-42" and "+42" match.
                /// </summary>
                public const string Regex = "^(-|\\+)?[0-9]{1,10}$";
            }

            /// <summary>
            /// Same pattern and meaning as Numerique_1_9 above, in a separate class.
            /// </summary>
            public class Numerique9
            {
                public const string ErrorMessage = "Un à 9 chiffres";
                public const string Regex = "^[0-9]{1,9}$";
            }

            /// <summary>
            /// Stricter than AvantContrat.V2010.Validation.Decimal_3_1: no sign, and the decimal
            /// digit is required, so "12.5" matches while "-12.5" and "12." do not.
            /// </summary>
            public class Decimal_3_1
            {
                public const string ErrorMessage = "numérique avec au plus 3 entiers, un point décimal et 1 décimale.";
                public const string Regex = "^[0-9]{1,3}\\.[0-9]{1}$";
            }

            public class Decimal_3_2
            {
                public const string ErrorMessage = "numérique avec au plus 3 entiers, un point décimal et 2 décimales.";
                /// <summary>
                /// "1.50" matches; "1.5" and "1000.00" do not.
                /// </summary>
                public const string Regex = "^[0-9]{1,3}\\.[0-9]{2}$";
            }

            public class Decimal_2_2
            {
                public const string ErrorMessage = "numérique avec au plus 2 entiers, un point décimal et 2 décimales.";
                /// <summary>
                /// "99.99" is the largest shape allowed; "100.00" does not match.
                /// </summary>
                public const string Regex = "^[0-9]{1,2}\\.[0-9]{2}$";
            }

            public class Decimal_3_3
            {
                public const string ErrorMessage = "numérique avec au plus 3 entiers, un point décimal et 3 décimales.";
                /// <summary>
                /// "1.500" matches; "1.5" does not.
                /// </summary>
                public const string Regex = "^[0-9]{1,3}\\.[0-9]{3}$";
            }

            public class Taux3_2Dec
            {
                public const string ErrorMessage = "Taux avec au plus 3 entiers, un point décimal et 2 décimales.";
                /// <summary>
                /// \d in .NET also matches non-ASCII digits. The pattern needs two decimals, as in
                /// "12.50".
                /// </summary>
                public const string Regex = @"^\d{1,3}\.\d{2}$";
            }

            /// <summary>
            /// Differs from Taux3_2Dec: at most two integer digits, and two or more decimals rather
            /// than exactly two; "12.5" fails in both.
            /// </summary>
            public class Taux2nDec
            {
                public const string ErrorMessage = "Taux avec au plus 2 entiers, un point décimal et 2 décimales.";
                /// <summary>
                /// Two or more decimals, not exactly two: "5.125" matches.
                /// </summary>
                public const string Regex = @"^\d{1,2}\.\d{2,}$";
            }

            /// <summary>
            /// Règle de validation pour un chaine numérique.
            /// Monétaire.
            /// 11 entiers
            /// 1 point décimal
            /// 2 décimales.
            /// Exemple valide : 12345678.90
            /// </summary>
            public class Monetaire_11_2
            {
                public const string ErrorMessage = "Numérique avec au plus 11 entiers, un point décimal et 2 décimales.";
                /// <summary>
                /// "12345678.90" matches. "12345678.9" does not, because two decimals are required.
                /// </summary>
                public const string Regex = "^[0-9]{1,11}\\.[0-9]{2}$";
            }

            public class Monetaire_10_2
            {
                public const string ErrorMessage = "Numérique avec au plus 10 entiers, un point décimal et 2 décimales.";
                /// <summary>
                /// Up to ten integer digits: "1234567890.00" matches, an eleventh digit does not.
                /// </summary>
                public const string Regex = "^[0-9]{1,10}\\.[0-9]{2}$";
            }

            public class Monetaire_11_2FR
            {
                public const string ErrorMessage = "Numérique avec au plus 11 entiers, une virgule et 2 décimales.";
                /// <summary>
                /// French form of Monetaire_11_2: a comma instead of the point, as in "1234,50".
                /// </summary>
                public const string Regex = "^[0-9]{1,11}\\,[0-9]{2}$";
            }

            public class Annee
            {
                public const string ErrorMessage = "Année: quatre caractères numériques exactement";
                /// <summary>
                /// Checks the shape only: "0999" and "9999" both match.
                /// </summary>
                public const string Regex = "^[0-9]{4}$";
            }

            public class Date
            {
                /// <summary>
                /// Checks only the shape, in four layouts: "2010/05/22", "22/05/2010", "2010-05-22"
                /// and "22-05-2010". Mixed separators fail, and out-of-range values such as
                /// "99/99/9999" pass.
                /// </summary>
                public const string Regex = "^[0-9]{4}/{1}[0-9]{2}/{1}[0-9]{2}$|^[0-9]{2}/{1}[0-9]{2}/{1}[0-9]{4}$|^[0-9]{4}-{1}[0-9]{2}-{1}[0-9]{2}$|^[0-9]{2}-{1}[0-9]{2}-{1}[0-9]{4}$";
                /// <summary>
                /// The four orders named here are the four alternatives of Regex, each written with
                /// '/' throughout or '-' throughout.
                /// </summary>
                public const string ErrorMessage = "Une date doit avoir un des formats suivants: Année/Mois/Jour, Année-Mois-Jour, Jour/Mois/Année ou Jour-Mois-Année";
            }
        }

        /// <summary>
        /// Noms des champs des formulaires PDF
        /// </summary>
        public static class Formulaire
        {
            /// <summary>
            /// Names used with a PDF form; those built from Prefixe and Suffixe are full field
            /// paths, the others are keys or values.
            /// </summary>
            public static class Perval
            {
                /// <summary>
                /// Every field name is built from these two parts, for example
                /// "topmostSubform[0].Page1[0].usage[0]". Changing them renames every field of the
                /// form.
                /// </summary>
                private const string Prefixe = "topmostSubform[0].Page1[0].";
                /// <summary>
                /// Index of the first occurrence, in the name[index] form that Prefixe also uses
                /// for each step of the path.
                /// </summary>
                private const string Suffixe = "[0]";

                /// <summary>
                /// Import keys without the prefix or suffix, so they are not full form field paths.
                /// </summary>
                public const string ImportNumeroDocument = "NumeroDocument";
                public const string ImportNumeroBien = "NumeroBien";
                public const string ImportTypeBien = "TypeBien";

                /// <summary>
                /// Becomes "topmostSubform[0].Page1[0].reference-dossier[0]" at compile time.
                /// </summary>
                public const string ReferenceDossier = Prefixe + "reference-dossier" + Suffixe;
                public const string AdresseNumero = Prefixe + "numero" + Suffixe;
                public const string AdresseExtensionNumero = Prefixe + "extensionNumero" + Suffixe;
                public const string AdresseVoieTypeNom = Prefixe + "typeVoie-et-voie" + Suffixe;
                public const string AdresseComplement = Prefixe + "complement-1-et-2" + Suffixe;
                public const string AdresseCodePostal = Prefixe + "Code-postal" + Suffixe;
                public const string AdresseLocalite = Prefixe + "localite" + Suffixe;
                public const string Usage = Prefixe + "usage" + Suffixe;
                public const string EtiquetteEnergie = Prefixe + "etiquetteEnergie" + Suffixe;
                public const string EtiquetteClimat = Prefixe + "etiquetteClimat" + Suffixe;
                public const string Etat = Prefixe + "etat" + Suffixe;
                public const string PresencePiscine = Prefixe + "piscine" + Suffixe;
                public const string PresenceJardin = Prefixe + "jardin" + Suffixe;
                public const string PresenceGrenier = Prefixe + "grenier" + Suffixe;
                public const string PresenceCellier = Prefixe + "cellier" + Suffixe;
                public const string PresenceBalcon = Prefixe + "balcon" + Suffixe;
                public const string PresenceTerrasse = Prefixe + "terrasse" + Suffixe;
                public const string MateriauxGrosOeuvre = Prefixe + "materiauxGrosOeuvre" + Suffixe;
                public const string Vitrage = Prefixe + "vitrage" + Suffixe;
                public const string LabelBBC = Prefixe + "labelBBC" + Suffixe;
                public const string SurfaceHabitable = Prefixe + "surfaceHabitable" + Suffixe;
                public const string NbPieces = Prefixe + "nb-pieces" + Suffixe;
                public const string NbWc = Prefixe + "nb-WC" + Suffixe;
                public const string NbSdb = Prefixe + "nb-sallesdeBains" + Suffixe;
                public const string NbParkings = Prefixe + "nb-parkings" + Suffixe;
                /// <summary>
                /// The name SurfaceCadastraleTotale maps to the field "surfaceSection", the same
                /// field as Immeuble.SurfaceSection and Terrain.Superficie.
                /// </summary>
                public const string SurfaceCadastraleTotale = Prefixe + "surfaceSection" + Suffixe;
                public const string IsCopro = Prefixe + "copropriete" + Suffixe;

                /// <summary>
                /// No prefix or suffix: Choix1 to Choix14 are plain values, not field paths.
                /// </summary>
                public const string Choix1 = "Choix1";
                public const string Choix2 = "Choix2";
                public const string Choix3 = "Choix3";
                public const string Choix4 = "Choix4";
                public const string Choix5 = "Choix5";
                public const string Choix6 = "Choix6";
                public const string Choix7 = "Choix7";
                public const string Choix8 = "Choix8";
                public const string Choix9 = "Choix9";
                public const string Choix10 = "Choix10";
                public const string Choix11 = "Choix11";
                public const string Choix12 = "Choix12";
                public const string Choix13 = "Choix13";
                public const string Choix14 = "Choix14";
                /// <summary>
                /// Values a PDF check box takes when ticked or cleared.
                /// </summary>
                public const string ChoixOui = "Oui";
                /// <summary>
                /// Off is the name the PDF standard gives a check box's unticked state; the name of
                /// the ticked state is chosen by each form, here Oui.
                /// </summary>
                public const string ChoixOff = "Off";

                /// <summary>
                /// A non-static class holding only constants, like Local and Viticole; the static
                /// classes below are read in the same way.
                /// </summary>
                public class Immeuble
                {
                    /// <summary>
                    /// Several nested classes repeat the same full name, such as "usage" or
                    /// "surfaceSection". They all point to the same form field.
                    /// </summary>
                    public const string Usage = Prefixe + "usage" + Suffixe;
                    /// <summary>
                    /// Same field as Maison.NbBatiments.
                    /// </summary>
                    public const string NbBatiments = Prefixe + "nb-batiments" + Suffixe;
                    /// <summary>
                    /// The BP and BS pairs each give a count of levels above ground and below
                    /// ground; the prefixes are written as the form spells them.
                    /// </summary>
                    public const string BPNbnivenElevation = Prefixe + "BP-nb-niv-enElevation" + Suffixe;
                    public const string BPNbnivenSousSol = Prefixe + "BP-nb-niv-enSousSol" + Suffixe;
                    public const string BSNbnivenElevation = Prefixe + "BS-nb-niv-enElevation" + Suffixe;
                    public const string BSNbnivenSousSol = Prefixe + "BS-nb-niv-enSousSol" + Suffixe;
                    public const string NbLogements = Prefixe + "nb-logements" + Suffixe;
                    public const string NbLocauxActivite = Prefixe + "nb-locauxActivite" + Suffixe;
                    public const string PresenceAscenseur = Prefixe + "ascenseur" + Suffixe;
                    public const string PresenceChauffageCentral = Prefixe + "chauffageCentral" + Suffixe;
                    public const string PresenceAireStationnement = Prefixe + "aireStationnement" + Suffixe;
                    public const string NbParkings = Prefixe + "nb-parkings" + Suffixe;
                    public const string SurfaceTotale = Prefixe + "surfaceTotale" + Suffixe;
                    public const string SurfaceBaties = Prefixe + "surfaceBaties" + Suffixe;
                    public const string SurfaceSection = Prefixe + "surfaceSection" + Suffixe;
                }

                public class Local
                {
                    public const string Usage = Prefixe + "usage" + Suffixe;
                    public const string PresenceAscenseur = Prefixe + "ascenseur" + Suffixe;
                    public const string PresenceAireStationnement = Prefixe + "aireStationnement" + Suffixe;
                    /// <summary>
                    /// Field "etage", not "num-etage" as in Appartement and Garage; these are
                    /// different fields.
                    /// </summary>
                    public const string Etage = Prefixe + "etage" + Suffixe;
                    public const string PresenceCave = Prefixe + "cave" + Suffixe;
                    public const string PresenceReserve = Prefixe + "reserve" + Suffixe;
                    public const string PresenceCellier = Prefixe + "cellier" + Suffixe;
                    public const string PresenceLocalAnnexe = Prefixe + "localAnnexe" + Suffixe;
                    public const string SurfaceTotBatiment = Prefixe + "surface-tot-batiment" + Suffixe;
                    public const string SurfaceLocalPrincipal = Prefixe + "surfaceLocalPrincipal" + Suffixe;
                    public const string SurfaceLocalAnnexe = Prefixe + "surfaceLocalAnnexe" + Suffixe;
                    public const string SurfaceTerrain = Prefixe + "surfaceTerrain" + Suffixe;
                    public const string MetreParProfessionnel = Prefixe + "metreParProfessionnel" + Suffixe;
                    public const string NbParkings = Prefixe + "nb-parkings" + Suffixe;
                    /// <summary>
                    /// Field "lot"; Garage.NumerosLots points to "num-lot", a different field.
                    /// </summary>
                    public const string NumerosLots = Prefixe + "lot" + Suffixe;
                }

                public class Viticole
                {
                    /// <summary>
                    /// Field "type", shared with Agricole.Type, Appartement.TypeAppt, Garage.Type
                    /// and Maison.TypeMaison: all of them name
                    /// "topmostSubform[0].Page1[0].type[0]".
                    /// </summary>
                    public const string TypeViticole = Prefixe + "type" + Suffixe;
                    public const string Vignes = Prefixe + "vignes" + Suffixe;
                    public const string Cepage = Prefixe + "cepage" + Suffixe;
                    public const string AgeMoyenVignes = Prefixe + "ageMoyenVignes" + Suffixe;
                    public const string ArrachageImminent = Prefixe + "arrachageImminent" + Suffixe;
                    public const string VinifieSurPropriete = Prefixe + "vinifieSurPropriete" + Suffixe;
                    public const string SurfaceVignes = Prefixe + "surfaceVignes" + Suffixe;
                    public const string VinAOC = Prefixe + "vinAOC" + Suffixe;
                    public const string RaisinRouge = Prefixe + "raisinRouge" + Suffixe;
                    public const string RaisinBlanc = Prefixe + "raisinBlanc" + Suffixe;
                    public const string Appellation = Prefixe + "appellation" + Suffixe;
                    public const string Marque = Prefixe + "marque" + Suffixe;
                    public const string LibelleMarque = Prefixe + "libelleMarque" + Suffixe;
                    public const string TerresAVignes = Prefixe + "terresAVignes" + Suffixe;
                    public const string TerresEnZoneAppelation = Prefixe + "terresEnZoneAppelation" + Suffixe;
                    public const string SurfaceTerresAVignes = Prefixe + "surfaceTerresAVignes" + Suffixe;
                    /// <summary>
                    /// Same field as Agricole.PresenceTerresAgri.
                    /// </summary>
                    public const string TerresAgricoles = Prefixe + "terresAgricoles" + Suffixe;
                }

                public static class AbstractAgricole
                {
                    public const string BatUsageHab = Prefixe + "batimentUsageHabitation" + Suffixe;
                    public const string BatUsageExploit = Prefixe + "batimentUsageExploitation" + Suffixe;
                    /// <summary>
                    /// Field "surfaceBatie", singular, a different field from
                    /// Immeuble.SurfaceBaties, which is "surfaceBaties".
                    /// </summary>
                    public const string SurfaceTotParcBat = Prefixe + "surfaceBatie" + Suffixe;
                    public const string SurfaceTerresAgricoles = Prefixe + "surfaceTerresAgricoles" + Suffixe;
                    public const string PresenceBois = Prefixe + "bois" + Suffixe;
                    public const string SurfaceTerreBoisee = Prefixe + "surfaceTerreBoisee" + Suffixe;
                }

                public static class AbstractLogement
                {
                    /// <summary>
                    /// Same field as Local.MetreParProfessionnel and Maison.MetreParProfessionnel.
                    /// </summary>
                    public const string MetreParProfessionnel = Prefixe + "metreParProfessionnel" + Suffixe;
                }

                public static class Agricole
                {
                    public const string Type = Prefixe + "type" + Suffixe;
                    public const string BatSpecialise = Prefixe + "batimentSpecialise" + Suffixe;
                    public const string PresenceTerresAgri = Prefixe + "terresAgricoles" + Suffixe;

                    /// <summary>
                    /// Every field in this class starts with "DaP-".
                    /// </summary>
                    public static class DroitAProduire
                    {
                        public const string Cerealiers = Prefixe + "DaP-cerealiers" + Suffixe;
                        public const string Laitiers = Prefixe + "DaP-laitiers" + Suffixe;
                        public const string Betteraviers = Prefixe + "DaP-betteraviers" + Suffixe;
                    }

                    /// <summary>
                    /// Every field in this class starts with "typeBois-", in camel case.
                    /// </summary>
                    public static class TypeBois
                    {
                        public const string BoisRase = Prefixe + "typeBois-bois-rase" + Suffixe;
                        public const string BoisFutaies = Prefixe + "typeBois-futaies" + Suffixe;
                        public const string BoisResineux = Prefixe + "typeBois-resineux" + Suffixe;
                        public const string PetitBois = Prefixe + "typeBois-petit-bois" + Suffixe;
                        public const string Feuillus = Prefixe + "typeBois-feuillus" + Suffixe;
                        public const string Taillis = Prefixe + "typeBois-taillis" + Suffixe;
                        public const string Peupliers = Prefixe + "typeBois-peupliers" + Suffixe;
                        public const string Autre = Prefixe + "typeBois-autre" + Suffixe;
                        public const string LibelleAutre = Prefixe + "typeBois-libelle-autre" + Suffixe;
                    }

                    /// <summary>
                    /// Every field in this class starts with "typeterres-", all lower case, unlike
                    /// "typeBois-".
                    /// </summary>
                    public static class TypeTerre
                    {
                        public const string Polyculture = Prefixe + "typeterres-polyculture" + Suffixe;
                        public const string Jachere = Prefixe + "typeterres-jachere" + Suffixe;
                        public const string Prairie = Prefixe + "typeterres-prairie" + Suffixe;
                        public const string Lande = Prefixe + "typeterres-lande" + Suffixe;
                        public const string Friche = Prefixe + "typeterres-friche" + Suffixe;
                        public const string Marais = Prefixe + "typeterres-marais" + Suffixe;
                        public const string Specialisation = Prefixe + "typeterres-specialisation" + Suffixe;
                        public const string LibelleSpecialisation = Prefixe + "typeterres-libelle-specialisation" + Suffixe;
                        public const string Labourable = Prefixe + "typeterres-labourable" + Suffixe;
                        public const string Drainee = Prefixe + "typeterres-drainee" + Suffixe;
                        public const string Irrigable = Prefixe + "typeterres-irrigable" + Suffixe;
                        public const string PointEau = Prefixe + "typeterres-point-eau" + Suffixe;
                        public const string Inondable = Prefixe + "typeterres-inondable" + Suffixe;
                        public const string Etang = Prefixe + "typeterres-etang" + Suffixe;
                        public const string Autre = Prefixe + "typeterres-autre" + Suffixe;
                        public const string LibelleAutre = Prefixe + "typeterres-libelle-autre" + Suffixe;
                    }
                }

                public static class Appartement
                {
                    public const string TypeAppt = Prefixe + "type" + Suffixe;
                    /// <summary>
                    /// Same field as Immeuble.PresenceChauffageCentral.
                    /// </summary>
                    public const string ChauffageCentral = Prefixe + "chauffageCentral" + Suffixe;
                    /// <summary>
                    /// Field "orientation"; Maison.Orientation points to
                    /// "orientationPiecePrincipale" instead.
                    /// </summary>
                    public const string Orientation = Prefixe + "orientation" + Suffixe;
                    public const string PresenceAscenseur = Prefixe + "ascenseur" + Suffixe;
                    public const string PresenceLoggia = Prefixe + "loggia" + Suffixe;
                    /// <summary>
                    /// Field "num-etage", shared with Garage.Etage.
                    /// </summary>
                    public const string Etage = Prefixe + "num-etage" + Suffixe;
                    public const string NbCaves = Prefixe + "nb-caves" + Suffixe;
                    public const string NbChambresService = Prefixe + "nb-chambresService" + Suffixe;
                }

                public static class Garage
                {
                    public const string Type = Prefixe + "type" + Suffixe;
                    public const string NbParkings = Prefixe + "nb-parkings" + Suffixe;
                    public const string Etage = Prefixe + "num-etage" + Suffixe;
                    public const string SurfaceTerrain = Prefixe + "surfaceTerrain" + Suffixe;
                    public const string SurfaceLot = Prefixe + "surface-lot" + Suffixe;
                    public const string NumerosLots = Prefixe + "num-lot" + Suffixe;
                }

                public static class IConctruction
                {
                    public const string AnneeConstruction = Prefixe + "annee" + Suffixe;
                    public const string EpoqueConstruction = Prefixe + "epoque" + Suffixe;
                }

                public static class IEfa
                {
                    /// <summary>
                    /// Efa maps to the field "formaliteDepot", whose name does not repeat the
                    /// constant's.
                    /// </summary>
                    public const string Efa = Prefixe + "formaliteDepot" + Suffixe;
                    /// <summary>
                    /// The mixed case of "aMoinsde5ans" must be kept exactly for the path to match.
                    /// </summary>
                    public const string MoinsDe5Ans = Prefixe + "aMoinsde5ans" + Suffixe;
                }

                public static class Maison
                {
                    public const string Orientation = Prefixe + "orientationPiecePrincipale" + Suffixe;
                    public const string TypeMaison = Prefixe + "type" + Suffixe;
                    /// <summary>
                    /// NbNiveaux maps to "nb-etage"; the constant name and the field name differ.
                    /// </summary>
                    public const string NbNiveaux = Prefixe + "nb-etage" + Suffixe;
                    public const string NbBatiments = Prefixe + "nb-batiments" + Suffixe;
                    public const string PresenceDependances = Prefixe + "dependances" + Suffixe;
                    public const string PresenceSousSol = Prefixe + "sousSol" + Suffixe;
                    public const string PresenceCave = Prefixe + "cave" + Suffixe;
                    public const string PresenceAnneauAmarrage = Prefixe + "anneauAmarrage" + Suffixe;
                    public const string PresenceEtang = Prefixe + "etang" + Suffixe;
                    public const string PresenceTennis = Prefixe + "tennis" + Suffixe;
                    public const string PresenceComble = Prefixe + "comble" + Suffixe;
                    public const string MetreParProfessionnel = Prefixe + "metreParProfessionnel" + Suffixe;
                }

                public static class Terrain
                {
                    public const string Usage = Prefixe + "usage" + Suffixe;
                    public const string PresenceBatimentADemolir = Prefixe + "aDemolir" + Suffixe;
                    public const string Viabilite = Prefixe + "viabilite" + Suffixe;
                    /// <summary>
                    /// POS and COS map to longer field names; "CoefficientOccupationSols" begins
                    /// with a capital C.
                    /// </summary>
                    public const string POS = Prefixe + "zonePlanOccupationSol" + Suffixe;
                    public const string LargeurFacade = Prefixe + "largeurFacadeMetres" + Suffixe;
                    public const string COS = Prefixe + "CoefficientOccupationSols" + Suffixe;
                    public const string SHON = Prefixe + "surfaceHorsOeuvreNette" + Suffixe;
                    /// <summary>
                    /// Same field as Immeuble.SurfaceSection and the outer SurfaceCadastraleTotale.
                    /// </summary>
                    public const string Superficie = Prefixe + "surfaceSection" + Suffixe;
                }

                /// <summary>
                /// Every field here starts with "EP-"; the renewable ones in the next class use
                /// "ER-".
                /// </summary>
                public static class TypeEnergie
                {
                    public const string Fioul = Prefixe + "EP-fioul" + Suffixe;
                    public const string Gaz = Prefixe + "EP-gaz" + Suffixe;
                    public const string Bois = Prefixe + "EP-bois" + Suffixe;
                    public const string Electricite = Prefixe + "EP-electricite" + Suffixe;
                    public const string Charbon = Prefixe + "EP-charbon" + Suffixe;
                    public const string ReseauChaleur = Prefixe + "EP-reseau-chaleur" + Suffixe;
                    public const string Autre = Prefixe + "EP-autre" + Suffixe;
                }

                public static class TypeEnergieRenouvelable
                {
                    public const string PanneauxSolaires = Prefixe + "ER-panneaux-sol" + Suffixe;
                    public const string ChauffeEauSolaire = Prefixe + "ER-Chauffe-eau-sol" + Suffixe;
                    public const string BoisBiomasse = Prefixe + "ER-bois-biomasse" + Suffixe;
                    public const string PompeChaleur = Prefixe + "ER-pompe-chaler" + Suffixe;
                    public const string EnergieHydraulique = Prefixe + "ER-energie-hydrau" + Suffixe;
                    public const string EnergieEolienne = Prefixe + "ER-energie-eolienne" + Suffixe;
                    public const string Autre = Prefixe + "ER-autre" + Suffixe;
                }
            }
        }

        /// <summary>
        /// Noms des tables, champs et variables de la base de données
        /// </summary>
        public static class Data
        {
            public static class Bien
            {
                /// <summary>
                /// The table is named DESAACT although the class is named Bien.
                /// </summary>
                public const string TABLE_NAME = "DESAACT";
            }

            public static class Cliaact
            {
                public const string TABLE_NAME = "CLIAACT";

                public static class NumeroActe
                {
                    public const string DB_FIELD_NAME = "ACT_NUM";
                }

                public static class NumeroClient
                {
                    public const string DB_FIELD_NAME = "CLI_NUM";
                }
            }

            public static class Client
            {
                /// <summary>
                /// Each nested class pairs a column name (DB_FIELD_NAME) with a name starting with
                /// '*' (VARIABLE_NAME); column names mix cases, such as cliadres1 and CLINOM.
                /// </summary>
                public const string TABLE_NAME = "CLIENT";

                public static class Adresse1
                {
                    public const string DB_FIELD_NAME = "cliadres1";
                    public const string VARIABLE_NAME = "*ADRESSE1";
                }

                public static class Adresse2
                {
                    public const string DB_FIELD_NAME = "cliadres2";
                    public const string VARIABLE_NAME = "*ADRESSE2";
                }

                public static class Capital
                {
                    public const string DB_FIELD_NAME = "clicapital";
                    public const string VARIABLE_NAME = "*CAPITAL";
                }

                public static class CodePostal
                {
                    public const string DB_FIELD_NAME = "clicodepos";
                    public const string VARIABLE_NAME = "*CODE_POSTAL";
                }

                public static class DateNaissance
                {
                    public const string DB_FIELD_NAME = "clidaten";
                    public const string VARIABLE_NAME = "*DATE_NAISSANCE";
                }

                public static class DateStatuts
                {
                    public const string DB_FIELD_NAME = "clidstatut";
                    public const string VARIABLE_NAME = "*DATE_STATUTS";
                }

                public static class DureeStatutaire
                {
                    /// <summary>
                    /// Same column as Situation.DB_FIELD_NAME. Both variables read and write
                    /// CLISITUA.
                    /// </summary>
                    public const string DB_FIELD_NAME = "CLISITUA";
                    public const string VARIABLE_NAME = "*DUREE_STATUTAIRE";
                }

                public static class DureeStatutaireEnToutesLettres
                {
                    public const string DB_FIELD_NAME = "UNIQUE_ID_CLIENT_1";
                    public const string VARIABLE_NAME = "*DUREE_STATUTAIRE_EN_TOUTES_LETTRES";
                    /// <summary>
                    /// After "MFR:" comes the VARIABLE_NAME of the number whose words this field
                    /// holds. Renaming that variable needs this value changed too.
                    /// </summary>
                    public const string TYPE = "MFR:*DUREE_STATUTAIRE";
                }

                public static class LieuNaissance
                {
                    public const string DB_FIELD_NAME = "clilieun";
                    public const string VARIABLE_NAME = "*LIEU_NAISSANCE";
                }

                public static class LieuStatuts
                {
                    public const string DB_FIELD_NAME = "clilstatut";
                    public const string VARIABLE_NAME = "*LIEU_STATUTS";
                }

                public static class ModeleRedaction
                {
                    /// <summary>
                    /// Column MODELE only, with no VARIABLE_NAME; Conjoint, Creance and Garantie
                    /// declare the same column name for their own tables.
                    /// </summary>
                    public const string DB_FIELD_NAME = "MODELE";
                }

                public static class Monnaie
                {
                    /// <summary>
                    /// The column cli_euro backs the variable *MONNAIE; column and variable names
                    /// are unrelated here.
                    /// </summary>
                    public const string DB_FIELD_NAME = "cli_euro";
                    public const string VARIABLE_NAME = "*MONNAIE";
                }

                public static class NationaliteOuNumeroSIREN
                {
                    public const string DB_FIELD_NAME = "CLINAT";
                    /// <summary>
                    /// One column, CLINAT, for two meanings, as the variable name
                    /// *NATIONALITE_OU_NUMERO_SIREN states.
                    /// </summary>
                    public const string VARIABLE_NAME = "*NATIONALITE_OU_NUMERO_SIREN";
                }

                public static class Nom
                {
                    public const string DB_FIELD_NAME = "CLINOM";
                    public const string VARIABLE_NAME = "*NOM";
                }

                public static class Particule
                {
                    public const string DB_FIELD_NAME = "CLI_PART";
                    public const string VARIABLE_NAME = "*PARTICULE";
                }

                public static class Pays
                {
                    public const string DB_FIELD_NAME = "clipays";
                    public const string VARIABLE_NAME = "*PAYS";
                }

                public static class PaysNaissance
                {
                    public const string DB_FIELD_NAME = "clipaysn";
                    public const string VARIABLE_NAME = "*PAYS_NAISSANCE";
                }

                public static class Prenom1
                {
                    public const string DB_FIELD_NAME = "CLIPREN1";
                    public const string VARIABLE_NAME = "*PRENOM1";
                }

                public static class Prenom2
                {
                    public const string DB_FIELD_NAME = "CLIPREN2";
                    public const string VARIABLE_NAME = "*PRENOM2";
                }

                public static class Profession
                {
                    public const string DB_FIELD_NAME = "cliprof";
                    public const string VARIABLE_NAME = "*PROFESSION";
                }

                public static class Qualite
                {
                    public const string DB_FIELD_NAME = "CLIQUALITE";
                    /// <summary>
                    /// The variable name *CIVILITE_OU_QUALITE is wider than the class name Qualite.
                    /// </summary>
                    public const string VARIABLE_NAME = "*CIVILITE_OU_QUALITE";
                }

                public static class Situation
                {
                    public const string DB_FIELD_NAME = "CLISITUA";
                    public const string VARIABLE_NAME = "*SITUATION_MATRIMONIALE";
                }

                public static class Ville
                {
                    public const string DB_FIELD_NAME = "cliville";
                    public const string VARIABLE_NAME = "*VILLE";
                }

                public static class VilleImmatriculation
                {
                    public const string DB_FIELD_NAME = "clipref";
                    /// <summary>
                    /// The column clipref backs the variable *LIEU_IMMATRICULATION.
                    /// </summary>
                    public const string VARIABLE_NAME = "*LIEU_IMMATRICULATION";
                }
            }

            public static class Conjoint
            {
                public const string TABLE_NAME = "CONJOINT";

                public static class CodePostalDivorceOuPacs
                {
                    /// <summary>
                    /// The last letter ties columns together: D for divorce or pacs, M for
                    /// marriage, C for the notary. CO_CLIEUx holds the postal code and CO_LIEUx the
                    /// town, as in CO_CLIEUD with CO_LIEUD.
                    /// </summary>
                    public const string DB_FIELD_NAME = "CO_CLIEUD";
                    public const string VARIABLE_NAME = "*CODE_POSTAL_DIVORCE_OU_PACS";
                }

                public static class CodePostalMariage
                {
                    public const string DB_FIELD_NAME = "CO_CLIEUM";
                    public const string VARIABLE_NAME = "*CODE_POSTAL_MARIAGE";
                }

                public static class CodePostalNotaire
                {
                    public const string DB_FIELD_NAME = "CO_CLIEUC";
                    public const string VARIABLE_NAME = "*CODE_POSTAL_NOTAIRE";
                }

                public static class DateActe
                {
                    /// <summary>
                    /// The C ending again marks the notary: CO_DATC here, and CO_NOTC and CO_PAYSC
                    /// below.
                    /// </summary>
                    public const string DB_FIELD_NAME = "CO_DATC";
                    public const string VARIABLE_NAME = "*DATE_ACTE";
                }

                public static class DateAppel
                {
                    public const string DB_FIELD_NAME = "CO_DAPPEL";
                    public const string VARIABLE_NAME = "*DATE_APPEL";
                }

                public static class DateEvenement
                {
                    public const string DB_FIELD_NAME = "CO_DATE";
                    public const string VARIABLE_NAME = "*DATE_EVENEMENT";
                }

                public static class ModeleRedaction
                {
                    public const string DB_FIELD_NAME = "MODELE";
                }

                public static class NomNotaireAyantRecuActeMariage
                {
                    public const string DB_FIELD_NAME = "CO_NOTC";
                    public const string VARIABLE_NAME = "*NOM_NOTAIRE_MARIAGE";
                }

                public static class PaysMariage
                {
                    public const string DB_FIELD_NAME = "CO_PAYSM";
                    public const string VARIABLE_NAME = "*PAYS_MARIAGE";
                }

                public static class PaysNotaire
                {
                    public const string DB_FIELD_NAME = "CO_PAYSC";
                    public const string VARIABLE_NAME = "*PAYS_NOTAIRE";
                }

                public static class RegimeMatrimonial
                {
                    /// <summary>
                    /// CO_SITUA in CONJOINT; CLIENT has its own CLISITUA.
                    /// </summary>
                    public const string DB_FIELD_NAME = "CO_SITUA";
                    public const string VARIABLE_NAME = "*REGIME_MATRIMONIAL";
                }

                public static class VilleCourAppel
                {
                    public const string DB_FIELD_NAME = "CO_APPEL";
                    public const string VARIABLE_NAME = "*VILLE_COUR_APPEL";
                }

                public static class VilleDivorceOuPacs
                {
                    public const string DB_FIELD_NAME = "CO_LIEUD";
                    public const string VARIABLE_NAME = "*VILLE_DIVORCE_OU_PACS";
                }

                public static class VilleMariage
                {
                    public const string DB_FIELD_NAME = "CO_LIEUM";
                    public const string VARIABLE_NAME = "*VILLE_MARIAGE";
                }

                public static class VilleNotaire
                {
                    public const string DB_FIELD_NAME = "CO_LIEUC";
                    /// <summary>
                    /// *VILLE_NOTAIRE is also the variable name of EffetRelatif.VilleNotaire,
                    /// backed there by the column ville_not.
                    /// </summary>
                    public const string VARIABLE_NAME = "*VILLE_NOTAIRE";
                }
            }

            public static class Creance
            {
                /// <summary>
                /// Creance rows are read from the PREAACT table.
                /// </summary>
                public const string TABLE_NAME = "PREAACT";
                /// <summary>
                /// Same value as Redaction.Modele.CREANCE and Redaction.ObjectType.CREANCE, each
                /// held separately.
                /// </summary>
                public const string DEFAULT_EDITOR = "creance";

                public static class DateAcceptation
                {
                    public const string DB_FIELD_NAME = "DATEACCEPT";
                    public const string VARIABLE_NAME = "*DATEACCEPT";
                }

                public static class DateDerniereEcheance
                {
                    public const string DB_FIELD_NAME = "PRE_ECHE2";
                    /// <summary>
                    /// Short variable name *PREC2; DatePremiereEcheance uses *PREC1.
                    /// </summary>
                    public const string VARIABLE_NAME = "*PREC2";
                }

                public static class DateEffetGarantie
                {
                    public const string DB_FIELD_NAME = "PRE_DATEIN";
                    public const string VARIABLE_NAME = "*DATE_EFFET_GARANTIE";
                }

                public static class DateEmissionParPreteur
                {
                    public const string DB_FIELD_NAME = "DATE_EMI";
                    public const string VARIABLE_NAME = "*DATE_EMI_PRETEUR";
                }

                public static class DateExtremeExigibilite
                {
                    public const string DB_FIELD_NAME = "DATEXIGEXT";
                    public const string VARIABLE_NAME = "*DATE_EXIGIBILITE_EXTREME";
                }

                public static class DatePremiereEcheance
                {
                    public const string DB_FIELD_NAME = "PRE_ECHE1";
                    public const string VARIABLE_NAME = "*PREC1";
                }

                public static class DateReceptionParEmprunteur
                {
                    public const string DB_FIELD_NAME = "DATERECEPT";
                    public const string VARIABLE_NAME = "*DATERECEPT";
                }

                public static class DateReceptionParPreteur
                {
                    public const string DB_FIELD_NAME = "DATRECPRET";
                    public const string VARIABLE_NAME = "*DATE_REC_PRETEUR";
                }

                public static class DeliberationDonnantDelegationDePouvoir
                {
                    public const string DB_FIELD_NAME = "DELIBERAT";
                    public const string VARIABLE_NAME = "*DELIBERAT";
                }

                public static class Duree
                {
                    public const string DB_FIELD_NAME = "PRE_DUREE";
                    public const string VARIABLE_NAME = "*PRDUR";
                }

                public static class IsPretParPalier
                {
                    /// <summary>
                    /// A column only, with no VARIABLE_NAME.
                    /// </summary>
                    public const string DB_FIELD_NAME = "ISPREPALIE";
                }

                public static class ModeleRedaction
                {
                    public const string DB_FIELD_NAME = "MODELE";
                }

                public static class MontantEcheance
                {
                    public const string DB_FIELD_NAME = "PRE_MTECH";
                    public const string VARIABLE_NAME = "*MTECHNB";
                    /// <summary>
                    /// Display type for the amount, like the format strings of
                    /// TypeAffichageVariable.
                    /// </summary>
                    public const string TYPE = "NC:0,00";
                }

                public static class MontantEcheanceEnLettres
                {
                    /// <summary>
                    /// UNIQUE_ID_PREAACT_2 with TYPE "MFR:*MTECHNB" follows the
                    /// Client.DureeStatutaireEnToutesLettres pattern: the amount in words is that
                    /// of *MTECHNB, MontantEcheance's variable.
                    /// </summary>
                    public const string DB_FIELD_NAME = "UNIQUE_ID_PREAACT_2";
                    public const string VARIABLE_NAME = "*MTECHLT";
                    public const string TYPE = "MFR:*MTECHNB";
                }

                public static class MontantEcheancesEtendu
                {
                    public const string DB_FIELD_NAME = "EXTMNTECH";
                    public const string VARIABLE_NAME = "*EXTMNTECH";
                }

                public static class MontantPret
                {
                    public const string DB_FIELD_NAME = "PRE_MONTAN";
                    public const string VARIABLE_NAME = "*PRTMTNB";
                }

                public static class MontantPretEnToutesLettres
                {
                    /// <summary>
                    /// Suffix _1 here and _2 for the instalment; TYPE names *PRTMTNB, the variable
                    /// of MontantPret.
                    /// </summary>
                    public const string DB_FIELD_NAME = "UNIQUE_ID_PREAACT_1";
                    public const string VARIABLE_NAME = "*PRTMTLT";
                    public const string TYPE = "MFR:*PRTMTNB";
                }

                public static class Nature
                {
                    public const string DB_FIELD_NAME = "PRE_NATURE";
                    public const string VARIABLE_NAME = "*PRNAT";
                }

                public static class NomEtablissementCreancier
                {
                    public const string DB_FIELD_NAME = "PRE_ETBS";
                    public const string VARIABLE_NAME = "*PRNOM";
                }

                public static class NumeroPretBanque
                {
                    public const string DB_FIELD_NAME = "NUMBANQUE";
                    public const string VARIABLE_NAME = "*NUMERO_PRET_BANQUE";
                }

                public static class ReferenceEmprunteur
                {
                    public const string DB_FIELD_NAME = "REF_CLIENT";
                }

                public static class TauxPret
                {
                    public const string DB_FIELD_NAME = "PRE_TAUX";
                    public const string VARIABLE_NAME = "*PRTTX";
                }

                public static class Teg
                {
                    public const string DB_FIELD_NAME = "PRE_TEG";
                    public const string VARIABLE_NAME = "*PRTEG";
                }

                public static class TegHorsFraisNotaire
                {
                    public const string DB_FIELD_NAME = "TEG_SPE";
                    public const string VARIABLE_NAME = "*TEG_SPECIFIQUE";
                }

                public static class Texte
                {
                    /// <summary>
                    /// Column TEXTE; Garantie.Designation uses the same column name in PREGAR.
                    /// </summary>
                    public const string DB_FIELD_NAME = "TEXTE";
                }

                public static class TexteEcheance
                {
                    public const string DB_FIELD_NAME = "TEXTE_ECHEANCE";
                    public const string VARIABLE_NAME = "*TEXTE_ECHEANCE";
                }

                public static class TexteEtatCivilCreancier
                {
                    public const string DB_FIELD_NAME = "TEXTE_ETAT_CIVIL_CREANCIER";
                    public const string VARIABLE_NAME = "*TEXTE_ETAT_CIVIL_CREANCIER";
                }

                public static class TexteGaranties
                {
                    public const string DB_FIELD_NAME = "TEXTE_GARANTIES";
                    public const string VARIABLE_NAME = "*TEXTE_GARANTIES";
                }

                public static class TypePret
                {
                    /// <summary>
                    /// The choice list in TYPE below orders these values alphabetically, putting
                    /// PRET IN FINE before PRET MODULABLE, not in this declaration order.
                    /// </summary>
                    public const string PRET_A_TAUX_FIXE = "PRET A TAUX FIXE";
                    public const string PRET_A_TAUX_VARIABLE = "PRET A TAUX VARIABLE";
                    public const string PRET_MODULABLE = "PRET MODULABLE";
                    public const string PRET_VIAGER = "PRET VIAGER";
                    public const string PRET_IN_FINE = "PRET IN FINE";
                    public const string DB_FIELD_NAME = "TYPE_PRET";
                    public const string VARIABLE_NAME = "*TYPE_PRET";
                    /// <summary>
                    /// After "C:" comes the list of allowed values, separated by '|'. It must stay
                    /// identical to the constants above, including spelling and spaces.
                    /// </summary>
                    public const string TYPE = "C:PRET A TAUX FIXE|PRET A TAUX VARIABLE|PRET IN FINE|PRET MODULABLE|PRET VIAGER";
                }

                public static class TypePretNum
                {
                    public const string DB_FIELD_NAME = "PRE_TYPETX";
                }

                public static class TypeRedaction
                {
                    /// <summary>
                    /// Same column name as Garantie.TypeRedaction.
                    /// </summary>
                    public const string DB_FIELD_NAME = "TYPE_REDAC";
                }
            }

            /// <summary>
            /// No TABLE_NAME here, unlike Client, Conjoint, Creance and Garantie; only column and
            /// variable names.
            /// </summary>
            public static class EffetRelatif
            {
                public static class ConservationDesHypotheques
                {
                    public const string DB_FIELD_NAME = "cons_hyp";
                    public const string VARIABLE_NAME = "*CONS_HYP";
                }

                public static class DatePublication
                {
                    public const string DB_FIELD_NAME = "date_publi";
                    public const string VARIABLE_NAME = "*PUBLICATION";
                }

                public static class DateSignature
                {
                    public const string DB_FIELD_NAME = "date_signa";
                    public const string VARIABLE_NAME = "*SIGNATURE";
                }

                public static class NomNotaire
                {
                    public const string DB_FIELD_NAME = "nom_not";
                    public const string VARIABLE_NAME = "*NOM_NOTAIRE";
                }

                /// <summary>
                /// Type 1 reference parts, as in Messages.EFFET_TYPE_1_EXEMPLE "2008 P 1748": the
                /// year (efr_annee), the letter (efr_lettre) and the number (efr_numenl).
                /// </summary>
                public static class Type1
                {
                    public static class Annee
                    {
                        public const string DB_FIELD_NAME = "efr_annee";
                        /// <summary>
                        /// Variable names in EffetRelatif have at most five letters after '*':
                        /// *ANNEE, *LETTR, *NUMEN.
                        /// </summary>
                        public const string VARIABLE_NAME = "*ANNEE";
                    }

                    public static class Lettre
                    {
                        public const string DB_FIELD_NAME = "efr_lettre";
                        public const string VARIABLE_NAME = "*LETTR";
                    }

                    public static class NumeroEnliassement
                    {
                        public const string DB_FIELD_NAME = "efr_numenl";
                        public const string VARIABLE_NAME = "*NUMEN";
                    }
                }

                /// <summary>
                /// Type 2 parts, as in Messages.EFFET_TYPE_2_EXEMPLE "10/05/1973 vol 475 N°49": the
                /// date, the volume (efr_volume) and the number (efr_numvol).
                /// </summary>
                public static class Type2
                {
                    public static class Date
                    {
                        public const string DB_FIELD_NAME = "efr_date";
                        public const string VARIABLE_NAME = "*DATE";
                    }

                    public static class NumeroVolume
                    {
                        public const string DB_FIELD_NAME = "efr_numvol";
                        public const string VARIABLE_NAME = "*NUMER";
                    }

                    public static class Volume
                    {
                        public const string DB_FIELD_NAME = "efr_volume";
                        public const string VARIABLE_NAME = "*VOLUM";
                    }
                }

                public static class VilleNotaire
                {
                    public const string DB_FIELD_NAME = "ville_not";
                    public const string VARIABLE_NAME = "*VILLE_NOTAIRE";
                }
            }

            public static class Garantie
            {
                /// <summary>
                /// Garantie rows are read from the PREGAR table.
                /// </summary>
                public const string TABLE_NAME = "PREGAR";

                public static class DateEffet
                {
                    public const string DB_FIELD_NAME = "DATE_INSCR";
                    public const string VARIABLE_NAME = "*DATE_INSCRIPTION";
                }

                public static class Designation
                {
                    public const string DB_FIELD_NAME = "TEXTE";
                }

                public static class ModeleRedaction
                {
                    public const string DB_FIELD_NAME = "MODELE";
                }

                public static class MontantGarantie
                {
                    public const string DB_FIELD_NAME = "MONT_GAR";
                    public const string VARIABLE_NAME = "*MONTANT_GARANTIE";
                }

                public static class MontantGarantieEnToutesLettres
                {
                    public const string DB_FIELD_NAME = "UNIQUE_ID_PREGAR_1";
                    public const string VARIABLE_NAME = "*MONTANT_GAR_EN_LETTRES";
                    /// <summary>
                    /// Names *MONTANT_GARANTIE, the variable of MontantGarantie, as the amount this
                    /// field holds in words.
                    /// </summary>
                    public const string TYPE = "MFR:*MONTANT_GARANTIE";
                }

                public static class RangHypothecaire
                {
                    public const string DB_FIELD_NAME = "NORGA";
                    public const string VARIABLE_NAME = "*RANG_HYPOTHECAIRE";
                }

                public static class TypeGarantie
                {
                    /// <summary>
                    /// TYPE below lists these five in declaration order, unlike Creance.TypePret.
                    /// </summary>
                    public const string HYPOTHEQUE_CONVENTIONNELLE = "HYPOTHEQUE CONVENTIONNELLE";
                    public const string PRIVILEGE_DE_PRETEUR_DE_DENIERS = "PRIVILEGE DE PRETEUR DE DENIERS";
                    public const string PRIVILEGE_DU_VENDEUR = "PRIVILEGE DU VENDEUR";
                    public const string AUTRES_PRIVILEGES = "AUTRES PRIVILEGES";
                    public const string HYPOTHEQUE_RECHARGEABLE = "HYPOTHEQUE RECHARGEABLE";
                    public const string DB_FIELD_NAME = "IDTYGA";
                    public const string VARIABLE_NAME = "*TYPE_GARANTIE";
                    /// <summary>
                    /// Choice list of the constants above. Keep the two in step.
                    /// </summary>
                    public const string TYPE = "C:HYPOTHEQUE CONVENTIONNELLE|PRIVILEGE DE PRETEUR DE DENIERS|PRIVILEGE DU VENDEUR|AUTRES PRIVILEGES|HYPOTHEQUE RECHARGEABLE";
                }

                public static class TypeRedaction
                {
                    public const string DB_FIELD_NAME = "TYPE_REDAC";
                }
            }
        }

        /// <summary>
        /// Classe contenant les constantes propre à la version v3.3 du module Micen.
        /// </summary>
        public static class Micen
        {
            /// <summary>
            /// Points to V1 although V4 is also defined.
            /// </summary>
            public const string DefaultRuleset = V1.Ruleset;

            /// <summary>
            /// Same text as Teleactes.NoRuleset, in a separate constant.
            /// </summary>
            public const string NoRuleset = "NoRuleset";

            /// <summary>Constantes du module Micen v3.3.</summary>
            public static class V1
            {
                /// <summary>
                /// V1 has no Recueil ruleset; V4 adds RulesetV4Recueil.
                /// </summary>
                public const string Ruleset = "RulesetV1";
                public const string RulesetRepresentant = "RulesetV1Representant";
            }

            /// <summary>Constantes du module Micen v3.1.</summary>
            public static class V4
            {
                public const string Ruleset = "RulesetV4";
                public const string RulesetRepresentant = "RulesetV4Representant";
                public const string RulesetRecueil = "RulesetV4Recueil";
            }
        }

        /// <summary>
        /// Destinataire d'une demande Etat-Civil
        /// </summary>
        [Serializable]
        public enum EnumDestinataireEtatCivil
        {
            /// <summary>
            /// The Description text is the value sent rather than the member name. Values start at
            /// 1, so 0, the default, is not a named destination.
            /// </summary>
            [Description("satellite_etatcivil")]
            ANTS = 1,

            /// <summary>
            /// Here the Description differs from the member name only in case, while ANTS has a
            /// different Description text.
            /// </summary>
            [Description("scec")]
            SCEC = 2
        }

        /// <summary>
        /// Classe contentant les constantes propre à la versiion v1.2 du module Etat-Civil.
        /// </summary>
        public static class EtatCivil
        {
            /// <summary>
            /// The default is V5. RulesetV4 keeps the older ruleset reachable.
            /// </summary>
            public const string DefaultRuleset = V5.Ruleset;
            /// <summary>
            /// Resolves to "V4" at compile time; DefaultRuleset resolves to "V5".
            /// </summary>
            public const string RulesetV4 = V4.Ruleset;

            public const string TitreMessage = "Etat-Civil";

            public const string NamespaceEtatCivilStatutReponse = "http://appli.real.fr/etatcivil";
            /// <summary>
            /// Same URI as Planete.NamespaceEtatCivil, declared separately.
            /// </summary>
            public const string NamespaceEtatCivilEnveloppeReponse = "http://xml.ants.interieur.gouv.fr/schema";

            /// <summary>
            /// Constantes du module Etat-Civil V4.
            /// </summary>
            public static class V4
            {

                public const string Ruleset = "V4";

            }
            /// <summary>
            /// Constantes du module Etat-Civil V5.
            /// </summary>
            public static class V5
            {
                public const string Ruleset = "V5";

            }


            /// <summary>
            /// Licence codes: WEC for the right of use and WECF for flux, the same pattern as WPERV
            /// and WPERVF in Perval.
            /// </summary>
            public const string CodeSousModuleLicencesDroitUsageEC = "WEC";

            public const string CodeSousModuleLicencesFluxEC = "WECF";
            public const string RgValidTest = "Test de validation.";

            public const string RgRGD400_ParentSexeDifferent = "Les parents dans cette demande doivent être de sexe différent.";
            /// <summary>
            /// The rule messages name XML tags in quotes; the values they require, such as "not" in
            /// lower case or "SYS-NOTAIRE" in capitals, are case-sensitive per their own text.
            /// </summary>
            public const string RgRGD400_01 = "La valeur de la balise ' identifiant_systeme ' est toujours 'not' en caractère minuscule.";
            public const string RGD500_02 = "La valeur de la balise ' libelle_systeme ' est toujours 'SYS-NOTAIRE' en caractère majuscule ";
            /// <summary>
            /// D05an for V5 here and D04an for V4 in RGD400_03; the envelope versions are ED05a and
            /// ED.0.4a.
            /// </summary>
            public const string RGD500_03 = "La valeur de la balise « version_format » pour la demande est D05an";
            public const string RGD400_03 = "La valeur de la balise « version_format » pour la demande est D04an ";
            public const string RGD500_04 = "La valeur de la balise « qualite » est Maître";
            public const string RGD500_05 = "La valeur de la balise « motif – code_motif » est toujours NOT en caractère majuscule.";
            public const string RGD500_06 = "La valeur de la balise « motif – libelle_motif » est toujours Demande Notaire en respectant la casse.";
            public const string RGD500_07 = "La valeur de la balise « version_format » pour l’enveloppe demande est ED05a";
            public const string RGD400_07 = "La valeur de la balise « version_format » pour l’enveloppe demande est ED.0.4a";
            public const string RGD500_08 = "La valeur de la balise « libelle_pays » doit être france";
            /// <summary>
            /// \r\n splits the message into two lines.
            /// </summary>
            public const string RGD501 = "Le couple « identifiant_systeme – identifiant_demande » qui est présent au niveau de l’entête technique de la demande et de l’enveloppe demande est identique.\r\n" +
                "Il doit être unique au niveau du système des notaire";
            public const string RGD502 = "Le champ « reference_demande » est un champ obligatoire dont le contenu est laissé libre de saisie. Il peut contenir par exemple l’intitulé du dossier.";
            public const string RGD503 = "L'année de l'événement est obligatoire.";
            public const string RGD505 = "La valeur de la balise « type_acte – code type » n'est pas correcte";
            public const string RGD507 = "La demande doit contenir au moins les informations d'un des parents.";
            /// <summary>
            /// Starts with its own code, "RGD509 - ", unlike the other RGD messages.
            /// </summary>
            public const string RGD509 = "RGD509 - Le code insee de la commune de naissance n'a pas pu être déterminé, or le code insee est obligatoire pour cette demande.";
            public const string RGD511 = "Le nom du demandeur n'est pas correct .";
            public const string RGD512 = "Le motif de la demande est obligatoire et doit être valide.";
            public const string RGD513 = "Au niveau de la saisie de la date de l’événement l'année est obligatoire.";
            /// <summary>
            /// A message for users; the limits it states are enforced elsewhere.
            /// </summary>
            public const string RGD514 = "Pour les demandes de vérification d’acte de naissance et de décès, le nombre de titulaire est toujours 1.\r\n" +
                "Pour les demandes de vérification d’acte de mariage, le nombre de titulaire peut être compris entre 1 et 2. Le premier titulaire correspond à la personne concernée par la demande";
            public const string RGD516 = "Pour les demandes de vérification d’acte de naissance, la donnée est identique à celle de l’événement. ";
            /// <summary>
            /// Same texts as CasierJudiciaire.rgJour and rgMois, declared separately.
            /// </summary>
            public const string rgJour = "Le jour d'une date doit etre compris entre 1 et 31";
            public const string rgMois = "La valeur mois doit etre comprise entre 1 et 12";
            public const string rgAnnee = "La valeur année doit etre comprise entre 1000 et l'année en cours";
            /// <summary>
            /// Hour and minute bounds appear only here, not in CasierJudiciaire.
            /// </summary>
            public const string rgHeure = "La valeur heure doit etre comprise entre 00 et 23";
            public const string rgMinutes = "La valeur minute doit etre comprise entre 00 et 59";

            public const string rgEmail = "La valeur du champ Email n'est pas valide";

            public const string rgNomTitulaireObligatoire = "Le nom du titulaire est obligatoire";

            public const string rgPrenomTitulaireObligatoire = "Le prénom du titulaire est obligatoire";
            /// <summary>
            /// The v4 message; rgPasPaysEvenementv5 and its Scec form below are the v5 ones.
            /// </summary>
            public const string rgPasFrancePaysNaissanceEnv4 = "Le pays de naissance du titulaire doit être renseigné et il ne peut être 'France'.";
            public const string rgPasLibelleCommuneEvenement = "La commune de l'événement doit être renseigné.";
            public const string RgNomEtPrenomObligatoireParentSiPresent = "La saisie du nom et prénom pour un parent est obligatoire si ce dernier est renseigné";
            public const string RgContextedemandeObligatoire = "Le contexte de la demande est obligatoire";
            public const string rgPasPaysEvenementv5 = "Le pays de de l'événement doit être renseigné.";
            /// <summary>
            /// The Scec variant adds that the country must not be France.
            /// </summary>
            public const string rgPasPaysEvenementv5Scec = "Le pays de de l'événement doit être renseigné et ne doit pas être France.";
            public const string rgNomTitulairePrincipalObligatoire = "Le nom du titulaire principal est obligatoire'.";
            public const string RgAuMoinsUnParent = "La demande doit contenir les informations des parents.";


        }

        /// <summary>
        /// Liens vers les documentations des partenaires
        /// </summary>
        public static class LiensPartenaire
        {
            /// <summary>
            /// The first three values end with a query key or path prefix, so an id is appended
            /// with no separator; UrlAtlas ends with a slash.
            /// </summary>
            public const string UrlZalsaRen = "http://docs.example/Docview.aspx?docid=";
            public const string UrlEfl = "http://notaire.efl.fr/EFL2/document/?key=";
            public const string UrlLextenso = "https://www.lextenso.fr/lextenso/ud/urn:";
            public const string UrlAtlas = "http://atlas.notarial.fr/";
        }

        /// <summary>
        /// Values start at 1, so default(MentionMarginaleInscriptionRC), which is 0, names no
        /// member.
        /// </summary>
        public enum MentionMarginaleInscriptionRC
        {
            /// <summary>Mise sous tutelle du titulaire (sans mandataire à la protection des majeurs)</summary>
            [Description("Mise sous tutelle du titulaire")]
            M63 = 1,
            
            /// <summary>Mise sous tutelle ou curatelle (sans mandataire à la protection des majeurs)</summary>
            [Description("Mise sous tutelle ou curatelle")]
            M701 = 2
        }

        /// <summary>
        /// Messages affichés à l'utilisateur
        /// </summary>
        public static class Messages
        {
            /// <summary>
            /// The progress texts end with three dots.
            /// </summary>
            public const string AnonymisationActe = "Anonymisation de l'acte...";
            public const string ExtractionActe = "Extraction de l'acte...";
            public const string ExtractionPdf = "Extraction du document Pdf à partir de l'acte...";
            public const string ConversionTexteActe = "Conversion du texte de l'acte...";
            public const string ImportDonneesActe = "Import des données de l'acte...";
            public const string ExtraireActeImpossible = "Vous devez rédiger votre acte au préalable.";
            public const string ExtraireAttrImpossible = "Vous devez rédiger votre attestation rectificative au préalable.";
            public const string ImportDonneesStructureesFailed = "L'import des données structurées de l'acte a échoué.";
            /// <summary>
            /// \r\n puts the second sentence on its own line.
            /// </summary>
            public const string PlanDeDonneesNotFound = "L'acte ne contient pas de plan de données.\r\nVérifiez l'installation de MSWAppBar.dll.";
            public const string FicheActeNotFound = "Impossible de trouver la fiche acte.";
            public const string DossierNotFound = "Impossible de trouver le dossier.";
            public const string FicheAaseNotFound = "Impossible de trouver la fiche Aase.";
            public const string ActeNonTeleactable = "L'acte ne contient pas de plan de données.\r\nIl ne peut pas être télépublié.";
            public const string ExportModifToWinNot = "Voulez-vous répercuter vos modifications dans la base de données WinNot ?";
            public const string PrintError = "Une erreur est survenue lors de l'impression";
            /// <summary>
            /// Uses "\n" alone for the line break, while most messages here use "\r\n".
            /// </summary>
            public const string FicheAlreadyUsed = "La fiche est utilisée par un autre utilisateur. \n L'accès est impossible pour l'instant.";
            /// <summary>
            /// "about:blank" is the standard URI of an empty browser page.
            /// </summary>
            public const string UrlAboutBlank = "about:blank";
            public const string MESSAGE_VIREMENT_IMPORT_AOP = "Attention, PROCEDURE EXCEPTIONNELLE !\r\nVous demandez l'IMPORT MANUEL de l'AOP (preuve de virement).\r\nNormalement, ce rapprochement doit s'effectuer de façon automatique par la fonction Actualiser disponible sur la fiche ou à partir de l'écran de suivi Téléactes (Menu Application / Formalités).\r\nConfirmez vous votre volonté de lier manuellement un AOP ?\r\nDans ce cas, veuillez vous assurer que l'AOP sélectionné correspond bien au virement effectué.";
            public const string ImportVirementError = "Impossible d'importer la preuve de virement !";
            /// <summary>
            /// \r\n breaks the sentence before "pour pouvoir créer une créance".
            /// </summary>
            public const string CREANCE_AUCUNPRETEUR = "Vous devez renseigner au moins un prêteur ou un acquéreur dans les variables de l'acte\r\npour pouvoir créer une créance.";
            public const string CREANCE_AUCUNCOPARTAGEANT = "Vous devez renseigner les copartageants pour pouvoir créer une garantie.";
            public const string CREANCE_AUCUNDONATAIRE = "Vous devez renseigner les donataires pour pouvoir créer une garantie.";
            /// <summary>
            /// \r\n\r\n leaves a blank line before the question; the TFCTC and TCTNRC messages
            /// below share this form.
            /// </summary>
            public const string MESSAGE_ADD_CLAUSE_EXONERATION_PVI = "L'insertion de cette clause supprime les pages 2, 3, et 4 du formulaire 2048.\r\n(Onglets PV Immobilière et Société IS non résidente de la déclaration de plus-value dématérialisée)\r\n\r\nVoulez-vous continuer ?";
            public const string MESSAGE_ADD_CLAUSE_EXONERATION_TFCTC = "L'insertion de cette clause supprime la page 5 du formulaire 2048.\r\n(Onglet Terrain à bâtir de la déclaration de plus-value dématérialisée)\r\n\r\nVoulez-vous continuer ?";
            public const string MESSAGE_ADD_CLAUSE_EXONERATION_TCTNRC = "L'insertion de cette clause supprime la page 6 du formulaire 2048.\r\n(Onglet TCTNRC de la déclaration de plus-value dématérialisée)\r\n\r\nVoulez-vous continuer ?";
            public const string EFFET_TYPE_1_EXEMPLE = "Exemple type 1 : 2008 P 1748";
            public const string EFFET_TYPE_2_EXEMPLE = "Exemple type 2 : 10/05/1973 vol 475 N°49";
            /// <summary>
            /// The 400-character limit is stated in the text; the message itself enforces nothing.
            /// </summary>
            public const string EFFET_TYPE_3_EXEMPLE = "Exemple type 3 : avant 1956. (Attention, texte limité à 400 caractères)";
            public const string EFFET_EN_COURS_DE_PUBLICATION_EXEMPLE = "(Attention, texte limité à 400 caractères)";
        }

        /// <summary>Classe des constantes des versions des projets.</summary>
        public static class Planete
        {
            /// <summary>Chaine d'identification de l'espace de nommage du schéma XML du message de demande PLANETE (envoi).</summary>
            public const string NAMESPACE = "http://planete.notaires.fr";

            /// <summary>Chaine d'identification de l'espace de nommage du schéma XML du message de demande PLANETE renvoyé (réception).</summary>            
            public const string NamespaceEtatCivil = "http://xml.ants.interieur.gouv.fr/schema";
        }

        /// <summary>
        /// Constantes spécifique à Word
        /// </summary>
        public static class Word
        {
            public static class V2007
            {
                /// <summary>
                /// Holds a namespace URI under the name Ruleset. It is the same string as
                /// Teleactes.V2007.xmlnsActe.
                /// </summary>
                public const string Ruleset = "http://schemas.quavodex.fr/acte-vente-2007";
            }

            public static class V2008
            {
                /// <summary>
                /// Same URI as Teleactes.V2008.xmlnsActe, held under the name Ruleset.
                /// </summary>
                public const string Ruleset = "http://schemas.quavodex.fr/acte-vente-2008";
            }

            public static class V2009
            {
                /// <summary>
                /// Same URI as Teleactes.V2009.xmlnsActe.
                /// </summary>
                public const string Ruleset = "http://schemas.quavodex.fr/acte-vente-2009";
            }
        }

        /// <summary>
        /// Constantes spécifique à Winnot
        /// </summary>
        public static class Winnot
        {
            /// <summary>
            /// Licence module code; the sub-modules use codes such as WEC, WPERV and WCJN.
            /// </summary>
            public const string CodeModuleRalbenexLicences = "WNOT";
            public const string NomApplication = "WinNot Expert";
        }

        /// <summary>
        /// Constantes Perval
        /// </summary>
        public static class Perval
        {
            public const string NomProjet = "ADSN - BIEN";

            /// <summary>
            /// Code utilisé pour vérifier les usages Client/Serveur
            /// </summary>
            public const string CodeSousModuleLicencesDroitUsage = "WPERV";

            /// <summary>
            /// Code utilisé pour vérifier les autorisations de flux Perval
            /// </summary>
            public const string CodeSousModuleLicencesFlux = "WPERVF";


            /// <summary>
            /// Retourne le Ruleset associé à la version Perval spécifiée
            /// </summary>
            public static string GetRuleset(VersionPerval version)
            {
                // Version4_2 shares the V4_1 ruleset. Unlisted versions give an empty string.
                switch (version)
                {
                    // Version2008 gives "Perval2008"; Version4_1 and Version4_2 both give
                    // "Perval4_1".
                    case VersionPerval.Version2008:
                        return V2008.Ruleset;
                    case VersionPerval.Version4_1:
                    case VersionPerval.Version4_2:
                        return V4_1.Ruleset;
                    default:
                        // break leaves the switch, and the return below gives the empty string.
                        break;
                }
                return string.Empty;
            }

            /// <summary>
            /// Retourne le RulesetWarning associé à la version Perval spécifiée
            /// </summary>
            public static string GetRulesetWarning(VersionPerval version)
            {
                switch (version)
                {
                    // Same mapping as GetRuleset, with the Warning names.
                    case VersionPerval.Version2008:
                        return V2008.RulesetWarning;
                    case VersionPerval.Version4_1:
                    case VersionPerval.Version4_2:
                        return V4_1.RulesetWarning;
                    default:
                        break;
                }
                return string.Empty;
            }

            /// <summary>
            /// Only Version2008 gives a schema. V4_1 and V4_2 get an empty string here even though
            /// V4_1.SchemaVersion exists.
            /// </summary>
            public static string GetSchema(VersionPerval version)
            {
                switch (version)
                {
                    case VersionPerval.Version2008:
                        return V2008.SchemaVersion;
                    default:
                        break;
                }
                return string.Empty;
            }

            public static class V2008
            {
                public const string Ruleset = "Perval2008";
                public const string RulesetWarning = "Perval2008Warning";
                /// <summary>
                /// The schema URI and the integration namespace are equal in 2008, unlike in V4_1.
                /// </summary>
                public const string SchemaVersion = "http://perval-bien.real.not/v2008";
                public const string NamespaceIntegration = "http://perval-bien.real.not/v2008";
                /// <summary>
                /// The prefix "pb" is the same in V4_1; only the namespace URIs differ between the
                /// two.
                /// </summary>
                public const string Prefixe = "pb";

                /// <summary>
                /// As in AvantContrat, renvoi ends with envoi, so compare whole ids.
                /// </summary>
                public const string FluxIDEnvoi = "Perval_2008_envoi";
                public const string FluxIDRenvoi = "Perval_2008_renvoi";

                /// <summary>
                /// The 2008 part ids; V4_1 splits the deed into acte-structure and acte-litteral.
                /// </summary>
                public const string PartIDActe = "acte";
                public const string PartIDDescriptif = "descriptif";

                /// <summary>Chaine à mettre dans les noeuds "to"</summary>
                public const string ToPerval = "perval";

                /// <summary>Chaine à mettre dans les noeuds "to"</summary>
                public const string ToBien = "bien";

                /// <summary>
                /// V4_1 uses "_PervalBienWE", this name with a WE suffix.
                /// </summary>
                public const string MessageID = "_PervalBien";

                /// <summary>
                /// Regles de validations d'un Acte Perval v2.1
                /// </summary>
                public static class Validation
                {
                    /// <summary>
                    /// Same pattern and text as AvantContrat.V2010.Validation.Decimal_3_1.
                    /// </summary>
                    public static class Decimal_3_1
                    {
                        public const string ErrorMessage = "numérique positif ou négatif avec au plus 3 entiers, et de 0 à une décimale.";
                        public const string Regex = "^-?[0-9]{1,3}\\.[0-9]{0,1}$";
                    }

                    public static class Taux_3_3
                    {
                        public const string ErrorMessage = "numérique avec au moins 1 entier, et au moins 2 décimales.";
                        public const string Regex = "^[0-9]+\\.[0-9][0-9]+$";
                    }

                    /// <summary>
                    /// Same pattern and text as AvantContrat.V2010.Validation.Taux.
                    /// </summary>
                    public static class Taux
                    {
                        public const string ErrorMessage = "numérique avec au plus 3 entiers, et au plus 3 décimales.";
                        public const string Regex = "^[0-9]{1,3}\\.[0-9]{1,3}$";
                    }
                }
            }

            public static class V4_1
            {
                // Attributs
                public const string Ruleset = "Perval4_1";
                public const string RulesetWarning = "Perval4_1Warning";
                public const string SchemaVersion = "http://perval-bien.org/acte";
                /// <summary>
                /// Differs from SchemaVersion in V4_1, while the two are equal in V2008.
                /// </summary>
                public const string NamespaceIntegration = "http://perval-bien.real.not/V4";
                public const string Prefixe = "pb";

                public const string FluxIDEnvoi = "Perval_V4_envoi";
                public const string FluxIDRenvoi = "Perval_V4_renvoi";

                public const string PartIDActeStructure = "acte-structure"; // Défini dans la Spec!
                public const string PartIDActeLitteral = "acte-litteral"; // Défini dans la Spec!
                /// <summary>
                /// Part ids must match the spec exactly, including case: "pdf" here against "PDF"
                /// in AvantContrat.
                /// </summary>
                public const string PartIDPdf = "pdf"; // Défini dans la Spec!

                /// <summary>Chaine à mettre dans les noeuds "to"</summary>
                public const string ToPerval = "perval";

                /// <summary>Chaine à mettre dans les noeuds "to"</summary>
                public const string ToBien = "bien";

                public const string MessageID = "_PervalBienWE";
                /// <summary>
                /// Five times the AvantContrat limit of 300, in the same unit.
                /// </summary>
                public const int TailleMaxiPdf = 1500; // En Ko
            }

            /// <summary>
            /// A struct holding only nested types and a constant; reading a constant creates no
            /// instance.
            /// </summary>
            public struct Validation
            {
                /// <summary>
                /// "AB12" matches; "" and "É1" do not.
                /// </summary>
                public struct Alpha1_10
                {
                    public const string ErrorMessage = "Chaîne alphanumérique contenant entre 1 et 10 caractères.";
                    public const string Regex = "^[A-Za-z0-9]{1,10}$";
                }

                /// <summary>
                /// Exactly three characters: "A1B" matches and "AB" does not.
                /// </summary>
                public struct Alpha3
                {
                    public const string ErrorMessage = "Chaîne alphanumérique contenant exactement 3 caractères.";
                    public const string Regex = "^[A-Za-z0-9]{3}$";
                }

                public struct Alpha1_100
                {
                    public const string ErrorMessage = "Chaîne alphanumérique contenant entre 1 et 100 caractères.";
                    public const string Regex = "^[A-Za-z0-9]{1,100}$";
                }

                /// <summary>
                /// "AB" and "ABC" match; "A" and "ABCD" do not.
                /// </summary>
                public struct Alpha2_3
                {
                    public const string ErrorMessage = "Chaîne alphanumérique contenant entre 2 et 3 caractères.";
                    public const string Regex = "^[A-Za-z0-9]{2,3}$";
                }

                public struct ChaineCaracteres
                {
                    public const string ErrorMessage = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', 'a'-'z', '0'-'9', blanc, accolade ouvrante ou fermante, " +
                        " ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ!?\"[#\\$]'^(_)*|,-£.§/¨:°;²<µ=~>+%€]*$";

                    /// <summary>
                    /// Anchored and may be empty (*): "" matches. The braces, brackets, caret and
                    /// backslash are escaped inside the class.
                    /// </summary>
                    public const string Regex =
                        "^[ A-Za-z0-9ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ!\\?\"\\[#\\\\\\$\\]'\\^\\(_\\)\\{\\*\\|,\\}\\-£\\.§/¨:°;²<µ=~>\\+%€]*$";
                }

                /// <summary>
                /// Leading zeros count: "007" matches and "7" does not.
                /// </summary>
                public struct Digits3
                {
                    public const string ErrorMessage = "Numérique positif contenant exactement 3 chiffres.";
                    public const string Regex = "^[0-9]{3}$";
                }

                public struct Digits5
                {
                    public const string ErrorMessage = "Numérique positif contenant exactement 5 chiffres.";
                    public const string Regex = "^[0-9]{5}$";
                }

                public static class Taux
                {
                    /// <summary>
                    /// A limit message kept next to the range message; the Regex below checks
                    /// neither.
                    /// </summary>
                    public const string ErrorMessageInf100 = "Doit être inférieur à 100.00.";
                    public const string ErrorMessage = "Nombre entre 1.00 et 100.00.";
                    /// <summary>
                    /// Checks only the shape, at least two decimals. The 1.00 to 100.00 range in
                    /// the messages is checked elsewhere.
                    /// </summary>
                    public const string Regex = "^[0-9]+\\.[0-9][0-9]+$";
                }

                /// <summary>
                /// The message differs from AvantContrat.V2010.Validation.Money10, which reads "Au
                /// moins 1 euro".
                /// </summary>
                public struct Money10
                {
                    public const string ErrorMessage = "Doit être supérieur ou égal à 1.";
                }

                /// <summary>
                /// Contains the typographic apostrophe ’ in "d’une", so exact comparisons must use
                /// that character.
                /// </summary>
                public const string NonConformeDepotTaMessage = "Attention, non-conformité d’une donnée importée de l’acte";
            }
        }
    }
}
