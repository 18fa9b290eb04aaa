/*
 * Derives from Dossier_droit_des_affaires_base without columns of its own; its constructor
 * replaces the parent's ObjectBoid "FDDA" with "FASE" and sets entity id "F".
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
public class Dossier_droit_des_affaires : Dossier_droit_des_affaires_base
{
    public new const string BOID = "FASE";
    public Dossier_droit_des_affaires()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "F";
    }
}
