using System;
using System.Linq;
using System.Net;
using Ralbenex.Notaires.RealCGU;
using Tests.Support;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Against the CGU service stand-in (stubs/RealCguService, built beforehand), started on 127.0.0.1:8095 for the class.
    /// Needs a display (xvfb-run): the calls set the WinForms wait cursor.
    /// </summary>
    public class Part032Tests : IClassFixture<Part032Tests.ServiceCgu>
    {
        public sealed class ServiceCgu : IDisposable
        {
            /// <summary>
            /// Starting the process in the field initializer ties its life to the fixture, which
            /// xUnit builds before the first test and disposes after the last.
            /// </summary>
            readonly StubServerProcess _serveur = new StubServerProcess("RealCguService", 8095);

            public void Dispose() { _serveur.Dispose(); }
        }

        const string Utilisateur = "CN=Utilisateur Test (12345671456)";

        [Fact]
        public void CguIsReadThenSignedByTheUser()
        {
            var ws = new WebServices_RealCGU();
            Assert.Equal(new[] { "PLANETE", "MICEN" }, ws.getListProduitsActifs().Select(p => p.pdtCode));

            CGU cgu = ws.getCGU_ServiceProduit(CodeProduits.Planete, CodeService.Messagerie);
            Assert.Equal("2024.1", cgu.version);
            Assert.Contains("messagerie Planète", cgu.texte);

            // Signing returns null on success, so the OK status is the proof. The signed checks
            // below depend on this call coming first.
            Assert.Null(ws.post_SignerCGU("PLANETE", "MESSAGERIE"));
            Assert.Equal(HttpStatusCode.OK, ws.GetLastHttpStatusCode());
            Assert.True(ws.getIs_CguSigneParOffice(new Produit { pdtCode = "PLANETE" }, "MESSAGERIE"));
            Assert.True(ws.getIs_CguSigneParUtilisateur("PLANETE", "MESSAGERIE", Utilisateur));
            Assert.Equal("2024.1", ws.getSignatairesCgu("PLANETE", "MESSAGERIE", Utilisateur).version);
            // Without a user the call returns every signatory, which must include the one just
            // recorded.
            Assert.Contains(ws.getSignatairesCgu(CodeProduits.Planete, CodeService.Messagerie), s => s.cn == Utilisateur);
        }

        [Fact]
        public void CguInForceIsFoundWhenNoneIsAnnounced()
        {
            Assert.True(new WebServices_RealCGU().getIs_CGU_ServiceProduit("MICEN", "DEPOT"));
        }

        [Fact]
        public void AnotherUserHasNotSigned()
        {
            var ws = new WebServices_RealCGU();
            Assert.False(ws.getIs_CguSigneParUtilisateur("MICEN", "DEPOT", "CN=Inconnu"));
            Assert.Null(ws.getSignatairesCgu("MICEN", "DEPOT", "CN=Inconnu"));
            Assert.Equal(HttpStatusCode.NotFound, ws.GetLastHttpStatusCode());
        }

        [Fact]
        public void UnknownProductGivesNullAndTheStatusInTheMessage()
        {
            var ws = new WebServices_RealCGU();
            Assert.False(ws.getIs_ProduitActif("ANCIEN"));
            // The message ends with the HTTP status in brackets.
            Assert.Equal("Le produit n'est pas trouvé. ( HttpStatusCode = NotFound)", ws.GetLastMessageError());
            Assert.Null(ws.getCGU_ServiceProduit("INCONNU", "X"));
            Assert.StartsWith("Le produit n'est pas trouvé ou les CGU", ws.GetLastMessageError());
        }
    }
}
