namespace ZalsaRen.WinNotaires.Planete.Services.Models.Spf
{
    /// <summary>One land-registry office in the SPF information answer (JSON, read by name whatever the case); dates as sent, in text.</summary>
    public class SpfResponse
    {
        public string Sages { get; set; }
        public string LibelleSages { get; set; }
        public string CodeActivite { get; set; }
        public bool IndicateurDecisionCH { get; set; }
        public string SagesAbsorbant { get; set; }
        public string DateInactivite { get; set; }
        public string DatePrevisionnelleFusion { get; set; }
        public string DateTraitementDonnees { get; set; }
        public string DateEnregistrement { get; set; }
        public string DateFichier { get; set; }
    }

    /// <summary>The body of a 201 answer of the SPF information service: the offices.</summary>
    public class DemandeSpfOkResponse
    {
        public SpfResponse[] Spf { get; set; }
    }
}
