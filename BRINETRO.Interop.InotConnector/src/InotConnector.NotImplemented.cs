/*
 * Answers the connector's operations for creating legal persons and properties, loading and
 * replacing case-file documents, and linking or unlinking persons and properties by throwing
 * NotImplementedException.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.norm02;

namespace BRINETRO.Interop.InotConnector
{
    // The interface members that iNot does not offer through this connector, answered as the other
    // connectors of the family answer them.
    public partial class InotConnector
    {
        /// <summary>
        /// None of these methods is async, so the exception escapes the call itself rather than a
        /// returned Task; a caller that keeps the Task to await later gets the exception at the
        /// call.
        /// </summary>
        public Task<string> CreerPersonne(PersonneMoraleType dto)
        {
            throw new NotImplementedException();
        }

        public Task<string> CreerImmeuble(ImmeubleType dto)
        {
            throw new NotImplementedException();
        }

        public Task<string> ChargerDossierActe(string dossierid, DocumentActeType metadata, Stream file)
        {
            throw new NotImplementedException();
        }

        public Task<string> RemplacerDossierDocument(string dossierid, string documentid, FichierType metadata, Stream file)
        {
            throw new NotImplementedException();
        }

        public Task<string> LierPersonneAuDossier(string dossierid, string personneid, IntervenantType partieDto)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The two overloads differ only in the nullable enum of the last parameter: a party type
        /// here, a participant role below.
        /// </summary>
        public Task<string> DelierPersonneAuDossier(string dossierid, string personneid, EnumTypePartie? type = null)
        {
            throw new NotImplementedException();
        }

        public Task<string> DelierPersonneAuDossier(string dossierid, string personneid, EnumRoleIntervenant? role = null)
        {
            throw new NotImplementedException();
        }

        public Task<string> LierImmeubleAuDossier(string dossierid, string immeubleid)
        {
            throw new NotImplementedException();
        }

        public Task<string> DelierImmeubleAuDossier(string dossierid, string immeubleid)
        {
            throw new NotImplementedException();
        }
    }
}
