/*
 * Derives from Dossier_droit_des_affaires_base and keeps its columns; the constructor overwrites
 * the parent's ObjectBoid "FDDA" with "FAFO" and sets entity id "F".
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
public class Dossier_de_fonds : Dossier_droit_des_affaires_base
{
    public new const string BOID = "FAFO";
    public Dossier_de_fonds()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "F";
    }
}
