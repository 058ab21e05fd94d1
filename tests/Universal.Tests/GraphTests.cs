using WelvaRio;
using WelvaRio.DataObjects;
using Xunit;

namespace Universal.Tests
{
    /// <summary>
    /// The graph control that draws the Report's graphs on screen and on the printed page, with
    /// the manager of the items on it.
    /// </summary>
    public class GraphTests
    {
        private readonly BrineNorGraph m_Graph = new BrineNorGraph();
        private readonly TGraphItemManager m_Manager;

        public GraphTests()
        {
            m_Manager = new TGraphItemManager(m_Graph);
        }

        /// <summary>
        /// A visible line on the bottom and left axes, one sample a unit apart.
        /// </summary>
        private TDataLine Line(params double[] Values)
        {
            TDataLine Line = m_Manager.NewDataLine();
            Line.XData = new CDataSeries();
            Line.YData = new CDataSeries();
            for (int i = 0; i < Values.Length; i++)
            {
                Line.XData.AddData(i);
                Line.YData.AddData(Values[i]);
            }
            Line.Visible = true;
            return Line;
        }

        [Fact]
        public void AutoscaleSurroundsALineOfOneNegativeValue()
        {
            Line(-4, -4, -4);

            m_Manager.Autoscale(false, false, true, false);

            Assert.Equal(-6, m_Graph.LeftAxis.Origin);
            Assert.Equal(-2, m_Graph.LeftAxis.Extent);
            Assert.Equal(1, m_Graph.LeftAxis.Inc);
        }

        [Fact]
        public void AutoscaleOnALogAxisRaisesAZeroToTheZeroSubstitute()
        {
            m_Graph.LeftAxis.LogScale = true;
            Line(0, 10, 100);

            m_Manager.Autoscale(false, false, true, false);

            Assert.Equal(0.01, m_Graph.LeftAxis.Origin, 9);
            Assert.Equal(100, m_Graph.LeftAxis.Extent, 9);
            Assert.Equal(1, m_Graph.LeftAxis.Inc);
        }
    }
}
