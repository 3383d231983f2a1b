/*
 * Runs continuous sending against a scale process, then stops that process so its port goes away,
 * and checks that the window falls back to not connected. When a new scale appears on the same
 * port, the window must connect again by itself. The app and both scales share one fresh temporary
 * sysfs directory, passed through SERIALCOMM_SYSFS and --sysfs.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SerialComm.Properties;
using Xunit;

namespace SerialComm.Tests
{
    public class ReconnectTests
    {
        [Fact]
        public void AScaleLostDuringContinuousSendingIsFoundAndConnectedAgain()
        {
            Settings.Default.Reset();
            string sysfs = Path.Combine(Path.GetTempPath(), "sysfs-" + Guid.NewGuid());
            Environment.SetEnvironmentVariable("SERIALCOMM_SYSFS", sysfs);
            App app = new App();
            using (new Scale("12.5", "--sysfs " + sysfs))
            {
                app.ChoosePort(Scale.Port);
                app.ChooseContinuous("120", 0);
                app.Click("btnConectar");
                app.Click("btnSend");
                App.Until(() => app.Text("lbltest").Contains("PESO 12.50 kg"));
            }
            // Nothing is clicked here, so the port closing and the enabled connect button must
            // come from the app noticing that its port is gone.
            App.Until(() => !app.Main.puertoSerie.IsOpen);
            Assert.EndsWith("No conectado", app.Do(() => app.Main.lblStatus.Text));
            Assert.True(app.Do(() => app.Get<Button>("btnConectar").Enabled));

            // The window closes before the scale stops again.
            using (new Scale("4.5", "--sysfs " + sysfs))
            using (app)
            {
                App.Until(() => app.Do(() => app.Main.lblStatus.Text) == Scale.Port + " Conectado");
                Assert.True(app.Do(() => app.Main.btnSend.Enabled));
            }
        }
    }
}
