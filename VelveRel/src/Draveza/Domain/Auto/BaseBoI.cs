/*
 * Maps a class to the tImmeuble table with prefix imm and hides the inherited BOENTID constant
 * with "I", adding no members of its own.
 */
namespace VelveRel.Draveza.Domain.Auto;
using VelveRel.Draveza;
using VelveRel.Draveza;
using System.Linq.Expressions;
using VelveRel.Draveza;
using VelveRel.Draveza.DataMapping.Sql;
using VelveRel.Draveza.DataMapping.Sql.Extension;
using VelveRel.Draveza.DravezaConfiguration;

[DravezaClass("tImmeuble", "imm", true)]
public class BaseBoI : BaseBo
{
    public new const string BOENTID = "I";
}
