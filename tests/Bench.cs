using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using stubs;

namespace tests
{
    /// <summary>
    /// Form1, shown in a new working directory beside counter stand-ins linked there, and used
    /// from the test's thread. The serial event is raised there too, as the stand-in's start does.
    /// </summary>
    class Bench : IDisposable
    {
        string saved = Environment.CurrentDirectory;
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public List<Counter> Counters = new List<Counter>();
        public program.Form1 Form;

        public Bench(params string[] ports)
        {
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            foreach (string name in ports)
            {
                Counters.Add(new Counter(name, 1000, 2000, 3000, 4000));
            }
            Form = new program.Form1();
            Form.Show();
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls[name];
        }

        public SerialPort Port
        {
            get { return Start.PortOf(Form); }
        }

        public string[] Messages
        {
            get { return Get<ListBox>("ReceivedBox").Items.Cast<string>().ToArray(); }
        }

        public string Log
        {
            get { return File.ReadAllText("logfile.txt"); }
        }

        /// <summary>
        /// Raises a control's event through its protected On method, as a user's action does.
        /// </summary>
        public void Raise(string control, string method)
        {
            Control target = Form.Controls[control];
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(EventArgs) }, null).Invoke(target, new object[] { EventArgs.Empty });
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        /// <summary>
        /// Scans the ports, chooses the first found and connects to it.
        /// </summary>
        public void Connect()
        {
            Raise("comBox", "OnDropDown");
            Get<ComboBox>("comBox").SelectedIndex = 0;
            Click("connectButton");
        }

        /// <summary>
        /// Runs the form, raising the serial event while bytes wait, until done holds or the time
        /// runs out, and tells whether done holds.
        /// </summary>
        public bool Pump(Func<bool> done, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                Start.RaiseDataReceived(Port);
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return done();
        }

        /// <summary>
        /// Has the first counter send bytes and, once they are all there, raises the serial event.
        /// </summary>
        public void Feed(params byte[] data)
        {
            Counters[0].Send(data);
            DateTime end = DateTime.Now.AddSeconds(5);
            while (Port.BytesToRead < data.Length && DateTime.Now < end)
            {
                Thread.Sleep(5);
            }
            Start.RaiseDataReceived(Port);
        }

        public void Dispose()
        {
            Form.Dispose();
            foreach (Counter counter in Counters)
            {
                counter.Dispose();
            }
            Environment.CurrentDirectory = saved;
            Directory.Delete(folder, true);
        }
    }
}
