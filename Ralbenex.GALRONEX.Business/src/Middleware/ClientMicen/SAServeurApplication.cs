namespace Ralbenex.GALRONEX.Middleware.ClientMicen.Business
{
    /// <summary>
    /// The local SAServeur application. Its program is not part of this code: Start only records that the OSF asked
    /// for it, and RestServeur.CheckUrlAlive tells whether it answers.
    /// </summary>
    public static class SAServeurApplication
    {
        public static bool Started { get; private set; }

        public static void Start() => Started = true;
    }
}
