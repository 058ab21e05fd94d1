using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Universal.Tests
{
    public class FormLayoutTests
    {
        [Fact]
        public void FormsTakeTheirControlsFromTheirResources()
        {
            // A form whose .resx is missing or misnamed throws MissingManifestResourceException here.
            using (new CDataCapture())
            using (GraphVisibility Graphs = new GraphVisibility())
            using (ChannelSelect Channels = new ChannelSelect())
            using (SpO2Stats Stats = new SpO2Stats())
            {
                Assert.Equal("Graph F", Graphs.GetGraphFTitle());
                Channels.SetGraphValue(5, 6);
                Assert.Equal(6, Channels.GetGraphValue(5));
                Stats.SetDesatVal(90);
                Assert.Equal("Time below 90% (min)", Stats.TimeBelowText());
            }
        }

        [Fact]
        public void EachChannelsLocationShowsWholeInItsCell()
        {
            // A location from the recording, as long as the sample recordings' longest.
            using (UnivReport Report = new UnivReport())
            {
                for (int i = 1; i <= 6; i++)
                {
                    Label Location = (Label)Report.Controls.Find("Ch" + i + "Location", true).Single();
                    Size Needed = TextRenderer.MeasureText("Right Forehead", Location.Font, new Size(Location.Width, 0), TextFormatFlags.WordBreak);
                    Assert.InRange(Needed.Height, 1, Location.Height);
                }
            }
        }
    }
}
