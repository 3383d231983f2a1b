/*
 * Connects to a scale process reading 12.5 and sends once. It checks the label text, its font
 * size, and the ASCII and hex copies of the raw reply, then sets a new weight and sends again.
 */
using System;
using System.Windows.Forms;
using SerialComm.Properties;
using Xunit;

namespace SerialComm.Tests
{
    public class SendTests
    {
        [Fact]
        public void SingleSendShowsTheScalesReading()
        {
            Settings.Default.Reset();
            using (Scale scale = new Scale("12.5"))
            using (App app = new App())
            {
                app.ChoosePort(Scale.Port);
                app.Click("btnConectar");
                app.Click("btnSend");
                string nl = Environment.NewLine;
                App.Until(() => app.Text("lbltest") == "PESO 12.50 kg" + nl + nl);
                // Two lines (the reading and what follows its CR) take the two-line font.
                Assert.Equal(55, app.Do(() => app.Get<Label>("lbltest").Font.Size));
                // The raw text still ends in the CR that the scale sent.
                Assert.Equal("PESO 12.50 kg\r", ClassAsciiHex.ssAscii);
                Assert.Equal("50 45 53 4F 20 31 32 2E 35 30 20 6B 67 0D ", ClassAsciiHex.ssHex);

                scale.Weigh("3.75");
                app.Click("btnSend");
                App.Until(() => app.Text("lbltest") == "PESO 3.75 kg" + nl + nl);
            }
        }
    }
}
