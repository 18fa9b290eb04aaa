/*
 * Reads acts and documents from _service by numeric id and maps them to interop types, as part of
 * the connector's ILraConnector implementation. Ids arrive as strings and are parsed to uint
 * before each lookup, and a missing document gives null.
 */
using System;
using System.Threading.Tasks;
using BRINETRO.Interop.Domain.LraInterfaces;
using BRINETRO.Interop.Domain.norm02;
using VelveRel.Inot;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using VelveRel.Inot.BusinessEntities;

namespace BRINETRO.Interop.InotConnector
{
    public partial class InotConnector : ILraConnector {
        /// <summary>
        /// Matching is case-sensitive and keeps the suffix: "X.ACT" becomes "X.ACT.docx", "X.CR"
        /// becomes "X.CR.doc", and any other name comes back unchanged.
        /// </summary>
        private string extension(string nomfichier) {
            if (nomfichier.EndsWith(".ACT")) nomfichier += ".docx";
            if (nomfichier.EndsWith(".CR")) nomfichier += ".doc";
            return nomfichier;
        }

        #region ILraConnector
        public async Task<DocumentActeType> LireDossierActe(string dossierid, string acteid)
        {
            // uint.Parse throws on non-numeric or negative ids. The method has no await, so it
            // runs synchronously.
            var bo = _service.GetEntity<VelveRel.Inot.Domain.Auto.Acte>(uint.Parse(acteid), true);
            return MapActeToInterop(dossierid, bo);
        }
        public async Task<DocumentSimpleType> LireDossierActeAnnexe(string dossierid, string acteid, string documentid)
        {
            // Looks up by document id alone. acteid is not used here, and nature is not used in
            // LireDossierDocument.
            var doc = _service.GetDocumentMetaData(uint.Parse(documentid));
            if (doc == null) return null;
            return MapEdocToDocumentInterop(doc, "dossier", dossierid);
        }
        public async Task<DocumentSimpleType> LireDossierDocument(string dossierid, string documentid, string nature = null)
        {
            var doc = _service.GetDocumentMetaData(uint.Parse(documentid));
            if (doc == null) return null;
            return MapEdocToDocumentInterop(doc,"dossier",dossierid);
        }
        #endregion

    }
}
