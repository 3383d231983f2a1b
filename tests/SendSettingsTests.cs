/*
 * Checks that send settings chosen in fConfigSendControl reach both ClassConfigSend and
 * Settings.Default, and that a new App loads them back at start. Each test calls
 * Settings.Default.Reset first so that values saved by an earlier test do not carry over. The last
 * test feeds the dialog bad input and requires a specific warning for each case. After Cancel, the
 * dialog must leave the settings as Reset left them.
 */
using System.Windows.Forms;
using SerialComm.Properties;
using Xunit;

namespace SerialComm.Tests
{
    public class SendSettingsTests
    {
        [Fact]
        public void ContinuousSettingsAreSavedAndReadBackAtTheNextStart()
        {
            Settings.Default.Reset();
            using (App app = new App())
            {
                app.ChooseContinuous("120", 1);
                Assert.True(Settings.Default.bSendContinuo);
                Assert.Equal(120, Settings.Default.iTimeSendContinuo);
                Assert.Equal(1, Settings.Default.iLineas);
                Assert.Equal(500, app.Main.iTimeMilisegundos);
            }
            // Reload rereads the stored settings, and clearing the static flag means the true read
            // below can only come from the second App loading them at start.
            Settings.Default.Reload();
            ClassConfigSend.bSendContinuo = false;
            using (App app = new App())
            {
                Assert.True(ClassConfigSend.bSendContinuo);
                Assert.Equal(120, ClassConfigSend.iTimeSendContinuo);
                Assert.Equal(1, ClassConfigSend.iLineas);
            }
        }

        [Fact]
        public void SingleModeKeepsTheLinesChosen()
        {
            Settings.Default.Reset();
            using (App app = new App())
            {
                app.Press("btnConfigSendControl");
                fConfigSendControl dialog = app.Dialog<fConfigSendControl>();
                app.Do(() =>
                {
                    app.Get<ComboBox>(dialog, "cbbLineas").SelectedIndex = 2;
                    dialog.btnAceptar.PerformClick();
                });
                app.Settle();
                Assert.Equal(2, ClassConfigSend.iLineas);
                Assert.Equal(2, Settings.Default.iLineas);
            }
        }

        [Fact]
        public void TheDialogWarnsAndStaysOpenOnAnEmptyCharacterLettersOrAnOutOfRangeRate()
        {
            Settings.Default.Reset();
            using (App app = new App())
            {
                app.Press("btnConfigSendControl");
                fConfigSendControl dialog = app.Dialog<fConfigSendControl>();

                app.Do(() => dialog.tbxComando1.Text = "");
                app.Press(dialog.btnAceptar);
                Assert.Equal("Ingresar el caracter a enviar.", app.MessageBoxText());

                app.Do(() => app.Get<RadioButton>(dialog, "radioButton2").PerformClick());
                // BeginInvoke posts the edit without waiting for it, so the test thread stays free
                // to read the message box that the edit raises.
                app.Main.BeginInvoke(new System.Action(() => dialog.txIntervalo.Text = "6a"));
                Assert.Equal("Ingresar únicamente números.", app.MessageBoxText());
                // After the warning, the letters are removed and the box is left empty.
                App.Until(() => app.Do(() => dialog.txIntervalo.Text) == "");

                // Both values lie just outside the range 1 to 120, and each must be rejected.
                foreach (string samples in new[] { "0", "121" })
                {
                    app.Do(() => dialog.txIntervalo.Text = samples);
                    app.Press(dialog.btnAceptar);
                    Assert.Equal("Número de muestras debe ser un valor entre 1 y 120.", app.MessageBoxText());
                }
                Assert.True(app.Do(() => dialog.Visible));
                app.Do(() => dialog.btnCancelar.PerformClick());
                app.Settle();
                // Cancel keeps the values Reset left, so the rate typed above is not stored.
                Assert.False(ClassConfigSend.bSendContinuo);
                Assert.Equal(60, ClassConfigSend.iTimeSendContinuo);
            }
        }
    }
}
