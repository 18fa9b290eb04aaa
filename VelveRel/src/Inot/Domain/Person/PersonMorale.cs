/*
 * Extends PersonBase with six string properties and no behavior. Pays is declared here and again
 * in PersonPhy, not on PersonBase.
 */
namespace VelveRel.Inot.Domain.Person
{
    public class PersonMorale
        : PersonBase
    {
        public string Siren { get; set; }
        public string RegistreCommerce { get; set; }
        public string RegistreCommerceCodePostalVille { get; set; }
        public string Sigle { get; set; }
        public string Pays { get; set; }
        public string Capital { get; set; }
    }
}
