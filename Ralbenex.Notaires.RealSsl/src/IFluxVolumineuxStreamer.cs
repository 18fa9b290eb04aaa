/*
 * Declares callbacks for receiving a message, the bytes of its attachment parts and any exception.
 * The derived interface adds a context setter taking three strings and a Lock/Unlock pair, where
 * Lock reports its outcome as a bool.
 */
using System;
using Ralbenex.Notaires.RealSsl.Models;

namespace Ralbenex.Notaires.RealSsl
{
    public interface IFluxVolumineuxStreamer
    {
        void BeginStreamingMessage(GetMessageResponse streamerContext);
        void EndStreamingMessage();

        void BeginAttachmentPart(GetAttachmentRequest streamerContext, string contentType, long contentLength);
        void WriteAttachmentBytes(byte[] buffer, int v, int bytesRead);

        void OnException(Exception ex);
    }

    public interface IFluxVolumineuxStreamer2
        : IFluxVolumineuxStreamer
    {
        void SetContext(string crpcen, string manufacturerId, string context);

        bool Lock();
        void Unlock();
    }
}
