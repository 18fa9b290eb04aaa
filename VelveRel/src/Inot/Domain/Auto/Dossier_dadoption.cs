/*
 * Derives from Dossier_droit_de_la_famille without new columns; construction runs the parent first
 * ("FDLF"), then this body sets ObjectBoid "FFAD" and entity id "F".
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
public class Dossier_dadoption : Dossier_droit_de_la_famille
{
    public new const string BOID = "FFAD";
    public Dossier_dadoption()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "F";
    }
}
