/*
 * Runs continuous mode with the scale. Send starts repeated readings at the rate set in the send
 * dialog and disables Connect. A new weight appears on a following reading, and a second Send
 * stops the readings so later weights are not shown.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using SerialComm.Properties;
using Xunit;

namespace SerialComm.Tests
{
    public class ContinuousTests
    {
        [Fact]
        public void SendStartsAndStopsReadingsAtTheConfiguredRate()
        {
            Settings.Default.Reset();
            using (Scale scale = new Scale("12.5"))
            using (App app = new App())
            {
                app.ChoosePort(Scale.Port);
                // Rate 120 with line choice 1, which shows a single line.
                app.ChooseContinuous("120", 1);
                app.Click("btnConectar");
                app.Click("btnSend");
                Assert.False(app.Do(() => app.Get<Button>("btnConectar").Enabled));

                // One line is shown, below a line break, in the font for its length.
                string nl = Environment.NewLine;
                App.Until(() => app.Text("lbltest") == nl + "PESO 12.50 kg" + nl);
                // 65 is the font size expected for the 13-character line PESO 12.50 kg.
                Assert.Equal(65, app.Do(() => app.Get<Label>("lbltest").Font.Size));

                // 120 a minute: a send every 500 ms after each reading.
                HashSet<string> sends = new HashSet<string>();
                for (DateTime end = DateTime.Now.AddSeconds(3); DateTime.Now < end; Thread.Sleep(20))
                {
                    sends.Add(app.Text("lblLog1"));
                }
                // About six sends fit in 3 seconds; the range leaves room for timing.
                Assert.InRange(sends.Count, 4, 7);

                scale.Weigh("3.75");
                App.Until(() => app.Text("lbltest") == nl + "PESO 3.75 kg" + nl);

                app.Click("btnSend");
                Assert.True(app.Do(() => app.Get<Button>("btnConectar").Enabled));
                scale.Weigh("9.99");
                Thread.Sleep(1500);
                Assert.Equal(nl + "PESO 3.75 kg" + nl, app.Text("lbltest"));
            }
        }
    }
}
