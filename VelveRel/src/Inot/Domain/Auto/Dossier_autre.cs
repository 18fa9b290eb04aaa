/*
 * Defines the folder kind whose constructor stamps ObjectBoid "FAXX" and entity id "F", replacing
 * the "FDDA" that Dossier_droit_des_affaires_base set first.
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
public class Dossier_autre : Dossier_droit_des_affaires_base
{
    public new const string BOID = "FAXX";
    public Dossier_autre()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "F";
    }
}
