namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Une utilisation à décompter d'un crédit post-payé (CreditPostPaye.DecompterUtilisations).
    /// </summary>
    public class Utilisation
    {
        public string Commentaire { get; set; }
        public string Info1 { get; set; }
        public string Info2 { get; set; }
        public string Info3 { get; set; }
        public string Info4 { get; set; }
        public string Info5 { get; set; }
        public decimal Quantite { get; set; }
    }
}
