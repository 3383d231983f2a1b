/*
 * Checks the values window against readings from the scale. After one reading, the window must
 * list each character as its decimal code in brackets and as two-digit hex. It must also follow a
 * new reading, hide on its exit button and open again after a system close.
 */
using System;
using System.Windows.Forms;
using SerialComm.Properties;
using Xunit;

namespace SerialComm.Tests
{
    public class AsciiHexTests
    {
        [Fact]
        public void TheWindowShowsTheLastReadingAsCodesAndHexAndFollowsNewOnes()
        {
            Settings.Default.Reset();
            using (Scale scale = new Scale("12.5"))
            using (App app = new App())
            {
                app.ChoosePort(Scale.Port);
                app.Click("btnConectar");
                app.Click("btnSend");
                // Waits on the shared static the window shows, so the reading has arrived before
                // the window opens.
                App.Until(() => ClassAsciiHex.ssAscii == "PESO 12.50 kg\r");

                app.Click("btnAsciiHex");
                fValores window = app.Get<fValores>("mfValores");
                app.ClickOn(window.checkBox3);
                app.ClickOn(window.checkBox1);
                string nl = Environment.NewLine;
                // Each character of PESO 12.50 kg plus CR: for example, P is 80 decimal and 50
                // hex, and the trailing CR is 13 and 0D.
                Assert.Equal("[80] [69] [83] [79] [32] [49] [50] [46] [53] [48] [32] [107] [103] [13] " + nl, app.Do(() => window.tbxSymbols.Text));
                Assert.Equal("50 45 53 4F 20 31 32 2E 35 30 20 6B 67 0D " + nl, app.Do(() => window.tbxHex.Text));

                scale.Weigh("3.75");
                app.Click("btnSend");
                App.Until(() => app.Do(() => window.tbxHex.Text) == "50 45 53 4F 20 33 2E 37 35 20 6B 67 0D " + nl);
                Assert.Equal("[80] [69] [83] [79] [32] [51] [46] [55] [53] [32] [107] [103] [13] " + nl, app.Do(() => window.tbxSymbols.Text));

                // The exit button only hides the window, so mfValores can be shown again.
                app.Do(() => app.Get<Button>(window, "btnSalir").PerformClick());
                Assert.False(app.Do(() => window.Visible));

                // Closed by the system (Alt+F4), the window opens again on the next click.
                app.Do(() => window.Close());
                app.Click("btnAsciiHex");
                Assert.True(app.Do(() => app.Get<fValores>("mfValores").Visible));
            }
        }
    }
}
