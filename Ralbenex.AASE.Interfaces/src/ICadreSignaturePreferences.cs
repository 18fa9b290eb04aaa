namespace Ralbenex.AASE.Interfaces
{
    /// <summary>
    /// Preferences liées à la sérialisation du cadre de signature electronique
    /// </summary>
    public interface ICadreSignaturePreferences
    {
        string PoliceName { get; set; }
        string PoliceSize { get; set; }
        /// <summary>
        /// The frame is laid out face to face when set; the bool alone does not say which party
        /// sits on which side.
        /// </summary>
        bool VisAvis { get; set; }

        /// <summary>
        /// Lieu de signature alternatif, ne figurera pas dans les actes, mais
        /// sera mis dans le cadre de signature, en complement du vrai lieu de signature.
        /// </summary>
        string LieuSignatureAlternatif { get; set; }        
    }
}
