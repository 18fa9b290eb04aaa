/*
 * Defines a Dossier_droit_immobilier subclass with no columns of its own, whose constructor turns
 * the inherited ObjectBoid "FDIM" into "FIMA", entity id "F".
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
public class Dossier_de_mainlevee : Dossier_droit_immobilier
{
    public new const string BOID = "FIMA";
    public Dossier_de_mainlevee()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "F";
    }
}
