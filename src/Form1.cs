/*
 * Drives a serial device that reports four measuring channels. The user picks a port from a list
 * built by probing COM1 to COM11, connects, and then sends single-character commands that start or
 * stop a channel or set its divider. Incoming bytes are gathered four at a time on the serial
 * thread and handed to Display on the UI thread. Display slides them into a nine-byte window,
 * finds frames there, and turns each into a frequency or a status line, which it shows on the form
 * and appends to a log file. The log exists only between Connect and Disconnect. Each channel's
 * timer counts ticks, which Display shows and resets when a frequency for that channel arrives.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Last four bytes read from the port, filled on the serial thread and consumed by Display.
        /// </summary>
        byte[] buffer = new byte[4];
        /// <summary>
        /// How many bytes of buffer the reads have filled so far.
        /// </summary>
        int filled = 0;
        /// <summary>
        /// Sliding window over the last nine bytes, used to find frame boundaries.
        /// </summary>
        byte[] shift = new byte[9];
        /// <summary>
        /// Per-channel counts of Tick events from timer1 to timer4, each counting only while its
        /// channel is started. Display shows the count and resets it to zero when that channel's
        /// frequency frame is decoded, so the figure is the number of ticks between two frames.
        /// </summary>
        int interval1 = 0,interval2 = 0,interval3 = 0,interval4 = 0;
        /// <summary>
        /// Created on Connect and closed on Disconnect or form close; Display writes every decoded
        /// frame to it.
        /// </summary>
        StreamWriter log;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Toggles the connection, using the button's own text as the state, and does nothing until
        /// a port is chosen. Connect enables the send, channel and divider controls only after Open
        /// succeeds, and Disconnect disables them again, so the divider handlers, which do not
        /// check the port, are reachable only while it is open.
        /// </summary>
        private void connectButton_Click(object sender, EventArgs e)
        {
            if (comBox.SelectedItem != null)
            {
                if (connectButton.Text == "Connect")
                {
                    Port.PortName = (string)comBox.SelectedItem;

                    // A port that is busy or gone since the scan throws here, and the window stays
                    // disconnected.
                    try
                    {
                        Port.Open();
                    }
                    catch
                    {
                        return;
                    }
                    connectButton.Text = "Disconnect";
                    sendButton.Enabled = true;
                    chan1en.Enabled = true;
                    chan2en.Enabled = true;
                    chan3en.Enabled = true;
                    chan4en.Enabled = true;
                    div1sel.Enabled = true;
                    div2sel.Enabled = true;
                    div3sel.Enabled = true;
                    div4sel.Enabled = true;

                    // The file name is relative, so the file lands in the process's current
                    // directory. An existing file is appended to, which keeps earlier sessions,
                    // and each session starts with blank lines and a timestamped header.
                    if (!File.Exists("logfile.txt")) {log = new StreamWriter("logfile.txt");}
                    else {log = File.AppendText("logfile.txt");}
                    
                    log.WriteLine();
                    log.WriteLine();
                    log.WriteLine("CITAC v1.1 log " + System.DateTime.Now);
                    log.WriteLine();
                }
                else
                {
                    connectButton.Text = "Connect";
                    Port.Close();
                    sendButton.Enabled = false;
                    chan1en.Enabled = false;
                    chan2en.Enabled = false;
                    chan3en.Enabled = false;
                    chan4en.Enabled = false;
                    div1sel.Enabled = false;
                    div2sel.Enabled = false;
                    div3sel.Enabled = false;
                    div4sel.Enabled = false;

                    // Closing the writer flushes the session's buffered lines to the file.
                    log.Close();
                }
            }          
        }

        /// <summary>
        /// Rebuilds the port list each time it opens: a name is listed only if the port actually
        /// opens.
        /// </summary>
        private void comBox_DropDown(object sender, EventArgs e)
        {
            // The same Port object is reused for probing, so an open connection is ended before
            // the scan, as Disconnect ends it.
            if (Port.IsOpen)
            {
                connectButton_Click(sender, e);
            }

            comBox.Items.Clear();

            // The probe covers COM1 through COM11.
            for (int i = 0; i < 11; i++)
            {
                // PortName can be set only while the port is closed, which the disconnect above
                // and the Close below ensure on each pass.
                Port.PortName = "COM" + (i + 1);

                try
                {
                    Port.Open();
                    // A name that is missing or already in use throws in Open before this Add, so
                    // it is left out of the list.
                    comBox.Items.Add("COM" + (i + 1));
                    Port.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Sends the text box contents as they are, with no line ending added, then clears the box.
        /// The button is enabled only while connected, so the port is open here.
        /// </summary>
        private void sendButton_Click(object sender, EventArgs e)
        {
           Port.Write(SendBox.Text);
           SendBox.Text = null;
        }

        /// <summary>
        /// Runs on the serial port's worker thread, not the UI thread, so it touches no controls
        /// itself.
        /// </summary>
        private void Port_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {

            // Read may return fewer than 4 bytes, so each read goes on where the last one stopped
            // and Display runs once all four are filled. The loop takes every byte that waits, as
            // the event is not raised again for bytes left behind.
            while (Port.BytesToRead > 0)
            {
                // Asks only for the bytes still missing, so one group of four never takes bytes of
                // the next. Read returns at least one byte here, since BytesToRead is above zero.
                filled += Port.Read(buffer, filled, 4 - filled);
                if (filled == 4)
                {
                    filled = 0;
                    // Invoke runs Display on the UI thread, where labels and the list may be
                    // changed, and waits until it returns, so buffer is not refilled while Display
                    // still copies it.
                    this.Invoke(new EventHandler(Display));
                }
            }

        }

        /// <summary>
        /// Decodes four-byte frames: a header from 192 to 196, then three data bytes whose first is
        /// at most 15. A frame is accepted only when another valid header follows it four bytes
        /// later, so the newest frame is handled only once the next one has arrived.
        /// </summary>
        private void Display(object sender, EventArgs e)
        {
            double k;
            int i;

            // shift holds the previous five bytes followed by the latest four, so a frame that
            // straddles two reads can still be found.
            shift[0] = shift[4];
            shift[1] = shift[5];
            shift[2] = shift[6];
            shift[3] = shift[7];
            shift[4] = shift[8];
            shift[5] = buffer[0];
            shift[6] = buffer[1];
            shift[7] = buffer[2];
            shift[8] = buffer[3];

            // The start offsets 0 to 3 cover each position of a frame in the reads. Each test needs
            // bytes i through i+5 of the nine.
            for (i = 0; i < 4; i++)
            {
                // The window moves by four per call, so each byte of the stream sits at offsets 0
                // to 3 in exactly one call and no frame is handled twice. Until nine bytes have
                // come in, the leading zeros fail the header test.
                if ((shift[i] >= 192 && shift[i] <= 196 && shift[i + 1] <= 15) && (shift[i + 4] >= 192 && shift[i + 4] <= 196 && shift[i + 5] <= 15))
                {
                    switch (shift[i])
                    {
                        case 192:
                            // The three data bytes form a big-endian count, and the frequency is
                            // 100000000 divided by it, rounded to three decimals. Example: bytes
                            // 0, 1, 0 give a count of 256 and 390625 Hz. A count of zero gives
                            // infinity instead of an exception, since the division is in double.
                            k = (Math.Round((100000000.0 / (shift[1 + i] * 65536.0 + shift[2 + i] * 256.0 + shift[3 + i])), 3));
                            log.WriteLine(System.DateTime.Now + " Channel 1: " + Convert.ToString(k) + " Hz");
                            chan1.Text = "Channel1: " + Convert.ToString(k) + "Hz";
                            // The tick count since this channel's previous frequency frame is
                            // shown with the reading, then reset to start the next count.
                            time1.Text = "Interval: " + Convert.ToString(interval1) + "ms";
                            interval1 = 0;
                            break;
                        case 193:
                            k = (Math.Round((100000000.0 / (shift[1 + i] * 65536.0 + shift[2 + i] * 256.0 + shift[3 + i])), 3));
                            log.WriteLine(System.DateTime.Now + " Channel 2: " + Convert.ToString(k) + " Hz");
                            chan2.Text = "Channel2: " + Convert.ToString(k) + "Hz";
                            time2.Text = "Interval: " + Convert.ToString(interval2) + "ms";
                            interval2 = 0;
                            break;
                        case 194:
                            k = (Math.Round((100000000.0 / (shift[1 + i] * 65536.0 + shift[2 + i] * 256.0 + shift[3 + i])), 3));
                            log.WriteLine(System.DateTime.Now + " Channel 3: " + Convert.ToString(k) + " Hz");
                            chan3.Text = "Channel3: " + Convert.ToString(k) + "Hz";
                            time3.Text = "Interval: " + Convert.ToString(interval3) + "ms";
                            interval3 = 0;
                            break;
                        case 195:
                            k = (Math.Round((100000000.0 / (shift[1 + i] * 65536.0 + shift[2 + i] * 256.0 + shift[3 + i])), 3));
                            log.WriteLine(System.DateTime.Now + " Channel 4: " + Convert.ToString(k) + " Hz");
                            chan4.Text = "Channel4: " + Convert.ToString(k) + "Hz";
                            time4.Text = "Interval: " + Convert.ToString(interval4) + "ms";
                            interval4 = 0;
                            break;
                        case 196:
                            // A 196 header carries a status code in its last data byte. A listed
                            // code adds a line to both the list and the log; a code with an empty
                            // case, or one not listed, is matched and dropped without output.
                            switch (shift[3 + i])
                            {
                                case 65:
                                    ReceivedBox.Items.Add("Channel 1 start");
                                    log.WriteLine(System.DateTime.Now + " Channel 1 start");
                                    break;
                                case 66:
                                    ReceivedBox.Items.Add("Channel 1 stop");
                                    log.WriteLine(System.DateTime.Now + " Channel 1 stop");
                                    break;
                                case 67:
                                    
                                    break;
                                case 68:
                                    ReceivedBox.Items.Add("Channel 1 div 1");
                                    log.WriteLine(System.DateTime.Now + " Channel 1 div 1");
                                    break;
                                case 69:
                                    ReceivedBox.Items.Add("Channel 1 div 2");
                                    log.WriteLine(System.DateTime.Now + " Channel 1 div 2");
                                    break;
                                case 70:
                                    ReceivedBox.Items.Add("Channel 1 div 3");
                                    log.WriteLine(System.DateTime.Now + " Channel 1 div 3");
                                    break;
                                case 71:
                                    ReceivedBox.Items.Add("Channel 1 div 4");
                                    log.WriteLine(System.DateTime.Now + " Channel 1 div 4");
                                    break;
                                case 72:
                                    ReceivedBox.Items.Add("Channel 1 report");
                                    log.WriteLine(System.DateTime.Now + " Channel 1 report");
                                    break;
                                case 73:
                                    
                                    break;
                                case 74:
                                    
                                    break;
                                case 75:
                                    
                                    break;
                                case 76:
                                    
                                    break;
                                case 77:
                                    
                                    break;
                                case 78:
                                    
                                    break;
                                case 79:
                                    
                                    break;
                                case 80:
                                    
                                    break;
                                case 81:
                                    ReceivedBox.Items.Add("Channel 2 start");
                                    log.WriteLine(System.DateTime.Now + " Channel 2 start");
                                    break;
                                case 82:
                                    ReceivedBox.Items.Add("Channel 2 stop");
                                    log.WriteLine(System.DateTime.Now + " Channel 2 stop");
                                    break;
                                case 83:
                                    
                                    break;
                                case 84:
                                    ReceivedBox.Items.Add("Channel 2 div 1");
                                    log.WriteLine(System.DateTime.Now + " Channel 2 div 1");
                                    break;
                                case 85:
                                    ReceivedBox.Items.Add("Channel 2 div 2");
                                    log.WriteLine(System.DateTime.Now + " Channel 2 div 2");
                                    break;
                                case 86:
                                    ReceivedBox.Items.Add("Channel 2 div 3");
                                    log.WriteLine(System.DateTime.Now + " Channel 2 div 3");
                                    break;
                                case 87:
                                    ReceivedBox.Items.Add("Channel 2 div 4");
                                    log.WriteLine(System.DateTime.Now + " Channel 2 div 4");
                                    break;
                                case 88:
                                    ReceivedBox.Items.Add("Channel 2 report");
                                    log.WriteLine(System.DateTime.Now + " Channel 2 report");
                                    break;
                                case 89:
                                    
                                    break;
                                case 90:
                                    
                                    break;
                                case 91:
                                    
                                    break;
                                case 92:
                                    
                                    break;
                                case 93:
                                    
                                    break;
                                case 94:
                                    
                                    break;
                                case 95:
                                    
                                    break;
                                case 96:
                                    
                                    break;
                                case 97:
                                    ReceivedBox.Items.Add("Channel 3 start");
                                    log.WriteLine(System.DateTime.Now + " Channel 3 start");
                                    break;
                                case 98:
                                    ReceivedBox.Items.Add("Channel 3 stop");
                                    log.WriteLine(System.DateTime.Now + " Channel 3 stop");
                                    break;
                                case 99:
                                    
                                    break;
                                case 100:
                                    ReceivedBox.Items.Add("Channel 3 div 1");
                                    log.WriteLine(System.DateTime.Now + " Channel 3 div 1");
                                    break;
                                case 101:
                                    ReceivedBox.Items.Add("Channel 3 div 2");
                                    log.WriteLine(System.DateTime.Now + " Channel 3 div 2");
                                    break;
                                case 102:
                                    ReceivedBox.Items.Add("Channel 3 div 3");
                                    log.WriteLine(System.DateTime.Now + " Channel 3 div 3");
                                    break;
                                case 103:
                                    ReceivedBox.Items.Add("Channel 3 div 4");
                                    log.WriteLine(System.DateTime.Now + " Channel 3 div 4");
                                    break;
                                case 104:
                                    ReceivedBox.Items.Add("Channel 3 report");
                                    log.WriteLine(System.DateTime.Now + " Channel 3 report");
                                    break;
                                case 113:
                                    ReceivedBox.Items.Add("Channel 4 start");
                                    log.WriteLine(System.DateTime.Now + " Channel 4 start");
                                    break;
                                case 114:
                                    ReceivedBox.Items.Add("Channel 4 stop");
                                    log.WriteLine(System.DateTime.Now + " Channel 4 stop");
                                    break;
                                case 115:
                                    
                                    break;
                                case 116:
                                    ReceivedBox.Items.Add("Channel 4 div 1");
                                    log.WriteLine(System.DateTime.Now + " Channel 4 div1");
                                    break;
                                case 117:
                                    ReceivedBox.Items.Add("Channel 4 div 2");
                                    log.WriteLine(System.DateTime.Now + " Channel 4 div2");
                                    break;
                                case 118:
                                    ReceivedBox.Items.Add("Channel 4 div 3");
                                    log.WriteLine(System.DateTime.Now + " Channel 4 div3");
                                    break;
                                case 119:
                                    ReceivedBox.Items.Add("Channel 4 div 4");
                                    log.WriteLine(System.DateTime.Now + " Channel 4 div4");
                                    break;
                                case 120:
                                    ReceivedBox.Items.Add("Channel 4 report");
                                    log.WriteLine(System.DateTime.Now + " Channel 4 report"); 
                                    break;
                            }
                            break;
                    }
                }
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the serial port on exit so other programs can open it, and closes the log
            // so that the session's buffered lines reach the file.
            if (Port.IsOpen)
            {
                Port.Close();
                // Connect creates the log and Disconnect closes it, so the log is open exactly
                // when the port is, and one test covers both.
                log.Close();
            }
        }

        /// <summary>
        /// Sends channel 1's divider command when the list closes; indexes 0 to 3 match the shown
        /// values 1 to 4. Closing with nothing chosen leaves SelectedIndex at -1 and sends nothing,
        /// and picking the same value again sends it again.
        /// </summary>
        private void div1sel_DropDownClosed(object sender, EventArgs e)
        {
            switch (div1sel.SelectedIndex)
            {
                case 0:
                    Port.Write("D");
                    break;
                case 1:
                    Port.Write("E");
                    break;
                case 2:
                    Port.Write("F");
                    break;
                case 3:
                    Port.Write("G");
                    break;
            }
        }

        /// <summary>
        /// Starts or stops channel 1, reading the state from the button text, and runs its tick
        /// counter only while the channel is started. Nothing is sent or changed when the port is
        /// closed.
        /// </summary>
        private void chan1en_Click(object sender, EventArgs e)
        {
            if (Port.IsOpen)
            {
                if (chan1en.Text == "Start")
                {
                    Port.Write("A");
                    chan1en.Text = "Stop";
                    timer1.Enabled = true;
                }
                else
                {
                    Port.Write("B");
                    chan1en.Text = "Start";
                    timer1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same pattern as channel 1's divider list, with channel 2's own four command letters.
        /// </summary>
        private void div2sel_DropDownClosed(object sender, EventArgs e)
        {
            switch (div2sel.SelectedIndex)
            {
                case 0:
                    Port.Write("T");
                    break;
                case 1:
                    Port.Write("U");
                    break;
                case 2:
                    Port.Write("V");
                    break;
                case 3:
                    Port.Write("W");
                    break;
            }
        }

        /// <summary>
        /// Same start and stop toggle as channel 1, with channel 2's letters and timer2.
        /// </summary>
        private void chan2en_Click(object sender, EventArgs e)
        {
            if (Port.IsOpen)
            {
                if (chan2en.Text == "Start")
                {
                    Port.Write("Q");
                    chan2en.Text = "Stop";
                    timer2.Enabled = true;
                }
                else
                {
                    Port.Write("R");
                    chan2en.Text = "Start";
                    timer2.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same pattern as channel 1's divider list, with channel 3's own four command letters.
        /// </summary>
        private void div3sel_DropDownClosed(object sender, EventArgs e)
        {
            switch (div3sel.SelectedIndex)
            {
                case 0:
                    Port.Write("d");
                    break;
                case 1:
                    Port.Write("e");
                    break;
                case 2:
                    Port.Write("f");
                    break;
                case 3:
                    Port.Write("g");
                    break;
            }
        }

        /// <summary>
        /// Same start and stop toggle as channel 1, with channel 3's letters and timer3.
        /// </summary>
        private void chan3en_Click(object sender, EventArgs e)
        {
            if (Port.IsOpen)
            {
                if (chan3en.Text == "Start")
                {
                    Port.Write("a");
                    chan3en.Text = "Stop";
                    timer3.Enabled = true;
                }
                else
                {
                    Port.Write("b");
                    chan3en.Text = "Start";
                    timer3.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same pattern as channel 1's divider list, with channel 4's own four command letters.
        /// </summary>
        private void div4sel_DropDownClosed(object sender, EventArgs e)
        {
            switch (div4sel.SelectedIndex)
            {
                case 0:
                    Port.Write("t");
                    break;
                case 1:
                    Port.Write("u");
                    break;
                case 2:
                    Port.Write("v");
                    break;
                case 3:
                    Port.Write("w");
                    break;
            }
        }

        /// <summary>
        /// Same start and stop toggle as channel 1, with channel 4's letters and timer4.
        /// </summary>
        private void chan4en_Click(object sender, EventArgs e)
        {
            if (Port.IsOpen)
            {
                if (chan4en.Text == "Start")
                {
                    Port.Write("q");
                    chan4en.Text = "Stop";
                    timer4.Enabled = true;
                }
                else
                {
                    Port.Write("r");
                    chan4en.Text = "Start";
                    timer4.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Adds one per Tick event while channel 1 runs; the count is not reset on Stop, only by
        /// Display when a channel 1 frequency arrives.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            interval1 ++;
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            interval2 ++;
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            interval3 ++;
        }

        private void timer4_Tick(object sender, EventArgs e)
        {
            interval4 ++;
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }
    }
}
