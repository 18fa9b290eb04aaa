/*
 * Defines an intermediate Sous_Dossier subclass that many family-law folder kinds extend; its
 * constructor sets ObjectBoid "FDLF" over "FOLD", entity id "F".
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
public class Dossier_droit_de_la_famille : Sous_Dossier
{
    public new const string BOID = "FDLF";
    public Dossier_droit_de_la_famille()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "F";
    }
}
