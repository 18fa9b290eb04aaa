using System.Threading.Tasks;

namespace BRINETRO.Interop.Domain.LraInterfaces
{
    /// <summary>
    /// A connector to an office software (LRA): session handling, plus every search, read, write,
    /// file and link operation of the interfaces it aggregates.
    /// </summary>
    public interface ILraConnector : IRecherche, IObjet, IFichier, ILier, ICti
    {
        bool IsSessionOpen { get; }

        /// <summary>Address where the user signs in when the back end uses OAuth, else null.</summary>
        string OauthUrl { get; }

        bool CtiIndexActive { get; }

        Task<bool> OpenSession();

        /// <summary>The office (CRPCEN) the session is connected to.</summary>
        Task<string> SessionInfo();

        /// <summary>Detects the back end's settings on this machine and writes them to the configuration.</summary>
        bool ForceInitialize();

        void SaveOauth(string access_token, string refresh_token, int expires_in);
    }
}
