/*
 * Calls the Planète message SOAP service through MessagePortTypeClient at a single configured
 * address. Each public method builds a fresh client with CreerClient, makes exactly one call, and
 * aborts the client in a finally block, so no channel is shared between calls and the address is
 * the only state kept. Send bundles up to three non-null parts and a header into one
 * SendMessageType. CommitMessage reduces the service's reply to a boolean, while Get returns the
 * reply as received.
 */
using System;
using System.ServiceModel;
using Ralbenex.Notaires.RealSsl.PlaneteService;

namespace Ralbenex.Notaires.RealSsl.WebServices
{
    /// <summary>
    /// Calls of the Planète message service (MessagePortType) at the address of the settings.
    /// </summary>
    public class PlaneteHelper
    {
        private readonly string _urlMessageService;

        public PlaneteHelper(string urlMessageService)
        {
            _urlMessageService = urlMessageService;
        }

        private MessagePortTypeClient CreerClient()
        {
            // Raising MaxReceivedMessageSize to int.MaxValue lifts the binding's default
            // 65536-byte limit, so large replies are not rejected.
            BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            // An https address needs transport security, because with the default mode the binding
            // refuses the https scheme; any other address uses plain HTTP with no security.
            if (_urlMessageService.StartsWith("https:", StringComparison.OrdinalIgnoreCase))
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
            return new MessagePortTypeClient(binding, new EndpointAddress(_urlMessageService));
        }

        public string GetNewConversationID(string manufacturerId)
        {
            MessagePortTypeClient client = CreerClient();
            try
            {
                return client.getNewConversationId(new GetNewConversationIdReqType { manufacturerId = manufacturerId }).conversationId;
            }
            finally
            {
                // Abort tears the channel down without the graceful Close exchange and runs even
                // when the call throws; the exception itself still reaches the caller.
                client.Abort();
            }
        }

        /// <summary>
        /// Sends a message of one to three parts (null parts are left out); returns the id given by Planète.
        /// </summary>
        public string Send(string messageID, string to, string fluxID, PartType messagePart1, PartType messagePart2, PartType messagePart3, string conversationID, string manufacturerId)
        {
            System.Collections.Generic.List<PartType> parts = new System.Collections.Generic.List<PartType>();
            // Parts keep their order with the nulls removed, so (p1, null, p3) sends [p1, p3], and
            // three nulls send an empty array.
            foreach (PartType part in new[] { messagePart1, messagePart2, messagePart3 })
                if (part != null) parts.Add(part);
            SendMessageType message = new SendMessageType
            {
                header = new HeaderType { id = messageID, to = to, fluxId = fluxID, conversationId = conversationID },
                part = parts.ToArray(),
                manufacturerId = manufacturerId
            };
            MessagePortTypeClient client = CreerClient();
            try
            {
                return client.send(message);
            }
            finally
            {
                client.Abort();
            }
        }

        /// <summary>
        /// The request is passed through unchanged, and the reply is returned as received.
        /// </summary>
        public GetMessageType Get(GetReqType request)
        {
            MessagePortTypeClient client = CreerClient();
            try
            {
                return client.get(request);
            }
            finally
            {
                client.Abort();
            }
        }

        /// <summary>
        /// Acknowledges a received message; true when Planète accepted it.
        /// </summary>
        public bool CommitMessage(string messageId, string manufacturerId)
        {
            MessagePortTypeClient client = CreerClient();
            try
            {
                CommitRespType response = client.commit(new CommitReqType { id = messageId, manufacturerId = manufacturerId });
                // A null reply counts as a refusal, the same as ok being false.
                return response != null && response.ok;
            }
            finally
            {
                client.Abort();
            }
        }
    }
}
