/*
 * Carries a commune's postal code and Insee code, with Nom inherited from BaseDTO.
 */
namespace Ralbenex.WinNotaires.Business.Adc
{
    public class CommuneApiDTO : BaseDTO
    {
        public string CodePostal { get; set; }
        public string Insee { get; set; }
    }
}
