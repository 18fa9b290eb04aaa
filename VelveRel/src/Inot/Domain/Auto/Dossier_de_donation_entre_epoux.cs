/*
 * Adds no columns to Dossier_droit_de_la_famille; the parent constructor first sets "FDLF", then
 * this one sets ObjectBoid "FFDE" and entity id "F".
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
public class Dossier_de_donation_entre_epoux : Dossier_droit_de_la_famille
{
    public new const string BOID = "FFDE";
    public Dossier_de_donation_entre_epoux()
    {
        ObjectBoid = BOID;
        ObjectBoEntId = "F";
    }
}
