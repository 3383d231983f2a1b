namespace SerialComm
{
    /// <summary>
    /// The last reading, as fMain received it and as hex, for the fValores window.
    /// </summary>
    public static class ClassAsciiHex
    {
        public static string ssHex = "";
        public static string ssAscii = "";
    }
}
