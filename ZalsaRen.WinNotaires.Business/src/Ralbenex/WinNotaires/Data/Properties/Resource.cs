/*
 * Supplies the fixed French texts shown when a Perval property entry fails a check, one read-only
 * static property per message. Each getter returns a string literal, so no resource file is read
 * and the text stays the same whatever the UI culture. Callers read a property where they need the
 * message; nothing here decides when a message applies.
 */
namespace Ralbenex.WinNotaires.Data.Properties
{
    /// <summary>
    /// The validation messages of the Perval property models.
    /// </summary>
    public static class Resource
    {
        /// <summary>
        /// Keys run in ordinal order through the whole class ('T' before 'V' here, Superieur100
        /// before Superieur20 further down), so a new key goes in its sorted place.
        /// </summary>
        public static string pervalTerrainValWarningBatiment { get { return "Un terrain non agricole ne devrait pas comporter de bâtiment."; } }
        /// <summary>
        /// Figures inside these texts, such as 4 here or 10 and 2000 m² below, are only wording:
        /// nothing links them to the bound a check applies, so the text must be changed along with
        /// any such bound.
        /// </summary>
        public static string pervalValError4charMini { get { return "La valeur doit comporter au moins 4 caractères."; } }
        public static string pervalValErrorAgriUsageEx { get { return "L'usage de l'exploitation agricole doit être renseigné."; } }
        public static string pervalValErrorApptNbChb { get { return "Le nombre de chambres de service est incohérent avec le nombre de pièces."; } }
        /// <summary>
        /// The limit of 6 is worded as a rule ("ne peut pas"), while the 10-cellar and 5-bathroom
        /// texts further on only report the count.
        /// </summary>
        public static string pervalValErrorApptPlusDe6Chb { get { return "Un appartement ne peut pas comporter plus de 6 chambres de service."; } }
        public static string pervalValErrorLocalAireParking { get { return "L'aire de stationnement du local est incohérente."; } }
        public static string pervalValErrorLocalMd10m { get { return "La surface du local ne peut pas être inférieure à 10 m²."; } }
        public static string pervalValErrorLocalNbParkings { get { return "Le nombre de places de stationnement du local est incohérent."; } }
        public static string pervalValErrorLocalPd2000m { get { return "La surface du local ne peut pas dépasser 2000 m²."; } }
        public static string pervalValErrorVitiLib { get { return "Le libellé de l'exploitation viticole doit être renseigné."; } }
        public static string pervalValErrorVitiTaVignes { get { return "La surface en vignes doit être renseignée."; } }
        /// <summary>
        /// Returns exactly the same sentence as pervalValWarningApptPlusSdb, so the text alone does
        /// not show which of the two keys produced it.
        /// </summary>
        public static string pervalValMaisonWarningSupNbPieces { get { return "Le nombre de salles de bains est supérieur au nombre de pièces."; } }
        public static string pervalValWarningAgriTypeBat { get { return "Le type de bâtiment agricole n'est pas renseigné."; } }
        public static string pervalValWarningAgriTypeBatBat { get { return "Le type de bâtiment est renseigné sans bâtiment."; } }
        public static string pervalValWarningAgriTypeBatBois { get { return "Le type de bâtiment est incohérent avec le type de bois."; } }
        public static string pervalValWarningAgriTypeBois { get { return "Le type de bois n'est pas renseigné."; } }
        public static string pervalValWarningAgriTypeDomaine { get { return "Le type de domaine n'est pas renseigné."; } }
        public static string pervalValWarningAgriTypeTerres { get { return "Le type de terres n'est pas renseigné."; } }
        public static string pervalValWarningApptFraisCopro { get { return "Les frais de copropriété semblent anormaux."; } }
        /// <summary>
        /// Same subject as pervalValWarningApptFraisCopro, but this text names the expected value,
        /// zero, for a property not yet completed.
        /// </summary>
        public static string pervalValWarningApptFraisCoproEfa { get { return "Les frais de copropriété d'un bien en l'état futur d'achèvement devraient être nuls."; } }
        public static string pervalValWarningApptPlus10Caves { get { return "L'appartement comporte plus de 10 caves."; } }
        public static string pervalValWarningApptPlus5Sdb { get { return "L'appartement comporte plus de 5 salles de bains."; } }
        public static string pervalValWarningApptPlusSdb { get { return "Le nombre de salles de bains est supérieur au nombre de pièces."; } }
        public static string pervalValWarningApptStudioNbPieces { get { return "Un studio ne comporte qu'une pièce principale."; } }
        public static string pervalValWarningAutreAppt { get { return "Précisez le type d'appartement."; } }
        public static string pervalValWarningAutreGarageAutreCas { get { return "Précisez le type de garage."; } }
        public static string pervalValWarningAutreMaison { get { return "Précisez le type de maison."; } }
        public static string pervalValWarningAutresNombresIncorrect { get { return "Un des nombres saisis est incorrect."; } }
        /// <summary>
        /// The three year texts differ only in their threshold (1700, 1800, 1900), so the caller
        /// picks the key whose year matches the bound crossed.
        /// </summary>
        public static string pervalValWarningAvant1700 { get { return "L'année est antérieure à 1700."; } }
        public static string pervalValWarningAvant1800 { get { return "L'année est antérieure à 1800."; } }
        public static string pervalValWarningAvant1900 { get { return "L'année est antérieure à 1900."; } }
        public static string pervalValWarningEntreZeroEt4 { get { return "La valeur doit être comprise entre 0 et 4."; } }
        public static string pervalValWarningEqualsZero { get { return "La valeur est égale à zéro."; } }
        /// <summary>
        /// The Local2 pair states 5 and 2000 m², while the pervalValErrorLocal texts above state 10
        /// and 2000 m²; the two sets are separate strings and share no figure.
        /// </summary>
        public static string pervalValWarningLocal2Md5m { get { return "La surface est inférieure à 5 m²."; } }
        public static string pervalValWarningLocal2Pd2000m { get { return "La surface est supérieure à 2000 m²."; } }
        /// <summary>
        /// The floor limits here are -5 and 10; pervalValWarningMoinsDeM5 and
        /// pervalValWarningSuperieur10 state the same figures without naming the floor.
        /// </summary>
        public static string pervalValWarningLocalEtageMdm5 { get { return "L'étage est inférieur à -5."; } }
        public static string pervalValWarningLocalEtagePd10 { get { return "L'étage est supérieur à 10."; } }
        public static string pervalValWarningMoinsDeM5 { get { return "La valeur est inférieure à -5."; } }
        public static string pervalValWarningNbParkingPd100 { get { return "Le nombre de places de stationnement est supérieur à 100."; } }
        public static string pervalValWarningNonRenseigne { get { return "La valeur n'est pas renseignée."; } }
        public static string pervalValWarningSuperieur10 { get { return "La valeur est supérieure à 10."; } }
        public static string pervalValWarningSuperieur100 { get { return "La valeur est supérieure à 100."; } }
        public static string pervalValWarningSuperieur20 { get { return "La valeur est supérieure à 20."; } }
        public static string pervalValWarningSuperieur5 { get { return "La valeur est supérieure à 5."; } }
        public static string pervalValWarningSuperieur50 { get { return "La valeur est supérieure à 50."; } }
        public static string pervalValWarningSurfTerrainNulle { get { return "La surface du terrain est nulle."; } }
        /// <summary>
        /// Both viticole texts cover an empty selection (at least one item must be chosen); unlike
        /// the perval keys, their names carry no Error or Warning marker.
        /// </summary>
        public static string viticoleValidationAppelationErrorMsg { get { return "Au moins une appellation doit être choisie."; } }
        public static string viticoleValidationCepageErrorMsg { get { return "Au moins un cépage doit être choisi."; } }
    }
}
