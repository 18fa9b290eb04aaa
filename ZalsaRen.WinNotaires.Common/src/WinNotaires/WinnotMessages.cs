namespace ZalsaRen.WinNotaires.Common.WinNotaires
{
    /// <summary>Messages of the input rules of the Télé@ctes forms.</summary>
    public static class WinnotMessages
    {
        /// <summary>A text holds characters the land-registry flux does not accept.</summary>
        public const string InvalidCaractereMessage = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ";
    }
}
