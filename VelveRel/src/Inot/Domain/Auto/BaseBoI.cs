/*
 * Declares a BaseBo subclass tagged with tImmeuble and prefix imm, whose only member hides BOENTID
 * with the entity id "I".
 */
namespace VelveRel.Inot.Domain.Auto;
using VelveRel.Inot;
using VelveRel.Inot;
using System.Linq.Expressions;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.DataMapping.Sql.Extension;
using VelveRel.Inot.InotConfiguration;

[InotClass("tImmeuble", "imm", true)]
public class BaseBoI : BaseBo
{
    public new const string BOENTID = "I";
}
