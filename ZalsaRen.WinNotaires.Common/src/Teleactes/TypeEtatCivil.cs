namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    using System.ComponentModel;

    /// <summary>
    /// NaissanceC and Naissance share the label "Naissance", so a list built from descriptions
    /// shows that label twice.
    /// </summary>
    public enum TypeEtatCivil
    {
        [Description("Naissance")]
        NaissanceC,
        [Description("Naissance")]
        Naissance,
        [Description("Mariage")]
        Mariage,
        [Description("Deces")]
        Deces,
        /// <summary>Used by 048 (Inscriptions, Depots, Serialisation, Retour); no XML code of its own in the first commit.</summary>
        [Description("Centre independant etat civil")] CentreIndependantEtatCivil,
        [Description("Minute etak info")] MinuteEtakInfo
    }
    
}
