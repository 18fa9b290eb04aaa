namespace ZalsaRen.WinNotaires.Planete.Services.Models
{
    /// <summary>The body of a 500 answer of the land-registry information services (JSON): its message.</summary>
    public class InternalServerErrorResponse
    {
        public string Message { get; set; }

        public override string ToString()
        {
            return Message ?? string.Empty;
        }
    }
}
