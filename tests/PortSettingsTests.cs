/*
 * Checks that accepting the port dialog saves the port and baud rate to Settings, enables Connect
 * and carries over to a restart. It also checks that a missing port or Cancel saves nothing. The
 * second App in the first test starts after Reload, so it reads what the first one saved.
 */
using System.Windows.Forms;
using SerialComm.Properties;
using Xunit;

namespace SerialComm.Tests
{
    public class PortSettingsTests
    {
        [Fact]
        public void AcceptSavesThePortAndEnablesConnect()
        {
            Settings.Default.Reset();
            using (new Scale())
            {
                using (App app = new App())
                {
                    // Disabled first so the assertion below shows that Accept enabled it.
                    app.Do(() => app.Get<Button>("btnConectar").Enabled = false);
                    app.Press("btnConfigSerialPort");
                    fConfigSerialPort dialog = app.Dialog<fConfigSerialPort>();
                    app.Do(() =>
                    {
                        dialog.cbbPuerto.SelectedItem = Scale.Port;
                        // A boxed int, which matches the int items by value.
                        dialog.cbbBaudRate.SelectedItem = 19200;
                        dialog.btnAceptar.PerformClick();
                    });
                    app.Settle();
                    Assert.Equal(Scale.Port, Settings.Default.PortName);
                    Assert.Equal(19200, Settings.Default.BaudRate);
                    Assert.True(app.Do(() => app.Get<Button>("btnConectar").Enabled));
                }
                // The next start reads what was saved, and the dialog shows it again.
                Settings.Default.Reload();
                using (App app = new App())
                {
                    Assert.Equal(Scale.Port, app.Main.puertoSerie.PortName);
                    Assert.Equal(19200, app.Main.puertoSerie.BaudRate);
                    // The send settings that were saved untouched read back as they were.
                    Assert.Equal('P', ClassConfigSend.cCaractercontrol);
                    app.Press("btnConfigSerialPort");
                    fConfigSerialPort dialog = app.Dialog<fConfigSerialPort>();
                    // The constructor reselects the saved values from the port it is handed.
                    Assert.Equal(Scale.Port, app.Do(() => dialog.cbbPuerto.SelectedItem));
                    Assert.Equal(19200, app.Do(() => dialog.cbbBaudRate.SelectedItem));
                    app.Do(() => dialog.btnCancelar.PerformClick());
                }
            }
        }

        [Fact]
        public void CancelAndAcceptWithoutPortChangeNothing()
        {
            Settings.Default.Reset();
            using (new Scale())
            using (App app = new App())
            {
                app.Press("btnConfigSerialPort");
                fConfigSerialPort dialog = app.Dialog<fConfigSerialPort>();
                // -1 clears the selection, which is the case the Accept check rejects.
                app.Do(() => dialog.cbbPuerto.SelectedIndex = -1);
                // Pressed without waiting, because the warning is modal and blocks the click until
                // MessageBoxText closes it.
                app.Press(dialog.btnAceptar);
                Assert.Equal("Seleccione un puerto.", app.MessageBoxText());
                Assert.True(app.Do(() => dialog.Visible));

                app.Do(() =>
                {
                    dialog.cbbPuerto.SelectedItem = Scale.Port;
                    dialog.cbbBaudRate.SelectedItem = 19200;
                    dialog.btnCancelar.PerformClick();
                });
                app.Settle();
                // These are the Reset defaults, an empty port name and 9600, untouched by the
                // cancelled choices.
                Assert.Equal("", Settings.Default.PortName);
                Assert.Equal(9600, Settings.Default.BaudRate);
                // fMain's own port keeps 9600, so Cancel wrote nothing into the shared SerialPort.
                Assert.Equal(9600, app.Main.puertoSerie.BaudRate);
            }
        }
    }
}
