namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Argument of any type, so that arguments of mixed types can be held together.
    /// </summary>
    internal interface IArgument
    {
    }

    /// <summary>
    /// Interface d'argument
    /// </summary>
    internal interface IArgument<T> : IArgument
    {
        /// <summary>
        /// Typed value of an argument; the non-generic base interface is what collections of mixed
        /// arguments use.
        /// </summary>
        T Valeur { get; }
    }
}
