// Stand-in for the serial event thread of the .NET Framework, which Mono's SerialPort lacks, and
// the start of the program beside the counter stand-in: it is not part of the program. It runs
// the program's own Main with a counter linked as COM3, its channels' frequencies given on the
// command line in Hz, and raises Port's DataReceived while bytes wait in it.
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace stubs
{
    public static class Start
    {
        [STAThread]
        static void Main(string[] args)
        {
            using (new Counter("COM3", Array.ConvertAll(args, double.Parse)))
            {
                Thread events = new Thread(RaiseEvents);
                events.IsBackground = true;
                events.Start();
                typeof(program.Form1).Assembly.EntryPoint.Invoke(null, null);
            }
        }

        static void RaiseEvents()
        {
            while (Application.OpenForms.Count == 0)
            {
                Thread.Sleep(10);
            }
            SerialPort port = PortOf(Application.OpenForms[0]);

            while (true)
            {
                try
                {
                    RaiseDataReceived(port);
                }
                catch (Exception)
                {
                    // The port or the window closed while the event ran. The next bytes raise it
                    // again.
                }
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// The form's serial port, which the designer keeps in the private field Port.
        /// </summary>
        public static SerialPort PortOf(Form form)
        {
            return (SerialPort)form.GetType().GetField("Port", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Raises port's DataReceived through Mono's internal SerialPort.OnDataReceived, once, when
        /// bytes wait in it.
        /// </summary>
        public static void RaiseDataReceived(SerialPort port)
        {
            MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(SerialDataReceivedEventArgs) }, null);
            object chars = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null);

            if (port.IsOpen && port.BytesToRead > 0)
            {
                raise.Invoke(port, new object[] { chars });
            }
        }
    }
}
