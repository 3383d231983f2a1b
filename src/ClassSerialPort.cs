using System.IO.Ports;

namespace SerialComm
{
    /// <summary>
    /// Hands fMain's SerialPort to fConfigSerialPort, with the dialog's position; iSaveSetup is
    /// set to 1 when the dialog saved.
    /// </summary>
    public static class ClassSerialPort
    {
        public static SerialPort SerialPortSetup;
        public static int iSetupPort;
        public static int iSaveSetup;
        public static int iposX;
        public static int iposY;
    }
}
