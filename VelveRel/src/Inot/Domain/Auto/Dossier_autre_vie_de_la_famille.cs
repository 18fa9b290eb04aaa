/*
 * Defines a Dossier_droit_de_la_famille subclass with no columns of its own, whose constructor
 * replaces the parent's ObjectBoid "FDLF" with "FFXX" and sets entity id "F".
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
public class Dossier_autre_vie_de_la_famille : Dossier_droit_de_la_famille
{
    public new const string BOID = "FFXX";
    public Dossier_autre_vie_de_la_famille()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "F";
    }
}
