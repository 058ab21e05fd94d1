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
    }
}
