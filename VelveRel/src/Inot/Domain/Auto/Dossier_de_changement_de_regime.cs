/*
 * Defines a family-law folder kind: the parent constructor first sets ObjectBoid "FDLF", then this
 * one replaces it with "FFCR" and sets entity id "F", adding no columns.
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
public class Dossier_de_changement_de_regime : Dossier_droit_de_la_famille
{
    public new const string BOID = "FFCR";
    public Dossier_de_changement_de_regime()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "F";
    }
}
