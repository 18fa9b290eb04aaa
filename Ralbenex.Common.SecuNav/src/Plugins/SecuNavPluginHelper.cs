using System;

namespace Ralbenex.Common.SecuNav.Plugins
{
    /// <summary>
    /// Donne le plug-in de stockage de SecuNav : celui que le programme hôte déclare (SecuNavPlugin = ...),
    /// sinon celui dont le paramètre d'application "Secunav:Plugin" donne le type ("Espace.Classe, Assembly").
    /// Sans plug-in (null), SecuNav travaille sur la base secunav.
    /// </summary>
    public static class SecuNavPluginHelper
    {
        private static ISecuNavPlugin _secuNavPlugin;
        private static bool _chargementTente;

        public static ISecuNavPlugin SecuNavPlugin
        {
            get
            {
                if (_secuNavPlugin == null && !_chargementTente)
                {
                    _chargementTente = true;
                    string typePlugin = RalbenexConfManager.GetAppSetting("Secunav:Plugin");
                    if (!String.IsNullOrEmpty(typePlugin))
                        _secuNavPlugin = (ISecuNavPlugin)Activator.CreateInstance(Type.GetType(typePlugin, true));
                }
                return _secuNavPlugin;
            }
            set
            {
                _secuNavPlugin = value;
                _chargementTente = true;
            }
        }
    }
}
