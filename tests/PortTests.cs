/*
 * Drives Form1's controls against counters that Bench links under COM names in a fresh working
 * directory. The tests cover scanning, connecting and disconnecting, starting and stopping a
 * channel, choosing a divider, sending typed text and closing the window. Each test checks the
 * port's state, which controls are enabled and, where a session ends, the log file in that
 * directory.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace tests
{
    public class PortTests
    {
        [Fact]
        public void ScanListsEachCounterFromCom1()
        {
            // No COM2 lies between the two counters, so the scan must list exactly the linked
            // names, in order.
            using (Bench bench = new Bench("COM1", "COM3"))
            {
                bench.Raise("comBox", "OnDropDown");
                Assert.Equal(new object[] { "COM1", "COM3" }, bench.Get<ComboBox>("comBox").Items.Cast<object>());
            }
        }

        [Fact]
        public void ConnectThenDisconnectOpensClosesAndLogsASession()
        {
            using (Bench bench = new Bench("COM3"))
            {
                bench.Connect();
                Assert.True(bench.Port.IsOpen);
                Assert.Equal("COM3", bench.Port.PortName);
                Assert.True(bench.Get<Button>("sendButton").Enabled);
                Assert.True(bench.Get<ComboBox>("div4sel").Enabled);

                bench.Click("connectButton");
                Assert.False(bench.Port.IsOpen);
                Assert.Equal("Connect", bench.Get<Button>("connectButton").Text);
                Assert.False(bench.Get<Button>("chan4en").Enabled);
                // Each Bench has a new working directory, so the log holds only this session's
                // entry.
                Assert.StartsWith(Environment.NewLine + Environment.NewLine + "CITAC v1.1 log ", bench.Log);
            }
        }

        [Fact]
        public void ScanWhileConnectedEndsTheSessionFirst()
        {
            using (Bench bench = new Bench("COM3"))
            {
                bench.Connect();
                // A scan while the port is open ends the session just as a disconnect does.
                bench.Raise("comBox", "OnDropDown");
                Assert.False(bench.Port.IsOpen);
                Assert.Equal("Connect", bench.Get<Button>("connectButton").Text);
                Assert.False(bench.Get<Button>("sendButton").Enabled);
                Assert.Contains("CITAC v1.1 log ", bench.Log);
            }
        }

        [Fact]
        public void ConnectToAPortGoneSinceTheScanStaysDisconnected()
        {
            using (Bench bench = new Bench("COM3"))
            {
                bench.Raise("comBox", "OnDropDown");
                bench.Get<ComboBox>("comBox").SelectedIndex = 0;
                // Disposing the counter removes its link, so the listed COM3 is gone when Connect
                // is clicked. The list is cleared so that Bench's Dispose does not dispose the
                // counter a second time.
                bench.Counters[0].Dispose();
                bench.Counters.Clear();
                bench.Click("connectButton");
                Assert.Equal("Connect", bench.Get<Button>("connectButton").Text);
                Assert.False(bench.Get<Button>("sendButton").Enabled);
            }
        }

        [Fact]
        public void ConnectWithNoPortChosenChangesNothing()
        {
            // No counter is linked and no scan runs, so comBox has no selection.
            using (Bench bench = new Bench())
            {
                bench.Click("connectButton");
                Assert.Equal("Connect", bench.Get<Button>("connectButton").Text);
                Assert.False(bench.Get<Button>("sendButton").Enabled);
                Assert.False(bench.Port.IsOpen);
            }
        }

        [Fact]
        public void StartThenStopRunsAndHaltsAChannel()
        {
            using (Bench bench = new Bench("COM3"))
            {
                bench.Connect();
                bench.Click("chan1en");
                Assert.Equal("Stop", bench.Get<Button>("chan1en").Text);
                // Bench gives channel 1 a frequency of 1000 Hz. While a channel is started, the
                // counter sends a reading every 100 ms, so Pump waits for both the start message
                // and a shown reading.
                Assert.True(bench.Pump(() => bench.Messages.Contains("Channel 1 start") && bench.Get<Label>("chan1").Text == "Channel1: 1000Hz"));
                Assert.Matches(new Regex("^Interval: [1-9][0-9]*ms$"), bench.Get<Label>("time1").Text);

                bench.Click("chan1en");
                Assert.Equal("Start", bench.Get<Button>("chan1en").Text);
                // timer1 is a private field, read through reflection, and stopping must disable
                // it.
                Assert.False(((Timer)typeof(program.Form1).GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bench.Form)).Enabled);

                // The stop message shows once the next frame, here the new start's, follows it.
                bench.Click("chan1en");
                Assert.True(bench.Pump(() => bench.Messages.Contains("Channel 1 stop")));
                bench.Click("connectButton");
                Assert.Contains(" Channel 1: 1000 Hz", bench.Log);
                Assert.Contains(" Channel 1 stop", bench.Log);
            }
        }

        [Fact]
        public void DividerSendsItsLetterOnlyWhenChosen()
        {
            using (Bench bench = new Bench("COM3"))
            {
                bench.Connect();
                ComboBox divider = bench.Get<ComboBox>("div1sel");
                // A close with nothing chosen must send no letter, or another message would come
                // first.
                bench.Raise("div1sel", "OnDropDownClosed");
                divider.SelectedIndex = 1;
                bench.Raise("div1sel", "OnDropDownClosed");
                bench.Raise("div1sel", "OnDropDownClosed");
                Assert.True(bench.Pump(() => bench.Messages.Length > 0));
                // Divider 2 is letter 65+4 = E, which the counter echoes and the form shows as
                // channel 1 div 2.
                Assert.Equal(new[] { "Channel 1 div 2" }, bench.Messages);
            }
        }

        [Fact]
        public void SendWritesTheTextAsTypedAndEmptiesTheBox()
        {
            using (Bench bench = new Bench("COM3"))
            {
                bench.Connect();
                // H is 65+7, channel 1's report letter, and the second H follows the first so that
                // its message shows.
                bench.Get<TextBox>("SendBox").Text = "HH";
                bench.Click("sendButton");
                Assert.Equal("", bench.Get<TextBox>("SendBox").Text);
                Assert.True(bench.Pump(() => bench.Messages.Length > 0));
                Assert.Equal(new[] { "Channel 1 report" }, bench.Messages);
            }
        }

        [Fact]
        public void ClosingTheWindowReleasesThePortAndKeepsTheLog()
        {
            using (Bench bench = new Bench("COM3"))
            {
                bench.Connect();
                // Closing the window must end the session too, closing the port and writing the
                // log.
                bench.Form.Close();
                Assert.False(bench.Port.IsOpen);
                Assert.Contains("CITAC v1.1 log ", bench.Log);
            }
        }
    }
}
