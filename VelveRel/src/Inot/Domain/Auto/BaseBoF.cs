/*
 * Declares the folder-level base of the Sous_Dossier hierarchy; it hides BaseBo's BOENTID with
 * "F", the entity id the folder constructors assign.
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
public class BaseBoF : BaseBo
{
    public new const string BOENTID = "F";
}
