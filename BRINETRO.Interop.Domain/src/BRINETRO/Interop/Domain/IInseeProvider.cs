namespace BRINETRO.Interop.Domain
{
    /// <summary>The INSEE official geographic code (COG): communes and countries.</summary>
    public interface IInseeProvider
    {
        /// <summary>INSEE code of the commune of that name and postal code, or null.</summary>
        string CommuneCodeInsee(string nom, string codePostal);

        /// <summary>Official name of the commune of that name and postal code, or the name given when it is unknown.</summary>
        string CommuneNomOfficiel(string nom, string codePostal);

        string CodePostalFromCodeInsee(string codeInsee);

        IInseeCommune CommuneFromCode(string codeInsee);

        /// <summary>INSEE code of a country (99xxx) from its name, or null.</summary>
        string PaysCodeInseeFromName(string nom);

        string PaysFromCodeInsee(string codeInsee);
    }

    public interface IInseeCommune
    {
        string CodeInsee { get; }

        string CodePostal { get; }

        string NomComplet { get; }
    }
}
