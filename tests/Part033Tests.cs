using System;
using System.Linq;
using System.Text;
using Ralbenex.Notaires.RealSsl;
using Ralbenex.Notaires.RealSsl.PlaneteService;
using Ralbenex.Notaires.RealSsl.WebServices;
using Tests.Support;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Against the Planète message service stand-in (stubs/PlaneteMessageService, built beforehand), started on
    /// 127.0.0.1:8096 for the class.
    /// </summary>
    public class Part033Tests : IClassFixture<Part033Tests.ServicePlanete>
    {
        public sealed class ServicePlanete : IDisposable
        {
            readonly StubServerProcess _serveur = new StubServerProcess("PlaneteMessageService", 8096);

            public void Dispose() { _serveur.Dispose(); }
        }

        /// <summary>
        /// The helper is fetched through the manager on every access.
        /// </summary>
        static PlaneteHelper Planete => RealSslManager.GetManager().WebServices.PlaneteHelper;

        static PartType Part(string id, string text)
        {
            // Content is the UTF-8 bytes of the text, which the test decodes back to compare.
            return new PartType { id = id, contentType = "text/xml", content = Encoding.UTF8.GetBytes(text) };
        }

        [Fact]
        public void MessageIsSentReceivedAndAcknowledged()
        {
            string flux = "FLUX_" + Guid.NewGuid().ToString("N");
            string conversation = Planete.GetNewConversationID("WINNOT");
            // Send returns the message id that the header check and CommitMessage use below.
            string id = Planete.Send(null, "012345", flux, Part("acte", "<acte/>"), null, Part("annexe", "<annexe/>"), conversation, "WINNOT");

            GetMessageType recu = Planete.Get(new GetReqType { fluxId = new[] { flux }, manufacturerId = "WINNOT" });
            Assert.Equal(id, recu.header.id);
            Assert.Equal(conversation, recu.header.conversationId);
            Assert.Equal(new[] { "acte", "annexe" }, recu.part.Select(p => p.id));
            Assert.Equal("<annexe/>", Encoding.UTF8.GetString(recu.part[1].content));

            Assert.True(Planete.CommitMessage(id, "WINNOT"));
            // Once committed, the message is gone: a read returns no header and a second commit
            // returns false.
            Assert.Null(Planete.Get(new GetReqType { fluxId = new[] { flux } }).header);
            Assert.False(Planete.CommitMessage(id, "WINNOT"));
        }
    }
}
