namespace Ralbenex.GALRONEX.Services.APIRest.Micen
{
    /// <summary>
    /// The token of the REST sessions opened with the MICEN. While a session references it, the local data those
    /// sessions use must not be purged.
    /// </summary>
    public static class MicenRestToken
    {
        public static bool IsMicenRestTokenSessionReferenced { get; set; }
    }
}
