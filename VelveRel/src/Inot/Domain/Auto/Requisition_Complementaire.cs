/*
 * A tDocument subtype. Its constructor sets ObjectBoid to "CMPR" and ObjectBoEntId to "D" after
 * the base constructor has run, overwriting any values set there.
 */
using System.CodeDom.Compiler;
using VelveRel.Inot.DataMapping.Sql;

namespace VelveRel.Inot.Domain.Auto {
    [InotClass("tDocument", "doc", true)]
    public class Requisition_Complementaire : Demande_de_rgts_Ta {

        public new const string BOID = "CMPR";

        public Requisition_Complementaire() {
                this.ObjectBoid = BOID;
                this.ObjectBoEntId = "D";
        }

    }
}
