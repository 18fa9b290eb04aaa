/*
 * Document types used by GetDocumentsOfFolder and DownloadDocument: each IGenericDocument has a
 * TypeDocument and an IParent, parents can chain through RecursiveParent, and IDocumentStream
 * hands out the content as a Stream.
 */
using System.IO;

namespace Ralbenex.Connecteur.Plugin.Core
{
    #region IParent
    public interface IParent : IBaseObject
    {
        string Nom { get; }
        TypeParent TypeParent { get; }
        IParent RecursiveParent { get; }
    }
    #endregion

    #region IGenericDocument
    public interface IGenericDocument : IBaseObject
    {
        string Intitule { get; }
        TypeDocument TypeDocument { get; }
        IParent Parent { get; }
    }
    #endregion

    #region IDocumentStream
    public interface IDocumentStream : IBaseObject
    {
        Stream GetStream();
    }
    #endregion
}
