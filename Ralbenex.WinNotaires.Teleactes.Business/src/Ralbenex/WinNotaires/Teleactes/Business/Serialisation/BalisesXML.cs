// Element names and namespace of the capital-gains (PVI) parts of the 2009 flux, as Serialisation2009.PlusValueTotaleTfctcTctnrc.cs writes them:
// same namespace and hyphenated "...-ligne-NN" naming as the other PVI elements of Serialisation2009.ImpotPviEtAssocies.cs.
namespace Ralbenex.WinNotaires.Teleactes.Common.Serialisation
{
    /// <summary>
    /// Only string constants. Being const, their values are compiled into each caller, so another
    /// assembly sees a changed value only after it is rebuilt.
    /// </summary>
    public static class BalisesXML
    {
        /// <summary>
        /// Each element name below matches only together with this namespace URI. The same local
        /// name in another namespace is a different element.
        /// </summary>
        public const string NS_URL_MGDIS_2009 = "http://teleactes.real.not/v2009";
        /// <summary>
        /// Values are lower case with hyphens, ending in "-ligne-" and the suffix exactly as the
        /// constant spells it: LIGNE47 gives "abattement-exceptionnel-ligne-47".
        /// </summary>
        public const string ABATTEMENT_EXCEPTIONNEL_LIGNE47 = "abattement-exceptionnel-ligne-47";
        public const string BASE_IMPOSABLE_AVEC_PRIX_ACQUISITION_ACTUALISE_LIGNE031 = "base-imposable-avec-prix-acquisition-actualise-ligne-031";
        public const string BASE_IMPOSABLE_NETTE_LIGNE040 = "base-imposable-nette-ligne-040";
        public const string BASE_TAXABLE_BRUTE_LIGNE030 = "base-taxable-brute-ligne-030";
        public const string BASE_TAXABLE_TCTNRC = "base-taxable-tctnrc";
        public const string BASE_TAXABLE_TFCTC = "base-taxable-tfctc";
        /// <summary>
        /// Group names such as "brute", "nette-imposable", "plus-value-totale" and
        /// "partie-duplicable" carry no "-ligne-" suffix.
        /// </summary>
        public const string BRUTE = "brute";
        public const string CHARGES_INDEMNITES_ACQUEREUR_LIGNE011 = "charges-indemnites-acquereur-ligne-011";
        /// <summary>
        /// LIGNE011 and LIGNE0110 are separate elements. The digits keep their leading zeros and
        /// length, so "011" and "0110" never stand for each other.
        /// </summary>
        public const string CHARGES_INDEMNITES_ACQUEREUR_LIGNE0110 = "charges-indemnites-acquereur-ligne-0110";
        public const string CHARGES_INDEMNITES_LIGNE11 = "charges-indemnites-ligne-11";
        public const string CHARGES_INDEMNITES_LIGNE21 = "charges-indemnites-ligne-21";
        public const string DEPENSE_CONSTRUCTION_LIGNE23 = "depense-construction-ligne-23";
        public const string ELEMENTS_TCTNRC = "elements-tctnrc";
        public const string ELEMENTS_TFCTC = "elements-tfctc";
        public const string FRAIS_TAXES_LIGNE12 = "frais-taxes-ligne-12";
        /// <summary>
        /// "frais-taxes-vendeur" here and "frais-taxe-vendeur" on the next line differ in the
        /// plural and in the line suffix. The constant used must match the exact element wanted.
        /// </summary>
        public const string FRAIS_TAXES_VENDEUR_LIGNE0120 = "frais-taxes-vendeur-ligne-0120";
        public const string FRAIS_TAXE_VENDEUR_LIGNE012 = "frais-taxe-vendeur-ligne-012";
        /// <summary>
        /// Two elements share "ligne-22" and differ only by "gratuit" and "onereux", as does the
        /// acquisition price below. A line number does not identify an element alone.
        /// </summary>
        public const string FRAIS_TITRE_GRATUIT_LIGNE22 = "frais-titre-gratuit-ligne-22";
        public const string FRAIS_TITRE_ONEREUX_LIGNE22 = "frais-titre-onereux-ligne-22";
        public const string FRAIS_VOIRIE_LIGNE24 = "frais-voirie-ligne-24";
        public const string LIQUIDATION_TFCTC = "liquidation-tfctc";
        public const string MONTANT_PLUS_VALUE_EXONERATION_NR_LIGNE49 = "montant-plus-value-exoneration-nr-ligne-49";
        public const string MONTANT_REDUCTION_LIGNE0304 = "montant-reduction-ligne-0304";
        public const string MONTANT_REDUCTION_LIGNE43 = "montant-reduction-ligne-43";
        public const string MONTANT_TAXE_TFCTC_LIGNE04 = "montant-taxe-tfctc-ligne-04";
        public const string MT_PLUS_VALUE_EXO_REMPLOI_LIGNE45 = "mt-plus-value-exo-remploi-ligne-45";
        public const string NETTE_IMAPOSABLE = "nette-imposable";
        public const string NOMBRE_ANNEES_RENDU_CONSTRUCTIBLE_LIGNE0302 = "nombre-annees-rendu-constructible-ligne-0302";
        public const string NOMBRE_ANNEE_DETENTION_LIGNE41 = "nombre-annee-detention-ligne-41";
        public const string PARTIE_DUPLICABLE = "partie-duplicable";
        /// <summary>
        /// The two "-ligne-48" values differ only by the word "nette", so each one needs its own
        /// constant.
        /// </summary>
        public const string PLUS_VALUE_IMPOSABLE_APRES_ABATTEMENT_LIGNE48 = "plus-value-imposable-apres-abattement-ligne-48";
        public const string PLUS_VALUE_IMPOSABLE_LIGNE44 = "plus-value-imposable-ligne-44";
        public const string PLUS_VALUE_NETTE_IMPOSABLE_APRES_ABATTEMENT_LIGNE48 = "plus-value-nette-imposable-apres-abattement-ligne-48";
        public const string PLUS_VALUE_NETTE_IMPOSABLE_GLOBALE_LIGNE50 = "plus-value-nette-imposable-globale-ligne-50";
        public const string PLUS_VALUE_NETTE_IMPOSABLE_LIGNE46 = "plus-value-nette-imposable-ligne-46";
        public const string PLUS_VALUE_NETTE_IMPOSABLE_LIGNE49BIS = "plus-value-nette-imposable-ligne-49bis";
        public const string PLUS_VALUE_NETTE_IMPOSABLE_LIGNE50 = "plus-value-nette-imposable-ligne-50";
        public const string PLUS_VALUE_TOTALE = "plus-value-totale";
        public const string PRIX_ACQUISITION_ACTUALISE_LIGNE0220 = "prix-acquisition-actualise-ligne-0220";
        public const string PRIX_ACQUISITION_ACTUALISE_LIGNE22 = "prix-acquisition-actualise-ligne-22";
        public const string PRIX_ACQUISITION_CORRIGE_LIGNE25 = "prix-acquisition-corrige-ligne-25";
        public const string PRIX_ACQUISITION_TERRAIN_LIGNE02 = "prix-acquisition-terrain-ligne-02";
        public const string PRIX_ACQUISITION_TERRAIN_OU_DROIT_RELATIF_TERRAIN_LIGNE020 = "prix-acquisition-terrain-ou-droit-relatif-terrain-ligne-020";
        public const string PRIX_CESSION_CORRIGE_LIGNE013 = "prix-cession-corrige-ligne-013";
        public const string PRIX_CESSION_CORRIGE_LIGNE0130 = "prix-cession-corrige-ligne-0130";
        public const string PRIX_CESSION_CORRIGE_LIGNE13 = "prix-cession-corrige-ligne-13";
        public const string PRIX_CESSION_LIGNE10 = "prix-cession-ligne-10";
        public const string PRIX_CESSION_TERRAIN_LIGNE01 = "prix-cession-terrain-ligne-01";
        public const string PRIX_CESSION_TERRAIN_OU_DROIT_RELATIF_TERRAIN_LIGNE010 = "prix-cession-terrain-ou-droit-relatif-terrain-ligne-010";
        public const string SOMME_LIGNES_40_PLUS_VALUES_IMPOSABLES = "somme-lignes-40-plus-values-imposables";
        public const string SOMME_LIGNES_44_FRACTIONS_LIGNE44BIS = "somme-lignes-44-fractions-ligne-44bis";
        public const string TAUX_REDUCTION_LIGNE0303 = "taux-reduction-ligne-0303";
        public const string TAUX_REDUCTION_LIGNE42 = "taux-reduction-ligne-42";
        public const string VALEUR_VENALE_LIGNE20 = "valeur-venale-ligne-20";
    }
}
