namespace Ralbenex.Connecteur.WinNotaires.Plugin
{
    /// <summary>
    /// Kind of entry written to the Type attribute of each trace element (the plug-in's own copy of the
    /// trace log's kinds, as in the signing service's XML trace log).
    /// </summary>
    public enum TraceType
    {
        Information,
        Error,
        Exception,
        Warning
    }
}
