/*
 * Plain string holder for one person's details: Qualite, name, birth date split into separate day,
 * month and year strings, birthplace, spouse name and matrimonial regime.
 */
namespace Ralbenex.WinNotaires.Business.Formulaire
{
    public class ClientFormulaire2672
    {
        public string Qualite { get; set; }
        public string Nom { get; set; }
        public string DateNaissanceJJ { get; set; }
        public string DateNaissanceMM { get; set; }
        public string DateNaissanceYY { get; set; }
        public string LieuNaissance { get; set; }
        public string NomConjoint { get; set; }
        public string RegimeMatrimonial { get; set; }
    }
}
