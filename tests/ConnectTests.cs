/*
 * Covers connecting to the scale's port. A first click opens the port and enables Send, and a
 * second click closes it. A port that vanished before connecting gives a Spanish error and no
 * connection. A port lost while open is noticed by the program itself.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using SerialComm.Properties;
using Xunit;

namespace SerialComm.Tests
{
    public class ConnectTests
    {
        [Fact]
        public void ConnectOpensThePortAndASecondClickClosesIt()
        {
            Settings.Default.Reset();
            using (new Scale())
            using (App app = new App())
            {
                app.ChoosePort(Scale.Port);
                app.Click("btnConectar");
                Assert.Equal(Scale.Port + " Conectado", app.Do(() => app.Main.lblStatus.Text));
                Assert.True(app.Main.puertoSerie.IsOpen);
                Assert.True(app.Do(() => app.Main.btnSend.Enabled));

                app.Click("btnConectar");
                // Nor does the reading thread take this close for a lost port afterwards.
                Thread.Sleep(500);
                Assert.Equal(Scale.Port + " No conectado", app.Do(() => app.Main.lblStatus.Text));
                Assert.False(app.Main.puertoSerie.IsOpen);
                Assert.False(app.Do(() => app.Main.btnSend.Enabled));
            }
        }

        [Fact]
        public void APortThatCannotBeOpenedShowsTheErrorAndStaysDisconnected()
        {
            Settings.Default.Reset();
            using (App app = new App())
            {
                // The scale exists only while the port is chosen, so at the connect click the
                // saved name no longer opens.
                using (new Scale())
                {
                    app.ChoosePort(Scale.Port);
                }
                // Press, not Click, because the error is a modal message box that would block
                // Invoke until it is answered.
                app.Press("btnConectar");
                Assert.Equal("El puerto seleccionado " + Scale.Port + " no está disponible.", app.MessageBoxText());
                app.Settle();
                Assert.Equal(Scale.Port + " No conectado", app.Do(() => app.Main.lblStatus.Text));
                Assert.False(app.Do(() => app.Main.btnSend.Enabled));
            }
        }

        [Fact]
        public void AScaleUnpluggedWhileConnectedLeavesTheWindowDisconnected()
        {
            Settings.Default.Reset();
            using (App app = new App())
            {
                using (new Scale())
                {
                    app.ChoosePort(Scale.Port);
                    app.Click("btnConectar");
                }
                App.Until(() => !app.Main.puertoSerie.IsOpen);
                // After a lost port the status carries no port name, unlike the deliberate close
                // in the first test.
                Assert.Equal("No conectado", app.Do(() => app.Main.lblStatus.Text));
                Assert.True(app.Do(() => app.Get<Button>("btnConectar").Enabled && !app.Main.btnSend.Enabled));
            }
        }
    }
}
