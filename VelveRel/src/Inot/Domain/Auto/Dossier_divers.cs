/*
 * Defines an intermediate folder kind under Sous_Dossier; its constructor replaces "FOLD" with
 * ObjectBoid "FDDD", which its own subclasses overwrite in turn.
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
public class Dossier_divers : Sous_Dossier
{
    public new const string BOID = "FDDD";
    public Dossier_divers()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "F";
    }
}
