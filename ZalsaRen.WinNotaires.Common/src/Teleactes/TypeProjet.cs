namespace ZalsaRen.WinNotaires.Common.Teleactes {
    /// <summary>
    /// Tous at 0 is the default value; the other members number each project kind from 1 to 6.
    /// </summary>
    public enum TypeProjet {
        Tous = 0,
        Teleactes = 1,
        Perval = 2,
        EtatCivil = 3,
        Cjn = 4,
        Aase = 5,
        Erin = 6
    }

    /// <summary>
    /// Most members use the year as their value, but AvantContrat2010 is 1 and Perval4_1 is 4, so
    /// ordering by value does not follow the years.
    /// </summary>
    public enum VersionProjet {
        [System.ComponentModel.Description("")]
        Indeterminee = 0,
        [System.ComponentModel.Description("2005")]
        Version2005 = 2005,
        [System.ComponentModel.Description("2007")]
        Version2007 = 2007,
        [System.ComponentModel.Description("2008")]
        Version2008 = 2008,
        [System.ComponentModel.Description("2009")]
        Version2009 = 2009,
        [System.ComponentModel.Description("Avant contrat 2010")]
        AvantContrat2010 = 1,
        [System.ComponentModel.Description("Perval Bien 4.1")]
        Perval4_1 = 4,
        /// <summary>
        /// Version of a deed whose data map names none of the known schemas.
        /// </summary>
        [System.ComponentModel.Description("CH 7.0")]
        CH70 = 70,
        /// <summary>
        /// Deed text versions with the property-price (Perval) part; the lot 2 of a year comes
        /// after its first lot, and 2009 after 2008.
        /// </summary>
        [System.ComponentModel.Description("Perval 2008")]
        Perval2008 = 20081,
        [System.ComponentModel.Description("Perval 2008 lot 2")]
        Perval2008Lot2 = 20082,
        [System.ComponentModel.Description("Perval 2009")]
        Perval2009 = 20091,
        [System.ComponentModel.Description("Perval 2009 lot 2")]
        Perval2009Lot2 = 20092,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        TaTr = 20093,

        /// <summary>
        /// The products 048's civil-status and criminal-record requests name when they ask the
        /// exchange platform for a conversation or send a message (the manufacturer id).
        /// </summary>
        [System.ComponentModel.Description("Civil")]
        Civil = 20094,
        [System.ComponentModel.Description("Native 1.0.0")]
        Native100 = 20095,
        [System.ComponentModel.Description("Teleactes")]
        Teleactes = 20096
    }

    /// <summary>
    /// VersionV4 is stored as 2009, the same number as VersionProjet.Version2009.
    /// </summary>
    public enum VersionVirement {
        Version2005 = 2005,
        Version2007 = 2007,
        Version2008 = 2008,
        VersionV4 = 2009
    }
}
