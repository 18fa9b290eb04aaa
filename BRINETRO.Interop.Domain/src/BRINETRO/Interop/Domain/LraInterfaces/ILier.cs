/*
 * Each link has an unlink overload beside it; a person goes in as a PartieType or an
 * IntervenantType, and every call resolves to a string.
 */
using System.Threading.Tasks;
using BRINETRO.Interop.Domain.norm02;

namespace BRINETRO.Interop.Domain.LraInterfaces
{
    /// <summary>Links and unlinks persons and properties to and from a case file.</summary>
    public interface ILier
    {
        Task<string> LierPersonneAuDossier(string dossierid, string personneid, PartieType partieDto);

        Task<string> LierPersonneAuDossier(string dossierid, string personneid, IntervenantType partieDto);

        /// <summary>
        /// Two arguments or a bare null match both overloads; name the argument (type: or role:) or
        /// pass a typed value to choose one.
        /// </summary>
        Task<string> DelierPersonneAuDossier(string dossierid, string personneid, EnumTypePartie? type = null);

        Task<string> DelierPersonneAuDossier(string dossierid, string personneid, EnumRoleIntervenant? role = null);

        Task<string> LierImmeubleAuDossier(string dossierid, string immeubleid);

        Task<string> DelierImmeubleAuDossier(string dossierid, string immeubleid);
    }
}
