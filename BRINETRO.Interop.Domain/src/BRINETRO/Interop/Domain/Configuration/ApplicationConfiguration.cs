namespace BRINETRO.Interop.Domain.Configuration
{
    /// <summary>The folders of the interop host: its settings, its temporary files and its statistics.</summary>
    public class ApplicationConfiguration
    {
        public string Config { get; set; }

        public string Temp { get; set; }

        public string Stats { get; set; }
    }

    /// <summary>The host, as a connector sees it: it saves the local configuration a connector changed.</summary>
    public interface IApplication
    {
        void SaveLocalConfig(bool restart);
    }
}
