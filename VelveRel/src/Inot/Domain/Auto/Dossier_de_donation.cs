/*
 * Defines a family-law folder kind whose constructor replaces the parent's ObjectBoid "FDLF" with
 * "FFDO" and sets entity id "F"; every column is inherited.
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
public class Dossier_de_donation : Dossier_droit_de_la_famille
{
    public new const string BOID = "FFDO";
    public Dossier_de_donation()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "F";
    }
}
