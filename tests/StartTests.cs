/*
 * Starts Viewer.exe through its own entry point on an STA thread inside a separate AppDomain. It
 * then reads the window from within that domain through a Probe proxy. The probe records the
 * title, the status and the enabled state of three buttons, then clicks the title and reads
 * lbltest. Finally it closes the window so that the UI thread can end before the domain is
 * unloaded.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SerialComm.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Reads the window that Viewer.exe's own Main opened in another AppDomain, where Viewer is
        /// the entry assembly that the title is made from, then closes it.
        /// </summary>
        public class Probe : MarshalByRefObject
        {
            public string[] Read()
            {
                // Only a visible fMain that belongs to another thread qualifies, which means the
                // window on the Viewer UI thread.
                fMain main = App.Wait(() => Application.OpenForms.OfType<fMain>().FirstOrDefault(f => f.InvokeRequired && f.Visible));
                return (string[])main.Invoke(new Func<string[]>(() =>
                {
                    // The title, the connect button and lbltest are read as non-public fields
                    // through reflection.
                    Func<string, Control> field = name => (Control)typeof(fMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                    string[] seen =
                    {
                        field("lblTitle").Text, main.lblStatus.Text,
                        string.Format("{0} {1} {2}", field("btnConectar").Enabled, main.btnConfigSendControl.Enabled, main.btnSend.Enabled),
                        null
                    };
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field("lblTitle"), new object[] { EventArgs.Empty });
                    seen[3] = field("lbltest").Text;
                    main.Close();
                    return seen;
                }));
            }
        }

        [Fact]
        public void MainOpensTheWindowReadyToConfigureAndConnect()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            AppDomain domain = AppDomain.CreateDomain("Viewer", null, new AppDomainSetup { ApplicationBase = dir });
            Thread ui = new Thread(() => domain.ExecuteAssembly(dir + "Viewer.exe"));
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Probe derives from MarshalByRefObject, so this returns a proxy and Read runs inside
            // the Viewer domain, where OpenForms lists that domain's windows.
            Probe probe = (Probe)domain.CreateInstanceAndUnwrap(typeof(Probe).Assembly.FullName, typeof(Probe).FullName);
            string[] seen = probe.Read();
            // The UI thread must end within ten seconds once Read has closed the window.
            Assert.True(ui.Join(10000));
            AppDomain.Unload(domain);

            Assert.Equal(new[] { "Viewer v1.1", "No conectado", "True True False", "2.10" }, seen);
        }
    }
}
