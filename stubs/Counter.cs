// Stand-in for the CITAC v1.1 counter, a device that this machine lacks: it is not part of the
// program. It opens a pseudo-terminal, links its far end under a COM name in the working
// directory, where Mono's SerialPort opens it, and answers there as the counter does. Each
// command letter is answered with the message frame 196, 0, 0, letter, and a started channel
// sends a reading frame 191 + channel and its count, high byte first, about every 100 ms.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace stubs
{
    public class Counter : IDisposable
    {
        const int O_RDWR = 2, O_NOCTTY = 256, O_NONBLOCK = 2048;

        [DllImport("libc", SetLastError = true)]
        static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)]
        static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)]
        static extern int unlockpt(int fd);
        [DllImport("libc")]
        static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)]
        static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)]
        static extern int symlink(string target, string path);
        [DllImport("libc")]
        static extern IntPtr read(int fd, byte[] data, IntPtr count);
        [DllImport("libc")]
        static extern IntPtr write(int fd, byte[] data, IntPtr count);
        [DllImport("libc")]
        static extern int close(int fd);

        string link;
        int master, slave;
        int[] counts = new int[4];
        bool[] running = new bool[4];
        volatile bool stopped = false;
        Thread thread;

        /// <summary>
        /// Links a new counter as name in the working directory, hz giving each channel's
        /// frequency.
        /// </summary>
        public Counter(string name, params double[] hz)
        {
            master = posix_openpt(O_RDWR | O_NOCTTY | O_NONBLOCK);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
            {
                throw new IOException("No pseudo-terminal: error " + Marshal.GetLastWin32Error());
            }
            string far = Marshal.PtrToStringAnsi(ptsname(master));

            // The counter holds the far end open too, so that the near end stays readable while
            // the program has the port closed.
            slave = open(far, O_RDWR | O_NOCTTY);
            link = Path.Combine(Environment.CurrentDirectory, name);
            if (slave < 0 || symlink(far, link) != 0)
            {
                throw new IOException("Can't link " + far + " as " + link + ": error " + Marshal.GetLastWin32Error());
            }
            for (int n = 0; n < 4; n++)
            {
                counts[n] = (int)Math.Round(100000000.0 / hz[n]);
            }
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Writes bytes to the program, as the counter's serial line does.
        /// </summary>
        public void Send(params byte[] data)
        {
            lock (this)
            {
                write(master, data, (IntPtr)data.Length);
            }
        }

        void Run()
        {
            byte[] command = new byte[1];
            DateTime next = DateTime.Now;

            while (!stopped)
            {
                while ((long)read(master, command, (IntPtr)1) == 1)
                {
                    Answer(command[0]);
                }
                if (DateTime.Now >= next)
                {
                    next = DateTime.Now.AddMilliseconds(100);
                    for (int n = 0; n < 4; n++)
                    {
                        if (running[n])
                        {
                            Send((byte)(192 + n), (byte)(counts[n] >> 16), (byte)(counts[n] >> 8), (byte)counts[n]);
                        }
                    }
                }
                Thread.Sleep(5);
            }
        }

        void Answer(byte letter)
        {
            // Each channel's letters lie in a block of 16 from 65, 81, 97 and 113: start, stop,
            // then dividers 1..4 from the fourth, and report after them.
            int n = (letter - 65) / 16, code = (letter - 65) % 16;
            if (letter < 65 || n > 3 || code == 2 || code > 7)
            {
                return;
            }
            if (code < 2)
            {
                running[n] = code == 0;
            }
            Send(196, 0, 0, letter);
        }

        public void Dispose()
        {
            stopped = true;
            thread.Join();
            File.Delete(link);
            close(slave);
            close(master);
        }
    }
}
