/*
 * Checks a newly shown Form1's title and that only Connect is enabled. The assembly attribute runs
 * the tests one at a time, since Bench changes the process's working directory and links COM names
 * there.
 */
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    public class StartTests
    {
        [Fact]
        public void ShownFormHasOnlyConnectEnabled()
        {
            using (program.Form1 form = new program.Form1())
            {
                form.Show();
                Assert.Equal("Čítač v1.1", form.Text);
                Assert.True(form.Controls["connectButton"].Enabled);
                foreach (string name in new[] { "sendButton", "chan1en", "chan2en", "chan3en", "chan4en", "div1sel", "div2sel", "div3sel", "div4sel" })
                {
                    Assert.False(form.Controls[name].Enabled, name);
                }
            }
        }
    }
}
