/*
 * Runs the main window of a serial-port reading display. The form opens a port, reads bytes on a
 * background thread, and shows each burst of text in a large label once 50 ms pass with no new
 * byte. vDataReceived_Serial collects a burst in sDataSerial and restarts timer2 for each byte.
 * When timer2 ticks, vTimeOutRxDataSerial shows and logs the burst, then sets bEndRxData. In
 * continuous mode a second thread, vSendCaracterControl, waits for bEndRxData and then sends the
 * control character after a delay. Worker threads change controls through BeginInvoke helpers, and
 * when the port vanishes timer3 searches for the device once a second.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using SerialComm.Properties;
using System.Collections.Generic;
using System.Management;
using System.Text;
using System.IO;
using System.Reflection;
using System.Drawing;

namespace SerialComm
{
    public partial class fMain : Form
    {
        /// <summary>
        /// Parameterless delegate that vStartTimer3 and vstartTimerR use to wrap their anonymous
        /// methods for BeginInvoke.
        /// </summary>
        public delegate void MyDelegate();

        /// <summary>
        /// The port object the whole form reads, writes and toggles. The constructor hands it to
        /// ClassSerialPort, and mymfSerialPort_close may replace it with the object held there.
        /// </summary>
        public SerialPort puertoSerie = new SerialPort();
        /// <summary>
        /// Interface language picked by every switch in this form. Case 1 uses the ESP resource
        /// folder and Spanish texts, case 2 uses ING and English, case 3 uses POR and Portuguese.
        /// Any other value matches none of the cases.
        /// </summary>
        public int intIdioma = 1;
        /// <summary>
        /// Selects the folder that the constructor loads the background and icon from (cases 1 and
        /// 2). Any other value leaves both paths empty, File.Exists returns false, and the
        /// designer's image and icon stay.
        /// </summary>
        public int intEmpresa = 1;
        /// <summary>
        /// Shared static timers. timer2 (50 ms) marks the end of a burst of received bytes, and
        /// timer3 (1000 ms) searches for the device after the link is lost. Both are WinForms
        /// timers, so their ticks run on the UI thread.
        /// </summary>
        public static System.Windows.Forms.Timer timer2;
        public static System.Windows.Forms.Timer timer3;
        /// <summary>
        /// True while continuous sending runs; btnSend_Click reads it to choose between starting
        /// and stopping.
        /// </summary>
        public bool bSendDataCotinuoStart = false;
        /// <summary>
        /// Set while the fValores window is shown; vTimeOutRxDataSerial then pushes each reading to
        /// it.
        /// </summary>
        public bool bViewAsciiHex;
        /// <summary>
        /// Handshake between the threads. The reader clears it on every byte, the timer2 tick sets
        /// it when a burst ends, and vSendCaracterControl sends only while it is true. If no reply
        /// comes it stays true, so the sender repeats after each wait.
        /// </summary>
        public bool bEndRxData = false;
        /// <summary>
        /// Marks an intended close. Worker error paths then skip the disconnect UI reset, and the
        /// reader's timeout and invalid-operation paths keep looping instead of returning.
        /// </summary>
        public bool bCloseProgramm = false;
        /// <summary>
        /// Loop flag of the reader thread, set true each time that thread starts.
        /// </summary>
        public bool Work;
        /// <summary>
        /// wWserial runs vSendCaracterControl and wRserial runs vDataReceived_Serial. Both are
        /// stopped with Abort, not by a flag.
        /// </summary>
        public Thread wWserial;
        public Thread wRserial;
        public Thread wWork;
        /// <summary>
        /// Full paths of the current button images, rebuilt from the language folder each time a
        /// button changes state.
        /// </summary>
        public string _btnCOnfigurationSerial = "";
        public string _btnCOnfiguration = "";
        public string _btnConect = "";
        public string _btnEnviar = "";
        /// <summary>
        /// Body of the framed record being logged: cleared on byte 2 and written out on byte 3.
        /// </summary>
        private string sDataLogger = "";
        /// <summary>
        /// Becomes true at the first byte 2 of a connection and stays true. From then on the reader
        /// thread does the logging and vTimeOutRxDataSerial skips it.
        /// </summary>
        private bool bInit = false;

        /// <summary>
        /// Used only to create the log file, and closed at once.
        /// </summary>
        private FileStream FileLogger;
        /// <summary>
        /// Text of the current burst. The reader thread appends to it, and the timer2 tick consumes
        /// and clears it.
        /// </summary>
        private string sDataSerial = "";
        private string sDataSerialBefore = "";
        /// <summary>
        /// Log file path; empty means logging is off. It is cleared whenever the logger checkbox
        /// changes.
        /// </summary>
        private string sPathSaveFile = "";

        public int iLineasBefore = 0;
        /// <summary>
        /// Wait before each continuous send: 60000 divided by the sends per minute.
        /// </summary>
        public int iTimeMilisegundos = 0;

        ToolTip ToolTip1 = new ToolTip();
        /// <summary>
        /// The one ASCII/hex window, shown on demand and made again if it has been disposed.
        /// </summary>
        fValores mfValores = new fValores();

        /// <summary>
        /// Order matters here: InitializeComponent runs first because every later step writes to
        /// its controls. Then brand images, language-specific button images, and the saved port and
        /// send settings are applied.
        /// </summary>
        public fMain()
        {
            InitializeComponent();

            // Directory of the running executable. Every image path in this form is built from it
            // with forward slashes.
            string strExeFilePath = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            string imgbackfile1 = "", imgbackfile2 = "";
            switch (intEmpresa)
            {
                case 1:
                    imgbackfile1 = string.Format("{0}/Resources/Zenrenor/fondo1bitmap1.bmp", strExeFilePath);
                    imgbackfile2 = string.Format("{0}/Resources/Zenrenor/Imagen2.ico", strExeFilePath);
                    break;
                case 2:
                    imgbackfile1 = string.Format("{0}/Resources/Taltalia/background.png", strExeFilePath);
                    imgbackfile2 = string.Format("{0}/Resources/Taltalia/icon.ico", strExeFilePath);
                    break;
            }

            Version v = Assembly.GetEntryAssembly().GetName().Version;
            lblTitle.Text = string.Format("{0} v{1}.{2}", Assembly.GetEntryAssembly().GetName().Name, v.Major, v.Minor);
            this.Text = string.Format("{0} {1}.{2}", Assembly.GetEntryAssembly().GetName().Name, v.Major, v.Minor);
            // If the brand files are missing, the designer's background and icon stay in place.
            if (File.Exists(imgbackfile1))
            {
                this.BackgroundImage = Image.FromFile(imgbackfile1);
            }
            if (File.Exists(imgbackfile2)) this.Icon = Icon.ExtractAssociatedIcon(imgbackfile2);
            // Turns off the WinForms cross-thread check. The worker threads' direct writes to
            // lblStatus and lblLog1 then do not raise InvalidOperationException under the
            // debugger.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Clears the designer placeholder texts of the two log labels.
            lblLog1.Text = ""; lblLog2.Text = "";

            // Every received byte restarts this timer, so its tick fires only after 50 ms without
            // a byte, which ends a reading.
            timer2 = new System.Windows.Forms.Timer();
            timer2.Tick += vTimeOutRxDataSerial;
            timer2.Interval = 50;

            // Not started here; vStartTimer3 starts it when a worker finds the port gone.
            timer3 = new System.Windows.Forms.Timer();
            timer3.Tick += vFindScaleConnected;
            timer3.Interval = 1000;

            // Clears bViewAsciiHex when the window closes.
            mfValores.FormClosed += new FormClosedEventHandler(mymfValores_close);

            // Port name and baud rate come from settings only when a name was saved; otherwise the
            // port keeps its own values for both. Data bits, handshake and parity are applied
            // either way.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.PortName))
            {
                puertoSerie.PortName = Properties.Settings.Default.PortName;
                puertoSerie.BaudRate = Properties.Settings.Default.BaudRate;
            }

            puertoSerie.DataBits = Properties.Settings.Default.DataBits;
            puertoSerie.Handshake = Properties.Settings.Default.Handshake;
            puertoSerie.Parity = Properties.Settings.Default.Parity;

            // Shares the port with the configuration dialog and copies the saved send options into
            // ClassConfigSend, which the send and display code read.
            ClassSerialPort.SerialPortSetup = puertoSerie;
            ClassConfigSend.bSendContinuo = Properties.Settings.Default.bSendContinuo;
            ClassConfigSend.cCaractercontrol = Properties.Settings.Default.cCaractercontrol;
            ClassConfigSend.iTimeSendContinuo = Properties.Settings.Default.iTimeSendContinuo;
            ClassConfigSend.iLineas = Properties.Settings.Default.iLineas;

            // The designer disables both buttons; they are enabled once the settings are applied.
            btnConectar.Enabled = true;
            btnConfigSendControl.Enabled = true;

            // Picks the language folder for the four button images and the connect caption.
            switch (intIdioma)
            {
                case 1:
                    //Español
                    _btnCOnfigurationSerial = string.Format("{0}/Resources/ESP/boton1_noClick.png", strExeFilePath);
                    _btnCOnfiguration = string.Format("{0}/Resources/ESP/boton2_noClick.png", strExeFilePath);
                    _btnConect = string.Format("{0}/Resources/ESP/botonC_noClick.png", strExeFilePath);
                    _btnEnviar = string.Format("{0}/Resources/ESP/boton3_noClick.png", strExeFilePath);
                    lblConectar.Text = "Conectar";
                    break;
                case 2:
                    //Ingles
                    _btnCOnfigurationSerial = string.Format("{0}/Resources/ING/boton1_noClick.png", strExeFilePath);
                    _btnCOnfiguration = string.Format("{0}/Resources/ING/boton2_noClick.png", strExeFilePath);
                    _btnConect = string.Format("{0}/Resources/ING/botonC_noClick.png", strExeFilePath);
                    _btnEnviar = string.Format("{0}/Resources/ING/boton3_noClick.png", strExeFilePath);
                    lblConectar.Text = "Connect";
                    break;
                case 3:
                    //Portugues
                    _btnCOnfigurationSerial = string.Format("{0}/Resources/POR/boton1_noClick.png", strExeFilePath);
                    _btnCOnfiguration = string.Format("{0}/Resources/POR/boton2_noClick.png", strExeFilePath);
                    _btnConect = string.Format("{0}/Resources/POR/botonC_noClick.png", strExeFilePath);
                    _btnEnviar = string.Format("{0}/Resources/POR/boton3_noClick.png", strExeFilePath);
                    lblConectar.Text = "Ligar";
                    break;

            }
            // Image.FromFile needs each of these files to exist in the language folder next to the
            // executable.
            btnConfigSerialPort.BackgroundImage = Image.FromFile(_btnCOnfigurationSerial);
            btnConfigSendControl.BackgroundImage = Image.FromFile(_btnCOnfiguration);
            btnConectar.BackgroundImage = Image.FromFile(_btnConect);
            btnSend.BackgroundImage = Image.FromFile(_btnEnviar);

            // The logging controls start hidden; chkEnableSaveAs shows them.
            lblPathSaveFile.Visible = false;
            btnSaveAs.Visible = false;
        }
        #region COM_PORT
        /// <summary>
        /// Toggles the connection: an open port is closed, an empty port name is refused, and
        /// otherwise the port is opened. The caller, btnConectar_Click, checks IsOpen afterwards to
        /// choose the UI state. So this method changes the connect button itself only on the
        /// empty-name path.
        /// </summary>
        public void vAbrirPuertoSerie()
        {
            if (puertoSerie.IsOpen)
            {
                // Stops the display ticks and marks the close as intended before closing, so the
                // reader thread's exception paths see bCloseProgramm set. The flag is reset after
                // a successful Close; if Close throws, it stays true.
                timer2.Stop();
                bCloseProgramm = true;
                try
                {
                    puertoSerie.Close();
                    bCloseProgramm = false;
                }
                catch (Exception Ex)
                {
                    // Close errors are only logged; the caller still reads IsOpen to decide the UI
                    // state.
                    Console.WriteLine("Error (Exception) -> " + MethodBase.GetCurrentMethod().Name);
                    Console.WriteLine("Error Ex-> " + Ex.ToString());
                }
            }
            else if (string.IsNullOrEmpty(puertoSerie.PortName))
            {
                // An empty name means no port was configured. The connect button stays disabled
                // until mymfSerialPort_close saves a port.
                btnConectar.Enabled = false;
                btnConectar.BackgroundImage = Resources.botonC_noEnabled;
                lblConectar.Enabled = false;

                switch (intIdioma)
                {
                    case 1:
                        MessageBox.Show("Seleccione un puerto para crear conexión.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show("Select a port to create connection.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 3:
                        MessageBox.Show("Selecione uma porta para criar conexão.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
            else
            {
                try
                {
                    // Removing the handler before adding it keeps exactly one subscription however
                    // many times the port is reopened. Removing a handler that was never added
                    // does nothing.
                    puertoSerie.Open();
                    puertoSerie.ErrorReceived -= new SerialErrorReceivedEventHandler(vErrorReceived_Serial);
                    puertoSerie.ErrorReceived += new SerialErrorReceivedEventHandler(vErrorReceived_Serial);
                }
                catch (Exception ex)
                {
                    // Open failures are logged and reported in the current language. The port
                    // stays closed, so btnConectar_Click takes its disconnected branch.
                    Console.WriteLine("Error Ex Abriendo puerto -> " + ex.ToString());
                    switch (intIdioma)
                    {
                        case 1:
                            MessageBox.Show("El puerto seleccionado " + puertoSerie.PortName + " no está disponible.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:
                            MessageBox.Show("The selected port " + puertoSerie.PortName + " not available.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 3:
                            MessageBox.Show("A porta selecionada " + puertoSerie.PortName + " not available.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Closes the port, logging any error instead of raising it, then aborts the reader thread.
        /// Both the UI and the worker threads call it when a link drops.
        /// </summary>
        public void vCerrarPuertoSerie()
        {
            try
            {
                Console.WriteLine("Cerrando Puerto..");
                try
                {
                    // A port that is already disposed is caught separately, only to log a
                    // different message.
                    puertoSerie.Close();
                }
                catch (ObjectDisposedException)
                {
                    Console.WriteLine("Error DisposedException Cerrando Puerto");
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error Cerrando Puerto");
                    Console.WriteLine(ex.ToString());
                }
                Console.WriteLine("Cerrando Puerto.. OK");
            }
            catch (Exception Ex)
            {
                Console.WriteLine("Error Cerrando Puerto");
                Console.WriteLine(Ex.ToString());
            }
            // The abort comes after the close. Clearing the reference makes the next connect
            // create a fresh thread.
            if (wRserial != null)
            {
                wRserial.Abort();
                wRserial = null;
            }
        }
        /// <summary>
        /// Subscribed on each open; received errors are not acted on.
        /// </summary>
        public void vErrorReceived_Serial(object sender, SerialErrorReceivedEventArgs e)
        {

        }
        #endregion
        #region TAREAS EN PARALELO
        /// <summary>
        /// Continuous sender run on wWserial. Every 10 ms it checks bEndRxData. Once a reading is
        /// complete, it waits iTimeMilisegundos and writes the control character, but only if the
        /// port is still in the system's port list and open. Example: 30 sends per minute gives
        /// 2000 ms between the end of a reading and the next request. The loop ends when the port
        /// is gone or a write fails.
        /// </summary>
        private void vSendCaracterControl()
        {
            bool ok = true;
            bool bfinded = false;

            while (ok)
            {
                // Polling step that keeps the idle loop from spinning.
                Thread.Sleep(10);
                if (bEndRxData)
                {

                    // The delay runs after each complete reading and before the send. With no
                    // reply, bEndRxData stays true, so the next pass sends again after the same
                    // delay.
                    Thread.Sleep(iTimeMilisegundos);
                    try
                    {
                        Console.WriteLine(DateTime.Now.ToString("hh.mm.ss.ffffff") + ": Enviando Caracter de Control -> " + ClassConfigSend.cCaractercontrol);
                        lblLog1.Text = DateTime.Now.ToString("hh.mm.ss.ffffff") + ": Enviando Caracter de Control -> " + ClassConfigSend.cCaractercontrol;
                        bfinded = false;
                        // A port unplugged while open drops out of GetPortNames; this check
                        // catches that before writing.
                        string[] sPort = SerialPort.GetPortNames();
                        foreach (string port in sPort)
                        {
                            if (string.Compare(port, puertoSerie.PortName) == 0 && puertoSerie.IsOpen)
                            {
                                // Only the first matching name is written to; the break ends the
                                // search.
                                puertoSerie.Write(ClassConfigSend.cCaractercontrol.ToString());
                                bfinded = true;
                                break;
                            }
                        }
                        // Port gone: unless the form is closing, start the reconnect search,
                        // restore the disconnected UI and close the port. The loop ends either
                        // way.
                        if (!bfinded)
                        {
                            if (!bCloseProgramm)
                            {
                                vStartTimer3();
                                Console.WriteLine("Error " + MethodBase.GetCurrentMethod().Name);
                                // lblStatus is set directly instead of through a helper, which
                                // relies on the cross-thread check being off.
                                lblStatus.Text = puertoSerie.PortName + " No conectado";
                                lblStatus.Font = new Font(lblStatus.Font, FontStyle.Regular);
                                vUpdatebtnConectarEnable(true);
                                vUpdatebtnConectarBackI(Resources.botonC_noClick);
                                vUpdatelblConectar("Conectar");
                                vUpdatebtnSendEnable(false);
                                vUpdatebtnConfigSerialPortBackI(Resources.boton1_noClick1);
                                vUpdatebtnConfigSerialPortEnable(true);
                                vUpdatelbltest("", 0);
                                // The send button gets the disabled single-send image or the
                                // disabled start image, by mode.
                                if (!ClassConfigSend.bSendContinuo)
                                {
                                    vUpdatebtnSendBackI(Resources.boton3_noClick_noEnabled);
                                }
                                else
                                {
                                    vUpdatebtnSendBackI(Resources.boton5_empezar_noEnabled);
                                }
                                vCerrarPuertoSerie();
                            }
                            ok = false;
                        }
                    }
                    catch (Exception Ex)
                    {
                        // A failed write is handled like a lost port, with the same reset and the
                        // same end of the loop.
                        Console.WriteLine("Error (Exception) -> " + MethodBase.GetCurrentMethod().Name);
                        Console.WriteLine("Error Ex -> " + Ex.ToString());

                        if (!bCloseProgramm)
                        {
                            vStartTimer3();
                            Console.WriteLine("Error " + MethodBase.GetCurrentMethod().Name);
                            lblStatus.Text = puertoSerie.PortName + " No conectado";
                            lblStatus.Font = new Font(lblStatus.Font, FontStyle.Regular);
                            vUpdatebtnConectarEnable(true);
                            vUpdatebtnConectarBackI(Resources.botonC_noClick);
                            vUpdatelblConectar("Conectar");
                            vUpdatebtnSendEnable(false);
                            vUpdatebtnConfigSerialPortBackI(Resources.boton1_noClick1);
                            vUpdatebtnConfigSerialPortEnable(true);
                            vUpdatelbltest("", 0);
                            if (!ClassConfigSend.bSendContinuo)
                            {
                                vUpdatebtnSendBackI(Resources.boton3_noClick_noEnabled);
                            }
                            else
                            {
                                vUpdatebtnSendBackI(Resources.boton5_empezar_noEnabled);
                            }
                            vCerrarPuertoSerie();
                        }
                        ok = false;
                    }
                }
            }
        }
        /// <summary>
        /// Reader loop run on wRserial. Each byte goes into sDataSerial for display, except bytes 2
        /// and 3, which frame a record. When a log path is set, the framed record is also collected
        /// and written. Timeouts and invalid operations end the thread unless a close was intended.
        /// An IOException always ends it, and also resets the UI unless closing.
        /// </summary>
        private void vDataReceived_Serial()
        {
            byte iByte = 0;
            Work = true;
            // A new connection starts unframed, so the timer tick does the logging until a byte 2
            // arrives.
            bInit = false;
            while (Work)
            {

                try
                {
                    // ReadByte blocks until a byte arrives. Each byte restarts the 50 ms timer2
                    // and clears bEndRxData, so a reading is handled only after 50 ms with no new
                    // byte, and the continuous sender holds off while bytes are still arriving.
                    // -1 is the end of the stream, what a hung-up port reads (an unplugged device
                    // under Linux): the device went away, as the IOException below says.
                    int iRead = puertoSerie.ReadByte();
                    if (iRead < 0) throw new IOException();
                    iByte = Convert.ToByte(iRead);
                    vstartTimerR();
                    bEndRxData = false;
                }
                catch (InvalidOperationException)
                {
                    // A closed port without an intended close ends the thread quietly. With
                    // bCloseProgramm set, the loop keeps reading.
                    if (!bCloseProgramm)
                    {
                        Console.WriteLine("1 - Port CLose (InvalidOperationException) -> " + MethodBase.GetCurrentMethod().Name);
                        return;
                    }
                    continue;
                }
                catch (TimeoutException)
                {
                    // Handled the same way as a closed port.
                    if (!bCloseProgramm)
                    {
                        Console.WriteLine("2 - Port Close (TimeoutException) -> " + MethodBase.GetCurrentMethod().Name);
                        return;
                    }
                    continue;
                }
                catch (IOException)
                {
                    Console.WriteLine("3 - Port Close (IOException) -> " + MethodBase.GetCurrentMethod().Name);
                    // Unexpected loss: the disconnected UI is restored through the helpers, then
                    // the port is closed.
                    if (!bCloseProgramm)
                    {
                        //Archivo no existe o puerto se cerro a la fuerza
                        lblStatus.Text = "No conectado";
                        lblStatus.Font = new Font(lblStatus.Font, FontStyle.Regular);

                        vUpdatebtnConectarEnable(true);
                        vUpdatebtnConectarBackI(Resources.botonC_noClick);
                        vUpdatelblConectar("Conectar");
                        vUpdatebtnSendEnable(false);
                        vUpdatebtnConfigSerialPortBackI(Resources.boton1_noClick1);
                        vUpdatebtnConfigSerialPortEnable(true);
                        vUpdatelbltest("", 0);
                        if (!ClassConfigSend.bSendContinuo)
                        {
                            vUpdatebtnSendBackI(Resources.boton3_noClick_noEnabled);
                        }
                        else
                        {
                            vUpdatebtnSendBackI(Resources.boton5_empezar_noEnabled);
                        }
                        vCerrarPuertoSerie();
                    }
                    return;
                }
                // Each catch path returns or continues, so iByte here is always the byte just
                // read; zero bytes are skipped entirely.
                if (iByte > 0)
                {
                    //puede ser que sea el caracter de inicio
                    if (iByte != 2 && iByte != 3)
                    {
                        // Bytes 2 and 3 stay out of the displayed text. Every other nonzero byte
                        // goes in, including \r, which later splits the lines.
                        sDataSerial += Convert.ToChar(iByte).ToString();
                    }

                    // Logging happens here only after a log path has been chosen.
                    if (sPathSaveFile != "")
                    {
                        if (iByte == 2)
                        {
                            // Byte 2 starts a new record and, through bInit, moves logging to this
                            // thread for the rest of the connection.
                            sDataLogger = "";
                            bInit = true;
                        }
                        else if (bInit && iByte != 3 && iByte != 13 && iByte != 10)
                        {
                            // Inside a record, \r and \n are dropped so each record stays on one
                            // log line.
                            sDataLogger += Convert.ToChar(iByte).ToString();
                        }
                        else if (bInit && iByte == 3)
                        {
                            // Byte 3 writes the record as timestamp, tab, record, tab, control
                            // character. A log that cannot be written loses the record, not the
                            // reading thread.
                            try
                            {
                                File.AppendAllText(sPathSaveFile, DateTime.Now + "\t" + sDataLogger + "\t" + ClassConfigSend.cCaractercontrol + Environment.NewLine);
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine("Error Guardando Archivo -> " + ex.Message);
                            }
                        }
                    }
                }
            }
            Console.WriteLine("Saliendo de Recepcion de datos. " + MethodBase.GetCurrentMethod().Name);
        }
        #endregion

        #region  --MY INVOKE--------------------
        public delegate void UpdatebtnConfigSendControlEnable(bool status);
        /// <summary>
        /// Helper pattern used by every vUpdate method that follows. On a worker thread the change
        /// is posted to the UI thread with BeginInvoke and the call returns at once. On the UI
        /// thread it is applied directly.
        /// </summary>
        private void vUpdatebtnConfigSendControlEnable(bool status)
        {
            if (btnConfigSendControl.InvokeRequired)
            {
                object[] args = { status };
                btnConfigSendControl.BeginInvoke(new UpdatebtnConfigSendControlEnable(OnUpdatebtnConfigSendControlEnable), args);
                return;
            }
            OnUpdatebtnConfigSendControlEnable(status);
        }
        private void OnUpdatebtnConfigSendControlEnable(bool status)
        {
            btnConfigSendControl.Enabled = status;
        }
        public delegate void UpdatebtnConfigSendControlBackI(Bitmap status);
        /// <summary>
        /// Same pattern, for the send-settings button's image.
        /// </summary>
        private void vUpdatebtnConfigSendControlBackI(Bitmap status)
        {
            if (btnConfigSendControl.InvokeRequired)
            {
                object[] args = { status };
                btnConfigSendControl.BeginInvoke(new UpdatebtnConfigSendControlBackI(OnUpdatebtnConfigSendControlBackI), args);
                return;
            }
            OnUpdatebtnConfigSendControlBackI(status);
        }
        private void OnUpdatebtnConfigSendControlBackI(Bitmap status)
        {
            btnConfigSendControl.BackgroundImage = status;
        }

        public delegate void UpdatebtnConfigSerialPortEnable(bool status);
        /// <summary>
        /// Enables or disables the serial settings button from any thread.
        /// </summary>
        private void vUpdatebtnConfigSerialPortEnable(bool status)
        {
            if (btnConfigSerialPort.InvokeRequired)
            {
                object[] args = { status };
                btnConfigSerialPort.BeginInvoke(new UpdatebtnConfigSerialPortEnable(OnUpdatebtnConfigSerialPortEnable), args);
                return;
            }
            OnUpdatebtnConfigSerialPortEnable(status);
        }
        private void OnUpdatebtnConfigSerialPortEnable(bool status)
        {
            btnConfigSerialPort.Enabled = status;
        }

        public delegate void UpdatebtnConfigSerialPortBackI(Bitmap status);
        /// <summary>
        /// Sets the serial settings button's image from any thread; the worker reset paths use it
        /// to restore the normal image.
        /// </summary>
        private void vUpdatebtnConfigSerialPortBackI(Bitmap status)
        {
            if (btnConfigSerialPort.InvokeRequired)
            {
                object[] args = { status };
                btnConfigSerialPort.BeginInvoke(new UpdatebtnConfigSerialPortBackI(OnUpdatebtnConfigSerialPortBackI), args);
                return;
            }
            OnUpdatebtnConfigSerialPortBackI(status);
        }

        private void OnUpdatebtnConfigSerialPortBackI(Bitmap status)
        {
            btnConfigSerialPort.BackgroundImage = status;
        }

        public delegate void UpdatebtnConectarEnable(bool status);
        /// <summary>
        /// Enables or disables the connect button from any thread.
        /// </summary>
        private void vUpdatebtnConectarEnable(bool status)
        {
            if (btnConectar.InvokeRequired)
            {
                object[] args = { status };
                btnConectar.BeginInvoke(new UpdatebtnConectarEnable(OnUpdatebtnConectarEnable), args);
                return;
            }
            OnUpdatebtnConectarEnable(status);
        }
        private void OnUpdatebtnConectarEnable(bool status)
        {
            btnConectar.Enabled = status;
        }
        public delegate void UpdatebtnConectarBackI(Bitmap status);
        /// <summary>
        /// Sets the connect button's image from any thread.
        /// </summary>
        private void vUpdatebtnConectarBackI(Bitmap status)
        {
            if (btnConectar.InvokeRequired)
            {
                object[] args = { status };
                btnConectar.BeginInvoke(new UpdatebtnConectarBackI(OnUpdatebtnConectarBackI), args);
                return;
            }
            OnUpdatebtnConectarBackI(status);
        }
        private void OnUpdatebtnConectarBackI(Bitmap status)
        {
            btnConectar.BackgroundImage = status;
        }

        public delegate void UpdatebtnSendEnable(bool status);
        /// <summary>
        /// Enables or disables the send button from any thread.
        /// </summary>
        private void vUpdatebtnSendEnable(bool status)
        {
            if (btnSend.InvokeRequired)
            {
                object[] args = { status };
                btnSend.BeginInvoke(new UpdatebtnSendEnable(OnUpdatebtnSendEnable), args);
                return;
            }
            OnUpdatebtnSendEnable(status);
        }
        private void OnUpdatebtnSendEnable(bool status)
        {
            btnSend.Enabled = status;
        }

        public delegate void UpdatebtnSendBackI(Bitmap status);
        /// <summary>
        /// Sets the send button's image from any thread; the reset paths pick it by send mode.
        /// </summary>
        private void vUpdatebtnSendBackI(Bitmap status)
        {
            if (btnSend.InvokeRequired)
            {
                object[] args = { status };
                btnSend.BeginInvoke(new UpdatebtnSendBackI(OnUpdatebtnSendBackI), args);
                return;
            }
            OnUpdatebtnSendBackI(status);
        }
        private void OnUpdatebtnSendBackI(Bitmap status)
        {
            btnSend.BackgroundImage = status;
        }

        public delegate void UpdatelblConectar(string text);
        /// <summary>
        /// Sets the connect caption from any thread.
        /// </summary>
        private void vUpdatelblConectar(string text)
        {
            if (lblConectar.InvokeRequired)
            {
                object[] args = { text };
                lblConectar.BeginInvoke(new UpdatelblConectar(OnUpdatelblConectar), args);
                return;
            }
            OnUpdatelblConectar(text);
        }

        private void OnUpdatelblConectar(string text)
        {
            lblConectar.Text = text;
        }

        public delegate void UpdatelblLineal(string text, int ilineas);
        /// <summary>
        /// Posts a reading to the big label. ilineas picks the font size in OnUpdatelLinealtest.
        /// </summary>
        private void vUpdatelbltest(string msg, int ilineas)
        {
            if (lbltest.InvokeRequired)
            {
                object[] args = { msg, ilineas };
                lbltest.BeginInvoke(new UpdatelblLineal(OnUpdatelLinealtest), args);
                return;
            }
            OnUpdatelLinealtest(msg, ilineas);
        }
        public delegate void Updatelbltest(string text);
        /// <summary>
        /// Chooses the font by line count: 2 lines use 55 pt, 3 use 50, 4 use 40, and 0 or any
        /// other count uses 35. One line uses 99 pt up to 10 characters, otherwise the size from
        /// fGetValueFont. Example: "12.5 kg" plus a line break is 9 characters, so it shows at 99
        /// pt.
        /// </summary>
        private void OnUpdatelLinealtest(string msg, int ilineas)
        {

            switch (ilineas)
            {
                case 0:
                    {
                        // Count 0 is also how the reset paths clear the label: empty text at 35
                        // pt.
                        lbltest.Font = new Font("Arial monospaced for SAP", 35);
                        lbltest.Text = msg;
                    }
                    break;
                case 1:
                    {
                        if (msg.Length <= 10)
                        {
                            lbltest.Font = new Font("Arial monospaced for SAP", 99);
                        }
                        else
                        {
                            lbltest.Font = new Font("Arial monospaced for SAP", fGetValueFont(msg));
                        }
                        // The leading line break moves a single line down within the label.
                        lbltest.Text = Environment.NewLine + msg;

                    }
                    break;
                case 2:
                    {
                        lbltest.Font = new Font("Arial monospaced for SAP", 55);
                        lbltest.Text = msg;
                    }
                    break;
                case 3:
                    {
                        lbltest.Font = new Font("Arial monospaced for SAP", 50);
                        lbltest.Text = msg;
                    }
                    break;
                case 4:
                    {
                        lbltest.Font = new Font("Arial monospaced for SAP", 40);
                        lbltest.Text = msg;
                    }
                    break;
                default:
                    {
                        lbltest.Font = new Font("Arial monospaced for SAP", 35);
                        lbltest.Text = msg;
                    }
                    break;
            }
            // Copies the text into lblLog2, which the designer hides.
            lblLog2.Text = msg;
        }

        public delegate void UpdateTimer3(bool Status);
        /// <summary>
        /// Starts the reconnect search from a worker thread. It acts only when called off the UI
        /// thread, which is how vSendCaracterControl reaches it. The start is posted to the UI
        /// thread because timer3 is a WinForms timer.
        /// </summary>
        private void vStartTimer3()
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new MyDelegate(delegate
                {
                    timer3.Start();

                }));
            }
        }

        /// <summary>
        /// Restarts timer2 from the reader thread. Stop then Start resets the 50 ms countdown, so
        /// the tick comes 50 ms after the last byte. Like vStartTimer3, it acts only off the UI
        /// thread.
        /// </summary>
        private void vstartTimerR()
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new MyDelegate(delegate
                {
                    timer2.Stop();
                    timer2.Start();

                }));
            }
        }


        public delegate void MydelageteCloseMain();
        /// <summary>
        /// Closes the form from any thread. When called from a worker, it also stops timer2 first.
        /// </summary>
        private void vClose_Main()
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new MydelageteCloseMain(delegate
                {
                    timer2.Stop();
                    Close();

                }));
            }
            else
            {
                Close();
            }
        }
        #endregion

        /// <summary>
        /// End of a reading, run on the UI thread 50 ms after the last byte. It stores the ASCII
        /// and hex forms in ClassAsciiHex and splits the text at \r. It shows up to
        /// ClassConfigSend.iLineas lines (0 means all) and logs unframed readings. Then it
        /// refreshes the ASCII/hex window, clears the buffer and sets bEndRxData for the continuous
        /// sender.
        /// </summary>
        private void vTimeOutRxDataSerial(object sender, EventArgs e)
        {
            string HEX = "";
            // Each byte becomes two uppercase hex digits and a space; "A1" gives "41 31 ".
            foreach (byte b in ParseDatos(sDataSerial))
            {
                HEX += b.ToString("X2") + " ";
            }
            ClassAsciiHex.ssHex = HEX;
            ClassAsciiHex.ssAscii = sDataSerial;

            // Only the English interface replaces this word.
            if (intIdioma == 2)
            {
                sDataSerial = sDataSerial.Replace("PESO", "WEIGHT");
            }

            string sData = "";

            int i = 0;

            // i ends as the number of lines shown and is passed on as the line count. Example:
            // "12.5\r" splits into "12.5" and "". With iLineas 0 both parts are shown and i is 2;
            // with iLineas 1, i is 1 and the single-line font is used.
            if (ClassConfigSend.iLineas == 0)
            {
                string[] subs = sDataSerial.Split('\r');
                for (i = 0; i < subs.Length; i++)
                {
                    sData += subs[i] + Environment.NewLine;
                }
            }
            else
            {
                string[] subs = sDataSerial.Split('\r');
                for (i = 0; i < ClassConfigSend.iLineas; i++)
                {
                    // If there are fewer parts than requested lines, the loop stops early and i is
                    // left at the number of parts.
                    if (i >= subs.Length) break;
                    sData += subs[i] + Environment.NewLine;
                }
            }
            // This runs on the UI thread, so the label is set directly.
            vUpdatelbltest(sData, i);

            // Framed records (bytes 2 and 3) are logged by the reading thread, so only unframed
            // readings are logged here.
            if (sPathSaveFile != "" && !bInit)
            {
                //guardar datos
                //quitar los caracteres de start stop
                char[] caux = sData.ToCharArray();
                // Removes byte 3 and line breaks so the reading fits on one log line: timestamp,
                // tab, text, tab, control character.
                string ss = "";
                for (int t = 0; t < caux.Length; t++)
                {
                    if (caux[t] != Convert.ToChar(3) && caux[t] != '\r' && caux[t] != '\n')
                    {
                        ss += caux[t].ToString();
                    }
                }
                try
                {
                    File.AppendAllText(sPathSaveFile, DateTime.Now + "\t" + ss + "\t" + ClassConfigSend.cCaractercontrol + Environment.NewLine);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error Guardando Archivo -> " + ex.Message);
                }
            }
            // Only while the window is open. It invokes two of the window's checkbox handlers,
            // passing the sender and arguments the window keeps.
            if (bViewAsciiHex)
            {
                mfValores.checkBox1_Click(mfValores.passobj, mfValores.passeargs);
                mfValores.checkBox3_Click(mfValores.passobj, mfValores.passeargs);

            }
            // Keeps the finished reading and line setting, then empties the buffer for the next
            // burst.
            iLineasBefore = ClassConfigSend.iLineas;
            sDataSerialBefore = sDataSerial;
            sDataSerial = "";
            // Lets the continuous sender start its next wait and send.
            bEndRxData = true;
            // One tick per burst; the reader's next byte starts the timer again.
            timer2.Stop();
        }

        /// <summary>
        /// Turns text into bytes for the hex view. Splitting at '¬' drops every '¬', and each piece
        /// is encoded as ASCII, where any character above 127 becomes '?' (0x3F). Example: "A¬B"
        /// gives 0x41, 0x42.
        /// </summary>
        public byte[] ParseDatos(string datos)
        {
            List<byte> bytes = new List<byte>();
            foreach (string b in datos.Split('¬'))
            {
                foreach (byte b2 in Encoding.ASCII.GetBytes(b))
                { bytes.Add(b2); }
            }
            return bytes.ToArray();
        }
        /// <summary>
        /// timer3 tick. It lists the system's serial ports through WMI and looks for one whose
        /// PNPDeviceID contains a fixed vendor/product ID string. On a match it stops the search,
        /// takes that port's name and clicks the connect button, which opens the port and starts
        /// the reader. With no match it runs again a second later; if several match, the last one
        /// listed wins.
        /// </summary>
        private void vFindScaleConnected(object sender, EventArgs e)
        {
            string[] sPort = SerialPort.GetPortNames();
            string sPortName = string.Empty, sFriendName = string.Empty, sPNPDeviceID = string.Empty, sDeviceId = string.Empty;
            bool bfinded = false;
            // Queries Win32_SerialPort in root\CIMV2. Each result gives the port name (DeviceID),
            // display name and Plug and Play ID.
            foreach (ManagementObject mo in new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_SerialPort").Get())
            {
                sPortName = mo["DeviceID"].ToString();
                sFriendName = mo["Name"].ToString();
                sPNPDeviceID = mo["PNPDeviceID"].ToString();
                if (sPNPDeviceID.IndexOf("VID_0483&PID_5740") != -1)
                {
                    Console.WriteLine("Bascula Encontrada!!");
                    timer3.Stop();
                    puertoSerie.PortName = sPortName;
                    bfinded = true;
                }
            }
            if (bfinded)
            {
                // The tick already runs on the UI thread, so PerformClick runs btnConectar_Click
                // there.
                btnConectar.PerformClick();
                Thread.Sleep(1);
            }
        }
        /// <summary>
        /// Scales a label's font so its text fills the label without overflowing. The text is
        /// measured, the smaller of the height and width ratios is taken, and the size is
        /// multiplied by it. Example: a 400 by 100 label whose text measures 200 by 20 gives ratios
        /// 5 and 2, so the font doubles.
        /// </summary>
        private void scaleFont(Label lab)
        {
            // Null or empty text becomes empty, and nothing is measured.
            if(string.IsNullOrEmpty(lab.Text))
            {
                lab.Text = "";
                return;
            }
            // A 1 by 1 bitmap supplies a Graphics object to measure with.
            SizeF extent = Graphics.FromImage(new Bitmap(1, 1)).MeasureString(lab.Text, lab.Font);
            float hratio = lab.Height / extent.Height;
            float wratio = lab.Width / extent.Width;
            float ratio = (hratio < wratio) ? hratio : wratio;
            float newSize = lab.Font.Size * ratio;
            lab.Font = new Font(lab.Font.FontFamily, newSize, lab.Font.Style);
        }

        #region CONTROLES------------------------------
        private void btnConectar_MouseHover(object sender, EventArgs e)
        {
            // Sets the tooltip each time the pointer rests on the connect button.
            ToolTip1.SetToolTip(btnConectar, "Conectar/Desconectar");
        }
        private void fMain_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Runs when the send-settings dialog closes. It saves the options in ClassConfigSend to
        /// the application settings, then updates the send button for the chosen mode.
        /// </summary>
        private void mymfConfigSendControl_close(object sender, FormClosedEventArgs e)
        {
            Properties.Settings.Default.bSendContinuo = ClassConfigSend.bSendContinuo;
            Properties.Settings.Default.cCaractercontrol = ClassConfigSend.cCaractercontrol;
            Properties.Settings.Default.iTimeSendContinuo = ClassConfigSend.iTimeSendContinuo;
            Properties.Settings.Default.iLineas = ClassConfigSend.iLineas;
            Properties.Settings.Default.Save();

            // In single-send mode with an open port, the ready send image is shown (its path goes
            // through _btnConect). In continuous mode the delay is recomputed as 60000 ms divided
            // by sends per minute, so 120 gives 500 ms, and iTimeSendContinuo must not be 0.
            if (!ClassConfigSend.bSendContinuo)
            {
                if (puertoSerie.IsOpen)
                {
                    string strExeFilePath = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                    switch (intIdioma)
                    {
                        case 1:
                            _btnConect = string.Format("{0}/Resources/ESP/boton3_noClick.png", strExeFilePath);
                            break;
                        case 2:
                            _btnConect = string.Format("{0}/Resources/ING/boton3_noClick.png", strExeFilePath);
                            break;
                        case 3:
                            _btnConect = string.Format("{0}/Resources/POR/boton3_noClick.png", strExeFilePath);
                            break;
                    }
                    btnSend.BackgroundImage = Image.FromFile(_btnConect);
                }
            }
            else
            {
                //pasar tiempo a milisegundos
                iTimeMilisegundos = 60000 / ClassConfigSend.iTimeSendContinuo;

                // The start image appears only when sending has not started and the port is open.
                if (!bSendDataCotinuoStart)
                {
                    if (puertoSerie.IsOpen)
                    {
                        btnSend.BackgroundImage = Resources.boton5_empezar;
                    }
                }
            }
        }
        #endregion
        private void btnConfigSendControl_Click(object sender, EventArgs e)
        {
            // Modal dialog. The close handler is attached before ShowDialog so the settings are
            // saved when the dialog closes.
            fConfigSendControl f = new fConfigSendControl();
            f.FormClosed += new FormClosedEventHandler(mymfConfigSendControl_close);
            f.ShowDialog();
        }

        /// <summary>
        /// Connect/disconnect toggle. It reapplies the saved port settings and lets
        /// vAbrirPuertoSerie open or close the port. Then it sets the UI from the resulting IsOpen.
        /// Connected starts the reader thread and locks the port and log settings; disconnected
        /// unlocks them and aborts the reader.
        /// </summary>
        private void btnConectar_Click(object sender, EventArgs e)
        {
            string strExeFilePath;
            // Reapplied on each click so values saved by the settings dialog take effect; the port
            // name is left as it is.
            puertoSerie.BaudRate = Properties.Settings.Default.BaudRate;
            puertoSerie.DataBits = Properties.Settings.Default.DataBits;
            puertoSerie.Handshake = Properties.Settings.Default.Handshake;
            puertoSerie.Parity = Properties.Settings.Default.Parity;
            vAbrirPuertoSerie();
            if (puertoSerie.IsOpen)
            {
                lblStatus.Text = puertoSerie.PortName + " Conectado";
                lblStatus.Font = new Font(lblStatus.Font, FontStyle.Bold);


                strExeFilePath = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                switch (intIdioma)
                {
                    case 1:
                        _btnConect = string.Format("{0}/Resources/ESP/botonC_Click.png", strExeFilePath);
                        break;
                    case 2:
                        _btnConect = string.Format("{0}/Resources/ING/botonC_Click.png", strExeFilePath);
                        break;
                    case 3:
                        _btnConect = string.Format("{0}/Resources/POR/botonC_Click.png", strExeFilePath);
                        break;
                }
                // Connected: the connect button shows its pressed image and the caption offers to
                // disconnect.
                btnConectar.BackgroundImage = Image.FromFile(_btnConect);
                switch (intIdioma)
                {
                    case 1:
                        lblConectar.Text = "Desconectar";
                        _btnCOnfigurationSerial = string.Format("{0}/Resources/ESP/boton1_noClick_noEnable.png", strExeFilePath);
                        break;
                    case 2:
                        lblConectar.Text = "Disconnect";
                        _btnCOnfigurationSerial = string.Format("{0}/Resources/ING/boton1_noClick_noEnable.png", strExeFilePath);
                        break;
                    case 3:
                        lblConectar.Text = "desconectar";
                        _btnCOnfigurationSerial = string.Format("{0}/Resources/POR/boton1_noClick_noEnable.png", strExeFilePath);
                        break;
                }
                // While connected, the port settings and the log file choice are locked.
                btnSend.Enabled = true;
                btnConfigSerialPort.BackgroundImage = Image.FromFile(_btnCOnfigurationSerial);
                btnConfigSerialPort.Enabled = false;
                btnSaveAs.Enabled = false;
                chkEnableSaveAs.Enabled = false;
                lblPathSaveFile.Enabled = false;
                // A new connection always starts with continuous sending stopped, whatever the
                // mode.
                ClassConfigSend.bSendContinuoOn = false;
                bSendDataCotinuoStart = false;
                if (!ClassConfigSend.bSendContinuo)
                {
                    switch (intIdioma)
                    {
                        case 1:
                            _btnEnviar = string.Format("{0}/Resources/ESP/boton3_noClick.png", strExeFilePath);
                            break;
                        case 2:
                            _btnEnviar = string.Format("{0}/Resources/ING/boton3_noClick.png", strExeFilePath);
                            break;
                        case 3:
                            _btnEnviar = string.Format("{0}/Resources/POR/boton3_noClick.png", strExeFilePath);
                            break;
                    }
                    btnSend.BackgroundImage = Image.FromFile(_btnEnviar);
                }
                else
                {
                    switch (intIdioma)
                    {
                        case 1:
                            _btnEnviar = string.Format("{0}/Resources/ESP/boton5_empezar.png", strExeFilePath);
                            break;
                        case 2:
                            _btnEnviar = string.Format("{0}/Resources/ING/boton5_empezar.png", strExeFilePath);
                            break;
                        case 3:
                            _btnEnviar = string.Format("{0}/Resources/POR/boton5_empezar.png", strExeFilePath);
                            break;
                    }
                    btnSend.BackgroundImage = Image.FromFile(_btnEnviar);
                }

                // Clears any leftover intended-close mark before the reader starts.
                bCloseProgramm = false;
                // The log file gets a header line only when it is created; an existing file is
                // appended to.
                if (sPathSaveFile != "")
                {
                    if (File.Exists(sPathSaveFile))
                    {
                        Console.WriteLine("Archivo Existente");
                    }
                    else
                    {
                        //Archivo no existe, crear
                        Console.WriteLine("Crear Archivo");
                        // File.Create returns an open stream; it is closed at once so
                        // AppendAllText can open the file.
                        FileLogger = File.Create(sPathSaveFile);
                        FileLogger.Close();
                        FileLogger = null;
                        File.AppendAllText(sPathSaveFile, "Start Logger Scale v3.0 --- " + DateTime.Now + Environment.NewLine);
                    }
                }
                // Background thread, so it does not keep the process alive after the window
                // closes.
                wRserial = new Thread(vDataReceived_Serial);
                wRserial.IsBackground = true;
                wRserial.Start();
                // The empty loop below spins until IsAlive is true, so the thread is running
                // before the click returns.
                Console.WriteLine("wRserial: Starting worker thread...");
                //espera a que inicie el thread
                do
                {
                } while (!wRserial.IsAlive);
                Console.WriteLine("wRserial: worker thread Working...");
            }
            else
            {
                // Port closed, either by this click or because opening failed: the disconnected
                // state is shown and the settings unlocked.
                strExeFilePath = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                //Puerto no esta abierto..
                lblStatus.Text = puertoSerie.PortName + " No conectado";
                lblStatus.Font = new Font(lblStatus.Font, FontStyle.Regular);
                switch (intIdioma)
                {
                    case 1:
                        _btnConect = string.Format("{0}/Resources/ESP/botonC_noClick.png", strExeFilePath);
                        lblConectar.Text = "Conectar";
                        break;
                    case 2:
                        _btnConect = string.Format("{0}/Resources/ING/botonC_noClick.png", strExeFilePath);
                        lblConectar.Text = "Connect";
                        break;
                    case 3:
                        _btnConect = string.Format("{0}/Resources/POR/botonC_noClick.png", strExeFilePath);
                        lblConectar.Text = "Ligar";
                        break;

                }
                btnConectar.BackgroundImage = Image.FromFile(_btnConect);
                btnSend.Enabled = false;
                switch (intIdioma)
                {
                    case 1:
                        _btnCOnfigurationSerial = string.Format("{0}/Resources/ESP/boton1_noClick.png", strExeFilePath);
                        break;
                    case 2:
                        _btnCOnfigurationSerial = string.Format("{0}/Resources/ING/boton1_noClick.png", strExeFilePath);
                        break;
                    case 3:
                        _btnCOnfigurationSerial = string.Format("{0}/Resources/POR/boton1_noClick.png", strExeFilePath);
                        break;
                }
                btnConfigSerialPort.BackgroundImage = Image.FromFile(_btnCOnfigurationSerial);
                btnConfigSerialPort.Enabled = true;
                btnSaveAs.Enabled = true;
                chkEnableSaveAs.Enabled = true;
                lblPathSaveFile.Enabled = true;

                if (!ClassConfigSend.bSendContinuo)
                {
                    switch (intIdioma)
                    {
                        case 1:
                            _btnEnviar = string.Format("{0}/Resources/ESP/boton3_noClick_noEnabled.png", strExeFilePath);
                            break;
                        case 2:
                            _btnEnviar = string.Format("{0}/Resources/ING/boton3_noClick_noEnabled.png", strExeFilePath);
                            break;
                        case 3:
                            _btnEnviar = string.Format("{0}/Resources/POR/boton3_noClick_noEnabled.png", strExeFilePath);
                            break;
                    }
                    btnSend.BackgroundImage = Image.FromFile(_btnEnviar);
                }
                else
                {
                    switch (intIdioma)
                    {
                        case 1:
                            _btnEnviar = string.Format("{0}/Resources/ESP/boton5_empezar_noEnabled.png", strExeFilePath);
                            break;
                        case 2:
                            _btnEnviar = string.Format("{0}/Resources/ING/boton5_empezar_noEnabled.png", strExeFilePath);
                            break;
                        case 3:
                            _btnEnviar = string.Format("{0}/Resources/POR/boton5_empezar_noEnabled.png", strExeFilePath);
                            break;
                    }
                    btnSend.BackgroundImage = Image.FromFile(_btnEnviar);
                }
                // Aborts the reader so the next connect makes a fresh thread.
                if (wRserial != null)
                {
                    wRserial.Abort();
                    wRserial = null;
                }
            }
        }
        /// <summary>
        /// Send button. In continuous mode it starts or stops a writer thread. In single mode it
        /// clears the display and writes the control character once; the reply then arrives through
        /// the reader and timer2.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            string strExeFilePath = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            if (ClassConfigSend.bSendContinuo)
            {
                // Start branch. The delay is computed first and needs iTimeSendContinuo to be
                // non-zero; 60 sends per minute gives 1000 ms.
                if (!bSendDataCotinuoStart)
                {
                    //pasar tiempo a milisegundos
                    iTimeMilisegundos = 60000 / ClassConfigSend.iTimeSendContinuo;

                    //Comenzar envio continuo 
                    bSendDataCotinuoStart = true;
                    switch (intIdioma)
                    {
                        case 1:
                            _btnEnviar = string.Format("{0}/Resources/ESP/boton5_detener.png", strExeFilePath);
                            break;
                        case 2:
                            _btnEnviar = string.Format("{0}/Resources/ING/boton5_detener.png", strExeFilePath);
                            break;
                        case 3:
                            _btnEnviar = string.Format("{0}/Resources/POR/boton5_detener.png", strExeFilePath);
                            break;
                    }
                    btnSend.BackgroundImage = Image.FromFile(_btnEnviar);
                    ClassConfigSend.bSendContinuoOn = true;
                    //Desactivar los botones de configuracion;
                    switch (intIdioma)
                    {
                        case 1:
                            _btnConect = string.Format("{0}/Resources/ESP/botonC_noEnabled.png", strExeFilePath);
                            break;
                        case 2:
                            _btnConect = string.Format("{0}/Resources/ING/botonC_noEnabled.png", strExeFilePath);
                            break;
                        case 3:
                            _btnConect = string.Format("{0}/Resources/POR/botonC_noEnabled.png", strExeFilePath);
                            break;
                    }
                    btnConectar.BackgroundImage = Image.FromFile(_btnConect);
                    // The connect button stays locked while sending runs.
                    btnConectar.Enabled = false;
                    // Drops any partial text so the first reading starts clean.
                    sDataSerial = "";
                    // Background thread, ended by Abort in the stop branch or when the form
                    // closes.
                    wWserial = new Thread(vSendCaracterControl);
                    wWserial.IsBackground = true;
                    wWserial.Start();
                    Console.WriteLine("wWserial: Starting worker thread...");
                    //espera a que inicie el thread
                    do
                    {
                    } while (!wWserial.IsAlive);
                    Console.WriteLine("wWserial: Worker is Working thread...");
                    // Set after the thread is alive, so the first request goes out after one delay
                    // without waiting for a reading.
                    bEndRxData = true;
                }
                else
                {
                    // Stop branch: the send-settings and connect buttons are re-enabled, then the
                    // writer thread is aborted.
                    ClassConfigSend.bSendContinuoOn = false;
                    bSendDataCotinuoStart = false;
                    switch (intIdioma)
                    {
                        case 1:
                            _btnEnviar = string.Format("{0}/Resources/ESP/boton5_empezar.png", strExeFilePath);
                            break;
                        case 2:
                            _btnEnviar = string.Format("{0}/Resources/ING/boton5_empezar.png", strExeFilePath);
                            break;
                        case 3:
                            _btnEnviar = string.Format("{0}/Resources/POR/boton5_empezar.png", strExeFilePath);
                            break;
                    }
                    btnSend.BackgroundImage = Image.FromFile(_btnEnviar);
                    btnConfigSendControl.Enabled = true;
                    switch (intIdioma)
                    {
                        case 1:
                            _btnCOnfiguration = string.Format("{0}/Resources/ESP/boton2_noClick.png", strExeFilePath);
                            break;
                        case 2:
                            _btnCOnfiguration = string.Format("{0}/Resources/ING/boton2_noClick.png", strExeFilePath);
                            break;
                        case 3:
                            _btnCOnfiguration = string.Format("{0}/Resources/POR/boton2_noClick.png", strExeFilePath);
                            break;
                    }
                    btnConfigSendControl.BackgroundImage = Image.FromFile(_btnCOnfiguration);
                    switch (intIdioma)
                    {
                        case 1:
                            _btnConect = string.Format("{0}/Resources/ESP/botonC_Click.png", strExeFilePath);
                            break;
                        case 2:
                            _btnConect = string.Format("{0}/Resources/ING/botonC_Click.png", strExeFilePath);
                            break;
                        case 3:
                            _btnConect = string.Format("{0}/Resources/POR/botonC_Click.png", strExeFilePath);
                            break;
                    }
                    btnConectar.BackgroundImage = Image.FromFile(_btnConect);
                    btnConectar.Enabled = true;
                    if (wWserial != null)
                    {
                        wWserial.Abort();
                        wWserial = null;
                    }
                }
            }
            else
            {
                // Single send: the buffer and label are cleared before writing so the reply is
                // shown on its own.
                sDataSerial = "";
                vUpdatelbltest("", 0);
                try
                {
                    puertoSerie.Write(ClassConfigSend.cCaractercontrol.ToString());
                }
                catch (Exception)
                {
                    // A failed write is handled like a lost port. The disconnected UI is restored,
                    // the log controls unlocked and the port closed.
                    Console.WriteLine(puertoSerie.PortName + " No continuo " + MethodBase.GetCurrentMethod().Name);
                    lblStatus.Text = puertoSerie.PortName + " No conectado";
                    lblStatus.Font = new Font(lblStatus.Font, FontStyle.Regular);
                    vUpdatebtnConectarEnable(true);
                    vUpdatebtnConectarBackI(Resources.botonC_noClick);
                    vUpdatelblConectar("Conectar");
                    vUpdatebtnSendEnable(false);
                    vUpdatebtnConfigSerialPortBackI(Resources.boton1_noClick1);
                    vUpdatebtnConfigSerialPortEnable(true);
                    vUpdatelbltest("", 0);
                    btnSaveAs.Enabled = true;
                    chkEnableSaveAs.Enabled = true;
                    lblPathSaveFile.Enabled = true;
                    if (!ClassConfigSend.bSendContinuo)
                    {
                        vUpdatebtnSendBackI(Resources.boton3_noClick_noEnabled);
                    }
                    else
                    {
                        vUpdatebtnSendBackI(Resources.boton5_empezar_noEnabled);
                    }
                    vCerrarPuertoSerie();
                }
            }
        }
        #region CONTROLES------------
        private void btnConfigSerialPort_Click(object sender, EventArgs e)
        {
            // Hands the current port and the window position to ClassSerialPort, resets its setup
            // and save flags, and opens the port dialog modally.
            ClassSerialPort.SerialPortSetup = puertoSerie;
            ClassSerialPort.iSetupPort = 0;
            ClassSerialPort.iSaveSetup = 0;
            ClassSerialPort.iposX = this.Location.X;
            ClassSerialPort.iposY = this.Location.Y;
            fConfigSerialPort f = new fConfigSerialPort();
            f.FormClosed += new FormClosedEventHandler(mymfSerialPort_close);
            f.ShowDialog();
        }
        private void mymfSerialPort_close(object sender, FormClosedEventArgs e)
        {
            // iSaveSetup equal to 1 means the dialog's settings are kept: the port object is taken
            // from ClassSerialPort, its settings saved, and the connect button enabled.
            if (ClassSerialPort.iSaveSetup == 1)
            {
                // The settings button is disabled while connected, so this normally runs with the
                // port closed.
                puertoSerie = ClassSerialPort.SerialPortSetup;
                Settings.Default.PortName = puertoSerie.PortName;
                Settings.Default.BaudRate = puertoSerie.BaudRate;
                Settings.Default.Handshake = puertoSerie.Handshake;
                Settings.Default.DataBits = puertoSerie.DataBits;
                Settings.Default.Parity = puertoSerie.Parity;
                Settings.Default.Save();
                btnConectar.Enabled = true;
                string strExeFilePath = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                switch (intIdioma)
                {
                    case 1:
                        _btnConect = string.Format("{0}/Resources/ESP/botonC_noClick.png", strExeFilePath);
                        lblConectar.Text = "Conectar";
                        break;
                    case 2:
                        _btnConect = string.Format("{0}/Resources/ING/botonC_noClick.png", strExeFilePath);
                        lblConectar.Text = "Connect";
                        break;
                    case 3:
                        _btnConect = string.Format("{0}/Resources/POR/botonC_noClick.png", strExeFilePath);
                        lblConectar.Text = "Ligar";
                        break;
                }
                btnConectar.BackgroundImage = Image.FromFile(_btnConect);
                lblConectar.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the ASCII/hex window and sets bViewAsciiHex so each new reading is pushed to it.
        /// </summary>
        private void btnAsciiHex_Click(object sender, EventArgs e)
        {
            // Closed by the system rather than hidden, the window is disposed: a new one is made.
            if (mfValores.IsDisposed)
            {
                mfValores = new fValores();
                mfValores.FormClosed += new FormClosedEventHandler(mymfValores_close);
            }
            bViewAsciiHex = true;
            mfValores.Visible = true;
        }
        #endregion
        private void mymfValores_close(object sender, FormClosedEventArgs e)
        {
            // Stops the pushes once the window closes.
            bViewAsciiHex = false;
        }

        /// <summary>
        /// A new dialog is made each time. A cancelled dialog leaves FileName empty, so the
        /// previous path is kept.
        /// </summary>
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog sf = new SaveFileDialog();
            sf.Filter = "Text File|*.txt";
            sf.Title = "Guardar un Archivo Como";
            sf.ShowDialog();
            if (sf.FileName != "")
            {
                lblPathSaveFile.Text = sf.FileName;
                sPathSaveFile = sf.FileName;
            }
        }
        /// <summary>
        /// Shows or hides the file chooser and clears the path either way. Turning the logger on
        /// always needs a new file choice, and turning it off stops logging. Setting Checked to the
        /// value it already has does not raise the event again.
        /// </summary>
        private void chkEnableSaveAs_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEnableSaveAs.Checked)
            {
                chkEnableSaveAs.Checked = true;
                btnSaveAs.Visible = true;
                lblPathSaveFile.Visible = true;
                sPathSaveFile = "";
            }
            else
            {
                btnSaveAs.Visible = false;
                lblPathSaveFile.Visible = false;
                chkEnableSaveAs.Checked = false;
                sPathSaveFile = "";
            }
        }

        /// <summary>
        /// Font size for one long line, one step down every five characters: up to 10 gives 99, 11
        /// to 15 gives 65, and above 45 gives 20. Example: an 18-character line gets 50.
        /// </summary>
        private float fGetValueFont(string msg)
        {
            if (msg.Length <= 10)
            {
                return 99;
            }
            else if (msg.Length <= 15)
            {
                return 65;
            }
            else if (msg.Length <= 20)
            {
                return 50;
            }
            else if (msg.Length <= 25)
            {
                return 40;
            }
            else if (msg.Length <= 30)
            {
                return 35;
            }
            else if (msg.Length <= 35)
            {
                return 30;
            }
            else if (msg.Length <= 40)
            {
                return 25;
            }
            else if (msg.Length <= 45)
            {
                return 22;
            }
            else
            {
                return 20;
            }
        }

        private void lblTitle_Click(object sender, EventArgs e)
        {
            // Shows a fixed text in the two-line layout, at 55 pt.
            vUpdatelbltest("2.10",2);
        }

        /// <summary>
        /// Shutdown order. bCloseProgramm is set first so worker error paths hit by the aborts and
        /// the close skip the UI reset. The timers stop so no tick runs during teardown. Then both
        /// threads are aborted and the port is closed.
        /// </summary>
        private void fMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            bCloseProgramm = true;
            timer2.Stop();
            timer3.Stop();
            if (wWserial != null)
            {
                // If the abort lands inside the writer's try block, its catch-all sees
                // bCloseProgramm already true and skips the reset. The abort exception is then
                // raised again at the end of that catch.
                wWserial.Abort();
                wWserial = null;
            }
            if (wRserial != null)
            {
                wRserial.Abort();
                wRserial = null;
            }

            try
            {
                if (puertoSerie.IsOpen)
                {
                    vCerrarPuertoSerie();
                }
            }
            catch (Exception Ex)
            {
                Console.WriteLine("Error (Exception) al cerrar el puerto -> " + MethodBase.GetCurrentMethod().Name);
                Console.WriteLine("Error Ex-> " + Ex.ToString());
            }
        }
    }
}
