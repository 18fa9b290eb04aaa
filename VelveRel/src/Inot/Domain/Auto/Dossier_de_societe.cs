/*
 * Derives from Dossier_droit_des_affaires_base without new columns; its constructor runs after the
 * parent's "FDDA" assignment and leaves ObjectBoid "FASO", entity id "F".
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
public class Dossier_de_societe : Dossier_droit_des_affaires_base
{
    public new const string BOID = "FASO";
    public Dossier_de_societe()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "F";
    }
}
