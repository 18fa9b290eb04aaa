/*
 * Adds common person fields to DravezaBo over the Personne properties. No constructor is declared,
 * so the BO and entity codes stay null.
 */
using VelveRel.Draveza.Configuration;

namespace VelveRel.Draveza.Domain.Person
{
    public class PersonBase
        : DravezaBo<BOProperties.BO.Personne>
    {
        public string SqlIdentity { get; set; }
        public string Numero { get; set; }
        public string Nature { get; set; }
        public string Nom { get; set; }
        public string Email { get; set; }
        public string Adresse { get; set; }
    }
}
