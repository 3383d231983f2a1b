using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SerialComm.Tests
{
    /// <summary>
    /// The program started as its Main starts it, on a UI thread of its own; the test drives fMain
    /// through Invoke and answers its dialogs and message boxes.
    /// </summary>
    public sealed class App : IDisposable
    {
        public readonly fMain Main;
        private readonly Thread ui;
        private IAsyncResult pressed;

        public App()
        {
            ui = new Thread(() => typeof(fMain).Assembly.EntryPoint.Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Main = Wait(() => Application.OpenForms.OfType<fMain>().FirstOrDefault(f => f.InvokeRequired && f.Visible));
        }

        public T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public T Get<T>(string field)
        {
            return Get<T>(Main, field);
        }

        public T Do<T>(Func<T> f)
        {
            return (T)Main.Invoke(f);
        }

        public void Do(Action a)
        {
            Main.Invoke(a);
        }

        public void Click(string button)
        {
            Do(() => Get<Button>(button).PerformClick());
        }

        /// <summary>Clicks without waiting, for a click that opens a modal dialog or message box.</summary>
        public void Press(string button)
        {
            pressed = Press(Get<Button>(button));
        }

        public IAsyncResult Press(Button button)
        {
            return Main.BeginInvoke(new Action(button.PerformClick));
        }

        /// <summary>Waits until the last Press has returned, its dialog closed.</summary>
        public void Settle()
        {
            Assert.True(pressed.AsyncWaitHandle.WaitOne(10000));
        }

        /// <summary>Chooses the port in the port dialog, as a user does, and accepts.</summary>
        public void ChoosePort(string port)
        {
            Press("btnConfigSerialPort");
            fConfigSerialPort dialog = Dialog<fConfigSerialPort>();
            Do(() =>
            {
                dialog.cbbPuerto.SelectedItem = port;
                dialog.btnAceptar.PerformClick();
            });
            Settle();
        }

        /// <summary>Opens the send settings, chooses continuous mode at the given rate and lines, and accepts.</summary>
        public void ChooseContinuous(string samples, int lines)
        {
            Press("btnConfigSendControl");
            fConfigSendControl dialog = Dialog<fConfigSendControl>();
            Do(() =>
            {
                Get<RadioButton>(dialog, "radioButton2").PerformClick();
                dialog.txIntervalo.Text = samples;
                Get<ComboBox>(dialog, "cbbLineas").SelectedIndex = lines;
                dialog.btnAceptar.PerformClick();
            });
            Settle();
        }

        /// <summary>Raises a control's Click as a mouse click does (a CheckBox toggles first).</summary>
        public void ClickOn(Control control)
        {
            Do(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty }));
        }

        public string Text(string control)
        {
            return Do(() => Get<Control>(control).Text);
        }

        public T Dialog<T>() where T : Form
        {
            return Wait(() => Do(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)));
        }

        /// <summary>Waits for a message box, closes it and returns its text.</summary>
        public string MessageBoxText()
        {
            Form box = Wait(() => Do(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible)));
            return Do(() =>
            {
                string text = Get<string>(box, "msgbox_text");
                box.Close();
                return text;
            });
        }

        public static T Wait<T>(Func<T> f, int seconds = 10) where T : class
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(50))
            {
                T value = f();
                if (value != null) return value;
            }
            throw new TimeoutException();
        }

        public static void Until(Func<bool> f, int seconds = 10)
        {
            Wait(() => f() ? "" : null, seconds);
        }

        public void Dispose()
        {
            if (pressed != null) Settle();
            Do(() => Main.Close());
            ui.Join();
        }
    }
}
