using System;
using System.Diagnostics;

namespace SerialComm.Tests
{
    /// <summary>The scale stand-in, stubs/scale.py, on a port of its own.</summary>
    public sealed class Scale : IDisposable
    {
        public const string Port = "/dev/ttyACM9";
        private readonly Process process;

        public Scale(string weight = "12.5", string options = "")
        {
            process = Process.Start(new ProcessStartInfo("python3", "scale.py --port " + Port + " " + options + " " + weight)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            });
            // The scale prints its first line once the port is linked.
            process.StandardOutput.ReadLine();
        }

        public void Weigh(string weight)
        {
            process.StandardInput.WriteLine(weight);
            process.StandardInput.Flush();
            // Echoed once set, so a control character sent after this gets the new weight.
            process.StandardOutput.ReadLine();
        }

        /// <summary>Stops the scale as Ctrl-C does: it removes its port, as an unplugged scale.</summary>
        public void Dispose()
        {
            Process.Start("kill", "-INT " + process.Id).WaitForExit();
            process.WaitForExit();
        }
    }
}
