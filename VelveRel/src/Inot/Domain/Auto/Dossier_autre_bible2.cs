/*
 * Defines a Dossier_droit_immobilier subclass whose constructor turns the inherited ObjectBoid
 * "FDIM" into "FIXX" and sets entity id "F", adding no columns.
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
public class Dossier_autre_bible2 : Dossier_droit_immobilier
{
    public new const string BOID = "FIXX";
    public Dossier_autre_bible2()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "F";
    }
}
