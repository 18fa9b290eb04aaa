namespace ZalsaRen.Common.Text
{
    /// <summary>
    ///     Transformation des champs Rtf
    /// </summary>
    public enum RtfXFieldsTransformation
    {
        /// <summary>
        /// Zero is ConvertToRichEditBoxExFields, so a default value converts rather than leaving
        /// fields untouched.
        /// </summary>
        ConvertToRichEditBoxExFields = 0,
        ConvertToRtfFields = 1,
        ConvertToText = 2,
        NoTransformation = 3,
    }
}
