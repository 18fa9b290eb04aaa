/*
 * Defines the intermediate Sous_Dossier subclass that the business-law folder kinds extend; its
 * constructor sets ObjectBoid "FDDA" after the base "FOLD", entity id "F".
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
public class Dossier_droit_des_affaires_base : Sous_Dossier
{
    public new const string BOID = "FDDA";
    public Dossier_droit_des_affaires_base()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "F";
    }
}
