// Stand-in for System.Management on Linux, where Mono's ManagementObjectSearcher.Get() throws
// NotImplementedException. It answers only "SELECT * FROM Win32_SerialPort", with one object a port of
// SerialPort.GetPortNames(): DeviceID and Name are the port's name; PNPDeviceID is
// USB\VID_xxxx&PID_yyyy\serial of the USB device that sysfs holds the port under, or empty.
// The sysfs root is the environment variable SERIALCOMM_SYSFS, /sys when unset.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string scope, string queryString)
        {
            query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            if (!string.Equals(query.Trim(), "SELECT * FROM Win32_SerialPort", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException(query);
            }
            string root = Environment.GetEnvironmentVariable("SERIALCOMM_SYSFS");
            if (string.IsNullOrEmpty(root)) root = "/sys";
            List<ManagementObject> ports = new List<ManagementObject>();
            foreach (string port in SerialPort.GetPortNames())
            {
                ManagementObject mo = new ManagementObject();
                mo.properties["DeviceID"] = port;
                mo.properties["Name"] = port;
                mo.properties["PNPDeviceID"] = UsbDeviceId(Path.Combine(root, "class", "tty", Path.GetFileName(port), "device"));
                ports.Add(mo);
            }
            return new ManagementObjectCollection(ports);
        }

        // Walks up from the port's device folder to the USB device, the first one with an idVendor file.
        private static string UsbDeviceId(string device)
        {
            IntPtr p = realpath(device, IntPtr.Zero);
            if (p == IntPtr.Zero) return "";
            string dir = Marshal.PtrToStringAnsi(p);
            free(p);
            for (; dir != null; dir = Path.GetDirectoryName(dir))
            {
                if (File.Exists(Path.Combine(dir, "idVendor")))
                {
                    return string.Format("USB\\VID_{0}&PID_{1}\\{2}", Read(dir, "idVendor").ToUpperInvariant(),
                        Read(dir, "idProduct").ToUpperInvariant(), Read(dir, "serial"));
                }
            }
            return "";
        }

        private static string Read(string dir, string name)
        {
            string file = Path.Combine(dir, name);
            return File.Exists(file) ? File.ReadAllText(file).Trim() : "";
        }

        [DllImport("libc")]
        private static extern IntPtr realpath(string path, IntPtr resolved);

        [DllImport("libc")]
        private static extern void free(IntPtr p);
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }
}
