namespace System.IO
{
    /// <summary>
    ///     Type de partage réseau
    /// </summary>
    [Flags]
    public enum ShareType
    {
        /// <summary>
        /// The first four are plain values, not bits. Special sets only the sign bit.
        /// </summary>
        Disk = 0,
        Printer = 1,
        Device = 2,
        IPC = 3,
        Special = int.MinValue,
    }
}
