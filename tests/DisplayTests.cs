/*
 * Feeds hand-built byte runs from the first counter on COM3 into a connected Form1 and checks the
 * channel labels and the message list. The cases cover where a reading frame may start, when a
 * frame is shown, reads split across frame edges, and the message codes of channels 2 to 4.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace tests
{
    /// <summary>
    /// The rules by which Display finds frames in what the counter sends.
    /// </summary>
    public class DisplayTests
    {
        [Fact]
        public void FramesAreFoundAtOffsetsOneToThree()
        {
            using (Bench bench = new Bench("COM3"))
            {
                bench.Connect();
                // Frame 192,1,134,160 carries the count 1*65536+134*256+160 = 100000, and
                // 1e8/100000 gives 1000 Hz. Frame 193,0,78,32 carries 20000, which gives 5000 Hz.
                // The trailing 192,0 follows the last frame.
                bench.Feed(0, 192, 1, 134, 160, 192, 1, 134, 0, 0, 193, 0, 78, 32, 192, 0);
                Assert.Equal("Channel1: 1000Hz", bench.Get<Label>("chan1").Text);
                Assert.Equal("Channel2: 5000Hz", bench.Get<Label>("chan2").Text);
                // 194,0,78,32 is again 20000, or 5000 Hz, now on channel 3, and the 195 bytes
                // after it follow it.
                bench.Feed(0, 0, 0, 194, 0, 78, 32, 195, 0, 0, 0, 0);
                Assert.Equal("Channel3: 5000Hz", bench.Get<Label>("chan3").Text);
            }
        }

        [Fact]
        public void AFrameShowsOnlyOnceAnotherFollowsIt()
        {
            using (Bench bench = new Bench("COM3"))
            {
                bench.Connect();

                // A header followed by a byte over 15 starts no frame, and the frame after it
                // waits for the next.
                bench.Feed(192, 16, 134, 160, 192, 1, 134, 160);
                Assert.Equal("Channel1:", bench.Get<Label>("chan1").Text);

                // This frame follows the waiting channel 1 frame, so that one shows while this one
                // waits in turn.
                bench.Feed(193, 0, 78, 32);
                Assert.Equal("Channel1: 1000Hz", bench.Get<Label>("chan1").Text);
                Assert.Equal("Channel2:", bench.Get<Label>("chan2").Text);
            }
        }

        [Fact]
        public void ReadsOfOtherThanFourBytesJoinIntoFrames()
        {
            using (Bench bench = new Bench("COM3"))
            {
                bench.Connect();
                bench.Feed(192, 1, 134);
                // The first read stopped mid-frame and the rest arrives here. The message frame
                // 196,0,0,65 lets the channel 2 frame show, but nothing follows it, so the list
                // stays empty.
                bench.Feed(160, 193, 0, 78, 32, 196, 0, 0, 65);
                Assert.Equal("Channel1: 1000Hz", bench.Get<Label>("chan1").Text);
                Assert.Equal("Channel2: 5000Hz", bench.Get<Label>("chan2").Text);
                Assert.Empty(bench.Messages);
            }
        }

        [Fact]
        public void CodesOfTheOtherChannelsShowTheirMessages()
        {
            using (Bench bench = new Bench("COM3"))
            {
                bench.Connect();
                // S, b and r are skipped because they are code 2 of each block, which the counter
                // leaves unanswered. The final H only follows x and is not expected.
                foreach (char code in "QRTUVWXabdefghqrtuvwxH")
                {
                    bench.Feed(196, 0, 0, (byte)code);
                }
                Assert.Equal(new[]
                {
                    "Channel 2 start", "Channel 2 stop", "Channel 2 div 1", "Channel 2 div 2", "Channel 2 div 3", "Channel 2 div 4", "Channel 2 report",
                    "Channel 3 start", "Channel 3 stop", "Channel 3 div 1", "Channel 3 div 2", "Channel 3 div 3", "Channel 3 div 4", "Channel 3 report",
                    "Channel 4 start", "Channel 4 stop", "Channel 4 div 1", "Channel 4 div 2", "Channel 4 div 3", "Channel 4 div 4", "Channel 4 report"
                }, bench.Messages);
            }
        }
    }
}
