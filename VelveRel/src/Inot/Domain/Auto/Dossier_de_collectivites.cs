/*
 * Adds no columns to Dossier_droit_immobilier; its constructor, running after the parent's "FDIM"
 * assignment, leaves ObjectBoid as "FICO" and entity id "F".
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
public class Dossier_de_collectivites : Dossier_droit_immobilier
{
    public new const string BOID = "FICO";
    public Dossier_de_collectivites()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "F";
    }
}
