/*
 * Defines the intermediate Sous_Dossier subclass that the property-law folder kinds extend; its
 * constructor sets ObjectBoid "FDIM" over "FOLD", and subclasses overwrite it again.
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
public class Dossier_droit_immobilier : Sous_Dossier
{
    public new const string BOID = "FDIM";
    public Dossier_droit_immobilier()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "F";
    }
}
