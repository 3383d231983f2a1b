namespace SerialComm
{
    /// <summary>
    /// Send settings shared by fMain and fConfigSendControl. fMain loads them from Settings at
    /// start and saves them when fConfigSendControl closes.
    /// </summary>
    public static class ClassConfigSend
    {
        public static bool bSendContinuo;
        public static bool bSendContinuoOn;
        public static char cCaractercontrol;
        public static int iTimeSendContinuo;
        public static int iLineas;
    }
}
