using System;
using System.Reflection;
using System.Windows.Forms;
using SerialComm.Properties;
using Xunit;

namespace SerialComm.Tests
{
    public class DisplayTests
    {
        /// <summary>A reading as the reading thread leaves it, handled as timer2's tick handles it.</summary>
        private static Label Show(App app, string reading, int lines)
        {
            ClassConfigSend.iLineas = lines;
            typeof(fMain).GetField("sDataSerial", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(app.Main, reading);
            app.Do(() => typeof(fMain).GetMethod("vTimeOutRxDataSerial", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app.Main, new object[] { null, EventArgs.Empty }));
            return app.Get<Label>("lbltest");
        }

        [Fact]
        public void TheLinesSettingPicksTheLinesShownAndTheFont()
        {
            Settings.Default.Reset();
            using (App app = new App())
            {
                string nl = Environment.NewLine;
                // Auto shows every segment split on CR: three take the three-line font.
                Label label = Show(app, "A\rB\r", 0);
                Assert.Equal("A" + nl + "B" + nl + nl, app.Do(() => label.Text));
                Assert.Equal(50, app.Do(() => label.Font.Size));
                // More lines asked for than received: the two there are shown, in the two-line font.
                Show(app, "A\r", 3);
                Assert.Equal("A" + nl + nl, app.Do(() => label.Text));
                Assert.Equal(55, app.Do(() => label.Font.Size));
                // One line: the font follows its length.
                Show(app, "PESO BRUTO 1234.56 kg\rTARA 0.00 kg\r", 1);
                Assert.Equal(nl + "PESO BRUTO 1234.56 kg" + nl, app.Do(() => label.Text));
                Assert.Equal(40, app.Do(() => label.Font.Size));
            }
        }
    }
}
