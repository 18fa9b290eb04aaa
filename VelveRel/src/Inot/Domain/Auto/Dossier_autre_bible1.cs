/*
 * Adds no properties to Dossier_divers; its constructor runs last and overwrites ObjectBoid from
 * "FDDD" to "FDXX" while keeping entity id "F".
 */
namespace VelveRel.Inot.Domain.Auto;
using VelveRel.Inot;
using VelveRel.Inot;
using System.Linq.Expressions;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.DataMapping.Sql.Extension;
using VelveRel.Inot.InotConfiguration;

[InotClass("tFolder", "fol", true)]
public class Dossier_autre_bible1 : Dossier_divers
{
    public new const string BOID = "FDXX";
    public Dossier_autre_bible1()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "F";
    }
}
