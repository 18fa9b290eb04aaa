using Microsoft.Extensions.Logging;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.DataMapping.Sql;

namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// Description BDD : Fiche signature/ tDocument.doc.doc60                         
    /// Objet visant à Créer / signer une fiche signature sur une liste d\'actes afin que ceux-ci soient télétransmis à leur destinataire.
    /// </summary>
    [InotClass("tDocument", "doc", true)]
    public class Fiche_signature : Acte
    {
        /// <summary>
        /// Type code for signature sheets; it overrides the one set by Acte, and the class adds no
        /// columns of its own.
        /// </summary>
        public const string BOID = "FSIG";
        public Fiche_signature()
        {
            this.ObjectBoid = BOID;
            this.ObjectBoEntId = "D";
        }
    }
}
