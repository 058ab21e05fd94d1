using System;
using System.Drawing;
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
        /// <summary>
        /// The plot rectangle that the graph laid out when last drawn.
        /// </summary>
        private Rectangle m_Plot;

        public GraphTests()
        {
            m_Manager = new TGraphItemManager(m_Graph);
            m_Graph.OnDrawn += delegate(BrineNorGraph Sender, TGraphScaling Scaling, Graphics Canvas) { m_Plot = Scaling.PlotRect; };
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

        /// <summary>
        /// Draws the graph into Rect of a white page, as printing does.
        /// </summary>
        private Bitmap Draw(int PageSide, Rectangle Rect)
        {
            Bitmap Page = new Bitmap(PageSide, PageSide);
            using (Graphics Canvas = Graphics.FromImage(Page))
            {
                Canvas.Clear(Color.White);
                m_Graph.DrawExternal(Rect, Canvas);
            }
            return Page;
        }

        /// <summary>
        /// The bounds of what is drawn, anything not white, within Area of the page.
        /// </summary>
        private static Rectangle Ink(Bitmap Page, Rectangle Area)
        {
            Rectangle Bounds = Rectangle.Empty;
            for (int y = Area.Top; y < Area.Bottom; y++)
                for (int x = Area.Left; x < Area.Right; x++)
                    if (Page.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                        Bounds = Bounds.IsEmpty ? new Rectangle(x, y, 1, 1) : Rectangle.Union(Bounds, new Rectangle(x, y, 1, 1));
            return Bounds;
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

        [Fact]
        public void AVerticalTimeAxisLabelsItsTicksWithTheTime()
        {
            DateTime Middle = new DateTime(2024, 3, 5, 10, 0, 0);
            m_Graph.TitleLabel = false;
            m_Graph.TopAxis.Visible = false;
            m_Graph.BottomAxis.Visible = false;
            m_Graph.RightAxis.Visible = false;
            m_Graph.LeftAxis.Units = CUnitType.Time;
            m_Graph.LeftAxis.Origin = Middle.AddHours(-1).ToOADate();
            m_Graph.LeftAxis.Extent = Middle.AddHours(1).ToOADate();
            m_Graph.LeftAxis.Inc = 1.0 / 24;

            // A side of 600 pixels draws at twice the size: tick labels of 16 points.
            Bitmap Page = Draw(600, new Rectangle(0, 0, 600, 600));

            // The middle tick's label, turned a quarter, runs down the left of the plot as far as
            // the time is wide.
            int Mid = (m_Plot.Top + m_Plot.Bottom) / 2;
            Rectangle Label = Ink(Page, new Rectangle(0, Mid - m_Plot.Height / 4, m_Plot.Left - 6, m_Plot.Height / 2));
            using (Graphics Canvas = Graphics.FromImage(Page))
            using (Font Font = new Font(m_Graph.Font.FontFamily, 16))
            {
                float Width = Canvas.MeasureString(Middle.ToLongTimeString(), Font).Width;
                Assert.InRange(Label.Height, Width * 0.6, Width);
            }
        }

        [Fact]
        public void AxesDrawNoCaptionOrTickLabelThatTheLayoutLeavesNoRoomFor()
        {
            TAxis[] Axes = { m_Graph.TopAxis, m_Graph.BottomAxis, m_Graph.LeftAxis, m_Graph.RightAxis };
            m_Graph.TitleLabel = false;
            foreach (TAxis Axis in Axes)
            {
                Axis.AxisText = "Axis";
                Axis.TickLabel = false;
            }
            Rectangle Rect = new Rectangle(100, 100, 300, 300);
            Rectangle Page = new Rectangle(0, 0, 500, 500);

            // The captions alone stay within the graph's rectangle on the page.
            Bitmap Drawn = Draw(Page.Width, Rect);
            Assert.True(Rect.Contains(Ink(Drawn, Page)));
            Assert.False(Ink(Drawn, new Rectangle(Rect.Left, Rect.Top, m_Plot.Left - 6 - Rect.Left, Rect.Height)).IsEmpty);

            foreach (TAxis Axis in Axes)
                Axis.AxisLabel = false;

            // Without captions nothing lies beyond the frame but the ticks.
            Drawn = Draw(Page.Width, Rect);
            Assert.True(Rectangle.Inflate(m_Plot, 6, 6).Contains(Ink(Drawn, Page)));
        }

        [Fact]
        public void ALabelIsDrawnToTheScaleOfTheDrawing()
        {
            TLabel Label = m_Manager.NewLabel();
            Label.Scaled = true;
            Label.ScaledPosition = new PointD(100, 900);
            Label.LabelText = "Event 1";
            Label.Visible = true;

            Bitmap Small = Draw(300, new Rectangle(0, 0, 300, 300));
            int SmallHeight = Ink(Small, Rectangle.Inflate(m_Plot, -2, -2)).Height;
            // Twice the side draws at twice the scale, as a larger printed graph does.
            Bitmap Large = Draw(600, new Rectangle(0, 0, 600, 600));
            int LargeHeight = Ink(Large, Rectangle.Inflate(m_Plot, -2, -2)).Height;

            Assert.InRange(LargeHeight, SmallHeight * 1.5, SmallHeight * 2.5);
        }

        [Fact]
        public void APointMadeWithItsDefaultsIsDrawn()
        {
            TDataPoint Point = m_Manager.NewDataPoint();
            Point.XData = 500;
            Point.YData = 500;

            Bitmap Page = Draw(300, new Rectangle(0, 0, 300, 300));

            Assert.False(Ink(Page, Rectangle.Inflate(m_Plot, -2, -2)).IsEmpty);
        }
    }
}
