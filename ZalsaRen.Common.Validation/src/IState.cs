namespace ZalsaRen.Common.Validation
{
    /// <summary>
    /// Validation state of an object shown in a list (ValidationHelper sets it from the results).
    /// </summary>
    public enum ErrorState
    {
        Valide,
        Warning,
        Invalide,
        Error
    }

    /// <summary>
    /// An object that carries its validation state.
    /// </summary>
    public interface IState
    {
        ErrorState State { get; set; }
    }
}
