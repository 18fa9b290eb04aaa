/*
 * Adds personal fields to PersonBase with no logic of its own. The dates and the child count are
 * nullable, so unknown values stay null. Decede and InstanceDivorce are plain bools that default
 * to false.
 */
using System;

namespace VelveRel.Draveza.Domain.Person
{
    public class PersonPhy
        : PersonBase
    {
        public bool Decede { get; set; }
        public string Rcs { get; set; }
        public string Civilite { get; set; }
        public string RcsCodePostalVille { get; set; }
        public bool InstanceDivorce { get; set; }
        public string EtatMarital { get; set; }
        public string Pays { get; set; }
        public string NomEtatCivil { get; set; }
        public string Prenom { get; set; }
        /// <summary>
        /// Prenom and Prenoms are independent fields, and nothing here keeps them in step.
        /// </summary>
        public string Prenoms { get; set; }
        public DateTime? NaissanceDate { get; set; }
        public string IdentifiantMarchandBien { get; set; }
        public int? NombreEnfants { get; set; }
        public string NaissanceCodePostalVille { get; set; }
        public string Nationalite { get; set; }
        public string Profession { get; set; }
        public string CategorieSocioProfessionelle { get; set; }
        public DateTime? DecesDate { get; set; }
        public string DecesCodePostalVille { get; set; }
    }
}
